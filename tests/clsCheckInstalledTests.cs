/*
 * xUnit tests of what the window shows after its load has checked the PC. Each test builds a fresh
 * registry with clsTestPC.NewPC and adds the values one check reads. It then opens the window and
 * asserts the labels and each step button's text and enabled state. Going by the data the tests
 * set, step 1 is .NET, step 2 SQL Server, step 3 its management studio, step 4 Crystal Reports and
 * step 5 the CyvoDorERP setup.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BririRia.Tests
{
    public class clsCheckInstalledTests
    {
        private const string pSQLKey = @"SOFTWARE\Microsoft\Microsoft SQL Server\SQLEXPRESS\MSSQLServer\CurrentVersion";
        private const string pUninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        [Fact]
        public void LoadShowsEachStep()
        {
            // Only v4.0 is registered under NDP, and the label is expected to read ".NET 4.0".
            clsTestPC.NewPC("v4.0");
            clsTestPC.SetValue(pSQLKey, "CurrentVersion", "10.50.1600.1");
            // An Uninstall entry with this DisplayName is what marks step 3 as installed.
            clsTestPC.SetValue(pUninstallKey + "SSMS", "DisplayName", "SQL Server 2008 R2 Management Studio");
            // An empty file at the setup's local path is enough for step 5 to read INSTALL rather
            // than DOWNLOAD; it is not yet INSTALLED.
            File.WriteAllText(clsTestPC.pLocalPathCyvoDorERP, "");

            using (frmDownloadAndInstall frm = clsTestPC.Open())
            {
                Assert.Equal(".NET 4.0", clsTestPC.Find<Label>(frm, "lblDotNet").Text);
                Assert.Equal("SQL SERVER 10.50.1600.1", clsTestPC.Find<Label>(frm, "lblSQL").Text);
                clsTestPC.AssertStep(frm, 1, "INSTALLED", false);
                clsTestPC.AssertStep(frm, 2, "INSTALLED", false);
                clsTestPC.AssertStep(frm, 3, "INSTALLED", false);
                // Nothing here puts Crystal Reports in the GAC, so step 4 offers a download.
                clsTestPC.AssertStep(frm, 4, "DOWNLOAD", true);
                clsTestPC.AssertStep(frm, 5, "INSTALL", true);
            }
        }

        [Fact]
        public void OlderDotNetAndNoSQLServerAreToDownload()
        {
            // Only v2.0.50727 is registered, yet the label is expected to read ".NET 3.5", and
            // step 1 must offer a download.
            clsTestPC.NewPC("v2.0.50727");
            // A PC whose decimal separator is a comma
            CultureInfo objCulture = CultureInfo.CurrentCulture;
            // Under de-DE the decimal separator is a comma, and the assertions check that the
            // results are the same as under any other culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (frmDownloadAndInstall frm = clsTestPC.Open())
                {
                    Assert.Equal(".NET 3.5", clsTestPC.Find<Label>(frm, "lblDotNet").Text);
                    clsTestPC.AssertStep(frm, 1, "DOWNLOAD", true);
                    // With no SQLEXPRESS key the label carries no version number.
                    Assert.Equal("SQL SERVER", clsTestPC.Find<Label>(frm, "lblSQL").Text);
                    clsTestPC.AssertStep(frm, 2, "DOWNLOAD", true);
                    clsTestPC.AssertStep(frm, 3, "DOWNLOAD", true);
                }
            }
            finally
            {
                // Restores the thread's culture so that tests run later on the same thread are not
                // affected.
                CultureInfo.CurrentCulture = objCulture;
            }
        }

        [Fact]
        public void CrystalInGacIsInstalled()
        {
            string strPrefix = Path.Combine(clsTestPC.pRunFolder, "gac-prefix");
            // The GAC folder for the engine assembly exists only under the second prefix; the
            // first entry does not exist, so finding it needs the whole colon-separated list
            // searched.
            Directory.CreateDirectory(Path.Combine(strPrefix, "lib/mono/gac/CrystalDecisions.CrystalReports.Engine"));
            clsTestPC.NewPC("v4.0");
            Environment.SetEnvironmentVariable("MONO_GAC_PREFIX", "/nowhere:" + strPrefix);
            try
            {
                using (frmDownloadAndInstall frm = clsTestPC.Open())
                {
                    clsTestPC.AssertStep(frm, 4, "INSTALLED", false);
                }
            }
            finally
            {
                // Clearing the variable keeps later tests in the process from seeing Crystal
                // Reports as installed.
                Environment.SetEnvironmentVariable("MONO_GAC_PREFIX", null);
            }
        }

        [Fact]
        public void ClientPCNeedsNoSQLServer()
        {
            clsTestPC.NewPC("v4.0");
            // SQL Server 9.00 is present, but there is no management studio entry under Uninstall.
            clsTestPC.SetValue(pSQLKey, "CurrentVersion", "9.00.5000.00");

            using (frmDownloadAndInstall frm = clsTestPC.Open())
            {
                CheckBox chkIsClientPC = clsTestPC.Find<CheckBox>(frm, "chkIsClientPC");
                // Checking the box changes the step states at once, without reopening the window.
                chkIsClientPC.Checked = true;
                clsTestPC.AssertStep(frm, 2, "NOT REQUIRED", false);
                clsTestPC.AssertStep(frm, 3, "NOT REQUIRED", false);

                // Unchecking brings back the states from the load's checks: step 2 installed, step
                // 3 still to download.
                chkIsClientPC.Checked = false;
                clsTestPC.AssertStep(frm, 2, "INSTALLED", false);
                clsTestPC.AssertStep(frm, 3, "DOWNLOAD", true);
            }
        }
    }
}
