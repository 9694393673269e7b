using System;
using System.ComponentModel;
using System.Threading;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using paypal.wrPaypal;
using System.Collections.Generic;
using System.Diagnostics;

namespace paypal 
{
    public partial class Form1 : Form
    {
        private System.Windows.Forms.Timer tDownload;
        private BackgroundWorker bgwDownload;
        private BackgroundWorker bgwDGV;
        private System.Windows.Forms.Timer tPrint;
        private BackgroundWorker bgwPrint;
        private Panel panel2;
        private GroupBox groupBox3;
        private Panel panel1;
        private ComboBox TrayCmb;
        private ComboBox ObjectNameCmb;
        private PictureBox pictureBox1;
        private Button bConfiguration;
        private Button bPauseDownloads;
        private GroupBox groupBox2;
        private Label label1;
        private ComboBox LabelWriterCmb;
        private GroupBox groupBox1;
        private Label lStatus;
        private ProgressBar pbarCurrentStatus;
        private DataGridView dgvTransactions;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel3;
        private Panel panel4;
        private Button bPausePrinting;
        private Button bShowHideSearch;
        private GroupBox groupBox4;
        private Label label3;
        private ComboBox cbIn;
        private TextBox tbLookFor;
        private Label label2;
        private Label label5;
        private DateTimePicker dtpToDate;
        private Label label4;
        private DateTimePicker dtpFromDate;
        private Button bSearch;
        private Button bShowLast100;
        private Button bShowAll;

        public Dymo.IDymoAddIn4 DymoAddIn;
        public Dymo.IDymoLabels DymoLabels;
    
