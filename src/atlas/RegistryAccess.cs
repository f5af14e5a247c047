/*
 * Reads, writes and deletes string values under HKEY_CURRENT_USER, below a fixed three-level base
 * path. Each method splits its key on backslashes: every segment but the last is added to the path
 * as a subkey, and the last segment is the value name. Reads and deletes swallow failures, while
 * writes create missing subkeys and let exceptions reach the caller.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace atlas
{
    public class RegistryAccess
    {
        static string[] base_registry_directory = {"software", "examplevendor", "atlas" };
        public RegistryAccess() { }
        public static string getcurrent(string rKey, string def)
        {
            ArrayList rootkey = new ArrayList();
            foreach (string s in base_registry_directory)
                rootkey.Add(s);
            int pos;
            string root;
            // For "ui\\main\\width", this loop adds "ui" and "main" to the path and leaves "width"
            // as the value name. A key with no backslash names a value directly in the base key.
            while ((pos = rKey.IndexOf('\\')) >= 0)
            {
                root = rKey.Substring(0, pos);
                rKey = rKey.Substring(pos + 1);
                rootkey.Add(root);
            }
            RegistryKey current_key = Registry.CurrentUser;
            try
            {
                foreach (string s in rootkey)
                {
                    current_key = current_key.OpenSubKey(s, true);
                    // A missing level makes OpenSubKey return null, so the walk stops and returns
                    // the default.
                    if (current_key == null) return def;
                }
                // The default is also returned if the value is absent. A non-string value makes
                // the cast throw, and the catch turns that into the default.
                return (String)current_key.GetValue(rKey, def);
            }
            catch (Exception) { return def; }
        }
        public static void delete(string rKey)
        {
            ArrayList rootkey = new ArrayList();
            foreach (string s in base_registry_directory)
                rootkey.Add(s);
            int pos;
            string root;
            while ((pos = rKey.IndexOf('\\')) >= 0)
            {
                root = rKey.Substring(0, pos);
                rKey = rKey.Substring(pos + 1);
                rootkey.Add(root);
            }
            RegistryKey current_key = Registry.CurrentUser;
            try
            {
                foreach (string s in rootkey)
                    current_key = current_key.OpenSubKey(s, true);
                // If a subkey is missing, current_key is null here and the call throws. With the
                // true flag, a missing value also throws. The catch ignores both cases.
                current_key.DeleteValue(rKey, true);
                
            }
            catch (Exception) { }
        }
        public static void setcurrent(string rKey, string current)
        {
            ArrayList rootkey = new ArrayList();
            foreach (string s in base_registry_directory)
                rootkey.Add(s);
            int pos=-1;
            string root;
            while ((pos = rKey.IndexOf('\\')) >= 0)
            {
                root = rKey.Substring(0, pos);
                rKey = rKey.Substring(pos + 1);
                rootkey.Add(root);
            }
            RegistryKey current_key = Registry.CurrentUser;
            
                foreach (string s in rootkey)
                {
                    RegistryKey rk = current_key.OpenSubKey(s, true);
                    // Missing levels are created, so a write builds the whole path.
                    if (rk == null) rk = current_key.CreateSubKey(s);
                    current_key = rk;
                }
                current_key.SetValue(rKey, current);

        }
    }
}
