/*
 * Plays a generated 8 x 6 single-frame clip through the CustomFilterDemo form and compares each
 * pixel of its third image display with a value computed from the clip's own pattern.
 */
using System;
using System.Drawing;
using System.Threading;
using Ixvotix.VideoLab;
using Xunit;
using static Ixvotix.Tests.FormHelpers;

namespace Ixvotix.Tests
{
	public class CustomFilterTests
	{
		[Fact]
		public void CustomFilterDisplayShowsTheClipPosterisedBrightenedAndMirrored()
		{
			Func<int, int, int, int> Pattern = ( f, x, y ) => ( x * 37 + y * 11 ) << 16 | ( y * 53 ) << 8 | ( x * 29 + 7 ) & 0xFF;
			string Clip = AviFile.Write( 8, 6, 1, 50, Pattern );
			using( CustomFilterDemo.Form1 Form = new CustomFilterDemo.Form1() )
			{
				AVIPlayer Player = Field<AVIPlayer>( Form, "aviPlayer1" );
				try
				{
					Player.FileName = Clip;
					// The designer's clip may still be on the way; the test's own clip is 8 x 6.
					Bitmap Shown = WaitForFrame( Field<ImageDisplay>( Form, "imageDisplay3" ), new Size( 8, 6 ) );
					for( int x = 0; x < 8; ++x )
						for( int y = 0; y < 3; ++y )
						{
							// Keeps the top two bits of each channel and adds the same offset to
							// all three. For x = 0, y = 0 the pattern is 7, which masks to 0, so
							// pixel (0, 0) and its mirror (0, 5) must both read 0x353535.
							int Expected = ( Pattern( 0, x, y ) & 0xC0C0C0 ) + 0x353535;
							Assert.Equal( Expected, Shown.GetPixel( x, y ).ToArgb() & 0xFFFFFF );
							Assert.Equal( Expected, Shown.GetPixel( x, 5 - y ).ToArgb() & 0xFFFFFF );
						}
				}
				finally
				{
					Player.Stop();
				}
			}
		}

		/// <summary>
		/// Polls up to 200 times, 20 ms apart, and returns the first frame of the wanted size; a
		/// null frame or one of another size keeps it waiting, and if none arrives it throws
		/// TimeoutException.
		/// </summary>
		public static Bitmap WaitForFrame( ImageDisplay aDisplay, Size aSize )
		{
			for( int i = 0; i < 200; ++i )
			{
				Bitmap Frame = aDisplay.GetFrame();
				if( Frame != null && Frame.Size == aSize )
					return Frame;

				Thread.Sleep( 20 );
			}

			throw new TimeoutException( "No frame of that size reached the display." );
		}
	}
}
