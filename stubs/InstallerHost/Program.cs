// STAND-IN for the installer (Windows Installer) that runs a setup's custom actions, which can't
// be had here. Mono's installutil calls Install and Commit but gives the installers no context,
// so the /Name=Value parameters that the setup hands its custom actions never arrive. This host
// loads the assembly, gives each [RunInstaller(true)] installer in it a context holding the
// parameters given, and calls Install and then Commit on it.
// usage: InstallerHost.exe /InstallDirectory=<dir> <custom action assembly>
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;

namespace InstallerHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            // Mono's InstallContext keeps the leading slash in a parameter's name.
            Func<string, bool> isParameter = a => a.StartsWith("/") && a.Contains("=") && !File.Exists(a);
            string[] parameters = args.Where(isParameter).Select(a => a.Substring(1)).ToArray();
            string assemblyPath = args.FirstOrDefault(a => !isParameter(a));
            if (assemblyPath == null)
            {
                Console.Error.WriteLine("usage: InstallerHost.exe /InstallDirectory=<dir> <assembly>");
                return 2;
            }
            foreach (Type type in Assembly.LoadFrom(assemblyPath).GetTypes())
            {
                var runInstaller = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                if (!typeof(Installer).IsAssignableFrom(type) || runInstaller == null || !runInstaller.RunInstaller)
                    continue;
                var installer = (Installer)Activator.CreateInstance(type);
                installer.Context = new InstallContext(null, parameters);
                var savedState = new Hashtable();
                Console.WriteLine("Install: " + type.FullName);
                installer.Install(savedState);
                Console.WriteLine("Commit: " + type.FullName);
                installer.Commit(savedState);
            }
            return 0;
        }
    }
}
