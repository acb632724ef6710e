/*
 * Shows the designer-built AVI player, filters and displays, and stops playback when the form
 * closes.
 */
using System.Windows.Forms;

namespace VideoFilters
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
		}
	}
}
