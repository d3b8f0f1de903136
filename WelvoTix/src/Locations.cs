/*
 * Derives the application's storage paths: a data root at the top of the drive that holds the
 * running assembly, with the error-log folders nested beneath it.
 */
namespace WelvoTix
{
  using System.Reflection;
  using System.IO;

  internal class Locations
  {
    private const string DefaultsFolderName = "Defaults";
    private const string DevicesFolderName = "Devices";
    private const string ErrorLogsFolderName = "ErrorLogs";

    public static string AppDataRoot
    {
      get
      {
        // GetDirectoryRoot keeps only the drive root, so any install folder on the same drive
        // gives the same data root.
        string dataLocation = Path.Combine(Directory.GetDirectoryRoot(Assembly.GetExecutingAssembly().Location),
          Properties.Resources.CompanyNameCombined);
        dataLocation = Path.Combine(dataLocation, Properties.Resources.AppName);

        return dataLocation;
      }
    }
    public static string AppErrorLogRoot
    {
      get { return Path.Combine(ErrorLogsRoot, Properties.Resources.AppNameCombined); }
    }
    public static string ErrorLogsRoot
    {
      get { return Path.Combine(AppDataRoot, ErrorLogsFolderName); }
    }
  }
}
