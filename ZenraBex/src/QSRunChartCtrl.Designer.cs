namespace ZenraBex
{
    partial class QSRunChartCtrl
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelChartName = new System.Windows.Forms.Label();
            this.labelStats = new System.Windows.Forms.Label();
            this.chartFAM = new ZenraBex.QSChart();
            this.chartFAMHistogram = new ZenraBex.QSChart();
            this.chartVIC = new ZenraBex.QSChart();
            this.chartVICHistogram = new ZenraBex.QSChart();
            ((System.ComponentModel.ISupportInitialize)(this.chartFAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartFAMHistogram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVICHistogram)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // chartFAM
            // 
            this.chartFAM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartFAM.Margin = new System.Windows.Forms.Padding(0);
            this.chartFAM.Name = "chartFAM";
            this.chartFAM.TabIndex = 0;
            this.tableLayoutPanel1.Controls.Add(this.chartFAM, 0, 0);
            // 
            // chartFAMHistogram
            // 
            this.chartFAMHistogram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartFAMHistogram.Margin = new System.Windows.Forms.Padding(0);
            this.chartFAMHistogram.Name = "chartFAMHistogram";
            this.chartFAMHistogram.TabIndex = 1;
            this.tableLayoutPanel1.Controls.Add(this.chartFAMHistogram, 1, 0);
            // 
            // chartVIC
            // 
            this.chartVIC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartVIC.Margin = new System.Windows.Forms.Padding(0);
            this.chartVIC.Name = "chartVIC";
            this.chartVIC.TabIndex = 2;
            this.tableLayoutPanel1.Controls.Add(this.chartVIC, 2, 0);
            // 
            // chartVICHistogram
            // 
            this.chartVICHistogram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartVICHistogram.Margin = new System.Windows.Forms.Padding(0);
            this.chartVICHistogram.Name = "chartVICHistogram";
            this.chartVICHistogram.TabIndex = 3;
            this.tableLayoutPanel1.Controls.Add(this.chartVICHistogram, 3, 0);
            // 
            // labelChartName
            // 
            this.labelChartName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelChartName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelChartName.Name = "labelChartName";
            this.labelChartName.Size = new System.Drawing.Size(800, 18);
            this.labelChartName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStats
            // 
            this.labelStats.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelStats.Name = "labelStats";
            this.labelStats.Size = new System.Drawing.Size(800, 18);
            this.labelStats.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // QSRunChartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.labelChartName);
            this.Controls.Add(this.labelStats);
            this.Name = "QSRunChartCtrl";
            this.Size = new System.Drawing.Size(800, 260);
            ((System.ComponentModel.ISupportInitialize)(this.chartFAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartFAMHistogram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVICHistogram)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.Label labelChartName;
        private System.Windows.Forms.Label labelStats;
        public QSChart chartFAM;
        public QSChart chartFAMHistogram;
        public QSChart chartVIC;
        public QSChart chartVICHistogram;
    }
}
