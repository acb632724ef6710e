/*
 * Checks how CombineVideo.Form1 wires its pipeline. Player two must feed only resize1, and each of
 * the seven combiners must take player one on InputPins[0] and the resizer on InputPins[1], with
 * the expected operation and its output going to its own display. The test then loads two
 * one-frame clips of different sizes and waits until every display has shown a frame of each. The
 * players are stopped in finally, before the using block disposes the form, even when an assertion
 * fails.
 */
using System.Drawing;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;
using static Ixvotix.Tests.FormHelpers;

namespace Ixvotix.Tests
{
	public class CombineVideoTests
	{
		[Fact]
		public void FormCombinesPlayerOneWithTheResizedPlayerTwoInEachDisplayUnderItsLabel()
		{
			// The clips differ in size, 8 x 6 red and 10 x 4 blue, so WaitForFrame can tell the
			// two frames apart by their size.
			string Clip1 = AviFile.Write( 8, 6, 1, 50, ( f, x, y ) => 0xFF0000 );
			string Clip2 = AviFile.Write( 10, 4, 1, 50, ( f, x, y ) => 0x0000FF );
			using( CombineVideo.Form1 Form = new CombineVideo.Form1() )
			{
				AVIPlayer Player1 = Field<AVIPlayer>( Form, "aviPlayer1" );
				AVIPlayer Player2 = Field<AVIPlayer>( Form, "aviPlayer2" );
				try
				{
					int Resizer = Field<Resize>( Form, "resize1" ).Get_Own_Handle();
					// The whole link list of player two's OutputPin must equal the resizer's
					// InputPin alone.
					Assert.Equal( Pins( Pin( Resizer, "InputPin" ) ), Links( Player2.Get_Own_Handle(), "OutputPin" ) );

					// combine1 sets no operation: its native object keeps its own, Add.
					var Expected = new[]
					{
						( "combine1", CombineOperation.Add, "imageDisplay3" ),
						( "combine2", CombineOperation.Multiply, "imageDisplay4" ),
						( "combine3", CombineOperation.Subtract, "imageDisplay5" ),
						( "combine4", CombineOperation.Xor, "imageDisplay6" ),
						( "combine5", CombineOperation.Or, "imageDisplay8" ),
						( "combine6", CombineOperation.And, "imageDisplay9" ),
						( "combine7", CombineOperation.Copy, "imageDisplay7" ),
					};
					foreach( var (Name, Operation, Display) in Expected )
					{
						int Combiner = Field<Combine>( Form, Name ).Get_Own_Handle();
						// The operation is compared as the integer the native object holds in its
						// CombineOperation property.
						Assert.Equal( (int)Operation, Access.VCL_GetIntegerProperty( Combiner, "CombineOperation" ) );
						Assert.Equal( Pins( Pin( Player1.Get_Own_Handle(), "OutputPin" ) ), Links( Combiner, "InputPins[0]" ) );
						Assert.Equal( Pins( Pin( Resizer, "OutputPin" ) ), Links( Combiner, "InputPins[1]" ) );
						Assert.Equal( Pins( Pin( Field<ImageDisplay>( Form, Display ).Get_Own_Handle(), "InputPin" ) ), Links( Combiner, "OutputPin" ) );
					}

					// The designer's clips may still be on the way; the test's own are 8 x 6 red and 10 x 4 blue.
					Player1.FileName = Clip1;
					Player2.FileName = Clip2;
					foreach( var (Name, Operation, Display) in Expected )
					{
						ImageDisplay Shown = Field<ImageDisplay>( Form, Display );
						// Only the low 24 bits of ToArgb are compared, so alpha is ignored. Each
						// display must show an 8 x 6 frame with a red top-left pixel and a 10 x 4
						// frame with a blue one.
						Assert.Equal( 0xFF0000, CustomFilterTests.WaitForFrame( Shown, new Size( 8, 6 ) ).GetPixel( 0, 0 ).ToArgb() & 0xFFFFFF );
						Assert.Equal( 0x0000FF, CustomFilterTests.WaitForFrame( Shown, new Size( 10, 4 ) ).GetPixel( 0, 0 ).ToArgb() & 0xFFFFFF );
					}
				}
				finally
				{
					Player1.Stop();
					Player2.Stop();
				}
			}
		}
	}
}
