/*
 * Holds the program's shared database state as static fields and wraps Win32 calls for reading and
 * writing INI-style profile files. checkservers blocks until a test connection to the configured
 * server opens. It then gives each shared SqlConnection field a fresh, unopened connection built
 * from the same string. Those connection fields stay null until checkservers has run, so it must
 * come before any code that uses them. The remaining fields hold commands, readers, tables and
 * query text that callers assign and reuse.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DranoTia
{
    internal static class Moddatabase
    {
        public static string XSNO;
        public static string XSIP;
        public static SqlConnection Connxt;
        public static SqlCommand Cmd;

        public static SqlDataReader DR;
        public static DataTable DT = new DataTable();
        public static string SqlStr;
        public static SqlConnection Conn;
        public static SqlCommand Cmdsub1;


        public static SqlDataReader DRsub1;
        public static DataTable DTsub1 = new DataTable();
        public static string SqlStrsub1;
        public static SqlConnection Connsub1;

        public static SqlDataReader DRtest;
        public static DataTable DTtest = new DataTable();
        public static string Sqltest;
        public static SqlConnection Conntest;

        public static OleDbConnection connaccess;
        public static OleDbCommand cmd_acc;
        public static OleDbDataReader dr_acc;
        public static SqlDataAdapter daxyz = new SqlDataAdapter();
        public static DataSet dsxyz = new DataSet();
        public static SqlConnection Conxyz;
        public static string Sqlxyz;
        public static SqlConnection Connbase64;

        // The server's connection string, read once from the program's config (App.config).
        private static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["Server"]?.ConnectionString;

        /// <summary>
        /// Reads one key from a profile file into lpReturnedString, at most nSize characters,
        /// falling back to lpDefault, and returns the number of characters copied; VBByRefStr
        /// passes each string by reference the way Visual Basic does.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern int GetPrivateProfileString(
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpAppName,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDefault,
            StringBuilder lpReturnedString,
            int nSize,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        /// <summary>
        /// Writes lpString under the given section and key of the profile file and returns whether
        /// the write succeeded.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool WritePrivateProfileString(
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpAppName,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString,
            [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        /// <summary>
        /// Each pass makes a new connection, tries to open it and drops any exception, so the loop
        /// repeats with no delay until an open succeeds.
        /// </summary>
        public static void checkservers()
        {
            while (true)
            {
                // Lets the form message loop run between attempts so the window keeps responding
                // while the server is unreachable.
                Application.DoEvents();
                SqlConnection connection = new SqlConnection(ConnectionString);
                try
                {
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    break;
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs on the break as well, so the probe connection is closed once it has
                    // shown the server is reachable.
                    connection.Close();
                }
            }
            // These connections are created but not opened; each caller opens them. They share the
            // one connection string from the config.
            Moddatabase.Connxt = new SqlConnection(ConnectionString);
            Moddatabase.Conn = new SqlConnection(ConnectionString);
            Moddatabase.Connsub1 = new SqlConnection(ConnectionString);
            Moddatabase.Conntest = new SqlConnection(ConnectionString);
            Moddatabase.Conxyz = new SqlConnection(ConnectionString);
            Moddatabase.Connbase64 = new SqlConnection(ConnectionString);
        }

    }
}
