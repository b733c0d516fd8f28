using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web.Script.Serialization;
using Microsoft.Win32;
using WebCompanionInstaller.UpdateService;

namespace WebCompanionInstaller.Utils
{
    static class InstallUtils
    {
        /// <summary>
        /// The registry key that holds the installer's values; UninstallMainWindowViewModel reads it
        /// too.
        /// </summary>
        internal const string RegistryKeyPath = @"SOFTWARE\Melraria\Web Companion";

        private const string UninstallKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        public static string Product
        {
            get { return "CalmeVik Browser"; }
        }

        public static string ScProduct
        {
            get { return "CalmeVik Browser Dock"; }
        }

        public static void SetAllowEveryone(string folder)
        {
            var security = Directory.GetAccessControl(folder);
            security.AddAccessRule(new FileSystemAccessRule(
                new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                FileSystemRights.FullControl,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow));
            Directory.SetAccessControl(folder, security);
        }

        /// <summary>
        /// The platform that the components service is asked for: the --platform argument, else
        /// the operating system's.
        /// </summary>
        public static string GetPlatform(string[] args)
        {
            var arguments = new CmdLineArgs(args);
            if (arguments.CheckArg("platform")) return arguments.GetArgValue("platform");
            return Environment.Is64BitOperatingSystem ? "x64" : "x86";
        }

        /// <summary>
        /// A value that the last install left in partner.txt, or null.
        /// </summary>
        public static string GetInstalledMarkValue(string name)
        {
            var path = Path.Combine(GetOptionsFolder(), "partner.txt");
            if (!File.Exists(path)) return null;
            var values = new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(File.ReadAllText(path));
            string value;
            return values.TryGetValue(name, out value) ? value : null;
        }

        public static void GenerateCmdArgumentsReg(string args)
        {
            SetRegistryValue("CmdArguments", args, RegistryValueKind.String);
        }

        public static void SetRegistryValue(string name, object value, RegistryValueKind kind)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(RegistryKeyPath))
            {
                key.SetValue(name, value, kind);
            }
        }

        public static string GetInstallFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Melraria", "Web Companion");
        }

        public static string GetOptionsFolder()
        {
            return Path.Combine(GetInstallFolder(), "Options");
        }

        public static string GetBrowserRunFolder()
        {
            return Path.Combine(GetInstallFolder(), "Application");
        }

        public static string GetPathToExe()
        {
            return Path.Combine(GetBrowserRunFolder(), Product + ".exe");
        }

        public static string GetPathToScExe()
        {
            return Path.Combine(GetInstallFolder(), ScProduct + ".exe");
        }

        public static void SetLocale(string locale)
        {
            SetRegistryValue("Locale", locale, RegistryValueKind.String);
        }

        /// <summary>
        /// Writes the Windows uninstall entry, whose uninstall command runs this installer from the
        /// browser's folder with --uninstall; returns the installed version.
        /// </summary>
        public static string CreateBrowserDockUninstaller(string installedDate)
        {
            var version = CommunicationUtils.DataCollector.Version ?? string.Empty;
            var installer = Path.Combine(GetBrowserRunFolder(), AppDomain.CurrentDomain.FriendlyName);
            Directory.CreateDirectory(GetBrowserRunFolder());
            using (var key = Registry.LocalMachine.CreateSubKey(UninstallKeyPath + ScProduct))
            {
                key.SetValue("DisplayName", ScProduct);
                key.SetValue("DisplayVersion", version);
                key.SetValue("Publisher", "Melraria");
                key.SetValue("InstallDate", installedDate ?? string.Empty);
                key.SetValue("InstallLocation", GetInstallFolder());
                key.SetValue("DisplayIcon", GetPathToScExe());
                key.SetValue("UninstallString", string.Format("\"{0}\" --uninstall", installer));
            }
            return version;
        }

        /// <summary>
        /// Runs the action and logs, rather than throws, any failure.
        /// </summary>
        public static void SafeCall(Action action)
        {
            try
            {
                action();
            }
            catch (System.Exception ex)
            {
                CommunicationUtils.Log(ex.ToString());
            }
        }

        /// <summary>
        /// True when the components service's host answers on its port.
        /// </summary>
        public static bool IsConnectionUp()
        {
            try
            {
                Uri uri;
                using (var client = new ComponentsServiceSoapClient())
                {
                    uri = client.Endpoint.Address.Uri;
                }
                using (var tcp = new TcpClient())
                {
                    return tcp.ConnectAsync(uri.Host, uri.Port).Wait(TimeSpan.FromSeconds(5)) && tcp.Connected;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            var dir = new DirectoryInfo(sourceDirName);
            Directory.CreateDirectory(destDirName);
            foreach (var file in dir.GetFiles())
                file.CopyTo(Path.Combine(destDirName, file.Name), true);
            if (!copySubDirs) return;
            foreach (var subdir in dir.GetDirectories())
                DirectoryCopy(subdir.FullName, Path.Combine(destDirName, subdir.Name), true);
        }

        public static int GetOsBit()
        {
            return Environment.Is64BitOperatingSystem ? 64 : 32;
        }

        public static string GetOSVersion()
        {
            return Environment.OSVersion.Version.ToString();
        }

        public static long GetMillisecondsSinceEpoch()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }
    }
}
