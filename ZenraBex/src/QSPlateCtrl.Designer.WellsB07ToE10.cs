namespace ZenraBex {
    public partial class QSPlateCtrl : System.Windows.Forms.UserControl {
private void InitializeComponentPart2() {
this.qsWellInfoCtrlB07.SampleName = "";
this.qsWellInfoCtrlB07.SaveRawData = false;
this.qsWellInfoCtrlB07.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlB07.TabIndex = 38;
this.qsWellInfoCtrlB07.VICConcentrationValue = "";
this.qsWellInfoCtrlB07.VICSampleName = "";
this.qsWellInfoCtrlB07.WellType = "processed";
this.qsWellInfoCtrlB07.Click += new System.EventHandler(this.qsWellInfoCtrlB07_Click);
this.qsWellInfoCtrlB07.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlB07_DoubleClick);
this.qsWellInfoCtrlB07.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB07_MouseDown);
this.qsWellInfoCtrlB07.MouseHover += new System.EventHandler(this.qsWellInfoCtrlB07_MouseHover);
this.qsWellInfoCtrlB07.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB07_MouseMove);
this.qsWellInfoCtrlB07.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB07_MouseUp);
// 
// qsWellInfoCtrlB06
// 
this.qsWellInfoCtrlB06.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlB06.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlB06.ExperimentName = "";
this.qsWellInfoCtrlB06.FAMConcentrationValue = "";
this.qsWellInfoCtrlB06.FAMSampleName = "";
this.qsWellInfoCtrlB06.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlB06.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlB06.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlB06.Location = new System.Drawing.Point(532, 127);
this.qsWellInfoCtrlB06.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlB06.Name = "qsWellInfoCtrlB06";
this.qsWellInfoCtrlB06.SampleName = "";
this.qsWellInfoCtrlB06.SaveRawData = false;
this.qsWellInfoCtrlB06.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlB06.TabIndex = 39;
this.qsWellInfoCtrlB06.VICConcentrationValue = "";
this.qsWellInfoCtrlB06.VICSampleName = "";
this.qsWellInfoCtrlB06.WellType = "processed";
this.qsWellInfoCtrlB06.Click += new System.EventHandler(this.qsWellInfoCtrlB06_Click);
this.qsWellInfoCtrlB06.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlB06_DoubleClick);
this.qsWellInfoCtrlB06.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB06_MouseDown);
this.qsWellInfoCtrlB06.MouseHover += new System.EventHandler(this.qsWellInfoCtrlB06_MouseHover);
this.qsWellInfoCtrlB06.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB06_MouseMove);
this.qsWellInfoCtrlB06.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB06_MouseUp);
// 
// qsWellInfoCtrlB05
// 
this.qsWellInfoCtrlB05.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlB05.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlB05.ExperimentName = "";
this.qsWellInfoCtrlB05.FAMConcentrationValue = "";
this.qsWellInfoCtrlB05.FAMSampleName = "";
this.qsWellInfoCtrlB05.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlB05.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlB05.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlB05.Location = new System.Drawing.Point(432, 127);
this.qsWellInfoCtrlB05.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlB05.Name = "qsWellInfoCtrlB05";
this.qsWellInfoCtrlB05.SampleName = "";
this.qsWellInfoCtrlB05.SaveRawData = false;
this.qsWellInfoCtrlB05.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlB05.TabIndex = 40;
this.qsWellInfoCtrlB05.VICConcentrationValue = "";
this.qsWellInfoCtrlB05.VICSampleName = "";
this.qsWellInfoCtrlB05.WellType = "processed";
this.qsWellInfoCtrlB05.Click += new System.EventHandler(this.qsWellInfoCtrlB05_Click);
this.qsWellInfoCtrlB05.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlB05_DoubleClick);
this.qsWellInfoCtrlB05.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB05_MouseDown);
this.qsWellInfoCtrlB05.MouseHover += new System.EventHandler(this.qsWellInfoCtrlB05_MouseHover);
this.qsWellInfoCtrlB05.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB05_MouseMove);
this.qsWellInfoCtrlB05.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB05_MouseUp);
// 
// qsWellInfoCtrlB04
// 
this.qsWellInfoCtrlB04.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlB04.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlB04.ExperimentName = "";
this.qsWellInfoCtrlB04.FAMConcentrationValue = "";
this.qsWellInfoCtrlB04.FAMSampleName = "";
this.qsWellInfoCtrlB04.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlB04.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlB04.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlB04.Location = new System.Drawing.Point(332, 127);
this.qsWellInfoCtrlB04.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlB04.Name = "qsWellInfoCtrlB04";
this.qsWellInfoCtrlB04.SampleName = "";
this.qsWellInfoCtrlB04.SaveRawData = false;
this.qsWellInfoCtrlB04.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlB04.TabIndex = 41;
this.qsWellInfoCtrlB04.VICConcentrationValue = "";
this.qsWellInfoCtrlB04.VICSampleName = "";
this.qsWellInfoCtrlB04.WellType = "processed";
this.qsWellInfoCtrlB04.Click += new System.EventHandler(this.qsWellInfoCtrlB04_Click);
this.qsWellInfoCtrlB04.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlB04_DoubleClick);
this.qsWellInfoCtrlB04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB04_MouseDown);
this.qsWellInfoCtrlB04.MouseHover += new System.EventHandler(this.qsWellInfoCtrlB04_MouseHover);
this.qsWellInfoCtrlB04.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB04_MouseMove);
this.qsWellInfoCtrlB04.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB04_MouseUp);
// 
// qsWellInfoCtrlB03
// 
this.qsWellInfoCtrlB03.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlB03.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlB03.ExperimentName = "";
this.qsWellInfoCtrlB03.FAMConcentrationValue = "";
this.qsWellInfoCtrlB03.FAMSampleName = "";
this.qsWellInfoCtrlB03.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlB03.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlB03.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlB03.Location = new System.Drawing.Point(232, 127);
this.qsWellInfoCtrlB03.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlB03.Name = "qsWellInfoCtrlB03";
this.qsWellInfoCtrlB03.SampleName = "";
this.qsWellInfoCtrlB03.SaveRawData = false;
this.qsWellInfoCtrlB03.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlB03.TabIndex = 42;
this.qsWellInfoCtrlB03.VICConcentrationValue = "";
this.qsWellInfoCtrlB03.VICSampleName = "";
this.qsWellInfoCtrlB03.WellType = "processed";
this.qsWellInfoCtrlB03.Click += new System.EventHandler(this.qsWellInfoCtrlB03_Click);
this.qsWellInfoCtrlB03.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlB03_DoubleClick);
this.qsWellInfoCtrlB03.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB03_MouseDown);
this.qsWellInfoCtrlB03.MouseHover += new System.EventHandler(this.qsWellInfoCtrlB03_MouseHover);
this.qsWellInfoCtrlB03.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB03_MouseMove);
this.qsWellInfoCtrlB03.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB03_MouseUp);
// 
// qsWellInfoCtrlB02
// 
this.qsWellInfoCtrlB02.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlB02.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlB02.ExperimentName = "";
this.qsWellInfoCtrlB02.FAMConcentrationValue = "";
this.qsWellInfoCtrlB02.FAMSampleName = "";
this.qsWellInfoCtrlB02.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlB02.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlB02.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlB02.Location = new System.Drawing.Point(132, 127);
this.qsWellInfoCtrlB02.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlB02.Name = "qsWellInfoCtrlB02";
this.qsWellInfoCtrlB02.SampleName = "";
this.qsWellInfoCtrlB02.SaveRawData = false;
this.qsWellInfoCtrlB02.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlB02.TabIndex = 43;
this.qsWellInfoCtrlB02.VICConcentrationValue = "";
this.qsWellInfoCtrlB02.VICSampleName = "";
this.qsWellInfoCtrlB02.WellType = "processed";
this.qsWellInfoCtrlB02.Click += new System.EventHandler(this.qsWellInfoCtrlB02_Click);
this.qsWellInfoCtrlB02.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlB02_DoubleClick);
this.qsWellInfoCtrlB02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB02_MouseDown);
this.qsWellInfoCtrlB02.MouseHover += new System.EventHandler(this.qsWellInfoCtrlB02_MouseHover);
this.qsWellInfoCtrlB02.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB02_MouseMove);
this.qsWellInfoCtrlB02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB02_MouseUp);
// 
// qsWellInfoCtrlB01
// 
this.qsWellInfoCtrlB01.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlB01.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlB01.ExperimentName = "";
this.qsWellInfoCtrlB01.FAMConcentrationValue = "";
this.qsWellInfoCtrlB01.FAMSampleName = "";
this.qsWellInfoCtrlB01.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlB01.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlB01.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlB01.Location = new System.Drawing.Point(32, 127);
this.qsWellInfoCtrlB01.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlB01.Name = "qsWellInfoCtrlB01";
this.qsWellInfoCtrlB01.SampleName = "";
this.qsWellInfoCtrlB01.SaveRawData = false;
this.qsWellInfoCtrlB01.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlB01.TabIndex = 44;
this.qsWellInfoCtrlB01.VICConcentrationValue = "";
this.qsWellInfoCtrlB01.VICSampleName = "";
this.qsWellInfoCtrlB01.WellType = "processed";
this.qsWellInfoCtrlB01.Click += new System.EventHandler(this.qsWellInfoCtrlB01_Click);
this.qsWellInfoCtrlB01.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlB01_DoubleClick);
this.qsWellInfoCtrlB01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB01_MouseDown);
this.qsWellInfoCtrlB01.MouseHover += new System.EventHandler(this.qsWellInfoCtrlB01_MouseHover);
this.qsWellInfoCtrlB01.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB01_MouseMove);
this.qsWellInfoCtrlB01.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlB01_MouseUp);
// 
// qsWellInfoCtrlC12
// 
this.qsWellInfoCtrlC12.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlC12.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlC12.ExperimentName = "";
this.qsWellInfoCtrlC12.FAMConcentrationValue = "";
this.qsWellInfoCtrlC12.FAMSampleName = "";
this.qsWellInfoCtrlC12.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlC12.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlC12.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlC12.Location = new System.Drawing.Point(1132, 224);
this.qsWellInfoCtrlC12.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlC12.Name = "qsWellInfoCtrlC12";
this.qsWellInfoCtrlC12.SampleName = "";
this.qsWellInfoCtrlC12.SaveRawData = false;
this.qsWellInfoCtrlC12.Size = new System.Drawing.Size(104, 96);
this.qsWellInfoCtrlC12.TabIndex = 45;
this.qsWellInfoCtrlC12.VICConcentrationValue = "";
this.qsWellInfoCtrlC12.VICSampleName = "";
this.qsWellInfoCtrlC12.WellType = "processed";
this.qsWellInfoCtrlC12.Click += new System.EventHandler(this.qsWellInfoCtrlC12_Click);
this.qsWellInfoCtrlC12.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlC12_DoubleClick);
this.qsWellInfoCtrlC12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC12_MouseDown);
this.qsWellInfoCtrlC12.MouseHover += new System.EventHandler(this.qsWellInfoCtrlC12_MouseHover);
this.qsWellInfoCtrlC12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC12_MouseMove);
this.qsWellInfoCtrlC12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC12_MouseUp);
// 
// qsWellInfoCtrlC11
// 
this.qsWellInfoCtrlC11.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlC11.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlC11.ExperimentName = "";
this.qsWellInfoCtrlC11.FAMConcentrationValue = "";
this.qsWellInfoCtrlC11.FAMSampleName = "";
this.qsWellInfoCtrlC11.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlC11.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlC11.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlC11.Location = new System.Drawing.Point(1032, 224);
this.qsWellInfoCtrlC11.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlC11.Name = "qsWellInfoCtrlC11";
this.qsWellInfoCtrlC11.SampleName = "";
this.qsWellInfoCtrlC11.SaveRawData = false;
this.qsWellInfoCtrlC11.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlC11.TabIndex = 46;
this.qsWellInfoCtrlC11.VICConcentrationValue = "";
this.qsWellInfoCtrlC11.VICSampleName = "";
this.qsWellInfoCtrlC11.WellType = "processed";
this.qsWellInfoCtrlC11.Click += new System.EventHandler(this.qsWellInfoCtrlC11_Click);
this.qsWellInfoCtrlC11.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlC11_DoubleClick);
this.qsWellInfoCtrlC11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC11_MouseDown);
this.qsWellInfoCtrlC11.MouseHover += new System.EventHandler(this.qsWellInfoCtrlC11_MouseHover);
this.qsWellInfoCtrlC11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC11_MouseMove);
this.qsWellInfoCtrlC11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC11_MouseUp);
// 
// qsWellInfoCtrlC10
// 
this.qsWellInfoCtrlC10.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlC10.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlC10.ExperimentName = "";
this.qsWellInfoCtrlC10.FAMConcentrationValue = "";
this.qsWellInfoCtrlC10.FAMSampleName = "";
this.qsWellInfoCtrlC10.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlC10.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlC10.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlC10.Location = new System.Drawing.Point(932, 224);
this.qsWellInfoCtrlC10.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlC10.Name = "qsWellInfoCtrlC10";
this.qsWellInfoCtrlC10.SampleName = "";
this.qsWellInfoCtrlC10.SaveRawData = false;
this.qsWellInfoCtrlC10.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlC10.TabIndex = 47;
this.qsWellInfoCtrlC10.VICConcentrationValue = "";
this.qsWellInfoCtrlC10.VICSampleName = "";
this.qsWellInfoCtrlC10.WellType = "processed";
this.qsWellInfoCtrlC10.Click += new System.EventHandler(this.qsWellInfoCtrlC10_Click);
this.qsWellInfoCtrlC10.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlC10_DoubleClick);
this.qsWellInfoCtrlC10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC10_MouseDown);
this.qsWellInfoCtrlC10.MouseHover += new System.EventHandler(this.qsWellInfoCtrlC10_MouseHover);
this.qsWellInfoCtrlC10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC10_MouseMove);
this.qsWellInfoCtrlC10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC10_MouseUp);
// 
// qsWellInfoCtrlC09
// 
this.qsWellInfoCtrlC09.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlC09.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlC09.ExperimentName = "";
this.qsWellInfoCtrlC09.FAMConcentrationValue = "";
this.qsWellInfoCtrlC09.FAMSampleName = "";
this.qsWellInfoCtrlC09.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlC09.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlC09.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlC09.Location = new System.Drawing.Point(832, 224);
this.qsWellInfoCtrlC09.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlC09.Name = "qsWellInfoCtrlC09";
this.qsWellInfoCtrlC09.SampleName = "";
this.qsWellInfoCtrlC09.SaveRawData = false;
this.qsWellInfoCtrlC09.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlC09.TabIndex = 48;
this.qsWellInfoCtrlC09.VICConcentrationValue = "";
this.qsWellInfoCtrlC09.VICSampleName = "";
this.qsWellInfoCtrlC09.WellType = "processed";
this.qsWellInfoCtrlC09.Click += new System.EventHandler(this.qsWellInfoCtrlC09_Click);
this.qsWellInfoCtrlC09.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlC09_DoubleClick);
this.qsWellInfoCtrlC09.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC09_MouseDown);
this.qsWellInfoCtrlC09.MouseHover += new System.EventHandler(this.qsWellInfoCtrlC09_MouseHover);
this.qsWellInfoCtrlC09.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC09_MouseMove);
this.qsWellInfoCtrlC09.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC09_MouseUp);
// 
// qsWellInfoCtrlC08
// 
this.qsWellInfoCtrlC08.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlC08.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlC08.ExperimentName = "";
this.qsWellInfoCtrlC08.FAMConcentrationValue = "";
this.qsWellInfoCtrlC08.FAMSampleName = "";
this.qsWellInfoCtrlC08.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlC08.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlC08.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlC08.Location = new System.Drawing.Point(732, 224);
this.qsWellInfoCtrlC08.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlC08.Name = "qsWellInfoCtrlC08";
this.qsWellInfoCtrlC08.SampleName = "";
this.qsWellInfoCtrlC08.SaveRawData = false;
this.qsWellInfoCtrlC08.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlC08.TabIndex = 49;
this.qsWellInfoCtrlC08.VICConcentrationValue = "";
this.qsWellInfoCtrlC08.VICSampleName = "";
this.qsWellInfoCtrlC08.WellType = "processed";
this.qsWellInfoCtrlC08.Click += new System.EventHandler(this.qsWellInfoCtrlC08_Click);
this.qsWellInfoCtrlC08.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlC08_DoubleClick);
this.qsWellInfoCtrlC08.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC08_MouseDown);
this.qsWellInfoCtrlC08.MouseHover += new System.EventHandler(this.qsWellInfoCtrlC08_MouseHover);
this.qsWellInfoCtrlC08.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC08_MouseMove);
this.qsWellInfoCtrlC08.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC08_MouseUp);
// 
// qsWellInfoCtrlC07
// 
this.qsWellInfoCtrlC07.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlC07.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlC07.ExperimentName = "";
this.qsWellInfoCtrlC07.FAMConcentrationValue = "";
this.qsWellInfoCtrlC07.FAMSampleName = "";
this.qsWellInfoCtrlC07.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlC07.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlC07.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlC07.Location = new System.Drawing.Point(632, 224);
this.qsWellInfoCtrlC07.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlC07.Name = "qsWellInfoCtrlC07";
this.qsWellInfoCtrlC07.SampleName = "";
this.qsWellInfoCtrlC07.SaveRawData = false;
this.qsWellInfoCtrlC07.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlC07.TabIndex = 50;
this.qsWellInfoCtrlC07.VICConcentrationValue = "";
this.qsWellInfoCtrlC07.VICSampleName = "";
this.qsWellInfoCtrlC07.WellType = "processed";
this.qsWellInfoCtrlC07.Click += new System.EventHandler(this.qsWellInfoCtrlC07_Click);
this.qsWellInfoCtrlC07.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlC07_DoubleClick);
this.qsWellInfoCtrlC07.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC07_MouseDown);
this.qsWellInfoCtrlC07.MouseHover += new System.EventHandler(this.qsWellInfoCtrlC07_MouseHover);
this.qsWellInfoCtrlC07.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC07_MouseMove);
this.qsWellInfoCtrlC07.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC07_MouseUp);
// 
// qsWellInfoCtrlC06
// 
this.qsWellInfoCtrlC06.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlC06.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlC06.ExperimentName = "";
this.qsWellInfoCtrlC06.FAMConcentrationValue = "";
this.qsWellInfoCtrlC06.FAMSampleName = "";
this.qsWellInfoCtrlC06.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlC06.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlC06.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlC06.Location = new System.Drawing.Point(532, 224);
this.qsWellInfoCtrlC06.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlC06.Name = "qsWellInfoCtrlC06";
this.qsWellInfoCtrlC06.SampleName = "";
this.qsWellInfoCtrlC06.SaveRawData = false;
this.qsWellInfoCtrlC06.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlC06.TabIndex = 51;
this.qsWellInfoCtrlC06.VICConcentrationValue = "";
this.qsWellInfoCtrlC06.VICSampleName = "";
this.qsWellInfoCtrlC06.WellType = "processed";
this.qsWellInfoCtrlC06.Click += new System.EventHandler(this.qsWellInfoCtrlC06_Click);
this.qsWellInfoCtrlC06.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlC06_DoubleClick);
this.qsWellInfoCtrlC06.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC06_MouseDown);
this.qsWellInfoCtrlC06.MouseHover += new System.EventHandler(this.qsWellInfoCtrlC06_MouseHover);
this.qsWellInfoCtrlC06.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC06_MouseMove);
this.qsWellInfoCtrlC06.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC06_MouseUp);
// 
// qsWellInfoCtrlC04
// 
this.qsWellInfoCtrlC04.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlC04.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlC04.ExperimentName = "";
this.qsWellInfoCtrlC04.FAMConcentrationValue = "";
this.qsWellInfoCtrlC04.FAMSampleName = "";
this.qsWellInfoCtrlC04.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlC04.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlC04.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlC04.Location = new System.Drawing.Point(332, 224);
this.qsWellInfoCtrlC04.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlC04.Name = "qsWellInfoCtrlC04";
this.qsWellInfoCtrlC04.SampleName = "";
this.qsWellInfoCtrlC04.SaveRawData = false;
this.qsWellInfoCtrlC04.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlC04.TabIndex = 53;
this.qsWellInfoCtrlC04.VICConcentrationValue = "";
this.qsWellInfoCtrlC04.VICSampleName = "";
this.qsWellInfoCtrlC04.WellType = "processed";
this.qsWellInfoCtrlC04.Click += new System.EventHandler(this.qsWellInfoCtrlC04_Click);
this.qsWellInfoCtrlC04.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlC04_DoubleClick);
this.qsWellInfoCtrlC04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC04_MouseDown);
this.qsWellInfoCtrlC04.MouseHover += new System.EventHandler(this.qsWellInfoCtrlC04_MouseHover);
this.qsWellInfoCtrlC04.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC04_MouseMove);
this.qsWellInfoCtrlC04.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC04_MouseUp);
// 
// qsWellInfoCtrlC03
// 
this.qsWellInfoCtrlC03.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlC03.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlC03.ExperimentName = "";
this.qsWellInfoCtrlC03.FAMConcentrationValue = "";
this.qsWellInfoCtrlC03.FAMSampleName = "";
this.qsWellInfoCtrlC03.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlC03.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlC03.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlC03.Location = new System.Drawing.Point(232, 224);
this.qsWellInfoCtrlC03.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlC03.Name = "qsWellInfoCtrlC03";
this.qsWellInfoCtrlC03.SampleName = "";
this.qsWellInfoCtrlC03.SaveRawData = false;
this.qsWellInfoCtrlC03.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlC03.TabIndex = 54;
this.qsWellInfoCtrlC03.VICConcentrationValue = "";
this.qsWellInfoCtrlC03.VICSampleName = "";
this.qsWellInfoCtrlC03.WellType = "processed";
this.qsWellInfoCtrlC03.Click += new System.EventHandler(this.qsWellInfoCtrlC03_Click);
this.qsWellInfoCtrlC03.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlC03_DoubleClick);
this.qsWellInfoCtrlC03.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC03_MouseDown);
this.qsWellInfoCtrlC03.MouseHover += new System.EventHandler(this.qsWellInfoCtrlC03_MouseHover);
this.qsWellInfoCtrlC03.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC03_MouseMove);
this.qsWellInfoCtrlC03.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC03_MouseUp);
// 
// qsWellInfoCtrlC02
// 
this.qsWellInfoCtrlC02.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlC02.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlC02.ExperimentName = "";
this.qsWellInfoCtrlC02.FAMConcentrationValue = "";
this.qsWellInfoCtrlC02.FAMSampleName = "";
this.qsWellInfoCtrlC02.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlC02.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlC02.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlC02.Location = new System.Drawing.Point(132, 224);
this.qsWellInfoCtrlC02.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlC02.Name = "qsWellInfoCtrlC02";
this.qsWellInfoCtrlC02.SampleName = "";
this.qsWellInfoCtrlC02.SaveRawData = false;
this.qsWellInfoCtrlC02.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlC02.TabIndex = 55;
this.qsWellInfoCtrlC02.VICConcentrationValue = "";
this.qsWellInfoCtrlC02.VICSampleName = "";
this.qsWellInfoCtrlC02.WellType = "processed";
this.qsWellInfoCtrlC02.Click += new System.EventHandler(this.qsWellInfoCtrlC02_Click);
this.qsWellInfoCtrlC02.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlC02_DoubleClick);
this.qsWellInfoCtrlC02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC02_MouseDown);
this.qsWellInfoCtrlC02.MouseHover += new System.EventHandler(this.qsWellInfoCtrlC02_MouseHover);
this.qsWellInfoCtrlC02.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC02_MouseMove);
this.qsWellInfoCtrlC02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC02_MouseUp);
// 
// qsWellInfoCtrlC01
// 
this.qsWellInfoCtrlC01.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlC01.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlC01.ExperimentName = "";
this.qsWellInfoCtrlC01.FAMConcentrationValue = "";
this.qsWellInfoCtrlC01.FAMSampleName = "";
this.qsWellInfoCtrlC01.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlC01.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlC01.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlC01.Location = new System.Drawing.Point(32, 224);
this.qsWellInfoCtrlC01.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlC01.Name = "qsWellInfoCtrlC01";
this.qsWellInfoCtrlC01.SampleName = "";
this.qsWellInfoCtrlC01.SaveRawData = false;
this.qsWellInfoCtrlC01.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlC01.TabIndex = 56;
this.qsWellInfoCtrlC01.VICConcentrationValue = "";
this.qsWellInfoCtrlC01.VICSampleName = "";
this.qsWellInfoCtrlC01.WellType = "processed";
this.qsWellInfoCtrlC01.Click += new System.EventHandler(this.qsWellInfoCtrlC01_Click);
this.qsWellInfoCtrlC01.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlC01_DoubleClick);
this.qsWellInfoCtrlC01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC01_MouseDown);
this.qsWellInfoCtrlC01.MouseHover += new System.EventHandler(this.qsWellInfoCtrlC01_MouseHover);
this.qsWellInfoCtrlC01.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC01_MouseMove);
this.qsWellInfoCtrlC01.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlC01_MouseUp);
// 
// qsWellInfoCtrlD12
// 
this.qsWellInfoCtrlD12.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD12.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD12.ExperimentName = "";
this.qsWellInfoCtrlD12.FAMConcentrationValue = "";
this.qsWellInfoCtrlD12.FAMSampleName = "";
this.qsWellInfoCtrlD12.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD12.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD12.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD12.Location = new System.Drawing.Point(1132, 321);
this.qsWellInfoCtrlD12.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD12.Name = "qsWellInfoCtrlD12";
this.qsWellInfoCtrlD12.SampleName = "";
this.qsWellInfoCtrlD12.SaveRawData = false;
this.qsWellInfoCtrlD12.Size = new System.Drawing.Size(104, 96);
this.qsWellInfoCtrlD12.TabIndex = 57;
this.qsWellInfoCtrlD12.VICConcentrationValue = "";
this.qsWellInfoCtrlD12.VICSampleName = "";
this.qsWellInfoCtrlD12.WellType = "processed";
this.qsWellInfoCtrlD12.Click += new System.EventHandler(this.qsWellInfoCtrlD12_Click);
this.qsWellInfoCtrlD12.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD12_DoubleClick);
this.qsWellInfoCtrlD12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD12_MouseDown);
this.qsWellInfoCtrlD12.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD12_MouseHover);
this.qsWellInfoCtrlD12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD12_MouseMove);
this.qsWellInfoCtrlD12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD12_MouseUp);
// 
// qsWellInfoCtrlD11
// 
this.qsWellInfoCtrlD11.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD11.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD11.ExperimentName = "";
this.qsWellInfoCtrlD11.FAMConcentrationValue = "";
this.qsWellInfoCtrlD11.FAMSampleName = "";
this.qsWellInfoCtrlD11.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD11.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD11.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD11.Location = new System.Drawing.Point(1032, 321);
this.qsWellInfoCtrlD11.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD11.Name = "qsWellInfoCtrlD11";
this.qsWellInfoCtrlD11.SampleName = "";
this.qsWellInfoCtrlD11.SaveRawData = false;
this.qsWellInfoCtrlD11.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlD11.TabIndex = 58;
this.qsWellInfoCtrlD11.VICConcentrationValue = "";
this.qsWellInfoCtrlD11.VICSampleName = "";
this.qsWellInfoCtrlD11.WellType = "processed";
this.qsWellInfoCtrlD11.Click += new System.EventHandler(this.qsWellInfoCtrlD11_Click);
this.qsWellInfoCtrlD11.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD11_DoubleClick);
this.qsWellInfoCtrlD11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD11_MouseDown);
this.qsWellInfoCtrlD11.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD11_MouseHover);
this.qsWellInfoCtrlD11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD11_MouseMove);
this.qsWellInfoCtrlD11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD11_MouseUp);
// 
// qsWellInfoCtrlD10
// 
this.qsWellInfoCtrlD10.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD10.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD10.ExperimentName = "";
this.qsWellInfoCtrlD10.FAMConcentrationValue = "";
this.qsWellInfoCtrlD10.FAMSampleName = "";
this.qsWellInfoCtrlD10.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD10.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD10.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD10.Location = new System.Drawing.Point(932, 321);
this.qsWellInfoCtrlD10.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD10.Name = "qsWellInfoCtrlD10";
this.qsWellInfoCtrlD10.SampleName = "";
this.qsWellInfoCtrlD10.SaveRawData = false;
this.qsWellInfoCtrlD10.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlD10.TabIndex = 59;
this.qsWellInfoCtrlD10.VICConcentrationValue = "";
this.qsWellInfoCtrlD10.VICSampleName = "";
this.qsWellInfoCtrlD10.WellType = "processed";
this.qsWellInfoCtrlD10.Click += new System.EventHandler(this.qsWellInfoCtrlD10_Click);
this.qsWellInfoCtrlD10.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD10_DoubleClick);
this.qsWellInfoCtrlD10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD10_MouseDown);
this.qsWellInfoCtrlD10.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD10_MouseHover);
this.qsWellInfoCtrlD10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD10_MouseMove);
this.qsWellInfoCtrlD10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD10_MouseUp);
// 
// qsWellInfoCtrlD09
// 
this.qsWellInfoCtrlD09.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD09.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD09.ExperimentName = "";
this.qsWellInfoCtrlD09.FAMConcentrationValue = "";
this.qsWellInfoCtrlD09.FAMSampleName = "";
this.qsWellInfoCtrlD09.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD09.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD09.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD09.Location = new System.Drawing.Point(832, 321);
this.qsWellInfoCtrlD09.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD09.Name = "qsWellInfoCtrlD09";
this.qsWellInfoCtrlD09.SampleName = "";
this.qsWellInfoCtrlD09.SaveRawData = false;
this.qsWellInfoCtrlD09.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlD09.TabIndex = 60;
this.qsWellInfoCtrlD09.VICConcentrationValue = "";
this.qsWellInfoCtrlD09.VICSampleName = "";
this.qsWellInfoCtrlD09.WellType = "processed";
this.qsWellInfoCtrlD09.Click += new System.EventHandler(this.qsWellInfoCtrlD09_Click);
this.qsWellInfoCtrlD09.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD09_DoubleClick);
this.qsWellInfoCtrlD09.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD09_MouseDown);
this.qsWellInfoCtrlD09.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD09_MouseHover);
this.qsWellInfoCtrlD09.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD09_MouseMove);
this.qsWellInfoCtrlD09.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD09_MouseUp);
// 
// qsWellInfoCtrlD08
// 
this.qsWellInfoCtrlD08.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD08.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD08.ExperimentName = "";
this.qsWellInfoCtrlD08.FAMConcentrationValue = "";
this.qsWellInfoCtrlD08.FAMSampleName = "";
this.qsWellInfoCtrlD08.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD08.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD08.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD08.Location = new System.Drawing.Point(732, 321);
this.qsWellInfoCtrlD08.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD08.Name = "qsWellInfoCtrlD08";
this.qsWellInfoCtrlD08.SampleName = "";
this.qsWellInfoCtrlD08.SaveRawData = false;
this.qsWellInfoCtrlD08.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlD08.TabIndex = 61;
this.qsWellInfoCtrlD08.VICConcentrationValue = "";
this.qsWellInfoCtrlD08.VICSampleName = "";
this.qsWellInfoCtrlD08.WellType = "processed";
this.qsWellInfoCtrlD08.Click += new System.EventHandler(this.qsWellInfoCtrlD08_Click);
this.qsWellInfoCtrlD08.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD08_DoubleClick);
this.qsWellInfoCtrlD08.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD08_MouseDown);
this.qsWellInfoCtrlD08.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD08_MouseHover);
this.qsWellInfoCtrlD08.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD08_MouseMove);
this.qsWellInfoCtrlD08.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD08_MouseUp);
// 
// qsWellInfoCtrlD07
// 
this.qsWellInfoCtrlD07.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD07.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD07.ExperimentName = "";
this.qsWellInfoCtrlD07.FAMConcentrationValue = "";
this.qsWellInfoCtrlD07.FAMSampleName = "";
this.qsWellInfoCtrlD07.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD07.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD07.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD07.Location = new System.Drawing.Point(632, 321);
this.qsWellInfoCtrlD07.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD07.Name = "qsWellInfoCtrlD07";
this.qsWellInfoCtrlD07.SampleName = "";
this.qsWellInfoCtrlD07.SaveRawData = false;
this.qsWellInfoCtrlD07.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlD07.TabIndex = 62;
this.qsWellInfoCtrlD07.VICConcentrationValue = "";
this.qsWellInfoCtrlD07.VICSampleName = "";
this.qsWellInfoCtrlD07.WellType = "processed";
this.qsWellInfoCtrlD07.Click += new System.EventHandler(this.qsWellInfoCtrlD07_Click);
this.qsWellInfoCtrlD07.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD07_DoubleClick);
this.qsWellInfoCtrlD07.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD07_MouseDown);
this.qsWellInfoCtrlD07.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD07_MouseHover);
this.qsWellInfoCtrlD07.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD07_MouseMove);
this.qsWellInfoCtrlD07.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD07_MouseUp);
// 
// qsWellInfoCtrlD06
// 
this.qsWellInfoCtrlD06.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD06.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD06.ExperimentName = "";
this.qsWellInfoCtrlD06.FAMConcentrationValue = "";
this.qsWellInfoCtrlD06.FAMSampleName = "";
this.qsWellInfoCtrlD06.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD06.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD06.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD06.Location = new System.Drawing.Point(532, 321);
this.qsWellInfoCtrlD06.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD06.Name = "qsWellInfoCtrlD06";
this.qsWellInfoCtrlD06.SampleName = "";
this.qsWellInfoCtrlD06.SaveRawData = false;
this.qsWellInfoCtrlD06.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlD06.TabIndex = 63;
this.qsWellInfoCtrlD06.VICConcentrationValue = "";
this.qsWellInfoCtrlD06.VICSampleName = "";
this.qsWellInfoCtrlD06.WellType = "processed";
this.qsWellInfoCtrlD06.Click += new System.EventHandler(this.qsWellInfoCtrlD06_Click);
this.qsWellInfoCtrlD06.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD06_DoubleClick);
this.qsWellInfoCtrlD06.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD06_MouseDown);
this.qsWellInfoCtrlD06.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD06_MouseHover);
this.qsWellInfoCtrlD06.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD06_MouseMove);
this.qsWellInfoCtrlD06.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD06_MouseUp);
// 
// qsWellInfoCtrlD05
// 
this.qsWellInfoCtrlD05.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD05.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD05.ExperimentName = "";
this.qsWellInfoCtrlD05.FAMConcentrationValue = "";
this.qsWellInfoCtrlD05.FAMSampleName = "";
this.qsWellInfoCtrlD05.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD05.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD05.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD05.Location = new System.Drawing.Point(432, 321);
this.qsWellInfoCtrlD05.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD05.Name = "qsWellInfoCtrlD05";
this.qsWellInfoCtrlD05.SampleName = "";
this.qsWellInfoCtrlD05.SaveRawData = false;
this.qsWellInfoCtrlD05.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlD05.TabIndex = 64;
this.qsWellInfoCtrlD05.VICConcentrationValue = "";
this.qsWellInfoCtrlD05.VICSampleName = "";
this.qsWellInfoCtrlD05.WellType = "processed";
this.qsWellInfoCtrlD05.Click += new System.EventHandler(this.qsWellInfoCtrlD05_Click);
this.qsWellInfoCtrlD05.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD05_DoubleClick);
this.qsWellInfoCtrlD05.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD05_MouseDown);
this.qsWellInfoCtrlD05.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD05_MouseHover);
this.qsWellInfoCtrlD05.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD05_MouseMove);
this.qsWellInfoCtrlD05.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD05_MouseUp);
// 
// qsWellInfoCtrlD04
// 
this.qsWellInfoCtrlD04.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD04.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD04.ExperimentName = "";
this.qsWellInfoCtrlD04.FAMConcentrationValue = "";
this.qsWellInfoCtrlD04.FAMSampleName = "";
this.qsWellInfoCtrlD04.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD04.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD04.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD04.Location = new System.Drawing.Point(332, 321);
this.qsWellInfoCtrlD04.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD04.Name = "qsWellInfoCtrlD04";
this.qsWellInfoCtrlD04.SampleName = "";
this.qsWellInfoCtrlD04.SaveRawData = false;
this.qsWellInfoCtrlD04.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlD04.TabIndex = 65;
this.qsWellInfoCtrlD04.VICConcentrationValue = "";
this.qsWellInfoCtrlD04.VICSampleName = "";
this.qsWellInfoCtrlD04.WellType = "processed";
this.qsWellInfoCtrlD04.Click += new System.EventHandler(this.qsWellInfoCtrlD04_Click);
this.qsWellInfoCtrlD04.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD04_DoubleClick);
this.qsWellInfoCtrlD04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD04_MouseDown);
this.qsWellInfoCtrlD04.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD04_MouseHover);
this.qsWellInfoCtrlD04.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD04_MouseMove);
this.qsWellInfoCtrlD04.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD04_MouseUp);
// 
// qsWellInfoCtrlD03
// 
this.qsWellInfoCtrlD03.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD03.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD03.ExperimentName = "";
this.qsWellInfoCtrlD03.FAMConcentrationValue = "";
this.qsWellInfoCtrlD03.FAMSampleName = "";
this.qsWellInfoCtrlD03.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD03.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD03.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD03.Location = new System.Drawing.Point(232, 321);
this.qsWellInfoCtrlD03.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD03.Name = "qsWellInfoCtrlD03";
this.qsWellInfoCtrlD03.SampleName = "";
this.qsWellInfoCtrlD03.SaveRawData = false;
this.qsWellInfoCtrlD03.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlD03.TabIndex = 66;
this.qsWellInfoCtrlD03.VICConcentrationValue = "";
this.qsWellInfoCtrlD03.VICSampleName = "";
this.qsWellInfoCtrlD03.WellType = "processed";
this.qsWellInfoCtrlD03.Click += new System.EventHandler(this.qsWellInfoCtrlD03_Click);
this.qsWellInfoCtrlD03.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD03_DoubleClick);
this.qsWellInfoCtrlD03.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD03_MouseDown);
this.qsWellInfoCtrlD03.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD03_MouseHover);
this.qsWellInfoCtrlD03.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD03_MouseMove);
this.qsWellInfoCtrlD03.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD03_MouseUp);
// 
// qsWellInfoCtrlD02
// 
this.qsWellInfoCtrlD02.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD02.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD02.ExperimentName = "";
this.qsWellInfoCtrlD02.FAMConcentrationValue = "";
this.qsWellInfoCtrlD02.FAMSampleName = "";
this.qsWellInfoCtrlD02.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD02.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD02.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD02.Location = new System.Drawing.Point(132, 321);
this.qsWellInfoCtrlD02.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD02.Name = "qsWellInfoCtrlD02";
this.qsWellInfoCtrlD02.SampleName = "";
this.qsWellInfoCtrlD02.SaveRawData = false;
this.qsWellInfoCtrlD02.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlD02.TabIndex = 67;
this.qsWellInfoCtrlD02.VICConcentrationValue = "";
this.qsWellInfoCtrlD02.VICSampleName = "";
this.qsWellInfoCtrlD02.WellType = "processed";
this.qsWellInfoCtrlD02.Click += new System.EventHandler(this.qsWellInfoCtrlD02_Click);
this.qsWellInfoCtrlD02.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD02_DoubleClick);
this.qsWellInfoCtrlD02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD02_MouseDown);
this.qsWellInfoCtrlD02.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD02_MouseHover);
this.qsWellInfoCtrlD02.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD02_MouseMove);
this.qsWellInfoCtrlD02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD02_MouseUp);
// 
// qsWellInfoCtrlD01
// 
this.qsWellInfoCtrlD01.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlD01.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlD01.ExperimentName = "";
this.qsWellInfoCtrlD01.FAMConcentrationValue = "";
this.qsWellInfoCtrlD01.FAMSampleName = "";
this.qsWellInfoCtrlD01.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlD01.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlD01.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlD01.Location = new System.Drawing.Point(32, 321);
this.qsWellInfoCtrlD01.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlD01.Name = "qsWellInfoCtrlD01";
this.qsWellInfoCtrlD01.SampleName = "";
this.qsWellInfoCtrlD01.SaveRawData = false;
this.qsWellInfoCtrlD01.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlD01.TabIndex = 68;
this.qsWellInfoCtrlD01.VICConcentrationValue = "";
this.qsWellInfoCtrlD01.VICSampleName = "";
this.qsWellInfoCtrlD01.WellType = "processed";
this.qsWellInfoCtrlD01.Click += new System.EventHandler(this.qsWellInfoCtrlD01_Click);
this.qsWellInfoCtrlD01.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlD01_DoubleClick);
this.qsWellInfoCtrlD01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD01_MouseDown);
this.qsWellInfoCtrlD01.MouseHover += new System.EventHandler(this.qsWellInfoCtrlD01_MouseHover);
this.qsWellInfoCtrlD01.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD01_MouseMove);
this.qsWellInfoCtrlD01.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlD01_MouseUp);
// 
// qsWellInfoCtrlE12
// 
this.qsWellInfoCtrlE12.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlE12.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlE12.ExperimentName = "";
this.qsWellInfoCtrlE12.FAMConcentrationValue = "";
this.qsWellInfoCtrlE12.FAMSampleName = "";
this.qsWellInfoCtrlE12.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlE12.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlE12.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlE12.Location = new System.Drawing.Point(1132, 418);
this.qsWellInfoCtrlE12.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlE12.Name = "qsWellInfoCtrlE12";
this.qsWellInfoCtrlE12.SampleName = "";
this.qsWellInfoCtrlE12.SaveRawData = false;
this.qsWellInfoCtrlE12.Size = new System.Drawing.Size(104, 96);
this.qsWellInfoCtrlE12.TabIndex = 69;
this.qsWellInfoCtrlE12.VICConcentrationValue = "";
this.qsWellInfoCtrlE12.VICSampleName = "";
this.qsWellInfoCtrlE12.WellType = "processed";
this.qsWellInfoCtrlE12.Click += new System.EventHandler(this.qsWellInfoCtrlE12_Click);
this.qsWellInfoCtrlE12.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE12_DoubleClick);
this.qsWellInfoCtrlE12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE12_MouseDown);
this.qsWellInfoCtrlE12.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE12_MouseHover);
this.qsWellInfoCtrlE12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE12_MouseMove);
this.qsWellInfoCtrlE12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE12_MouseUp);
// 
// qsWellInfoCtrlE11
// 
this.qsWellInfoCtrlE11.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlE11.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlE11.ExperimentName = "";
this.qsWellInfoCtrlE11.FAMConcentrationValue = "";
this.qsWellInfoCtrlE11.FAMSampleName = "";
this.qsWellInfoCtrlE11.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlE11.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlE11.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlE11.Location = new System.Drawing.Point(1032, 418);
this.qsWellInfoCtrlE11.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlE11.Name = "qsWellInfoCtrlE11";
this.qsWellInfoCtrlE11.SampleName = "";
this.qsWellInfoCtrlE11.SaveRawData = false;
this.qsWellInfoCtrlE11.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlE11.TabIndex = 70;
this.qsWellInfoCtrlE11.VICConcentrationValue = "";
this.qsWellInfoCtrlE11.VICSampleName = "";
this.qsWellInfoCtrlE11.WellType = "processed";
this.qsWellInfoCtrlE11.Click += new System.EventHandler(this.qsWellInfoCtrlE11_Click);
this.qsWellInfoCtrlE11.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE11_DoubleClick);
this.qsWellInfoCtrlE11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE11_MouseDown);
this.qsWellInfoCtrlE11.MouseHover += new System.EventHandler(this.qsWellInfoCtrlE11_MouseHover);
this.qsWellInfoCtrlE11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE11_MouseMove);
this.qsWellInfoCtrlE11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qsWellInfoCtrlE11_MouseUp);
// 
// qsWellInfoCtrlE10
// 
this.qsWellInfoCtrlE10.BackColor = System.Drawing.Color.White;
this.qsWellInfoCtrlE10.Dock = System.Windows.Forms.DockStyle.Fill;
this.qsWellInfoCtrlE10.ExperimentName = "";
this.qsWellInfoCtrlE10.FAMConcentrationValue = "";
this.qsWellInfoCtrlE10.FAMSampleName = "";
this.qsWellInfoCtrlE10.ForeColor = System.Drawing.Color.Black;
this.qsWellInfoCtrlE10.LabelFAMConcentrationValue = "";
this.qsWellInfoCtrlE10.LabelVICConcentrationValue = "";
this.qsWellInfoCtrlE10.Location = new System.Drawing.Point(932, 418);
this.qsWellInfoCtrlE10.Margin = new System.Windows.Forms.Padding(0);
this.qsWellInfoCtrlE10.Name = "qsWellInfoCtrlE10";
this.qsWellInfoCtrlE10.SampleName = "";
this.qsWellInfoCtrlE10.SaveRawData = false;
this.qsWellInfoCtrlE10.Size = new System.Drawing.Size(99, 96);
this.qsWellInfoCtrlE10.TabIndex = 71;
this.qsWellInfoCtrlE10.VICConcentrationValue = "";
this.qsWellInfoCtrlE10.VICSampleName = "";
this.qsWellInfoCtrlE10.WellType = "processed";
this.qsWellInfoCtrlE10.Click += new System.EventHandler(this.qsWellInfoCtrlE10_Click);
this.qsWellInfoCtrlE10.DoubleClick += new System.EventHandler(this.qsWellInfoCtrlE10_DoubleClick);
        }
    }
}
