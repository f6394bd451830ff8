/// <summary>
///   厳密に型指定されたリソース クラスなどを検索するために使用します。
/// </summary>
// このクラスは StronglyTypedResourceBuilder クラスが ResGen
// または Visual Studio のようなツールを使用して自動生成されました。
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class ImageResources {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal ImageResources() {
    }
    
    /// <summary>
    ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
    /// </summary>
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LorreTra.Properties.Resources", typeof(ImageResources).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }
    
    internal static global::System.Globalization.CultureInfo ResourceCulture {
        get {
            return resourceCulture;
        }
    }
    
    /// <summary>
    ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索操作の現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
    /// </summary>
    internal static void SetResourceCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap MuteIconLarge {
        get {
            object obj = ResourceManager.GetObject("BackgroundImage", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap SpeakerIconSmall {
        get {
            object obj = ResourceManager.GetObject("ButtonHome", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap HeadphoneIconSmall {
        get {
            object obj = ResourceManager.GetObject("ImageHome", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap SpeakerOutputImage {
        get {
            object obj = ResourceManager.GetObject("ButtonMOTU", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap HeadphoneIconLarge {
        get {
            object obj = ResourceManager.GetObject("ImageLine", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Icon AppIcon {
        get {
            object obj = ResourceManager.GetObject("FormIcon", resourceCulture);
            return ((System.Drawing.Icon)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Icon TrayIcon {
        get {
            object obj = ResourceManager.GetObject("IconSumo", resourceCulture);
            return ((System.Drawing.Icon)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap VolumeDownImage {
        get {
            object obj = ResourceManager.GetObject("ImageMOTU", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap VolumeUpImage {
        get {
            object obj = ResourceManager.GetObject("Layout", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap MuteButtonImage {
        get {
            object obj = ResourceManager.GetObject("Line", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap VolumeMutedImage {
        get {
            object obj = ResourceManager.GetObject("Mute", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap PlaceholderImage {
        get {
            object obj = ResourceManager.GetObject("LineFlash", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap VolumeImage {
        get {
            object obj = ResourceManager.GetObject("ButtonMute", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
    /// </summary>
    internal static System.Drawing.Bitmap HeadphoneOutputImage {
        get {
            object obj = ResourceManager.GetObject("ButtonLine", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   ローカライズされた文字列を検索します。
    /// </summary>
    internal static string LocalizedText {
        get {
            return ResourceManager.GetString("LocalizedText", resourceCulture);
        }
    }
}
