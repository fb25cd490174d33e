namespace ToolSet.ColorPicker.Forms
{
	partial class Main
	{
		/// <summary>Clean up any resources being used.</summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.msMenu = new System.Windows.Forms.MenuStrip();
			this.tsmSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSetAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmEnableSampling = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmSetBorderColor = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSetBorderWhite = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSetBorderBlack = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmHistory = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewHslToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewHsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.viewHexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewIntLittleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HueOption = new System.Windows.Forms.RadioButton();
			this.SaturationOption = new System.Windows.Forms.RadioButton();
			this.ValueOption = new System.Windows.Forms.RadioButton();
			this.RedOption = new System.Windows.Forms.RadioButton();
			this.GreenOption = new System.Windows.Forms.RadioButton();
			this.BlueOption = new System.Windows.Forms.RadioButton();
			this.HsvHueInput = new System.Windows.Forms.TextBox();
			this.HsvSatInput = new System.Windows.Forms.TextBox();
			this.HsvValInput = new System.Windows.Forms.TextBox();
			this.RgbRedInput = new System.Windows.Forms.TextBox();
			this.RgbGreInput = new System.Windows.Forms.TextBox();
			this.RgbBluInput = new System.Windows.Forms.TextBox();
			this.ColorSampleLabel = new System.Windows.Forms.Label();
			this.lblHint = new System.Windows.Forms.Label();
			this.pbSampler = new System.Windows.Forms.PictureBox();
			this.pbArrowRight = new System.Windows.Forms.PictureBox();
			this.pbArrowLeft = new System.Windows.Forms.PictureBox();
			this.pbVertical = new System.Windows.Forms.PictureBox();
			this.pbMatrix = new System.Windows.Forms.PictureBox();
			this.HexInput = new System.Windows.Forms.TextBox();
			this.DecRedInput = new System.Windows.Forms.TextBox();
			this.DecGreInput = new System.Windows.Forms.TextBox();
			this.DecBluInput = new System.Windows.Forms.TextBox();
			this.IntLittleInput = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.SamplingTimer = new System.Windows.Forms.Timer(this.components);
			this.lblBorder = new System.Windows.Forms.Label();
			this.BottomSeparator = new System.Windows.Forms.Label();
			this.HslSatInput = new System.Windows.Forms.TextBox();
			this.HslLitInput = new System.Windows.Forms.TextBox();
			this.HslHueInput = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.HexPanel = new System.Windows.Forms.Panel();
			this.IntLittlePanel = new System.Windows.Forms.Panel();
			this.HslPanel = new System.Windows.Forms.Panel();
			this.HsvPanel = new System.Windows.Forms.Panel();
			this.msMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbSampler)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbArrowRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbArrowLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbVertical)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbMatrix)).BeginInit();
			this.HexPanel.SuspendLayout();
			this.IntLittlePanel.SuspendLayout();
			this.HslPanel.SuspendLayout();
			this.HsvPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// msMenu
			// 
			this.msMenu.BackColor = System.Drawing.Color.White;
			this.msMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.msMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmSettings,
			this.tsmHistory,
			this.tsmCopy,
			this.viewToolStripMenuItem});
			this.msMenu.Location = new System.Drawing.Point(0, 0);
			this.msMenu.Name = "msMenu";
			this.msMenu.Padding = new System.Windows.Forms.Padding(2);
			this.msMenu.Size = new System.Drawing.Size(474, 24);
			this.msMenu.Stretch = false;
			this.msMenu.TabIndex = 0;
			// 
			// tsmSettings
			// 
			this.tsmSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmSetAlwaysOnTop,
			this.tsmEnableSampling,
			this.toolStripMenuItem1,
			this.tsmSetBorderColor,
			this.tsmSetBorderWhite,
			this.tsmSetBorderBlack});
			this.tsmSettings.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tsmSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsmSettings.Name = "tsmSettings";
			this.tsmSettings.Size = new System.Drawing.Size(61, 20);
			this.tsmSettings.Text = "Settings";
			// 
			// tsmSetAlwaysOnTop
			// 
			this.tsmSetAlwaysOnTop.Checked = true;
			this.tsmSetAlwaysOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmSetAlwaysOnTop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsmSetAlwaysOnTop.Name = "tsmSetAlwaysOnTop";
			this.tsmSetAlwaysOnTop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.tsmSetAlwaysOnTop.Size = new System.Drawing.Size(201, 22);
			this.tsmSetAlwaysOnTop.Text = "AlwaysOnTop";
			this.tsmSetAlwaysOnTop.Click += new System.EventHandler(this.tsmSetAlwaysOnTop_Click);
			// 
			// tsmEnableSampling
			// 
			this.tsmEnableSampling.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsmEnableSampling.Name = "tsmEnableSampling";
			this.tsmEnableSampling.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.tsmEnableSampling.Size = new System.Drawing.Size(201, 22);
			this.tsmEnableSampling.Text = "EnableSampling";
			this.tsmEnableSampling.Click += new System.EventHandler(this.tsmEnableSampling_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(198, 6);
			// 
			// tsmSetBorderColor
			// 
			this.tsmSetBorderColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsmSetBorderColor.Name = "tsmSetBorderColor";
			this.tsmSetBorderColor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
			this.tsmSetBorderColor.Size = new System.Drawing.Size(201, 22);
			this.tsmSetBorderColor.Text = "SetBorderColor";
			this.tsmSetBorderColor.Click += new System.EventHandler(this.tsmSetBorderColor_Click);
			// 
			// tsmSetBorderWhite
			// 
			this.tsmSetBorderWhite.Checked = true;
			this.tsmSetBorderWhite.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmSetBorderWhite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsmSetBorderWhite.Name = "tsmSetBorderWhite";
			this.tsmSetBorderWhite.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
			this.tsmSetBorderWhite.Size = new System.Drawing.Size(201, 22);
			this.tsmSetBorderWhite.Text = "SetBorderWhite";
			this.tsmSetBorderWhite.Click += new System.EventHandler(this.tsmSetBorderWhite_Click);
			// 
			// tsmSetBorderBlack
			// 
			this.tsmSetBorderBlack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsmSetBorderBlack.Name = "tsmSetBorderBlack";
			this.tsmSetBorderBlack.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.tsmSetBorderBlack.Size = new System.Drawing.Size(201, 22);
			this.tsmSetBorderBlack.Text = "SetBorderBlack";
			this.tsmSetBorderBlack.Click += new System.EventHandler(this.tsmSetBorderBlack_Click);
			// 
			// tsmHistory
			// 
			this.tsmHistory.Name = "tsmHistory";
			this.tsmHistory.Size = new System.Drawing.Size(57, 20);
			this.tsmHistory.Text = "History";
			// 
			// tsmCopy
			// 
			this.tsmCopy.Name = "tsmCopy";
			this.tsmCopy.Size = new System.Drawing.Size(47, 20);
			this.tsmCopy.Text = "Copy";
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.viewHslToolStripMenuItem,
			this.viewHsvToolStripMenuItem,
			this.toolStripMenuItem2,
			this.viewHexToolStripMenuItem,
			this.viewIntLittleToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.viewToolStripMenuItem.Text = "View";
			// 
			// viewHslToolStripMenuItem
			// 
			this.viewHslToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.viewHslToolStripMenuItem.Name = "viewHslToolStripMenuItem";
			this.viewHslToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.viewHslToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.viewHslToolStripMenuItem.Text = "ViewHsl";
			this.viewHslToolStripMenuItem.Click += new System.EventHandler(this.viewHslToolStripMenuItem_Click);
			// 
			// viewHsvToolStripMenuItem
			// 
			this.viewHsvToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.viewHsvToolStripMenuItem.Name = "viewHsvToolStripMenuItem";
			this.viewHsvToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.viewHsvToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.viewHsvToolStripMenuItem.Text = "ViewHsv";
			this.viewHsvToolStripMenuItem.Click += new System.EventHandler(this.viewHsvToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(177, 6);
			// 
			// viewHexToolStripMenuItem
			// 
			this.viewHexToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.viewHexToolStripMenuItem.Name = "viewHexToolStripMenuItem";
			this.viewHexToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.viewHexToolStripMenuItem.Text = "ViewHex";
			this.viewHexToolStripMenuItem.Click += new System.EventHandler(this.viewHexToolStripMenuItem_Click);
			// 
			// viewIntLittleToolStripMenuItem
			// 
			this.viewIntLittleToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.viewIntLittleToolStripMenuItem.Name = "viewIntLittleToolStripMenuItem";
			this.viewIntLittleToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.viewIntLittleToolStripMenuItem.Text = "ViewIntLittle";
			this.viewIntLittleToolStripMenuItem.Click += new System.EventHandler(this.viewIntLittleToolStripMenuItem_Click);
			// 
			// HueOption
			// 
			this.HueOption.AutoSize = true;
			this.HueOption.Location = new System.Drawing.Point(331, 135);
			this.HueOption.Name = "HueOption";
			this.HueOption.Size = new System.Drawing.Size(33, 17);
			this.HueOption.TabIndex = 0;
			this.HueOption.Text = "H";
			this.HueOption.UseVisualStyleBackColor = true;
			// 
			// SaturationOption
			// 
			this.SaturationOption.AutoSize = true;
			this.SaturationOption.Location = new System.Drawing.Point(331, 159);
			this.SaturationOption.Name = "SaturationOption";
			this.SaturationOption.Size = new System.Drawing.Size(32, 17);
			this.SaturationOption.TabIndex = 1;
			this.SaturationOption.Text = "S";
			this.SaturationOption.UseVisualStyleBackColor = true;
			// 
			// ValueOption
			// 
			this.ValueOption.AutoSize = true;
			this.ValueOption.Location = new System.Drawing.Point(331, 183);
			this.ValueOption.Name = "ValueOption";
			this.ValueOption.Size = new System.Drawing.Size(32, 17);
			this.ValueOption.TabIndex = 2;
			this.ValueOption.Text = "V";
			this.ValueOption.UseVisualStyleBackColor = true;
			// 
			// RedOption
			// 
			this.RedOption.AutoSize = true;
			this.RedOption.Location = new System.Drawing.Point(331, 217);
			this.RedOption.Name = "RedOption";
			this.RedOption.Size = new System.Drawing.Size(33, 17);
			this.RedOption.TabIndex = 3;
			this.RedOption.Text = "R";
			this.RedOption.UseVisualStyleBackColor = true;
			// 
			// GreenOption
			// 
			this.GreenOption.AutoSize = true;
			this.GreenOption.Location = new System.Drawing.Point(331, 241);
			this.GreenOption.Name = "GreenOption";
			this.GreenOption.Size = new System.Drawing.Size(33, 17);
			this.GreenOption.TabIndex = 4;
			this.GreenOption.Text = "G";
			this.GreenOption.UseVisualStyleBackColor = true;
			// 
			// BlueOption
			// 
			this.BlueOption.AutoSize = true;
			this.BlueOption.Location = new System.Drawing.Point(331, 265);
			this.BlueOption.Name = "BlueOption";
			this.BlueOption.Size = new System.Drawing.Size(32, 17);
			this.BlueOption.TabIndex = 5;
			this.BlueOption.Text = "B";
			this.BlueOption.UseVisualStyleBackColor = true;
			// 
			// HsvHueInput
			// 
			this.HsvHueInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.HsvHueInput.Location = new System.Drawing.Point(0, 0);
			this.HsvHueInput.MaxLength = 3;
			this.HsvHueInput.Name = "HsvHueInput";
			this.HsvHueInput.Size = new System.Drawing.Size(40, 22);
			this.HsvHueInput.TabIndex = 0;
			this.HsvHueInput.Text = "360";
			this.HsvHueInput.WordWrap = false;
			// 
			// HsvSatInput
			// 
			this.HsvSatInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.HsvSatInput.Location = new System.Drawing.Point(0, 24);
			this.HsvSatInput.MaxLength = 3;
			this.HsvSatInput.Name = "HsvSatInput";
			this.HsvSatInput.Size = new System.Drawing.Size(40, 22);
			this.HsvSatInput.TabIndex = 1;
			this.HsvSatInput.Text = "100";
			this.HsvSatInput.WordWrap = false;
			// 
			// HsvValInput
			// 
			this.HsvValInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.HsvValInput.Location = new System.Drawing.Point(0, 48);
			this.HsvValInput.MaxLength = 3;
			this.HsvValInput.Name = "HsvValInput";
			this.HsvValInput.Size = new System.Drawing.Size(40, 22);
			this.HsvValInput.TabIndex = 2;
			this.HsvValInput.Text = "100";
			this.HsvValInput.WordWrap = false;
			// 
			// RgbRedInput
			// 
			this.RgbRedInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.RgbRedInput.Location = new System.Drawing.Point(366, 216);
			this.RgbRedInput.MaxLength = 3;
			this.RgbRedInput.Name = "RedInput";
			this.RgbRedInput.Size = new System.Drawing.Size(40, 22);
			this.RgbRedInput.TabIndex = 8;
			this.RgbRedInput.Text = "255";
			this.RgbRedInput.WordWrap = false;
			// 
			// RgbGreInput
			// 
			this.RgbGreInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.RgbGreInput.Location = new System.Drawing.Point(366, 240);
			this.RgbGreInput.MaxLength = 3;
			this.RgbGreInput.Name = "GreenInput";
			this.RgbGreInput.Size = new System.Drawing.Size(40, 22);
			this.RgbGreInput.TabIndex = 9;
			this.RgbGreInput.Text = "0";
			this.RgbGreInput.WordWrap = false;
			// 
			// RgbBluInput
			// 
			this.RgbBluInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.RgbBluInput.Location = new System.Drawing.Point(366, 264);
			this.RgbBluInput.MaxLength = 3;
			this.RgbBluInput.Name = "BlueInput";
			this.RgbBluInput.Size = new System.Drawing.Size(40, 22);
			this.RgbBluInput.TabIndex = 10;
			this.RgbBluInput.Text = "0";
			this.RgbBluInput.WordWrap = false;
			// 
			// ColorSampleLabel
			// 
			this.ColorSampleLabel.Location = new System.Drawing.Point(363, 66);
			this.ColorSampleLabel.Name = "ColorSampleLabel";
			this.ColorSampleLabel.Size = new System.Drawing.Size(69, 33);
			this.ColorSampleLabel.TabIndex = 16;
			this.ColorSampleLabel.DoubleClick += new System.EventHandler(this.lblSample_DoubleClick);
			// 
			// lblHint
			// 
			this.lblHint.AutoSize = true;
			this.lblHint.Location = new System.Drawing.Point(32, 359);
			this.lblHint.Name = "lblHint";
			this.lblHint.Size = new System.Drawing.Size(36, 13);
			this.lblHint.TabIndex = 20;
			this.lblHint.Text = "lblHint";
			// 
			// pbSampler
			// 
			this.pbSampler.Image = global::ToolSet.ColorPicker.Properties.Resources.eyedropper;
			this.pbSampler.Location = new System.Drawing.Point(8, 356);
			this.pbSampler.Name = "pbSampler";
			this.pbSampler.Size = new System.Drawing.Size(18, 18);
			this.pbSampler.TabIndex = 21;
			this.pbSampler.TabStop = false;
			// 
			// pbArrowRight
			// 
			this.pbArrowRight.Image = global::ToolSet.ColorPicker.Properties.Resources.arrow_right;
			this.pbArrowRight.Location = new System.Drawing.Point(309, 46);
			this.pbArrowRight.Name = "pbArrowRight";
			this.pbArrowRight.Size = new System.Drawing.Size(8, 9);
			this.pbArrowRight.TabIndex = 19;
			this.pbArrowRight.TabStop = false;
			// 
			// pbArrowLeft
			// 
			this.pbArrowLeft.Image = global::ToolSet.ColorPicker.Properties.Resources.arrow_left;
			this.pbArrowLeft.Location = new System.Drawing.Point(275, 46);
			this.pbArrowLeft.Name = "pbArrowLeft";
			this.pbArrowLeft.Size = new System.Drawing.Size(8, 9);
			this.pbArrowLeft.TabIndex = 18;
			this.pbArrowLeft.TabStop = false;
			// 
			// pbVertical
			// 
			this.pbVertical.BackColor = System.Drawing.Color.Silver;
			this.pbVertical.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbVertical.Location = new System.Drawing.Point(284, 46);
			this.pbVertical.Name = "pbVertical";
			this.pbVertical.Size = new System.Drawing.Size(25, 260);
			this.pbVertical.TabIndex = 2;
			this.pbVertical.TabStop = false;
			this.pbVertical.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbVertical_MouseDown);
			this.pbVertical.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbVertical_MouseMove);
			this.pbVertical.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbVertical_MouseUp);
			// 
			// pbMatrix
			// 
			this.pbMatrix.BackColor = System.Drawing.Color.Silver;
			this.pbMatrix.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pbMatrix.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbMatrix.Location = new System.Drawing.Point(12, 46);
			this.pbMatrix.Name = "pbMatrix";
			this.pbMatrix.Size = new System.Drawing.Size(260, 260);
			this.pbMatrix.TabIndex = 1;
			this.pbMatrix.TabStop = false;
			this.pbMatrix.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMatrix_MouseDown);
			this.pbMatrix.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbMatrix_MouseMove);
			this.pbMatrix.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMatrix_MouseUp);
			// 
			// HexInput
			// 
			this.HexInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.HexInput.Location = new System.Drawing.Point(39, 0);
			this.HexInput.MaxLength = 6;
			this.HexInput.Name = "tbHex";
			this.HexInput.Size = new System.Drawing.Size(96, 22);
			this.HexInput.TabIndex = 0;
			this.HexInput.Text = "ff0000";
			this.HexInput.WordWrap = false;
			// 
			// DecRedInput
			// 
			this.DecRedInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.DecRedInput.Location = new System.Drawing.Point(412, 216);
			this.DecRedInput.MaxLength = 5;
			this.DecRedInput.Name = "tbRedDec";
			this.DecRedInput.Size = new System.Drawing.Size(50, 22);
			this.DecRedInput.TabIndex = 11;
			this.DecRedInput.Text = "0.001";
			this.DecRedInput.WordWrap = false;
			// 
			// DecGreInput
			// 
			this.DecGreInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.DecGreInput.Location = new System.Drawing.Point(412, 240);
			this.DecGreInput.MaxLength = 5;
			this.DecGreInput.Name = "tbGreDec";
			this.DecGreInput.Size = new System.Drawing.Size(50, 22);
			this.DecGreInput.TabIndex = 12;
			this.DecGreInput.Text = "0.001";
			this.DecGreInput.WordWrap = false;
			// 
			// DecBluInput
			// 
			this.DecBluInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.DecBluInput.Location = new System.Drawing.Point(412, 264);
			this.DecBluInput.MaxLength = 5;
			this.DecBluInput.Name = "tbBluDec";
			this.DecBluInput.Size = new System.Drawing.Size(50, 22);
			this.DecBluInput.TabIndex = 13;
			this.DecBluInput.Text = "0.001";
			this.DecBluInput.WordWrap = false;
			// 
			// IntLittleInput
			// 
			this.IntLittleInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.IntLittleInput.Location = new System.Drawing.Point(39, 0);
			this.IntLittleInput.MaxLength = 8;
			this.IntLittleInput.Name = "tbInt";
			this.IntLittleInput.Size = new System.Drawing.Size(96, 22);
			this.IntLittleInput.TabIndex = 0;
			this.IntLittleInput.Text = "16777215";
			this.IntLittleInput.WordWrap = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(14, 13);
			this.label1.TabIndex = 27;
			this.label1.Text = "#";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 13);
			this.label3.TabIndex = 28;
			this.label3.Text = "BGR";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(40, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(11, 13);
			this.label4.TabIndex = 29;
			this.label4.Text = "°";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(40, 27);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(15, 13);
			this.label5.TabIndex = 30;
			this.label5.Text = "%";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(40, 51);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(15, 13);
			this.label6.TabIndex = 31;
			this.label6.Text = "%";
			// 
			// SamplingTimer
			// 
			this.SamplingTimer.Interval = 50;
			this.SamplingTimer.Tick += new System.EventHandler(this.SamplingTimer_Tick);
			// 
			// lblBorder
			// 
			this.lblBorder.BackColor = System.Drawing.Color.Black;
			this.lblBorder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblBorder.Location = new System.Drawing.Point(327, 46);
			this.lblBorder.Name = "lblBorder";
			this.lblBorder.Size = new System.Drawing.Size(135, 76);
			this.lblBorder.TabIndex = 32;
			this.lblBorder.DoubleClick += new System.EventHandler(this.lblBorder_DoubleClick);
			// 
			// BottomSeparator
			// 
			this.BottomSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.BottomSeparator.Location = new System.Drawing.Point(0, 353);
			this.BottomSeparator.Name = "BottomSeparator";
			this.BottomSeparator.Size = new System.Drawing.Size(500, 2);
			this.BottomSeparator.TabIndex = 33;
			// 
			// HslSatInput
			// 
			this.HslSatInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.HslSatInput.Location = new System.Drawing.Point(0, 24);
			this.HslSatInput.MaxLength = 3;
			this.HslSatInput.Name = "tbHslSat";
			this.HslSatInput.Size = new System.Drawing.Size(40, 22);
			this.HslSatInput.TabIndex = 1;
			this.HslSatInput.Text = "100";
			this.HslSatInput.WordWrap = false;
			// 
			// HslLitInput
			// 
			this.HslLitInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.HslLitInput.Location = new System.Drawing.Point(0, 48);
			this.HslLitInput.MaxLength = 3;
			this.HslLitInput.Name = "tbHslLit";
			this.HslLitInput.Size = new System.Drawing.Size(40, 22);
			this.HslLitInput.TabIndex = 2;
			this.HslLitInput.Text = "100";
			this.HslLitInput.WordWrap = false;
			// 
			// HslHueInput
			// 
			this.HslHueInput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.HslHueInput.Location = new System.Drawing.Point(0, 0);
			this.HslHueInput.MaxLength = 3;
			this.HslHueInput.Name = "tbHslHue";
			this.HslHueInput.Size = new System.Drawing.Size(40, 22);
			this.HslHueInput.TabIndex = 0;
			this.HslHueInput.Text = "360";
			this.HslHueInput.WordWrap = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(40, 51);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(15, 13);
			this.label7.TabIndex = 42;
			this.label7.Text = "%";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(40, 27);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(15, 13);
			this.label8.TabIndex = 41;
			this.label8.Text = "%";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(40, 3);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(11, 13);
			this.label9.TabIndex = 40;
			this.label9.Text = "°";
			// 
			// HexPanel
			// 
			this.HexPanel.Controls.Add(this.HexInput);
			this.HexPanel.Controls.Add(this.label1);
			this.HexPanel.Location = new System.Drawing.Point(327, 292);
			this.HexPanel.Name = "HexPanel";
			this.HexPanel.Size = new System.Drawing.Size(135, 22);
			this.HexPanel.TabIndex = 14;
			// 
			// IntLittlePanel
			// 
			this.IntLittlePanel.Controls.Add(this.IntLittleInput);
			this.IntLittlePanel.Controls.Add(this.label3);
			this.IntLittlePanel.Location = new System.Drawing.Point(327, 320);
			this.IntLittlePanel.Name = "IntLittlePanel";
			this.IntLittlePanel.Size = new System.Drawing.Size(135, 22);
			this.IntLittlePanel.TabIndex = 15;
			// 
			// HslPanel
			// 
			this.HslPanel.Controls.Add(this.HslSatInput);
			this.HslPanel.Controls.Add(this.HslLitInput);
			this.HslPanel.Controls.Add(this.label7);
			this.HslPanel.Controls.Add(this.label8);
			this.HslPanel.Controls.Add(this.label9);
			this.HslPanel.Controls.Add(this.HslHueInput);
			this.HslPanel.Location = new System.Drawing.Point(432, 134);
			this.HslPanel.Name = "HslPanel";
			this.HslPanel.Size = new System.Drawing.Size(60, 70);
			this.HslPanel.TabIndex = 7;
			// 
			// HsvPanel
			// 
			this.HsvPanel.Controls.Add(this.HsvSatInput);
			this.HsvPanel.Controls.Add(this.HsvHueInput);
			this.HsvPanel.Controls.Add(this.HsvValInput);
			this.HsvPanel.Controls.Add(this.label4);
			this.HsvPanel.Controls.Add(this.label6);
			this.HsvPanel.Controls.Add(this.label5);
			this.HsvPanel.Location = new System.Drawing.Point(366, 134);
			this.HsvPanel.Name = "HsvPanel";
			this.HsvPanel.Size = new System.Drawing.Size(60, 70);
			this.HsvPanel.TabIndex = 6;
			// 
			// Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(474, 382);
			this.Controls.Add(this.DecBluInput);
			this.Controls.Add(this.HueOption);
			this.Controls.Add(this.RedOption);
			this.Controls.Add(this.SaturationOption);
			this.Controls.Add(this.HsvPanel);
			this.Controls.Add(this.ValueOption);
			this.Controls.Add(this.GreenOption);
			this.Controls.Add(this.HslPanel);
			this.Controls.Add(this.BlueOption);
			this.Controls.Add(this.IntLittlePanel);
			this.Controls.Add(this.RgbRedInput);
			this.Controls.Add(this.HexPanel);
			this.Controls.Add(this.RgbGreInput);
			this.Controls.Add(this.BottomSeparator);
			this.Controls.Add(this.RgbBluInput);
			this.Controls.Add(this.ColorSampleLabel);
			this.Controls.Add(this.DecRedInput);
			this.Controls.Add(this.lblBorder);
			this.Controls.Add(this.DecGreInput);
			this.Controls.Add(this.pbSampler);
			this.Controls.Add(this.lblHint);
			this.Controls.Add(this.pbArrowRight);
			this.Controls.Add(this.pbArrowLeft);
			this.Controls.Add(this.pbVertical);
			this.Controls.Add(this.pbMatrix);
			this.Controls.Add(this.msMenu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.msMenu;
			this.MaximizeBox = false;
			this.Name = "Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Color Picker";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
			this.Load += new System.EventHandler(this.Main_Load);
			this.msMenu.ResumeLayout(false);
			this.msMenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbSampler)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbArrowRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbArrowLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbVertical)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbMatrix)).EndInit();
			this.HexPanel.ResumeLayout(false);
			this.HexPanel.PerformLayout();
			this.IntLittlePanel.ResumeLayout(false);
			this.IntLittlePanel.PerformLayout();
			this.HslPanel.ResumeLayout(false);
			this.HslPanel.PerformLayout();
			this.HsvPanel.ResumeLayout(false);
			this.HsvPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip msMenu;
		private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hungarianToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nyelvToolStripMenuItem;
		private System.Windows.Forms.PictureBox pbMatrix;
		private System.Windows.Forms.PictureBox pbVertical;
		private System.Windows.Forms.RadioButton HueOption;
		private System.Windows.Forms.RadioButton SaturationOption;
		private System.Windows.Forms.RadioButton ValueOption;
		private System.Windows.Forms.RadioButton RedOption;
		private System.Windows.Forms.RadioButton GreenOption;
		private System.Windows.Forms.RadioButton BlueOption;
		private System.Windows.Forms.TextBox HsvHueInput;
		private System.Windows.Forms.TextBox HsvSatInput;
		private System.Windows.Forms.TextBox HsvValInput;
		private System.Windows.Forms.TextBox RgbRedInput;
		private System.Windows.Forms.TextBox RgbGreInput;
		private System.Windows.Forms.TextBox RgbBluInput;
		private System.Windows.Forms.Label ColorSampleLabel;
		private System.Windows.Forms.PictureBox pbArrowLeft;
		private System.Windows.Forms.PictureBox pbArrowRight;
		private System.Windows.Forms.Label lblHint;
		private System.Windows.Forms.PictureBox pbSampler;
		private System.Windows.Forms.TextBox HexInput;
		private System.Windows.Forms.TextBox DecRedInput;
		private System.Windows.Forms.TextBox DecGreInput;
		private System.Windows.Forms.TextBox DecBluInput;
		private System.Windows.Forms.TextBox IntLittleInput;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ToolStripMenuItem tsmSettings;
		private System.Windows.Forms.ToolStripMenuItem tsmSetAlwaysOnTop;
		private System.Windows.Forms.Timer SamplingTimer;
		private System.Windows.Forms.Label lblBorder;
		private System.Windows.Forms.ToolStripMenuItem tsmSetBorderColor;
		private System.Windows.Forms.Label BottomSeparator;
		private System.Windows.Forms.ToolStripMenuItem tsmCopy;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem tsmSetBorderWhite;
		private System.Windows.Forms.ToolStripMenuItem tsmSetBorderBlack;
		private System.Windows.Forms.ToolStripMenuItem tsmHistory;
		private System.Windows.Forms.ToolStripMenuItem tsmEnableSampling;
		private System.Windows.Forms.TextBox HslSatInput;
		private System.Windows.Forms.TextBox HslLitInput;
		private System.Windows.Forms.TextBox HslHueInput;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewHsvToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewHslToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem viewHexToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewIntLittleToolStripMenuItem;
		private System.Windows.Forms.Panel HexPanel;
		private System.Windows.Forms.Panel IntLittlePanel;
		private System.Windows.Forms.Panel HslPanel;
		private System.Windows.Forms.Panel HsvPanel;
	}
}
