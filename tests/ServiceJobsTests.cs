/*
 * Tests the service buttons and the parameters screen. Install marks every belritro_ service key
 * as Running, and a test changes a key before Open so the form reads that state at start. Click
 * calls the handlers directly, and Install.ServiceStatus checks the registry value each button
 * writes.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Admin.Tests
{
    public class ServiceJobsTests
    {
        readonly Install install = new Install();

        [Fact]
        public void StartShowsParametersAndServiceStates()
        {
            // Set before Open, so the form reads redis as stopped when it starts.
            Install.SetService("redis", "Stopped");
            frmMain form = install.Open();

            Assert.Equal("127.0.0.1", Install.Get<TextBox>(form, "edtPGServer").Text);
            Assert.Equal("belritro", Install.Get<ComboBox>(form, "cbDatabase").Text);
            Assert.Equal("postgres", Install.Get<TextBox>(form, "edtPGPassword").Text);
            Assert.Equal("tls", Install.Get<TextBox>(form, "edtMailEncryption").Text);
            Assert.Equal("secret", Install.Get<TextBox>(form, "edtMailPassword").Text);
            Assert.Equal("Beendet", Install.Get<Button>(form, "btnRedis").Text);
            Assert.Equal("Gestartet", Install.Get<Button>(form, "btnApache").Text);
            // The save button starts disabled. The save test still runs its handler because Click
            // invokes it directly.
            Assert.False(Install.Get<Button>(form, "btnActivateServer").Enabled);
            form.Close();
        }

        [Fact]
        public void StartHidesMiddlewareWhenNotInstalled()
        {
            // Without this key the service counts as not installed.
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Services\belritro_middleware");
            frmMain form = install.Open();
            // A control on an unselected tab page reports Visible false. Selecting the page and
            // pumping events keeps the redis check meaningful.
            Install.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            Application.DoEvents();

            Assert.True(Install.Get<Button>(form, "btnRedis").Visible);
            Assert.False(Install.Get<Button>(form, "btnMiddleware").Visible);
            Assert.False(Install.Get<Label>(form, "labMiddleware").Visible);
            form.Close();
        }

        [Fact]
        public void SaveWritesParametersAndClearsCaches()
        {
            frmMain form = install.Open();
            Install.Get<TextBox>(form, "edtMailServer").Text = "mail.example.test";
            // The database name is only written to parameters.ini and need not exist.
            Install.Get<ComboBox>(form, "cbDatabase").Text = "belritro_002";

            Install.Click(form, "btnActivateServer");

            string ini = File.ReadAllText(install.Parameters);
            Assert.Contains("mailer_host = mail.example.test", ini);
            Assert.Contains("database_name = belritro_002", ini);
            Assert.Contains("database_user = postgres", ini);
            Assert.False(Directory.Exists(install.Cache));
            Assert.False(Directory.Exists(install.OpCache));
            // Apache must be running again after the caches are cleared.
            Assert.Equal("Running", Install.ServiceStatus("apache"));
            form.Close();
        }

        [Fact]
        public void ServiceButtonStopsStartedServiceAndStartsStoppedOne()
        {
            Install.SetService("nodejs", "Stopped");
            frmMain form = install.Open();

            // Apache starts out running, so this click stops it. Node.js was set to stopped, so
            // its click starts it.
            Install.Click(form, "btnApache");
            Install.Click(form, "btnNode");

            Assert.Equal("Beendet", Install.Get<Button>(form, "btnApache").Text);
            Assert.Equal("Stopped", Install.ServiceStatus("apache"));
            Assert.Equal("Gestartet", Install.Get<Button>(form, "btnNode").Text);
            Assert.Equal("Running", Install.ServiceStatus("nodejs"));
            form.Close();
        }

        [Fact]
        public void MaintenanceClearsCachesAndRestartsEveryService()
        {
            // Stopped before opening, so the check after maintenance shows it was started too.
            Install.SetService("elasticsearch", "Stopped");
            frmMain form = install.Open();

            Install.Click(form, "btnService");

            Assert.False(Directory.Exists(install.Cache));
            Assert.False(Directory.Exists(install.OpCache));
            // Each service in Install.Services must end up Running.
            foreach (string service in Install.Services) Assert.Equal("Running", Install.ServiceStatus(service));
            Assert.Equal("Gestartet", Install.Get<Button>(form, "btnElasticSearch").Text);
            form.Close();
        }
    }
}
