namespace Admin
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.panel6 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCommon = new System.Windows.Forms.TabPage();
            this.btnDatabaseList = new System.Windows.Forms.Button();
            this.cbDatabase = new System.Windows.Forms.ComboBox();
            this.btnAdminReset = new System.Windows.Forms.Button();
            this.btnActivateServer = new System.Windows.Forms.Button();
            this.edtPGServer = new System.Windows.Forms.TextBox();
            this.edtMailUser = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.edtMailPassword = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.edtPGPort = new System.Windows.Forms.TextBox();
            this.edtMailEncryption = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.edtMailProtocol = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.edtPGUser = new System.Windows.Forms.TextBox();
            this.edtMailPort = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.edtPGPassword = new System.Windows.Forms.TextBox();
            this.edtMailServer = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tabService = new System.Windows.Forms.TabPage();
            this.labDeleteLiz = new System.Windows.Forms.Label();
            this.btnDeleteLiz = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.btnJobsTruncate = new System.Windows.Forms.Button();
            this.btnMiddleware = new System.Windows.Forms.Button();
            this.labMiddleware = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.btnService = new System.Windows.Forms.Button();
            this.btnElasticSearch = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRedis = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnApache = new System.Windows.Forms.Button();
            this.btnPostgres = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnCronJobs = new System.Windows.Forms.Button();
            this.btnNode = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.tabDatabase = new System.Windows.Forms.TabPage();
            this.btnDBCheck = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.memLog = new System.Windows.Forms.ListBox();
            this.btnCreateDatabase = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabCommon.SuspendLayout();
            this.tabService.SuspendLayout();
            this.tabDatabase.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.label22);
            this.panel6.Controls.Add(this.label23);
            this.panel6.Controls.Add(this.pictureBox1);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(612, 54);
            this.panel6.TabIndex = 5;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(22, 28);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(290, 13);
            this.label22.TabIndex = 8;
            this.label22.Text = "Dieses Programm unterstützt Sie bei der Konfiguration.";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(11, 10);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(85, 13);
            this.label23.TabIndex = 7;
            this.label23.Text = "Administration";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(518, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(94, 53);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 53);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(612, 1);
            this.panel7.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(612, 430);
            this.panel1.TabIndex = 52;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCommon);
            this.tabControl1.Controls.Add(this.tabService);
            this.tabControl1.Controls.Add(this.tabDatabase);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(57, 20);
            this.tabControl1.Location = new System.Drawing.Point(0, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(612, 420);
            this.tabControl1.TabIndex = 54;
            // 
            // tabCommon
            // 
            this.tabCommon.Controls.Add(this.btnDatabaseList);
            this.tabCommon.Controls.Add(this.cbDatabase);
            this.tabCommon.Controls.Add(this.btnAdminReset);
            this.tabCommon.Controls.Add(this.btnActivateServer);
            this.tabCommon.Controls.Add(this.edtPGServer);
            this.tabCommon.Controls.Add(this.edtMailUser);
            this.tabCommon.Controls.Add(this.label3);
            this.tabCommon.Controls.Add(this.label19);
            this.tabCommon.Controls.Add(this.label4);
            this.tabCommon.Controls.Add(this.edtMailPassword);
            this.tabCommon.Controls.Add(this.label5);
            this.tabCommon.Controls.Add(this.label13);
            this.tabCommon.Controls.Add(this.edtPGPort);
            this.tabCommon.Controls.Add(this.edtMailEncryption);
            this.tabCommon.Controls.Add(this.label6);
            this.tabCommon.Controls.Add(this.label14);
            this.tabCommon.Controls.Add(this.edtMailProtocol);
            this.tabCommon.Controls.Add(this.label7);
            this.tabCommon.Controls.Add(this.label15);
            this.tabCommon.Controls.Add(this.edtPGUser);
            this.tabCommon.Controls.Add(this.edtMailPort);
            this.tabCommon.Controls.Add(this.label8);
            this.tabCommon.Controls.Add(this.label16);
            this.tabCommon.Controls.Add(this.edtPGPassword);
            this.tabCommon.Controls.Add(this.edtMailServer);
            this.tabCommon.Controls.Add(this.label18);
            this.tabCommon.Controls.Add(this.label17);
            this.tabCommon.Location = new System.Drawing.Point(4, 24);
            this.tabCommon.Name = "tabCommon";
            this.tabCommon.Padding = new System.Windows.Forms.Padding(3);
            this.tabCommon.Size = new System.Drawing.Size(604, 392);
            this.tabCommon.TabIndex = 0;
            this.tabCommon.Text = "Allgemein";
            this.tabCommon.UseVisualStyleBackColor = true;
            this.tabCommon.Click += new System.EventHandler(this.tabCommon_Click);
            // 
            // btnDatabaseList
            // 
            this.btnDatabaseList.Location = new System.Drawing.Point(259, 81);
            this.btnDatabaseList.Name = "btnDatabaseList";
            this.btnDatabaseList.Size = new System.Drawing.Size(25, 23);
            this.btnDatabaseList.TabIndex = 54;
            this.btnDatabaseList.Text = "...";
            this.btnDatabaseList.UseVisualStyleBackColor = true;
            this.btnDatabaseList.Click += new System.EventHandler(this.btnDatabaseList_Click);
            // 
            // cbDatabase
            // 
            this.cbDatabase.FormattingEnabled = true;
            this.cbDatabase.Location = new System.Drawing.Point(132, 82);
            this.cbDatabase.Name = "cbDatabase";
            this.cbDatabase.Size = new System.Drawing.Size(121, 21);
            this.cbDatabase.TabIndex = 53;
            this.cbDatabase.TextChanged += new System.EventHandler(this.cbDatabase_TextChanged);
            // 
            // btnAdminReset
            // 
            this.btnAdminReset.Location = new System.Drawing.Point(37, 234);
            this.btnAdminReset.Name = "btnAdminReset";
            this.btnAdminReset.Size = new System.Drawing.Size(195, 23);
            this.btnAdminReset.TabIndex = 52;
            this.btnAdminReset.Text = "Admin-Kennwort zurücksetzen";
            this.btnAdminReset.UseVisualStyleBackColor = true;
            this.btnAdminReset.Click += new System.EventHandler(this.btnAdminReset_Click);
            // 
            // btnActivateServer
            // 
            this.btnActivateServer.Enabled = false;
            this.btnActivateServer.Location = new System.Drawing.Point(37, 205);
            this.btnActivateServer.Name = "btnActivateServer";
            this.btnActivateServer.Size = new System.Drawing.Size(195, 23);
            this.btnActivateServer.TabIndex = 51;
            this.btnActivateServer.Text = "Änderungen speichern und aktvieren";
            this.btnActivateServer.UseVisualStyleBackColor = true;
            this.btnActivateServer.Click += new System.EventHandler(this.btnActivateServer_Click);
            // 
            // edtPGServer
            // 
            this.edtPGServer.Location = new System.Drawing.Point(132, 30);
            this.edtPGServer.Name = "edtPGServer";
            this.edtPGServer.Size = new System.Drawing.Size(151, 20);
            this.edtPGServer.TabIndex = 18;
            this.edtPGServer.TextChanged += new System.EventHandler(this.edtPGServer_TextChanged);
            // 
            // edtMailUser
            // 
            this.edtMailUser.Location = new System.Drawing.Point(440, 137);
            this.edtMailUser.Name = "edtMailUser";
            this.edtMailUser.Size = new System.Drawing.Size(130, 20);
            this.edtMailUser.TabIndex = 50;
            this.edtMailUser.TextChanged += new System.EventHandler(this.edtPGServer_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "belritro.SERVER";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(342, 166);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(57, 13);
            this.label19.TabIndex = 49;
            this.label19.Text = "Kennwort";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(34, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Server";
            // 
            // edtMailPassword
            // 
            this.edtMailPassword.Location = new System.Drawing.Point(440, 163);
            this.edtMailPassword.Name = "edtMailPassword";
            this.edtMailPassword.PasswordChar = '*';
            this.edtMailPassword.Size = new System.Drawing.Size(130, 20);
            this.edtMailPassword.TabIndex = 48;
            this.edtMailPassword.TextChanged += new System.EventHandler(this.edtPGServer_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(34, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Port";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(342, 140);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 13);
            this.label13.TabIndex = 47;
            this.label13.Text = "Benutzer";
            // 
            // edtPGPort
            // 
            this.edtPGPort.Location = new System.Drawing.Point(132, 56);
            this.edtPGPort.Name = "edtPGPort";
            this.edtPGPort.Size = new System.Drawing.Size(151, 20);
            this.edtPGPort.TabIndex = 20;
            this.edtPGPort.TextChanged += new System.EventHandler(this.edtPGServer_TextChanged);
            // 
            // edtMailEncryption
            // 
            this.edtMailEncryption.Location = new System.Drawing.Point(440, 111);
            this.edtMailEncryption.Name = "edtMailEncryption";
            this.edtMailEncryption.Size = new System.Drawing.Size(130, 20);
            this.edtMailEncryption.TabIndex = 46;
            this.edtMailEncryption.TextChanged += new System.EventHandler(this.edtPGServer_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(34, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Datenbank";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(342, 114);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 13);
            this.label14.TabIndex = 45;
            this.label14.Text = "Verschlüsselung";
            // 
            // edtMailProtocol
            // 
            this.edtMailProtocol.Location = new System.Drawing.Point(440, 85);
            this.edtMailProtocol.Name = "edtMailProtocol";
            this.edtMailProtocol.Size = new System.Drawing.Size(130, 20);
            this.edtMailProtocol.TabIndex = 44;
            this.edtMailProtocol.TextChanged += new System.EventHandler(this.edtPGServer_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(34, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Benutzer";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(342, 88);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 13);
            this.label15.TabIndex = 43;
            this.label15.Text = "Protokoll";
            // 
            // edtPGUser
            // 
            this.edtPGUser.Location = new System.Drawing.Point(132, 108);
            this.edtPGUser.Name = "edtPGUser";
            this.edtPGUser.Size = new System.Drawing.Size(151, 20);
            this.edtPGUser.TabIndex = 24;
            this.edtPGUser.TextChanged += new System.EventHandler(this.edtPGServer_TextChanged);
            // 
            // edtMailPort
            // 
            this.edtMailPort.Location = new System.Drawing.Point(440, 59);
            this.edtMailPort.Name = "edtMailPort";
            this.edtMailPort.Size = new System.Drawing.Size(130, 20);
            this.edtMailPort.TabIndex = 42;
            this.edtMailPort.TextChanged += new System.EventHandler(this.edtPGServer_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(34, 137);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "Kennwort";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(342, 62);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(28, 13);
            this.label16.TabIndex = 41;
            this.label16.Text = "Port";
            // 
            // edtPGPassword
            // 
            this.edtPGPassword.Location = new System.Drawing.Point(132, 134);
            this.edtPGPassword.Name = "edtPGPassword";
            this.edtPGPassword.PasswordChar = '*';
            this.edtPGPassword.Size = new System.Drawing.Size(151, 20);
            this.edtPGPassword.TabIndex = 26;
            this.edtPGPassword.TextChanged += new System.EventHandler(this.edtPGServer_TextChanged);
            // 
            // edtMailServer
            // 
            this.edtMailServer.Location = new System.Drawing.Point(440, 33);
            this.edtMailServer.Name = "edtMailServer";
            this.edtMailServer.Size = new System.Drawing.Size(130, 20);
            this.edtMailServer.TabIndex = 40;
            this.edtMailServer.TextChanged += new System.EventHandler(this.edtPGServer_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(318, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 13);
            this.label18.TabIndex = 38;
            this.label18.Text = "belritro.MAIL";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(342, 36);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(38, 13);
            this.label17.TabIndex = 39;
            this.label17.Text = "Server";
            // 
            // tabService
            // 
            this.tabService.Controls.Add(this.labDeleteLiz);
            this.tabService.Controls.Add(this.btnDeleteLiz);
            this.tabService.Controls.Add(this.label27);
            this.tabService.Controls.Add(this.btnJobsTruncate);
            this.tabService.Controls.Add(this.btnMiddleware);
            this.tabService.Controls.Add(this.labMiddleware);
            this.tabService.Controls.Add(this.label21);
            this.tabService.Controls.Add(this.label24);
            this.tabService.Controls.Add(this.btnService);
            this.tabService.Controls.Add(this.btnElasticSearch);
            this.tabService.Controls.Add(this.label20);
            this.tabService.Controls.Add(this.label1);
            this.tabService.Controls.Add(this.btnRedis);
            this.tabService.Controls.Add(this.label2);
            this.tabService.Controls.Add(this.label12);
            this.tabService.Controls.Add(this.btnApache);
            this.tabService.Controls.Add(this.btnPostgres);
            this.tabService.Controls.Add(this.label9);
            this.tabService.Controls.Add(this.label11);
            this.tabService.Controls.Add(this.btnCronJobs);
            this.tabService.Controls.Add(this.btnNode);
            this.tabService.Controls.Add(this.label10);
            this.tabService.Location = new System.Drawing.Point(4, 24);
            this.tabService.Name = "tabService";
            this.tabService.Padding = new System.Windows.Forms.Padding(3);
            this.tabService.Size = new System.Drawing.Size(604, 392);
            this.tabService.TabIndex = 1;
            this.tabService.Text = "Wartung & Dienste";
            this.tabService.UseVisualStyleBackColor = true;
            // 
            // labDeleteLiz
            // 
            this.labDeleteLiz.AutoSize = true;
            this.labDeleteLiz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDeleteLiz.Location = new System.Drawing.Point(292, 88);
            this.labDeleteLiz.Name = "labDeleteLiz";
            this.labDeleteLiz.Size = new System.Drawing.Size(122, 13);
            this.labDeleteLiz.TabIndex = 47;
            this.labDeleteLiz.Text = "belritro Lizenz löschen";
            this.labDeleteLiz.Visible = false;
            // 
            // btnDeleteLiz
            // 
            this.btnDeleteLiz.Location = new System.Drawing.Point(417, 85);
            this.btnDeleteLiz.Name = "btnDeleteLiz";
            this.btnDeleteLiz.Size = new System.Drawing.Size(100, 20);
            this.btnDeleteLiz.TabIndex = 48;
            this.btnDeleteLiz.Text = "Starten";
            this.btnDeleteLiz.UseVisualStyleBackColor = true;
            this.btnDeleteLiz.Visible = false;
            this.btnDeleteLiz.Click += new System.EventHandler(this.btnDeleteLiz_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(292, 62);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(114, 13);
            this.label27.TabIndex = 45;
            this.label27.Text = "belritro Jobs löschen";
            // 
            // btnJobsTruncate
            // 
            this.btnJobsTruncate.Location = new System.Drawing.Point(417, 59);
            this.btnJobsTruncate.Name = "btnJobsTruncate";
            this.btnJobsTruncate.Size = new System.Drawing.Size(100, 20);
            this.btnJobsTruncate.TabIndex = 46;
            this.btnJobsTruncate.Text = "Starten";
            this.btnJobsTruncate.UseVisualStyleBackColor = true;
            this.btnJobsTruncate.Click += new System.EventHandler(this.btnJobsTruncate_Click);
            // 
            // btnMiddleware
            // 
            this.btnMiddleware.Location = new System.Drawing.Point(124, 186);
            this.btnMiddleware.Name = "btnMiddleware";
            this.btnMiddleware.Size = new System.Drawing.Size(100, 20);
            this.btnMiddleware.TabIndex = 44;
            this.btnMiddleware.Text = "button1";
            this.btnMiddleware.UseVisualStyleBackColor = true;
            this.btnMiddleware.Click += new System.EventHandler(this.btnMiddleware_Click);
            // 
            // labMiddleware
            // 
            this.labMiddleware.AutoSize = true;
            this.labMiddleware.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labMiddleware.Location = new System.Drawing.Point(37, 189);
            this.labMiddleware.Name = "labMiddleware";
            this.labMiddleware.Size = new System.Drawing.Size(68, 13);
            this.labMiddleware.TabIndex = 43;
            this.labMiddleware.Text = "Middleware";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(274, 9);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(106, 13);
            this.label21.TabIndex = 40;
            this.label21.Text = "belritro.WARTUNG";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(292, 33);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 13);
            this.label24.TabIndex = 41;
            this.label24.Text = "Wartung";
            // 
            // btnService
            // 
            this.btnService.Location = new System.Drawing.Point(417, 30);
            this.btnService.Name = "btnService";
            this.btnService.Size = new System.Drawing.Size(100, 20);
            this.btnService.TabIndex = 42;
            this.btnService.Text = "Starten";
            this.btnService.UseVisualStyleBackColor = true;
            this.btnService.Click += new System.EventHandler(this.btnService_Click);
            // 
            // btnElasticSearch
            // 
            this.btnElasticSearch.Location = new System.Drawing.Point(124, 159);
            this.btnElasticSearch.Name = "btnElasticSearch";
            this.btnElasticSearch.Size = new System.Drawing.Size(100, 20);
            this.btnElasticSearch.TabIndex = 39;
            this.btnElasticSearch.Text = "button1";
            this.btnElasticSearch.UseVisualStyleBackColor = true;
            this.btnElasticSearch.Click += new System.EventHandler(this.btnElasticSearch_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(37, 162);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(73, 13);
            this.label20.TabIndex = 38;
            this.label20.Text = "ElasticSearch";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "belritro.DIENSTE";
            // 
            // btnRedis
            // 
            this.btnRedis.Location = new System.Drawing.Point(124, 134);
            this.btnRedis.Name = "btnRedis";
            this.btnRedis.Size = new System.Drawing.Size(100, 20);
            this.btnRedis.TabIndex = 37;
            this.btnRedis.Text = "button1";
            this.btnRedis.UseVisualStyleBackColor = true;
            this.btnRedis.Click += new System.EventHandler(this.btnRedis_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(37, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Apache";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(37, 137);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 13);
            this.label12.TabIndex = 36;
            this.label12.Text = "Redis";
            // 
            // btnApache
            // 
            this.btnApache.Location = new System.Drawing.Point(124, 30);
            this.btnApache.Name = "btnApache";
            this.btnApache.Size = new System.Drawing.Size(100, 20);
            this.btnApache.TabIndex = 29;
            this.btnApache.Text = "button1";
            this.btnApache.UseVisualStyleBackColor = true;
            this.btnApache.Click += new System.EventHandler(this.btnApache_Click);
            // 
            // btnPostgres
            // 
            this.btnPostgres.Location = new System.Drawing.Point(124, 108);
            this.btnPostgres.Name = "btnPostgres";
            this.btnPostgres.Size = new System.Drawing.Size(100, 20);
            this.btnPostgres.TabIndex = 35;
            this.btnPostgres.Text = "button1";
            this.btnPostgres.UseVisualStyleBackColor = true;
            this.btnPostgres.Click += new System.EventHandler(this.btnPostgres_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(37, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 30;
            this.label9.Text = "CronJobs";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(37, 111);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 13);
            this.label11.TabIndex = 34;
            this.label11.Text = "PostgresSQL";
            // 
            // btnCronJobs
            // 
            this.btnCronJobs.Location = new System.Drawing.Point(124, 56);
            this.btnCronJobs.Name = "btnCronJobs";
            this.btnCronJobs.Size = new System.Drawing.Size(100, 20);
            this.btnCronJobs.TabIndex = 31;
            this.btnCronJobs.Text = "button1";
            this.btnCronJobs.UseVisualStyleBackColor = true;
            this.btnCronJobs.Click += new System.EventHandler(this.btnCronJobs_Click);
            // 
            // btnNode
            // 
            this.btnNode.Location = new System.Drawing.Point(124, 82);
            this.btnNode.Name = "btnNode";
            this.btnNode.Size = new System.Drawing.Size(100, 20);
            this.btnNode.TabIndex = 33;
            this.btnNode.Text = "button1";
            this.btnNode.UseVisualStyleBackColor = true;
            this.btnNode.Click += new System.EventHandler(this.btnNode_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(37, 85);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "Node";
            // 
            // tabDatabase
            // 
            this.tabDatabase.Controls.Add(this.btnDBCheck);
            this.tabDatabase.Controls.Add(this.btnRestore);
            this.tabDatabase.Controls.Add(this.btnBackup);
            this.tabDatabase.Controls.Add(this.label25);
            this.tabDatabase.Controls.Add(this.memLog);
            this.tabDatabase.Controls.Add(this.btnCreateDatabase);
            this.tabDatabase.Location = new System.Drawing.Point(4, 24);
            this.tabDatabase.Name = "tabDatabase";
            this.tabDatabase.Padding = new System.Windows.Forms.Padding(3);
            this.tabDatabase.Size = new System.Drawing.Size(604, 392);
            this.tabDatabase.TabIndex = 2;
            this.tabDatabase.Text = "Datenbank";
            this.tabDatabase.UseVisualStyleBackColor = true;
            // 
            // btnDBCheck
            // 
            this.btnDBCheck.Location = new System.Drawing.Point(356, 56);
            this.btnDBCheck.Name = "btnDBCheck";
            this.btnDBCheck.Size = new System.Drawing.Size(222, 23);
            this.btnDBCheck.TabIndex = 31;
            this.btnDBCheck.Text = "Datenbank prüfen und aktualisieren";
            this.btnDBCheck.UseVisualStyleBackColor = true;
            this.btnDBCheck.Click += new System.EventHandler(this.btnDBCheck_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(21, 56);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(222, 23);
            this.btnRestore.TabIndex = 30;
            this.btnRestore.Text = "Datenbank zurücksichern und aktivieren";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(21, 26);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(222, 23);
            this.btnBackup.TabIndex = 29;
            this.btnBackup.Text = "Aktuelle Datenbank sichern";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(10, 9);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(116, 13);
            this.label25.TabIndex = 28;
            this.label25.Text = "belritro.DATENBANK";
            // 
            // memLog
            // 
            this.memLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memLog.FormattingEnabled = true;
            this.memLog.Location = new System.Drawing.Point(21, 91);
            this.memLog.Name = "memLog";
            this.memLog.Size = new System.Drawing.Size(557, 290);
            this.memLog.TabIndex = 2;
            // 
            // btnCreateDatabase
            // 
            this.btnCreateDatabase.Location = new System.Drawing.Point(356, 26);
            this.btnCreateDatabase.Name = "btnCreateDatabase";
            this.btnCreateDatabase.Size = new System.Drawing.Size(222, 23);
            this.btnCreateDatabase.TabIndex = 0;
            this.btnCreateDatabase.Text = "Leere Datenbank erstellen und aktivieren";
            this.btnCreateDatabase.UseVisualStyleBackColor = true;
            this.btnCreateDatabase.Click += new System.EventHandler(this.btnCreateDatabase_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(612, 10);
            this.panel2.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 484);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel6);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "belritro - Administration - V5.10";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabCommon.ResumeLayout(false);
            this.tabCommon.PerformLayout();
            this.tabService.ResumeLayout(false);
            this.tabService.PerformLayout();
            this.tabDatabase.ResumeLayout(false);
            this.tabDatabase.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCommon;
        private System.Windows.Forms.TextBox edtPGServer;
        private System.Windows.Forms.TextBox edtMailUser;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox edtMailPassword;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox edtPGPort;
        private System.Windows.Forms.TextBox edtMailEncryption;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox edtMailProtocol;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox edtPGUser;
        private System.Windows.Forms.TextBox edtMailPort;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox edtPGPassword;
        private System.Windows.Forms.TextBox edtMailServer;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TabPage tabService;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRedis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnApache;
        private System.Windows.Forms.Button btnPostgres;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnCronJobs;
        private System.Windows.Forms.Button btnNode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnActivateServer;
        private System.Windows.Forms.Button btnElasticSearch;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnService;
        private System.Windows.Forms.TabPage tabDatabase;
        private System.Windows.Forms.Button btnCreateDatabase;
        private System.Windows.Forms.ListBox memLog;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnDBCheck;
        private System.Windows.Forms.Button btnAdminReset;
        private System.Windows.Forms.Button btnMiddleware;
        private System.Windows.Forms.Label labMiddleware;
        private System.Windows.Forms.ComboBox cbDatabase;
        private System.Windows.Forms.Button btnDatabaseList;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnJobsTruncate;
        private System.Windows.Forms.Label labDeleteLiz;
        private System.Windows.Forms.Button btnDeleteLiz;
    }
}
