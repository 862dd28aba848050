namespace ZenraBex
{
    partial class QSPlateCtrl
    {
        #region Component Designer generated code

        private void InitializeComponentPart5()
        {
            this.buttonPlateSelectAllA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPlateSelectAllA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlateSelectAllA.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonPlateSelectAllA.Location = new System.Drawing.Point(1, 30);
            this.buttonPlateSelectAllA.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlateSelectAllA.Name = "buttonPlateSelectAllA";
            this.buttonPlateSelectAllA.Size = new System.Drawing.Size(30, 96);
            this.buttonPlateSelectAllA.TabIndex = 13;
            this.buttonPlateSelectAllA.Text = "A";
            this.buttonPlateSelectAllA.UseVisualStyleBackColor = false;
            this.buttonPlateSelectAllA.DoubleClick += new System.EventHandler(this.buttonPlateSelectAllA_DoubleClick);
            this.buttonPlateSelectAllA.Click += new System.EventHandler(this.buttonPlateSelectAllA_Click);
            this.buttonPlateSelectAllA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllA_MouseDown);
            this.buttonPlateSelectAllA.MouseHover += new System.EventHandler(this.buttonPlateSelectAllA_MouseHover);
            this.buttonPlateSelectAllA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllA_MouseMove);
            this.buttonPlateSelectAllA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllA_MouseUp);
            // 
            // buttonPlateSelectAllB
            // 
            this.buttonPlateSelectAllB.AutoSize = true;
            this.buttonPlateSelectAllB.BackColor = System.Drawing.Color.White;
            this.buttonPlateSelectAllB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPlateSelectAllB.FlatAppearance.BorderSize = 0;
            this.buttonPlateSelectAllB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPlateSelectAllB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlateSelectAllB.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonPlateSelectAllB.Location = new System.Drawing.Point(1, 127);
            this.buttonPlateSelectAllB.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlateSelectAllB.Name = "buttonPlateSelectAllB";
            this.buttonPlateSelectAllB.Size = new System.Drawing.Size(30, 96);
            this.buttonPlateSelectAllB.TabIndex = 14;
            this.buttonPlateSelectAllB.Text = "B";
            this.buttonPlateSelectAllB.UseVisualStyleBackColor = false;
            this.buttonPlateSelectAllB.DoubleClick += new System.EventHandler(this.buttonPlateSelectAllB_DoubleClick);
            this.buttonPlateSelectAllB.Click += new System.EventHandler(this.buttonPlateSelectAllB_Click);
            this.buttonPlateSelectAllB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllB_MouseDown);
            this.buttonPlateSelectAllB.MouseHover += new System.EventHandler(this.buttonPlateSelectAllB_MouseHover);
            this.buttonPlateSelectAllB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllB_MouseMove);
            this.buttonPlateSelectAllB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllB_MouseUp);
            // 
            // buttonPlateSelectAllC
            // 
            this.buttonPlateSelectAllC.AutoSize = true;
            this.buttonPlateSelectAllC.BackColor = System.Drawing.Color.White;
            this.buttonPlateSelectAllC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPlateSelectAllC.FlatAppearance.BorderSize = 0;
            this.buttonPlateSelectAllC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPlateSelectAllC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlateSelectAllC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonPlateSelectAllC.Location = new System.Drawing.Point(1, 224);
            this.buttonPlateSelectAllC.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlateSelectAllC.Name = "buttonPlateSelectAllC";
            this.buttonPlateSelectAllC.Size = new System.Drawing.Size(30, 96);
            this.buttonPlateSelectAllC.TabIndex = 15;
            this.buttonPlateSelectAllC.Text = "C";
            this.buttonPlateSelectAllC.UseVisualStyleBackColor = false;
            this.buttonPlateSelectAllC.DoubleClick += new System.EventHandler(this.buttonPlateSelectAllC_DoubleClick);
            this.buttonPlateSelectAllC.Click += new System.EventHandler(this.buttonPlateSelectAllC_Click);
            this.buttonPlateSelectAllC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllC_MouseDown);
            this.buttonPlateSelectAllC.MouseHover += new System.EventHandler(this.buttonPlateSelectAllC_MouseHover);
            this.buttonPlateSelectAllC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllC_MouseMove);
            this.buttonPlateSelectAllC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllC_MouseUp);
            // 
            // buttonPlateSelectAllD
            // 
            this.buttonPlateSelectAllD.AutoSize = true;
            this.buttonPlateSelectAllD.BackColor = System.Drawing.Color.White;
            this.buttonPlateSelectAllD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPlateSelectAllD.FlatAppearance.BorderSize = 0;
            this.buttonPlateSelectAllD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPlateSelectAllD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlateSelectAllD.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonPlateSelectAllD.Location = new System.Drawing.Point(1, 321);
            this.buttonPlateSelectAllD.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlateSelectAllD.Name = "buttonPlateSelectAllD";
            this.buttonPlateSelectAllD.Size = new System.Drawing.Size(30, 96);
            this.buttonPlateSelectAllD.TabIndex = 16;
            this.buttonPlateSelectAllD.Text = "D";
            this.buttonPlateSelectAllD.UseVisualStyleBackColor = false;
            this.buttonPlateSelectAllD.DoubleClick += new System.EventHandler(this.buttonPlateSelectAllD_DoubleClick);
            this.buttonPlateSelectAllD.Click += new System.EventHandler(this.buttonPlateSelectAllD_Click);
            this.buttonPlateSelectAllD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllD_MouseDown);
            this.buttonPlateSelectAllD.MouseHover += new System.EventHandler(this.buttonPlateSelectAllD_MouseHover);
            this.buttonPlateSelectAllD.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllD_MouseMove);
            this.buttonPlateSelectAllD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllD_MouseUp);
            // 
            // buttonPlateSelectAllE
            // 
            this.buttonPlateSelectAllE.AutoSize = true;
            this.buttonPlateSelectAllE.BackColor = System.Drawing.Color.White;
            this.buttonPlateSelectAllE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPlateSelectAllE.FlatAppearance.BorderSize = 0;
            this.buttonPlateSelectAllE.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPlateSelectAllE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonPlateSelectAllE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlateSelectAllE.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonPlateSelectAllE.Location = new System.Drawing.Point(1, 418);
            this.buttonPlateSelectAllE.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlateSelectAllE.Name = "buttonPlateSelectAllE";
            this.buttonPlateSelectAllE.Size = new System.Drawing.Size(30, 96);
            this.buttonPlateSelectAllE.TabIndex = 17;
            this.buttonPlateSelectAllE.Text = "E";
            this.buttonPlateSelectAllE.UseVisualStyleBackColor = false;
            this.buttonPlateSelectAllE.DoubleClick += new System.EventHandler(this.buttonPlateSelectAllE_DoubleClick);
            this.buttonPlateSelectAllE.Click += new System.EventHandler(this.buttonPlateSelectAllE_Click);
            this.buttonPlateSelectAllE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllE_MouseDown);
            this.buttonPlateSelectAllE.MouseHover += new System.EventHandler(this.buttonPlateSelectAllE_MouseHover);
            this.buttonPlateSelectAllE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllE_MouseMove);
            this.buttonPlateSelectAllE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllE_MouseUp);
            // 
            // buttonPlateSelectAllF
            // 
            this.buttonPlateSelectAllF.AutoSize = true;
            this.buttonPlateSelectAllF.BackColor = System.Drawing.Color.White;
            this.buttonPlateSelectAllF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPlateSelectAllF.FlatAppearance.BorderSize = 0;
            this.buttonPlateSelectAllF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPlateSelectAllF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlateSelectAllF.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonPlateSelectAllF.Location = new System.Drawing.Point(1, 515);
            this.buttonPlateSelectAllF.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlateSelectAllF.Name = "buttonPlateSelectAllF";
            this.buttonPlateSelectAllF.Size = new System.Drawing.Size(30, 96);
            this.buttonPlateSelectAllF.TabIndex = 18;
            this.buttonPlateSelectAllF.Text = "F";
            this.buttonPlateSelectAllF.UseVisualStyleBackColor = false;
            this.buttonPlateSelectAllF.DoubleClick += new System.EventHandler(this.buttonPlateSelectAllF_DoubleClick);
            this.buttonPlateSelectAllF.Click += new System.EventHandler(this.buttonPlateSelectAllF_Click);
            this.buttonPlateSelectAllF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllF_MouseDown);
            this.buttonPlateSelectAllF.MouseHover += new System.EventHandler(this.buttonPlateSelectAllF_MouseHover);
            this.buttonPlateSelectAllF.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllF_MouseMove);
            this.buttonPlateSelectAllF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllF_MouseUp);
            // 
            // buttonPlateSelectAllG
            // 
            this.buttonPlateSelectAllG.AutoSize = true;
            this.buttonPlateSelectAllG.BackColor = System.Drawing.Color.White;
            this.buttonPlateSelectAllG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPlateSelectAllG.FlatAppearance.BorderSize = 0;
            this.buttonPlateSelectAllG.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPlateSelectAllG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlateSelectAllG.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonPlateSelectAllG.Location = new System.Drawing.Point(1, 612);
            this.buttonPlateSelectAllG.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlateSelectAllG.Name = "buttonPlateSelectAllG";
            this.buttonPlateSelectAllG.Size = new System.Drawing.Size(30, 96);
            this.buttonPlateSelectAllG.TabIndex = 19;
            this.buttonPlateSelectAllG.Text = "G";
            this.buttonPlateSelectAllG.UseVisualStyleBackColor = false;
            this.buttonPlateSelectAllG.DoubleClick += new System.EventHandler(this.buttonPlateSelectAllG_DoubleClick);
            this.buttonPlateSelectAllG.Click += new System.EventHandler(this.buttonPlateSelectAllG_Click);
            this.buttonPlateSelectAllG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllG_MouseDown);
            this.buttonPlateSelectAllG.MouseHover += new System.EventHandler(this.buttonPlateSelectAllG_MouseHover);
            this.buttonPlateSelectAllG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllG_MouseMove);
            this.buttonPlateSelectAllG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllG_MouseUp);
            // 
            // buttonPlateSelectAllH
            // 
            this.buttonPlateSelectAllH.AutoSize = true;
            this.buttonPlateSelectAllH.BackColor = System.Drawing.Color.White;
            this.buttonPlateSelectAllH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPlateSelectAllH.FlatAppearance.BorderSize = 0;
            this.buttonPlateSelectAllH.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPlateSelectAllH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlateSelectAllH.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonPlateSelectAllH.Location = new System.Drawing.Point(1, 709);
            this.buttonPlateSelectAllH.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlateSelectAllH.Name = "buttonPlateSelectAllH";
            this.buttonPlateSelectAllH.Size = new System.Drawing.Size(30, 103);
            this.buttonPlateSelectAllH.TabIndex = 20;
            this.buttonPlateSelectAllH.Text = "H";
            this.buttonPlateSelectAllH.UseVisualStyleBackColor = false;
            this.buttonPlateSelectAllH.DoubleClick += new System.EventHandler(this.buttonPlateSelectAllH_DoubleClick);
            this.buttonPlateSelectAllH.Click += new System.EventHandler(this.buttonPlateSelectAllH_Click);
            this.buttonPlateSelectAllH.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllH_MouseDown);
            this.buttonPlateSelectAllH.MouseHover += new System.EventHandler(this.buttonPlateSelectAllH_MouseHover);
            this.buttonPlateSelectAllH.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllH_MouseMove);
            this.buttonPlateSelectAllH.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPlateSelectAllH_MouseUp);
            // 
            // QSPlateCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTable);
            this.Name = "QSPlateCtrl";
            this.Size = new System.Drawing.Size(1237, 813);
            this.SizeChanged += new System.EventHandler(this.QSPlateCtrl_SizeChanged);
            this.panelTable.ResumeLayout(false);
            this.tableLayoutPanelPlateLayoutData.ResumeLayout(false);
            this.tableLayoutPanelPlateLayoutData.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
