/*
 * Starts the Windows Forms app: ConfigureLog4Net sets up logging from an XML config in the
 * error-logs folder, then MainWindow runs with a flag saying whether any argument is "desktop" in
 * any letter case. ConfigureLog4Net has to run before anything logs, because it is what creates
 * the shared logger. Exceptions thrown out of Application.Run are logged as fatal. Unhandled
 * domain exceptions are logged and then reported in a message box.
 */
using System;
using System.Windows.Forms;
using WelvoTix.Properties;
using JS.Common.Logging;

namespace WelvoTix
{
	static class Program
	{
        /// <summary>
        /// Null until ConfigureLog4Net sets it, which is why both logging paths check it first.
        /// </summary>
        static ILogger _logger;

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

		    const string desktop = "desktop";

            ConfigureLog4Net();

            _logger.Error("Logger initialized.");

            // The unhandled-exception handler is hooked up whatever the arguments.
            AppDomain.CurrentDomain.UnhandledException += OnDomainUnhandledException;

            try
            {
                if ((args != null) && (args.Length > 0))
                {
                    bool isOnDesktop = false;

                    // Every argument is checked, so "app.exe DeskTop" yields true: each argument
                    // is lower-cased before the comparison.
                    foreach (string arg in args)
                    {
                        if (desktop == arg.ToLower())
                        {
                            isOnDesktop = true;
                        }
                    }

                    Application.Run(new MainWindow(isOnDesktop, _logger));
                }
                else
                {
                    Application.Run(new MainWindow(false, _logger));
                }
            }
            catch (Exception ex)
            {
                if (_logger != null)
                {
                    _logger.Fatal(ex.Message, ex);
                }
            }
        }

        private static void OnDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; in that case nothing is logged and only
            // the message box appears.
            Exception exception = e.ExceptionObject as Exception;

            if (exception != null)
            {
                WriteExceptionToLog(exception);
            }

            DisplayErrorAndExit();
        }

        /// <summary>
        /// Only shows the message box; nothing here ends the process.
        /// </summary>
        private static void DisplayErrorAndExit()
        {
            MessageBox.Show("An unknown error has occured. Datalink for BRADALIN will now close.");
        }

        private static void WriteExceptionToLog(Exception exception)
        {
            if (_logger != null)
            {
                _logger.Fatal(exception.Message, exception);
            }
        }

		private static void ConfigureLog4Net()
		{	
            // The folder must exist before the config file can be created inside it.
            if (!System.IO.Directory.Exists(Locations.ErrorLogsRoot))
            {
                System.IO.Directory.CreateDirectory(Locations.ErrorLogsRoot);
            }

            string configFile = System.IO.Path.Combine(Locations.ErrorLogsRoot, string.Format("{0}.xml", Properties.Resources.AppNameCombined));
			// An existing config is kept as it is, so edits to it persist between runs; only a
			// missing file is rewritten from ReleaseLogConfig.
			if (System.IO.File.Exists(configFile) == false)
			{
				// Create the release file ...
				using(System.IO.StreamWriter outFile = System.IO.File.CreateText(configFile))
				{
					outFile.Write(Properties.Resources.ReleaseLogConfig);
				}
			}

            log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo(configFile));

            _logger = new Log4NetLogger();            
		}
	}
}
