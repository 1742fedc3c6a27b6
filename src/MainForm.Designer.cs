namespace SolarSystem
{
	partial class MainForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnRun = new System.Windows.Forms.Button();
			this.btnQuit = new System.Windows.Forms.Button();
			this.checkBoxFullScreen = new System.Windows.Forms.CheckBox();
			this.labelResolution = new System.Windows.Forms.Label();
			this.labelColorDepth = new System.Windows.Forms.Label();
			this.labelRefreshRate = new System.Windows.Forms.Label();
			this.listBoxResolution = new System.Windows.Forms.ListBox();
			this.listBoxColorDepth = new System.Windows.Forms.ListBox();
			this.listBoxRefreshRate = new System.Windows.Forms.ListBox();
			this.checkBoxInvertMouse = new System.Windows.Forms.CheckBox();
			this.groupBoxWindow = new System.Windows.Forms.GroupBox();
			this.checkBoxDrawOrbits = new System.Windows.Forms.CheckBox();
			this.richTextBoxControls = new System.Windows.Forms.RichTextBox();
			this.groupBoxControlSettings = new System.Windows.Forms.GroupBox();
			this.checkBoxMouseLook = new System.Windows.Forms.CheckBox();
			this.labelMouseSens = new System.Windows.Forms.Label();
			this.numericUpDownSensitivity = new System.Windows.Forms.NumericUpDown();
			this.groupBoxOtherSettings = new System.Windows.Forms.GroupBox();
			this.checkBoxShowAnimation = new System.Windows.Forms.CheckBox();
			this.labelOrbitSpeed = new System.Windows.Forms.Label();
			this.numericUpDownOrbitSpeed = new System.Windows.Forms.NumericUpDown();
			this.menuStrip1.SuspendLayout();
			this.groupBoxWindow.SuspendLayout();
			this.groupBoxControlSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSensitivity)).BeginInit();
			this.groupBoxOtherSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOrbitSpeed)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(515, 26);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.quitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(40, 22);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// quitToolStripMenuItem
			// 
			this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
			this.quitToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.quitToolStripMenuItem.Text = "Quit";
			this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(48, 22);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// btnRun
			// 
			this.btnRun.Location = new System.Drawing.Point(12, 265);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(75, 23);
			this.btnRun.TabIndex = 2;
			this.btnRun.Text = "Run program";
			this.btnRun.UseVisualStyleBackColor = true;
			this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
			// 
			// btnQuit
			// 
			this.btnQuit.Location = new System.Drawing.Point(430, 265);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new System.Drawing.Size(75, 23);
			this.btnQuit.TabIndex = 3;
			this.btnQuit.Text = "Quit";
			this.btnQuit.UseVisualStyleBackColor = true;
			this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
			// 
			// checkBoxFullScreen
			// 
			this.checkBoxFullScreen.AutoSize = true;
			this.checkBoxFullScreen.Checked = true;
			this.checkBoxFullScreen.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxFullScreen.Enabled = false;
			this.checkBoxFullScreen.Location = new System.Drawing.Point(101, 81);
			this.checkBoxFullScreen.Name = "checkBoxFullScreen";
			this.checkBoxFullScreen.Size = new System.Drawing.Size(74, 17);
			this.checkBoxFullScreen.TabIndex = 4;
			this.checkBoxFullScreen.Text = "Fullscreen";
			this.checkBoxFullScreen.UseVisualStyleBackColor = true;
			// 
			// labelResolution
			// 
			this.labelResolution.AutoSize = true;
			this.labelResolution.Location = new System.Drawing.Point(6, 16);
			this.labelResolution.Name = "labelResolution";
			this.labelResolution.Size = new System.Drawing.Size(57, 13);
			this.labelResolution.TabIndex = 6;
			this.labelResolution.Text = "Resolution";
			// 
			// labelColorDepth
			// 
			this.labelColorDepth.AutoSize = true;
			this.labelColorDepth.Location = new System.Drawing.Point(98, 16);
			this.labelColorDepth.Name = "labelColorDepth";
			this.labelColorDepth.Size = new System.Drawing.Size(63, 13);
			this.labelColorDepth.TabIndex = 9;
			this.labelColorDepth.Text = "Color Depth";
			// 
			// labelRefreshRate
			// 
			this.labelRefreshRate.AutoSize = true;
			this.labelRefreshRate.Location = new System.Drawing.Point(172, 16);
			this.labelRefreshRate.Name = "labelRefreshRate";
			this.labelRefreshRate.Size = new System.Drawing.Size(70, 13);
			this.labelRefreshRate.TabIndex = 10;
			this.labelRefreshRate.Text = "Refresh Rate";
			// 
			// listBoxResolution
			// 
			this.listBoxResolution.FormattingEnabled = true;
			this.listBoxResolution.Items.AddRange(new object[] {
			"800x600",
			"1024x768",
			"1152x864",
			"1280x720",
			"1280x768",
			"1280x800",
			"1280x1024",
			"1400x1050",
			"1440x900",
			"1600x1200",
			"1680x1050",
			"1920x1200"});
			this.listBoxResolution.Location = new System.Drawing.Point(9, 32);
			this.listBoxResolution.Name = "listBoxResolution";
			this.listBoxResolution.Size = new System.Drawing.Size(86, 69);
			this.listBoxResolution.TabIndex = 11;
			// 
			// listBoxColorDepth
			// 
			this.listBoxColorDepth.FormattingEnabled = true;
			this.listBoxColorDepth.Items.AddRange(new object[] {
			"16",
			"32"});
			this.listBoxColorDepth.Location = new System.Drawing.Point(101, 32);
			this.listBoxColorDepth.Name = "listBoxColorDepth";
			this.listBoxColorDepth.Size = new System.Drawing.Size(68, 43);
			this.listBoxColorDepth.TabIndex = 12;
			// 
			// listBoxRefreshRate
			// 
			this.listBoxRefreshRate.FormattingEnabled = true;
			this.listBoxRefreshRate.Items.AddRange(new object[] {
			"60",
			"75",
			"100"});
			this.listBoxRefreshRate.Location = new System.Drawing.Point(175, 32);
			this.listBoxRefreshRate.Name = "listBoxRefreshRate";
			this.listBoxRefreshRate.Size = new System.Drawing.Size(68, 43);
			this.listBoxRefreshRate.TabIndex = 13;
			// 
			// checkBoxInvertMouse
			// 
			this.checkBoxInvertMouse.AutoSize = true;
			this.checkBoxInvertMouse.Location = new System.Drawing.Point(6, 76);
			this.checkBoxInvertMouse.Name = "checkBoxInvertMouse";
			this.checkBoxInvertMouse.Size = new System.Drawing.Size(88, 17);
			this.checkBoxInvertMouse.TabIndex = 14;
			this.checkBoxInvertMouse.Text = "Invert Mouse";
			this.checkBoxInvertMouse.UseVisualStyleBackColor = true;
			// 
			// groupBoxWindow
			// 
			this.groupBoxWindow.Controls.Add(this.listBoxResolution);
			this.groupBoxWindow.Controls.Add(this.checkBoxFullScreen);
			this.groupBoxWindow.Controls.Add(this.listBoxRefreshRate);
			this.groupBoxWindow.Controls.Add(this.labelResolution);
			this.groupBoxWindow.Controls.Add(this.listBoxColorDepth);
			this.groupBoxWindow.Controls.Add(this.labelColorDepth);
			this.groupBoxWindow.Controls.Add(this.labelRefreshRate);
			this.groupBoxWindow.Location = new System.Drawing.Point(12, 29);
			this.groupBoxWindow.Name = "groupBoxWindow";
			this.groupBoxWindow.Size = new System.Drawing.Size(254, 119);
			this.groupBoxWindow.TabIndex = 15;
			this.groupBoxWindow.TabStop = false;
			this.groupBoxWindow.Text = "Window";
			// 
			// checkBoxDrawOrbits
			// 
			this.checkBoxDrawOrbits.AutoSize = true;
			this.checkBoxDrawOrbits.Checked = true;
			this.checkBoxDrawOrbits.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDrawOrbits.Location = new System.Drawing.Point(9, 58);
			this.checkBoxDrawOrbits.Name = "checkBoxDrawOrbits";
			this.checkBoxDrawOrbits.Size = new System.Drawing.Size(81, 17);
			this.checkBoxDrawOrbits.TabIndex = 16;
			this.checkBoxDrawOrbits.Text = "Draw Orbits";
			this.checkBoxDrawOrbits.UseVisualStyleBackColor = true;
			// 
			// richTextBoxControls
			// 
			this.richTextBoxControls.Location = new System.Drawing.Point(272, 34);
			this.richTextBoxControls.MaximumSize = new System.Drawing.Size(233, 225);
			this.richTextBoxControls.MinimumSize = new System.Drawing.Size(233, 225);
			this.richTextBoxControls.Name = "richTextBoxControls";
			this.richTextBoxControls.ReadOnly = true;
			this.richTextBoxControls.Size = new System.Drawing.Size(233, 225);
			this.richTextBoxControls.TabIndex = 17;
			this.richTextBoxControls.Text = resources.GetString("richTextBoxControls.Text");
			// 
			// groupBoxControlSettings
			// 
			this.groupBoxControlSettings.Controls.Add(this.checkBoxMouseLook);
			this.groupBoxControlSettings.Controls.Add(this.labelMouseSens);
			this.groupBoxControlSettings.Controls.Add(this.numericUpDownSensitivity);
			this.groupBoxControlSettings.Controls.Add(this.checkBoxInvertMouse);
			this.groupBoxControlSettings.Location = new System.Drawing.Point(12, 155);
			this.groupBoxControlSettings.Name = "groupBoxControlSettings";
			this.groupBoxControlSettings.Size = new System.Drawing.Size(118, 104);
			this.groupBoxControlSettings.TabIndex = 18;
			this.groupBoxControlSettings.TabStop = false;
			this.groupBoxControlSettings.Text = "Control Settings";
			// 
			// checkBoxMouseLook
			// 
			this.checkBoxMouseLook.AutoSize = true;
			this.checkBoxMouseLook.Checked = true;
			this.checkBoxMouseLook.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMouseLook.Location = new System.Drawing.Point(6, 58);
			this.checkBoxMouseLook.Name = "checkBoxMouseLook";
			this.checkBoxMouseLook.Size = new System.Drawing.Size(85, 17);
			this.checkBoxMouseLook.TabIndex = 17;
			this.checkBoxMouseLook.Text = "Mouse Look";
			this.checkBoxMouseLook.UseVisualStyleBackColor = true;
			// 
			// labelMouseSens
			// 
			this.labelMouseSens.AutoSize = true;
			this.labelMouseSens.Location = new System.Drawing.Point(3, 16);
			this.labelMouseSens.Name = "labelMouseSens";
			this.labelMouseSens.Size = new System.Drawing.Size(89, 13);
			this.labelMouseSens.TabIndex = 16;
			this.labelMouseSens.Text = "Mouse Sensitivity";
			// 
			// numericUpDownSensitivity
			// 
			this.numericUpDownSensitivity.Location = new System.Drawing.Point(6, 32);
			this.numericUpDownSensitivity.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numericUpDownSensitivity.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownSensitivity.Name = "numericUpDownSensitivity";
			this.numericUpDownSensitivity.Size = new System.Drawing.Size(86, 20);
			this.numericUpDownSensitivity.TabIndex = 15;
			this.numericUpDownSensitivity.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			// 
			// groupBoxOtherSettings
			// 
			this.groupBoxOtherSettings.Controls.Add(this.checkBoxShowAnimation);
			this.groupBoxOtherSettings.Controls.Add(this.labelOrbitSpeed);
			this.groupBoxOtherSettings.Controls.Add(this.numericUpDownOrbitSpeed);
			this.groupBoxOtherSettings.Controls.Add(this.checkBoxDrawOrbits);
			this.groupBoxOtherSettings.Location = new System.Drawing.Point(136, 155);
			this.groupBoxOtherSettings.Name = "groupBoxOtherSettings";
			this.groupBoxOtherSettings.Size = new System.Drawing.Size(130, 104);
			this.groupBoxOtherSettings.TabIndex = 19;
			this.groupBoxOtherSettings.TabStop = false;
			this.groupBoxOtherSettings.Text = "Other settings";
			// 
			// checkBoxShowAnimation
			// 
			this.checkBoxShowAnimation.AutoSize = true;
			this.checkBoxShowAnimation.Checked = true;
			this.checkBoxShowAnimation.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowAnimation.Location = new System.Drawing.Point(9, 77);
			this.checkBoxShowAnimation.Name = "checkBoxShowAnimation";
			this.checkBoxShowAnimation.Size = new System.Drawing.Size(72, 17);
			this.checkBoxShowAnimation.TabIndex = 19;
			this.checkBoxShowAnimation.Text = "Animation";
			this.checkBoxShowAnimation.UseVisualStyleBackColor = true;
			// 
			// labelOrbitSpeed
			// 
			this.labelOrbitSpeed.AutoSize = true;
			this.labelOrbitSpeed.Location = new System.Drawing.Point(6, 16);
			this.labelOrbitSpeed.Name = "labelOrbitSpeed";
			this.labelOrbitSpeed.Size = new System.Drawing.Size(63, 13);
			this.labelOrbitSpeed.TabIndex = 18;
			this.labelOrbitSpeed.Text = "Orbit Speed";
			// 
			// numericUpDownOrbitSpeed
			// 
			this.numericUpDownOrbitSpeed.Location = new System.Drawing.Point(9, 32);
			this.numericUpDownOrbitSpeed.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.numericUpDownOrbitSpeed.Name = "numericUpDownOrbitSpeed";
			this.numericUpDownOrbitSpeed.Size = new System.Drawing.Size(81, 20);
			this.numericUpDownOrbitSpeed.TabIndex = 17;
			this.numericUpDownOrbitSpeed.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(515, 308);
			this.Controls.Add(this.groupBoxOtherSettings);
			this.Controls.Add(this.groupBoxControlSettings);
			this.Controls.Add(this.richTextBoxControls);
			this.Controls.Add(this.groupBoxWindow);
			this.Controls.Add(this.btnQuit);
			this.Controls.Add(this.btnRun);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(523, 339);
			this.MinimumSize = new System.Drawing.Size(523, 339);
			this.Name = "MainForm";
			this.Text = "SolarSystem";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.groupBoxWindow.ResumeLayout(false);
			this.groupBoxWindow.PerformLayout();
			this.groupBoxControlSettings.ResumeLayout(false);
			this.groupBoxControlSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSensitivity)).EndInit();
			this.groupBoxOtherSettings.ResumeLayout(false);
			this.groupBoxOtherSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOrbitSpeed)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.Button btnQuit;
		private System.Windows.Forms.CheckBox checkBoxFullScreen;
		private System.Windows.Forms.Label labelResolution;
		private System.Windows.Forms.Label labelColorDepth;
		private System.Windows.Forms.Label labelRefreshRate;
		private System.Windows.Forms.ListBox listBoxResolution;
		private System.Windows.Forms.ListBox listBoxColorDepth;
		private System.Windows.Forms.ListBox listBoxRefreshRate;
		private System.Windows.Forms.CheckBox checkBoxInvertMouse;
		private System.Windows.Forms.GroupBox groupBoxWindow;
		private System.Windows.Forms.CheckBox checkBoxDrawOrbits;
		private System.Windows.Forms.RichTextBox richTextBoxControls;
		private System.Windows.Forms.GroupBox groupBoxControlSettings;
		private System.Windows.Forms.CheckBox checkBoxMouseLook;
		private System.Windows.Forms.Label labelMouseSens;
		private System.Windows.Forms.NumericUpDown numericUpDownSensitivity;
		private System.Windows.Forms.GroupBox groupBoxOtherSettings;
		private System.Windows.Forms.NumericUpDown numericUpDownOrbitSpeed;
		private System.Windows.Forms.CheckBox checkBoxShowAnimation;
		private System.Windows.Forms.Label labelOrbitSpeed;
	}
}
