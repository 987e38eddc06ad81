/*
 * Saves and restores a form's position, plus its size and window state unless only the position is
 * wanted, as integer values under a per-assembly, per-form subkey of the current user's registry
 * hive. Save and Load build the same key path from the assembly of the form's type and from either
 * the given name or the form's Name, so a form must be saved and loaded under the same name. The
 * shorter overloads pass an empty name, and the one-argument ones also pass positionOnly false.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using System.Drawing;

namespace BradaVan.Common.Visual
{
    public class FormSettingsInReg
    {
        public static void Save(Form form, bool positionOnly)
        {
            Save(form, positionOnly, "");
        }

        public static void Save(Form form, bool positionOnly, string formName)
        {
            Assembly assembly;
            RegistryKey hkcu;
            RegistryKey formKey = null;
            string name;
            string key;

            assembly = Assembly.GetAssembly(form.GetType());
            if (assembly != null)
            {
                using (hkcu = Registry.CurrentUser)
                {
                    // An empty formName means the form's own Name becomes the last key segment, so
                    // forms with the same Name in one assembly share their settings.
                    name = (formName == "") ? form.Name : formName;
                    key = @"Software\BradaVan Corporation\FormSettings\" +
                        assembly.GetName().Name + @"\" + name;
                    // CreateSubKey opens the key or creates it when absent; the null check skips
                    // writing when no key is returned.
                    using (formKey = hkcu.CreateSubKey(key))
                    {
                        if (formKey != null)
                        {
                            if (!positionOnly)
                            {
                                // The state is stored first and the form is then switched to
                                // Normal, so the Width and Height read next are the restored size
                                // rather than the maximized one; the form stays in the Normal
                                // state after saving.
                                formKey.SetValue("WindowState", (int)form.WindowState);
                                form.WindowState = FormWindowState.Normal;
                                formKey.SetValue("Width", form.Width);
                                formKey.SetValue("Height", form.Height);
                            }
                            formKey.SetValue("Top", form.Top);
                            formKey.SetValue("Left", form.Left);
                        }
                    }
                }
            }
        }

        public static void Save(Form form)
        {
            Save(form, false, "");
        }

        public static void Load(Form form, bool positionOnly, string formName)
        {
            Assembly assembly;
            RegistryKey hkcu;
            RegistryKey formKey = null;
            string name;
            string key;

            assembly = Assembly.GetAssembly(form.GetType());
            if (assembly != null)
            {
                using (hkcu = Registry.CurrentUser)
                {
                    name = (formName == "") ? form.Name : formName;
                    key = @"Software\BradaVan Corporation\FormSettings\" +
                        assembly.GetName().Name + @"\" + name;
                    // Loading also creates the key when it is missing; a fresh key holds no
                    // values, so each GetValue below falls back to the form's current value.
                    using (formKey = hkcu.CreateSubKey(key))
                    {
                        if (formKey != null)
                        {
                            form.Top = (int)formKey.GetValue("Top", form.Top);
                            form.Left = (int)formKey.GetValue("Left", form.Left);
                            if (!positionOnly)
                            {
                                form.Width = (int)formKey.GetValue("Width", form.Width);
                                form.Height = (int)formKey.GetValue("Height", form.Height);
                                form.WindowState = (FormWindowState)formKey.GetValue("WindowState",
                                    (int)form.WindowState);
                            }
                            // Runs on both paths, so a position-only load is also checked against
                            // the attached screens. When no screen intersects the bounds, the form
                            // is centred on the first entry of Screen.AllScreens: with a 1920×1080
                            // screen and an 800×600 form, Left becomes 560 and Top 240.
                            if (!checkValidScreenPosition(form.Bounds))
                            {
                                // Invalid screeen position, position in the center        
                                form.Left = Screen.AllScreens[0].Bounds.Width/2 - form.Width/2;    
                                form.Top = Screen.AllScreens[0].Bounds.Height/2 - form.Height/2;   
                            }
                        }
                    }
                }
            }
        }

        // Check if the rect intersects with any of the available screens 
        static bool checkValidScreenPosition(Rectangle rect)                                 
        {                                                                                    
           // A rectangle that overlaps any screen by even one pixel counts as visible; false comes
           // back only when it lies wholly outside every screen.
           foreach (Screen screen in Screen.AllScreens)                                      
           {                                                                                 
              if (screen.Bounds.IntersectsWith(rect))                                        
                 return true;                                                                
           }                                                                                 
           return false;                                                                     
        }                                                                                    
                                                                                             
        public static void Load(Form form, bool positionOnly)
        {
            Load(form, positionOnly, "");
        }

        public static void Load(Form form)
        {
            Load(form, false, "");
        }
    }
}
