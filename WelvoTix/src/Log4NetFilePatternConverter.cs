/*
 * Writes the log file path for log4net patterns: the app's error-log folder plus a file name built
 * from the app name.
 */
namespace WelvoTix
{
  using System.IO;
  using log4net.Util;

  public class Log4NetFilePatternConverter : PatternConverter
  {
    protected override void Convert(TextWriter writer, object state)
    {
      writer.Write(Path.Combine(Locations.AppErrorLogRoot, string.Format("{0}_log.txt", WelvoTix.Properties.Resources.AppNameCombined)));
    }
  }
}
