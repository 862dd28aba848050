namespace ZenraBex
{
    partial class QSAnalyzeTableCtrl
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
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn5 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn6 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn7 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn8 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxTableAltSeq = new System.Windows.Forms.ComboBox();
            this.comboBoxTableChannel = new System.Windows.Forms.ComboBox();
            this.buttonSwitchToLargeCharts = new ZenraBex.BorderlessButton();
            this.borderlessButtonExportData = new ZenraBex.BorderlessButton();
            this.borderlessButtonExportPDFData = new ZenraBex.BorderlessButton();
            this.comboBoxTableMergedSingleBoth = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(206, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(36, 23);
            label1.TabIndex = 39;
            label1.Text = "Fn:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(82, 3);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(45, 23);
            label3.TabIndex = 38;
            label3.Text = "Seq:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(331, 3);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(83, 23);
            label2.TabIndex = 37;
            label2.Text = "Channel:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.PapayaWhip;
            this.panel1.Controls.Add(this.comboBoxTableAltSeq);
            this.panel1.Controls.Add(this.comboBoxTableChannel);
            this.panel1.Controls.Add(this.buttonSwitchToLargeCharts);
            this.panel1.Controls.Add(this.borderlessButtonExportData);
            this.panel1.Controls.Add(this.borderlessButtonExportPDFData);
            this.panel1.Controls.Add(label1);
            this.panel1.Controls.Add(label3);
            this.panel1.Controls.Add(label2);
            this.panel1.Controls.Add(this.comboBoxTableMergedSingleBoth);
            this.panel1.Location = new System.Drawing.Point(549, 166);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(660, 30);
            this.panel1.TabIndex = 77;
            // 
            // comboBoxTableAltSeq
            // 
            this.comboBoxTableAltSeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTableAltSeq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTableAltSeq.FormattingEnabled = true;
            this.comboBoxTableAltSeq.Location = new System.Drawing.Point(248, 2);
            this.comboBoxTableAltSeq.Name = "comboBoxTableAltSeq";
            this.comboBoxTableAltSeq.Size = new System.Drawing.Size(68, 27);
            this.comboBoxTableAltSeq.TabIndex = 43;
            this.comboBoxTableAltSeq.Visible = false;
            // 
            // comboBoxTableChannel
            // 
            this.comboBoxTableChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTableChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTableChannel.FormattingEnabled = true;
            this.comboBoxTableChannel.Location = new System.Drawing.Point(414, 2);
            this.comboBoxTableChannel.Name = "comboBoxTableChannel";
            this.comboBoxTableChannel.Size = new System.Drawing.Size(78, 27);
            this.comboBoxTableChannel.TabIndex = 42;
            this.comboBoxTableChannel.Visible = false;
            // 
            // buttonSwitchToLargeCharts
            // 
            this.buttonSwitchToLargeCharts.BorderColor = System.Drawing.Color.Blue;
            this.buttonSwitchToLargeCharts.Image = global::ZenraBex.Properties.Resources.graph_26x30;
            this.buttonSwitchToLargeCharts.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSwitchToLargeCharts.ImageOffsetY = 2;
            this.buttonSwitchToLargeCharts.Location = new System.Drawing.Point(4, 4);
            this.buttonSwitchToLargeCharts.Name = "buttonSwitchToLargeCharts";
            this.buttonSwitchToLargeCharts.Size = new System.Drawing.Size(50, 50);
            this.buttonSwitchToLargeCharts.Style = ZenraBex.BorderlessButton.ButtonStyle.Bordered;
            this.buttonSwitchToLargeCharts.TabIndex = 47;
            this.buttonSwitchToLargeCharts.Visible = false;
            this.buttonSwitchToLargeCharts.Click += new System.EventHandler(this.buttonSwitchToLargeCharts_Click);
            // 
            // borderlessButtonExportData
            // 
            this.borderlessButtonExportData.BorderColor = System.Drawing.Color.Blue;
            this.borderlessButtonExportData.Location = new System.Drawing.Point(60, 4);
            this.borderlessButtonExportData.Name = "borderlessButtonExportData";
            this.borderlessButtonExportData.Size = new System.Drawing.Size(132, 24);
            this.borderlessButtonExportData.Style = ZenraBex.BorderlessButton.ButtonStyle.Bordered;
            this.borderlessButtonExportData.TabIndex = 48;
            this.borderlessButtonExportData.Text = "Export Results";
            this.borderlessButtonExportData.Visible = false;
            this.borderlessButtonExportData.Click += new System.EventHandler(this.borderlessButtonExportData_Click);
            // 
            // borderlessButtonExportPDFData
            // 
            this.borderlessButtonExportPDFData.BorderColor = System.Drawing.Color.Blue;
            this.borderlessButtonExportPDFData.BorderColorHover = System.Drawing.Color.Orange;
            this.borderlessButtonExportPDFData.Location = new System.Drawing.Point(60, 30);
            this.borderlessButtonExportPDFData.Name = "borderlessButtonExportPDFData";
            this.borderlessButtonExportPDFData.Size = new System.Drawing.Size(132, 22);
            this.borderlessButtonExportPDFData.Style = ZenraBex.BorderlessButton.ButtonStyle.Bordered;
            this.borderlessButtonExportPDFData.TabIndex = 49;
            this.borderlessButtonExportPDFData.Text = "Export to PDF";
            this.borderlessButtonExportPDFData.Visible = false;
            this.borderlessButtonExportPDFData.Click += new System.EventHandler(this.borderlessButton1_Click);
            // 
            // comboBoxTableMergedSingleBoth
            // 
            this.comboBoxTableMergedSingleBoth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTableMergedSingleBoth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTableMergedSingleBoth.FormattingEnabled = true;
            this.comboBoxTableMergedSingleBoth.Location = new System.Drawing.Point(542, 2);
            this.comboBoxTableMergedSingleBoth.Name = "comboBoxTableMergedSingleBoth";
            this.comboBoxTableMergedSingleBoth.Size = new System.Drawing.Size(110, 27);
            this.comboBoxTableMergedSingleBoth.TabIndex = 1;
            this.comboBoxTableMergedSingleBoth.Visible = false;
            // 
            // QSAnalyzeTableCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "QSAnalyzeTableCtrl";
            this.Size = new System.Drawing.Size(1230, 224);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
