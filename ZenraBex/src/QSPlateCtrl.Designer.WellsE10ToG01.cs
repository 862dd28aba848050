/*
 * Sets layout, blank text fields and click and mouse handlers for well controls E10 through G01.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using ZenraBex.Properties;
using ZenraBex.Utilities;
using ZedGraph;

namespace ZenraBex
{
    public partial class QSPlateCtrl : UserControl
    {
        /// <summary>
        /// Wells sit on a grid whose columns step 100 px in x (E01 at 32, E02 at 132) and whose
        /// rows step 97 px in y.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.qsWellInfoCtrlE10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE10_MouseDown);
            this.qsWellInfoCtrlE10.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE10_MouseHover);
            this.qsWellInfoCtrlE10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE10_MouseMove);
            this.qsWellInfoCtrlE10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE10_MouseUp);
            // 
            // qsWellInfoCtrlE09
            // 
            this.qsWellInfoCtrlE09.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlE09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlE09.ExperimentName = "";
            this.qsWellInfoCtrlE09.FAMConcentrationValue = "";
            this.qsWellInfoCtrlE09.FAMSampleName = "";
            this.qsWellInfoCtrlE09.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlE09.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlE09.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlE09.Location = new System.Drawing.Point(832, 418);
            this.qsWellInfoCtrlE09.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlE09.Name = "qsWellInfoCtrlE09";
            this.qsWellInfoCtrlE09.SampleName = "";
            this.qsWellInfoCtrlE09.SaveRawData = false;
            this.qsWellInfoCtrlE09.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlE09.TabIndex = 72;
            this.qsWellInfoCtrlE09.VICConcentrationValue = "";
            this.qsWellInfoCtrlE09.VICSampleName = "";
            this.qsWellInfoCtrlE09.WellType = "processed";
            this.qsWellInfoCtrlE09.Click += new System.EventHandler(this.qsWellInfoCtrlE09_Click);
            this.qsWellInfoCtrlE09.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE09_DoubleClick);
            this.qsWellInfoCtrlE09.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE09_MouseDown);
            this.qsWellInfoCtrlE09.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE09_MouseHover);
            this.qsWellInfoCtrlE09.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE09_MouseMove);
            this.qsWellInfoCtrlE09.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE09_MouseUp);
            // 
            // qsWellInfoCtrlE08
            // 
            this.qsWellInfoCtrlE08.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlE08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlE08.ExperimentName = "";
            this.qsWellInfoCtrlE08.FAMConcentrationValue = "";
            this.qsWellInfoCtrlE08.FAMSampleName = "";
            this.qsWellInfoCtrlE08.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlE08.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlE08.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlE08.Location = new System.Drawing.Point(732, 418);
            this.qsWellInfoCtrlE08.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlE08.Name = "qsWellInfoCtrlE08";
            this.qsWellInfoCtrlE08.SampleName = "";
            this.qsWellInfoCtrlE08.SaveRawData = false;
            this.qsWellInfoCtrlE08.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlE08.TabIndex = 73;
            this.qsWellInfoCtrlE08.VICConcentrationValue = "";
            this.qsWellInfoCtrlE08.VICSampleName = "";
            this.qsWellInfoCtrlE08.WellType = "processed";
            this.qsWellInfoCtrlE08.Click += new System.EventHandler(this.qsWellInfoCtrlE08_Click);
            this.qsWellInfoCtrlE08.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE08_DoubleClick);
            this.qsWellInfoCtrlE08.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE08_MouseDown);
            this.qsWellInfoCtrlE08.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE08_MouseHover);
            this.qsWellInfoCtrlE08.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE08_MouseMove);
            this.qsWellInfoCtrlE08.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE08_MouseUp);
            // 
            // qsWellInfoCtrlE07
            // 
            this.qsWellInfoCtrlE07.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlE07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlE07.ExperimentName = "";
            this.qsWellInfoCtrlE07.FAMConcentrationValue = "";
            this.qsWellInfoCtrlE07.FAMSampleName = "";
            this.qsWellInfoCtrlE07.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlE07.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlE07.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlE07.Location = new System.Drawing.Point(632, 418);
            this.qsWellInfoCtrlE07.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlE07.Name = "qsWellInfoCtrlE07";
            this.qsWellInfoCtrlE07.SampleName = "";
            this.qsWellInfoCtrlE07.SaveRawData = false;
            this.qsWellInfoCtrlE07.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlE07.TabIndex = 74;
            this.qsWellInfoCtrlE07.VICConcentrationValue = "";
            this.qsWellInfoCtrlE07.VICSampleName = "";
            this.qsWellInfoCtrlE07.WellType = "processed";
            this.qsWellInfoCtrlE07.Click += new System.EventHandler(this.qsWellInfoCtrlE07_Click);
            this.qsWellInfoCtrlE07.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE07_DoubleClick);
            this.qsWellInfoCtrlE07.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE07_MouseDown);
            this.qsWellInfoCtrlE07.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE07_MouseHover);
            this.qsWellInfoCtrlE07.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE07_MouseMove);
            this.qsWellInfoCtrlE07.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE07_MouseUp);
            // 
            // qsWellInfoCtrlE06
            // 
            this.qsWellInfoCtrlE06.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlE06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlE06.ExperimentName = "";
            this.qsWellInfoCtrlE06.FAMConcentrationValue = "";
            this.qsWellInfoCtrlE06.FAMSampleName = "";
            this.qsWellInfoCtrlE06.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlE06.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlE06.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlE06.Location = new System.Drawing.Point(532, 418);
            this.qsWellInfoCtrlE06.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlE06.Name = "qsWellInfoCtrlE06";
            this.qsWellInfoCtrlE06.SampleName = "";
            this.qsWellInfoCtrlE06.SaveRawData = false;
            this.qsWellInfoCtrlE06.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlE06.TabIndex = 75;
            this.qsWellInfoCtrlE06.VICConcentrationValue = "";
            this.qsWellInfoCtrlE06.VICSampleName = "";
            this.qsWellInfoCtrlE06.WellType = "processed";
            this.qsWellInfoCtrlE06.Click += new System.EventHandler(this.qsWellInfoCtrlE06_Click);
            this.qsWellInfoCtrlE06.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE06_DoubleClick);
            this.qsWellInfoCtrlE06.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE06_MouseDown);
            this.qsWellInfoCtrlE06.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE06_MouseHover);
            this.qsWellInfoCtrlE06.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE06_MouseMove);
            this.qsWellInfoCtrlE06.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE06_MouseUp);
            // 
            // qsWellInfoCtrlE05
            // 
            this.qsWellInfoCtrlE05.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlE05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlE05.ExperimentName = "";
            this.qsWellInfoCtrlE05.FAMConcentrationValue = "";
            this.qsWellInfoCtrlE05.FAMSampleName = "";
            this.qsWellInfoCtrlE05.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlE05.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlE05.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlE05.Location = new System.Drawing.Point(432, 418);
            this.qsWellInfoCtrlE05.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlE05.Name = "qsWellInfoCtrlE05";
            this.qsWellInfoCtrlE05.SampleName = "";
            this.qsWellInfoCtrlE05.SaveRawData = false;
            this.qsWellInfoCtrlE05.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlE05.TabIndex = 76;
            this.qsWellInfoCtrlE05.VICConcentrationValue = "";
            this.qsWellInfoCtrlE05.VICSampleName = "";
            this.qsWellInfoCtrlE05.WellType = "processed";
            this.qsWellInfoCtrlE05.Click += new System.EventHandler(this.qsWellInfoCtrlE05_Click);
            this.qsWellInfoCtrlE05.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE05_DoubleClick);
            this.qsWellInfoCtrlE05.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE05_MouseDown);
            this.qsWellInfoCtrlE05.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE05_MouseHover);
            this.qsWellInfoCtrlE05.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE05_MouseMove);
            this.qsWellInfoCtrlE05.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE05_MouseUp);
            // 
            // qsWellInfoCtrlE04
            // 
            this.qsWellInfoCtrlE04.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlE04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlE04.ExperimentName = "";
            this.qsWellInfoCtrlE04.FAMConcentrationValue = "";
            this.qsWellInfoCtrlE04.FAMSampleName = "";
            this.qsWellInfoCtrlE04.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlE04.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlE04.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlE04.Location = new System.Drawing.Point(332, 418);
            this.qsWellInfoCtrlE04.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlE04.Name = "qsWellInfoCtrlE04";
            this.qsWellInfoCtrlE04.SampleName = "";
            this.qsWellInfoCtrlE04.SaveRawData = false;
            this.qsWellInfoCtrlE04.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlE04.TabIndex = 77;
            this.qsWellInfoCtrlE04.VICConcentrationValue = "";
            this.qsWellInfoCtrlE04.VICSampleName = "";
            this.qsWellInfoCtrlE04.WellType = "processed";
            this.qsWellInfoCtrlE04.Click += new System.EventHandler(this.qsWellInfoCtrlE04_Click);
            this.qsWellInfoCtrlE04.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE04_DoubleClick);
            this.qsWellInfoCtrlE04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE04_MouseDown);
            this.qsWellInfoCtrlE04.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE04_MouseHover);
            this.qsWellInfoCtrlE04.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE04_MouseMove);
            this.qsWellInfoCtrlE04.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE04_MouseUp);
            // 
            // qsWellInfoCtrlE03
            // 
            this.qsWellInfoCtrlE03.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlE03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlE03.ExperimentName = "";
            this.qsWellInfoCtrlE03.FAMConcentrationValue = "";
            this.qsWellInfoCtrlE03.FAMSampleName = "";
            this.qsWellInfoCtrlE03.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlE03.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlE03.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlE03.Location = new System.Drawing.Point(232, 418);
            this.qsWellInfoCtrlE03.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlE03.Name = "qsWellInfoCtrlE03";
            this.qsWellInfoCtrlE03.SampleName = "";
            this.qsWellInfoCtrlE03.SaveRawData = false;
            this.qsWellInfoCtrlE03.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlE03.TabIndex = 78;
            this.qsWellInfoCtrlE03.VICConcentrationValue = "";
            this.qsWellInfoCtrlE03.VICSampleName = "";
            this.qsWellInfoCtrlE03.WellType = "processed";
            this.qsWellInfoCtrlE03.Click += new System.EventHandler(this.qsWellInfoCtrlE03_Click);
            this.qsWellInfoCtrlE03.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE03_DoubleClick);
            this.qsWellInfoCtrlE03.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE03_MouseDown);
            this.qsWellInfoCtrlE03.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE03_MouseHover);
            this.qsWellInfoCtrlE03.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE03_MouseMove);
            this.qsWellInfoCtrlE03.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE03_MouseUp);
            // 
            // qsWellInfoCtrlE02
            // 
            this.qsWellInfoCtrlE02.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlE02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlE02.ExperimentName = "";
            this.qsWellInfoCtrlE02.FAMConcentrationValue = "";
            this.qsWellInfoCtrlE02.FAMSampleName = "";
            this.qsWellInfoCtrlE02.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlE02.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlE02.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlE02.Location = new System.Drawing.Point(132, 418);
            this.qsWellInfoCtrlE02.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlE02.Name = "qsWellInfoCtrlE02";
            this.qsWellInfoCtrlE02.SampleName = "";
            this.qsWellInfoCtrlE02.SaveRawData = false;
            this.qsWellInfoCtrlE02.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlE02.TabIndex = 79;
            this.qsWellInfoCtrlE02.VICConcentrationValue = "";
            this.qsWellInfoCtrlE02.VICSampleName = "";
            this.qsWellInfoCtrlE02.WellType = "processed";
            this.qsWellInfoCtrlE02.Click += new System.EventHandler(this.qsWellInfoCtrlE02_Click);
            this.qsWellInfoCtrlE02.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE02_DoubleClick);
            this.qsWellInfoCtrlE02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE02_MouseDown);
            this.qsWellInfoCtrlE02.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE02_MouseHover);
            this.qsWellInfoCtrlE02.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE02_MouseMove);
            this.qsWellInfoCtrlE02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE02_MouseUp);
            // 
            // qsWellInfoCtrlE01
            // 
            this.qsWellInfoCtrlE01.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlE01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlE01.ExperimentName = "";
            this.qsWellInfoCtrlE01.FAMConcentrationValue = "";
            this.qsWellInfoCtrlE01.FAMSampleName = "";
            this.qsWellInfoCtrlE01.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlE01.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlE01.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlE01.Location = new System.Drawing.Point(32, 418);
            this.qsWellInfoCtrlE01.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlE01.Name = "qsWellInfoCtrlE01";
            this.qsWellInfoCtrlE01.SampleName = "";
            this.qsWellInfoCtrlE01.SaveRawData = false;
            this.qsWellInfoCtrlE01.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlE01.TabIndex = 80;
            this.qsWellInfoCtrlE01.VICConcentrationValue = "";
            this.qsWellInfoCtrlE01.VICSampleName = "";
            this.qsWellInfoCtrlE01.WellType = "processed";
            this.qsWellInfoCtrlE01.Click += new System.EventHandler(this.qsWellInfoCtrlE01_Click);
            this.qsWellInfoCtrlE01.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE01_DoubleClick);
            this.qsWellInfoCtrlE01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE01_MouseDown);
            this.qsWellInfoCtrlE01.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE01_MouseHover);
            this.qsWellInfoCtrlE01.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE01_MouseMove);
            this.qsWellInfoCtrlE01.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE01_MouseUp);
            // 
            // qsWellInfoCtrlF12
            // 
            this.qsWellInfoCtrlF12.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF12.ExperimentName = "";
            this.qsWellInfoCtrlF12.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF12.FAMSampleName = "";
            this.qsWellInfoCtrlF12.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF12.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF12.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF12.Location = new System.Drawing.Point(1132, 515);
            this.qsWellInfoCtrlF12.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF12.Name = "qsWellInfoCtrlF12";
            this.qsWellInfoCtrlF12.SampleName = "";
            this.qsWellInfoCtrlF12.SaveRawData = false;
            this.qsWellInfoCtrlF12.Size = new System.Drawing.Size(104, 96);
            this.qsWellInfoCtrlF12.TabIndex = 81;
            this.qsWellInfoCtrlF12.VICConcentrationValue = "";
            this.qsWellInfoCtrlF12.VICSampleName = "";
            this.qsWellInfoCtrlF12.WellType = "processed";
            this.qsWellInfoCtrlF12.Click += new System.EventHandler(this.qsWellInfoCtrlF12_Click);
            this.qsWellInfoCtrlF12.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF12_DoubleClick);
            this.qsWellInfoCtrlF12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF12_MouseDown);
            this.qsWellInfoCtrlF12.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF12_MouseHover);
            this.qsWellInfoCtrlF12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF12_MouseMove);
            this.qsWellInfoCtrlF12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF12_MouseUp);
            // 
            // qsWellInfoCtrlF11
            // 
            this.qsWellInfoCtrlF11.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF11.ExperimentName = "";
            this.qsWellInfoCtrlF11.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF11.FAMSampleName = "";
            this.qsWellInfoCtrlF11.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF11.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF11.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF11.Location = new System.Drawing.Point(1032, 515);
            this.qsWellInfoCtrlF11.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF11.Name = "qsWellInfoCtrlF11";
            this.qsWellInfoCtrlF11.SampleName = "";
            this.qsWellInfoCtrlF11.SaveRawData = false;
            this.qsWellInfoCtrlF11.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlF11.TabIndex = 82;
            this.qsWellInfoCtrlF11.VICConcentrationValue = "";
            this.qsWellInfoCtrlF11.VICSampleName = "";
            this.qsWellInfoCtrlF11.WellType = "processed";
            this.qsWellInfoCtrlF11.Click += new System.EventHandler(this.qsWellInfoCtrlF11_Click);
            this.qsWellInfoCtrlF11.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF11_DoubleClick);
            this.qsWellInfoCtrlF11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF11_MouseDown);
            this.qsWellInfoCtrlF11.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF11_MouseHover);
            this.qsWellInfoCtrlF11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF11_MouseMove);
            this.qsWellInfoCtrlF11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF11_MouseUp);
            // 
            // qsWellInfoCtrlF10
            // 
            this.qsWellInfoCtrlF10.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF10.ExperimentName = "";
            this.qsWellInfoCtrlF10.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF10.FAMSampleName = "";
            this.qsWellInfoCtrlF10.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF10.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF10.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF10.Location = new System.Drawing.Point(932, 515);
            this.qsWellInfoCtrlF10.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF10.Name = "qsWellInfoCtrlF10";
            this.qsWellInfoCtrlF10.SampleName = "";
            this.qsWellInfoCtrlF10.SaveRawData = false;
            this.qsWellInfoCtrlF10.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlF10.TabIndex = 83;
            this.qsWellInfoCtrlF10.VICConcentrationValue = "";
            this.qsWellInfoCtrlF10.VICSampleName = "";
            this.qsWellInfoCtrlF10.WellType = "processed";
            this.qsWellInfoCtrlF10.Click += new System.EventHandler(this.qsWellInfoCtrlF10_Click);
            this.qsWellInfoCtrlF10.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF10_DoubleClick);
            this.qsWellInfoCtrlF10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF10_MouseDown);
            this.qsWellInfoCtrlF10.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF10_MouseHover);
            this.qsWellInfoCtrlF10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF10_MouseMove);
            this.qsWellInfoCtrlF10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF10_MouseUp);
            // 
            // qsWellInfoCtrlF09
            // 
            this.qsWellInfoCtrlF09.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF09.ExperimentName = "";
            this.qsWellInfoCtrlF09.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF09.FAMSampleName = "";
            this.qsWellInfoCtrlF09.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF09.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF09.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF09.Location = new System.Drawing.Point(832, 515);
            this.qsWellInfoCtrlF09.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF09.Name = "qsWellInfoCtrlF09";
            this.qsWellInfoCtrlF09.SampleName = "";
            this.qsWellInfoCtrlF09.SaveRawData = false;
            this.qsWellInfoCtrlF09.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlF09.TabIndex = 84;
            this.qsWellInfoCtrlF09.VICConcentrationValue = "";
            this.qsWellInfoCtrlF09.VICSampleName = "";
            this.qsWellInfoCtrlF09.WellType = "processed";
            this.qsWellInfoCtrlF09.Click += new System.EventHandler(this.qsWellInfoCtrlF09_Click);
            this.qsWellInfoCtrlF09.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF09_DoubleClick);
            this.qsWellInfoCtrlF09.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF09_MouseDown);
            this.qsWellInfoCtrlF09.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF09_MouseHover);
            this.qsWellInfoCtrlF09.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF09_MouseMove);
            this.qsWellInfoCtrlF09.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF09_MouseUp);
            // 
            // qsWellInfoCtrlF08
            // 
            this.qsWellInfoCtrlF08.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF08.ExperimentName = "";
            this.qsWellInfoCtrlF08.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF08.FAMSampleName = "";
            this.qsWellInfoCtrlF08.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF08.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF08.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF08.Location = new System.Drawing.Point(732, 515);
            this.qsWellInfoCtrlF08.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF08.Name = "qsWellInfoCtrlF08";
            this.qsWellInfoCtrlF08.SampleName = "";
            this.qsWellInfoCtrlF08.SaveRawData = false;
            this.qsWellInfoCtrlF08.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlF08.TabIndex = 85;
            this.qsWellInfoCtrlF08.VICConcentrationValue = "";
            this.qsWellInfoCtrlF08.VICSampleName = "";
            this.qsWellInfoCtrlF08.WellType = "processed";
            this.qsWellInfoCtrlF08.Click += new System.EventHandler(this.qsWellInfoCtrlF08_Click);
            this.qsWellInfoCtrlF08.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF08_DoubleClick);
            this.qsWellInfoCtrlF08.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF08_MouseDown);
            this.qsWellInfoCtrlF08.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF08_MouseHover);
            this.qsWellInfoCtrlF08.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF08_MouseMove);
            this.qsWellInfoCtrlF08.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF08_MouseUp);
            // 
            // qsWellInfoCtrlF07
            // 
            this.qsWellInfoCtrlF07.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF07.ExperimentName = "";
            this.qsWellInfoCtrlF07.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF07.FAMSampleName = "";
            this.qsWellInfoCtrlF07.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF07.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF07.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF07.Location = new System.Drawing.Point(632, 515);
            this.qsWellInfoCtrlF07.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF07.Name = "qsWellInfoCtrlF07";
            this.qsWellInfoCtrlF07.SampleName = "";
            this.qsWellInfoCtrlF07.SaveRawData = false;
            this.qsWellInfoCtrlF07.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlF07.TabIndex = 86;
            this.qsWellInfoCtrlF07.VICConcentrationValue = "";
            this.qsWellInfoCtrlF07.VICSampleName = "";
            this.qsWellInfoCtrlF07.WellType = "processed";
            this.qsWellInfoCtrlF07.Click += new System.EventHandler(this.qsWellInfoCtrlF07_Click);
            this.qsWellInfoCtrlF07.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF07_DoubleClick);
            this.qsWellInfoCtrlF07.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF07_MouseDown);
            this.qsWellInfoCtrlF07.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF07_MouseHover);
            this.qsWellInfoCtrlF07.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF07_MouseMove);
            this.qsWellInfoCtrlF07.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF07_MouseUp);
            // 
            // qsWellInfoCtrlF06
            // 
            this.qsWellInfoCtrlF06.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF06.ExperimentName = "";
            this.qsWellInfoCtrlF06.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF06.FAMSampleName = "";
            this.qsWellInfoCtrlF06.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF06.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF06.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF06.Location = new System.Drawing.Point(532, 515);
            this.qsWellInfoCtrlF06.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF06.Name = "qsWellInfoCtrlF06";
            this.qsWellInfoCtrlF06.SampleName = "";
            this.qsWellInfoCtrlF06.SaveRawData = false;
            this.qsWellInfoCtrlF06.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlF06.TabIndex = 87;
            this.qsWellInfoCtrlF06.VICConcentrationValue = "";
            this.qsWellInfoCtrlF06.VICSampleName = "";
            this.qsWellInfoCtrlF06.WellType = "processed";
            this.qsWellInfoCtrlF06.Click += new System.EventHandler(this.qsWellInfoCtrlF06_Click);
            this.qsWellInfoCtrlF06.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF06_DoubleClick);
            this.qsWellInfoCtrlF06.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF06_MouseDown);
            this.qsWellInfoCtrlF06.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF06_MouseHover);
            this.qsWellInfoCtrlF06.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF06_MouseMove);
            this.qsWellInfoCtrlF06.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF06_MouseUp);
            // 
            // qsWellInfoCtrlF05
            // 
            this.qsWellInfoCtrlF05.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF05.ExperimentName = "";
            this.qsWellInfoCtrlF05.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF05.FAMSampleName = "";
            this.qsWellInfoCtrlF05.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF05.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF05.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF05.Location = new System.Drawing.Point(432, 515);
            this.qsWellInfoCtrlF05.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF05.Name = "qsWellInfoCtrlF05";
            this.qsWellInfoCtrlF05.SampleName = "";
            this.qsWellInfoCtrlF05.SaveRawData = false;
            this.qsWellInfoCtrlF05.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlF05.TabIndex = 88;
            this.qsWellInfoCtrlF05.VICConcentrationValue = "";
            this.qsWellInfoCtrlF05.VICSampleName = "";
            this.qsWellInfoCtrlF05.WellType = "processed";
            this.qsWellInfoCtrlF05.Click += new System.EventHandler(this.qsWellInfoCtrlF05_Click);
            this.qsWellInfoCtrlF05.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF05_DoubleClick);
            this.qsWellInfoCtrlF05.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF05_MouseDown);
            this.qsWellInfoCtrlF05.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF05_MouseHover);
            this.qsWellInfoCtrlF05.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF05_MouseMove);
            this.qsWellInfoCtrlF05.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF05_MouseUp);
            // 
            // qsWellInfoCtrlF04
            // 
            this.qsWellInfoCtrlF04.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF04.ExperimentName = "";
            this.qsWellInfoCtrlF04.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF04.FAMSampleName = "";
            this.qsWellInfoCtrlF04.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF04.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF04.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF04.Location = new System.Drawing.Point(332, 515);
            this.qsWellInfoCtrlF04.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF04.Name = "qsWellInfoCtrlF04";
            this.qsWellInfoCtrlF04.SampleName = "";
            this.qsWellInfoCtrlF04.SaveRawData = false;
            this.qsWellInfoCtrlF04.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlF04.TabIndex = 89;
            this.qsWellInfoCtrlF04.VICConcentrationValue = "";
            this.qsWellInfoCtrlF04.VICSampleName = "";
            this.qsWellInfoCtrlF04.WellType = "processed";
            this.qsWellInfoCtrlF04.Click += new System.EventHandler(this.qsWellInfoCtrlF04_Click);
            this.qsWellInfoCtrlF04.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF04_DoubleClick);
            this.qsWellInfoCtrlF04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF04_MouseDown);
            this.qsWellInfoCtrlF04.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF04_MouseHover);
            this.qsWellInfoCtrlF04.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF04_MouseMove);
            this.qsWellInfoCtrlF04.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF04_MouseUp);
            // 
            // qsWellInfoCtrlF03
            // 
            this.qsWellInfoCtrlF03.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF03.ExperimentName = "";
            this.qsWellInfoCtrlF03.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF03.FAMSampleName = "";
            this.qsWellInfoCtrlF03.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF03.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF03.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF03.Location = new System.Drawing.Point(232, 515);
            this.qsWellInfoCtrlF03.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF03.Name = "qsWellInfoCtrlF03";
            this.qsWellInfoCtrlF03.SampleName = "";
            this.qsWellInfoCtrlF03.SaveRawData = false;
            this.qsWellInfoCtrlF03.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlF03.TabIndex = 90;
            this.qsWellInfoCtrlF03.VICConcentrationValue = "";
            this.qsWellInfoCtrlF03.VICSampleName = "";
            this.qsWellInfoCtrlF03.WellType = "processed";
            this.qsWellInfoCtrlF03.Click += new System.EventHandler(this.qsWellInfoCtrlF03_Click);
            this.qsWellInfoCtrlF03.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF03_DoubleClick);
            this.qsWellInfoCtrlF03.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF03_MouseDown);
            this.qsWellInfoCtrlF03.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF03_MouseHover);
            this.qsWellInfoCtrlF03.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF03_MouseMove);
            this.qsWellInfoCtrlF03.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF03_MouseUp);
            // 
            // qsWellInfoCtrlF02
            // 
            this.qsWellInfoCtrlF02.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF02.ExperimentName = "";
            this.qsWellInfoCtrlF02.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF02.FAMSampleName = "";
            this.qsWellInfoCtrlF02.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF02.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF02.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF02.Location = new System.Drawing.Point(132, 515);
            this.qsWellInfoCtrlF02.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF02.Name = "qsWellInfoCtrlF02";
            this.qsWellInfoCtrlF02.SampleName = "";
            this.qsWellInfoCtrlF02.SaveRawData = false;
            this.qsWellInfoCtrlF02.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlF02.TabIndex = 91;
            this.qsWellInfoCtrlF02.VICConcentrationValue = "";
            this.qsWellInfoCtrlF02.VICSampleName = "";
            this.qsWellInfoCtrlF02.WellType = "processed";
            this.qsWellInfoCtrlF02.Click += new System.EventHandler(this.qsWellInfoCtrlF02_Click);
            this.qsWellInfoCtrlF02.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF02_DoubleClick);
            this.qsWellInfoCtrlF02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF02_MouseDown);
            this.qsWellInfoCtrlF02.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF02_MouseHover);
            this.qsWellInfoCtrlF02.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF02_MouseMove);
            this.qsWellInfoCtrlF02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF02_MouseUp);
            // 
            // qsWellInfoCtrlF01
            // 
            this.qsWellInfoCtrlF01.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlF01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlF01.ExperimentName = "";
            this.qsWellInfoCtrlF01.FAMConcentrationValue = "";
            this.qsWellInfoCtrlF01.FAMSampleName = "";
            this.qsWellInfoCtrlF01.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlF01.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlF01.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlF01.Location = new System.Drawing.Point(32, 515);
            this.qsWellInfoCtrlF01.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlF01.Name = "qsWellInfoCtrlF01";
            this.qsWellInfoCtrlF01.SampleName = "";
            this.qsWellInfoCtrlF01.SaveRawData = false;
            this.qsWellInfoCtrlF01.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlF01.TabIndex = 92;
            this.qsWellInfoCtrlF01.VICConcentrationValue = "";
            this.qsWellInfoCtrlF01.VICSampleName = "";
            this.qsWellInfoCtrlF01.WellType = "processed";
            this.qsWellInfoCtrlF01.Click += new System.EventHandler(this.qsWellInfoCtrlF01_Click);
            this.qsWellInfoCtrlF01.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlF01_DoubleClick);
            this.qsWellInfoCtrlF01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF01_MouseDown);
            this.qsWellInfoCtrlF01.MouseHover += new System.EventHandler(this.qsWellInfoCtrlF01_MouseHover);
            this.qsWellInfoCtrlF01.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF01_MouseMove);
            this.qsWellInfoCtrlF01.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlF01_MouseUp);
            // 
            // qsWellInfoCtrlG12
            // 
            this.qsWellInfoCtrlG12.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlG12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlG12.ExperimentName = "";
            this.qsWellInfoCtrlG12.FAMConcentrationValue = "";
            this.qsWellInfoCtrlG12.FAMSampleName = "";
            this.qsWellInfoCtrlG12.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlG12.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlG12.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlG12.Location = new System.Drawing.Point(1132, 612);
            this.qsWellInfoCtrlG12.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlG12.Name = "qsWellInfoCtrlG12";
            this.qsWellInfoCtrlG12.SampleName = "";
            this.qsWellInfoCtrlG12.SaveRawData = false;
            this.qsWellInfoCtrlG12.Size = new System.Drawing.Size(104, 96);
            this.qsWellInfoCtrlG12.TabIndex = 93;
            this.qsWellInfoCtrlG12.VICConcentrationValue = "";
            this.qsWellInfoCtrlG12.VICSampleName = "";
            this.qsWellInfoCtrlG12.WellType = "processed";
            this.qsWellInfoCtrlG12.Click += new System.EventHandler(this.qsWellInfoCtrlG12_Click);
            this.qsWellInfoCtrlG12.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlG12_DoubleClick);
            this.qsWellInfoCtrlG12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG12_MouseDown);
            this.qsWellInfoCtrlG12.MouseHover += new System.EventHandler(this.qsWellInfoCtrlG12_MouseHover);
            this.qsWellInfoCtrlG12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG12_MouseMove);
            this.qsWellInfoCtrlG12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG12_MouseUp);
            // 
            // qsWellInfoCtrlG11
            // 
            this.qsWellInfoCtrlG11.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlG11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlG11.ExperimentName = "";
            this.qsWellInfoCtrlG11.FAMConcentrationValue = "";
            this.qsWellInfoCtrlG11.FAMSampleName = "";
            this.qsWellInfoCtrlG11.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlG11.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlG11.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlG11.Location = new System.Drawing.Point(1032, 612);
            this.qsWellInfoCtrlG11.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlG11.Name = "qsWellInfoCtrlG11";
            this.qsWellInfoCtrlG11.SampleName = "";
            this.qsWellInfoCtrlG11.SaveRawData = false;
            this.qsWellInfoCtrlG11.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlG11.TabIndex = 94;
            this.qsWellInfoCtrlG11.VICConcentrationValue = "";
            this.qsWellInfoCtrlG11.VICSampleName = "";
            this.qsWellInfoCtrlG11.WellType = "processed";
            this.qsWellInfoCtrlG11.Click += new System.EventHandler(this.qsWellInfoCtrlG11_Click);
            this.qsWellInfoCtrlG11.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlG11_DoubleClick);
            this.qsWellInfoCtrlG11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG11_MouseDown);
            this.qsWellInfoCtrlG11.MouseHover += new System.EventHandler(this.qsWellInfoCtrlG11_MouseHover);
            this.qsWellInfoCtrlG11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG11_MouseMove);
            this.qsWellInfoCtrlG11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG11_MouseUp);
            // 
            // qsWellInfoCtrlG10
            // 
            this.qsWellInfoCtrlG10.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlG10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlG10.ExperimentName = "";
            this.qsWellInfoCtrlG10.FAMConcentrationValue = "";
            this.qsWellInfoCtrlG10.FAMSampleName = "";
            this.qsWellInfoCtrlG10.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlG10.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlG10.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlG10.Location = new System.Drawing.Point(932, 612);
            this.qsWellInfoCtrlG10.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlG10.Name = "qsWellInfoCtrlG10";
            this.qsWellInfoCtrlG10.SampleName = "";
            this.qsWellInfoCtrlG10.SaveRawData = false;
            this.qsWellInfoCtrlG10.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlG10.TabIndex = 95;
            this.qsWellInfoCtrlG10.VICConcentrationValue = "";
            this.qsWellInfoCtrlG10.VICSampleName = "";
            this.qsWellInfoCtrlG10.WellType = "processed";
            this.qsWellInfoCtrlG10.Click += new System.EventHandler(this.qsWellInfoCtrlG10_Click);
            this.qsWellInfoCtrlG10.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlG10_DoubleClick);
            this.qsWellInfoCtrlG10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG10_MouseDown);
            this.qsWellInfoCtrlG10.MouseHover += new System.EventHandler(this.qsWellInfoCtrlG10_MouseHover);
            this.qsWellInfoCtrlG10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG10_MouseMove);
            this.qsWellInfoCtrlG10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG10_MouseUp);
            // 
            // qsWellInfoCtrlG09
            // 
            this.qsWellInfoCtrlG09.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlG09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlG09.ExperimentName = "";
            this.qsWellInfoCtrlG09.FAMConcentrationValue = "";
            this.qsWellInfoCtrlG09.FAMSampleName = "";
            this.qsWellInfoCtrlG09.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlG09.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlG09.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlG09.Location = new System.Drawing.Point(832, 612);
            this.qsWellInfoCtrlG09.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlG09.Name = "qsWellInfoCtrlG09";
            this.qsWellInfoCtrlG09.SampleName = "";
            this.qsWellInfoCtrlG09.SaveRawData = false;
            this.qsWellInfoCtrlG09.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlG09.TabIndex = 96;
            this.qsWellInfoCtrlG09.VICConcentrationValue = "";
            this.qsWellInfoCtrlG09.VICSampleName = "";
            this.qsWellInfoCtrlG09.WellType = "processed";
            this.qsWellInfoCtrlG09.Click += new System.EventHandler(this.qsWellInfoCtrlG09_Click);
            this.qsWellInfoCtrlG09.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlG09_DoubleClick);
            this.qsWellInfoCtrlG09.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG09_MouseDown);
            this.qsWellInfoCtrlG09.MouseHover += new System.EventHandler(this.qsWellInfoCtrlG09_MouseHover);
            this.qsWellInfoCtrlG09.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG09_MouseMove);
            this.qsWellInfoCtrlG09.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG09_MouseUp);
            // 
            // qsWellInfoCtrlG08
            // 
            this.qsWellInfoCtrlG08.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlG08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlG08.ExperimentName = "";
            this.qsWellInfoCtrlG08.FAMConcentrationValue = "";
            this.qsWellInfoCtrlG08.FAMSampleName = "";
            this.qsWellInfoCtrlG08.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlG08.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlG08.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlG08.Location = new System.Drawing.Point(732, 612);
            this.qsWellInfoCtrlG08.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlG08.Name = "qsWellInfoCtrlG08";
            this.qsWellInfoCtrlG08.SampleName = "";
            this.qsWellInfoCtrlG08.SaveRawData = false;
            this.qsWellInfoCtrlG08.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlG08.TabIndex = 97;
            this.qsWellInfoCtrlG08.VICConcentrationValue = "";
            this.qsWellInfoCtrlG08.VICSampleName = "";
            this.qsWellInfoCtrlG08.WellType = "processed";
            this.qsWellInfoCtrlG08.Click += new System.EventHandler(this.qsWellInfoCtrlG08_Click);
            this.qsWellInfoCtrlG08.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlG08_DoubleClick);
            this.qsWellInfoCtrlG08.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG08_MouseDown);
            this.qsWellInfoCtrlG08.MouseHover += new System.EventHandler(this.qsWellInfoCtrlG08_MouseHover);
            this.qsWellInfoCtrlG08.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG08_MouseMove);
            this.qsWellInfoCtrlG08.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG08_MouseUp);
            // 
            // qsWellInfoCtrlG07
            // 
            this.qsWellInfoCtrlG07.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlG07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlG07.ExperimentName = "";
            this.qsWellInfoCtrlG07.FAMConcentrationValue = "";
            this.qsWellInfoCtrlG07.FAMSampleName = "";
            this.qsWellInfoCtrlG07.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlG07.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlG07.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlG07.Location = new System.Drawing.Point(632, 612);
            this.qsWellInfoCtrlG07.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlG07.Name = "qsWellInfoCtrlG07";
            this.qsWellInfoCtrlG07.SampleName = "";
            this.qsWellInfoCtrlG07.SaveRawData = false;
            this.qsWellInfoCtrlG07.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlG07.TabIndex = 98;
            this.qsWellInfoCtrlG07.VICConcentrationValue = "";
            this.qsWellInfoCtrlG07.VICSampleName = "";
            this.qsWellInfoCtrlG07.WellType = "processed";
            this.qsWellInfoCtrlG07.Click += new System.EventHandler(this.qsWellInfoCtrlG07_Click);
            this.qsWellInfoCtrlG07.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlG07_DoubleClick);
            this.qsWellInfoCtrlG07.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG07_MouseDown);
            this.qsWellInfoCtrlG07.MouseHover += new System.EventHandler(this.qsWellInfoCtrlG07_MouseHover);
            this.qsWellInfoCtrlG07.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG07_MouseMove);
            this.qsWellInfoCtrlG07.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG07_MouseUp);
            // 
            // qsWellInfoCtrlG06
            // 
            this.qsWellInfoCtrlG06.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlG06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlG06.ExperimentName = "";
            this.qsWellInfoCtrlG06.FAMConcentrationValue = "";
            this.qsWellInfoCtrlG06.FAMSampleName = "";
            this.qsWellInfoCtrlG06.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlG06.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlG06.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlG06.Location = new System.Drawing.Point(532, 612);
            this.qsWellInfoCtrlG06.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlG06.Name = "qsWellInfoCtrlG06";
            this.qsWellInfoCtrlG06.SampleName = "";
            this.qsWellInfoCtrlG06.SaveRawData = false;
            this.qsWellInfoCtrlG06.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlG06.TabIndex = 99;
            this.qsWellInfoCtrlG06.VICConcentrationValue = "";
            this.qsWellInfoCtrlG06.VICSampleName = "";
            this.qsWellInfoCtrlG06.WellType = "processed";
            this.qsWellInfoCtrlG06.Click += new System.EventHandler(this.qsWellInfoCtrlG06_Click);
            this.qsWellInfoCtrlG06.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlG06_DoubleClick);
            this.qsWellInfoCtrlG06.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG06_MouseDown);
            this.qsWellInfoCtrlG06.MouseHover += new System.EventHandler(this.qsWellInfoCtrlG06_MouseHover);
            this.qsWellInfoCtrlG06.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG06_MouseMove);
            this.qsWellInfoCtrlG06.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG06_MouseUp);
            // 
            // qsWellInfoCtrlG05
            // 
            this.qsWellInfoCtrlG05.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlG05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlG05.ExperimentName = "";
            this.qsWellInfoCtrlG05.FAMConcentrationValue = "";
            this.qsWellInfoCtrlG05.FAMSampleName = "";
            this.qsWellInfoCtrlG05.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlG05.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlG05.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlG05.Location = new System.Drawing.Point(432, 612);
            this.qsWellInfoCtrlG05.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlG05.Name = "qsWellInfoCtrlG05";
            this.qsWellInfoCtrlG05.SampleName = "";
            this.qsWellInfoCtrlG05.SaveRawData = false;
            this.qsWellInfoCtrlG05.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlG05.TabIndex = 100;
            this.qsWellInfoCtrlG05.VICConcentrationValue = "";
            this.qsWellInfoCtrlG05.VICSampleName = "";
            this.qsWellInfoCtrlG05.WellType = "processed";
            this.qsWellInfoCtrlG05.Click += new System.EventHandler(this.qsWellInfoCtrlG05_Click);
            this.qsWellInfoCtrlG05.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlG05_DoubleClick);
            this.qsWellInfoCtrlG05.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG05_MouseDown);
            this.qsWellInfoCtrlG05.MouseHover += new System.EventHandler(this.qsWellInfoCtrlG05_MouseHover);
            this.qsWellInfoCtrlG05.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG05_MouseMove);
            this.qsWellInfoCtrlG05.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG05_MouseUp);
            // 
            // qsWellInfoCtrlG04
            // 
            this.qsWellInfoCtrlG04.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlG04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlG04.ExperimentName = "";
            this.qsWellInfoCtrlG04.FAMConcentrationValue = "";
            this.qsWellInfoCtrlG04.FAMSampleName = "";
            this.qsWellInfoCtrlG04.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlG04.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlG04.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlG04.Location = new System.Drawing.Point(332, 612);
            this.qsWellInfoCtrlG04.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlG04.Name = "qsWellInfoCtrlG04";
            this.qsWellInfoCtrlG04.SampleName = "";
            this.qsWellInfoCtrlG04.SaveRawData = false;
            this.qsWellInfoCtrlG04.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlG04.TabIndex = 101;
            this.qsWellInfoCtrlG04.VICConcentrationValue = "";
            this.qsWellInfoCtrlG04.VICSampleName = "";
            this.qsWellInfoCtrlG04.WellType = "processed";
            this.qsWellInfoCtrlG04.Click += new System.EventHandler(this.qsWellInfoCtrlG04_Click);
            this.qsWellInfoCtrlG04.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlG04_DoubleClick);
            this.qsWellInfoCtrlG04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG04_MouseDown);
            this.qsWellInfoCtrlG04.MouseHover += new System.EventHandler(this.qsWellInfoCtrlG04_MouseHover);
            this.qsWellInfoCtrlG04.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG04_MouseMove);
            this.qsWellInfoCtrlG04.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG04_MouseUp);
            // 
            // qsWellInfoCtrlG03
            // 
            this.qsWellInfoCtrlG03.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlG03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlG03.ExperimentName = "";
            this.qsWellInfoCtrlG03.FAMConcentrationValue = "";
            this.qsWellInfoCtrlG03.FAMSampleName = "";
            this.qsWellInfoCtrlG03.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlG03.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlG03.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlG03.Location = new System.Drawing.Point(232, 612);
            this.qsWellInfoCtrlG03.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlG03.Name = "qsWellInfoCtrlG03";
            this.qsWellInfoCtrlG03.SampleName = "";
            this.qsWellInfoCtrlG03.SaveRawData = false;
            this.qsWellInfoCtrlG03.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlG03.TabIndex = 102;
            this.qsWellInfoCtrlG03.VICConcentrationValue = "";
            this.qsWellInfoCtrlG03.VICSampleName = "";
            this.qsWellInfoCtrlG03.WellType = "processed";
            this.qsWellInfoCtrlG03.Click += new System.EventHandler(this.qsWellInfoCtrlG03_Click);
            this.qsWellInfoCtrlG03.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlG03_DoubleClick);
            this.qsWellInfoCtrlG03.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG03_MouseDown);
            this.qsWellInfoCtrlG03.MouseHover += new System.EventHandler(this.qsWellInfoCtrlG03_MouseHover);
            this.qsWellInfoCtrlG03.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG03_MouseMove);
            this.qsWellInfoCtrlG03.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG03_MouseUp);
            // 
            // qsWellInfoCtrlG02
            // 
            this.qsWellInfoCtrlG02.BackColor = System.Drawing.Color.White;
            this.qsWellInfoCtrlG02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsWellInfoCtrlG02.ExperimentName = "";
            this.qsWellInfoCtrlG02.FAMConcentrationValue = "";
            this.qsWellInfoCtrlG02.FAMSampleName = "";
            this.qsWellInfoCtrlG02.ForeColor = System.Drawing.Color.Black;
            this.qsWellInfoCtrlG02.LabelFAMConcentrationValue = "";
            this.qsWellInfoCtrlG02.LabelVICConcentrationValue = "";
            this.qsWellInfoCtrlG02.Location = new System.Drawing.Point(132, 612);
            this.qsWellInfoCtrlG02.Margin = new System.Windows.Forms.Padding(0);
            this.qsWellInfoCtrlG02.Name = "qsWellInfoCtrlG02";
            this.qsWellInfoCtrlG02.SampleName = "";
            this.qsWellInfoCtrlG02.SaveRawData = false;
            this.qsWellInfoCtrlG02.Size = new System.Drawing.Size(99, 96);
            this.qsWellInfoCtrlG02.TabIndex = 103;
            this.qsWellInfoCtrlG02.VICConcentrationValue = "";
            this.qsWellInfoCtrlG02.VICSampleName = "";
            this.qsWellInfoCtrlG02.WellType = "processed";
            this.qsWellInfoCtrlG02.Click += new System.EventHandler(this.qsWellInfoCtrlG02_Click);
            this.qsWellInfoCtrlG02.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlG02_DoubleClick);
            this.qsWellInfoCtrlG02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG02_MouseDown);
            this.qsWellInfoCtrlG02.MouseHover += new System.EventHandler(this.qsWellInfoCtrlG02_MouseHover);
            this.qsWellInfoCtrlG02.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG02_MouseMove);
            this.qsWellInfoCtrlG02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlG02_MouseUp);
            // 
            // qsWellInfoCtrlG01
            // 
            this.qsWellInfoCtrlG01.BackColor = System.Drawing.Color.White;
        }
    }
}
