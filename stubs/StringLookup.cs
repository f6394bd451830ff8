// Stand-in for the program's hidden-string lookup. The real one decodes strings that the program
// hides from a reader; this one decodes nothing and gives back the id's own text (e.g.
// "-508163309"), which as an ignore pattern matches no ordinary file name.
internal static class StringLookup
{
    internal static string ip(int id)
    {
        return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
