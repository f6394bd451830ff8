namespace Sumo.LorreTra.Properties
{
    /// <summary>
    /// Texts read from the same resources as ImageResources.
    /// </summary>
    internal static class Resources
    {
        internal static string FeatureName
        {
            get { return ImageResources.ResourceManager.GetString("FeatureName", ImageResources.ResourceCulture); }
        }

        internal static string GameProfilesFolderInvalidMessage
        {
            get { return ImageResources.ResourceManager.GetString("GameProfilesFolderInvalidMessage", ImageResources.ResourceCulture); }
        }
    }
}
