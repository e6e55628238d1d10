/*
 * Shows five install steps, checks which prerequisites and the application itself are already
 * installed, downloads missing setups one at a time into a fixed local folder, and launches them.
 * Each step button's Text is also its state (DOWNLOAD, STOP DOWNLOADING..., INSTALL,
 * INSTALLING..., INSTALLED, NOT REQUIRED), and the click handlers switch on that text. Download
 * requests go into a shared button list that works as a queue: its head is the active download on
 * the single WebClient, ProgressChanged and Completed pick their row by the head's Name, and
 * Completed removes the head and starts the next one. Load must choose the per-bitness paths
 * before any file check runs, and each finished install re-runs every check to refresh the
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace BririRia
{
    public partial class frmDownloadAndInstall : Form
    {
        /// <summary>
        /// Shared by DownloadFile, which starts it, ProgressChanged, which divides received bytes
        /// by its elapsed seconds to get the speed, and Completed, which resets it so each queued
        /// download is timed from zero.
        /// </summary>
        System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Each validation method assigns a new instance here before use, so no state carries over
        /// from one check to the next.
        /// </summary>
        clsValidate objclsValidate;
        clsGeneral objclsGeneral;
        /// <summary>
        /// Its IsBusy gates CallDownloadFile, and the stop buttons and the OK button call its
        /// CancelAsync; DownloadFile assigns each new download's client to this field, so those
        /// calls reach the current one.
        /// </summary>
        WebClient webClient;
        /// <summary>
        /// Download queue of step buttons in click order, with no two entries sharing a Name; index
        /// 0 is the download running now, and every download event handler picks its label, bar and
        /// file from that head's Name.
        /// </summary>
        List<Button> btnAllInOne;
        /// <summary>
        /// Set when InstallProgram starts a setup and cleared when the setup ends or fails to
        /// start.
        /// </summary>
        bool pInstallationInProgress = false;
        /// <summary>
        /// Local setup paths for steps 2 to 4, filled by SetTempLocalAndWebPath from the server
        /// generation and the OS bitness; the file checks, downloads, deletes and installs all read
        /// them.
        /// </summary>
        private string pTempLocSQLPath = "", pTempLocSQLMangPath = "", pTempLocCrystalPath = "";
        /// <summary>
        /// Download addresses for the same three steps, paired one-to-one with the local paths
        /// above inside CallDownloadFile.
        /// </summary>
        private string pTempWebSQLPath = "", pTempWebSQLMangPath = "", pTempWebCrystalPath = "";

        public frmDownloadAndInstall()
        {
            // Only builds the controls; the paths, the client and the queue are set up later in
            // the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Creates a fresh clsGeneral and returns its gfnc_CheckInternet result; every DOWNLOAD
        /// click calls this first, and a false result shows a message and queues nothing.
        /// </summary>
        public bool IsConnectedToInternet()
        {
            objclsGeneral = new clsGeneral();
            return objclsGeneral.gfnc_CheckInternet();
        }

        /// <summary>
        /// Picks one of four path sets from two tests: whether IsRequired2008SVR returns true, and
        /// whether the OS bitness reads Bit32 or Bit64. If the bitness text is neither, all six
        /// paths keep their initial values. For a given bitness the same report runtime file is
        /// chosen under both server generations.
        /// </summary>
        private void SetTempLocalAndWebPath()
        {
            objclsGeneral = new clsGeneral();

            // For SQL Server 2005 & 2008 R2
            bool pReq2008SVR = objclsGeneral.IsRequired2008SVR();
            // The enum value is compared by its name text, so the branch tests below must match
            // the member names exactly.
            string pOSBit = clsOSVersionInfo.OSBits.ToString();

            if (!pReq2008SVR)
            {
                if (pOSBit == "Bit32")
                {
                    // SQL SERVER 2005
                    pTempLocSQLPath = @"D:\My Solution\Setup Requirement\SQLEXPR32.exe";
                    pTempWebSQLPath = @"http://www.setup-mirror.example/Download/Software/32_bit/SQLEXPR32.exe";

                    // SQL SERVER 2005 STUDIO
                    pTempLocSQLMangPath = @"D:\My Solution\Setup Requirement\SQLServer2005_SSMSEE.msi";
                    pTempWebSQLMangPath = @"http://www.setup-mirror.example/Download/Software/32_bit/SQLServer2005_SSMSEE.msi";

                    // CRYSTAL REPORTS RUNTIME 2007 FOR SQL SERVER 2005
                    pTempLocCrystalPath = @"D:\My Solution\Setup Requirement\CRRedist2008_x86.msi";
                    pTempWebCrystalPath = @"http://www.setup-mirror.example/Download/Software/32_bit/CRRedist2008_x86.msi";
                }
                else if (pOSBit == "Bit64")
                {
                    // SQL SERVER 2005
                    pTempLocSQLPath = @"D:\My Solution\Setup Requirement\SQLEXPR.exe";
                    pTempWebSQLPath = @"http://www.setup-mirror.example/Download/Software/64_bit/SQLEXPR.exe";

                    // SQL SERVER 2005 STUDIO
                    pTempLocSQLMangPath = @"D:\My Solution\Setup Requirement\SQLServer2005_SSMSEE_x64.msi";
                    pTempWebSQLMangPath = @"http://www.setup-mirror.example/Download/Software/64_bit/SQLServer2005_SSMSEE_x64.msi";

                    // CRYSTAL REPORTS RUNTIME 2007 FOR SQL SERVER 2005
                    pTempLocCrystalPath = @"D:\My Solution\Setup Requirement\CRRedist2007_x64.msi";
                    pTempWebCrystalPath = @"http://www.setup-mirror.example/Download/Software/64_bit/CRRedist2007_x64.msi";
                }
            }
            else
            {
                if (pOSBit == "Bit32")
                {
                    // SQL SERVER 2008 R2
                    pTempLocSQLPath = @"D:\My Solution\Setup Requirement\SQLEXPR_x86_ENU.exe";
                    pTempWebSQLPath = @"http://setup-mirror.example/Download/Software/SVR2008/32_Bit/SQLEXPR_x86_ENU.exe";

                    // SQL SERVER 2008 R2 STUDIO
                    pTempLocSQLMangPath = @"D:\My Solution\Setup Requirement\SQLManagementStudio_x86_ENU.exe";
                    pTempWebSQLMangPath = @"http://setup-mirror.example/Download/Software/SVR2008/32_Bit/SQLManagementStudio_x86_ENU.exe";

                    // CRYSTAL REPORTS RUNTIME 2007 FOR SQL SERVER 2008 R2
                    pTempLocCrystalPath = @"D:\My Solution\Setup Requirement\CRRedist2008_x86.msi";
                    pTempWebCrystalPath = @"http://www.setup-mirror.example/Download/Software/32_bit/CRRedist2008_x86.msi";
                }
                else if (pOSBit == "Bit64")
                {
                    // SQL SERVER 2008 R2
                    pTempLocSQLPath = @"D:\My Solution\Setup Requirement\SQLEXPR_x64_ENU.exe";
                    pTempWebSQLPath = @"http://setup-mirror.example/Download/Software/SVR2008/64_Bit/SQLEXPR_x64_ENU.exe";

                    // SQL SERVER 2008 R2 STUDIO
                    pTempLocSQLMangPath = @"D:\My Solution\Setup Requirement\SQLManagementStudio_x64_ENU.exe";
                    pTempWebSQLMangPath = @"http://setup-mirror.example/Download/Software/SVR2008/64_Bit/SQLManagementStudio_x64_ENU.exe";

                    // CRYSTAL REPORTS RUNTIME 2007 FOR SQL SERVER 2008 R2
                    pTempLocCrystalPath = @"D:\My Solution\Setup Requirement\CRRedist2007_x64.msi";
                    pTempWebCrystalPath = @"http://www.setup-mirror.example/Download/Software/64_bit/CRRedist2007_x64.msi";
                }
            }
        }

        /// <summary>
        /// Checking the box disables steps 2 and 3 and labels them NOT REQUIRED. Unchecking does
        /// not restore earlier text directly; it re-runs the two server checks, which set each
        /// button to INSTALLED or DOWNLOAD from what is found on the machine.
        /// </summary>
        private void chkIsClientPC_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIsClientPC.Checked)
            {
                btnStep2.Enabled = false;
                btnStep3.Enabled = false;
                btnStep2.Text = "NOT REQUIRED";
                btnStep3.Text = "NOT REQUIRED";
            }
            else
            {
                ValidateSQLServerIsInstalled();
                ValidateSQLStudioIsInstalled();
            }
        }

        /// <summary>
        /// Compares the newest installed framework version with 3.5, using only its first three
        /// characters.
        /// </summary>
        private void ValidateDotNetFramework()
        {
            objclsValidate = new clsValidate();
            string pVersion = objclsValidate.GetLastFrameWorkInstalled();

            // The invariant culture makes the dot parse as a decimal point on any locale. Example:
            // "4.0.30319" gives "4.0", and 4.0 >= 3.5 marks step 1 INSTALLED; "2.0.50727" gives
            // 2.0 and leaves DOWNLOAD enabled. The version text needs at least three characters
            // for Substring.
            if (Convert.ToDouble(pVersion.Substring(0, 3), System.Globalization.CultureInfo.InvariantCulture) >= 3.5)
            {
                lblDotNet.Text = ".NET " + pVersion;
                btnStep1.Enabled = false;
                btnStep1.Text = "INSTALLED";
            }
            else
            {
                lblDotNet.Text = ".NET 3.5";
                btnStep1.Enabled = true;
                btnStep1.Text = "DOWNLOAD";
            }
        }

        private void ValidateSQLServerIsInstalled()
        {
            objclsValidate = new clsValidate();
            string pSQLVersion = objclsValidate.GetSQLVersionInstalled();

            // A non-empty version string counts as installed and is shown in the label; otherwise
            // the label and button go back to their download state.
            if (pSQLVersion != "")
            {
                // For display purpose
                lblSQL.Text = "SQL SERVER " + pSQLVersion;

                btnStep2.Enabled = false;
                btnStep2.Text = "INSTALLED";
            }
            else
            {
                lblSQL.Text = "SQL SERVER";
                btnStep2.Enabled = true;
                btnStep2.Text = "DOWNLOAD";
            }
        }

        private void ValidateSQLStudioIsInstalled()
        {
            objclsValidate = new clsValidate();

            // The three name checks short-circuit, so later names are looked up only when the
            // earlier ones are not found; any single match marks step 3 done.
            if (objclsValidate.CheckByNameIsAppIsInstalled("Microsoft SQL Server 2005 Express Edition (SQLEXPRESS)") ||
                objclsValidate.CheckByNameIsAppIsInstalled("SQL Server 2008 R2 Management Studio") ||
                objclsValidate.CheckByNameIsAppIsInstalled("Microsoft SQL Server Management Studio Express"))
            {
                btnStep3.Enabled = false;
                btnStep3.Text = "INSTALLED";
            }
            else
            {
                btnStep3.Enabled = true;
                btnStep3.Text = "DOWNLOAD";
            }
        }

        private void ValidateCrystalReportInstalled()
        {
            objclsValidate = new clsValidate();

            if (objclsValidate.CheckCrystalReportInstalled())
            {
                btnStep4.Enabled = false;
                btnStep4.Text = "INSTALLED";
            }
            else
            {
                btnStep4.Enabled = true;
                btnStep4.Text = "DOWNLOAD";
            }
        }

        private void ValidateCampusERP()
        {
            objclsValidate = new clsValidate();

            // Step 5 counts as installed when an installed program with the application's own name
            // is found.
            if (objclsValidate.CheckByNameIsAppIsInstalled("CyvoDorERP"))
            {
                btnStep5.Enabled = false;
                btnStep5.Text = "INSTALLED";
            }
            else
            {
                btnStep5.Enabled = true;
                btnStep5.Text = "DOWNLOAD";
            }
        }

        /// <summary>
        /// Runs all five install checks, each setting its button to INSTALLED and disabled, or to
        /// DOWNLOAD and enabled. None of them looks at downloaded files, so
        /// CheckIfAlreadyDownloaded must run afterwards to turn DOWNLOAD into INSTALL where a setup
        /// file is already present.
        /// </summary>
        private void ValidateAllApplication()
        {
            ValidateDotNetFramework();
            ValidateSQLServerIsInstalled();
            ValidateSQLStudioIsInstalled();
            ValidateCrystalReportInstalled();
            ValidateCampusERP();
        }

        /// <summary>
        /// Turns an enabled step from DOWNLOAD or STOP DOWNLOADING... into INSTALL when its setup
        /// file exists. Disabled buttons and buttons with other text are left alone, and nothing
        /// changes if the folder is missing. Steps 2 to 4 use the path fields, so
        /// SetTempLocalAndWebPath must have run first.
        /// </summary>
        private void CheckIfAlreadyDownloaded()
        {
            if (Directory.Exists(@"D:\My Solution\Setup Requirement"))
            {
                // .NET FRAMEWORK 3.5 SP1
                if (btnStep1.Enabled && (btnStep1.Text == "DOWNLOAD" || btnStep1.Text == "STOP DOWNLOADING..."))
                    if (File.Exists(@"D:\My Solution\Setup Requirement\dotnetfx35.exe"))
                        btnStep1.Text = "INSTALL";

                // SQL SERVER
                if (btnStep2.Enabled && (btnStep2.Text == "DOWNLOAD" || btnStep2.Text == "STOP DOWNLOADING..."))
                    if (File.Exists(pTempLocSQLPath))
                        btnStep2.Text = "INSTALL";

                // SQL SERVER STUDIO
                if (btnStep3.Enabled && (btnStep3.Text == "DOWNLOAD" || btnStep3.Text == "STOP DOWNLOADING..."))
                    if (File.Exists(pTempLocSQLMangPath))
                        btnStep3.Text = "INSTALL";

                // CRYSTAL REPORT RUNTIME
                if (btnStep4.Enabled && (btnStep4.Text == "DOWNLOAD" || btnStep4.Text == "STOP DOWNLOADING..."))
                    if (File.Exists(pTempLocCrystalPath))
                        btnStep4.Text = "INSTALL";

                // CYVODOR ERP
                if (btnStep5.Enabled && (btnStep5.Text == "DOWNLOAD" || btnStep5.Text == "STOP DOWNLOADING..."))
                    if (File.Exists(@"D:\My Solution\Setup Requirement\CyvoDorERP.msi"))
                        btnStep5.Text = "INSTALL";
            }
        }

        /// <summary>
        /// The order matters: paths first so the file checks can use them, then the client and
        /// queue that clicks depend on, then the download folder, then the install checks before
        /// the file checks so that INSTALL only replaces DOWNLOAD.
        /// </summary>
        private void frmDownloadAndInstall_Load(object sender, EventArgs e)
        {
            // SET TEMP LOCAL PATH AND WEB PATH ACCORDING TO CONDITION
            SetTempLocalAndWebPath();

            webClient = new WebClient();
            btnAllInOne = new List<Button>();
            objclsGeneral = new clsGeneral();
            objclsGeneral.CreateDownloadDir();
            ValidateAllApplication();
            CheckIfAlreadyDownloaded();
        }
        
        #region .NET FRAMEWORK 3.5
        /// <summary>
        /// Acts on the button text: DOWNLOAD checks the connection, relabels the button, queues it
        /// once and tries to start the queue; STOP DOWNLOADING... drops a waiting entry or cancels
        /// the running one; INSTALL runs the saved setup silently. Steps 2 to 5 repeat this
        /// pattern.
        /// </summary>
        private void btnStep1_Click(object sender, EventArgs e)
        {
            if (btnStep1.Enabled)
            {
                switch (btnStep1.Text)
                {
                    case "DOWNLOAD":
                        if (IsConnectedToInternet())
                        {
                            btnStep1.Text = "STOP DOWNLOADING...";
                            if (!IsButtonAlreadyAdded(btnStep1))
                                btnAllInOne.Add(btnStep1);

                            // Starts this download only if the client is idle; otherwise the
                            // button waits in the queue until Completed reaches it.
                            CallDownloadFile();
                        }
                        else
                            MessageBox.Show("Check Internet Connection", "Internet", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    case "STOP DOWNLOADING...":
                        btnStep1.Text = "DOWNLOAD";
                        // An index above 0 means the button is still waiting, so removing it is
                        // enough. At index 0 it is the running download, so the cancel lets
                        // Completed delete the partial file, remove the head and start the next
                        // entry.
                        if (btnAllInOne.IndexOf(btnStep1) > 0)
                            btnAllInOne.Remove(btnStep1);
                        else
                            webClient.CancelAsync();
                        break;
                    case "INSTALL":
                        // The file is checked again at click time; if it is missing, a message is
                        // shown and the button keeps its INSTALL text.
                        if (File.Exists(@"D:\My Solution\Setup Requirement\dotnetfx35.exe"))
                            InstallProgram(@"D:\My Solution\Setup Requirement\dotnetfx35.exe", btnStep1, pbDotNet, true);
                        else
                            MessageBox.Show("Setup not Exists", "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                }
            }
        }

        public void DownloadFile(string urlAddress, string location)
        {
            using (webClient = new WebClient())
            {
                webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(Completed);
                webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);

                Uri URL = urlAddress.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ? new Uri(urlAddress) : new Uri("http://" + urlAddress);
                sw.Start();

                try
                {
                    webClient.DownloadFileAsync(URL, location);
                }
                catch (Exception ex)
                {
                    // Only exceptions thrown while starting the download land here; failures
                    // during the transfer arrive later in Completed through e.Error.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sends each progress report to the label and bar of the queue head. Example: 5,242,880 of
        /// 10,485,760 bytes after 4 s reads "Size : 5.00 MB's / 10.00 MB's Downloading Speed :
        /// 1280.00 KB/s ( 50 % )", because the speed is bytes / 1024 / elapsed seconds, an average
        /// since the start.
        /// </summary>
        void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            switch (btnAllInOne[0].Name)
            {
                case "btnStep1": // For .NET FRAMEWORK 3.5
                    lblSize.Text = "";
                    lblSize.Text = string.Format("Size : {0} MB's / {1} MB's ",
                                                (e.BytesReceived / 1024d / 1024d).ToString("0.00"),
                                                (e.TotalBytesToReceive / 1024d / 1024d).ToString("0.00"));
                    lblSize.Text += string.Format("Downloading Speed : {0} KB/s ", (e.BytesReceived / 1024d / sw.Elapsed.TotalSeconds).ToString("0.00"));
                    lblSize.Text += "( " + e.ProgressPercentage.ToString() + " % )";

                    // ProgressPercentage runs from 0 to 100, which matches the bar's default
                    // range.
                    pbDotNet.Value = e.ProgressPercentage;
                    break;

                case "btnStep2": // For SQL SERVER 2005
                    lblSQLSize.Text = "";

                    lblSQLSize.Text = string.Format("Size : {0} MB's / {1} MB's ",
                                                    (e.BytesReceived / 1024d / 1024d).ToString("0.00"),
                                                    (e.TotalBytesToReceive / 1024d / 1024d).ToString("0.00"));
                    lblSQLSize.Text += string.Format("Downloading Speed : {0} KB/s ",
                                                    (e.BytesReceived / 1024d / sw.Elapsed.TotalSeconds).ToString("0.00"));
                    lblSQLSize.Text += "( " + e.ProgressPercentage.ToString() + " % )";

                    pbSQL.Value = e.ProgressPercentage;
                    break;

                case "btnStep3": // For SQL SERVER STUDIO 2005
                    lblSQLMangSize.Text = "";

                    lblSQLMangSize.Text = string.Format("Size : {0} MB's / {1} MB's ",
                                                        (e.BytesReceived / 1024d / 1024d).ToString("0.00"),
                                                        (e.TotalBytesToReceive / 1024d / 1024d).ToString("0.00"));
                    lblSQLMangSize.Text += string.Format("Downloading Speed : {0} KB/s ",
                                                        (e.BytesReceived / 1024d / sw.Elapsed.TotalSeconds).ToString("0.00"));
                    lblSQLMangSize.Text += "( " + e.ProgressPercentage.ToString() + " % )";

                    pbSQLMang.Value = e.ProgressPercentage;
                    break;

                case "btnStep4": // For CRYSTAL REPORTS RUNTIME
                    lblCrystalSize.Text = "";

                    lblCrystalSize.Text = string.Format("Size : {0} MB's / {1} MB's ",
                                                    (e.BytesReceived / 1024d / 1024d).ToString("0.00"),
                                                    (e.TotalBytesToReceive / 1024d / 1024d).ToString("0.00"));
                    lblCrystalSize.Text += string.Format("Downloading Speed : {0} KB/s ",
                                                    (e.BytesReceived / 1024d / sw.Elapsed.TotalSeconds).ToString("0.00"));
                    lblCrystalSize.Text += "( " + e.ProgressPercentage.ToString() + " % )";

                    pbCrystal.Value = e.ProgressPercentage;
                    break;

                case "btnStep5": // For CYVODOR ERP
                    lblCyvoDorERPSize.Text = "";

                    lblCyvoDorERPSize.Text = string.Format("Size : {0} MB's / {1} MB's ",
                                                    (e.BytesReceived / 1024d / 1024d).ToString("0.00"),
                                                    (e.TotalBytesToReceive / 1024d / 1024d).ToString("0.00"));
                    lblCyvoDorERPSize.Text += string.Format("Downloading Speed : {0} KB/s ",
                                                    (e.BytesReceived / 1024d / sw.Elapsed.TotalSeconds).ToString("0.00"));
                    lblCyvoDorERPSize.Text += "( " + e.ProgressPercentage.ToString() + " % )";

                    pbCyvoDorERP.Value = e.ProgressPercentage;
                    break;

                // A head with any other name updates nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs when the active download ends by success, cancel or error. It resets the stopwatch,
        /// updates the head step's row, removes the head and calls CallDownloadFile, so a cancel or
        /// failure still lets the next queued button start.
        /// </summary>
        void Completed(object sender, AsyncCompletedEventArgs e)
        {
            sw.Reset();

            // A cancel comes from a STOP click that has already set the text to DOWNLOAD, so only
            // an error needs its text reset and a message.
            if (e.Cancelled || e.Error != null)
            {
                // A failed download is cleaned up like a canceled one, with its reason
                if (!e.Cancelled)
                {
                    btnAllInOne[0].Text = "DOWNLOAD";
                    MessageBox.Show(e.Error.Message, "Download Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                switch (btnAllInOne[0].Name)
                {
                    case "btnStep1": // For .NET FRAMEWORK 3.5
                        // The partly written file is deleted so that CheckIfAlreadyDownloaded,
                        // called next, leaves the button at DOWNLOAD instead of offering it for
                        // install.
                        if (File.Exists(@"D:\My Solution\Setup Requirement\dotnetfx35.exe"))
                            File.Delete(@"D:\My Solution\Setup Requirement\dotnetfx35.exe");

                        CheckIfAlreadyDownloaded();
                        pbDotNet.Value = 0;
                        lblSize.Text = "DOWNLOAD HAS BEEN CANCELED";
                        break;

                    case "btnStep2": // For SQL SERVER 2005
                        if (File.Exists(pTempLocSQLPath))
                            File.Delete(pTempLocSQLPath);

                        CheckIfAlreadyDownloaded();
                        pbSQL.Value = 0;
                        lblSQLSize.Text = "DOWNLOAD HAS BEEN CANCELED";
                        break;

                    case "btnStep3": // For SQL SERVER STUDIO 2005
                        if (File.Exists(pTempLocSQLMangPath))
                            File.Delete(pTempLocSQLMangPath);

                        CheckIfAlreadyDownloaded();
                        pbSQLMang.Value = 0;
                        lblSQLMangSize.Text = "DOWNLOAD HAS BEEN CANCELED";
                        break;

                    case "btnStep4": // For CRYSTAL REPORT RUNTIME
                        if (File.Exists(pTempLocCrystalPath))
                            File.Delete(pTempLocCrystalPath);

                        CheckIfAlreadyDownloaded();
                        pbCrystal.Value = 0;
                        lblCrystalSize.Text = "DOWNLOAD HAS BEEN CANCELED";
                        break;

                    case "btnStep5": // For CYVODOR ERP
                        if (File.Exists(@"D:\My Solution\Setup Requirement\CyvoDorERP.msi"))
                            File.Delete(@"D:\My Solution\Setup Requirement\CyvoDorERP.msi");

                        CheckIfAlreadyDownloaded();
                        pbCyvoDorERP.Value = 0;
                        lblCyvoDorERPSize.Text = "DOWNLOAD HAS BEEN CANCELED";
                        break;
                }
            }
            else
            {
                // On success the file now exists, so CheckIfAlreadyDownloaded flips the head
                // button to INSTALL, and the label reads DOWNLOAD COMPLETED only if that flip
                // happened. Any queued button still showing STOP DOWNLOADING... whose file already
                // exists is flipped at the same time.
                switch (btnAllInOne[0].Name)
                {
                    case "btnStep1": // For .NET FRAMEWORK 3.5
                        CheckIfAlreadyDownloaded();
                        pbDotNet.Value = 0;
                        lblSize.Text = (btnStep1.Text == "INSTALL") ? "DOWNLOAD COMPLETED" : "0/0 MB";
                        break;

                    case "btnStep2": // For SQL SERVER 2005
                        CheckIfAlreadyDownloaded();
                        pbSQL.Value = 0;
                        lblSQLSize.Text = (btnStep2.Text == "INSTALL") ? "DOWNLOAD COMPLETED" : "0/0 MB";
                        break;

                    case "btnStep3": // For SQL SERVER STUDIO 2005
                        CheckIfAlreadyDownloaded();
                        pbSQLMang.Value = 0;
                        lblSQLMangSize.Text = (btnStep3.Text == "INSTALL") ? "DOWNLOAD COMPLETED" : "0/0 MB";
                        break;

                    case "btnStep4": // For CRYSTAL REPORT RUNTIME
                        CheckIfAlreadyDownloaded();
                        pbCrystal.Value = 0;
                        lblCrystalSize.Text = (btnStep4.Text == "INSTALL") ? "DOWNLOAD COMPLETED" : "0/0 MB";
                        break;

                    case "btnStep5": // For CYVODOR ERP
                        CheckIfAlreadyDownloaded();
                        pbCyvoDorERP.Value = 0;
                        lblCyvoDorERPSize.Text = (btnStep5.Text == "INSTALL") ? "DOWNLOAD COMPLETED" : "0/0 MB";
                        break;
                }
            }

            // The head is removed only after its row is updated, because every branch above picks
            // its row through btnAllInOne[0].
            btnAllInOne.RemoveAt(0);
            CallDownloadFile();
        }

        /// <summary>
        /// Starts the head's download only when the client is idle and the queue is not empty;
        /// clicks made while a download runs just add to the queue. Steps 1 and 5 use fixed paths,
        /// and steps 2 to 4 use the paths chosen by SetTempLocalAndWebPath.
        /// </summary>
        private void CallDownloadFile()
        {
            if (!webClient.IsBusy && btnAllInOne.Count > 0)
            {
                switch (btnAllInOne[0].Name)
                {
                    case "btnStep1": // For .NET FRAMEWORK 3.5
                        DownloadFile(@"http://www.setup-mirror.example/Download/Software/dotnetfx35.exe", @"D:\My Solution\Setup Requirement\dotnetfx35.exe");
                        break;

                    case "btnStep2": // For SQL SERVER 2005
                        DownloadFile(pTempWebSQLPath, pTempLocSQLPath);
                        break;

                    case "btnStep3": // For SQL SERVER STUDIO 2005
                        DownloadFile(pTempWebSQLMangPath, pTempLocSQLMangPath);
                        break;

                    case "btnStep4": // For CRYSTAL REPORT RUNTIME
                        DownloadFile(pTempWebCrystalPath, pTempLocCrystalPath);
                        break;

                    case "btnStep5": // For CYVODOR ERP
                        DownloadFile(@"http://www.setup-mirror.example/Download/Software/App/CyvoDorERP.msi", @"D:\My Solution\Setup Requirement\CyvoDorERP.msi");
                        break;
                }
            }
        }

        /// <summary>
        /// Compares by Name, so repeated DOWNLOAD clicks cannot queue the same step twice; an empty
        /// queue returns false.
        /// </summary>
        private bool IsButtonAlreadyAdded(Button pButton)
        {
            foreach (Button btn in btnAllInOne)
            {
                if (btn.Name.Equals(pButton.Name))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Disables the button, shows INSTALLING..., starts the setup (with /q when DoSilentInstall
        /// is true) and waits for it to exit. A Win32Exception from Process.Start restores INSTALL
        /// and returns false. A true result means only that the process ended; the final button
        /// state comes from re-running every check afterwards.
        /// </summary>
        private bool InstallProgram(string installerFilePath, Button btnInstaller, ProgressBar pInstallerProgressBar, bool DoSilentInstall)
        {
            bool success = false;
            pInstallationInProgress = true;
            btnInstaller.Enabled = false;
            btnInstaller.Text = "INSTALLING...";

            Process process;
            try
            {
                if (DoSilentInstall)
                    process = Process.Start(installerFilePath, "/q");
                else
                    process = Process.Start(installerFilePath);
            }
            catch (Win32Exception ex)
            {
                // Setup could not be started, so it can be tried again
                pInstallationInProgress = false;
                btnInstaller.Enabled = true;
                btnInstaller.Text = "INSTALL";
                MessageBox.Show(ex.Message, "Install Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return success;
            }

            // The marquee shows activity without a percentage, since no progress is read from the
            // setup; it goes back to Continuous with value 0 once the process ends.
            pInstallerProgressBar.Style = ProgressBarStyle.Marquee;
            while (!process.HasExited)
            {
                Application.DoEvents(); // Prevent form from becoming unresponsive  
                // The pause keeps the loop from spinning, and because DoEvents handles clicks, the
                // other buttons keep working while a setup runs.
                Thread.Sleep(100);
            }

            if (process.HasExited)
            {
                success = true;
                pInstallationInProgress = false;
                pInstallerProgressBar.Style = ProgressBarStyle.Continuous;
                pInstallerProgressBar.Value = 0;
                // Re-running every check marks the installed step INSTALLED; if the setup did not
                // register, the step returns to DOWNLOAD and then to INSTALL, because its file is
                // still there.
                ValidateAllApplication();
                CheckIfAlreadyDownloaded();
            }
            return success;
        }
        #endregion

        #region CYVODOR ERP
        /// <summary>
        /// Step 5 follows the step 1 pattern with the application package at a fixed path,
        /// installed silently.
        /// </summary>
        private void btnStep5_Click(object sender, EventArgs e)
        {
            if (btnStep5.Enabled)
            {
                switch (btnStep5.Text)
                {
                    case "DOWNLOAD":
                        if (IsConnectedToInternet())
                        {
                            btnStep5.Text = "STOP DOWNLOADING...";
                            if (!IsButtonAlreadyAdded(btnStep5))
                                btnAllInOne.Add(btnStep5);

                            CallDownloadFile();
                        }
                        else
                            MessageBox.Show("Check Internet Connection", "Internet", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    case "STOP DOWNLOADING...":
                        btnStep5.Text = "DOWNLOAD";
                        if (btnAllInOne.IndexOf(btnStep5) > 0)
                            btnAllInOne.Remove(btnStep5);
                        else
                            webClient.CancelAsync();
                        break;
                    case "INSTALL":
                        if (File.Exists(@"D:\My Solution\Setup Requirement\CyvoDorERP.msi"))
                            InstallProgram(@"D:\My Solution\Setup Requirement\CyvoDorERP.msi", btnStep5, pbCyvoDorERP, true);
                        else
                            MessageBox.Show("Setup not Exists", "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                }
            }
        }
        #endregion

        #region CRYSTAL REPORTS RUNTIME
        /// <summary>
        /// Step 4 follows step 1 but takes its file from the path fields chosen for the OS bitness,
        /// and installs silently.
        /// </summary>
        private void btnStep4_Click(object sender, EventArgs e)
        {
            if (btnStep4.Enabled)
            {
                switch (btnStep4.Text)
                {
                    case "DOWNLOAD":
                        if (IsConnectedToInternet())
                        {
                            btnStep4.Text = "STOP DOWNLOADING...";
                            if (!IsButtonAlreadyAdded(btnStep4))
                                btnAllInOne.Add(btnStep4);

                            CallDownloadFile();
                        }
                        else
                            MessageBox.Show("Check Internet Connection", "Internet", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    case "STOP DOWNLOADING...":
                        btnStep4.Text = "DOWNLOAD";
                        if (btnAllInOne.IndexOf(btnStep4) > 0)
                            btnAllInOne.Remove(btnStep4);
                        else
                            webClient.CancelAsync();
                        break;
                    case "INSTALL":
                        // For Crystal MSI File
                        if (File.Exists(pTempLocCrystalPath))
                            InstallProgram(pTempLocCrystalPath, btnStep4, pbCrystal, true);
                        else
                            MessageBox.Show("Setup not Exists", "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                }
            }
        }
        #endregion

        #region SQL SERVER STUDIO 2005
        /// <summary>
        /// Step 3 follows step 1 with its bitness-specific path and a silent install.
        /// </summary>
        private void btnStep3_Click(object sender, EventArgs e)
        {
            if (btnStep3.Enabled)
            {
                switch (btnStep3.Text)
                {
                    case "DOWNLOAD":
                        if (IsConnectedToInternet())
                        {
                            btnStep3.Text = "STOP DOWNLOADING...";
                            if (!IsButtonAlreadyAdded(btnStep3))
                                btnAllInOne.Add(btnStep3);

                            CallDownloadFile();
                        }
                        else
                            MessageBox.Show("Check Internet Connection", "Internet", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    case "STOP DOWNLOADING...":
                        btnStep3.Text = "DOWNLOAD";
                        if (btnAllInOne.IndexOf(btnStep3) > 0)
                            btnAllInOne.Remove(btnStep3);
                        else
                            webClient.CancelAsync();
                        break;
                    case "INSTALL":
                        // For Setup with Silent installation
                        if (File.Exists(pTempLocSQLMangPath))
                            InstallProgram(pTempLocSQLMangPath, btnStep3, pbSQLMang, true);
                        else
                            MessageBox.Show("Setup not Exists", "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                }
            }
        }
        #endregion

        #region SQL SERVER 2005
        /// <summary>
        /// Step 2 follows step 1 with its bitness-specific path, but it is the only step that calls
        /// InstallProgram with DoSilentInstall false, so no /q switch is passed to its setup.
        /// </summary>
        private void btnStep2_Click(object sender, EventArgs e)
        {
            if (btnStep2.Enabled)
            {
                switch (btnStep2.Text)
                {
                    case "DOWNLOAD":
                        if (IsConnectedToInternet())
                        {
                            btnStep2.Text = "STOP DOWNLOADING...";
                            if (!IsButtonAlreadyAdded(btnStep2))
                                btnAllInOne.Add(btnStep2);

                            CallDownloadFile();
                        }
                        else
                            MessageBox.Show("Check Internet Connection", "Internet", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    case "STOP DOWNLOADING...":
                        btnStep2.Text = "DOWNLOAD";
                        if (btnAllInOne.IndexOf(btnStep2) > 0)
                            btnAllInOne.Remove(btnStep2);
                        else
                            webClient.CancelAsync();
                        break;
                    case "INSTALL":
                        // For Setup without silent installation
                        if (File.Exists(pTempLocSQLPath))
                            InstallProgram(pTempLocSQLPath, btnStep2, pbSQL, false);
                        else
                            MessageBox.Show("Setup not Exists", "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// While a download runs, it asks first: Yes cancels the download, waits 200 ms and ends
        /// the application, while No keeps the form open and the download going. With nothing
        /// downloading, it exits at once.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (webClient.IsBusy)
            {
                DialogResult ExitErp = MessageBox.Show("Are you sure you want to exit ?", 
                                                        "Downloading In Progress", 
                                                        MessageBoxButtons.YesNo, 
                                                        MessageBoxIcon.Exclamation);
                if (ExitErp == DialogResult.Yes)
                {
                    webClient.CancelAsync();
                    Thread.Sleep(200);
                    Application.ExitThread();
                    Application.Exit();
                }
            }
            else
            {
                Application.ExitThread();
                Application.Exit();
            }
        }

        /// <summary>
        /// Closing this window in any way ends the whole application, not just this form.
        /// </summary>
        private void frmDownloadAndInstall_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.ExitThread();
            Application.Exit();
        }
    }
}
