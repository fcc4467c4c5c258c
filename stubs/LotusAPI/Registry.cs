// Stand-in for LotusAPI.Registry (outside library, see README): settings kept in the registry under HKEY_CURRENT_USER\Software\<application>[\section].
using System;
using System.Linq;
using Microsoft.Win32;

namespace LotusAPI
{
    /// <summary>
    /// Values live under Software\&lt;application name&gt;, optionally in a subkey per section. Names ignore
    /// case as in the Windows registry; Mono keeps its registry in files (~/.mono/registry) where value
    /// names are case-sensitive, so an existing name in any case is used.
    /// </summary>
    public static class Registry
    {
        static string _root = @"Software\LotusAPI";

        public static void SetApplicationName(string name) { _root = @"Software\" + name; }

        static string KeyPath(string section) => section == null ? _root : _root + @"\" + section;

        /// <summary>The stored name that equals key ignoring case, or key itself.</summary>
        static string ValueName(RegistryKey k, string key)
            => k.GetValueNames().FirstOrDefault(n => string.Equals(n, key, StringComparison.OrdinalIgnoreCase)) ?? key;

        static object Get(string section, string key)
        {
            using (var k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KeyPath(section)))
                return k?.GetValue(ValueName(k, key));
        }

        /// <summary>Written at once: closing the key stores it.</summary>
        static void Set(string section, string key, object value, RegistryValueKind kind)
        {
            using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KeyPath(section)))
                k.SetValue(ValueName(k, key), value, kind);
        }

        public static int GetIntValue(string key, int def) => GetIntValue(null, key, def);

        public static int GetIntValue(string section, string key, int def)
        {
            var v = Get(section, key);
            return v == null ? def : Convert.ToInt32(v);
        }

        public static string GetStringValue(string key, string def) => GetStringValue(null, key, def);

        public static string GetStringValue(string section, string key, string def)
        {
            var v = Get(section, key);
            return v == null ? def : v.ToString();
        }

        /// <summary>Bools are stored as DWORD 1 or 0.</summary>
        public static bool GetBoolValue(string key, bool def) => GetIntValue(key, def ? 1 : 0) != 0;

        public static void SetValue(string key, string value) => SetValue(null, key, value);
        public static void SetValue(string key, int value) => SetValue(null, key, value);
        public static void SetValue(string key, bool value) => SetValue(null, key, value ? 1 : 0);
        public static void SetValue(string section, string key, string value) => Set(section, key, value, RegistryValueKind.String);
        public static void SetValue(string section, string key, int value) => Set(section, key, value, RegistryValueKind.DWord);
    }
}
