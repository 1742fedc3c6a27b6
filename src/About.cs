/*
 * A small window showing the program's name in a single label.
 */
using System.Windows.Forms;

namespace SolarSystem
{
	public partial class About : Form
	{
		public About()
		{
			InitializeComponent();
		}
	}
}
