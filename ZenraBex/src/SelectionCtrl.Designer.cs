namespace ZenraBex
{
    public partial class SelectionCtrl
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
            this.panelMain = new System.Windows.Forms.Panel();
            this.pictureBoxTransform_Tool = new System.Windows.Forms.PictureBox();
            this.pictureBoxDelete = new System.Windows.Forms.PictureBox();
            this.pictureBoxEllipse = new System.Windows.Forms.PictureBox();
            this.pictureBoxLasso = new System.Windows.Forms.PictureBox();
            this.pictureBoxPolygon = new System.Windows.Forms.PictureBox();
            this.pictureBoxSpiderLines_Tool = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTransform_Tool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEllipse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLasso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPolygon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpiderLines_Tool)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.pictureBoxTransform_Tool);
            this.panelMain.Controls.Add(this.pictureBoxDelete);
            this.panelMain.Controls.Add(this.pictureBoxEllipse);
            this.panelMain.Controls.Add(this.pictureBoxLasso);
            this.panelMain.Controls.Add(this.pictureBoxPolygon);
            this.panelMain.Controls.Add(this.pictureBoxSpiderLines_Tool);
            this.panelMain.Controls.Add(this.labelTitle);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(193, 56);
            this.panelMain.TabIndex = 0;
            // 
            // pictureBoxTransform_Tool
            // 
            this.pictureBoxTransform_Tool.BackgroundImage = global::ZenraBex.Properties.Resources.SelectionToolEllipse;
            this.pictureBoxTransform_Tool.Location = new System.Drawing.Point(124, 16);
            this.pictureBoxTransform_Tool.Name = "pictureBoxTransform_Tool";
            this.pictureBoxTransform_Tool.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxTransform_Tool.TabIndex = 8;
            this.pictureBoxTransform_Tool.TabStop = false;
            this.pictureBoxTransform_Tool.Click += new System.EventHandler(this.pictureBoxTransform_Tool_Click);
            // 
            // pictureBoxDelete
            // 
            this.pictureBoxDelete.BackgroundImage = global::ZenraBex.Properties.Resources.SelectionToolEllipse;
            this.pictureBoxDelete.Location = new System.Drawing.Point(151, 16);
            this.pictureBoxDelete.Name = "pictureBoxDelete";
            this.pictureBoxDelete.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxDelete.TabIndex = 6;
            this.pictureBoxDelete.TabStop = false;
            this.pictureBoxDelete.Click += new System.EventHandler(this.pictureBoxDelete_Click);
            // 
            // pictureBoxEllipse
            // 
            this.pictureBoxEllipse.BackgroundImage = global::ZenraBex.Properties.Resources.SelectionToolEllipse;
            this.pictureBoxEllipse.Location = new System.Drawing.Point(94, 16);
            this.pictureBoxEllipse.Name = "pictureBoxEllipse";
            this.pictureBoxEllipse.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxEllipse.TabIndex = 5;
            this.pictureBoxEllipse.TabStop = false;
            this.pictureBoxEllipse.Click += new System.EventHandler(this.pictureBoxEllipse_Click);
            // 
            // pictureBoxLasso
            // 
            this.pictureBoxLasso.BackgroundImage = global::ZenraBex.Properties.Resources.SelectionToolLasso;
            this.pictureBoxLasso.Location = new System.Drawing.Point(64, 16);
            this.pictureBoxLasso.Name = "pictureBoxLasso";
            this.pictureBoxLasso.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLasso.TabIndex = 4;
            this.pictureBoxLasso.TabStop = false;
            this.pictureBoxLasso.Click += new System.EventHandler(this.pictureBoxLasso_Click);
            // 
            // pictureBoxPolygon
            // 
            this.pictureBoxPolygon.BackgroundImage = global::ZenraBex.Properties.Resources.SelectionToolPolygon;
            this.pictureBoxPolygon.Location = new System.Drawing.Point(34, 16);
            this.pictureBoxPolygon.Name = "pictureBoxPolygon";
            this.pictureBoxPolygon.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxPolygon.TabIndex = 3;
            this.pictureBoxPolygon.TabStop = false;
            this.pictureBoxPolygon.Click += new System.EventHandler(this.pictureBoxPolygon_Click);
            // 
            // pictureBoxSpiderLines_Tool
            // 
            this.pictureBoxSpiderLines_Tool.Location = new System.Drawing.Point(4, 16);
            this.pictureBoxSpiderLines_Tool.Name = "pictureBoxSpiderLines_Tool";
            this.pictureBoxSpiderLines_Tool.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSpiderLines_Tool.TabIndex = 2;
            this.pictureBoxSpiderLines_Tool.TabStop = false;
            this.pictureBoxSpiderLines_Tool.Click += new System.EventHandler(this.pictureBoxSpiderLines_Tool_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(83, 13);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "Selection Tools:";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SelectionCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Name = "SelectionCtrl";
            this.Size = new System.Drawing.Size(193, 56);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTransform_Tool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEllipse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLasso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPolygon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpiderLines_Tool)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel                           panelMain;

        private System.Windows.Forms.PictureBox pictureBoxPolygon;
        private System.Windows.Forms.Label       labelTitle;
        private System.Windows.Forms.PictureBox pictureBoxEllipse;
        private System.Windows.Forms.PictureBox pictureBoxLasso;
        private System.Windows.Forms.PictureBox pictureBoxDelete;
        private System.Windows.Forms.PictureBox pictureBoxTransform_Tool;
        private System.Windows.Forms.PictureBox pictureBoxSpiderLines_Tool;
    }
}
