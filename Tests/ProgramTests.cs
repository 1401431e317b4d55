/*
 * Runs the built DemoAzure and DemoEF programs as child processes and checks what they stored: one
 * entity in the local development table, and rows in a SQLite file read through the sqlite3 tool.
 * Every run must exit with code zero.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;
using PersonDLL;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Climbs four folders up from the test output folder to reach the demo projects' build
        /// outputs.
        /// </summary>
        static readonly string Root = AppDomain.CurrentDomain.BaseDirectory + "/../../../../";

        static string Run(string file, string arguments)
        {
            var start = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                // With input closed, a child that reads stdin gets end of stream instead of
                // blocking.
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        [Fact]
        public void DemoAzureSavesResearchKeyedByIdAndTime()
        {
            CloudTable table = CloudStorageAccount.Parse("UseDevelopmentStorage=true").CreateCloudTableClient().GetTableReference("department");
            // Dropping the table first lets Single below prove this run wrote exactly one entity.
            table.DeleteIfExists();

            Run("mono", Root + "DemoAzure/bin/Debug/net48/DemoAzure.exe");

            Department saved = table.ExecuteQuery(new TableQuery<Department>()).Single();
            Assert.Equal("1", saved.PartitionKey);
            Assert.Equal("1", saved.ID);
            Assert.Equal("Research", saved.Name);
            // RowKey's first 15 characters must parse as a local time from the last minute.
            DateTime keyed = DateTime.ParseExact(saved.RowKey.Substring(0, 15), "yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
            Assert.InRange(keyed, DateTime.Now.AddMinutes(-1), DateTime.Now);
        }

        [Fact]
        public void DemoEFSavesFourDepartmentsAndPrintsTheCount()
        {
            Assert.Equal("4", Run("mono", Root + "DemoEF/bin/Debug/net48/DemoEF.exe").Trim());
            // The second run still prints 4, and the query finds four rows, so repeated runs do
            // not pile up departments.
            Assert.Equal("4", Run("mono", Root + "DemoEF/bin/Debug/net48/DemoEF.exe").Trim());

            Assert.Equal("1|Jonas|1\n2|Jonas|2\n3|Jonas|3\n4|Jonas|4\n", Run("sqlite3", Root + "DemoEF/bin/Debug/net48/compact.db \"SELECT ID, Name, PartitionKey FROM Departments ORDER BY ID\""));
        }
    }
}
