/*
 * Pairs a module name with its path, as read from one registry value.
 */
namespace DALDATIX.RegistryHelper.Helper
{
    public class ModuleInfo
    {
        public ModuleInfo(string name, string path)
        {
            Name = name;
            Path = path;
        }

        public string Name { get; set; }
        public string Path { get; set; }
    }
}
