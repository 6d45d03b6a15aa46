// Czech strings of LangManager (Global.LangManager.SetLanguage), read from cs_CZ.resx beside this file.
namespace ISIM.Properties.Strings {
    /// <summary>
    /// Follows the same cached-manager pattern as _default, but for the Czech resource set.
    /// </summary>
    internal class cs_CZ {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // This base name ties the manager to the embedded cs_CZ resources; if the
                    // resource is renamed and this is not, lookups fail.
                    resourceMan = new global::System.Resources.ResourceManager("ISIM.Properties.Strings.cs_CZ", typeof(cs_CZ).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
