using Microsoft.Win32; 

namespace CalvoVo.Classes
{
    /// <summary>
    /// Returns the mail client's Bitness registry string for the Office version that Word's CurVer
    /// names, falling back to "x86" when any key or value along the way is absent.
    /// </summary>
    public static class WordVersion
    {
        public static string Bitness() 
        {
            // Default kept unless every lookup below succeeds.
            string bitness = "x86";
            using (RegistryKey curVerKey = Registry.ClassesRoot.OpenSubKey(@"Word.Application\CurVer"))
            {
                if (curVerKey != null)
                {
                    object curVer = curVerKey.GetValue("");
                    if (curVer != null)
                    {
                        string sVer = curVer as string;
                        // Expected sVer looks like this: Word.Application.14
                        sVer = sVer.Substring("Word.Application.".Length);
                        // TryParse overwrites this value, so the 32 never reaches the key path.
                        int iVer = 32;
                        // Something other than an integer could be returned
                        if (int.TryParse(sVer, out iVer))  
                        {
                            // The key is read in the process's own registry view, so a 32-bit Word
                            // reads it under Wow6432Node and a 64-bit Word the native one; built as
                            // e.g. "16.0" from a CurVer of Word.Application.16.
                            using (RegistryKey outlookKey = Registry.LocalMachine.OpenSubKey($@"Software\Microsoft\Office\{iVer}.0\Outlook"))
                            {
                                if (outlookKey != null)
                                {
                                    object bitnessValue = outlookKey.GetValue("Bitness");
                                    if (bitnessValue != null)
                                    {
                                        bitness = bitnessValue as string;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return bitness;
        }
    }
}
