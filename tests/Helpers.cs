using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Admin.Tests
{
    /// <summary>
    /// A fresh copy of stubs/install for each test, with the Mono registry pointing at it and
    /// every service running, and the main window opened on it.
    /// </summary>
    public class Install
    {
        public static readonly string Repo = FindRepo(AppDomain.CurrentDomain.BaseDirectory);
        public static readonly string[] Services = { "apache", "cronjob", "postgres", "nodejs", "redis", "elasticsearch", "middleware" };

        public readonly string Dir;
        public readonly string DataDir;

        public Install()
        {
            DataDir = Path.Combine(Path.GetTempPath(), "belritro-test-" + Guid.NewGuid().ToString("N"));
            Dir = Path.Combine(DataDir, "install");
            Directory.CreateDirectory(DataDir);
            Run("cp", "-a", Path.Combine(Repo, "stubs", "install"), Dir);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\belritro GmbH\belritro"))
            {
                key.SetValue("Path", Dir + "/");
                key.SetValue("DataPath", DataDir + "/");
                key.Flush();
            }
            foreach (string service in Services) SetService(service, "Running");
        }

        public string Parameters => Path.Combine(Dir, "releases/current/app/config/parameters.ini");
        public string Cache => Path.Combine(Dir, "releases/current/var/cache");
        public string OpCache => Path.Combine(Dir, "server/php/opcache");

        public static void SetService(string service, string status)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\belritro_" + service))
            {
                key.SetValue("Status", status);
            }
        }

        public static string ServiceStatus(string service)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\belritro_" + service))
            {
                return (string)key.GetValue("Status");
            }
        }

        /// <summary>
        /// Opens the window as the program does. The test host's own arguments are not the
        /// program's, so the BackupPath that getArgs() takes from them is cleared after Load.
        /// </summary>
        public frmMain Open()
        {
            frmMain form = new frmMain();
            form.Load += (s, e) => Set(form, "BackupPath", "");
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(frmMain form, string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static void Set(frmMain form, string name, object value)
        {
            typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(form, value);
        }

        /// <summary>Runs the form's own Click handler of the named button.</summary>
        public static void Click(frmMain form, string button)
        {
            typeof(frmMain).GetMethod(button + "_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { Get<Button>(form, button), EventArgs.Empty });
        }

        /// <summary>
        /// Answers the dialogs that a handler opens, in order: each answer gets the open dialog
        /// form and closes it. Returns the texts of the dialogs answered.
        /// </summary>
        public static System.Collections.Generic.List<string> Answer(params Action<Form>[] answers)
        {
            var seen = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is frmMain) && f.Visible);
                if (dialog == null || seen.Count >= answers.Length) return;
                // Mono's message box paints its text; it keeps it in the field msgbox_text.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                seen.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
                answers[seen.Count - 1](dialog);
                if (seen.Count == answers.Length) timer.Dispose();
            };
            timer.Start();
            return seen;
        }

        /// <summary>Closes a message box.</summary>
        public static void Ok(Form dialog)
        {
            dialog.Close();
        }

        /// <summary>Types the value into an input box and presses OK.</summary>
        public static Action<Form> Type(string value)
        {
            return dialog =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = value;
                dialog.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>Types the path into a file dialog's file name and presses Open.</summary>
        public static Action<Form> Choose(string path)
        {
            return dialog =>
            {
                dialog.Controls.Cast<Control>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            };
        }

        public static object Sql(string database, string sql, params object[] values)
        {
            using (var conn = new Npgsql.NpgsqlConnection("Server=127.0.0.1;Port=5432;User Id=postgres;Password=postgres;Database=" + database))
            using (var cmd = new Npgsql.NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("p" + i, values[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static bool DatabaseExists(string database)
        {
            return Sql("postgres", "SELECT count(*) FROM pg_database WHERE datname = @p0", database).Equals(1L);
        }

        public static void Run(string program, params string[] args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(program, string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        static string FindRepo(string dir)
        {
            while (!Directory.Exists(Path.Combine(dir, "stubs", "install"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }
}
