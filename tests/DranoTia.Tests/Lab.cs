using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DranoTia.Tests
{
    /// <summary>
    /// A working folder laid out as DranoTia sees it under Mono (its Windows paths are names
    /// relative to the working directory), and runs of the program and its test driver in it.
    /// </summary>
    internal sealed class Lab
    {
        /// <summary>
        /// Under Mono this is one file name in Folder, backslashes and all.
        /// </summary>
        public const string IniName = @"D:\zenneren system\bin\IDCARD.INI";
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "dranotia-" + Guid.NewGuid().ToString("N"));

        static readonly string TestsFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        static readonly string Configuration = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent.Name;
        public static readonly string RepoFolder = Path.GetDirectoryName(TestsFolder);
        public static readonly string DriverFolder = Path.Combine(TestsFolder, "DranoTia.Driver", "bin", Configuration, "net48");

        public Lab(string ini, params string[] pdfs)
        {
            // 123 is the PCMS patient id in PatientIni, and the PDFs are put in that folder.
            Directory.CreateDirectory(Path.Combine(Folder, @"D:\PDF\123\"));
            File.WriteAllText(IniPath, ini.Replace("\n", "\r\n"));
            foreach (string pdf in pdfs)
                File.WriteAllText(Path.Combine(Folder, @"D:\PDF\123\", pdf), "%PDF-1.4 " + pdf);
        }

        public static string PatientIni = "[EmailD]\nPCMS=123\nPCMN=Mona Adel\nPaMAIL=patient@gmail.com\nTitD=Results\n"
            + "Tit1=CBC\nTit2=\nTit3=Lipids\nverifyMail=True\nPCM1=lab\nPCM2=@gmail.com\nPCM3=pw\nPCM4=City Lab\n";

        public string IniPath => Path.Combine(Folder, IniName);

        public string PdfPath(string name) => Path.Combine(Folder, @"D:\PDF\123\", name);

        public Dictionary<string, string> Ini()
        {
            // Only lines with '=' count, so the section header drops out. A key ends at the first
            // '=', and a key given twice makes ToDictionary throw.
            return File.ReadAllLines(IniPath).Where(l => l.Contains("=")).ToDictionary(l => l.Split('=')[0], l => l.Split(new[] { '=' }, 2)[1]);
        }

        /// <summary>Runs the driver's commands; the output and whether the program ended itself
        /// before the driver printed its state.</summary>
        public (string Output, bool Ended) Drive(params string[] commands)
        {
            string output = Mono(Path.Combine(DriverFolder, "DranoTia.Driver.exe"), commands);
            // The driver prints patientid= only after its last command, so when it is missing the
            // program ended first.
            return (output, !output.Contains("patientid="));
        }

        public string Mono(string exe, params string[] args)
        {
            // Each argument is wrapped in quotes, and quotes inside it are escaped with a
            // backslash.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a.Replace("\"", "\\\"") + "\"")))
            {
                WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            using (Process process = Process.Start(info))
            {
                // Standard error drains on its own while standard output is read to the end, so a
                // full pipe cannot block the child.
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(90000), "the program did not end");
                // Errors come after all the output, not where they happened.
                return output + error.Result;
            }
        }

        public static List<string> Lines(string output, string prefix)
        {
            // Lines are split on \n with \r trimmed, so both kinds of line ends read alike.
            return output.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.StartsWith(prefix)).Select(l => l.Substring(prefix.Length)).ToList();
        }
    }

    /// <summary>The SMTP stand-in on port 587 (the port the code uses), delivering into a Maildir.</summary>
    public sealed class SmtpServer : IDisposable
    {
        public readonly string Maildir = Path.Combine(Path.GetTempPath(), "dranotia-mail-" + Guid.NewGuid().ToString("N"));
        readonly Process process;

        public SmtpServer()
        {
            var info = new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(Lab.RepoFolder, "stubs", "smtp", "smtp_server.py") + "\" \"" + Maildir + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true,
            };
            process = Process.Start(info);
            string line = process.StandardOutput.ReadLine();
            // Waits for its listening line before any test sends.
            Assert.True(line != null && line.StartsWith("listening"), "the SMTP stand-in did not start");
        }

        public string[] Messages()
        {
            string folder = Path.Combine(Maildir, "new");
            // The new folder exists only after a delivery, and no folder counts as no messages.
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(File.ReadAllText).ToArray() : new string[0];
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
