// Stand-in for the setups that the program downloads and runs. It does what a package does at its
// plainest: records itself as installed, an Uninstall key named after its file with DisplayName
// the file's base name, prints the arguments it was given and exits 0.
using System;
using System.IO;
using Microsoft.Win32;

class clsSetup
{
    static int Main(string[] args)
    {
        // Run from the program, the path is the Windows one: D:\My Solution\Setup Requirement\X
        string strPath = Environment.GetCommandLineArgs()[0];
        string strFile = strPath.Substring(strPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        using (RegistryKey objKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + strFile))
        {
            objKey.SetValue("DisplayName", Path.GetFileNameWithoutExtension(strFile));
        }
        Console.WriteLine(strFile + " installed with arguments: " + string.Join(" ", args));
        return 0;
    }
}
