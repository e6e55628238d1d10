/*
 * Reports the operating system's display name and whether it is 64-bit. Name folds the NT major
 * and minor version into one number and maps it to a name. It tells server editions from
 * workstations through the registry's ProductType value. Platforms other than NT, and versions
 * with no case, fall back to the runtime's own version string.
 */
using System;
using Microsoft.Win32;

namespace BririRia
{
    public enum OSBit
    {
        Bit32,
        Bit64
    }

    static class clsOSVersionInfo
    {
        // Windows name of this PC, e.g. "Windows 7" or "Windows Server 2008 R2"
        public static string Name
        {
            get
            {
                OperatingSystem objOS = Environment.OSVersion;
                if (objOS.Platform != PlatformID.Win32NT)
                    return objOS.VersionString;

                bool bServer = IsServer();
                // Major times ten plus minor: version 6.1 gives 61 and version 10.0 gives 100.
                switch (objOS.Version.Major * 10 + objOS.Version.Minor)
                {
                    case 51: return "Windows XP";
                    case 52: return bServer ? "Windows Server 2003" : "Windows XP";
                    case 60: return bServer ? "Windows Server 2008" : "Windows Vista";
                    case 61: return bServer ? "Windows Server 2008 R2" : "Windows 7";
                    case 62: return bServer ? "Windows Server 2012" : "Windows 8";
                    case 63: return bServer ? "Windows Server 2012 R2" : "Windows 8.1";
                    case 100: return bServer ? "Windows Server 2016" : "Windows 10";
                    default: return objOS.VersionString;
                }
            }
        }

        public static OSBit OSBits
        {
            get { return Environment.Is64BitOperatingSystem ? OSBit.Bit64 : OSBit.Bit32; }
        }

        // Server editions have ProductType "ServerNT" or "LanmanNT", workstations "WinNT"
        private static bool IsServer()
        {
            using (RegistryKey objKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\ProductOptions"))
            {
                // A missing key counts as a workstation, and a missing value defaults to "WinNT",
                // so only some other stored value marks a server.
                return objKey != null && (string)objKey.GetValue("ProductType", "WinNT") != "WinNT";
            }
        }
    }
}
