using Microsoft.Win32;

namespace DaoLiteMappingTool
{
    /// <summary>
    /// String values under one key of the current user's registry. A value never stored reads
    /// as "".
    /// </summary>
    public class Regedit
    {
        private string keyPath = "";

        public Regedit(string keyPath)
        {
            this.keyPath = keyPath;
        }

        public string this[string name]
        {
            get
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath))
                {
                    object value = key == null ? null : key.GetValue(name);
                    return value == null ? "" : value.ToString();
                }
            }
            set
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
                {
                    key.SetValue(name, value);
                }
            }
        }
    }
}
