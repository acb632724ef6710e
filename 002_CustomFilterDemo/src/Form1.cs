/*
 * The filter posterizes the top half of each input frame and mirrors those rows into the bottom
 * half of the output, so the image reads flipped below the middle.
 */
using System.Windows.Forms;
using Ixvotix.VideoLab;

namespace CustomFilterDemo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		public Form1()
		{
			InitializeComponent();
		}
		
		void genericFilter1_ProcessData(object Sender, VideoProcessDataEventArgs Args)
		{
			Args.OutBuffer.Unique( false );
			int i = Args.OutBuffer.GetHeight();
			for( int x = Args.OutBuffer.GetWidth(); -- x >= 0; )
				for( int y = 0; y < i / 2; y ++ )
				{
					// Keeps each 8-bit channel's top two bits and adds 0x35, for example 0xFF
					// becomes 0xC0 + 0x35 = 0xF5.
					Args.OutBuffer.Pixels[ x ][ y ] = ( Args.InBuffer.Pixels[ x ][ y ] & 0xC0C0C0 ) + 0x353535;
					Args.OutBuffer[ x ][ i - y - 1 ] = Args.OutBuffer[ x ][ y ];
				}
		}
	}
}
