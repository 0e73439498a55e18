/*
 * Keeps the current user's Run registry entry in step with an autostart setting; the entry is
 * named after the product and holds this executable's path, and one method reads and tidies it
 * while the other writes or removes it.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace restartexplorer
{
    class ClassAutostart
    {
        public static bool getAutostartInit()
        {
            bool isAutostart = false;
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
            {
                object o = rk.GetValue(Application.ProductName);
                if (o != null)
                {
                    // Exact, case-sensitive string match; an entry pointing at another path, such
                    // as a moved copy, is deleted so autostart reads as off.
                    if (Application.ExecutablePath == (string)(o))
                    {
                        isAutostart = true;
                    }
                    else
                    {
                        rk.DeleteValue(Application.ProductName, false);
                        isAutostart = false;
                    }
                }
            }

            return isAutostart;
        }

        public static void setAutostartRegistry(bool isAutostart)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
            {
                if (isAutostart)
                {
                    rk.SetValue(Application.ProductName, Application.ExecutablePath);
                }
                else
                {
                    // Passing false means no exception is thrown when the value is already absent.
                    rk.DeleteValue(Application.ProductName, false);
                }
            }
        }

    }
}