        private delegate void SetTextCallback(string text);
        private delegate void SetProgressBar(int numberTransactions);
        private delegate void SetChangeProgressBar(int i);
        private delegate void SetVisibilityProgressbar(bool show);
        private delegate void SetRefreshDGV(DataTable dt);
        private delegate void SetPrintTheLabel(string id, string returnAddress, string address, string itemString, string buyerId, string transactionId);

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tDownload = new System.Windows.Forms.Timer(this.components);
            this.bgwDownload = new System.ComponentModel.BackgroundWorker();
            this.bgwDGV = new System.ComponentModel.BackgroundWorker();
            this.tPrint = new System.Windows.Forms.Timer(this.components);
            this.bgwPrint = new System.ComponentModel.BackgroundWorker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bShowHideSearch = new System.Windows.Forms.Button();
            this.bPausePrinting = new System.Windows.Forms.Button();
            this.bConfiguration = new System.Windows.Forms.Button();
            this.bPauseDownloads = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelWriterCmb = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lStatus = new System.Windows.Forms.Label();
            this.pbarCurrentStatus = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TrayCmb = new System.Windows.Forms.ComboBox();
            this.ObjectNameCmb = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dgvTransactions = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.bShowLast100 = new System.Windows.Forms.Button();
            this.bShowAll = new System.Windows.Forms.Button();
            this.bSearch = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cbIn = new System.Windows.Forms.ComboBox();
            this.tbLookFor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransactions)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tDownload
            // 
            this.tDownload.Enabled = true;
            this.tDownload.Interval = 60000;
            this.tDownload.Tick += new System.EventHandler(this.tDownload_Tick);
            // 
            // bgwDownload
            // 
            this.bgwDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwDownload_DoWork);
            // 
            // bgwDGV
            // 
            this.bgwDGV.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwDGV_DoWork);
            // 
            // tPrint
            // 
            this.tPrint.Enabled = true;
            this.tPrint.Interval = 5000;
            this.tPrint.Tick += new System.EventHandler(this.tPrint_Tick);
            // 
            // bgwPrint
            // 
            this.bgwPrint.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPrint_DoWork);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 478);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(752, 80);
            this.panel2.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.bShowHideSearch);
            this.groupBox3.Controls.Add(this.bPausePrinting);
            this.groupBox3.Controls.Add(this.bConfiguration);
            this.groupBox3.Controls.Add(this.bPauseDownloads);
            this.groupBox3.Location = new System.Drawing.Point(216, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(260, 72);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Options ";
            // 
            // bShowHideSearch
            // 
            this.bShowHideSearch.Location = new System.Drawing.Point(133, 43);
            this.bShowHideSearch.Name = "bShowHideSearch";
            this.bShowHideSearch.Size = new System.Drawing.Size(116, 21);
            this.bShowHideSearch.TabIndex = 29;
            this.bShowHideSearch.Tag = "visible";
            this.bShowHideSearch.Text = "Hide Search";
            this.bShowHideSearch.UseVisualStyleBackColor = true;
            this.bShowHideSearch.Click += new System.EventHandler(this.bShowHideSearch_Click);
            // 
            // bPausePrinting
            // 
            this.bPausePrinting.Location = new System.Drawing.Point(133, 18);
            this.bPausePrinting.Name = "bPausePrinting";
            this.bPausePrinting.Size = new System.Drawing.Size(116, 21);
            this.bPausePrinting.TabIndex = 28;
            this.bPausePrinting.Text = "Pause Printing";
            this.bPausePrinting.UseVisualStyleBackColor = true;
            this.bPausePrinting.Click += new System.EventHandler(this.bPausePrinting_Click);
            // 
            // bConfiguration
            // 
            this.bConfiguration.Location = new System.Drawing.Point(11, 43);
            this.bConfiguration.Name = "bConfiguration";
            this.bConfiguration.Size = new System.Drawing.Size(116, 21);
            this.bConfiguration.TabIndex = 27;
            this.bConfiguration.Text = "Configuration";
            this.bConfiguration.UseVisualStyleBackColor = true;
            this.bConfiguration.Click += new System.EventHandler(this.bConfiguration_Click);
            // 
            // bPauseDownloads
            // 
            this.bPauseDownloads.Location = new System.Drawing.Point(11, 18);
            this.bPauseDownloads.Name = "bPauseDownloads";
            this.bPauseDownloads.Size = new System.Drawing.Size(116, 21);
            this.bPauseDownloads.TabIndex = 0;
            this.bPauseDownloads.Text = "Pause Downloads";
            this.bPauseDownloads.UseVisualStyleBackColor = true;
            this.bPauseDownloads.Click += new System.EventHandler(this.bPauseDownloads_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.LabelWriterCmb);
            this.groupBox2.Location = new System.Drawing.Point(2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(208, 72);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Dymo Printer ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Select Dymo Printer";
            // 
            // LabelWriterCmb
            // 
            this.LabelWriterCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LabelWriterCmb.FormattingEnabled = true;
            this.LabelWriterCmb.Location = new System.Drawing.Point(10, 35);
            this.LabelWriterCmb.Name = "LabelWriterCmb";
            this.LabelWriterCmb.Size = new System.Drawing.Size(188, 21);
            this.LabelWriterCmb.TabIndex = 23;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lStatus);
            this.groupBox1.Controls.Add(this.pbarCurrentStatus);
            this.groupBox1.Location = new System.Drawing.Point(482, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(269, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Current Status ";
            // 
            // lStatus
            // 
            this.lStatus.AutoSize = true;
            this.lStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStatus.Location = new System.Drawing.Point(11, 18);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(29, 13);
            this.lStatus.TabIndex = 1;
            this.lStatus.Text = "Idle";
            // 
            // pbarCurrentStatus
            // 
            this.pbarCurrentStatus.Location = new System.Drawing.Point(13, 37);
            this.pbarCurrentStatus.Name = "pbarCurrentStatus";
            this.pbarCurrentStatus.Size = new System.Drawing.Size(245, 16);
            this.pbarCurrentStatus.TabIndex = 0;
            this.pbarCurrentStatus.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TrayCmb);
            this.panel1.Controls.Add(this.ObjectNameCmb);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(758, 65);
            this.panel1.TabIndex = 1;
            // 
            // TrayCmb
            // 
            this.TrayCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TrayCmb.Items.AddRange(new object[] {
            "Left Tray",
            "Right Tray",
            "Auto Switch"});
            this.TrayCmb.Location = new System.Drawing.Point(715, 5);
            this.TrayCmb.Name = "TrayCmb";
            this.TrayCmb.Size = new System.Drawing.Size(128, 21);
            this.TrayCmb.TabIndex = 24;
            this.TrayCmb.Visible = false;
            // 
            // ObjectNameCmb
            // 
            this.ObjectNameCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ObjectNameCmb.Location = new System.Drawing.Point(671, 32);
            this.ObjectNameCmb.Name = "ObjectNameCmb";
            this.ObjectNameCmb.Size = new System.Drawing.Size(172, 21);
            this.ObjectNameCmb.TabIndex = 25;
            this.ObjectNameCmb.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::paypal.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(4, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(196, 57);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // dgvTransactions
            // 
            this.dgvTransactions.AllowUserToAddRows = false;
            this.dgvTransactions.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvTransactions.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTransactions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTransactions.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTransactions.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTransactions.Location = new System.Drawing.Point(3, 68);
            this.dgvTransactions.Name = "dgvTransactions";
            this.dgvTransactions.ReadOnly = true;
            this.dgvTransactions.RowHeadersVisible = false;
            this.dgvTransactions.Size = new System.Drawing.Size(752, 321);
            this.dgvTransactions.TabIndex = 0;
            this.dgvTransactions.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTransactions_CellContentClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dgvTransactions, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(758, 561);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(758, 65);
            this.panel3.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 392);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(758, 83);
            this.panel4.TabIndex = 4;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.bShowLast100);
            this.groupBox4.Controls.Add(this.bShowAll);
            this.groupBox4.Controls.Add(this.bSearch);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.dtpToDate);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.dtpFromDate);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.cbIn);
            this.groupBox4.Controls.Add(this.tbLookFor);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(4, 5);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(750, 75);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " Search Transactions ";
            // 
            // bShowLast100
            // 
            this.bShowLast100.Location = new System.Drawing.Point(642, 44);
            this.bShowLast100.Name = "bShowLast100";
            this.bShowLast100.Size = new System.Drawing.Size(98, 22);
            this.bShowLast100.TabIndex = 10;
            this.bShowLast100.Text = "Show Last 100";
            this.bShowLast100.UseVisualStyleBackColor = true;
            this.bShowLast100.Click += new System.EventHandler(this.bShowLast100_Click);
            // 
            // bShowAll
            // 
            this.bShowAll.Location = new System.Drawing.Point(642, 17);
            this.bShowAll.Name = "bShowAll";
            this.bShowAll.Size = new System.Drawing.Size(98, 22);
            this.bShowAll.TabIndex = 9;
            this.bShowAll.Text = "Show All";
            this.bShowAll.UseVisualStyleBackColor = true;
            this.bShowAll.Click += new System.EventHandler(this.bShowAll_Click);
            // 
            // bSearch
            // 
            this.bSearch.Location = new System.Drawing.Point(538, 44);
            this.bSearch.Name = "bSearch";
            this.bSearch.Size = new System.Drawing.Size(98, 22);
            this.bSearch.TabIndex = 8;
            this.bSearch.Text = "Search";
            this.bSearch.UseVisualStyleBackColor = true;
            this.bSearch.Click += new System.EventHandler(this.bSearch_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(277, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "To Date:";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/mm/yyyy";
            this.dtpToDate.Location = new System.Drawing.Point(328, 45);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(200, 20);
            this.dtpToDate.TabIndex = 6;
            this.dtpToDate.Value = new System.DateTime(2006, 11, 15, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "From Date:";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd/mm/yyyy";
            this.dtpFromDate.Location = new System.Drawing.Point(73, 45);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(200, 20);
            this.dtpFromDate.TabIndex = 4;
            this.dtpFromDate.Value = new System.DateTime(2006, 11, 15, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(348, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "in";
            // 
            // cbIn
            // 
            this.cbIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIn.FormattingEnabled = true;
            this.cbIn.Items.AddRange(new object[] {
            "Transaction ID",
            "First Name",
            "Last Name",
            "Email",
            "Postal Code"});
            this.cbIn.Location = new System.Drawing.Point(369, 17);
            this.cbIn.Name = "cbIn";
            this.cbIn.Size = new System.Drawing.Size(121, 21);
            this.cbIn.TabIndex = 2;
            // 
            // tbLookFor
            // 
            this.tbLookFor.Location = new System.Drawing.Point(72, 18);
            this.tbLookFor.Name = "tbLookFor";
            this.tbLookFor.Size = new System.Drawing.Size(270, 20);
            this.tbLookFor.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Look for:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(758, 561);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(766, 595);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PayPal PrintMaster";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransactions)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
