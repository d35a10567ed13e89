// Stand-in for the launcher "Vision Configurator.exe", the host program outside this project
// that starts the configurator (010) with its 13 arguments and that the configurator starts
// again, one folder above its own, for "new job", "change sensor" and "change user".
using System;
using System.IO;

namespace LORVINOR.Stubs.Launcher
{
    /// <summary>
    /// The launcher stand-in: it shows that it was started, and with what (arguments, working
    /// folder, time), on its console and as a line appended to the file named by
    /// VC_LAUNCHER_LOG (default /tmp/launcher/started.txt); then it ends.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Records the start.
        /// </summary>
        /// <param name="args">the arguments it was started with</param>
        public static int Main(string[] args)
        {
            string log = Environment.GetEnvironmentVariable("VC_LAUNCHER_LOG");
            if (string.IsNullOrEmpty(log))
            {
                log = Path.Combine(Path.GetTempPath(), "launcher", "started.txt");
            }
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\tstarted in " + Environment.CurrentDirectory
                + "\twith " + args.Length + " arguments\t" + string.Join("\t", args);
            Console.WriteLine("Vision Configurator (launcher stand-in) " + line);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(log)));
            File.AppendAllText(log, line + Environment.NewLine);
            return 0;
        }
    }
}
