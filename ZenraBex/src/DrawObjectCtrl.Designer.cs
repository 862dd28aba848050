namespace ZenraBex
{
    partial class DrawObjectCtrl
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
            this.drawObjectToolBox = new ZenraBex.DrawObjectToolBox();
            this.drawObjectCanvas = new ZenraBex.DrawObjectCanvas();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // drawObjectToolBox
            // 
            this.drawObjectToolBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.drawObjectToolBox.Location = new System.Drawing.Point(689, 0);
            this.drawObjectToolBox.Margin = new System.Windows.Forms.Padding(0);
            this.drawObjectToolBox.Name = "drawObjectToolBox";
            this.drawObjectToolBox.Size = new System.Drawing.Size(173, 414);
            this.drawObjectToolBox.TabIndex = 2;
            this.drawObjectToolBox.Visible = false;
            // 
            // drawObjectCanvas
            // 
            this.drawObjectCanvas.A4 = true;
            this.drawObjectCanvas.AllowDrop = true;
            this.drawObjectCanvas.BackColor = System.Drawing.Color.Transparent;
            this.drawObjectCanvas.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
            this.drawObjectCanvas.dx = 0;
            this.drawObjectCanvas.dy = 0;
            this.drawObjectCanvas.ForeColor = System.Drawing.Color.Transparent;
            this.drawObjectCanvas.gridSize = 0;
            this.drawObjectCanvas.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            this.drawObjectCanvas.Location = new System.Drawing.Point(35, 23);
            this.drawObjectCanvas.Margin = new System.Windows.Forms.Padding(0);
            this.drawObjectCanvas.Name = "drawObjectCanvas";
            this.drawObjectCanvas.ShowDebug = false;
            this.drawObjectCanvas.Size = new System.Drawing.Size(449, 466);
            this.drawObjectCanvas.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.drawObjectCanvas.TabIndex = 1;
            this.drawObjectCanvas.TabStop = false;
            this.drawObjectCanvas.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.drawObjectCanvas.Visible = false;
            this.drawObjectCanvas.Zoom = 1F;
            // 
            // DrawObjectCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.drawObjectToolBox);
            this.Controls.Add(this.drawObjectCanvas);
            this.DoubleBuffered = true;
            this.Name = "DrawObjectCtrl";
            this.Size = new System.Drawing.Size(865, 510);
            this.ResumeLayout(false);
        }

        #endregion

        public QSChart chart;
        public QSZedChart qsZedChart;
        public DrawObjectCanvas drawObjectCanvas;
        public DrawObjectToolBox drawObjectToolBox;
        private System.Windows.Forms.ToolTip toolTip1;
        public MainForm.ChartType _chartType = MainForm.ChartType.NONE;
    }
}
