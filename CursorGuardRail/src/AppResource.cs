namespace CursorGuardRail;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class AppResource {
    
    private static global::System.Resources.ResourceManager? resourceMan;
    
    private static global::System.Globalization.CultureInfo? resourceCulture;
    
#pragma warning disable CS8618
    
    internal AppResource() {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if ((resourceMan is null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CursorGuardRail.AppResource", typeof(AppResource).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }
    
    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo? Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }

    internal static string AppAuthorURL {
        get {
            return ResourceManager.GetString("AppAuthorURL", resourceCulture);
        }
    }
    
    internal static string AppCompanyURL {
        get {
            return ResourceManager.GetString("AppCompanyURL", resourceCulture);
        }
    }
    
    internal static string AppHelpURL {
        get {
            return ResourceManager.GetString("AppHelpURL", resourceCulture);
        }
    }
    
    internal static string AppProductURL {
        get {
            return ResourceManager.GetString("AppProductURL", resourceCulture);
        }
    }
    
    internal static System.Drawing.Bitmap help_circle {
        get {
            object obj = ResourceManager.GetObject("help_circle", resourceCulture);
            return (System.Drawing.Bitmap)obj;
        }
    }
    
    internal static System.Drawing.Bitmap icon_64 {
        get {
            object obj = ResourceManager.GetObject("icon_64", resourceCulture);
            return (System.Drawing.Bitmap)obj;
        }
    }
    
    internal static System.Drawing.Bitmap refresh_cw {
        get {
            object obj = ResourceManager.GetObject("refresh_cw", resourceCulture);
            return (System.Drawing.Bitmap)obj;
        }
    }
    
    internal static System.Drawing.Bitmap settings {
        get {
            object obj = ResourceManager.GetObject("settings", resourceCulture);
            return (System.Drawing.Bitmap)obj;
        }
    }
}
