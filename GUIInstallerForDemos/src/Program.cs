/*
 * Starts the installer window on an STA thread and joins all command-line arguments with single
 * spaces into the one string MainForm keeps for the main installer.
 */
using System;
using System.Windows.Forms;


namespace GUIInstallerForDemos
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm(string.Join(" ", args)));
        }
    }
}
