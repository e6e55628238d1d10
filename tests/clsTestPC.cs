using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace BririRia.Tests
{
    // The PC the tests run on: its own run folder and Mono registry, outside the checkout
    static class clsTestPC
    {
        public const string pLocalPathCyvoDorERP = @"D:\My Solution\Setup Requirement\CyvoDorERP.msi";
        public static readonly string pRunFolder = Path.Combine(Path.GetTempPath(), "bririria-tests");

        static clsTestPC()
        {
            Directory.CreateDirectory(pRunFolder);
            Directory.SetCurrentDirectory(pRunFolder);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(pRunFolder, "registry"));
        }

        // A PC with only the given .NET versions under NDP and no setup downloaded
        public static void NewPC(params string[] pNdpVersions)
        {
            foreach (string strFile in Directory.GetFiles(pRunFolder, "D:*"))
                File.Delete(strFile);
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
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
            Application.DoEvents();
            return frm;
        }

        public static T Find<T>(Form pForm, string pName) where T : Control
        {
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
