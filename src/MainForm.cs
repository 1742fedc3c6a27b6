/*
 * Settings window that packs the chosen options into eight positional arguments and starts the
 * simulation through reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SolarSystem
{
	public partial class MainForm : Form
	{
		public MainForm()
		{
			InitializeComponent();
		}

		#region Event Handlers

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Preselects 1024x768, 32 and 60 so each list has an item when Run builds the mode
			// string.
			this.listBoxResolution.SelectedIndex = 1;
			this.listBoxColorDepth.SelectedIndex = 1;
			this.listBoxRefreshRate.SelectedIndex = 0;
		}

		private void RunSolarSystem()
		{

			object[] parameters = new object[8];

			parameters[0] = this.checkBoxFullScreen.Checked;
			// Combined as resolution:depth@rate, for example 1024x768:32@60.
			parameters[1] =
				this.listBoxResolution.SelectedItem
				+ ":"
				+ this.listBoxColorDepth.SelectedItem
				+ "@"
				+ this.listBoxRefreshRate.SelectedItem;
			parameters[2] = this.checkBoxMouseLook.Checked;
			parameters[3] = this.checkBoxInvertMouse.Checked;
			parameters[4] = (int)this.numericUpDownSensitivity.Value;
			parameters[5] = this.checkBoxShowAnimation.Checked;
			parameters[6] = this.checkBoxDrawOrbits.Checked;
			parameters[7] = (int)this.numericUpDownOrbitSpeed.Value;
				

			// The type lookup throws if the type is missing and ignores case. InvokeMember with a
			// null target calls a static Run whose parameters must match these eight values by
			// position and type.
			Type type = Assembly.GetExecutingAssembly().GetType("SolarSystem.SolarSystem", true, true);
			type.InvokeMember("Run", BindingFlags.InvokeMethod, null, null, parameters);
		}

		private void btnRun_Click(object sender, EventArgs e)
		{
			RunSolarSystem();
		}

		private void btnQuit_Click(object sender, EventArgs e)
		{
			Dispose();
		}

		private void quitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Dispose();
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			About about = new About();
			about.Show();
		}

		#endregion //Event Handlers

	}
}
