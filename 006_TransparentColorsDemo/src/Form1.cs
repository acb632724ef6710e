/*
 * Form whose constructor builds the designer-wired video components; closing it stops both AVI
 * players, and Dispose then releases the components container.
 */
using System.Windows.Forms;

namespace TransparentColorsDemo
{
	public partial class Form1 : Form
	{
		public Form1()
		{
			InitializeComponent();
		}

		private void Form1_FormClosed(object sender, FormClosedEventArgs e)
		{
			aviPlayer1.Stop();
			aviPlayer2.Stop();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
