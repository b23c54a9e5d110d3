/*
 * A WPF window docked to the right edge of the primary screen, with panels that slide in and out
 * through named storyboards. The constructor applies settings and screen geometry, opens the
 * button panel on a first run, and then records that the first run is over. Each panel opens or
 * closes according to its current width: ChangePanelWithAnimation begins the "Show" or "Hide"
 * storyboard named after the panel. showSinglePanel and HideAll close panels first and run their
 * follow-up step after a delay, marshalled back to the dispatcher. On load, P/Invoke adds the
 * tool-window extended style, and losing focus hides every panel.
 */
using SlimDesktop.Utils;
using System;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Threading;


namespace SlimDesktop
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, SlimDesktop.View.IDesktopView
    {
        /// <summary>
        /// Flags enum holding the one extended style bit that Window_Loaded adds.
        /// </summary>
        [Flags]
        public enum ExtendedWindowStyles
        {
            WS_EX_TOOLWINDOW = 0x00000080,
        }

        /// <summary>
        /// Index selecting the extended style word for GetWindowLong and SetWindowLong.
        /// </summary>
        public enum GetWindowLongFields
        {
            GWL_EXSTYLE = (-20),
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Pointer-sized entry point, used only when the process is 64-bit.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr", SetLastError = true)]
        private static extern IntPtr IntSetWindowLongPtr(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong", SetLastError = true)]
        private static extern Int32 IntSetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Used to clear the thread's last error so that a zero result can be told apart from a
        /// failure.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern void SetLastError(int dwErrorCode);

        /// <summary>
        /// Returns the previous value of the window long. It throws only when that value is zero
        /// and a nonzero error was recorded, since zero is also a valid previous value.
        /// </summary>
        public static IntPtr SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong)
        {
            int error = 0;
            IntPtr result = IntPtr.Zero;

            // Win32 SetWindowLong doesn't clear error on success
            SetLastError(0);

            // A 4-byte IntPtr means a 32-bit process, where only the 32-bit SetWindowLong export
            // is called.
            if (IntPtr.Size == 4)
            {
                // use SetWindowLong
                Int32 tempResult = IntSetWindowLong(hWnd, nIndex, IntPtrToInt32(dwNewLong));
                // The error is read straight after the call, which works because the import sets
                // SetLastError = true.
                error = Marshal.GetLastWin32Error();
                result = new IntPtr(tempResult);
            }
            else
            {
                // use SetWindowLongPtr
                result = IntSetWindowLongPtr(hWnd, nIndex, dwNewLong);
                error = Marshal.GetLastWin32Error();
            }

            if ((result == IntPtr.Zero) && (error != 0))
            {
                throw new System.ComponentModel.Win32Exception(error);
            }

            return result;
        }

        /// <summary>
        /// Keeps only the low 32 bits without an overflow check, so 0x1_0000_0080 becomes 0x80.
        /// </summary>
        private static int IntPtrToInt32(IntPtr intPtr)
        {
            return unchecked((int)intPtr.ToInt64());
        }

        public MainWindow()
        {

          try
          {
               // The app shuts down only when the "Win10" parameter is exactly "false" and
               // IsWindows10 returns true. Any exception here is ignored.
               string win10 = ParametersManager.GetParameter("Win10", "true");
               if (win10 == "false" && IsWindows10())
                    App.Current.Shutdown();
          }
          catch { }

          try
          {
            // The view model is assigned before InitializeComponent so that bindings find it while
            // the XAML loads.
            DataContext = new SlimDesktop.ViewModel.DesktopViewModel(this);
            InitializeComponent();

            // These Click events pass a string argument, which every handler in this class
            // ignores.
            convertor.Click += ShowConvertor;
            searchbtn.Click += ShowSearch;
            Hidebtn.Click += Hidebtn_Click;

            (DataContext as SlimDesktop.ViewModel.DesktopViewModel).ProductName = ParametersManager.GetParameter("ProductName", "Slim Desktop");

            // Places the window 650 units left of the primary screen's right edge, at full screen
            // height. The main grid is pushed down to 80% of that height, so a 1080-high screen
            // gives a top margin of 864.
            Left = SystemParameters.PrimaryScreenWidth - 650;
            Top = 0;

            Height = SystemParameters.PrimaryScreenHeight;

            MouseWorkArea.Height = SystemParameters.PrimaryScreenHeight;
            DesktopMainGrid.Margin = new Thickness(DesktopMainGrid.Margin.Left, SystemParameters.PrimaryScreenHeight * 0.8, DesktopMainGrid.Margin.Right, DesktopMainGrid.Margin.Bottom);
            Visibility = System.Windows.Visibility.Visible;

            //if first run we would open the window, if not we do nothing
            try
            {
                // A missing or unparsable "firstRun" value makes bool.Parse throw, and that case
                // is also treated as a first run, opening the button panel.
                if (bool.Parse(ConfigurationManager.AppSettings["firstRun"]))
                {
                    changeVisible();
                }
            }
            catch
            {
                changeVisible();
            }
            // Runs on every start, so only the first start, or one with an unreadable setting,
            // opens the panel.
            UpdateFirstRun();
            faceBtn.Click += faceBtn_Click;
            youtubeBtn.Click += youtubeBtn_Click;
            translateBtn.Click += translateBtn_Click;
            twitterBtn.Click += twitterBtn_Click;
            
            Trace.WriteLine("Product - before init tast bar");
          }
          catch (Exception ex)
          {
            Trace.WriteLine("Product failed - ex: " + ex.ToString());            
          }
        }

        /// <summary>
        /// Each site button passes a fixed URL to OpenUrl.
        /// </summary>
        private void twitterBtn_Click(string obj)
        {
            OpenUrl("http://twitter.com");            
        }

        /// <summary>
        /// Passes the URL string directly to Process.Start.
        /// </summary>
        private void OpenUrl(string url)
        {
            System.Diagnostics.Process.Start(url);
        }

        private void translateBtn_Click(string obj)
        {
            OpenUrl("http://translate.google.com");            
        }

        private void youtubeBtn_Click(string obj)
        {
            OpenUrl("http://youtube.com");            
        }

        private void faceBtn_Click(string obj)
        {
            OpenUrl("http://facebook.com");
        }

        /// <summary>
        /// Clicking the stack panel toggles the button panel through changeVisible.
        /// </summary>
        private void StackPanel_MouseUp(object sender, MouseButtonEventArgs e)
        {
            changeVisible();
        }

        private void ExpandPlacer()
        {
            // The Expand storyboard widens this column from 5 to 10; the threshold of 6 lets it
            // fire only from the collapsed width.
            if (placerCol.Width.Value < 6)
            {
                Storyboard sb = this.FindResource("Expand") as Storyboard;
                sb.Begin();
            }
        }

        /// <summary>
        /// The placer collapses only when the button column is fully closed and the placer is wider
        /// than its collapsed width of 5. Leaving the grid while panels are open keeps it expanded.
        /// </summary>
        private void CollapsePlacer()
        {
            if (btnCol.Width.Value == 0)
            {
                if (placerCol.Width.Value > 5)
                {
                    Storyboard sb = this.FindResource("Collapsed") as Storyboard;
                    sb.Begin();
                }
            }

        }

        /// <summary>
        /// Schedules the action through the RunAfter extension. Callers still go through
        /// Dispatcher.Invoke, so the callback is not assumed to run on the UI thread.
        /// </summary>
        private static void callWithDelayMainThread(Action action, int delayMilliseconds)
        {
            action.RunAfter(TimeSpan.FromMilliseconds(delayMilliseconds));
        }



        /// <summary>
        /// Does nothing once the button column has width 0. CollapsePlacer checks that same width,
        /// so the 400 ms delay gives the hide storyboards time to reach it; if it is still above 0,
        /// the placer stays expanded.
        /// </summary>
        private void HideAll()
        {
            if (btnCol.Width.Value > 0)
            {
                ChangePanelWithAnimation(ConvertorPanel, ConvertorPanel.Name, true);
                ChangePanelWithAnimation(SearchPanel, SearchPanel.Name, true);
                ChangePanelWithAnimation(BtnPanel, BtnPanel.Name, true);
                callWithDelayMainThread(() => {

                    Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
                    {
                        CollapsePlacer();
                    })); 

                }, 400);

            }
        }

        /// <summary>
        /// Acts as a toggle on the button column's width: an open column hides everything, and a
        /// closed one begins "Show" plus the BtnPanel name.
        /// </summary>
        private void changeVisible()
        {
            if (btnCol.Width.Value > 0)
            {
                HideAll();
            }
            else
            {
                Storyboard sb = this.FindResource("Show" + BtnPanel.Name) as Storyboard;
                sb.Begin();
            }
        }

        public void ShowConvertor(string strData)
        {
            showSinglePanel(ConvertorPanel);
        }

        private void ShowSearch(string strData)
        {
            showSinglePanel(SearchPanel);            
        }

        /// <summary>
        /// Closes the sibling panel, then opens the target after 250 ms. Any other panel skips both
        /// branches. If the target is already open (for example width 200), the call closes it,
        /// because ChangePanelWithAnimation falls through to its hide branch.
        /// </summary>
        private void showSinglePanel(FrameworkElement panel)
        {
            if (panel == SearchPanel)
            {
                ChangePanelWithAnimation(ConvertorPanel, ConvertorPanel.Name, true);
            }
            else if (panel == ConvertorPanel)
            {
                ChangePanelWithAnimation(SearchPanel, SearchPanel.Name, true);
            }
            callWithDelayMainThread(delegate
            {

                Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
                {
                    ChangePanelWithAnimation(panel, panel.Name, false);
                }));

            }, 250);            
        }

        /// <summary>
        /// Answering Yes hides only DesktopMainGrid; the window itself stays open.
        /// </summary>
        private void Hidebtn_Click(string obj)
        {
            if (MessageBox.Show("Are you sure you want to close " + (DataContext as SlimDesktop.ViewModel.DesktopViewModel).ProductName + "?", (DataContext as SlimDesktop.ViewModel.DesktopViewModel).ProductName, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                DesktopMainGrid.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Storyboard resources must be named "Show" or "Hide" plus panelName, otherwise the cast
        /// yields null. With close false and width 0, the panel opens; in every other case, a panel
        /// wider than 0 closes, and a width of 0 does nothing.
        /// </summary>
        private void ChangePanelWithAnimation(FrameworkElement panel, string panelName, bool close = false)
        {
            Storyboard sb;
            
            if (!close && panel.Width == 0)
            {
                sb = this.FindResource("Show" + panelName) as Storyboard;
                sb.Begin();
            }
            else
            {
                if (panel.Width > 0)
                {
                    sb = this.FindResource("Hide" + panelName) as Storyboard;
                    sb.Begin();
                }
            }
            return;
        }

        private void MainGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }




        /// <summary>
        /// The extended style bit is ORed into the existing style and written back with the window
        /// handle available at Loaded.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            int extendedStyle = (int)GetWindowLong(new WindowInteropHelper(this).Handle, (int)GetWindowLongFields.GWL_EXSTYLE);

            //add tool window - hide from alt tab screen
            extendedStyle |= (int)ExtendedWindowStyles.WS_EX_TOOLWINDOW;
            SetWindowLong(new WindowInteropHelper(this).Handle, (int)GetWindowLongFields.GWL_EXSTYLE, (IntPtr)extendedStyle);
        }

        /// <summary>
        /// The About URL comes from the "AboutUrl" parameter, with a built-in default.
        /// </summary>
        private void Label_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            string aboutUrl = ParametersManager.GetParameter("AboutUrl", "http://elvito.com");
            System.Diagnostics.Process.Start(aboutUrl);
        }

        /// <summary>
        /// Mouse leave and mouse enter on the grid collapse and expand the placer column.
        /// </summary>
        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            CollapsePlacer();
        }

        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            ExpandPlacer();
        }

        /// <summary>
        /// Opens the .exe.config beside the executing assembly, named after the assembly, and sets
        /// firstRun to "false". If the key is missing, the indexer returns null and .Value throws,
        /// so the catch adds the key instead. Any failure, including the save, is only traced.
        /// </summary>
        private void UpdateFirstRun()
        {
            // Get the configuration file of the application.
            try
            {
                string location = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                string sFilePath = System.IO.Path.Combine(location, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ".exe.config");
                var configFile = new System.Configuration.ExeConfigurationFileMap();
                configFile.ExeConfigFilename = sFilePath;
                Configuration localApp = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);                
                try
                {
                    localApp.AppSettings.Settings["firstRun"].Value = "false";
                }
                catch
                {
                    localApp.AppSettings.Settings.Add("firstRun", "false");
                }
                localApp.Save();
            }
            catch(Exception)
            {
                Trace.WriteLine("[ERROR] unable to set/get app config values");
            }
        }

        /// <summary>
        /// Losing activation closes every open panel.
        /// </summary>
        private void Window_Deactivated(object sender, EventArgs e)
        {
            HideAll();
        }

        /// <summary>
        /// Checks whether the registry ProductName starts with "Windows 10". A missing key or value
        /// throws and is caught, which returns false.
        /// </summary>
        private static bool IsWindows10()
        {
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
                {
                    string ProductName = (string)key.GetValue("ProductName");
                    return ProductName.StartsWith("Windows 10");
                }
            }
            catch { }
            return false;
        }
    }
}
