/*
 * Connect hands out a new connection on each call, all to one temporary database file. The first
 * call creates that file by piping pastel.sql from the test output folder into the sqlite3
 * command-line tool.
 */
using System;
using System.Diagnostics;
using System.IO;
using Pervasive.Data.SqlClient;

namespace Program.Tests
{
   /// <summary>
   /// Makes the sample database from stubs/pastel.sql with sqlite3, once for the whole run.
   /// </summary>
   static class SampleDatabase
   {
      private static readonly Lazy<string> _path = new Lazy<string>(Create);

      public static PsqlConnection Connect()
      {
         return new PsqlConnection("Data Source=" + _path.Value);
      }

      private static string Create()
      {
         string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
         // UseShellExecute must be false for standard input to be redirected.
         var start = new ProcessStartInfo("sqlite3", path) { RedirectStandardInput = true, UseShellExecute = false };

         using (Process process = Process.Start(start))
         {
            process.StandardInput.Write(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pastel.sql")));
            // Closing standard input ends the script for sqlite3, so it can exit and WaitForExit
            // returns with the file written.
            process.StandardInput.Close();
            process.WaitForExit();
         }

         return path;
      }
   }
}
