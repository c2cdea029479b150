namespace DALDATIX.Core.SFMAdminARM.Properties {
    /// <summary>
    ///   Ресурсы сборки (строки сборки ищутся через LocalizationService).
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DALDATIX.Core.SFMAdminARM.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
