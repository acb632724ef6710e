/*
 * Holds the form's video pipeline: two AVI players, one resize stage, seven combine stages and
 * nine image displays, all created and linked by InitializeComponent in the designer part of this
 * class. When the form closes, both players are stopped, and Dispose then releases the designer
 * container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CombineVideo
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label2;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay2;
		/// <summary>
		/// Second video source. It is stopped together with aviPlayer1 when the form closes.
		/// </summary>
		private Ixvotix.VideoLab.AVIPlayer aviPlayer2;
		private Ixvotix.VideoLab.Resize resize1;
		private System.Windows.Forms.Label label3;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay3;
		private Ixvotix.VideoLab.Combine combine1;
		private System.Windows.Forms.Label label4;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay4;
		private Ixvotix.VideoLab.Combine combine2;
		private System.Windows.Forms.Label label5;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay5;
		private Ixvotix.VideoLab.Combine combine3;
		private Ixvotix.VideoLab.Combine combine4;
		private System.Windows.Forms.Label label6;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay6;
		private System.Windows.Forms.Label label7;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay7;
		private System.Windows.Forms.Label label8;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay8;
		private System.Windows.Forms.Label label9;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay9;
		private Ixvotix.VideoLab.Combine combine5;
		private Ixvotix.VideoLab.Combine combine6;
		private Ixvotix.VideoLab.Combine combine7;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Handles FormClosed, which fires before the form is disposed, so both players are stopped
		/// while the rest of the form still exists.
		/// </summary>
		private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			aviPlayer1.Stop();
			aviPlayer2.Stop();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
