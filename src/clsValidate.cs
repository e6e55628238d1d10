/*
 * Checks what is installed on the local machine by reading HKLM registry keys and by querying the
 * global assembly cache through fusion.dll COM interop. The framework and SQL checks return
 * version strings, and an empty string means nothing was found. The Crystal Reports check runs
 * QueryAssemblyInfo, and AssemblyExist turns its result or a FileNotFoundException into a bool.
 * The installed-application check scans the DisplayName values under the Uninstall key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.IO;

namespace BririRia
{
    class clsValidate
    {
        public string GetLastFrameWorkInstalled()
        {
            string frameworkversion = "";
            // Registry.LocalMachine is the local registry; if the NDP key is
            // absent, ndpKey is null and GetSubKeyNames throws, since there is no catch here.
            using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                // Takes the last name in the order GetSubKeyNames returns it, so "v4.0.30319"
                // becomes "4.0.30319"; with no subkeys the result stays "".
                var versionNames = ndpKey.GetSubKeyNames();
                if (versionNames.Count() > 0)
                {
                    frameworkversion = versionNames[versionNames.Count() - 1];
                    // Replace strips every 'v' in the name, not only the leading one.
                    if (frameworkversion.StartsWith("v")) frameworkversion = frameworkversion.Replace("v", "");
                }
            }
            return frameworkversion;
        }
        public string GetSQLVersionInstalled()
        {
            // A missing key leaves ndpKey or currentVersionKey null, and the resulting exception
            // is caught below and reported as "".
            try
            {
                string sInstalledVersion = "";
                using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\SQLEXPRESS\MSSQLServer\"))
                using (RegistryKey currentVersionKey = ndpKey.OpenSubKey(@"CurrentVersion"))
                {
                    // The "" default covers a missing value; a non-string value fails the cast and
                    // also lands in the catch.
                    sInstalledVersion = (string)currentVersionKey.GetValue(@"CurrentVersion", "");
                }

                return sInstalledVersion;
            }
            catch (Exception)
            {
                return "";
            }
        }
        public bool CheckCrystalReportInstalled()
        {
            string responsemsg = "";
            return AssemblyExist("CrystalDecisions.CrystalReports.Engine", out responsemsg);

        }
        /// <summary>
        /// Only FileNotFoundException counts as absent; any other exception from the cache query
        /// reaches the caller.
        /// </summary>
        static bool AssemblyExist(string assemblyname, out string response)
        {
            try
            {
                response = QueryAssemblyInfo(assemblyname);
                return true;
            }
            catch (FileNotFoundException ex)
            {
                response = ex.Message;
                return false;
            }
        }
        static string QueryAssemblyInfo(string assemblyName)
        {
            AssemblyInfo aInfo = new AssemblyInfo();
            // cchBuf gives the capacity, in characters, of the path buffer allocated on the next
            // line.
            aInfo.cchBuf = 512;
            aInfo.currentAssemblyPath = new string('\0', aInfo.cchBuf);

            IAssemblyCache mCacheObject;
            IntPtr hresult = GacApi.CreateAssemblyCache(out mCacheObject, 0);

            // A zero HRESULT (S_OK) means success; any other value is rethrown as a managed
            // exception.
            if (hresult == IntPtr.Zero)
            {
                hresult = mCacheObject.QueryAssemblyInfo(1, assemblyName, ref aInfo);
                if (hresult != IntPtr.Zero)
                    Marshal.ThrowExceptionForHR(hresult.ToInt32());
            }
            else
            {
                Marshal.ThrowExceptionForHR(hresult.ToInt32());
            }
            // Returns whatever currentAssemblyPath holds after the query.
            return aInfo.currentAssemblyPath;
        }

        public bool CheckByNameIsAppIsInstalled(string pApplicationName)
        {
            bool res = false;
            List<string> Installedsoftwares = new List<string>();
            string registry_key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            using (Microsoft.Win32.RegistryKey key = Registry.LocalMachine.OpenSubKey(registry_key))
            {
                // A missing Uninstall key makes key null and throws here, outside the try.
                foreach (string subkey_name in key.GetSubKeyNames())
                {
                    using (RegistryKey subkey = key.OpenSubKey(subkey_name))
                    {
                        // Errors from a single entry are swallowed so the scan moves on to the
                        // next subkey.
                        try
                        {
                            object displayName = subkey.GetValue("DisplayName");
                            if (displayName != null)
                            {
                                Installedsoftwares.Add(displayName.ToString());
                                // string.Contains is ordinal and case-sensitive, so "Crystal" does
                                // not match "crystal reports"; an empty name matches the first
                                // entry that has a DisplayName.
                                if (displayName.ToString().Contains(pApplicationName))
                                {
                                    res = true;
                                    // Leaves the foreach at the first match.
                                    break;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            return res;
        }
    }

    class GacApi
    {
        //CreateAssemblyCache
        [DllImport("fusion.dll")]
        internal static extern IntPtr CreateAssemblyCache(out IAssemblyCache ppAsmCache, int reserved);

    }

    //ASSEMBLY_INFO of fusion.dll
    [StructLayout(LayoutKind.Sequential)]
    struct AssemblyInfo
    {
        /// <summary>
        /// Field order and types follow the native struct under sequential layout, so reordering
        /// them breaks marshaling.
        /// </summary>
        public int cbAssemblyInfo;
        public int assemblyFlags;
        public long assemblySizeInKB;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string currentAssemblyPath;
        public int cchBuf;
    }

    //IAssemblyCache of fusion.dll, up to QueryAssemblyInfo
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("e707dcde-d1cd-11d2-bab9-00c04f8eceae")]
    interface IAssemblyCache
    {
        /// <summary>
        /// PreserveSig returns the HRESULT instead of throwing; UninstallAssembly is declared so
        /// that QueryAssemblyInfo sits in the correct vtable slot.
        /// </summary>
        [PreserveSig]
        IntPtr UninstallAssembly(int flags, [MarshalAs(UnmanagedType.LPWStr)] string assemblyName, IntPtr refData, out int disposition);

        [PreserveSig]
        IntPtr QueryAssemblyInfo(int flags, [MarshalAs(UnmanagedType.LPWStr)] string assemblyName, ref AssemblyInfo assemblyInfo);
    }
}
