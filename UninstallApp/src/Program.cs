using System;
using System.Diagnostics;

namespace UninstallApp
{
    class Program
    {
        static void Main(string[] args)
        {
          // Unlike args, this array starts with the program's own path, which never matches /u.
          String[] commandLine =  System.Environment.GetCommandLineArgs();
          
          foreach (String param in commandLine)
          {
            String[] parts = param.Split('=');
            // A bare /u without '=' names no package and is passed over.
            if(parts[0].ToLower() == "/u" && parts.Length > 1){
              String msiPath = parts[1];
              String systemFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
              Process proc = new Process();
              proc.StartInfo.FileName = systemFolder + "\\msiexec.exe";
              // /x uninstalls the package; quotes keep package paths containing spaces intact.
              proc.StartInfo.Arguments = " /x \"" + msiPath + "\"";
              proc.Start(); 
            }
          }
        }
    }
}
