/*
 * Holds shared constants for a setup helper: pairs of local file paths and web sources for
 * prerequisite installers, plus the status and button texts shown while downloading or installing.
 * Three instance methods share no state. They decide from the OS name whether a newer server
 * package is needed, create the folders that the local paths point into, and probe internet access
 * with a single HTTP request. Any file is saved under pDownloadFolderPath, so CreateDownloadDir
 * has to run before it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net;

namespace BririRia
{
    class clsGeneral
    {
        /// <summary>
        /// Every local installer path below lies inside this folder, which itself lies inside
        /// pMySolutionFolderPath.
        /// </summary>
        public const string pDownloadFolderPath = @"D:\My Solution\Setup Requirement";
        public const string pMySolutionFolderPath = @"D:\My Solution";

        /// <summary>
        /// Fixed texts for status labels and button captions, so the same strings can be compared
        /// and shown from one place.
        /// </summary>
        public const string pStrDownloadCompleted = "DOWNLOAD COMPLETED";
        public const string pStrDownloadCanceled = "DOWNLOAD HAS BEEN CANCELED";
        public const string pBtnTextDownload = "DOWNLOAD";
        public const string pBtnTextStopDownloading = "STOP DOWNLOADING...";
        public const string pBtnTextNotRequired = "NOT REQUIRED";
        public const string pBtnTextInstalled = "INSTALLED";
        public const string pBtnTextInstall = "INSTALL";
        public const string pBtnTextInstalling = "INSTALLING...";
        
        //Local Path For Software
        public const string pLocalPathDotNet = @"D:\My Solution\Setup Requirement\dotnetfx35.exe";
        /// <summary>
        /// Each local path has a web path below with the same file name, and the _32 or _64 suffix
        /// marks the 32-bit or 64-bit variant.
        /// </summary>
        public const string pLocalPathSQLSVR_32 = @"D:\My Solution\Setup Requirement\SQLEXPR32.exe";
        public const string pLocalPathSQLSVR_64 = @"D:\My Solution\Setup Requirement\SQLEXPR.exe";
        //Sql Server 2008
        public const string pLocalPathSQLSVR2008_32 = @"D:\My Solution\Setup Requirement\SQLEXPR_x86_ENU.exe";
        public const string pLocalPathSQLSVR2008_64 = @"D:\My Solution\Setup Requirement\SQLEXPR_x64_ENU.exe";
        public const string pLocalPathSQLMang_32 = @"D:\My Solution\Setup Requirement\SQLServer2005_SSMSEE.msi";
        public const string pLocalPathSQLMang_64 = @"D:\My Solution\Setup Requirement\SQLServer2005_SSMSEE_x64.msi";
        //Sql Server 2008
        public const string pLocalPathSQLMang2008_32 = @"D:\My Solution\Setup Requirement\SQLManagementStudio_x86_ENU.exe";
        public const string pLocalPathSQLMang2008_64 = @"D:\My Solution\Setup Requirement\SQLManagementStudio_x64_ENU.exe";
        public const string pLocalPathCrystal_32 = @"D:\My Solution\Setup Requirement\CRRedist2008_x86.msi";
        public const string pLocalPathCrystal_64 = @"D:\My Solution\Setup Requirement\CRRedist2007_x64.msi";
        public const string pLocalPathCyvoDorERP = @"D:\My Solution\Setup Requirement\CyvoDorERP.msi";


        //Web Path For Software
        public const string pWebPathDotNet = @"http://www.erp-downloads.example/Download/Software/dotnetfx35.exe";
        /// <summary>
        /// Web sources matching the local paths above, so a file fetched from one can be written to
        /// its local twin.
        /// </summary>
        public const string pWebPathSQLSVR_32 = @"http://www.erp-downloads.example/Download/Software/32_bit/SQLEXPR32.exe";
        public const string pWebPathSQLSVR_64 = @"http://www.erp-downloads.example/Download/Software/64_bit/SQLEXPR.exe";
        //SQL Server 2008
        public const string pWebPathSQLSVR2008_32 = @"http://erp-downloads.example/Download/Software/SVR2008/32_Bit/SQLEXPR_x86_ENU.exe";
        public const string pWebPathSQLSVR2008_64 = @"http://erp-downloads.example/Download/Software/SVR2008/64_Bit/SQLEXPR_x64_ENU.exe";
        public const string pWebPathSQLMang_32 = @"http://www.erp-downloads.example/Download/Software/32_bit/SQLServer2005_SSMSEE.msi";
        public const string pWebPathSQLMang_64 = @"http://www.erp-downloads.example/Download/Software/64_bit/SQLServer2005_SSMSEE_x64.msi";
        //Sql Server 2008
        public const string pWebPathSQLMang2008_32 = @"http://erp-downloads.example/Download/Software/SVR2008/32_Bit/SQLManagementStudio_x86_ENU.exe";
        public const string pWebPathSQLMang2008_64 = @"http://erp-downloads.example/Download/Software/SVR2008/64_Bit/SQLManagementStudio_x64_ENU.exe";
        public const string pWebPathCrystal_32 = @"http://www.erp-downloads.example/Download/Software/32_bit/CRRedist2008_x86.msi";
        public const string pWebPathCrystal_64 = @"http://www.erp-downloads.example/Download/Software/64_bit/CRRedist2007_x64.msi";
        public const string pWebPathCyvoDorERP = @"http://www.erp-downloads.example/Download/Software/ErpSetup/CyvoDorERP.msi";


        /// <summary>
        /// Returns false when the OS name exactly equals one of the six listed names, and true for
        /// any other value, including an unknown or null name. For example, "Windows 7" gives false
        /// and "Windows 8" gives true.
        /// </summary>
        public bool IsRequired2008SVR()
        {
            bool bResult = false;
            string strFullName = clsOSVersionInfo.Name;
            // The comparison is exact and case-sensitive, so a name with extra text such as an
            // edition suffix falls into the true branch.
            if (strFullName == "Windows XP" || strFullName == "Windows Server 2003" || strFullName == "Windows Vista" || strFullName == "Windows Server 2008" || strFullName == "Windows 7" || strFullName == "Windows Server 2008 R2")
                bResult = false;
            else
                bResult = true;
            return bResult;
        }

        /// <summary>
        /// Makes sure both folders exist and returns true on every path, so the result carries no
        /// information. A failure from CreateDirectory surfaces as an exception instead.
        /// </summary>
        public bool CreateDownloadDir()
        {
            if (Directory.Exists(pMySolutionFolderPath))
            {
                // When both folders already exist it returns early, and otherwise it creates the
                // missing download folder and reaches the final return.
                if (Directory.Exists(pDownloadFolderPath))
                    return true;
                else
                    Directory.CreateDirectory(pDownloadFolderPath);
            }
            else
            {
                Directory.CreateDirectory(pMySolutionFolderPath);
                Directory.CreateDirectory(pDownloadFolderPath);
                return true;
            }

            return true;
        }

        /// <summary>
        /// Tests connectivity by requesting one fixed page and returns true only when the response
        /// status is OK. Any exception, including a timeout, yields false.
        /// </summary>
        public bool gfnc_CheckInternet()
        {
            bool result = false;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create("http://www.google.com");
                // The timeout is in milliseconds, so GetResponse waits at most about six seconds.
                request.Timeout = 6000;
                response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                    result = true;

                // Releases the request and response. This step is reached only when GetResponse
                // returned without throwing.
                request.Abort();
                response.Close();
            }
            catch (WebException)
            {
                result = false;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
    }
}
