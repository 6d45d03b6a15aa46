// English strings of LangManager (Global.LangManager.SetLanguage), read from _default.resx beside this file.
namespace ISIM.Properties.Strings {
    /// <summary>
    /// Holds the resource manager for the neutral English strings.
    /// </summary>
    internal class _default {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on first access and cached for later calls.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // This base name must match the embedded name of _default.resx, or string
                    // lookups fail.
                    resourceMan = new global::System.Resources.ResourceManager("ISIM.Properties.Strings._default", typeof(_default).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
