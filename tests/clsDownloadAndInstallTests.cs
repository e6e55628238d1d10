/*
 * xUnit tests of the step buttons' download and install flow, run against the local HTTP site that
 * clsTestPC starts. Setups are placed on the site with PutOnSite, buttons are pressed with
 * PerformClick, and the tests poll the size labels with WaitFor while downloads proceed. Message
 * boxes are answered with clsTestPC.Answer. The tests cover queuing several clicked steps,
 * cancelling a queued or running download, having no connection, a file missing from the site,
 * running a downloaded setup and pressing OK mid-download.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace BririRia.Tests
{
    public class clsDownloadAndInstallTests
    {
        // What this x64 Linux PC asks the site for
        private const string pWebPathCrystal = "64_bit/CRRedist2007_x64.msi";
        private const string pWebPathSQLMang = "SVR2008/64_Bit/SQLManagementStudio_x64_ENU.exe";
        private const string pWebPathCyvoDorERP = "App/CyvoDorERP.msi";

        private static void Click(frmDownloadAndInstall pForm, string pButton)
        {
            clsTestPC.Find<Button>(pForm, pButton).PerformClick();
        }

        [Fact]
        public void DownloadsEachClickedStepInTurn()
        {
            clsTestPC.NewPC("v4.0");
            // 1 << 20 is 1,048,576 bytes for each setup on the site.
            clsTestPC.PutOnSite(pWebPathCrystal, 1 << 20);
            clsTestPC.PutOnSite(pWebPathCyvoDorERP, 1 << 20);
            clsTestPC.PutOnSite(pWebPathSQLMang, 1 << 20);

            using (frmDownloadAndInstall frm = clsTestPC.Open())
            {
                // Step 4 starts downloading first, and step 5 is clicked while step 4 still runs,
                // so it waits behind it.
                Click(frm, "btnStep4");
                Click(frm, "btnStep5");
                // Stopped while it waits its turn, it leaves the queue and step 4 goes on
                Click(frm, "btnStep3");
                Click(frm, "btnStep3");
                // Step 5 is last in the queue, so once its label says completed, step 4 has
                // finished too.
                clsTestPC.WaitFor(() => clsTestPC.Find<Label>(frm, "lblCyvoDorERPSize").Text == "DOWNLOAD COMPLETED");

                Assert.Equal("DOWNLOAD COMPLETED", clsTestPC.Find<Label>(frm, "lblCrystalSize").Text);
                clsTestPC.AssertStep(frm, 4, "INSTALL", true);
                clsTestPC.AssertStep(frm, 5, "INSTALL", true);
                // Step 3 left the queue and is back at DOWNLOAD, still enabled.
                clsTestPC.AssertStep(frm, 3, "DOWNLOAD", true);
                // The file is saved under the Windows-style folder path at its full 1,048,576
                // bytes.
                Assert.Equal(1 << 20, new FileInfo(clsTestPC.pDownloadFolderPath + "CRRedist2007_x64.msi").Length);
                Assert.Equal(1 << 20, new FileInfo(clsTestPC.pLocalPathCyvoDorERP).Length);
            }
        }

        [Fact]
        public void NoInternetStartsNoDownload()
        {
            clsTestPC.NewPC("v4.0");
            IWebProxy objProxy = WebRequest.DefaultWebProxy;
            // Sends every request through loopback port 9 instead of the site, so the window's
            // connection check cannot reach anything.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            try
            {
                using (frmDownloadAndInstall frm = clsTestPC.Open())
                {
                    // The window reports the missing connection in a box captioned "Internet" and
                    // starts nothing, so step 5 keeps its first state.
                    clsTestPC.Answer("Internet", "OK", () => Click(frm, "btnStep5"));
                    clsTestPC.AssertStep(frm, 5, "DOWNLOAD", true);
                }
            }
            finally
            {
                // Restores the proxy so that later tests reach the site again.
                WebRequest.DefaultWebProxy = objProxy;
            }
        }

        [Fact]
        public void FailedDownloadSaysWhyAndKeepsNoFile()
        {
            clsTestPC.NewPC("v4.0");

            using (frmDownloadAndInstall frm = clsTestPC.Open())
            {
                // Step 2's setup is not on the site
                clsTestPC.Answer("Download Failed", "OK", () =>
                {
                    Click(frm, "btnStep2");
                    // Label text beginning "DOWNLOAD " marks the end of the attempt; meanwhile the
                    // timer in Answer closes the failure box.
                    clsTestPC.WaitFor(() => clsTestPC.Find<Label>(frm, "lblSQLSize").Text.StartsWith("DOWNLOAD "));
                });
                clsTestPC.AssertStep(frm, 2, "DOWNLOAD", true);
                // The failed request leaves no partial file behind.
                Assert.False(File.Exists(clsTestPC.pDownloadFolderPath + "SQLEXPR_x64_ENU.exe"));
            }
        }

        // The window with step 5 downloading a setup large enough to still be running
        private static frmDownloadAndInstall OpenDownloading()
        {
            clsTestPC.NewPC("v4.0");
            // 20 << 20 is 20,971,520 bytes, large enough that the download is still running when
            // the label first shows a size.
            clsTestPC.PutOnSite(pWebPathCyvoDorERP, 20 << 20);
            frmDownloadAndInstall frm = clsTestPC.Open();
            Click(frm, "btnStep5");
            // A label starting with "Size" means bytes are arriving.
            clsTestPC.WaitFor(() => clsTestPC.Find<Label>(frm, "lblCyvoDorERPSize").Text.StartsWith("Size"));
            return frm;
        }

        // The label is looked for first, as leaving takes the controls off the window
        private static void WaitForCanceled(frmDownloadAndInstall pForm, Action pCancel)
        {
            Label lblCyvoDorERPSize = clsTestPC.Find<Label>(pForm, "lblCyvoDorERPSize");
            pCancel();
            clsTestPC.WaitFor(() => lblCyvoDorERPSize.Text == "DOWNLOAD HAS BEEN CANCELED");
            // Cancelling removes the partly written setup from the download folder.
            Assert.False(File.Exists(clsTestPC.pLocalPathCyvoDorERP));
        }

        [Fact]
        public void StopDownloadingDeletesThePartialFile()
        {
            using (frmDownloadAndInstall frm = OpenDownloading())
            {
                // A second click on the running step's button cancels its download.
                WaitForCanceled(frm, () => Click(frm, "btnStep5"));

                clsTestPC.AssertStep(frm, 5, "DOWNLOAD", true);
            }
        }

        [Fact]
        public void InstallRunsTheDownloadedSetup()
        {
            clsTestPC.NewPC("v4.0");
            // A size of 0 leaves the copy at setup.exe's own length, since PutOnSite keeps the
            // larger of the two.
            clsTestPC.PutOnSite(pWebPathCyvoDorERP, 0);

            using (frmDownloadAndInstall frm = clsTestPC.Open())
            {
                Click(frm, "btnStep5");
                // The button turns to INSTALL once the download has finished.
                clsTestPC.WaitFor(() => clsTestPC.Find<Button>(frm, "btnStep5").Text == "INSTALL");
                // Running the setup writes an Uninstall entry for it, after which step 5 is
                // expected to read INSTALLED and be disabled.
                Click(frm, "btnStep5");

                clsTestPC.AssertStep(frm, 5, "INSTALLED", false);
            }
        }

        [Fact]
        public void InstallWithoutSetupSaysSo()
        {
            clsTestPC.NewPC("v4.0");
            // The file exists during load, so step 5 opens as INSTALL; it is deleted before the
            // click so the install finds no setup.
            File.WriteAllText(clsTestPC.pLocalPathCyvoDorERP, "");

            using (frmDownloadAndInstall frm = clsTestPC.Open())
            {
                File.Delete(clsTestPC.pLocalPathCyvoDorERP);
                clsTestPC.Answer("Not Found", "OK", () => Click(frm, "btnStep5"));
                clsTestPC.AssertStep(frm, 5, "INSTALL", true);

                // A setup that cannot be started
                File.WriteAllText(clsTestPC.pLocalPathCyvoDorERP, "");
                // An empty file cannot be started as a program, so the install reports a failure
                // and step 5 stays at INSTALL.
                clsTestPC.Answer("Install Failed", "OK", () => Click(frm, "btnStep5"));
                clsTestPC.AssertStep(frm, 5, "INSTALL", true);
            }
        }

        [Fact]
        public void OKWhileDownloadingAsksAndCancels()
        {
            using (frmDownloadAndInstall frm = OpenDownloading())
            {
                // Pressing OK during a download asks for confirmation, and answering Yes cancels
                // the download.
                WaitForCanceled(frm, () => clsTestPC.Answer("Downloading In Progress", "Yes", () => Click(frm, "btnOK")));
            }
        }
    }
}
