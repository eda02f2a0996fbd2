// Stand-in for the fax client's helper programs, which can't be had here. One program, copied
// beside the client under each name the client starts it by (App.config), and switched on that name:
//   FaxUpdater.exe (WEHAGOUPDATER, in %SystemDrive%): the updater. Takes what it is sent and exits.
//   FaxViewer.exe "file" "0|1" (PREVIEWFILENAME): the viewer. Logs the file, and opens it in an
//     image viewer if one is installed.
//   FaxScan.exe (SCANFILENAME): the scanner. Writes a blank one-page fax TIF into the watched
//     folder, as a scan would.
//   FaxPrinterInstall.exe (PRINTERINSTALLFILENAME): the fax printer installer. Runs
//     printer/install.sh beside it for the watched folder.
// The watched folder is %SystemDrive% + TEMPDIR of the client's config beside this program.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace FaxTools
{
    internal static class Program
    {
        // The client starts us by a path with backslashes, which Mono's own base directory
        // does not split, so both come from the path as given.
        private static readonly string Self = UnixPath(Environment.GetCommandLineArgs()[0]);
        private static readonly string Dir = Path.GetDirectoryName(Path.GetFullPath(Self));

        private static int Main(string[] args)
        {
            // The client writes its arguments to stdin and closes it; read them so its write
            // never meets a closed pipe.
            if (Console.IsInputRedirected)
            {
                Console.In.ReadToEnd();
            }

            string name = Path.GetFileNameWithoutExtension(Self);
            switch (name)
            {
                case "FaxUpdater":
                    return 0;
                case "FaxViewer":
                    return View(args);
                case "FaxScan":
                    return Scan();
                case "FaxPrinterInstall":
                    return Run("/bin/bash", Quote(Path.Combine(Dir, "printer", "install.sh")) + " " + Quote(WatchedFolder()) + " " + Quote(Setting("PRINTERNAME")));
                default:
                    Say("unknown program name " + name);
                    return 1;
            }
        }

        private static int View(string[] args)
        {
            string file = args.Length > 0 ? UnixPath(args[0]) : "";
            Say("view " + file + (args.Length > 1 ? " " + args[1] : ""));
            foreach (string viewer in new[] { "/usr/bin/eog", "/usr/bin/feh", "/usr/bin/display", "/usr/bin/xdg-open" })
            {
                if (File.Exists(viewer))
                {
                    // Its output goes to pipes of its own, not to the client's.
                    ProcessStartInfo psi = new ProcessStartInfo(viewer, Quote(file));
                    psi.UseShellExecute = false;
                    psi.RedirectStandardInput = psi.RedirectStandardOutput = psi.RedirectStandardError = true;
                    Process.Start(psi);
                    break;
                }
            }
            return 0;
        }

        private static int Scan()
        {
            string file = Path.Combine(WatchedFolder(), "SCAN_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".TIF");
            Say("scan " + file);
            return Run("gs", "-q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=tiffg4 -r204x196 -g1728x2292 -sOutputFile=" + Quote(file) + " -c showpage");
        }

        private static string WatchedFolder()
        {
            return UnixPath(Environment.GetEnvironmentVariable("SystemDrive") + Setting("TEMPDIR"));
        }

        // An appSettings value of the client's config beside this program.
        private static string Setting(string key)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = Path.Combine(Dir, "CloudFax.Quamevel.Welladex.exe.config");
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings[key].Value;
        }

        private static int Run(string file, string arguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, arguments);
            psi.UseShellExecute = false;
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        private static string UnixPath(string path)
        {
            return path.Replace('\\', '/').Replace("//", "/");
        }

        private static string Quote(string s)
        {
            return "\"" + s + "\"";
        }

        // One line to stdout (which the client may have closed) and to Log/FaxTools.log here.
        private static void Say(string line)
        {
            line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + Path.GetFileName(Self) + ": " + line;
            try
            {
                Console.WriteLine(line);
            }
            catch (IOException)
            {
            }
            Directory.CreateDirectory(Path.Combine(Dir, "Log"));
            File.AppendAllText(Path.Combine(Dir, "Log", "FaxTools.log"), line + Environment.NewLine);
        }
    }
}
