/*
 * Gives each test a PC built from scratch. The static constructor runs once, before any member is
 * first used: it moves into a run folder under the temp path, points Mono's registry there, and
 * starts site.py with python3, making it the HTTP proxy through the port it prints. NewPC clears
 * the registry and the downloaded files, and PutOnSite publishes sized copies of setup.exe. Open
 * shows the window, while WaitFor and Answer pump the Windows Forms message loop so that downloads
 * and message boxes move on while the test thread waits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace BririRia.Tests
{
    // The PC the tests run on: its own run folder and Mono registry outside the checkout, and the
    // download site stand-in as its proxy
    static class clsTestPC
    {
        /// <summary>
        /// On Linux this backslash path is one relative file name beginning "D:", created in the
        /// run folder because that is the current directory.
        /// </summary>
        public const string pDownloadFolderPath = @"D:\My Solution\Setup Requirement\";
        public const string pLocalPathCyvoDorERP = pDownloadFolderPath + "CyvoDorERP.msi";
        public static readonly string pRunFolder = Path.Combine(Path.GetTempPath(), "bririria-tests");
        private static readonly string pSiteFolder = Path.Combine(pRunFolder, "site");
        private static readonly string pTestFolder = Path.GetDirectoryName(typeof(clsTestPC).Assembly.Location);
        private static readonly Process objSite;

        static clsTestPC()
        {
            Directory.CreateDirectory(pRunFolder);
            // The program's Windows paths resolve against the current directory, so its downloads
            // land in the run folder.
            Directory.SetCurrentDirectory(pRunFolder);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(pRunFolder, "registry"));

            // site.py runs from the test output folder and serves the files under pSiteFolder.
            objSite = Process.Start(new ProcessStartInfo("python3", "site.py \"" + pSiteFolder + "\"")
            {
                WorkingDirectory = pTestFolder,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The site process is killed when the test process exits.
            AppDomain.CurrentDomain.ProcessExit += delegate { objSite.Kill(); };
            // The site's first output line is its port number; ReadLine blocks until it is
            // printed.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + objSite.StandardOutput.ReadLine());
        }

        // The setup stand-in on the site under pPath, pSize bytes long, linked where Process.Start looks for it
        public static void PutOnSite(string pPath, long pSize)
        {
            // Site files are served under Download/Software followed by the path the program asks
            // for.
            string strFile = Path.Combine(pSiteFolder, "Download/Software", pPath), strName = Path.GetFileName(pPath);
            Directory.CreateDirectory(Path.GetDirectoryName(strFile));
            File.Copy(Path.Combine(pTestFolder, "setup.exe"), strFile, true);
            using (FileStream objStream = File.OpenWrite(strFile))
            {
                // Pads the copy to pSize bytes; a smaller pSize keeps setup.exe's length, so 0
                // leaves it whole.
                objStream.SetLength(Math.Max(pSize, objStream.Length));
            }
            Directory.CreateDirectory("/My Solution/Setup Requirement");
            // The symlink points at the file that the download writes in the run folder; -sfn
            // replaces any existing link from an earlier test.
            Process.Start("ln", "-sfn \"" + pRunFolder + "/" + pDownloadFolderPath + strName + "\" \"/My Solution/Setup Requirement/" + strName + "\"").WaitForExit();
        }

        // A PC with only the given .NET versions under NDP and no setup downloaded
        public static void NewPC(params string[] pNdpVersions)
        {
            // Downloaded files sit in the run folder with names starting "D:" because of the
            // backslash path.
            foreach (string strFile in Directory.GetFiles(pRunFolder, "D:*"))
                File.Delete(strFile);
            // Passing false means no exception is thrown when SOFTWARE does not yet exist.
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
            // The Uninstall key always exists afterwards, and it is empty.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall").Close();
            foreach (string strVersion in pNdpVersions)
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\" + strVersion).Close();
        }

        public static void SetValue(string pKey, string pName, string pValue)
        {
            using (RegistryKey objKey = Registry.LocalMachine.CreateSubKey(pKey))
            {
                objKey.SetValue(pName, pValue);
            }
        }

        // Shows the window, which runs its load
        public static frmDownloadAndInstall Open()
        {
            frmDownloadAndInstall frm = new frmDownloadAndInstall();
            frm.Show();
            // One pass of the message loop handles the messages queued by showing the window.
            Application.DoEvents();
            return frm;
        }

        public static void WaitFor(Func<bool> pDone)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Polls for up to 60 seconds, pumping messages every 20 ms so form timers and
            // completion callbacks run on this thread.
            while (!pDone() && sw.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checks once more, so that a timeout fails the test.
            Assert.True(pDone());
        }

        // Runs pClick, answering the message box it shows with the button pAnswer from a timer
        public static void Answer(string pCaption, string pAnswer, Action pClick)
        {
            bool bAsked = false;
            // A Forms timer ticks on this thread even while a modal box's own message loop runs
            // inside pClick.
            using (System.Windows.Forms.Timer tmrAnswer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                tmrAnswer.Tick += delegate
                {
                    Form frmMessage = Application.OpenForms.Cast<Form>().FirstOrDefault(frm => frm.Text == pCaption);
                    if (frmMessage != null)
                    {
                        bAsked = true;
                        tmrAnswer.Stop();
                        // Presses the button whose text equals pAnswer, which closes the box and
                        // lets pClick return.
                        frmMessage.Controls.OfType<Button>().First(btn => btn.Text == pAnswer).PerformClick();
                    }
                };
                tmrAnswer.Start();
                pClick();
            }
            // Fails the test if no box with that caption ever appeared.
            Assert.True(bAsked);
        }

        public static T Find<T>(Form pForm, string pName) where T : Control
        {
            // Searches nested controls too; indexing the result throws if no control has that
            // name.
            return (T)pForm.Controls.Find(pName, true)[0];
        }

        public static void AssertStep(Form pForm, int pStep, string pText, bool pEnabled)
        {
            Button btnStep = Find<Button>(pForm, "btnStep" + pStep);
            Assert.Equal(pText, btnStep.Text);
            Assert.Equal(pEnabled, btnStep.Enabled);
        }
    }
}
