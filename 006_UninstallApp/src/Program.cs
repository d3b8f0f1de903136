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
            if(var[0].ToLower() == "/u"){
              // A bare /u without '=' makes var[1] throw IndexOutOfRangeException.
              String msiPath = var[1];
              String installPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
              Process proc = new Process();
              proc.StartInfo.FileName = installPath + "\\" + "msiexec.exe";
              // Quotes keep package paths containing spaces intact.
              proc.StartInfo.Arguments = " /i \"" + msiPath + "\"";
              proc.Start(); 
            }
          }
        }
    }
}
