/*
 * Tests the database buttons against the PostgreSQL server reached through Install.Sql, each on a
 * fresh install copy. Tests that create a database use a random name, "belritro_t" plus eight hex
 * digits, which Dispose drops. Log() reads the form's log list. The assertions check database
 * state, parameters.ini, the cache folder and the exact log lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Admin.Tests
{
    public class DatabaseJobsTests : IDisposable
    {
        readonly Install install = new Install();
        readonly string newDatabase = "belritro_t" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public void Dispose()
        {
            // IF EXISTS covers the tests that never create the database, and FORCE ends
            // connections still open to it so the drop goes through.
            Install.Sql("postgres", "DROP DATABASE IF EXISTS " + newDatabase + " WITH (FORCE)");
        }

        static string[] Log(frmMain form)
        {
            return Install.Get<ListBox>(form, "memLog").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void DatabaseListShowsNonTemplateDatabases()
        {
            // Created directly on the server, so only the list button can put it into the combo
            // box.
            Install.Sql("postgres", "CREATE DATABASE " + newDatabase);
            frmMain form = install.Open();

            var answered = Install.Answer(Install.Ok);
            Install.Click(form, "btnDatabaseList");

            var items = Install.Get<ComboBox>(form, "cbDatabase").Items.Cast<string>().ToArray();
            Assert.Contains(newDatabase, items);
            Assert.Contains("belritro", items);
            // Template databases must be filtered out of the list.
            Assert.DoesNotContain("template1", items);
            // Exactly one message box is expected, with this text.
            Assert.Equal(new[] { "Datenbanken wurden ausgelesen!" }, answered);
            form.Close();
        }

        [Fact]
        public void AdminResetRestoresTheAdminRow()
        {
            // Breaks the admin row in three ways at once: login, active flag and deletion time.
            Install.Sql("belritro", "UPDATE public.\"user\" SET login = 'someone', active = false, deleted_at = now() WHERE id = 1");
            frmMain form = install.Open();

            Install.Answer(Install.Ok);
            Install.Click(form, "btnAdminReset");

            Assert.Equal("admin", Install.Sql("belritro", "SELECT login FROM public.\"user\" WHERE id = 1"));
            Assert.Equal(true, Install.Sql("belritro", "SELECT active FROM public.\"user\" WHERE id = 1"));
            // A NULL column comes back from ExecuteScalar as DBNull.Value.
            Assert.Equal(DBNull.Value, Install.Sql("belritro", "SELECT deleted_at FROM public.\"user\" WHERE id = 1"));
            form.Close();
        }

        [Theory]
        [InlineData("btnJobsTruncate", "job", "name")]
        [InlineData("btnDeleteLiz", "license_hash", "hash")]
        public void TruncateButtonEmptiesItsTable(string button, string table, string column)
        {
            // Table and column from the test data are concatenated into the SQL, and the row value
            // goes in as parameter p0.
            Install.Sql("belritro", "INSERT INTO " + table + " (" + column + ") VALUES (@p0)", "row");
            frmMain form = install.Open();

            Install.Answer(Install.Ok);
            Install.Click(form, button);

            // count(*) is bigint in PostgreSQL, so the scalar is the long 0L.
            Assert.Equal(0L, Install.Sql("belritro", "SELECT count(*) FROM " + table));
            form.Close();
        }

        [Fact]
        public void CreateDatabaseInstallsAndActivatesIt()
        {
            frmMain form = install.Open();

            // Only the name box is answered. The assertions run once the handler has returned.
            Install.Answer(Install.Type(newDatabase));
            Install.Click(form, "btnCreateDatabase");

            Assert.Equal("plv8", Install.Sql(newDatabase, "SELECT extname FROM pg_extension WHERE extname = 'plv8'"));
            Assert.Equal(1L, Install.Sql(newDatabase, "SELECT count(*) FROM public.\"user\""));
            Assert.Contains("database_name = " + newDatabase, File.ReadAllText(install.Parameters));
            Assert.False(Directory.Exists(install.Cache));
            Assert.Contains("ap:install: " + newDatabase, Log(form));
            Assert.Contains("ap:setup: " + newDatabase, Log(form));
            // "Fertig." must be the last line written.
            Assert.Equal("Fertig.", Log(form).Last());
            form.Close();
        }

        [Fact]
        public void CreateDatabaseRefusesAnExistingName()
        {
            frmMain form = install.Open();

            // Lowercase "belritro" matches the existing database. answered[1] is the refusal
            // message after the input box.
            var answered = Install.Answer(Install.Type("belritro"), Install.Ok);
            Install.Click(form, "btnCreateDatabase");

            Assert.Equal("Datenbank existiert bereits!", answered[1]);
            // A refused name must leave no trace: an empty log, unchanged parameters and the cache
            // still in place.
            Assert.Empty(Log(form));
            Assert.Contains("database_name = belritro", File.ReadAllText(install.Parameters));
            Assert.True(Directory.Exists(install.Cache));
            form.Close();
        }

        [Fact]
        public void DatabaseCheckRunsTheConsoleCommands()
        {
            frmMain form = install.Open();

            Install.Click(form, "btnDBCheck");

            // The full log, in order, of a database check on belritro.
            Assert.Equal(new[] { "Überprüfe Datenbank...", "s:m:m:f: belritro", "ap:setup: belritro", "ap:update: belritro", "Überprüfung beendet..." }, Log(form));
            form.Close();
        }

        [Fact]
        public void CommandOutputOnStandardErrorReachesTheLog()
        {
            frmMain form = install.Open();

            // Runs a shell that writes only to standard error. With the last argument true, that
            // line must be the only one in the log.
            form.ExecuteCommand("\"/bin/sh\"", "-c \"echo failed >&2\"", Install.Repo, true);

            Assert.Equal(new[] { "failed" }, Log(form));
            form.Close();
        }
    }
}
