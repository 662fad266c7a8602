using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bsae64.Tests
{
    /// <summary>
    /// Runs the SQL Server stand-in and Bsae64.exe as child processes in a fresh working folder,
    /// where the program's Windows paths are plain names (Mono, no MONO_IOMAP).
    /// </summary>
    public sealed class CurveTests : IDisposable
    {
        /// <summary>
        /// Trimmed so that DirectoryInfo takes net48 as the folder itself and Parent names the
        /// configuration, for example Debug.
        /// </summary>
        static readonly string BaseFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        /// <summary>
        /// From tests/Bsae64.Tests/bin/Debug/net48, five levels up is the repository folder.
        /// </summary>
        static readonly string RepoFolder = Path.GetFullPath(Path.Combine(BaseFolder, "..", "..", "..", "..", ".."));
        static readonly string Exe = Path.Combine(RepoFolder, "001_Bsae64", "bin", new DirectoryInfo(BaseFolder).Parent.Name, "net48", "Bsae64.exe");
        /// <summary>
        /// Under Mono this whole Windows path, backslashes included, is part of a file name in the
        /// working folder, so written files are looked for there under this name.
        /// </summary>
        const string Folder = @"D:\ZenneRen Interface\curves\";

        readonly string work = Path.Combine(Path.GetTempPath(), "bsae64-" + Guid.NewGuid().ToString("N"));
        readonly int port;
        readonly Process server;

        public CurveTests()
        {
            Directory.CreateDirectory(work);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The copy gets its own config beside it, which points the program at this test's
            // port.
            File.Copy(Exe, Path.Combine(work, "Bsae64.exe"));
            File.WriteAllText(Path.Combine(work, "Bsae64.exe.config"), "<?xml version=\"1.0\"?><configuration><connectionStrings>"
                + "<add name=\"Server\" connectionString=\"User ID=lab;Password=lab;Initial Catalog=lab;Data Source=tcp:127.0.0.1," + port + "\" />"
                + "</connectionStrings></configuration>");
            server = Start("/usr/bin/python3", Path.Combine(RepoFolder, "stubs", "sqlserver", "tds_server.py"), Path.Combine(work, "lab.db"), "--port", port.ToString());
            Assert.StartsWith("listening", server.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            // Each test starts its own server, and tests run one at a time, so it is ended here
            // before the next one starts.
            server.Kill();
            server.WaitForExit();
        }

        Process Start(string file, params string[] args)
        {
            // Each argument is quoted so that paths with spaces stay one argument.
            return Process.Start(new ProcessStartInfo(file, string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = work,
            });
        }

        SqlConnection Connect()
        {
            var connection = new SqlConnection("User ID=lab;Password=lab;Initial Catalog=lab;Pooling=false;Data Source=tcp:127.0.0.1," + port);
            connection.Open();
            return connection;
        }

        void Execute(string sql, params object[] values)
        {
            using (SqlConnection connection = Connect())
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                command.ExecuteNonQuery();
            }
        }

        void CreateTable()
        {
            Execute(File.ReadAllText(Path.Combine(RepoFolder, "001_Bsae64", "Result.sql")));
        }

        void Insert(int id, object testdate, string protocol, string doPic, params string[] curves)
        {
            // The five curves fill @p4 to @p8 in the order WBC, RBC, PLT, DIFF, WBCD, so exactly
            // five must be given.
            Execute("INSERT INTO Result (AutoNum, Testdate, Porotocolx, DoPic, DraWwbc, DraWrbc, DrawPlt, DrawDiff, DrawWbcD) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                new object[] { id, testdate, protocol, doPic }.Concat(curves).ToArray());
        }

        /// <summary>Base64 of a BMP: red, its size telling the curves apart, one blue pixel.</summary>
        static string Curve(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            using (var stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.Red);
                // A pixel off the centre lines shows a flipped or mirrored picture, which plain
                // red would hide.
                bitmap.SetPixel(3, 4, Color.Blue);
                bitmap.Save(stream, ImageFormat.Bmp);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>Runs the program until it ends itself.</summary>
        void RunProgram()
        {
            using (Process program = Start("mono", Path.Combine(work, "Bsae64.exe")))
            {
                // Ninety seconds. The program must end itself, because nothing here stops it.
                Assert.True(program.WaitForExit(90000), "Bsae64 did not end by itself");
            }
        }

        string[] WrittenFiles()
        {
            return Directory.GetFiles(work, "*.bmp").Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        /// <summary>The file holds the decoded picture at its top-left: its red extent and its blue pixel.</summary>
        void AssertPicture(string name, int width, int height)
        {
            using (var bitmap = new Bitmap(Path.Combine(work, name)))
            {
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(3, 4).ToArgb());
                // Pixels just past the curve are read, so the file must be larger than the curve
                // both ways; if the file is exactly the curve's size, these reads throw.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(width - 1, height - 1).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(width, 0).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(0, height).ToArgb());
            }
        }

        List<string> Rows()
        {
            var rows = new List<string>();
            using (SqlConnection connection = Connect())
            using (var reader = new SqlCommand("SELECT AutoNum, DoPic, DraWwbc, DraWrbc, DrawPlt, DrawDiff, DrawWbcD FROM Result ORDER BY AutoNum", connection).ExecuteReader())
                while (reader.Read())
                    rows.Add(reader[0] + " " + reader[1] + " " + string.Join(",", Enumerable.Range(2, 5).Select(i => reader.IsDBNull(i) ? "null" : reader.GetString(i).Length.ToString())));
            return rows;
        }

        [Fact]
        public void PendingCurvesBecomeBmpFilesAndTheirRowsAreCleared()
        {
            CreateTable();
            Insert(5, new DateTime(2026, 3, 5, 10, 0, 0), "HL7-64", "True", Curve(40, 30), Curve(41, 31), Curve(42, 32), Curve(43, 33), Curve(44, 34));
            // Row 7 has a null and an empty curve, which are both skipped: no 7RBC or 7DIFF file.
            Insert(7, new DateTime(2026, 4, 1, 8, 0, 0), "HL7-64", "True", Curve(50, 20), null, Curve(52, 22), "", Curve(54, 24));
            // Rows 8 and 9 are left alone: one has another protocol, the other has DoPic False.
            Insert(8, new DateTime(2026, 4, 1), "ASTM", "True", Curve(10, 10), null, null, null, null);
            Insert(9, new DateTime(2026, 4, 1), "HL7-64", "False", Curve(10, 10), null, null, null, null);
            string curve10 = Curve(10, 10).Length.ToString();

            RunProgram();

            // The folder is the Testdate as yyyyMMdd, and the file name is AutoNum followed by the
            // curve's name.
            Assert.Equal(new[] { "5DIFF", "5PLT", "5RBC", "5WBC", "5WBCD" }.Select(n => Folder + @"20260305\" + n + ".bmp")
                .Concat(new[] { "7PLT", "7WBC", "7WBCD" }.Select(n => Folder + @"20260401\" + n + ".bmp")).OrderBy(n => n), WrittenFiles());
            AssertPicture(Folder + @"20260305\5WBC.bmp", 40, 30);
            AssertPicture(Folder + @"20260305\5RBC.bmp", 41, 31);
            AssertPicture(Folder + @"20260305\5PLT.bmp", 42, 32);
            AssertPicture(Folder + @"20260305\5DIFF.bmp", 43, 33);
            AssertPicture(Folder + @"20260305\5WBCD.bmp", 44, 34);
            AssertPicture(Folder + @"20260401\7WBC.bmp", 50, 20);
            AssertPicture(Folder + @"20260401\7PLT.bmp", 52, 22);
            AssertPicture(Folder + @"20260401\7WBCD.bmp", 54, 24);
            // Rows that were done get DoPic False and all five curves emptied, even those that
            // were null.
            Assert.Equal(new[] { "5 False 0,0,0,0,0", "7 False 0,0,0,0,0", "8 True " + curve10 + ",null,null,null,null", "9 False " + curve10 + ",null,null,null,null" }, Rows());
        }

        [Fact]
        public void APendingRowWithoutATestdateGoesToTodaysFolder()
        {
            CreateTable();
            Insert(12, null, "HL7-64", "True", Curve(20, 20), null, null, null, null);
            RunProgram();
            Assert.Equal(new[] { Folder + DateTime.Now.ToString("yyyyMMdd") + @"\12WBC.bmp" }, WrittenFiles());
        }

        [Fact]
        public void AFailingQueryEndsTheProgramWithNothingWritten()
        {
            // No Result table: the query fails and the program ends.
            RunProgram();
            // Every file the program writes would start with the D: path in the working folder.
            Assert.DoesNotContain(Directory.GetFileSystemEntries(work), p => Path.GetFileName(p).StartsWith("D:"));
        }
    }
}
