using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;

namespace ZenraBex
{
    public partial class QSWellEditorForm : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSWellEditorForm));
            System.Windows.Forms.ImageComboItem imageComboItem1 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem2 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem3 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem4 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem5 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem6 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem7 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem8 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem9 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem10 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem11 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem12 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem13 = new System.Windows.Forms.ImageComboItem();
            System.Windows.Forms.ImageComboItem imageComboItem14 = new System.Windows.Forms.ImageComboItem();
            this.FAMTargetImageList = new System.Windows.Forms.ImageList(this.components);
            this.VICTargetImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonOK = new ZenraBex.BorderlessButton();
            this.checkBoxSampleName = new System.Windows.Forms.CheckBox();
            this.buttonApply = new ZenraBex.BorderlessButton();
            this.checkBoxExperimentWellVICType = new System.Windows.Forms.CheckBox();
            this.checkBoxExperimentWellSelectAll = new System.Windows.Forms.CheckBox();
            this.checkBoxExperimentWellFAMType = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new ZenraBex.BorderlessButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelAppliedWell = new System.Windows.Forms.Label();
            this.borderlessButtonApplyToAll = new ZenraBex.BorderlessButton();
            this.comboBoxIncVIC = new System.Windows.Forms.ComboBox();
            this.groupBoxVIC = new System.Windows.Forms.GroupBox();
            this.labelVICType = new System.Windows.Forms.Label();
            this.labelVICAutoInc = new System.Windows.Forms.Label();
            this.TextBoxVIC = new System.Windows.Forms.TextBox();
            this.ExperimentWellVICComboBox = new System.Windows.Forms.ImageCombo();
            this.labelVICName = new System.Windows.Forms.Label();
            this.labelVICApply = new System.Windows.Forms.Label();
            this.checkBoxIncVIC = new System.Windows.Forms.CheckBox();
            this.checkBoxVICTargetName = new System.Windows.Forms.CheckBox();
            this.groupBoxFAM = new System.Windows.Forms.GroupBox();
            this.labelFAMType = new System.Windows.Forms.Label();
            this.labelFAMAutoInc = new System.Windows.Forms.Label();
            this.labelFAMApply = new System.Windows.Forms.Label();
            this.labelFAMName = new System.Windows.Forms.Label();
            this.TextBoxFAM = new System.Windows.Forms.TextBox();
            this.ExperimentWellFAMComboBox = new System.Windows.Forms.ImageCombo();
            this.checkBoxFAMTargetName = new System.Windows.Forms.CheckBox();
            this.checkBoxIncFAM = new System.Windows.Forms.CheckBox();
            this.groupBoxWell = new System.Windows.Forms.GroupBox();
            this.comboBoxWellSuperMix = new System.Windows.Forms.ImageCombo();
            this.checkBoxSuperMix = new System.Windows.Forms.CheckBox();
            this.labelWellSuperMix = new System.Windows.Forms.Label();
            this.comboBoxExperiments = new System.Windows.Forms.ImageCombo();
            this.labelWellExperiment = new System.Windows.Forms.Label();
            this.labelWellName = new System.Windows.Forms.Label();
            this.borderlessButtonAddExperiment = new ZenraBex.BorderlessButton();
            this.labelWellAutoInc = new System.Windows.Forms.Label();
            this.checkBoxExperiment = new System.Windows.Forms.CheckBox();
            this.TextBoxSampleName = new System.Windows.Forms.TextBox();
            this.labelWellApply = new System.Windows.Forms.Label();
            this.checkBoxSampleNameInc = new System.Windows.Forms.CheckBox();
            this.panelWellInfoCtrl = new System.Windows.Forms.Panel();
            this.qsWellInfoCtrl1 = new ZenraBex.QSWellInfoCtrl();
            this.comboBoxIncFAM = new System.Windows.Forms.ComboBox();
            this.comboBoxNameAutoIncDigits = new System.Windows.Forms.ComboBox();
            this.borderlessButtonClearAll = new ZenraBex.BorderlessButton();
            this.labelSelectAll = new System.Windows.Forms.Label();
            this.toolTipQSWellEditorForm = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.groupBoxVIC.SuspendLayout();
            this.groupBoxFAM.SuspendLayout();
            this.groupBoxWell.SuspendLayout();
            this.panelWellInfoCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // FAMTargetImageList
            // 
            this.FAMTargetImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("FAMTargetImageList.ImageStream")));
            this.FAMTargetImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.FAMTargetImageList.Images.SetKeyName(0, "QSFAMTargetUnused.png");
            this.FAMTargetImageList.Images.SetKeyName(1, "QSFAMTargetUnknown.png");
            this.FAMTargetImageList.Images.SetKeyName(2, "QSFAMTargetReference.png");
            this.FAMTargetImageList.Images.SetKeyName(3, "QSFAMTargetPositiveControl.png");
            this.FAMTargetImageList.Images.SetKeyName(4, "QSFAMTargetNegativeControl.png");
            this.FAMTargetImageList.Images.SetKeyName(5, "QSFAMTargetBlank.png");
            this.FAMTargetImageList.Images.SetKeyName(6, "QSFAMTargetNTCControl.png");
            // 
            // VICTargetImageList
            // 
            this.VICTargetImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("VICTargetImageList.ImageStream")));
            this.VICTargetImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.VICTargetImageList.Images.SetKeyName(0, "QSVICTargetUnused.png");
            this.VICTargetImageList.Images.SetKeyName(1, "QSVICTargetUnknown.png");
            this.VICTargetImageList.Images.SetKeyName(2, "QSVICTargetReference.png");
            this.VICTargetImageList.Images.SetKeyName(3, "QSVICTargetPositiveControl.png");
            this.VICTargetImageList.Images.SetKeyName(4, "QSVICTargetNegativeControl.png");
            this.VICTargetImageList.Images.SetKeyName(5, "QSVICTargetBlank.png");
            this.VICTargetImageList.Images.SetKeyName(6, "QSVICTargetNTCControl.png");
            // 
            // buttonOK
            // 
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonOK.Location = new System.Drawing.Point(706, 130);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(57, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.toolTipQSWellEditorForm.SetToolTip(this.buttonOK, "Apply changes and close this dialog box");
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkBoxSampleName
            // 
            this.checkBoxSampleName.AutoSize = true;
            this.checkBoxSampleName.Location = new System.Drawing.Point(182, 30);
            this.checkBoxSampleName.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxSampleName.Name = "checkBoxSampleName";
            this.checkBoxSampleName.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSampleName.TabIndex = 3;
            this.checkBoxSampleName.TabStop = false;
            this.toolTipQSWellEditorForm.SetToolTip(this.checkBoxSampleName, "Apply sample name to all selected wells");
            this.checkBoxSampleName.UseVisualStyleBackColor = true;
            this.checkBoxSampleName.CheckedChanged += new System.EventHandler(this.checkBoxSampleName_CheckedChanged);
            // 
            // buttonApply
            // 
            this.buttonApply.FlatAppearance.BorderSize = 0;
            this.buttonApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonApply.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonApply.Location = new System.Drawing.Point(592, 129);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(0);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(57, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.toolTipQSWellEditorForm.SetToolTip(this.buttonApply, "Apply changes and keep this dialog box open");
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // checkBoxExperimentWellVICType
            // 
            this.checkBoxExperimentWellVICType.AutoSize = true;
            this.checkBoxExperimentWellVICType.Location = new System.Drawing.Point(160, 60);
            this.checkBoxExperimentWellVICType.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxExperimentWellVICType.Name = "checkBoxExperimentWellVICType";
            this.checkBoxExperimentWellVICType.Size = new System.Drawing.Size(15, 14);
            this.checkBoxExperimentWellVICType.TabIndex = 11;
            this.checkBoxExperimentWellVICType.TabStop = false;
            this.toolTipQSWellEditorForm.SetToolTip(this.checkBoxExperimentWellVICType, "Ch2 type will be applied to all selected wells");
            this.checkBoxExperimentWellVICType.UseVisualStyleBackColor = true;
            this.checkBoxExperimentWellVICType.CheckedChanged += new System.EventHandler(this.checkBoxExperimentWellVICType_CheckedChanged);
            // 
            // checkBoxExperimentWellSelectAll
            // 
            this.checkBoxExperimentWellSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxExperimentWellSelectAll.AutoSize = true;
            this.checkBoxExperimentWellSelectAll.Location = new System.Drawing.Point(18, 136);
            this.checkBoxExperimentWellSelectAll.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxExperimentWellSelectAll.Name = "checkBoxExperimentWellSelectAll";
            this.checkBoxExperimentWellSelectAll.Size = new System.Drawing.Size(15, 14);
            this.checkBoxExperimentWellSelectAll.TabIndex = 1;
            this.checkBoxExperimentWellSelectAll.TabStop = false;
            this.toolTipQSWellEditorForm.SetToolTip(this.checkBoxExperimentWellSelectAll, "All items on this form will be applied to all selected wells");
            this.checkBoxExperimentWellSelectAll.UseVisualStyleBackColor = true;
            this.checkBoxExperimentWellSelectAll.Visible = false;
            this.checkBoxExperimentWellSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxExperimentWellSelectAll_CheckedChanged);
            // 
            // checkBoxExperimentWellFAMType
            // 
            this.checkBoxExperimentWellFAMType.AutoSize = true;
            this.checkBoxExperimentWellFAMType.Location = new System.Drawing.Point(160, 60);
            this.checkBoxExperimentWellFAMType.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxExperimentWellFAMType.Name = "checkBoxExperimentWellFAMType";
            this.checkBoxExperimentWellFAMType.Size = new System.Drawing.Size(15, 14);
            this.checkBoxExperimentWellFAMType.TabIndex = 6;
            this.checkBoxExperimentWellFAMType.TabStop = false;
            this.toolTipQSWellEditorForm.SetToolTip(this.checkBoxExperimentWellFAMType, "Ch1 type will be applied to all selected wells");
            this.checkBoxExperimentWellFAMType.UseVisualStyleBackColor = true;
            this.checkBoxExperimentWellFAMType.CheckedChanged += new System.EventHandler(this.checkBoxExperimentWellFAMType_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonCancel.Location = new System.Drawing.Point(650, 130);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(57, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.toolTipQSWellEditorForm.SetToolTip(this.buttonCancel, "Cancel changes and close this dialog box");
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.labelAppliedWell);
            this.panel1.Controls.Add(this.borderlessButtonApplyToAll);
            this.panel1.Controls.Add(this.comboBoxIncVIC);
            this.panel1.Controls.Add(this.groupBoxVIC);
            this.panel1.Controls.Add(this.groupBoxFAM);
            this.panel1.Controls.Add(this.groupBoxWell);
            this.panel1.Controls.Add(this.panelWellInfoCtrl);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonApply);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.borderlessButtonClearAll);
            this.panel1.Controls.Add(this.labelSelectAll);
            this.panel1.Controls.Add(this.checkBoxExperimentWellSelectAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.ForeColor = System.Drawing.Color.Gainsboro;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(817, 170);
            this.panel1.TabIndex = 4;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // labelAppliedWell
            // 
            this.labelAppliedWell.AutoSize = true;
            this.labelAppliedWell.ForeColor = System.Drawing.Color.Black;
            this.labelAppliedWell.Location = new System.Drawing.Point(708, 3);
            this.labelAppliedWell.Margin = new System.Windows.Forms.Padding(0);
            this.labelAppliedWell.Name = "labelAppliedWell";
            this.labelAppliedWell.Size = new System.Drawing.Size(107, 13);
            this.labelAppliedWell.TabIndex = 29;
            this.labelAppliedWell.Text = "Applied Well Settings";
            this.labelAppliedWell.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSWellEditorForm.SetToolTip(this.labelAppliedWell, "The data shown below will get applied to the selected wells when apply or ok is p" +
                    "ressed");
            // 
            // borderlessButtonApplyToAll
            // 
            this.borderlessButtonApplyToAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonApplyToAll.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonApplyToAll.Location = new System.Drawing.Point(460, 130);
            this.borderlessButtonApplyToAll.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonApplyToAll.Name = "borderlessButtonApplyToAll";
            this.borderlessButtonApplyToAll.Size = new System.Drawing.Size(75, 23);
            this.borderlessButtonApplyToAll.TabIndex = 28;
            this.borderlessButtonApplyToAll.TabStop = false;
            this.borderlessButtonApplyToAll.Text = "Apply To All";
            this.borderlessButtonApplyToAll.UseVisualStyleBackColor = true;
            this.borderlessButtonApplyToAll.Visible = false;
            this.borderlessButtonApplyToAll.Click += new System.EventHandler(this.borderlessButtonApplyToAll_Click);
            // 
            // comboBoxIncVIC
            // 
            this.comboBoxIncVIC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIncVIC.FormattingEnabled = true;
            this.comboBoxIncVIC.Items.AddRange(new object[] {
            "well name",
            "counter"});
            this.comboBoxIncVIC.Location = new System.Drawing.Point(141, 132);
            this.comboBoxIncVIC.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxIncVIC.Name = "comboBoxIncVIC";
            this.comboBoxIncVIC.Size = new System.Drawing.Size(30, 21);
            this.comboBoxIncVIC.TabIndex = 17;
            this.toolTipQSWellEditorForm.SetToolTip(this.comboBoxIncVIC, "choose either well name or counter to append to Ch2 name");
            this.comboBoxIncVIC.Visible = false;
            this.comboBoxIncVIC.SelectedIndexChanged += new System.EventHandler(this.comboBoxIncVIC_SelectedIndexChanged);
            // 
            // groupBoxVIC
            // 
            this.groupBoxVIC.Controls.Add(this.labelVICType);
            this.groupBoxVIC.Controls.Add(this.labelVICAutoInc);
            this.groupBoxVIC.Controls.Add(this.checkBoxExperimentWellVICType);
            this.groupBoxVIC.Controls.Add(this.TextBoxVIC);
            this.groupBoxVIC.Controls.Add(this.ExperimentWellVICComboBox);
            this.groupBoxVIC.Controls.Add(this.labelVICName);
            this.groupBoxVIC.Controls.Add(this.labelVICApply);
            this.groupBoxVIC.Controls.Add(this.checkBoxIncVIC);
            this.groupBoxVIC.Controls.Add(this.checkBoxVICTargetName);
            this.groupBoxVIC.ForeColor = System.Drawing.Color.Black;
            this.groupBoxVIC.Location = new System.Drawing.Point(484, 4);
            this.groupBoxVIC.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxVIC.Name = "groupBoxVIC";
            this.groupBoxVIC.Padding = new System.Windows.Forms.Padding(0);
            this.groupBoxVIC.Size = new System.Drawing.Size(224, 116);
            this.groupBoxVIC.TabIndex = 27;
            this.groupBoxVIC.TabStop = false;
            this.groupBoxVIC.Text = "Target 2";
            // 
            // labelVICType
            // 
            this.labelVICType.AutoSize = true;
            this.labelVICType.ForeColor = System.Drawing.Color.Black;
            this.labelVICType.Location = new System.Drawing.Point(2, 61);
            this.labelVICType.Margin = new System.Windows.Forms.Padding(0);
            this.labelVICType.Name = "labelVICType";
            this.labelVICType.Size = new System.Drawing.Size(34, 13);
            this.labelVICType.TabIndex = 13;
            this.labelVICType.Text = "Type:";
            this.labelVICType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSWellEditorForm.SetToolTip(this.labelVICType, "Enter the well assay type");
            // 
            // labelVICAutoInc
            // 
            this.labelVICAutoInc.AutoSize = true;
            this.labelVICAutoInc.ForeColor = System.Drawing.Color.Black;
            this.labelVICAutoInc.Location = new System.Drawing.Point(175, 11);
            this.labelVICAutoInc.Margin = new System.Windows.Forms.Padding(0);
            this.labelVICAutoInc.Name = "labelVICAutoInc";
            this.labelVICAutoInc.Size = new System.Drawing.Size(47, 13);
            this.labelVICAutoInc.TabIndex = 13;
            this.labelVICAutoInc.Text = "Auto Inc";
            this.labelVICAutoInc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBoxVIC
            // 
            this.TextBoxVIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxVIC.ForeColor = System.Drawing.Color.Silver;
            this.TextBoxVIC.Location = new System.Drawing.Point(40, 28);
            this.TextBoxVIC.Margin = new System.Windows.Forms.Padding(0);
            this.TextBoxVIC.MaxLength = 255;
            this.TextBoxVIC.Name = "TextBoxVIC";
            this.TextBoxVIC.Size = new System.Drawing.Size(117, 20);
            this.TextBoxVIC.TabIndex = 9;
            this.TextBoxVIC.Text = ch2TargetTextBoxDefaultText;
            this.toolTipQSWellEditorForm.SetToolTip(this.TextBoxVIC, "Ch2 target name");
            this.TextBoxVIC.TextChanged += new System.EventHandler(this.TextBoxVIC_TextChanged);
            this.TextBoxVIC.Enter += new System.EventHandler(this.TextBoxVIC_Enter);
            this.TextBoxVIC.Leave += new System.EventHandler(this.TextBoxVIC_Leave);
            // 
            // ExperimentWellVICComboBox
            // 
            this.ExperimentWellVICComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ExperimentWellVICComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ExperimentWellVICComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ExperimentWellVICComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExperimentWellVICComboBox.DropDownWidth = 105;
            this.ExperimentWellVICComboBox.FormattingEnabled = true;
            this.ExperimentWellVICComboBox.imageList = this.VICTargetImageList;
            imageComboItem1.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem1.ImageIndex = 0;
            imageComboItem1.Mark = false;
            imageComboItem1.Tag = null;
            imageComboItem1.Text = "Unused";
            imageComboItem2.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem2.ImageIndex = 1;
            imageComboItem2.Mark = false;
            imageComboItem2.Tag = null;
            imageComboItem2.Text = "Ch2 Unknown";
            imageComboItem3.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem3.ImageIndex = 2;
            imageComboItem3.Mark = false;
            imageComboItem3.Tag = null;
            imageComboItem3.Text = "Ch2 Reference";
            imageComboItem4.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem4.ImageIndex = 3;
            imageComboItem4.Mark = false;
            imageComboItem4.Tag = null;
            imageComboItem4.Text = "Ch2 Positive";
            imageComboItem5.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem5.ImageIndex = 4;
            imageComboItem5.Mark = false;
            imageComboItem5.Tag = null;
            imageComboItem5.Text = "Ch2 Negative";
            imageComboItem6.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem6.ImageIndex = 5;
            imageComboItem6.Mark = false;
            imageComboItem6.Tag = null;
            imageComboItem6.Text = "Blank";
            imageComboItem7.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem7.ImageIndex = 6;
            imageComboItem7.Mark = false;
            imageComboItem7.Tag = null;
            imageComboItem7.Text = "NTC";
            this.ExperimentWellVICComboBox.Items.AddRange(new object[] {
            imageComboItem1,
            imageComboItem2,
            imageComboItem3,
            imageComboItem4,
            imageComboItem5,
            imageComboItem6,
            imageComboItem7});
            this.ExperimentWellVICComboBox.Location = new System.Drawing.Point(40, 58);
            this.ExperimentWellVICComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.ExperimentWellVICComboBox.Name = "ExperimentWellVICComboBox";
            this.ExperimentWellVICComboBox.Size = new System.Drawing.Size(117, 21);
            this.ExperimentWellVICComboBox.TabIndex = 10;
            this.toolTipQSWellEditorForm.SetToolTip(this.ExperimentWellVICComboBox, "Enter the well target type");
            this.ExperimentWellVICComboBox.SelectedIndexChanged += new System.EventHandler(this.ExperimentWellVICComboBox_SelectedIndexChanged);
            // 
            // labelVICName
            // 
            this.labelVICName.AutoSize = true;
            this.labelVICName.ForeColor = System.Drawing.Color.Black;
            this.labelVICName.Location = new System.Drawing.Point(2, 30);
            this.labelVICName.Margin = new System.Windows.Forms.Padding(0);
            this.labelVICName.Name = "labelVICName";
            this.labelVICName.Size = new System.Drawing.Size(38, 13);
            this.labelVICName.TabIndex = 10;
            this.labelVICName.Text = "Name:";
            this.labelVICName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSWellEditorForm.SetToolTip(this.labelVICName, "Enter the well assay name");
            // 
            // labelVICApply
            // 
            this.labelVICApply.AutoSize = true;
            this.labelVICApply.ForeColor = System.Drawing.Color.Black;
            this.labelVICApply.Location = new System.Drawing.Point(147, 11);
            this.labelVICApply.Margin = new System.Windows.Forms.Padding(0);
            this.labelVICApply.Name = "labelVICApply";
            this.labelVICApply.Size = new System.Drawing.Size(33, 13);
            this.labelVICApply.TabIndex = 12;
            this.labelVICApply.Text = "Apply";
            this.labelVICApply.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxIncVIC
            // 
            this.checkBoxIncVIC.AutoSize = true;
            this.checkBoxIncVIC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxIncVIC.Location = new System.Drawing.Point(194, 30);
            this.checkBoxIncVIC.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxIncVIC.Name = "checkBoxIncVIC";
            this.checkBoxIncVIC.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIncVIC.TabIndex = 15;
            this.checkBoxIncVIC.TabStop = false;
            this.toolTipQSWellEditorForm.SetToolTip(this.checkBoxIncVIC, "Append counter to Ch2 name for all selected wells");
            this.checkBoxIncVIC.UseVisualStyleBackColor = true;
            this.checkBoxIncVIC.CheckedChanged += new System.EventHandler(this.checkBoxIncVIC_CheckedChanged);
            // 
            // checkBoxVICTargetName
            // 
            this.checkBoxVICTargetName.AutoSize = true;
            this.checkBoxVICTargetName.ForeColor = System.Drawing.Color.Black;
            this.checkBoxVICTargetName.Location = new System.Drawing.Point(160, 30);
            this.checkBoxVICTargetName.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxVICTargetName.Name = "checkBoxVICTargetName";
            this.checkBoxVICTargetName.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVICTargetName.TabIndex = 13;
            this.checkBoxVICTargetName.TabStop = false;
            this.toolTipQSWellEditorForm.SetToolTip(this.checkBoxVICTargetName, "Apply Ch2 name to all selected wells");
            this.checkBoxVICTargetName.UseVisualStyleBackColor = true;
            this.checkBoxVICTargetName.CheckedChanged += new System.EventHandler(this.checkBoxVICTargetName_CheckedChanged);
            // 
            // groupBoxFAM
            // 
            this.groupBoxFAM.Controls.Add(this.labelFAMType);
            this.groupBoxFAM.Controls.Add(this.labelFAMAutoInc);
            this.groupBoxFAM.Controls.Add(this.checkBoxExperimentWellFAMType);
            this.groupBoxFAM.Controls.Add(this.labelFAMApply);
            this.groupBoxFAM.Controls.Add(this.labelFAMName);
            this.groupBoxFAM.Controls.Add(this.TextBoxFAM);
            this.groupBoxFAM.Controls.Add(this.ExperimentWellFAMComboBox);
            this.groupBoxFAM.Controls.Add(this.checkBoxFAMTargetName);
            this.groupBoxFAM.Controls.Add(this.checkBoxIncFAM);
            this.groupBoxFAM.ForeColor = System.Drawing.Color.Black;
            this.groupBoxFAM.Location = new System.Drawing.Point(256, 4);
            this.groupBoxFAM.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxFAM.Name = "groupBoxFAM";
            this.groupBoxFAM.Padding = new System.Windows.Forms.Padding(0);
            this.groupBoxFAM.Size = new System.Drawing.Size(224, 116);
            this.groupBoxFAM.TabIndex = 26;
            this.groupBoxFAM.TabStop = false;
            this.groupBoxFAM.Text = "Target 1";
            // 
            // labelFAMType
            // 
            this.labelFAMType.AutoSize = true;
            this.labelFAMType.ForeColor = System.Drawing.Color.Black;
            this.labelFAMType.Location = new System.Drawing.Point(2, 61);
            this.labelFAMType.Margin = new System.Windows.Forms.Padding(0);
            this.labelFAMType.Name = "labelFAMType";
            this.labelFAMType.Size = new System.Drawing.Size(34, 13);
            this.labelFAMType.TabIndex = 12;
            this.labelFAMType.Text = "Type:";
            this.labelFAMType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSWellEditorForm.SetToolTip(this.labelFAMType, "Enter the well assay type");
            // 
            // labelFAMAutoInc
            // 
            this.labelFAMAutoInc.AutoSize = true;
            this.labelFAMAutoInc.ForeColor = System.Drawing.Color.Black;
            this.labelFAMAutoInc.Location = new System.Drawing.Point(175, 11);
            this.labelFAMAutoInc.Margin = new System.Windows.Forms.Padding(0);
            this.labelFAMAutoInc.Name = "labelFAMAutoInc";
            this.labelFAMAutoInc.Size = new System.Drawing.Size(47, 13);
            this.labelFAMAutoInc.TabIndex = 11;
            this.labelFAMAutoInc.Text = "Auto Inc";
            this.labelFAMAutoInc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFAMApply
            // 
            this.labelFAMApply.AutoSize = true;
            this.labelFAMApply.ForeColor = System.Drawing.Color.Black;
            this.labelFAMApply.Location = new System.Drawing.Point(147, 11);
            this.labelFAMApply.Margin = new System.Windows.Forms.Padding(0);
            this.labelFAMApply.Name = "labelFAMApply";
            this.labelFAMApply.Size = new System.Drawing.Size(33, 13);
            this.labelFAMApply.TabIndex = 10;
            this.labelFAMApply.Text = "Apply";
            this.labelFAMApply.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFAMName
            // 
            this.labelFAMName.AutoSize = true;
            this.labelFAMName.ForeColor = System.Drawing.Color.Black;
            this.labelFAMName.Location = new System.Drawing.Point(2, 30);
            this.labelFAMName.Margin = new System.Windows.Forms.Padding(0);
            this.labelFAMName.Name = "labelFAMName";
            this.labelFAMName.Size = new System.Drawing.Size(38, 13);
            this.labelFAMName.TabIndex = 6;
            this.labelFAMName.Text = "Name:";
            this.labelFAMName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSWellEditorForm.SetToolTip(this.labelFAMName, "Enter the well assay name");
            // 
            // TextBoxFAM
            // 
            this.TextBoxFAM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxFAM.ForeColor = System.Drawing.Color.Silver;
            this.TextBoxFAM.Location = new System.Drawing.Point(40, 28);
            this.TextBoxFAM.Margin = new System.Windows.Forms.Padding(0);
            this.TextBoxFAM.MaxLength = 255;
            this.TextBoxFAM.Name = "TextBoxFAM";
            this.TextBoxFAM.Size = new System.Drawing.Size(117, 20);
            this.TextBoxFAM.TabIndex = 7;
            this.TextBoxFAM.Text = ch1TargetTextBoxDefaultText;
            this.toolTipQSWellEditorForm.SetToolTip(this.TextBoxFAM, "Ch1 target name");
            this.TextBoxFAM.TextChanged += new System.EventHandler(this.TextBoxFAM_TextChanged);
            this.TextBoxFAM.Enter += new System.EventHandler(this.TextBoxFAM_Enter);
            this.TextBoxFAM.Leave += new System.EventHandler(this.TextBoxFAM_Leave);
            // 
            // ExperimentWellFAMComboBox
            // 
            this.ExperimentWellFAMComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ExperimentWellFAMComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ExperimentWellFAMComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ExperimentWellFAMComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExperimentWellFAMComboBox.FormattingEnabled = true;
            this.ExperimentWellFAMComboBox.imageList = this.FAMTargetImageList;
            imageComboItem8.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem8.ImageIndex = 0;
            imageComboItem8.Mark = false;
            imageComboItem8.Tag = null;
            imageComboItem8.Text = "Unused";
            imageComboItem9.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem9.ImageIndex = 1;
            imageComboItem9.Mark = false;
            imageComboItem9.Tag = null;
            imageComboItem9.Text = "Ch1 Unknown";
            imageComboItem10.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem10.ImageIndex = 2;
            imageComboItem10.Mark = false;
            imageComboItem10.Tag = null;
            imageComboItem10.Text = "Ch1 Reference";
            imageComboItem11.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem11.ImageIndex = 3;
            imageComboItem11.Mark = false;
            imageComboItem11.Tag = null;
            imageComboItem11.Text = "Ch1 Positive";
            imageComboItem12.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem12.ImageIndex = 4;
            imageComboItem12.Mark = false;
            imageComboItem12.Tag = null;
            imageComboItem12.Text = "Ch1 Negative";
            imageComboItem13.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem13.ImageIndex = 5;
            imageComboItem13.Mark = false;
            imageComboItem13.Tag = null;
            imageComboItem13.Text = "Blank";
            imageComboItem14.ForeColor = System.Drawing.Color.Transparent;
            imageComboItem14.ImageIndex = 6;
            imageComboItem14.Mark = false;
            imageComboItem14.Tag = null;
            imageComboItem14.Text = "NTC";
            this.ExperimentWellFAMComboBox.Items.AddRange(new object[] {
            imageComboItem8,
            imageComboItem9,
            imageComboItem10,
            imageComboItem11,
            imageComboItem12,
            imageComboItem13,
            imageComboItem14});
            this.ExperimentWellFAMComboBox.Location = new System.Drawing.Point(40, 58);
            this.ExperimentWellFAMComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.ExperimentWellFAMComboBox.Name = "ExperimentWellFAMComboBox";
            this.ExperimentWellFAMComboBox.Size = new System.Drawing.Size(117, 21);
            this.ExperimentWellFAMComboBox.TabIndex = 8;
            this.toolTipQSWellEditorForm.SetToolTip(this.ExperimentWellFAMComboBox, "Enter the well target type");
            this.ExperimentWellFAMComboBox.SelectedIndexChanged += new System.EventHandler(this.ExperimentWellFAMComboBox_SelectedIndexChanged);
            // 
            // checkBoxFAMTargetName
            // 
            this.checkBoxFAMTargetName.AutoSize = true;
            this.checkBoxFAMTargetName.ForeColor = System.Drawing.Color.Black;
            this.checkBoxFAMTargetName.Location = new System.Drawing.Point(160, 30);
            this.checkBoxFAMTargetName.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxFAMTargetName.Name = "checkBoxFAMTargetName";
            this.checkBoxFAMTargetName.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFAMTargetName.TabIndex = 8;
            this.checkBoxFAMTargetName.TabStop = false;
            this.toolTipQSWellEditorForm.SetToolTip(this.checkBoxFAMTargetName, "Apply Ch1 name to all selected wells");
            this.checkBoxFAMTargetName.UseVisualStyleBackColor = true;
            this.checkBoxFAMTargetName.CheckedChanged += new System.EventHandler(this.checkBoxFAMTargetName_CheckedChanged);
            // 
            // checkBoxIncFAM
            // 
            this.checkBoxIncFAM.AutoSize = true;
            this.checkBoxIncFAM.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxIncFAM.Location = new System.Drawing.Point(193, 30);
            this.checkBoxIncFAM.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxIncFAM.Name = "checkBoxIncFAM";
            this.checkBoxIncFAM.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIncFAM.TabIndex = 10;
            this.checkBoxIncFAM.TabStop = false;
            this.toolTipQSWellEditorForm.SetToolTip(this.checkBoxIncFAM, "Append counter to Ch1 name for all selected wells");
            this.checkBoxIncFAM.UseVisualStyleBackColor = true;
            this.checkBoxIncFAM.CheckedChanged += new System.EventHandler(this.checkBoxIncFAM_CheckedChanged);
            // 
            // groupBoxWell
            // 
            this.groupBoxWell.Controls.Add(this.comboBoxWellSuperMix);
            this.groupBoxWell.Controls.Add(this.checkBoxSuperMix);
            this.groupBoxWell.Controls.Add(this.labelWellSuperMix);
            this.groupBoxWell.Controls.Add(this.comboBoxExperiments);
            this.groupBoxWell.Controls.Add(this.labelWellExperiment);
            this.groupBoxWell.Controls.Add(this.labelWellName);
            this.groupBoxWell.Controls.Add(this.borderlessButtonAddExperiment);
            this.groupBoxWell.Controls.Add(this.labelWellAutoInc);
            this.groupBoxWell.Controls.Add(this.checkBoxExperiment);
            this.groupBoxWell.Controls.Add(this.TextBoxSampleName);
            this.groupBoxWell.Controls.Add(this.labelWellApply);
            this.groupBoxWell.Controls.Add(this.checkBoxSampleName);
            this.groupBoxWell.Controls.Add(this.checkBoxSampleNameInc);
            this.groupBoxWell.ForeColor = System.Drawing.Color.Black;
            this.groupBoxWell.Location = new System.Drawing.Point(4, 4);
            this.groupBoxWell.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxWell.Name = "groupBoxWell";
            this.groupBoxWell.Padding = new System.Windows.Forms.Padding(0);
            this.groupBoxWell.Size = new System.Drawing.Size(249, 116);
            this.groupBoxWell.TabIndex = 25;
            this.groupBoxWell.TabStop = false;
            this.groupBoxWell.Text = "Sample";
            // 
            // comboBoxWellSuperMix
            // 
            this.comboBoxWellSuperMix.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxWellSuperMix.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxWellSuperMix.BackColor = System.Drawing.Color.White;
            this.comboBoxWellSuperMix.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxWellSuperMix.DropDownHeight = 600;
            this.comboBoxWellSuperMix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWellSuperMix.DropDownWidth = 250;
            this.comboBoxWellSuperMix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxWellSuperMix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxWellSuperMix.FormattingEnabled = true;
            this.comboBoxWellSuperMix.IntegralHeight = false;
            this.comboBoxWellSuperMix.Location = new System.Drawing.Point(62, 88);
            this.comboBoxWellSuperMix.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxWellSuperMix.MaxDropDownItems = 100;
            this.comboBoxWellSuperMix.Name = "comboBoxWellSuperMix";
            this.comboBoxWellSuperMix.Size = new System.Drawing.Size(117, 21);
            this.comboBoxWellSuperMix.TabIndex = 6;
            this.toolTipQSWellEditorForm.SetToolTip(this.comboBoxWellSuperMix, "Supermix used in droplet generation");
            this.comboBoxWellSuperMix.SelectedIndexChanged += new System.EventHandler(this.comboBoxWellSuperMix_SelectedIndexChanged);
            // 
            // checkBoxSuperMix
            // 
            this.checkBoxSuperMix.AutoSize = true;
            this.checkBoxSuperMix.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSuperMix.Location = new System.Drawing.Point(182, 90);
            this.checkBoxSuperMix.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxSuperMix.Name = "checkBoxSuperMix";
            this.checkBoxSuperMix.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSuperMix.TabIndex = 25;
            this.checkBoxSuperMix.TabStop = false;
            this.toolTipQSWellEditorForm.SetToolTip(this.checkBoxSuperMix, "Supermix will be applied to all selected wells");
            this.checkBoxSuperMix.UseVisualStyleBackColor = true;
            this.checkBoxSuperMix.CheckedChanged += new System.EventHandler(this.checkBoxSuperMix_CheckedChanged);
            // 
            // labelWellSuperMix
            // 
            this.labelWellSuperMix.AutoSize = true;
            this.labelWellSuperMix.ForeColor = System.Drawing.Color.Black;
            this.labelWellSuperMix.Location = new System.Drawing.Point(2, 91);
            this.labelWellSuperMix.Margin = new System.Windows.Forms.Padding(0);
            this.labelWellSuperMix.Name = "labelWellSuperMix";
            this.labelWellSuperMix.Size = new System.Drawing.Size(53, 13);
            this.labelWellSuperMix.TabIndex = 24;
            this.labelWellSuperMix.Text = "Supermix:";
            this.labelWellSuperMix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSWellEditorForm.SetToolTip(this.labelWellSuperMix, "Select the well supermix");
            // 
            // comboBoxExperiments
            // 
            this.comboBoxExperiments.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxExperiments.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxExperiments.BackColor = System.Drawing.Color.White;
            this.comboBoxExperiments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExperiments.DropDownHeight = 600;
            this.comboBoxExperiments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExperiments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxExperiments.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxExperiments.FormattingEnabled = true;
            this.comboBoxExperiments.IntegralHeight = false;
            this.comboBoxExperiments.Items.AddRange(new object[] {
            "",
            "add experiment ..."});
            this.comboBoxExperiments.Location = new System.Drawing.Point(62, 58);
            this.comboBoxExperiments.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxExperiments.MaxDropDownItems = 100;
            this.comboBoxExperiments.Name = "comboBoxExperiments";
            this.comboBoxExperiments.Size = new System.Drawing.Size(117, 21);
            this.comboBoxExperiments.TabIndex = 5;
            this.toolTipQSWellEditorForm.SetToolTip(this.comboBoxExperiments, "List of Experiment names");
            this.comboBoxExperiments.SelectedIndexChanged += new System.EventHandler(this.comboBoxExperiments_SelectedIndexChanged);
            // 
            // labelWellExperiment
            // 
            this.labelWellExperiment.AutoSize = true;
            this.labelWellExperiment.ForeColor = System.Drawing.Color.Black;
            this.labelWellExperiment.Location = new System.Drawing.Point(2, 61);
            this.labelWellExperiment.Margin = new System.Windows.Forms.Padding(0);
            this.labelWellExperiment.Name = "labelWellExperiment";
            this.labelWellExperiment.Size = new System.Drawing.Size(62, 13);
            this.labelWellExperiment.TabIndex = 22;
            this.labelWellExperiment.Text = "Experiment:";
            this.labelWellExperiment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSWellEditorForm.SetToolTip(this.labelWellExperiment, "Enter the well experiment name");
            // 
            // labelWellName
            // 
            this.labelWellName.AutoSize = true;
            this.labelWellName.ForeColor = System.Drawing.Color.Black;
            this.labelWellName.Location = new System.Drawing.Point(2, 30);
            this.labelWellName.Margin = new System.Windows.Forms.Padding(0);
            this.labelWellName.Name = "labelWellName";
            this.labelWellName.Size = new System.Drawing.Size(38, 13);
            this.labelWellName.TabIndex = 12;
            this.labelWellName.Text = "Name:";
            this.labelWellName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSWellEditorForm.SetToolTip(this.labelWellName, "Enter the well sample name");
            // 
            // borderlessButtonAddExperiment
            // 
            this.borderlessButtonAddExperiment.FlatAppearance.BorderSize = 0;
            this.borderlessButtonAddExperiment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonAddExperiment.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonAddExperiment.Location = new System.Drawing.Point(212, 91);
            this.borderlessButtonAddExperiment.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonAddExperiment.Name = "borderlessButtonAddExperiment";
            this.borderlessButtonAddExperiment.Size = new System.Drawing.Size(26, 20);
            this.borderlessButtonAddExperiment.TabIndex = 19;
            this.borderlessButtonAddExperiment.Text = "+ add experiment";
            this.borderlessButtonAddExperiment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSWellEditorForm.SetToolTip(this.borderlessButtonAddExperiment, "Add experiment name to list of experiments");
            this.borderlessButtonAddExperiment.UseVisualStyleBackColor = false;
            this.borderlessButtonAddExperiment.Visible = false;
            this.borderlessButtonAddExperiment.Click += new System.EventHandler(this.borderlessButtonAddExperiment_Click);
            // 
            // labelWellAutoInc
            // 
            this.labelWellAutoInc.AutoSize = true;
            this.labelWellAutoInc.ForeColor = System.Drawing.Color.Black;
            this.labelWellAutoInc.Location = new System.Drawing.Point(200, 11);
            this.labelWellAutoInc.Margin = new System.Windows.Forms.Padding(0);
            this.labelWellAutoInc.Name = "labelWellAutoInc";
            this.labelWellAutoInc.Size = new System.Drawing.Size(47, 13);
            this.labelWellAutoInc.TabIndex = 13;
            this.labelWellAutoInc.Text = "Auto Inc";
            this.labelWellAutoInc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxExperiment
            // 
            this.checkBoxExperiment.AutoSize = true;
            this.checkBoxExperiment.ForeColor = System.Drawing.Color.Black;
            this.checkBoxExperiment.Location = new System.Drawing.Point(182, 60);
            this.checkBoxExperiment.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxExperiment.Name = "checkBoxExperiment";
            this.checkBoxExperiment.Size = new System.Drawing.Size(15, 14);
            this.checkBoxExperiment.TabIndex = 4;
            this.checkBoxExperiment.TabStop = false;
            this.toolTipQSWellEditorForm.SetToolTip(this.checkBoxExperiment, "Experiment name will be applied to all selected wells");
            this.checkBoxExperiment.UseVisualStyleBackColor = true;
            this.checkBoxExperiment.CheckedChanged += new System.EventHandler(this.checkBoxExperiment_CheckedChanged);
            // 
            // TextBoxSampleName
            // 
            this.TextBoxSampleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxSampleName.ForeColor = System.Drawing.Color.Silver;
            this.TextBoxSampleName.Location = new System.Drawing.Point(62, 28);
            this.TextBoxSampleName.Margin = new System.Windows.Forms.Padding(0);
            this.TextBoxSampleName.MaxLength = 255;
            this.TextBoxSampleName.Name = "TextBoxSampleName";
            this.TextBoxSampleName.Size = new System.Drawing.Size(117, 20);
            this.TextBoxSampleName.TabIndex = 4;
            this.TextBoxSampleName.Text = "enter sample name";
            this.toolTipQSWellEditorForm.SetToolTip(this.TextBoxSampleName, "Sample name");
            this.TextBoxSampleName.TextChanged += new System.EventHandler(this.ExperimentWellSampleNameTextBox_TextChanged);
            this.TextBoxSampleName.Enter += new System.EventHandler(this.ExperimentWellSampleNameTextBox_Enter);
            this.TextBoxSampleName.Leave += new System.EventHandler(this.ExperimentWellSampleNameTextBox_Leave);
            // 
            // labelWellApply
            // 
            this.labelWellApply.AutoSize = true;
            this.labelWellApply.ForeColor = System.Drawing.Color.Black;
            this.labelWellApply.Location = new System.Drawing.Point(171, 11);
            this.labelWellApply.Margin = new System.Windows.Forms.Padding(0);
            this.labelWellApply.Name = "labelWellApply";
            this.labelWellApply.Size = new System.Drawing.Size(33, 13);
            this.labelWellApply.TabIndex = 12;
            this.labelWellApply.Text = "Apply";
            this.labelWellApply.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxSampleNameInc
            // 
            this.checkBoxSampleNameInc.AutoSize = true;
            this.checkBoxSampleNameInc.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxSampleNameInc.Location = new System.Drawing.Point(218, 30);
            this.checkBoxSampleNameInc.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxSampleNameInc.Name = "checkBoxSampleNameInc";
            this.checkBoxSampleNameInc.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSampleNameInc.TabIndex = 5;
            this.checkBoxSampleNameInc.TabStop = false;
            this.toolTipQSWellEditorForm.SetToolTip(this.checkBoxSampleNameInc, "Append counter to sample name for all selected wells");
            this.checkBoxSampleNameInc.UseVisualStyleBackColor = true;
            this.checkBoxSampleNameInc.CheckedChanged += new System.EventHandler(this.checkBoxSampleNameInc_CheckedChanged);
            // 
            // panelWellInfoCtrl
            // 
            this.panelWellInfoCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWellInfoCtrl.Controls.Add(this.qsWellInfoCtrl1);
            this.panelWellInfoCtrl.Controls.Add(this.comboBoxIncFAM);
            this.panelWellInfoCtrl.Controls.Add(this.comboBoxNameAutoIncDigits);
            this.panelWellInfoCtrl.ForeColor = System.Drawing.Color.Black;
            this.panelWellInfoCtrl.Location = new System.Drawing.Point(716, 25);
            this.panelWellInfoCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.panelWellInfoCtrl.Name = "panelWellInfoCtrl";
            this.panelWellInfoCtrl.Size = new System.Drawing.Size(91, 89);
            this.panelWellInfoCtrl.TabIndex = 3;
            // 
            // qsWellInfoCtrl1
            // 
            this.qsWellInfoCtrl1.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrl1.ExperimentName = "";
            this.qsWellInfoCtrl1.FAMConcentrationValue = "    ";
            this.qsWellInfoCtrl1.FAMSampleName = "";
            this.qsWellInfoCtrl1.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrl1.LabelFAMConcentrationValue = "    ";
            this.qsWellInfoCtrl1.LabelVICConcentrationValue = "    ";
            this.qsWellInfoCtrl1.Location = new System.Drawing.Point(-2, -2);
            this.qsWellInfoCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrl1.Name = "qsWellInfoCtrl1";
            this.qsWellInfoCtrl1.SampleName = "";
            this.qsWellInfoCtrl1.SaveRawData = true;
            this.qsWellInfoCtrl1.Size = new System.Drawing.Size(89, 87);
            this.qsWellInfoCtrl1.SuperMixName = "superMix";
            this.qsWellInfoCtrl1.TabIndex = 0;
            this.toolTipQSWellEditorForm.SetToolTip(this.qsWellInfoCtrl1, "Shows the information that will be set in the selected wells");
            this.qsWellInfoCtrl1.VICConcentrationValue = "    ";
            this.qsWellInfoCtrl1.VICSampleName = "";
            this.qsWellInfoCtrl1.WellType = "raw";
            // 
            // comboBoxIncFAM
            // 
            this.comboBoxIncFAM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIncFAM.FormattingEnabled = true;
            this.comboBoxIncFAM.Items.AddRange(new object[] {
            "well name",
            "counter"});
            this.comboBoxIncFAM.Location = new System.Drawing.Point(67, 95);
            this.comboBoxIncFAM.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxIncFAM.Name = "comboBoxIncFAM";
            this.comboBoxIncFAM.Size = new System.Drawing.Size(30, 21);
            this.comboBoxIncFAM.TabIndex = 16;
            this.toolTipQSWellEditorForm.SetToolTip(this.comboBoxIncFAM, "choose either well name or counter to append to Ch1 name");
            this.comboBoxIncFAM.Visible = false;
            this.comboBoxIncFAM.SelectedIndexChanged += new System.EventHandler(this.comboBoxIncFAM_SelectedIndexChanged);
            // 
            // comboBoxNameAutoIncDigits
            // 
            this.comboBoxNameAutoIncDigits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNameAutoIncDigits.FormattingEnabled = true;
            this.comboBoxNameAutoIncDigits.Items.AddRange(new object[] {
            "well name",
            "counter"});
            this.comboBoxNameAutoIncDigits.Location = new System.Drawing.Point(67, 116);
            this.comboBoxNameAutoIncDigits.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxNameAutoIncDigits.Name = "comboBoxNameAutoIncDigits";
            this.comboBoxNameAutoIncDigits.Size = new System.Drawing.Size(30, 21);
            this.comboBoxNameAutoIncDigits.TabIndex = 8;
            this.toolTipQSWellEditorForm.SetToolTip(this.comboBoxNameAutoIncDigits, "choose either well name or counter to append to sample name");
            this.comboBoxNameAutoIncDigits.Visible = false;
            this.comboBoxNameAutoIncDigits.SelectedIndexChanged += new System.EventHandler(this.comboBoxNameAutoIncDigits_SelectedIndexChanged);
            // 
            // borderlessButtonClearAll
            // 
            this.borderlessButtonClearAll.FlatAppearance.BorderSize = 0;
            this.borderlessButtonClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonClearAll.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonClearAll.Location = new System.Drawing.Point(536, 130);
            this.borderlessButtonClearAll.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonClearAll.Name = "borderlessButtonClearAll";
            this.borderlessButtonClearAll.Size = new System.Drawing.Size(57, 23);
            this.borderlessButtonClearAll.TabIndex = 3;
            this.borderlessButtonClearAll.Text = "Reset";
            this.toolTipQSWellEditorForm.SetToolTip(this.borderlessButtonClearAll, "Reset all values in this dialog box to original defaults");
            this.borderlessButtonClearAll.UseVisualStyleBackColor = false;
            this.borderlessButtonClearAll.Click += new System.EventHandler(this.borderlessButtonClearAll_Click);
            // 
            // labelSelectAll
            // 
            this.labelSelectAll.AutoSize = true;
            this.labelSelectAll.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelSelectAll.Location = new System.Drawing.Point(40, 136);
            this.labelSelectAll.Margin = new System.Windows.Forms.Padding(0);
            this.labelSelectAll.Name = "labelSelectAll";
            this.labelSelectAll.Size = new System.Drawing.Size(63, 13);
            this.labelSelectAll.TabIndex = 0;
            this.labelSelectAll.Text = "Apply To All";
            this.labelSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSWellEditorForm.SetToolTip(this.labelSelectAll, "Click on checkbox to left to select or deselect all information to place in well");
            this.labelSelectAll.Visible = false;
            // 
            // QSWellEditorForm
            // 
            this.AcceptButton = this.buttonApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(817, 170);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(149, 39);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimizeBox = false;
            this.Name = "QSWellEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "QSWellEditorForm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.QSWellEditorForm_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxVIC.ResumeLayout(false);
            this.groupBoxVIC.PerformLayout();
            this.groupBoxFAM.ResumeLayout(false);
            this.groupBoxFAM.PerformLayout();
            this.groupBoxWell.ResumeLayout(false);
            this.groupBoxWell.PerformLayout();
            this.panelWellInfoCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
