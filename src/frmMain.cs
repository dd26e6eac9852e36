/*
 * Administers a locally installed server stack from one window: install paths come from the HKLM
 * registry, database and mail settings are edited in a parameters.ini file, and a fixed set of
 * Windows services is started and stopped. Saving settings, creating a database and restoring a
 * backup all stop the services, delete the cache folders and then start the services again. Long
 * jobs (pg_dump, pg_restore and PHP console commands) run on a worker thread started by a click
 * handler, which sets bJobRunning, pumps messages until the worker clears it, and receives the
 * child's output through OutputHandler and AddLogText into memLog. The file, folder and service
 * helpers share an Abort/Retry/Ignore error pattern in which Ignore and silent mode count as
 * success. Load reads the settings and the command line, and Shown then runs an unattended backup
 * when a backup path was given.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.Win32;
using Npgsql;
using IniParser;

namespace Admin
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Holds the full command line from Environment.GetCommandLineArgs, so element 0 is the
        /// program path; getArgs fills it during Load.
        /// </summary>
        public string[] args;

        /// <summary>
        /// All path fields are read from HKLM when the form object is constructed, before the
        /// constructor body runs. OpenSubKey yields null when the key is missing, so the chained
        /// GetValue call then throws and the form cannot be created. The Path value is joined to
        /// relative suffixes without a separator, so it must end with one: for example "C:\app\"
        /// plus "server\php\php.exe" gives "C:\app\server\php\php.exe".
        /// </summary>
        string sBelritro = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path").ToString();
        /// <summary>
        /// Registry.GetValue returns the supplied null when the value is absent, so sDataPath can
        /// be null. The restore code appends "restore" to it directly, so it is likewise expected
        /// to end with a separator.
        /// </summary>
        string sDataPath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\belritro GmbH\belritro", "DataPath", null);
        /// <summary>
        /// pg_dump and pg_restore are taken from the bundled PostgreSQL bin folder, and that folder
        /// also serves as their working directory in ExecuteCommand.
        /// </summary>
        string sPGDump = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"server\pgsql\bin\pg_dump.exe";
        string sPGRestore = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"server\pgsql\bin\pg_restore.exe";
        string sPGWorkingDir = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"server\pgsql\bin\";
        /// <summary>
        /// The PHP interpreter is started with -c pointing at sPHPIni and with the console script
        /// as its first argument; see ExecuteCommands.
        /// </summary>
        string sPHP = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"server\php\php.exe";
        string sPHPIni = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"server\php\php-cgi.ini";
        string sPHPWorkingDir = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"server\php\";
        string sConsole = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"releases\current\bin\console";


        /// <summary>
        /// State shared between the UI thread and the worker threads. sRestoreDB, sBackup and
        /// sBackupDB are set by the click handlers before a worker starts and are only read by it.
        /// sCommand is written by ExecuteRestore through Invoke, so it is assigned on the UI
        /// thread.
        /// </summary>
        string sRestoreDB = "";
        string sBackup = "";
        string sBackupDB = "";
        string sSQL = "";
        string sCommand = "";
        public string sParameter;
        string BackupPath = "";
        /// <summary>
        /// Handshake flag: a handler sets it to true, starts a worker, and pumps messages until the
        /// worker's last line sets it back to false.
        /// </summary>
        bool bJobRunning;

        /// <summary>
        /// The dialogs live for the life of the form, so settings made on them, such as the filter
        /// set in btnRestore_Click, carry over to later uses.
        /// </summary>
        System.Windows.Forms.FolderBrowserDialog dlgBackup = new System.Windows.Forms.FolderBrowserDialog();
        System.Windows.Forms.OpenFileDialog dlgRestore = new System.Windows.Forms.OpenFileDialog();

        public frmMain()
        {
            // InitializeComponent attaches every event handler, including the TextChanged handlers
            // whose effect frmMain_Load later has to undo.
            InitializeComponent();
        }

        /// <summary>
        /// Starts, stops or uninstalls one Windows service and blocks the calling thread until the
        /// service reaches the requested state. START acts only on a Stopped service and STOP only
        /// on a Running one. Any other state, or any other command word, leaves the service alone
        /// and still returns true. The return value means "go on", not "succeeded": Ignore and
        /// silent mode both report true after a failure.
        /// </summary>
        public bool ControlService(string sService, string sCommand, bool bSilent)
        {
            bool result = false;
            ServiceController sc = new ServiceController(sService);
            try
            {
                // WaitForStatus without a timeout waits indefinitely, so a service that never
                // reaches Running keeps the caller here.
                if ((sCommand == "START") && (sc.Status == ServiceControllerStatus.Stopped))
                {
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running);
                }
                if ((sCommand == "STOP") && (sc.Status == ServiceControllerStatus.Running))
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped);
                }
                // DELETE uninstalls the service through a ServiceInstaller with an empty
                // InstallContext; no stop is issued before the uninstall.
                if (sCommand == "DELETE")
                {
                    ServiceInstaller ServiceInstallerObj = new ServiceInstaller();
                    System.Configuration.Install.InstallContext Context = new System.Configuration.Install.InstallContext(null, null);
                    ServiceInstallerObj.Context = Context;
                    ServiceInstallerObj.ServiceName = sService;
                    ServiceInstallerObj.Uninstall(null);

                }
                // Pumps pending window messages so labels and buttons repaint after the possibly
                // long wait above.
                Application.DoEvents();
                result = true;
            }
            catch (Exception ex)
            {
                DialogResult dlgResult;

                // In silent mode no dialog appears, and the error is treated as if the user had
                // chosen Ignore.
                if (!bSilent)
                {
                    dlgResult = MessageBox.Show("Der Service " + sService + " reagiert nicht. Fehler: " + ex.Message, "Fortfahren?", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);

                }
                else
                {
                    dlgResult = DialogResult.Ignore;
                }
                // Abort yields false and Ignore yields true. Retry repeats the whole call for as
                // long as the user keeps choosing it, and returns the result of the last attempt.
                if (dlgResult == DialogResult.Ignore)
                {
                    result = true;
                }
                else if (dlgResult == DialogResult.Abort)
                {
                    result = false;
                }
                else if (dlgResult == DialogResult.Retry)
                {
                    result = ControlService(sService, sCommand, bSilent);
                }

            }

            return result;
        }


        /// <summary>
        /// Copies one file, overwriting any existing destination, and first creates the destination
        /// folder if needed. Failures use the same Abort/Retry/Ignore pattern as ControlService,
        /// where silent mode means Ignore and therefore true.
        /// </summary>
        public static bool CopyFile(string sSource, string sDest, bool bSilent)
        {
            bool result = false;

            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(sDest))) Directory.CreateDirectory(Path.GetDirectoryName(sDest));
                File.Copy(sSource, sDest, true);
                result = true;
            }
            catch (Exception ex)
            {
                DialogResult dlgResult;
                if (!bSilent)
                {
                    dlgResult = MessageBox.Show("Die Datei " + Path.GetFileName(sSource) + " konnte nicht nach " + Path.GetDirectoryName(sDest) + " kopiert werden. Fehler: " + ex.Message, "Fortfahren?", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);

                }
                else
                {
                    dlgResult = DialogResult.Ignore;
                }
                if (dlgResult == DialogResult.Ignore)
                {
                    result = true;
                }
                else if (dlgResult == DialogResult.Abort)
                {
                    result = false;
                }
                else if (dlgResult == DialogResult.Retry)
                {
                    result = CopyFile(sSource, sDest, bSilent);
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps the path strings in DirectoryInfo objects and delegates to the recursive CopyAll;
        /// the target folder does not need to exist yet.
        /// </summary>
        public static bool CopyFolder(string sourceDirectory, string targetDirectory, bool bSilent)
        {
            DirectoryInfo diSource = new DirectoryInfo(sourceDirectory);
            DirectoryInfo diTarget = new DirectoryInfo(targetDirectory);
            return CopyAll(diSource, diTarget, bSilent);
        }

        /// <summary>
        /// Copies the files first, then recurses into each subfolder after creating it under the
        /// target. Each level has its own try block: a failure deep in the tree shows its own
        /// dialog, and the value that recursive call returns does not change the parent's loop or
        /// result. Retry restarts the current folder from its first file and copies again any files
        /// that already succeeded, because overwrite is on.
        /// </summary>
        private static bool CopyAll(DirectoryInfo sSource, DirectoryInfo sDest, bool bSilent)
        {

            bool result = false;
            try
            {
                if (!Directory.Exists(sDest.FullName))
                {
                    Directory.CreateDirectory(sDest.FullName);
                }

                foreach (FileInfo fi in sSource.GetFiles())
                {
                    fi.CopyTo(Path.Combine(sDest.FullName, fi.Name), true);
                }

                foreach (DirectoryInfo diSourceSubDir in sSource.GetDirectories())
                {
                    DirectoryInfo nextTargetSubDir =
                        sDest.CreateSubdirectory(diSourceSubDir.Name);
                    CopyAll(diSourceSubDir, nextTargetSubDir, bSilent);
                }
                result = true;
            }
            catch (Exception ex)
            {
                DialogResult dlgResult;
                if (!bSilent)
                {
                    dlgResult = MessageBox.Show("Der Ordner " + sSource.FullName + " konnte nicht nach " + sDest.FullName + " kopiert werden. Fehler: " + ex.Message, "Fortfahren?", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);

                }
                else
                {
                    dlgResult = DialogResult.Ignore;
                }
                if (dlgResult == DialogResult.Ignore)
                {
                    result = true;
                }
                else if (dlgResult == DialogResult.Abort)
                {
                    result = false;
                }
                else if (dlgResult == DialogResult.Retry)
                {
                    result = CopyAll(sSource, sDest, bSilent);
                }

            }
            return result;

        }

        /// <summary>
        /// Moves a folder, and uses the drive root to choose between a real move and a copy. A
        /// missing source is not an error: nothing happens and the method returns true.
        /// </summary>
        public static bool MoveFolder(string sSource, string sTarget, bool bSilent)
        {
            bool result = false;

            try
            {
                if (Directory.Exists(sSource))
                {
                    // Directory.Move cannot cross volumes, hence the root check. Example: moving
                    // "D:\restore\data" to "C:\app\shared\data" compares the roots "D:\" and
                    // "C:\", so the copy branch runs and the source folder stays in place.
                    if (Directory.GetDirectoryRoot(sSource) == Directory.GetDirectoryRoot(sTarget))
                    {
                        try
                        {
                            // Directory.Move throws when the destination exists, so the target is
                            // removed first. A failure here, including a missing target, is
                            // swallowed, and Move then reports any real problem.
                            Directory.Delete(sTarget, true);
                        }
                        catch (Exception) { }
                        Directory.Move(sSource, sTarget);
                    }
                    else
                    {
                        // After the copy branch this method reports true whatever CopyFolder
                        // returned, because the copy's own dialogs have already dealt with its
                        // errors.
                        CopyFolder(sSource, sTarget, bSilent);
                    }
                }
                result = true;
            }
            catch (Exception ex)
            {
                DialogResult dlgResult;
                if (!bSilent)
                {
                    dlgResult = MessageBox.Show("Der Ordner " + sSource + " konnte nicht nach " + sTarget + " verschoben werden. Fehler: " + ex.Message, "Fortfahren?", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);

                }
                else
                {
                    dlgResult = DialogResult.Ignore;
                }
                if (dlgResult == DialogResult.Ignore)
                {
                    result = true;
                }
                else if (dlgResult == DialogResult.Abort)
                {
                    result = false;
                }
                else if (dlgResult == DialogResult.Retry)
                {
                    result = MoveFolder(sSource, sTarget, bSilent);
                }
            }

            return result;
        }

        /// <summary>
        /// Sets the caption of each service button from the live service status. Only the
        /// middleware call is guarded: querying a service that is not installed throws, and for
        /// middleware that hides its button and label. For the other six services such an exception
        /// reaches the caller.
        /// </summary>
        private void RefreshServiceStates()
        {
            ServiceStateToButton("belritro_apache", btnApache);
            ServiceStateToButton("belritro_cronjob", btnCronJobs);
            ServiceStateToButton("belritro_postgres", btnPostgres);
            ServiceStateToButton("belritro_nodejs", btnNode);
            ServiceStateToButton("belritro_redis", btnRedis);
            ServiceStateToButton("belritro_elasticsearch", btnElasticSearch);
            try
            {
                ServiceStateToButton("belritro_middleware", btnMiddleware);
            }
            catch
            {
                btnMiddleware.Visible = false;
                labMiddleware.Visible = false;
            }
        }

        /// <summary>
        /// Maps the seven ServiceControllerStatus values to German captions. ActionToService
        /// compares the caption with "Gestartet" to choose between stop and start, so changing
        /// these texts changes that choice.
        /// </summary>
        private static void ServiceStateToButton(string sService, Button oButton)
        {
            ServiceController sc = new ServiceController(sService);

            if (sc.Status == ServiceControllerStatus.Stopped) oButton.Text = "Beendet";
            if (sc.Status == ServiceControllerStatus.Running) oButton.Text = "Gestartet";
            if (sc.Status == ServiceControllerStatus.Paused) oButton.Text = "Pausiert";

            if (sc.Status == ServiceControllerStatus.ContinuePending) oButton.Text = "Warte auf Dienst";
            if (sc.Status == ServiceControllerStatus.PausePending) oButton.Text = "Warte auf Pause";
            if (sc.Status == ServiceControllerStatus.StartPending) oButton.Text = "Warte auf Start";
            if (sc.Status == ServiceControllerStatus.StopPending) oButton.Text = "Warte auf Stop";
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Holding Shift while the form loads reveals the license-deletion label and button,
            // which the designer creates hidden.
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                labDeleteLiz.Visible = true;
                btnDeleteLiz.Visible = true;
            }

            // Unlike the field initialisers, this suffix starts with a separator. When the Path
            // value already ends in one, the result contains a doubled separator, which Windows
            // path handling accepts.
            sParameter = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"\releases\current\app\config\parameters.ini";

            // Each ReadIni call parses the whole file again, so this block reads the file eleven
            // times. If the file is missing, eleven message boxes appear and every field is left
            // empty.
            edtPGServer.Text = ReadIni(sParameter, "parameters", "database_host");
            edtPGPort.Text = ReadIni(sParameter, "parameters", "database_port");
            cbDatabase.Text = ReadIni(sParameter, "parameters", "database_name");
            edtPGUser.Text = ReadIni(sParameter, "parameters", "database_user");
            edtPGPassword.Text = ReadIni(sParameter, "parameters", "database_password");

            edtMailServer.Text = ReadIni(sParameter, "parameters", "mailer_host");
            edtMailPort.Text = ReadIni(sParameter, "parameters", "mailer_port");
            edtMailProtocol.Text = ReadIni(sParameter, "parameters", "mailer_transport");
            edtMailEncryption.Text = ReadIni(sParameter, "parameters", "mailer_encryption");
            edtMailUser.Text = ReadIni(sParameter, "parameters", "mailer_user");
            edtMailPassword.Text = ReadIni(sParameter, "parameters", "mailer_password");

            RefreshServiceStates();
            // Filling the text boxes above fired their TextChanged handlers, which enabled this
            // button; it is disabled again so that it only becomes active after a real edit.
            btnActivateServer.Enabled = false;
            tabCommon.Select();

            // getArgs runs here so that BackupPath is known before frmMain_Shown fires after Load
            // and starts an unattended backup when the path is set.
            getArgs();
        }

        /// <summary>
        /// Returns the value of one key, or "" after showing a message when the file is missing or
        /// parsing throws. Section and key lookups ignore case because CaseInsensitive is switched
        /// on before the file is read.
        /// </summary>
        private static string ReadIni(string sSource, string sSection, string sKey)
        {

            try
            {

                if (File.Exists(sSource))
                {

                    FileIniDataParser parser = new FileIniDataParser();
                    parser.Parser.Configuration.CaseInsensitive = true;
                    IniParser.Model.IniData data = parser.ReadFile(sSource);

                    return data[sSection][sKey];

                }
                else
                {
                    MessageBox.Show("Datei " + sSource + " wurde nicht gefunden!");
                    return "";
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }

        }

        /// <summary>
        /// Read-modify-write of a single key: the whole file is parsed, one value is replaced and
        /// the file is written back. Saving eleven settings therefore rewrites the file eleven
        /// times. An error on one key shows a message but does not stop the caller from writing the
        /// next key.
        /// </summary>
        private static void WriteIni(string sSource, string sSection, string sKey, string sValue)
        {
            try
            {

                if (File.Exists(sSource))
                {

                    FileIniDataParser parser = new FileIniDataParser();
                    parser.Parser.Configuration.CaseInsensitive = true;
                    IniParser.Model.IniData data = parser.ReadFile(sSource);

                    data[sSection][sKey] = sValue;

                    parser.WriteFile(sSource, data);

                }
                else
                {
                    MessageBox.Show("Datei " + sSource + " wurde nicht gefunden!");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Toggles one service based on its button caption: "Gestartet" means stop, and every other
        /// caption means start, which ControlService ignores unless the service is Stopped. The
        /// button is disabled while this runs, so clicks delivered while ControlService pumps
        /// messages are ignored. All captions are refreshed afterwards.
        /// </summary>
        private void ActionToService(Button oButton, string sService)
        {
            oButton.Enabled = false;
            if (oButton.Text == "Gestartet")
            {
                ControlService(sService, "STOP", false);
            }
            else
            {
                ControlService(sService, "START", false);
            }
            RefreshServiceStates();
            oButton.Enabled = true;
        }

        /// <summary>
        /// Each service button passes itself as sender, so the cast yields the same button whose
        /// caption ActionToService reads.
        /// </summary>
        private void btnApache_Click(object sender, EventArgs e)
        {
            ActionToService((Button)sender, "belritro_apache");
        }


        private void btnCronJobs_Click(object sender, EventArgs e)
        {
            ActionToService((Button)sender, "belritro_cronjob");
        }

        private void btnNode_Click(object sender, EventArgs e)
        {
            ActionToService((Button)sender, "belritro_nodejs");
        }

        private void btnPostgres_Click(object sender, EventArgs e)
        {
            ActionToService((Button)sender, "belritro_postgres");
        }

        private void btnRedis_Click(object sender, EventArgs e)
        {
            ActionToService((Button)sender, "belritro_redis");
        }

        private void btnElasticSearch_Click(object sender, EventArgs e)
        {
            ActionToService((Button)sender, "belritro_elasticsearch");
        }

        private void btnMiddleware_Click(object sender, EventArgs e)
        {
            // The guard keeps any exception around this optional service from reaching the
            // WinForms exception handler. The refresh inside ActionToService hides the button when
            // the service is not installed.
            try
            {
                ActionToService((Button)sender, "belritro_middleware");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends the same command to all seven services in a fixed order, with Apache first and
        /// middleware last, for both START and STOP. Only the middleware call is silent, so a
        /// missing middleware service neither prompts nor stops the sequence.
        /// </summary>
        public void ControlServices(string sAction)
        {
            ControlService("belritro_apache", sAction, false);
            ControlService("belritro_postgres", sAction, false);
            ControlService("belritro_cronjob", sAction, false);
            ControlService("belritro_nodejs", sAction, false);
            ControlService("belritro_elasticsearch", sAction, false);
            ControlService("belritro_redis", sAction, false);
            try
            {
                ControlService("belritro_middleware", sAction, true);
            }
            catch { }
        }

        /// <summary>
        /// Saves all eleven settings from the form, stops every service, clears the caches and
        /// starts the services again. The restart comes after the writes, so the services start
        /// against the updated file. Caption changes followed by DoEvents show progress, because
        /// the whole sequence runs on the UI thread.
        /// </summary>
        private void btnActivateServer_Click(object sender, EventArgs e)
        {
            btnActivateServer.Enabled = false;

            sParameter = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"\releases\current\app\config\parameters.ini";

            WriteIni(sParameter, "parameters", "database_host", edtPGServer.Text);
            WriteIni(sParameter, "parameters", "database_port", edtPGPort.Text);
            WriteIni(sParameter, "parameters", "database_name", cbDatabase.Text);
            WriteIni(sParameter, "parameters", "database_user", edtPGUser.Text);
            WriteIni(sParameter, "parameters", "database_password", edtPGPassword.Text);

            WriteIni(sParameter, "parameters", "mailer_host", edtMailServer.Text);
            WriteIni(sParameter, "parameters", "mailer_port", edtMailPort.Text);
            WriteIni(sParameter, "parameters", "mailer_transport", edtMailProtocol.Text);
            WriteIni(sParameter, "parameters", "mailer_encryption", edtMailEncryption.Text);
            WriteIni(sParameter, "parameters", "mailer_user", edtMailUser.Text);
            WriteIni(sParameter, "parameters", "mailer_password", edtMailPassword.Text);

            btnActivateServer.Text = "Beende Dienste...";
            Application.DoEvents();
            ControlServices("STOP");

            btnActivateServer.Text = "Entferne Cache...";
            Application.DoEvents();

            // The application cache and the PHP opcache folder are deleted while the services are
            // stopped; a missing folder counts as success.
            DeleteFolder(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"\releases\current\var\cache", false);
            DeleteFolder(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"\server\php\opcache", false);

            btnActivateServer.Text = "Starte Dienste...";
            Application.DoEvents();
            ControlServices("START");

            RefreshServiceStates();

            btnActivateServer.Text = "Speichern und Aktivieren";
            btnActivateServer.Enabled = true;
        }

        /// <summary>
        /// Shared TextChanged handler for all ten settings text boxes: any edit enables the save
        /// button.
        /// </summary>
        private void edtPGServer_TextChanged(object sender, EventArgs e)
        {
            btnActivateServer.Enabled = true;
        }

        /// <summary>
        /// Runs the same stop, clear-cache and start sequence as btnActivateServer_Click, without
        /// writing any settings.
        /// </summary>
        private void btnService_Click(object sender, EventArgs e)
        {
            btnService.Enabled = false;

            btnService.Text = "Beende Dienste...";
            Application.DoEvents();
            ControlServices("STOP");

            btnService.Text = "Entferne Cache...";
            Application.DoEvents();

            DeleteFolder(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"\releases\current\var\cache", false);
            DeleteFolder(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"\server\php\opcache", false);

            btnService.Text = "Starte Dienste...";
            Application.DoEvents();
            ControlServices("START");

            RefreshServiceStates();

            btnService.Text = "Starten";
            btnService.Enabled = true;
        }

        /// <summary>
        /// Runs a program with no window and redirected output, streams each line of stdout and
        /// stderr into memLog through OutputHandler, and blocks the calling thread until the
        /// program exits. It is called from worker threads, so the blocking wait does not freeze
        /// the form. A failure to start shows a message. The exit code is not read, so callers
        /// judge success by other means, such as whether a file exists.
        /// </summary>
        public void ExecuteCommand(string sProgram, string sArgument1, string sArgument2, bool bSilent)
        {
            try
            {
                Process p = new Process();

                // Off Windows the program is started without its quotes and with forward slashes.
                p.StartInfo.FileName = Path.DirectorySeparatorChar == '\\' ? sProgram : sProgram.Trim('"').Replace('\\', '/');
                p.EnableRaisingEvents = true;
                p.StartInfo.Arguments = sArgument1;
                p.StartInfo.WorkingDirectory = Path.DirectorySeparatorChar == '\\' ? sArgument2 : sArgument2.Replace('\\', '/');
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                // Both streams go to the same handler, so error lines and normal lines interleave
                // in the log in the order they arrive.
                p.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                p.ErrorDataReceived += new DataReceivedEventHandler(OutputHandler);
                p.Start();
                // Reading both redirected streams asynchronously keeps the child process from
                // stalling on a full pipe while this thread waits for it to exit.
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();

                // The parameterless WaitForExit also waits for the asynchronous output events to
                // finish, so the last lines are logged before the caller moves on.
                p.WaitForExit();
                p.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler bei der Ausführung: " + ex.Message);
            }

        }

        /// <summary>
        /// Appends a line to memLog and selects it so the list scrolls to the newest entry. Calls
        /// from a worker thread are marshalled with the synchronous Invoke, which completes only
        /// when the UI thread processes messages; the handlers keep it doing so in their DoEvents
        /// loops.
        /// </summary>
        private void AddLogText(string sText)
        {
            if (memLog.InvokeRequired)
            {

                MethodInvoker del = delegate
                {
                    memLog.Items.Add(sText);
                    memLog.SelectedIndex = memLog.Items.Count - 1;
                };
                memLog.Invoke(del);

            }
            else
            {
                memLog.Items.Add(sText);
                memLog.SelectedIndex = memLog.Items.Count - 1;
            }

            Application.DoEvents();
        }

        /// <summary>
        /// Output callbacks deliver null once a stream closes. Only real lines are logged, and
        /// empty lines count as real lines.
        /// </summary>
        private void OutputHandler(object sendingProcess, DataReceivedEventArgs e)
        {
            if (e.Data != null)
            {
                AddLogText(e.Data);
                Application.DoEvents();
            }
        }

        private string GetShortName(string sName)
        {

            System.Text.StringBuilder dst = new System.Text.StringBuilder(255);
            GetShortPathName(sName, dst, dst.Capacity);

            return dst.ToString();
        }

        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        static extern int GetShortPathName(string pathName, System.Text.StringBuilder shortName, int cbShortName);

        /// <summary>
        /// Builds a modal text prompt on the fly. sValue is copied back from the text box whichever
        /// button closed the dialog, so callers must check the returned DialogResult before using
        /// the value.
        /// </summary>
        public static DialogResult InputBox(string sTitle, string sLabel, ref string sValue)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = sTitle;
            label.Text = sLabel;
            textBox.Text = sValue;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Abbruch";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new System.Drawing.Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The width shrinks to fit the label but never goes below 300. With a short label
            // whose right edge is at 39, the client width goes from 396 to 300. The right-anchored
            // text box then narrows from 372 to 276, and the buttons move left by 96: OK from x
            // 228 to 132 and Abbruch from 309 to 213.
            form.ClientSize = new System.Drawing.Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // AcceptButton and CancelButton let Enter and Escape close the dialog with OK and
            // Cancel.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            sValue = textBox.Text;
            return dialogResult;
        }

        /// <summary>
        /// Only builds the connection; callers open and close it. The five values are inserted into
        /// the connection string as they are.
        /// </summary>
        private NpgsqlConnection CreateConnection(string sServer, string sPort, string sUser, string sPassword, string sDatabase)
        {
            string connectionString = string.Format(
                "Server={0};Port={1};User Id={2};Password={3};Database={4};",
                sServer, sPort, sUser, sPassword, sDatabase);

            // Making connection with Npgsql provider
            return new NpgsqlConnection(connectionString);

        }

        /// <summary>
        /// Treats a successful open on the named database as proof that it exists. Any failure
        /// gives false, whether the database is missing, the password is wrong or the server is
        /// unreachable, so callers go on to CREATE DATABASE and see the real error there.
        /// </summary>
        private bool DatabaseExists(string sDatabase)
        {
            bool result = false;
            try
            {
                var conn = CreateConnection(edtPGServer.Text, edtPGPort.Text, edtPGUser.Text, edtPGPassword.Text, sDatabase);
                conn.Open();
                conn.Close();
                result = true;
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Creates the database from a session on the postgres maintenance database, then opens a
        /// second session on the new database to install the PLV8 extension, because extensions are
        /// installed per database. Exceptions from either step reach the caller.
        /// </summary>
        private void CreateDatabase(string sDatabase)
        {
            //Database erzeugen
            var conn = CreateConnection(edtPGServer.Text, edtPGPort.Text, edtPGUser.Text, edtPGPassword.Text, "postgres");
            conn.Open();
            NpgsqlCommand cmd = new NpgsqlCommand();
            cmd.Connection = conn;
            // The name becomes a quoted identifier with embedded quotes doubled, so my"db becomes
            // "my""db". Quoting keeps the name's case exactly, so later connections must use the
            // same spelling.
            cmd.CommandText = "CREATE DATABASE \"" + sDatabase.Replace("\"", "\"\"") + "\"";
            cmd.ExecuteNonQuery();
            conn.Close();

            conn = CreateConnection(edtPGServer.Text, edtPGPort.Text, edtPGUser.Text, edtPGPassword.Text, sDatabase);
            conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = "CREATE EXTENSION PLV8";
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Creates an empty database, points parameters.ini at it, and restarts the services with
        /// cleared caches. It then builds the schema through the PHP console on a worker thread.
        /// The finally block re-enables the button on every exit, including cancel and the
        /// already-exists case.
        /// </summary>
        private void btnCreateDatabase_Click(object sender, EventArgs e)
        {
            try
            {

                btnCreateDatabase.Enabled = false;

                memLog.Items.Clear();

                // Default name proposed in the prompt; the user can change it.
                string sDatabase = "belritro_001";
                if (InputBox("Neue Datenbank", "Name:", ref sDatabase) == DialogResult.OK)
                {
                    if (DatabaseExists(sDatabase))
                    {
                        MessageBox.Show("Datenbank existiert bereits!");
                        return;
                    }
                }
                else
                {
                    return;
                }

                AddLogText("Erstelle Datenbank...");

                CreateDatabase(sDatabase);

                AddLogText("Beende Dienste...");

                // Everything is stopped, then PostgreSQL and Redis are started again silently
                // before the settings change. The full START afterwards skips these two, because
                // they are already running.
                ControlServices("STOP");
                ControlService("belritro_postgres", "START", true);
                ControlService("belritro_redis", "START", true);

                // sParameter was set in frmMain_Load, so this writes to the same parameters.ini that
                // the form shows.
                WriteIni(sParameter, "parameters", "database_name", sDatabase);

                AddLogText("Lösche Cache...");

                DeleteFolder(sBelritro + @"releases\current\var\cache", false);
                DeleteFolder(sBelritro + @"server\php\opcache", false);

                AddLogText("Starte Dienste...");

                ControlServices("START");

                AddLogText("Erstelle Tabellen...");

                // The flag must be true before the thread starts; otherwise the loop below could
                // see false and exit before the work begins.
                bJobRunning = true;

                var taskJob = new System.Threading.Thread(ExecuteCommands);
                taskJob.Start();


                // Busy loop on the UI thread. DoEvents keeps the form painting and lets the
                // worker's Invoke calls in AddLogText complete; without it, the worker would block
                // on its first log line.
                while (bJobRunning)
                {
                    Application.DoEvents();
                }

                AddLogText("Fertig.");

            }
            finally
            {
                btnCreateDatabase.Enabled = true;

            }

        }

        /// <summary>
        /// Worker for btnCreateDatabase_Click: runs the install command and then the setup command,
        /// each to completion. ExecuteCommand catches its own exceptions, so the flag reset at the
        /// end is reached even when a command fails to start.
        /// </summary>
        void ExecuteCommands()
        {
            ExecuteCommand(@"""" + sPHP + @"""", @"-c """ + sPHPIni + @""" """ + sConsole + @""" ap:install --instance-name 127.0.0.1 --instance-schema public --user-login admin --user-password admin --user-email admin@localhost.de", sPHPWorkingDir, false);
            ExecuteCommand(@"""" + sPHP + @"""", @"-c """ + sPHPIni + @""" """ + sConsole + @""" ap:setup", sPHPWorkingDir, false);
            bJobRunning = false;
        }

        /// <summary>
        /// Worker for btnDBCheck_Click: runs three console commands in sequence, each after the
        /// previous one has exited. The flag reset ends the UI wait loop.
        /// </summary>
        void ExecuteDBCheck()
        {
            ExecuteCommand(@"""" + sPHP + @"""", @"-c """ + sPHPIni + @""" """ + sConsole + @""" s:m:m:f", sPHPWorkingDir, false);
            ExecuteCommand(@"""" + sPHP + @"""", @"-c """ + sPHPIni + @""" """ + sConsole + @""" ap:setup", sPHPWorkingDir, false);
            ExecuteCommand(@"""" + sPHP + @"""", @"-c """ + sPHPIni + @""" """ + sConsole + @""" ap:update", sPHPWorkingDir, false);
            bJobRunning = false;
        }

        /// <summary>
        /// Worker for backupData. It reads the connection settings from parameters.ini rather than
        /// from the form, so unsaved edits in the text boxes do not affect the dump.
        /// </summary>
        void ExecuteBackup()
        {

            sParameter = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\belritro GmbH\belritro").GetValue("Path") + @"\releases\current\app\config\parameters.ini";

            string sServer = ReadIni(sParameter, "parameters", "database_host");
            string sPort = ReadIni(sParameter, "parameters", "database_port");
            string sDatabase = ReadIni(sParameter, "parameters", "database_name");
            string sUser = ReadIni(sParameter, "parameters", "database_user");
            string sPassword = ReadIni(sParameter, "parameters", "database_password");

            AddLogText(sBackup);

            ExecuteCommand(@"""" + sPGDump + @"""", "\"--dbname=postgresql://" + sUser + ":" + sPassword + "@" + sServer + ":" + sPort + "/" + sDatabase + "\" --format=c --file=\"" + sBackup + "\"", sPGWorkingDir, false);

            // Success is judged only by whether the dump file exists. backupData deletes that file
            // after archiving, so in the normal flow no file from an earlier run is present.
            if (File.Exists(sBackup))
            {
                AddLogText("Backup erfolgreich erstellt");
            }
            else
            {
                AddLogText("Backup fehlgeschlagen!");
            }

            // Clearing the flag releases the wait loop in backupData, which then zips the dump.
            bJobRunning = false;

        }

        /// <summary>
        /// Worker for btnRestore_Click: restores sBackupDB into the database named sRestoreDB.
        /// </summary>
        void ExecuteRestore()
        {
            AddLogText(sBackupDB);

            // No --format is given, so pg_restore detects the custom archive by itself. The target
            // database must already exist, which is why CreateDatabase runs before this thread
            // starts. This step uses the form fields, not parameters.ini, read on the UI thread.
            Invoke((MethodInvoker)delegate
            {
                sCommand = "\"--dbname=postgresql://" + edtPGUser.Text + ":" + edtPGPassword.Text + "@" + edtPGServer.Text + ":" + edtPGPort.Text + "/" + sRestoreDB + "\" --verbose \"" + sBackupDB + @"""";
            });

            // sCommand was assigned inside the Invoke above, which returns only after the UI
            // thread has run the delegate, so the command is complete here.
            ExecuteCommand(@"""" + sPGRestore + @"""", sCommand, sPGWorkingDir, false);

            AddLogText("Restore ausgeführt!");
            bJobRunning = false;

        }
        /// <summary>
        /// Button entry point for the same backup routine that unattended mode uses.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            backupData();
        }

        /// <summary>
        /// Restores a backup into a new database. It asks for a name, lets the user pick a .zip
        /// archive or a bare .backup dump, creates the database and runs pg_restore on a worker
        /// thread. For archives it then replaces the data folders; finally it points parameters.ini
        /// at the new database and restarts the services.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {

            bool bSupport = false;

            // Support mode needs Shift or Control held alone. The comparison is exact, so holding
            // both gives Shift|Control, which matches neither and leaves support mode off.
            if ((ModifierKeys == Keys.Shift) || (ModifierKeys == Keys.Control))
            {
                MessageBox.Show("Support-Rücksicherung ist aktiv!");
                bSupport = true;
            }
            else
            {
                bSupport = false;
            }



            bool isFolder = false;

            try
            {

                memLog.Items.Clear();

                sRestoreDB = "belritro_001";
                if (InputBox("Neue Datenbank", "Name:", ref sRestoreDB) == DialogResult.OK)
                {
                    AddLogText("Prüfe Datenbank...");
                    // The name is lowercased before the existence check, so DatabaseExists,
                    // CreateDatabase, pg_restore and parameters.ini all see the same spelling;
                    // Test_01 becomes test_01.
                    sRestoreDB=sRestoreDB.ToLower();
                    if (DatabaseExists(sRestoreDB))
                    {
                        MessageBox.Show("Datenbank existiert bereits!");
                        return;
                    }
                }
                else
                {
                    return;
                }


                btnRestore.Enabled = false;

                // Setting the combo text fires cbDatabase_TextChanged, which enables the save
                // button on the first tab.
                cbDatabase.Text = sRestoreDB;

                // Filter index 1 preselects the zip filter. The .backup filter allows restoring a
                // bare dump without any data folders.
                dlgRestore.Filter = "Sicherungen (*.zip)|*.zip|DB_Backup (*.backup)|*.backup";
                dlgRestore.FilterIndex = 1;
                dlgRestore.RestoreDirectory = true;

                if (dlgRestore.ShowDialog() == DialogResult.OK)
                {

                    // isFolder is true for a bare .backup dump. False means a zip archive, whose
                    // folders are also restored further down.
                    isFolder = (Path.GetExtension(dlgRestore.FileName).ToLower() == ".backup");

                    if (!isFolder)
                    {
                        AddLogText("Entpacke Archiv...");
                        ZipFile zip = ZipFile.Read(dlgRestore.FileName);
                        // The archive is unpacked into a restore folder under sDataPath,
                        // overwriting leftovers from an earlier run, and the dump is then expected
                        // at the archive root.
                        zip.ExtractAll(sDataPath + @"restore", ExtractExistingFileAction.OverwriteSilently);
                        zip.Dispose();
                        sBackupDB = sDataPath + @"restore\belritro.backup";
                    }
                    else
                    {
                        sBackupDB = dlgRestore.FileName;
                    }

                    // A zip without belritro.backup at its root stops the restore before any
                    // database is created.
                    if (!File.Exists(sBackupDB))
                    {
                        MessageBox.Show("Das Archiv ist nicht vollständig. Der Vorgang wird abgebrochen!");
                        btnRestore.Enabled = false;
                        return;
                    }

                    AddLogText("Erzeuge Datenbank...");

                    // The database is created here, before the worker starts, and pg_restore
                    // receives its name in the URI.
                    CreateDatabase(sRestoreDB);

                    AddLogText("Bearbeite Rücksicherung...");

                    bJobRunning = true;

                    System.Threading.Thread taskJob = new System.Threading.Thread(ExecuteRestore);
                    taskJob.Start();

                    while (bJobRunning)
                    {
                        Application.DoEvents();
                    }

                    AddLogText("Beende Dienste...");

                    // Services are stopped after the database restore but before the file folders
                    // are swapped, so the folders are replaced while the services are down.
                    ControlServices("STOP");

                    if (!isFolder)
                    {
                        AddLogText("Verschiebe Ordner...");

                        // Each target is deleted first and the extracted folder is then moved in.
                        // If the archive has no middleware_data folder, MoveFolder does nothing
                        // for it, so the installed middleware data is deleted without replacement.
                        DeleteFolder(sBelritro + @"shared\data", false);
                        MoveFolder(sDataPath + @"restore\data", sBelritro + @"shared\data", false);
                        try
                        {
                            DeleteFolder(sBelritro + @"server\middleware\data", false);
                            MoveFolder(sDataPath + @"restore\middleware_data", sBelritro + @"server\middleware\data", false);
                        }
                        catch { }
                        CopyFile(sDataPath + @"restore\config\desktop-app-buttons.json", sBelritro + @"shared\config\desktop-app-buttons.json", false);

                        // The extracted restore folder is removed once its contents have been
                        // moved or copied.
                        DeleteFolder(sDataPath + @"restore", false);

                    }

                    AddLogText("Starte Dienste ...");

                    // As in btnCreateDatabase_Click, PostgreSQL and Redis are started before the
                    // new database name is written; the full START below skips services that are
                    // already running.
                    ControlService("belritro_postgres", "START", true);
                    ControlService("belritro_redis", "START", true);

                    WriteIni(sParameter, "parameters", "database_name", sRestoreDB);

                    AddLogText("Lösche Cache...");

                    DeleteFolder(sBelritro + @"releases\current\var\cache", false);
                    DeleteFolder(sBelritro + @"server\php\opcache", false);

                    AddLogText("Starte Dienste...");

                    ControlServices("START");

                    // In support mode the cron job service is stopped again right after the full
                    // start.
                    if (bSupport)
                    {
                        ControlService("belritro_cronjob", "STOP", true);
                    }

                    AddLogText("Fertig.");

                }
            }
            finally
            {
                btnRestore.Enabled = true;
            }

        }

        /// <summary>
        /// Runs the three database maintenance commands on a worker thread, using the same
        /// flag-and-DoEvents wait as the other jobs. The button stays disabled until they finish.
        /// </summary>
        private void btnDBCheck_Click(object sender, EventArgs e)
        {
            btnDBCheck.Enabled = false;

            memLog.Items.Clear();

            AddLogText("Überprüfe Datenbank...");

            bJobRunning = true;

            System.Threading.Thread taskJob = new System.Threading.Thread(ExecuteDBCheck);
            taskJob.Start();

            while (bJobRunning)
            {
                Application.DoEvents();
            }

            btnDBCheck.Enabled = true;

            AddLogText("Überprüfung beendet...");
        }

        /// <summary>
        /// Resets the admin account in the database named in the combo box, using the connection
        /// values from the form, which may differ from the saved parameters.ini. Every row with id
        /// 1, or with login admin or system, gets login admin and the fixed salt and hash, and is
        /// reactivated and undeleted.
        /// </summary>
        private void btnAdminReset_Click(object sender, EventArgs e)
        {
            var conn = CreateConnection(edtPGServer.Text, edtPGPort.Text, edtPGUser.Text, edtPGPassword.Text, cbDatabase.Text);
            conn.Open();
            NpgsqlCommand cmd = new NpgsqlCommand();
            cmd.Connection = conn;

            sSQL = "UPDATE public.user ";
            sSQL += " SET  login='admin', ";
            sSQL += " salt='<ADMIN_SALT>', ";
            sSQL += " password='<ADMIN_PASSWORD_HASH>', type='USER', active=true, deleted_at=NULL, deleted_by=NULL";
            sSQL += " WHERE id=1 OR login ='admin' OR login ='system'; ";
            cmd.CommandText = sSQL;
            try
            {
                // If the update throws, the finally block closes the connection and the exception
                // skips the success message.
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }

            MessageBox.Show("Das Kennwort wurde geändert!");
        }

        /// <summary>
        /// Lists the non-template databases from the postgres maintenance database in the combo
        /// box, taking the names from the DataTable the adapter filled. Each row the reader yields
        /// clears the combo and adds all table rows again, so with three databases the combo ends
        /// with those three names. If the reader yields no rows, the old items remain.
        /// </summary>
        private void btnDatabaseList_Click(object sender, EventArgs e)
        {
            btnDatabaseList.Enabled = false;
            Application.DoEvents();

            sSQL = "SELECT datname FROM pg_database where datistemplate = false;";
            var conn = CreateConnection(edtPGServer.Text, edtPGPort.Text, edtPGUser.Text, edtPGPassword.Text, "postgres");
            conn.Open();
            NpgsqlCommand cmd = new NpgsqlCommand(sSQL, conn);

            NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd);
            System.Data.DataTable dt = new System.Data.DataTable();
            da.Fill(dt);

            NpgsqlDataReader dr = cmd.ExecuteReader();

            try
            {
                System.Console.WriteLine("Contents of table in database: \n");
                while (dr.Read())
                {
                    cbDatabase.Items.Clear();
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        cbDatabase.Items.Add(row["datname"].ToString());
                    }
                }
            }
            catch (Npgsql.NpgsqlException ex)
            {
                System.Console.WriteLine("Problem connecting to server, Error details {0}", ex.ToString());
            }
            conn.Close();

            btnDatabaseList.Enabled = true;
            Application.DoEvents();

            MessageBox.Show("Datenbanken wurden ausgelesen!");
        }

        /// <summary>
        /// Reads the backup target from the command line in one of two forms. If any argument
        /// contains '=', only key=value pairs are examined, and the key BackupPath is matched
        /// case-insensitively: "Admin.exe backuppath=D:\bk" gives D:\bk. Otherwise the first real
        /// argument is taken: "Admin.exe D:\bk" also gives D:\bk.
        /// </summary>
        public void getArgs()
        {
            args = Environment.GetCommandLineArgs();

            bool isKeyValuePair = false;
            foreach (var item in args)
            {
                if (item.Contains("="))
                {
                    isKeyValuePair = true;
                    break;
                }
            }

            if (isKeyValuePair)
            {
                foreach (var item in args)
                {
                    // Split keeps only the text between the first and second '=':
                    // "BackupPath=D:\a=b" yields values[1] "D:\a", and the rest is dropped.
                    string[] values = item.Split(new string[] { "=" }, StringSplitOptions.None);
                    if (values.Length > 1)
                    {
                        if (values[0].ToLower() == "BackupPath".ToLower())
                        {
                            BackupPath = values[1];
                        }
                    }
                }
            }
            else
            {
                // args[0] is the program path, so a positional value starts at index 1.
                if (args.Length > 1)
                {
                    BackupPath = args[1];
                }

            }
        }

        /// <summary>
        /// Creates a timestamped zip in the target folder that holds a fresh pg_dump plus the
        /// application data folders. The dump runs on a worker thread while this method pumps
        /// messages. Archiving, saving and deleting the loose dump happen afterwards on the UI
        /// thread.
        /// </summary>
        public void backupData()
        {
            try
            {

                string sTimestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                string sPath = "";

                ZipFile compressed = new ZipFile();

                btnBackup.Enabled = false;

                memLog.Items.Clear();


                // When BackupPath is set, short-circuit evaluation skips the folder dialog, so the
                // unattended run from frmMain_Shown needs no user input.
                if (BackupPath != "" || dlgBackup.ShowDialog() == DialogResult.OK)
                {
                    if (BackupPath != "")
                    {
                        sPath = BackupPath;
                    }
                    else
                    {
                        sPath = dlgBackup.SelectedPath;
                    }

                    // The worker writes this file, and this method removes it again once it has
                    // been added to the zip, so only the zip remains in the folder.
                    sBackup = sPath + "\\belritro.backup";

                    AddLogText("Erstelle Backup...");

                    bJobRunning = true;

                    var taskJob = new System.Threading.Thread(ExecuteBackup);
                    taskJob.Start();

                    while (bJobRunning)
                    {
                        Application.DoEvents();
                    }

                    AddLogText("Erzeuge Archive...");

                    // Archive layout: belritro.backup at the root, plus the folders conf,
                    // middleware_data and data, and config\desktop-app-buttons.json.
                    // btnRestore_Click expects exactly these names under sDataPath\restore.
                    // Renaming an entry here means renaming it there too.
                    compressed.AddFile(sBackup, "");

                    if (sBelritro != null)
                    {

                        // GetParent on a path with a trailing separator returns that same folder
                        // without the separator. For example, C:\belritro\ becomes C:\belritro, so
                        // the "\server" and "\shared" suffixes below join cleanly.
                        string sServer = Directory.GetParent(sBelritro).FullName;

                        compressed.AddDirectory(sServer + @"\server\apache\conf", "conf");
                        // Any exception from adding the middleware data folder is swallowed, so
                        // the archive is still built without that entry.
                        try
                        {
                            compressed.AddDirectory(sServer + @"\server\middleware\data", "middleware_data");
                        }
                        catch { }
                        compressed.AddDirectory(sServer + @"\shared\data", "data");
                        if (File.Exists(sServer + @"\shared\config\desktop-app-buttons.json"))
                        {
                            compressed.AddFile(sServer + @"\shared\config\desktop-app-buttons.json", "config");
                        }

                    }

                    // The first save uses the default settings. If it throws, for instance because
                    // the archive is too large without Zip64 extensions, the archive is saved
                    // again with Zip64 enabled as needed. A failure on the second save leaves the
                    // method through the finally block.
                    try
                    {
                        compressed.Save(sPath + @"\backup_" + sTimestamp + ".zip");
                    }
                    catch
                    {
                        compressed.UseZip64WhenSaving = Zip64Option.AsNecessary;
                        compressed.Save(sPath + @"\backup_" + sTimestamp + ".zip");
                    }

                    AddLogText("Fertig.");

                    // Deleting the dump leaves only the zip in the target folder.
                    if (File.Exists(sBackup)) File.Delete(sBackup);

                }
                else
                {
                    return;
                }


            }
            finally
            {
                btnBackup.Enabled = true;
            }
        }

        /// <summary>
        /// Unattended mode: when a backup path came from the command line, the backup runs as soon
        /// as the form is first shown, and the application then exits without further interaction.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            if (BackupPath != "")
            {
                backupData();
                Application.Exit();
            }

        }

        /// <summary>
        /// Same effect as the text box handler: a changed database name, whether typed or set by
        /// code, enables saving.
        /// </summary>
        private void cbDatabase_TextChanged(object sender, EventArgs e)
        {
            btnActivateServer.Enabled = true;
        }

        /// <summary>
        /// Deletes a folder with all its contents; a missing folder counts as success. Failures use
        /// the shared Abort/Retry/Ignore pattern, in which Ignore and silent mode return true.
        /// </summary>
        private static bool DeleteFolder(string sSource, bool bSilent)
        {

            bool result = false;
            try
            {
                if (Directory.Exists(sSource))
                {
                    Directory.Delete(sSource, true);
                }
                result = true;
            }
            catch (Exception ex)
            {
                DialogResult dlgResult;
                if (!bSilent)
                {
                    dlgResult = MessageBox.Show("Der Ordner " + sSource + " konnte nicht gelöscht werden. Fehler: " + ex.Message, "Fortfahren?", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);

                }
                else
                {
                    dlgResult = DialogResult.Ignore;
                }
                if (dlgResult == DialogResult.Ignore)
                {
                    result = true;
                }
                else if (dlgResult == DialogResult.Abort)
                {
                    result = false;
                }
                else if (dlgResult == DialogResult.Retry)
                {
                    result = DeleteFolder(sSource, bSilent);
                }

            }
            return result;
        }

        private static bool Backup(string sPGDump, string sUser, string sPassword, string sDatabase, string sBackup, bool bSilent)
        {
            bool result = false;
            string sError = "";
            DialogResult dlgResult;
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = @"""" + sPGDump + @"""";
                proc.StartInfo.Arguments = "\"--dbname=postgresql://" + sUser + ":" + sPassword + "@127.0.0.1:5432/" + sDatabase + "\" --format=c --file=" + @"""" + sBackup + @"""";
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.UseShellExecute = false;
                proc.Start();
                proc.WaitForExit();

                if (File.Exists(sBackup))
                {
                    result = true;
                }
                else
                {
                    sError = "Sicherung nicht gefunden(" + sBackup + ").";
                    result = false;
                }
            }
            catch (Exception ex)
            {
                result = false;
                sError = ex.Message;
            }

            if (!result)
            {
                if (!bSilent)
                {
                    dlgResult = MessageBox.Show("Die Sicherung konnte nicht ausgeführt werden. Fehler: " + sError, "Fortfahren?", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);

                }
                else
                {
                    dlgResult = DialogResult.Ignore;
                }
                if (dlgResult == DialogResult.Ignore)
                {
                    result = true;
                }
                else if (dlgResult == DialogResult.Abort)
                {
                    result = false;
                }
                else if (dlgResult == DialogResult.Retry)
                {
                    result = Backup(sPGDump, sUser, sPassword, sDatabase, sBackup, bSilent);
                }
            }
            return result;
        }

        /// <summary>
        /// Empties the job table in the database named in the combo box, using the connection
        /// values from the form; TRUNCATE removes all rows at once. The message appears only if the
        /// statement succeeded.
        /// </summary>
        private void btnJobsTruncate_Click(object sender, EventArgs e)
        {
            var conn = CreateConnection(edtPGServer.Text, edtPGPort.Text, edtPGUser.Text, edtPGPassword.Text, cbDatabase.Text);
            conn.Open();
            NpgsqlCommand cmd = new NpgsqlCommand();
            cmd.Connection = conn;

            sSQL = "truncate job";
            cmd.CommandText = sSQL;
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }

            MessageBox.Show("Tabelle Jobs wurde gelöscht!");
        }

        private void tabCommon_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This button is visible only when Shift was held at load. It empties the license_hash
        /// table in the database named in the combo box, using the connection values from the form.
        /// </summary>
        private void btnDeleteLiz_Click(object sender, EventArgs e)
        {
            var conn = CreateConnection(edtPGServer.Text, edtPGPort.Text, edtPGUser.Text, edtPGPassword.Text, cbDatabase.Text);
            conn.Open();
            NpgsqlCommand cmd = new NpgsqlCommand();
            cmd.Connection = conn;

            sSQL = "truncate license_hash";
            cmd.CommandText = sSQL;
            cmd.ExecuteNonQuery();
            conn.Close();

            MessageBox.Show("Tabelle license_hash wurde gelöscht!");

        }





    }



}
