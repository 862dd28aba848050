namespace ZenraBex
{
    partial class QSRunTableCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.QSRunMainPanel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelRunTopLeft = new global::TableLayoutPanel();
            this.panelRunTopLeftFilename = new System.Windows.Forms.Panel();
            this.labelTableName = new System.Windows.Forms.Label();
            this.borderlessButtonShowLogs = new BorderlessButton();
            this.richTextBoxWellStats = new System.Windows.Forms.RichTextBox();
            this.buttonSwitch = new BorderlessButton();
            this.qsMiniPlateCtrl1 = new QSMiniPlateCtrl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonSwitchToLargeCharts = new BorderlessButton();
            this.QSRunMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanelRunTopLeft.SuspendLayout();
            this.panelRunTopLeftFilename.SuspendLayout();
            this.SuspendLayout();
            // 
            // QSRunMainPanel
            // 
            this.QSRunMainPanel.BackColor = System.Drawing.Color.White;
            this.QSRunMainPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.QSRunMainPanel.Controls.Add(this.splitContainer1);
            this.QSRunMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QSRunMainPanel.Location = new System.Drawing.Point(0, 0);
            this.QSRunMainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.QSRunMainPanel.Name = "QSRunMainPanel";
            this.QSRunMainPanel.Size = new System.Drawing.Size(1112, 211);
            this.QSRunMainPanel.TabIndex = 27;
            this.QSRunMainPanel.TabStop = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanelRunTopLeft);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.qsMiniPlateCtrl1);
            this.splitContainer1.Panel2MinSize = 500;
            this.splitContainer1.Size = new System.Drawing.Size(1112, 211);
            this.splitContainer1.SplitterDistance = 548;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanelRunTopLeft
            // 
            this.tableLayoutPanelRunTopLeft.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelRunTopLeft.ColumnCount = 1;
            this.tableLayoutPanelRunTopLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRunTopLeft.Controls.Add(this.panelRunTopLeftFilename, 0, 0);
            this.tableLayoutPanelRunTopLeft.Controls.Add(this.richTextBoxWellStats, 0, 1);
            this.tableLayoutPanelRunTopLeft.Controls.Add(this.buttonSwitch, 0, 2);
            this.tableLayoutPanelRunTopLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRunTopLeft.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelRunTopLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelRunTopLeft.Name = "tableLayoutPanelRunTopLeft";
            this.tableLayoutPanelRunTopLeft.RowCount = 3;
            this.tableLayoutPanelRunTopLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelRunTopLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRunTopLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelRunTopLeft.Size = new System.Drawing.Size(548, 211);
            this.tableLayoutPanelRunTopLeft.TabIndex = 29;
            // 
            // panelRunTopLeftFilename
            // 
            this.panelRunTopLeftFilename.BackColor = System.Drawing.Color.White;
            this.panelRunTopLeftFilename.Controls.Add(this.labelTableName);
            this.panelRunTopLeftFilename.Controls.Add(this.borderlessButtonShowLogs);
            this.panelRunTopLeftFilename.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRunTopLeftFilename.Location = new System.Drawing.Point(0, 0);
            this.panelRunTopLeftFilename.Margin = new System.Windows.Forms.Padding(0);
            this.panelRunTopLeftFilename.Name = "panelRunTopLeftFilename";
            this.panelRunTopLeftFilename.Size = new System.Drawing.Size(548, 23);
            this.panelRunTopLeftFilename.TabIndex = 0;
            // 
            // labelTableName
            // 
            this.labelTableName.AutoSize = true;
            this.labelTableName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTableName.Location = new System.Drawing.Point(0, 4);
            this.labelTableName.Margin = new System.Windows.Forms.Padding(0);
            this.labelTableName.Name = "labelTableName";
            this.labelTableName.Size = new System.Drawing.Size(34, 16);
            this.labelTableName.TabIndex = 6;
            this.labelTableName.Text = "QLB";
            this.labelTableName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // borderlessButtonShowLogs
            // 
            this.borderlessButtonShowLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.borderlessButtonShowLogs.Enabled = false;
            this.borderlessButtonShowLogs.FlatAppearance.BorderSize = 0;
            this.borderlessButtonShowLogs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonShowLogs.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonShowLogs.Location = new System.Drawing.Point(471, 0);
            this.borderlessButtonShowLogs.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonShowLogs.Name = "borderlessButtonShowLogs";
            this.borderlessButtonShowLogs.Size = new System.Drawing.Size(77, 23);
            this.borderlessButtonShowLogs.TabIndex = 26;
            this.borderlessButtonShowLogs.Text = "Show Logs";
            this.borderlessButtonShowLogs.UseVisualStyleBackColor = true;
            this.borderlessButtonShowLogs.Visible = false;
            this.borderlessButtonShowLogs.Click += new System.EventHandler(this.borderlessButtonShowLogs_Click);
            // 
            // richTextBoxWellStats
            // 
            this.richTextBoxWellStats.BackColor = System.Drawing.Color.White;
            this.richTextBoxWellStats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxWellStats.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.richTextBoxWellStats.Location = new System.Drawing.Point(0, 23);
            this.richTextBoxWellStats.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxWellStats.Name = "richTextBoxWellStats";
            this.richTextBoxWellStats.ReadOnly = true;
            this.richTextBoxWellStats.Size = new System.Drawing.Size(548, 165);
            this.richTextBoxWellStats.TabIndex = 32;
            this.richTextBoxWellStats.Text = "";
            this.richTextBoxWellStats.WordWrap = false;
            // 
            // buttonSwitch
            // 
            this.buttonSwitch.FlatAppearance.BorderSize = 0;
            this.buttonSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSwitch.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonSwitch.Location = new System.Drawing.Point(0, 188);
            this.buttonSwitch.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSwitch.Name = "buttonSwitch";
            this.buttonSwitch.Size = new System.Drawing.Size(77, 23);
            this.buttonSwitch.TabIndex = 24;
            this.buttonSwitch.Text = "Switch";
            this.buttonSwitch.UseVisualStyleBackColor = true;
            this.buttonSwitch.Click += new System.EventHandler(this.buttonSwitch_Click);
            // 
            // qsMiniPlateCtrl1
            // 
            this.qsMiniPlateCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.qsMiniPlateCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsMiniPlateCtrl1.Location = new System.Drawing.Point(0, 0);
            this.qsMiniPlateCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.qsMiniPlateCtrl1.Name = "qsMiniPlateCtrl1";
            this.qsMiniPlateCtrl1.Size = new System.Drawing.Size(560, 211);
            this.qsMiniPlateCtrl1.TabIndex = 0;
            // 
            // buttonSwitchToLargeCharts
            // 
            this.buttonSwitchToLargeCharts.Location = new System.Drawing.Point(37, 33);
            this.buttonSwitchToLargeCharts.Name = "buttonSwitchToLargeCharts";
            this.buttonSwitchToLargeCharts.Size = new System.Drawing.Size(75, 23);
            this.buttonSwitchToLargeCharts.TabIndex = 28;
            this.buttonSwitchToLargeCharts.Text = "Switch";
            this.buttonSwitchToLargeCharts.UseVisualStyleBackColor = true;
            // 
            // QSRunTableCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.QSRunMainPanel);
            this.Controls.Add(this.buttonSwitchToLargeCharts);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QSRunTableCtrl";
            this.Size = new System.Drawing.Size(1112, 211);
            this.QSRunMainPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanelRunTopLeft.ResumeLayout(false);
            this.panelRunTopLeftFilename.ResumeLayout(false);
            this.panelRunTopLeftFilename.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Panel QSRunMainPanel;
        private BorderlessButton buttonSwitch;
        public System.Windows.Forms.Label labelTableName;
        private BorderlessButton buttonSwitchToLargeCharts;
        private System.Windows.Forms.ToolTip toolTip1;
        private BorderlessButton borderlessButtonShowLogs;
        private System.Windows.Forms.RichTextBox richTextBoxWellStats;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelRunTopLeftFilename;
        private global::TableLayoutPanel tableLayoutPanelRunTopLeft;
        public QSMiniPlateCtrl qsMiniPlateCtrl1;
    }
}
