using System;
using System.Diagnostics;

namespace UninstallApp
{
    class Program
    {
        static void Main(string[] args)
        {
          // Unlike args, this array starts with the program's own path, which never matches /u.
          String[] arg =  System.Environment.GetCommandLineArgs();
          
          foreach (String param in arg)
          {
            String[] var = param.Split('=');
            // A bare /u without '=' names no package and is passed over.
            if(var[0].ToLower() == "/u" && var.Length > 1){
              String msiPath = var[1];
              String installPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
              Process proc = new Process();
              proc.StartInfo.FileName = installPath + "\\" + "msiexec.exe";
              // /x uninstalls the package; quotes keep package paths containing spaces intact.
              proc.StartInfo.Arguments = " /x \"" + msiPath + "\"";
              proc.Start(); 
            }
          }
        }
    }
}
