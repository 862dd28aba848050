namespace ZenraBex
{
    partial class ManualClusteringCtrl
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonThreshold = new ZenraBex.TextBorderlessButton();
            this.buttonLasso = new ZenraBex.TextBorderlessButton();
            this.buttonPolygon = new ZenraBex.TextBorderlessButton();
            this.buttonEllipse = new ZenraBex.TextBorderlessButton();
            this.buttonNegNeg = new ZenraBex.TextBorderlessButton();
            this.buttonPosNeg = new ZenraBex.TextBorderlessButton();
            this.buttonPosPos = new ZenraBex.TextBorderlessButton();
            this.buttonNegPos = new ZenraBex.TextBorderlessButton();
            this.buttonAuto = new ZenraBex.BorderlessButton();
            this.buttonUndo = new ZenraBex.BorderlessButton();
            this.buttonRedo = new ZenraBex.BorderlessButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonThreshold
            // 
            this.buttonThreshold.Margin = new System.Windows.Forms.Padding(1);
            this.buttonThreshold.Name = "buttonThreshold";
            this.buttonThreshold.Size = new System.Drawing.Size(62, 18);
            this.buttonThreshold.TabIndex = 0;
            this.buttonThreshold.Text = "Threshold";
            this.toolTip1.SetToolTip(this.buttonThreshold, "Set thresholds by clicking on the chart");
            this.buttonThreshold.CheckedChanged += new System.EventHandler(this.buttonMode_CheckedChanged);
            // 
            // buttonLasso
            // 
            this.buttonLasso.Margin = new System.Windows.Forms.Padding(1);
            this.buttonLasso.Name = "buttonLasso";
            this.buttonLasso.Size = new System.Drawing.Size(42, 18);
            this.buttonLasso.Text = "Lasso";
            this.buttonLasso.TabIndex = 1;
            this.buttonLasso.Image = global::ZenraBex.Properties.Resources.SelectionToolLasso;
            this.toolTip1.SetToolTip(this.buttonLasso, "Lasso: drag around the droplets");
            this.buttonLasso.CheckedChanged += new System.EventHandler(this.buttonMode_CheckedChanged);
            // 
            // buttonPolygon
            // 
            this.buttonPolygon.Margin = new System.Windows.Forms.Padding(1);
            this.buttonPolygon.Name = "buttonPolygon";
            this.buttonPolygon.Size = new System.Drawing.Size(54, 18);
            this.buttonPolygon.Text = "Polygon";
            this.buttonPolygon.TabIndex = 2;
            this.buttonPolygon.Image = global::ZenraBex.Properties.Resources.SelectionToolPolygon;
            this.toolTip1.SetToolTip(this.buttonPolygon, "Polygon: click the corners, double-click to close");
            this.buttonPolygon.CheckedChanged += new System.EventHandler(this.buttonMode_CheckedChanged);
            // 
            // buttonEllipse
            // 
            this.buttonEllipse.Margin = new System.Windows.Forms.Padding(1);
            this.buttonEllipse.Name = "buttonEllipse";
            this.buttonEllipse.Size = new System.Drawing.Size(50, 18);
            this.buttonEllipse.Text = "Ellipse";
            this.buttonEllipse.TabIndex = 3;
            this.buttonEllipse.Image = global::ZenraBex.Properties.Resources.SelectionToolEllipse;
            this.toolTip1.SetToolTip(this.buttonEllipse, "Ellipse: drag across the droplets");
            this.buttonEllipse.CheckedChanged += new System.EventHandler(this.buttonMode_CheckedChanged);
            // 
            // buttonNegNeg
            // 
            this.buttonNegNeg.Margin = new System.Windows.Forms.Padding(1);
            this.buttonNegNeg.Name = "buttonNegNeg";
            this.buttonNegNeg.Size = new System.Drawing.Size(52, 18);
            this.buttonNegNeg.TabIndex = 4;
            this.buttonNegNeg.Text = "1- 2-";
            this.toolTip1.SetToolTip(this.buttonNegNeg, "Assign drawn droplets to Ch1-Ch2-");
            this.buttonNegNeg.CheckedChanged += new System.EventHandler(this.buttonDropletType_CheckedChanged);
            // 
            // buttonPosNeg
            // 
            this.buttonPosNeg.Margin = new System.Windows.Forms.Padding(1);
            this.buttonPosNeg.Name = "buttonPosNeg";
            this.buttonPosNeg.Size = new System.Drawing.Size(52, 18);
            this.buttonPosNeg.TabIndex = 5;
            this.buttonPosNeg.Text = "1+ 2-";
            this.toolTip1.SetToolTip(this.buttonPosNeg, "Assign drawn droplets to Ch1+Ch2-");
            this.buttonPosNeg.CheckedChanged += new System.EventHandler(this.buttonDropletType_CheckedChanged);
            // 
            // buttonPosPos
            // 
            this.buttonPosPos.Margin = new System.Windows.Forms.Padding(1);
            this.buttonPosPos.Name = "buttonPosPos";
            this.buttonPosPos.Size = new System.Drawing.Size(52, 18);
            this.buttonPosPos.TabIndex = 6;
            this.buttonPosPos.Text = "1+ 2+";
            this.toolTip1.SetToolTip(this.buttonPosPos, "Assign drawn droplets to Ch1+Ch2+");
            this.buttonPosPos.CheckedChanged += new System.EventHandler(this.buttonDropletType_CheckedChanged);
            // 
            // buttonNegPos
            // 
            this.buttonNegPos.Margin = new System.Windows.Forms.Padding(1);
            this.buttonNegPos.Name = "buttonNegPos";
            this.buttonNegPos.Size = new System.Drawing.Size(52, 18);
            this.buttonNegPos.TabIndex = 7;
            this.buttonNegPos.Text = "1- 2+";
            this.toolTip1.SetToolTip(this.buttonNegPos, "Assign drawn droplets to Ch1-Ch2+");
            this.buttonNegPos.CheckedChanged += new System.EventHandler(this.buttonDropletType_CheckedChanged);
            // 
            // buttonAuto
            // 
            this.buttonAuto.Margin = new System.Windows.Forms.Padding(1);
            this.buttonAuto.Name = "buttonAuto";
            this.buttonAuto.Size = new System.Drawing.Size(34, 22);
            this.buttonAuto.Style = ZenraBex.BorderlessButton.ButtonStyle.Bordered;
            this.buttonAuto.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            this.buttonAuto.TabIndex = 8;
            this.buttonAuto.Text = "Auto";
            this.toolTip1.SetToolTip(this.buttonAuto, "Auto analyze the selected wells");
            this.buttonAuto.Click += new System.EventHandler(this.buttonAuto_Click);
            // 
            // buttonUndo
            // 
            this.buttonUndo.Margin = new System.Windows.Forms.Padding(1);
            this.buttonUndo.Name = "buttonUndo";
            this.buttonUndo.Size = new System.Drawing.Size(34, 22);
            this.buttonUndo.Style = ZenraBex.BorderlessButton.ButtonStyle.Bordered;
            this.buttonUndo.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            this.buttonUndo.TabIndex = 9;
            this.buttonUndo.Text = "Undo";
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // buttonRedo
            // 
            this.buttonRedo.Margin = new System.Windows.Forms.Padding(1);
            this.buttonRedo.Name = "buttonRedo";
            this.buttonRedo.Size = new System.Drawing.Size(34, 22);
            this.buttonRedo.Style = ZenraBex.BorderlessButton.ButtonStyle.Bordered;
            this.buttonRedo.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            this.buttonRedo.TabIndex = 10;
            this.buttonRedo.Text = "Redo";
            this.buttonRedo.Click += new System.EventHandler(this.buttonRedo_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Controls.Add(this.buttonThreshold);
            this.flowLayoutPanel1.Controls.Add(this.buttonLasso);
            this.flowLayoutPanel1.Controls.Add(this.buttonPolygon);
            this.flowLayoutPanel1.Controls.Add(this.buttonEllipse);
            this.flowLayoutPanel1.Controls.Add(this.buttonNegNeg);
            this.flowLayoutPanel1.Controls.Add(this.buttonPosNeg);
            this.flowLayoutPanel1.Controls.Add(this.buttonPosPos);
            this.flowLayoutPanel1.Controls.Add(this.buttonNegPos);
            this.flowLayoutPanel1.Controls.Add(this.buttonAuto);
            this.flowLayoutPanel1.Controls.Add(this.buttonUndo);
            this.flowLayoutPanel1.Controls.Add(this.buttonRedo);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // ManualClusteringCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ManualClusteringCtrl";
            this.Size = new System.Drawing.Size(108, 106);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private TextBorderlessButton buttonThreshold;
        private TextBorderlessButton buttonLasso;
        private TextBorderlessButton buttonPolygon;
        private TextBorderlessButton buttonEllipse;
        private TextBorderlessButton buttonNegNeg;
        private TextBorderlessButton buttonPosNeg;
        private TextBorderlessButton buttonPosPos;
        private TextBorderlessButton buttonNegPos;
        private BorderlessButton buttonAuto;
        private BorderlessButton buttonUndo;
        private BorderlessButton buttonRedo;
    }
}
