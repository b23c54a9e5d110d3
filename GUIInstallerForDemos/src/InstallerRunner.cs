/*
 * Launches the configured installer executables hidden, without waiting for them. Run reads the
 * "installer" setting and passes "DEMO " plus param as arguments; RunFirst reads the
 * "Firstinstaller" setting and passes no arguments.
 */
using System.Configuration;
using System.Diagnostics;


namespace GUIInstallerForDemos
{
    // run installer with args
    internal class InstallerRunner
    {
        public void Run(string param)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = ConfigurationManager.AppSettings["installer"];


            startInfo.Arguments = "DEMO "+param;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = true;

            Trace.WriteLine("<<<<< args : " + startInfo.Arguments);

            // The handle is released at once; the started process keeps running. With shell
            // execute, Process.Start can return null, hence the null check.
            Process.Start(startInfo)?.Dispose();
        }
        public void RunFirst()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = ConfigurationManager.AppSettings["Firstinstaller"];

            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = true;

            Process.Start(startInfo)?.Dispose();

        }
    }
}
