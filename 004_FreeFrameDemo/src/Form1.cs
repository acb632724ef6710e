/*
 * Starts both AVI players after the designer wiring, with the second FreeFrame filter's first
 * parameter set to 0.5, and stops both when the form closes.
 */
using System.Windows.Forms;
using Ixvotix;
using Ixvotix.VideoLab;

namespace FreeFrameDemo
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();

			// This must follow InitializeComponent, which creates freeFrame2 and its Parameters.
			freeFrame2.Parameters[0].AsSingle = .5f;

			aviPlayer1.Start();
			aviPlayer2.Start();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
			aviPlayer1.Stop();
			aviPlayer2.Stop();
        }
    }
}
