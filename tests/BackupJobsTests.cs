/*
 * Tests backup and restore against a fresh copy of the install and the live PostgreSQL server.
 * Each test builds its own Install, creates a backups folder under its data directory and inserts
 * a unique marker job into belritro. A restored database can then be recognised by finding exactly
 * that marker. Backup() makes a zip through the unattended path and returns it, and Restore()
 * queues the name and file dialog answers before invoking the restore handler. Dispose drops the
 * restored database by its random name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace Admin.Tests
{
    public class BackupJobsTests : IDisposable
    {
        readonly Install install = new Install();
        readonly string folder;
        /// <summary>
        /// Unique per test, so a count of 1 in a restored database can only come from this test's
        /// backup.
        /// </summary>
        readonly string marker = "backup-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// For example "belritro_r" plus the first eight lowercase hex digits of a new GUID, so the
        /// unquoted name in DROP DATABASE refers to the same database.
        /// </summary>
        readonly string restoredDatabase = "belritro_r" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public BackupJobsTests()
        {
            folder = Path.Combine(install.DataDir, "backups");
            Directory.CreateDirectory(folder);
            // Inserted before any backup is taken, so every backup made in this test contains the
            // marker row.
            Install.Sql("belritro", "INSERT INTO job (name) VALUES (@p0)", marker);
        }

        public void Dispose()
        {
            // IF EXISTS covers the tests that never create the database, and FORCE ends
            // connections still open to it so the drop goes through.
            Install.Sql("postgres", "DROP DATABASE IF EXISTS " + restoredDatabase + " WITH (FORCE)");
        }

        /// <summary>The unattended backup, as frmMain_Shown starts it.</summary>
        string Backup()
        {
            frmMain form = install.Open();
            // Stands in for the BackupPath that getArgs() would take from the command line, so
            // backupData writes into this test's folder.
            Install.Set(form, "BackupPath", folder);
            form.backupData();
            form.Close();
            // Single throws unless exactly one zip was written.
            return Directory.GetFiles(folder, "backup_*.zip").Single();
        }

        static void Restore(frmMain form, string name, string file)
        {
            // Answers are queued before the click because the handler blocks in its modal dialogs:
            // first the name input box, then the file dialog.
            Install.Answer(Install.Type(name), Install.Choose(file));
            Install.Click(form, "btnRestore");
        }

        [Fact]
        public void BackupWritesZipWithDatabaseAndFolders()
        {
            frmMain form = install.Open();
            // Preselects the folder, so pressing OK in the browser dialog returns this folder.
            Install.Get<FolderBrowserDialog>(form, "dlgBackup").SelectedPath = folder;

            Install.Answer(dialog => dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
            Install.Click(form, "btnBackup");

            // Single also fails if the backup left any other file in the folder.
            string zip = Directory.GetFiles(folder).Single();
            // Eight digits, an underscore, six digits, then .zip.
            Assert.Matches(@"backup_\d{8}_\d{6}\.zip$", zip);
            using (ZipFile archive = ZipFile.Read(zip))
            {
                Assert.Contains("belritro.backup", archive.EntryFileNames);
                Assert.Contains("conf/httpd.conf", archive.EntryFileNames);
                Assert.Contains("data/document.txt", archive.EntryFileNames);
                Assert.Contains("middleware_data/settings.json", archive.EntryFileNames);
                Assert.Contains("config/desktop-app-buttons.json", archive.EntryFileNames);
            }
            form.Close();
        }

        /// <summary>
        /// Covers the key=value form, the key in other letter case, and a bare path as the only
        /// argument.
        /// </summary>
        [Theory]
        [InlineData("BackupPath={0}")]
        [InlineData("backupPATH={0}")]
        [InlineData("{0}")]
        public void UnattendedBackupWritesZipAndExits(string argument)
        {
            // The program as built in src/, with its own binding redirects.
            string configuration = Path.GetFileName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')));
            string exe = Path.Combine(Install.Repo, "src", "bin", configuration, "net48", "Admin.exe");
            using (Process admin = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + string.Format(argument, folder) + "\"") { UseShellExecute = false }))
            {
                // A process still running after 60 seconds is killed, so it cannot outlive the
                // failing test.
                bool exited = admin.WaitForExit(60000);
                if (!exited) admin.Kill();
                Assert.True(exited);
            }

            string zip = Directory.GetFiles(folder).Single();
            using (ZipFile archive = ZipFile.Read(zip)) Assert.Contains("belritro.backup", archive.EntryFileNames);
        }

        [Fact]
        public void RestoreOfZipCreatesDatabaseAndSwapsFolders()
        {
            string zip = Backup();
            // Written after the backup, so it must be gone once the zip's folders replace the
            // current ones.
            File.WriteAllText(Path.Combine(install.Dir, "shared/data/later.txt"), "added after the backup");
            frmMain form = install.Open();

            // The name is typed with a capital B, and the assertions expect the database under the
            // lowercase name.
            Restore(form, restoredDatabase.Replace("belritro", "Belritro"), zip);

            Assert.Equal(1L, Install.Sql(restoredDatabase, "SELECT count(*) FROM job WHERE name = @p0", marker));
            Assert.True(File.Exists(Path.Combine(install.Dir, "shared/data/document.txt")));
            Assert.False(File.Exists(Path.Combine(install.Dir, "shared/data/later.txt")));
            Assert.True(File.Exists(Path.Combine(install.Dir, "server/middleware/data/settings.json")));
            // The temporary restore folder under the data directory must be removed afterwards.
            Assert.False(Directory.Exists(Path.Combine(install.DataDir, "restore")));
            Assert.Contains("database_name = " + restoredDatabase, File.ReadAllText(install.Parameters));
            // The cache is expected to be cleared and the cronjob service running again after the
            // restore.
            Assert.False(Directory.Exists(install.Cache));
            Assert.Equal("Running", Install.ServiceStatus("cronjob"));
            form.Close();
        }

        [Fact]
        public void RestoreOfBackupFileRestoresDatabaseOnly()
        {
            string zip = Backup();
            // Pulls the bare database dump out of the zip, so this restore gets no folders to
            // swap.
            using (ZipFile archive = ZipFile.Read(zip)) archive["belritro.backup"].Extract(folder);
            File.WriteAllText(Path.Combine(install.Dir, "shared/data/later.txt"), "added after the backup");
            frmMain form = install.Open();

            Restore(form, restoredDatabase, Path.Combine(folder, "belritro.backup"));

            Assert.Equal(1L, Install.Sql(restoredDatabase, "SELECT count(*) FROM job WHERE name = @p0", marker));
            // The file survives because only the database is restored.
            Assert.True(File.Exists(Path.Combine(install.Dir, "shared/data/later.txt")));
            Assert.Contains("database_name = " + restoredDatabase, File.ReadAllText(install.Parameters));
            form.Close();
        }

        [Fact]
        public void RestoreRefusesExistingNameAndIncompleteArchive()
        {
            // Holds only the data folder and no belritro.backup, so the archive is incomplete.
            string zip = Path.Combine(folder, "incomplete.zip");
            using (ZipFile archive = new ZipFile())
            {
                archive.AddDirectory(Path.Combine(install.Dir, "shared/data"), "data");
                archive.Save(zip);
            }
            frmMain form = install.Open();

            // Uppercase "BELRITRO" is still refused as the existing belritro. answered[1] is the
            // message box that follows the input box.
            var answered = Install.Answer(Install.Type("BELRITRO"), Install.Ok);
            Install.Click(form, "btnRestore");
            Assert.Equal("Datenbank existiert bereits!", answered[1]);

            // Three dialogs this time: name, file, then the message, which is answered[2].
            answered = Install.Answer(Install.Type(restoredDatabase), Install.Choose(zip), Install.Ok);
            Install.Click(form, "btnRestore");
            Assert.Equal("Das Archiv ist nicht vollständig. Der Vorgang wird abgebrochen!", answered[2]);
            // A refused restore must create no database and leave parameters.ini pointing at
            // belritro.
            Assert.False(Install.DatabaseExists(restoredDatabase));
            Assert.Contains("database_name = belritro", File.ReadAllText(install.Parameters));
            form.Close();
        }
    }
}
