namespace Mirovia
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variables.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button btnAdvanced;
		private System.Windows.Forms.Button btnPl;
		private System.Windows.Forms.Button btnEn;
		private System.Windows.Forms.FlowLayoutPanel flpLang;
		private System.Windows.Forms.Label lblIntro;
		private System.Windows.Forms.Panel panPicture;
		private System.Windows.Forms.TableLayoutPanel tlpKanAdr;
		private System.Windows.Forms.Label lblVer;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TableLayoutPanel tlpPicture;
		private Mirovia.MiroviaButton btnDetRetry;
		private Mirovia.MainForm.TProgramInfo OriginalPlikDevice;
		private System.Windows.Forms.ToolTip ttHintWarn;
		private System.Windows.Forms.ToolTip ttHintStd;
		private System.Windows.Forms.Label lblChanDes;
		private System.Windows.Forms.Label lblAddrDes;
		private System.Windows.Forms.ListBox lstSoft;
		private System.Windows.Forms.Button btnAddrDec;
		private System.Windows.Forms.Button btnAddrInc;
		private System.Windows.Forms.Button btnChanInc;
		private System.Windows.Forms.Button btnChanDec;
		private System.Windows.Forms.Label lblAddr;
		private System.Windows.Forms.Label lblChan;
		private System.Windows.Forms.PictureBox picDevice;
		private System.Windows.Forms.ProgressBar pbUpload;
		private System.Windows.Forms.ProgressBar pbSearch;
		private System.IO.Ports.SerialPort serialPort1;
		private System.Windows.Forms.TableLayoutPanel tlpDetSub;
		private System.Windows.Forms.ImageList imgList;
		private Mirovia.MiroviaButton btnDetBack;
		private Mirovia.MiroviaButton btnDetProgram;
		private System.Windows.Forms.TableLayoutPanel tlpDetect;
		private System.Windows.Forms.TableLayoutPanel tlpLayout;
		private Mirovia.MiroviaButton btnConBack;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.ComboBox cboPort;
		private System.Windows.Forms.Label lblConnectProblem;
		private Mirovia.MiroviaButton btnConnect;
		private System.Windows.Forms.TableLayoutPanel tlpConnect;
		private System.Windows.Forms.Panel panContent;
		private System.Windows.Forms.TableLayoutPanel tlpUpdate;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Label lblUpdate;
		private System.Windows.Forms.Label lblUpdateNo;
		private System.Windows.Forms.Label lblUpdateYes;
		private Mirovia.MiroviaButton btnUpdateNo;
		private Mirovia.MiroviaButton btnUpdateYes;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.lblCaption = new System.Windows.Forms.Label();
			this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
			this.panContent = new System.Windows.Forms.Panel();
			this.tlpDetect = new System.Windows.Forms.TableLayoutPanel();
			this.tlpDetSub = new System.Windows.Forms.TableLayoutPanel();
			this.lstSoft = new System.Windows.Forms.ListBox();
			this.tlpKanAdr = new System.Windows.Forms.TableLayoutPanel();
			this.lblAddr = new System.Windows.Forms.Label();
			this.btnAddrDec = new System.Windows.Forms.Button();
			this.btnAddrInc = new System.Windows.Forms.Button();
			this.btnChanInc = new System.Windows.Forms.Button();
			this.lblChanDes = new System.Windows.Forms.Label();
			this.lblAddrDes = new System.Windows.Forms.Label();
			this.btnChanDec = new System.Windows.Forms.Button();
			this.lblChan = new System.Windows.Forms.Label();
			this.btnAdvanced = new System.Windows.Forms.Button();
			this.tlpPicture = new System.Windows.Forms.TableLayoutPanel();
			this.lblName = new System.Windows.Forms.Label();
			this.lblVer = new System.Windows.Forms.Label();
			this.panPicture = new System.Windows.Forms.Panel();
			this.picDevice = new System.Windows.Forms.PictureBox();
			this.pbUpload = new System.Windows.Forms.ProgressBar();
			this.btnDetRetry = new Mirovia.MiroviaButton();
			this.btnDetBack = new Mirovia.MiroviaButton();
			this.btnDetProgram = new Mirovia.MiroviaButton();
			this.tlpConnect = new System.Windows.Forms.TableLayoutPanel();
			this.lblConnectProblem = new System.Windows.Forms.Label();
			this.cboPort = new System.Windows.Forms.ComboBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblIntro = new System.Windows.Forms.Label();
			this.pbSearch = new System.Windows.Forms.ProgressBar();
			this.btnConBack = new Mirovia.MiroviaButton();
			this.btnConnect = new Mirovia.MiroviaButton();
			this.tlpUpdate = new System.Windows.Forms.TableLayoutPanel();
			this.lblUpdateYes = new System.Windows.Forms.Label();
			this.lblUpdateNo = new System.Windows.Forms.Label();
			this.lblUpdate = new System.Windows.Forms.Label();
			this.btnUpdateYes = new Mirovia.MiroviaButton();
			this.btnUpdateNo = new Mirovia.MiroviaButton();
			this.flpLang = new System.Windows.Forms.FlowLayoutPanel();
			this.btnEn = new System.Windows.Forms.Button();
			this.btnPl = new System.Windows.Forms.Button();
			this.imgList = new System.Windows.Forms.ImageList(this.components);
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.ttHintStd = new System.Windows.Forms.ToolTip(this.components);
			this.ttHintWarn = new System.Windows.Forms.ToolTip(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tlpLayout.SuspendLayout();
			this.panContent.SuspendLayout();
			this.tlpDetect.SuspendLayout();
			this.tlpDetSub.SuspendLayout();
			this.tlpKanAdr.SuspendLayout();
			this.tlpPicture.SuspendLayout();
			this.panPicture.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDevice)).BeginInit();
			this.tlpConnect.SuspendLayout();
			this.tlpUpdate.SuspendLayout();
			this.flpLang.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblCaption
			// 
			this.lblCaption.BackColor = System.Drawing.Color.Transparent;
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblCaption.Image = ((System.Drawing.Image)(resources.GetObject("lblCaption.Image")));
			this.lblCaption.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCaption.Location = new System.Drawing.Point(15, 0);
			this.lblCaption.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(704, 60);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "Aktualizacja systemu miroVia";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tlpLayout
			// 
			this.tlpLayout.BackColor = System.Drawing.Color.Transparent;
			this.tlpLayout.ColumnCount = 1;
			this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpLayout.Controls.Add(this.lblCaption, 0, 0);
			this.tlpLayout.Controls.Add(this.panContent, 0, 1);
			this.tlpLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpLayout.Location = new System.Drawing.Point(0, 0);
			this.tlpLayout.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.tlpLayout.Name = "tlpLayout";
			this.tlpLayout.RowCount = 2;
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpLayout.Size = new System.Drawing.Size(734, 544);
			this.tlpLayout.TabIndex = 2;
			// 
			// panContent
			// 
			this.panContent.BackColor = System.Drawing.Color.Transparent;
			this.panContent.Controls.Add(this.tlpDetect);
			this.panContent.Controls.Add(this.tlpConnect);
			this.panContent.Controls.Add(this.tlpUpdate);
			this.panContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panContent.Location = new System.Drawing.Point(3, 63);
			this.panContent.Name = "panContent";
			this.panContent.Padding = new System.Windows.Forms.Padding(5);
			this.panContent.Size = new System.Drawing.Size(728, 478);
			this.panContent.TabIndex = 2;
			// 
			// tlpDetect
			// 
			this.tlpDetect.ColumnCount = 3;
			this.tlpDetect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
			this.tlpDetect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
			this.tlpDetect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
			this.tlpDetect.Controls.Add(this.tlpDetSub, 0, 0);
			this.tlpDetect.Controls.Add(this.pbUpload, 0, 1);
			this.tlpDetect.Controls.Add(this.btnDetRetry, 0, 2);
			this.tlpDetect.Controls.Add(this.btnDetBack, 1, 2);
			this.tlpDetect.Controls.Add(this.btnDetProgram, 2, 2);
			this.tlpDetect.Location = new System.Drawing.Point(35, 8);
			this.tlpDetect.Name = "tlpDetect";
			this.tlpDetect.RowCount = 3;
			this.tlpDetect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpDetect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tlpDetect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tlpDetect.Size = new System.Drawing.Size(656, 341);
			this.tlpDetect.TabIndex = 3;
			this.tlpDetect.Visible = false;
			// 
			// tlpDetSub
			// 
			this.tlpDetSub.ColumnCount = 2;
			this.tlpDetect.SetColumnSpan(this.tlpDetSub, 3);
			this.tlpDetSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 386F));
			this.tlpDetSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpDetSub.Controls.Add(this.lstSoft, 1, 1);
			this.tlpDetSub.Controls.Add(this.tlpKanAdr, 1, 0);
			this.tlpDetSub.Controls.Add(this.tlpPicture, 0, 0);
			this.tlpDetSub.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpDetSub.Location = new System.Drawing.Point(6, 3);
			this.tlpDetSub.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
			this.tlpDetSub.Name = "tlpDetSub";
			this.tlpDetSub.RowCount = 2;
			this.tlpDetSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
			this.tlpDetSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpDetSub.Size = new System.Drawing.Size(644, 221);
			this.tlpDetSub.TabIndex = 10;
			// 
			// lstSoft
			// 
			this.lstSoft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstSoft.FormattingEnabled = true;
			this.lstSoft.ItemHeight = 20;
			this.lstSoft.Location = new System.Drawing.Point(389, 108);
			this.lstSoft.Name = "lstSoft";
			this.lstSoft.Size = new System.Drawing.Size(252, 104);
			this.lstSoft.TabIndex = 2;
			this.lstSoft.SelectedIndexChanged += new System.EventHandler(this.LstSoftSelectedIndexChanged);
			this.lstSoft.DoubleClick += new System.EventHandler(this.LstSoftDoubleClick);
			// 
			// tlpKanAdr
			// 
			this.tlpKanAdr.ColumnCount = 4;
			this.tlpKanAdr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tlpKanAdr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
			this.tlpKanAdr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
			this.tlpKanAdr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
			this.tlpKanAdr.Controls.Add(this.lblAddr, 2, 1);
			this.tlpKanAdr.Controls.Add(this.btnAddrDec, 1, 1);
			this.tlpKanAdr.Controls.Add(this.btnAddrInc, 3, 1);
			this.tlpKanAdr.Controls.Add(this.btnChanInc, 3, 0);
			this.tlpKanAdr.Controls.Add(this.lblChanDes, 0, 0);
			this.tlpKanAdr.Controls.Add(this.lblAddrDes, 0, 1);
			this.tlpKanAdr.Controls.Add(this.btnChanDec, 1, 0);
			this.tlpKanAdr.Controls.Add(this.lblChan, 2, 0);
			this.tlpKanAdr.Controls.Add(this.btnAdvanced, 1, 2);
			this.tlpKanAdr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpKanAdr.Location = new System.Drawing.Point(389, 3);
			this.tlpKanAdr.Name = "tlpKanAdr";
			this.tlpKanAdr.RowCount = 3;
			this.tlpKanAdr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
			this.tlpKanAdr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
			this.tlpKanAdr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
			this.tlpKanAdr.Size = new System.Drawing.Size(252, 99);
			this.tlpKanAdr.TabIndex = 4;
			// 
			// lblAddr
			// 
			this.lblAddr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAddr.Location = new System.Drawing.Point(150, 32);
			this.lblAddr.Margin = new System.Windows.Forms.Padding(0);
			this.lblAddr.Name = "lblAddr";
			this.lblAddr.Size = new System.Drawing.Size(50, 33);
			this.lblAddr.TabIndex = 7;
			this.lblAddr.Text = "1";
			this.lblAddr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnAddrDec
			// 
			this.btnAddrDec.BackColor = System.Drawing.SystemColors.Control;
			this.btnAddrDec.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnAddrDec.Image = ((System.Drawing.Image)(resources.GetObject("btnAddrDec.Image")));
			this.btnAddrDec.Location = new System.Drawing.Point(100, 35);
			this.btnAddrDec.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.btnAddrDec.Name = "btnAddrDec";
			this.btnAddrDec.Size = new System.Drawing.Size(50, 27);
			this.btnAddrDec.TabIndex = 5;
			this.btnAddrDec.UseVisualStyleBackColor = true;
			this.btnAddrDec.Click += new System.EventHandler(this.BtnAddrDecClick);
			// 
			// btnAddrInc
			// 
			this.btnAddrInc.BackColor = System.Drawing.SystemColors.Control;
			this.btnAddrInc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnAddrInc.Image = ((System.Drawing.Image)(resources.GetObject("btnAddrInc.Image")));
			this.btnAddrInc.Location = new System.Drawing.Point(200, 35);
			this.btnAddrInc.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.btnAddrInc.Name = "btnAddrInc";
			this.btnAddrInc.Size = new System.Drawing.Size(52, 27);
			this.btnAddrInc.TabIndex = 4;
			this.btnAddrInc.UseVisualStyleBackColor = true;
			this.btnAddrInc.Click += new System.EventHandler(this.BtnAddrIncClick);
			// 
			// btnChanInc
			// 
			this.btnChanInc.BackColor = System.Drawing.SystemColors.Control;
			this.btnChanInc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnChanInc.Image = ((System.Drawing.Image)(resources.GetObject("btnChanInc.Image")));
			this.btnChanInc.Location = new System.Drawing.Point(200, 3);
			this.btnChanInc.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.btnChanInc.Name = "btnChanInc";
			this.btnChanInc.Size = new System.Drawing.Size(52, 26);
			this.btnChanInc.TabIndex = 3;
			this.btnChanInc.UseVisualStyleBackColor = true;
			this.btnChanInc.Click += new System.EventHandler(this.BtnChanIncClick);
			// 
			// lblChanDes
			// 
			this.lblChanDes.AutoSize = true;
			this.lblChanDes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblChanDes.Location = new System.Drawing.Point(3, 0);
			this.lblChanDes.Name = "lblChanDes";
			this.lblChanDes.Size = new System.Drawing.Size(94, 32);
			this.lblChanDes.TabIndex = 0;
			this.lblChanDes.Text = "Kanał";
			this.lblChanDes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblAddrDes
			// 
			this.lblAddrDes.AutoSize = true;
			this.lblAddrDes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAddrDes.Location = new System.Drawing.Point(3, 32);
			this.lblAddrDes.Name = "lblAddrDes";
			this.lblAddrDes.Size = new System.Drawing.Size(94, 33);
			this.lblAddrDes.TabIndex = 1;
			this.lblAddrDes.Text = "Adres";
			this.lblAddrDes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnChanDec
			// 
			this.btnChanDec.BackColor = System.Drawing.SystemColors.Control;
			this.btnChanDec.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnChanDec.Image = ((System.Drawing.Image)(resources.GetObject("btnChanDec.Image")));
			this.btnChanDec.Location = new System.Drawing.Point(100, 3);
			this.btnChanDec.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.btnChanDec.Name = "btnChanDec";
			this.btnChanDec.Size = new System.Drawing.Size(50, 26);
			this.btnChanDec.TabIndex = 2;
			this.btnChanDec.UseVisualStyleBackColor = true;
			this.btnChanDec.Click += new System.EventHandler(this.BtnChanDecClick);
			// 
			// lblChan
			// 
			this.lblChan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblChan.Location = new System.Drawing.Point(150, 0);
			this.lblChan.Margin = new System.Windows.Forms.Padding(0);
			this.lblChan.Name = "lblChan";
			this.lblChan.Size = new System.Drawing.Size(50, 32);
			this.lblChan.TabIndex = 6;
			this.lblChan.Text = "1";
			this.lblChan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnAdvanced
			// 
			this.tlpKanAdr.SetColumnSpan(this.btnAdvanced, 3);
			this.btnAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnAdvanced.ForeColor = System.Drawing.Color.Black;
			this.btnAdvanced.Location = new System.Drawing.Point(103, 68);
			this.btnAdvanced.Name = "btnAdvanced";
			this.btnAdvanced.Size = new System.Drawing.Size(146, 28);
			this.btnAdvanced.TabIndex = 9;
			this.btnAdvanced.Text = "Zaawansowane";
			this.btnAdvanced.UseVisualStyleBackColor = true;
			this.btnAdvanced.Click += new System.EventHandler(this.BtnAdvancedClick);
			// 
			// tlpPicture
			// 
			this.tlpPicture.ColumnCount = 1;
			this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpPicture.Controls.Add(this.lblName, 0, 0);
			this.tlpPicture.Controls.Add(this.lblVer, 0, 1);
			this.tlpPicture.Controls.Add(this.panPicture, 0, 2);
			this.tlpPicture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpPicture.Location = new System.Drawing.Point(3, 3);
			this.tlpPicture.Name = "tlpPicture";
			this.tlpPicture.RowCount = 3;
			this.tlpDetSub.SetRowSpan(this.tlpPicture, 2);
			this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpPicture.Size = new System.Drawing.Size(380, 215);
			this.tlpPicture.TabIndex = 5;
			// 
			// lblName
			// 
			this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblName.Location = new System.Drawing.Point(3, 9);
			this.lblName.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(374, 21);
			this.lblName.TabIndex = 7;
			this.lblName.Text = "lblName";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVer
			// 
			this.lblVer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblVer.Location = new System.Drawing.Point(3, 30);
			this.lblVer.Name = "lblVer";
			this.lblVer.Size = new System.Drawing.Size(374, 22);
			this.lblVer.TabIndex = 8;
			this.lblVer.Text = "lblVer";
			this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panPicture
			// 
			this.panPicture.Controls.Add(this.picDevice);
			this.panPicture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panPicture.Location = new System.Drawing.Point(3, 55);
			this.panPicture.Name = "panPicture";
			this.panPicture.Size = new System.Drawing.Size(374, 157);
			this.panPicture.TabIndex = 9;
			this.panPicture.Resize += new System.EventHandler(this.PanPictureResize);
			// 
			// picDevice
			// 
			this.picDevice.BackColor = System.Drawing.Color.Transparent;
			this.picDevice.Image = ((System.Drawing.Image)(resources.GetObject("picDevice.Image")));
			this.picDevice.Location = new System.Drawing.Point(71, -4);
			this.picDevice.Name = "picDevice";
			this.picDevice.Size = new System.Drawing.Size(250, 250);
			this.picDevice.TabIndex = 7;
			this.picDevice.TabStop = false;
			this.picDevice.Click += new System.EventHandler(this.PicDeviceClick);
			// 
			// pbUpload
			// 
			this.tlpDetect.SetColumnSpan(this.pbUpload, 3);
			this.pbUpload.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbUpload.Location = new System.Drawing.Point(9, 230);
			this.pbUpload.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
			this.pbUpload.Name = "pbUpload";
			this.pbUpload.Size = new System.Drawing.Size(638, 18);
			this.pbUpload.TabIndex = 11;
			// 
			// btnDetRetry
			// 
			this.btnDetRetry.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnDetRetry.Location = new System.Drawing.Point(4, 256);
			this.btnDetRetry.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnDetRetry.Name = "btnDetRetry";
			this.btnDetRetry.Size = new System.Drawing.Size(210, 80);
			this.btnDetRetry.TabIndex = 12;
			this.btnDetRetry.Click += new System.EventHandler(this.BtnDetRetryClick);
			// 
			// btnDetBack
			// 
			this.btnDetBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnDetBack.Location = new System.Drawing.Point(222, 256);
			this.btnDetBack.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnDetBack.Name = "btnDetBack";
			this.btnDetBack.Size = new System.Drawing.Size(210, 80);
			this.btnDetBack.TabIndex = 13;
			this.btnDetBack.Click += new System.EventHandler(this.BtnDetBackClick);
			// 
			// btnDetProgram
			// 
			this.btnDetProgram.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnDetProgram.Location = new System.Drawing.Point(440, 256);
			this.btnDetProgram.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnDetProgram.Name = "btnDetProgram";
			this.btnDetProgram.Size = new System.Drawing.Size(212, 80);
			this.btnDetProgram.TabIndex = 14;
			this.btnDetProgram.Click += new System.EventHandler(this.BtnDetProgramClick);
			// 
			// tlpConnect
			// 
			this.tlpConnect.ColumnCount = 3;
			this.tlpConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
			this.tlpConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
			this.tlpConnect.Controls.Add(this.lblConnectProblem, 0, 3);
			this.tlpConnect.Controls.Add(this.cboPort, 0, 2);
			this.tlpConnect.Controls.Add(this.lblPort, 0, 1);
			this.tlpConnect.Controls.Add(this.lblIntro, 0, 0);
			this.tlpConnect.Controls.Add(this.pbSearch, 1, 4);
			this.tlpConnect.Controls.Add(this.btnConBack, 0, 4);
			this.tlpConnect.Controls.Add(this.btnConnect, 2, 4);
			this.tlpConnect.Location = new System.Drawing.Point(31, 256);
			this.tlpConnect.Name = "tlpConnect";
			this.tlpConnect.RowCount = 5;
			this.tlpConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tlpConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tlpConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tlpConnect.Size = new System.Drawing.Size(133, 148);
			this.tlpConnect.TabIndex = 2;
			this.tlpConnect.Visible = false;
			// 
			// lblConnectProblem
			// 
			this.tlpConnect.SetColumnSpan(this.lblConnectProblem, 3);
			this.lblConnectProblem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblConnectProblem.Location = new System.Drawing.Point(3, 50);
			this.lblConnectProblem.Name = "lblConnectProblem";
			this.lblConnectProblem.Size = new System.Drawing.Size(127, 7);
			this.lblConnectProblem.TabIndex = 1;
			this.lblConnectProblem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboPort
			// 
			this.tlpConnect.SetColumnSpan(this.cboPort, 3);
			this.cboPort.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cboPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPort.ForeColor = System.Drawing.Color.Black;
			this.cboPort.FormattingEnabled = true;
			this.cboPort.Location = new System.Drawing.Point(3, 20);
			this.cboPort.Name = "cboPort";
			this.cboPort.Size = new System.Drawing.Size(127, 28);
			this.cboPort.TabIndex = 2;
			this.cboPort.SelectedIndexChanged += new System.EventHandler(this.CboPortSelectedIndexChanged);
			// 
			// lblPort
			// 
			this.tlpConnect.SetColumnSpan(this.lblPort, 3);
			this.lblPort.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPort.Location = new System.Drawing.Point(3, 12);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(127, 5);
			this.lblPort.TabIndex = 3;
			this.lblPort.Text = "Port do którego dołączono urządzenie";
			this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblIntro
			// 
			this.tlpConnect.SetColumnSpan(this.lblIntro, 3);
			this.lblIntro.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblIntro.Location = new System.Drawing.Point(3, 0);
			this.lblIntro.Name = "lblIntro";
			this.lblIntro.Size = new System.Drawing.Size(127, 12);
			this.lblIntro.TabIndex = 4;
			this.lblIntro.Text = "Program sprawdzi teraz jakie urządzenie dołączone jest do wskazanego portu i przedstawi możliwości jego konfiguracji oraz aktualizacji zawartego w nim oprogramowania";
			this.lblIntro.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pbSearch
			// 
			this.pbSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.pbSearch.Location = new System.Drawing.Point(183, 69);
			this.pbSearch.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
			this.pbSearch.Name = "pbSearch";
			this.pbSearch.Size = new System.Drawing.Size(1, 50);
			this.pbSearch.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pbSearch.TabIndex = 6;
			// 
			// btnConBack
			// 
			this.btnConBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnConBack.Location = new System.Drawing.Point(4, 62);
			this.btnConBack.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnConBack.Name = "btnConBack";
			this.btnConBack.Size = new System.Drawing.Size(172, 81);
			this.btnConBack.TabIndex = 7;
			this.btnConBack.Click += new System.EventHandler(this.BtnConBackClick);
			// 
			// btnConnect
			// 
			this.btnConnect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnConnect.Location = new System.Drawing.Point(-43, 62);
			this.btnConnect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(172, 81);
			this.btnConnect.TabIndex = 8;
			this.btnConnect.Click += new System.EventHandler(this.BtnConnectClick);
			// 
			// tlpUpdate
			// 
			this.tlpUpdate.BackColor = System.Drawing.Color.Transparent;
			this.tlpUpdate.ColumnCount = 2;
			this.tlpUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tlpUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tlpUpdate.Controls.Add(this.lblUpdateYes, 0, 2);
			this.tlpUpdate.Controls.Add(this.lblUpdateNo, 0, 3);
			this.tlpUpdate.Controls.Add(this.lblUpdate, 0, 0);
			this.tlpUpdate.Controls.Add(this.btnUpdateYes, 1, 2);
			this.tlpUpdate.Controls.Add(this.btnUpdateNo, 1, 3);
			this.tlpUpdate.Controls.Add(this.flpLang, 0, 1);
			this.tlpUpdate.Location = new System.Drawing.Point(485, 244);
			this.tlpUpdate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.tlpUpdate.Name = "tlpUpdate";
			this.tlpUpdate.RowCount = 4;
			this.tlpUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tlpUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tlpUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tlpUpdate.Size = new System.Drawing.Size(210, 137);
			this.tlpUpdate.TabIndex = 1;
			this.tlpUpdate.Visible = false;
			// 
			// lblUpdateYes
			// 
			this.lblUpdateYes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblUpdateYes.Location = new System.Drawing.Point(4, 74);
			this.lblUpdateYes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblUpdateYes.Name = "lblUpdateYes";
			this.lblUpdateYes.Size = new System.Drawing.Size(118, 31);
			this.lblUpdateYes.TabIndex = 3;
			this.lblUpdateYes.Text = "Połącz się z Internetem w celu pobrania informacji o uaktualnieniach";
			this.lblUpdateYes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblUpdateNo
			// 
			this.lblUpdateNo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblUpdateNo.Location = new System.Drawing.Point(4, 105);
			this.lblUpdateNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblUpdateNo.Name = "lblUpdateNo";
			this.lblUpdateNo.Size = new System.Drawing.Size(118, 32);
			this.lblUpdateNo.TabIndex = 4;
			this.lblUpdateNo.Text = "Użyj jedynie oprogramowania które zostało pobrane wcześniej";
			this.lblUpdateNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblUpdate
			// 
			this.tlpUpdate.SetColumnSpan(this.lblUpdate, 2);
			this.lblUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblUpdate.Location = new System.Drawing.Point(4, 0);
			this.lblUpdate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblUpdate.Name = "lblUpdate";
			this.lblUpdate.Size = new System.Drawing.Size(202, 42);
			this.lblUpdate.TabIndex = 5;
			this.lblUpdate.Text = resources.GetString("lblUpdate.Text");
			this.lblUpdate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnUpdateYes
			// 
			this.btnUpdateYes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnUpdateYes.Location = new System.Drawing.Point(130, 79);
			this.btnUpdateYes.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnUpdateYes.Name = "btnUpdateYes";
			this.btnUpdateYes.Size = new System.Drawing.Size(76, 21);
			this.btnUpdateYes.TabIndex = 6;
			this.btnUpdateYes.Click += new System.EventHandler(this.BtnUpdateYesClick);
			// 
			// btnUpdateNo
			// 
			this.btnUpdateNo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnUpdateNo.Location = new System.Drawing.Point(130, 110);
			this.btnUpdateNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnUpdateNo.Name = "btnUpdateNo";
			this.btnUpdateNo.Size = new System.Drawing.Size(76, 22);
			this.btnUpdateNo.TabIndex = 7;
			this.btnUpdateNo.Click += new System.EventHandler(this.BtnUpdateNoClick);
			// 
			// flpLang
			// 
			this.flpLang.AutoSize = true;
			this.tlpUpdate.SetColumnSpan(this.flpLang, 2);
			this.flpLang.Controls.Add(this.btnEn);
			this.flpLang.Controls.Add(this.btnPl);
			this.flpLang.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flpLang.Location = new System.Drawing.Point(0, 42);
			this.flpLang.Margin = new System.Windows.Forms.Padding(0);
			this.flpLang.Name = "flpLang";
			this.flpLang.Size = new System.Drawing.Size(210, 32);
			this.flpLang.TabIndex = 8;
			// 
			// btnEn
			// 
			this.btnEn.AutoSize = true;
			this.btnEn.Image = ((System.Drawing.Image)(resources.GetObject("btnEn.Image")));
			this.btnEn.Location = new System.Drawing.Point(3, 3);
			this.btnEn.Name = "btnEn";
			this.btnEn.Size = new System.Drawing.Size(48, 26);
			this.btnEn.TabIndex = 0;
			this.btnEn.UseVisualStyleBackColor = true;
			this.btnEn.Click += new System.EventHandler(this.BtnEnClick);
			// 
			// btnPl
			// 
			this.btnPl.AutoSize = true;
			this.btnPl.Image = ((System.Drawing.Image)(resources.GetObject("btnPl.Image")));
			this.btnPl.Location = new System.Drawing.Point(57, 3);
			this.btnPl.Name = "btnPl";
			this.btnPl.Size = new System.Drawing.Size(48, 26);
			this.btnPl.TabIndex = 1;
			this.btnPl.UseVisualStyleBackColor = true;
			this.btnPl.Click += new System.EventHandler(this.BtnPlClick);
			// 
			// imgList
			// 
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList.Images.SetKeyName(0, "unknown.png");
			this.imgList.Images.SetKeyName(1, "klient.png");
			this.imgList.Images.SetKeyName(2, "klient_flex.png");
			this.imgList.Images.SetKeyName(3, "klient_air.png");
			this.imgList.Images.SetKeyName(4, "serwer.png");
			this.imgList.Images.SetKeyName(5, "serwer_duo.png");
			this.imgList.Images.SetKeyName(6, "serwer_air.png");
			this.imgList.Images.SetKeyName(7, "serwer_air_duo.png");
			// 
			// serialPort1
			// 
			this.serialPort1.BaudRate = 57600;
			this.serialPort1.ReadTimeout = 100;
			this.serialPort1.WriteTimeout = 1000;
			// 
			// ttHintStd
			// 
			this.ttHintStd.AutomaticDelay = 1000;
			this.ttHintStd.AutoPopDelay = 5000;
			this.ttHintStd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.ttHintStd.InitialDelay = 1000;
			this.ttHintStd.ReshowDelay = 200;
			this.ttHintStd.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// ttHintWarn
			// 
			this.ttHintWarn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.ttHintWarn.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gray;
			this.ClientSize = new System.Drawing.Size(734, 544);
			this.Controls.Add(this.tlpLayout);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ForeColor = System.Drawing.Color.White;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.MinimumSize = new System.Drawing.Size(640, 540);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Mirovia Manager";
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
			this.Resize += new System.EventHandler(this.MainFormResize);
			this.tlpLayout.ResumeLayout(false);
			this.panContent.ResumeLayout(false);
			this.tlpDetect.ResumeLayout(false);
			this.tlpDetSub.ResumeLayout(false);
			this.tlpKanAdr.ResumeLayout(false);
			this.tlpKanAdr.PerformLayout();
			this.tlpPicture.ResumeLayout(false);
			this.panPicture.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picDevice)).EndInit();
			this.tlpConnect.ResumeLayout(false);
			this.tlpUpdate.ResumeLayout(false);
			this.tlpUpdate.PerformLayout();
			this.flpLang.ResumeLayout(false);
			this.flpLang.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
