/*
 * Opens the TransparentColorsDemo form and reads its native objects back. The check covers the
 * mask picture, the single transparent colour range with its tolerances, and which player feeds
 * each keyer input. The players are stopped before the form is disposed. Afterwards a player's
 * handle must read 0.
 */
using System.Drawing;
using System.Linq;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;
using static Ixvotix.Tests.FormHelpers;

namespace Ixvotix.Tests
{
	public class TransparentColorsTests
	{
		[Fact]
		public void FormEndsInitialisationWithTheMaskPictureTheColourRangesAndBothKeyingInputsLinked()
		{
			AVIPlayer Player1, Player2;
			using( TransparentColorsDemo.Form1 Form = new TransparentColorsDemo.Form1() )
			{
				Player1 = Field<AVIPlayer>( Form, "aviPlayer1" );
				Player2 = Field<AVIPlayer>( Form, "aviPlayer2" );
				try
				{
					ApplyMask Mask = Field<ApplyMask>( Form, "applyMask1" );
					Image Picture = Access.VCL_GetPictureProperty( Mask.Get_Own_Handle(), "Picture" );
					Assert.NotNull( Picture );
					Assert.Equal( Mask.Picture.Size, Picture.Size );

					int Keyer = Field<TransparentColor>( Form, "transparentColor1" ).Get_Own_Handle();
					var Ranges = Access.VCL_GetCollectionItems( Access.VCL_GetObjectProperty( Keyer, "TransparentColors" ) ).Select( Item => new[] {
						Access.VCL_GetIntegerProperty( Item, "Color" ), Access.VCL_GetIntegerProperty( Item, "ToleranceRed" ),
						Access.VCL_GetIntegerProperty( Item, "ToleranceGreen" ), Access.VCL_GetIntegerProperty( Item, "ToleranceBlue" ) } );
					// Each range is read as colour plus red, green and blue tolerances. Exactly
					// one range is expected.
					Assert.Equal( new[] { new[] { Access.GetVCLColor( Color.FromArgb( 122, 142, 252 ) ), 30, 70, 80 } }, Ranges );

					// Clip 2 is keyed over clip 1.
					Assert.Equal( Pins( Pin( Player2.Get_Own_Handle(), "OutputPin" ) ), Links( Keyer, "InputPin" ) );
					Assert.Equal( Pins( Pin( Player1.Get_Own_Handle(), "OutputPin" ) ), Links( Keyer, "BackgroundInputPin" ) );
				}
				finally
				{
					// Runs even when an assertion fails, so the clips never keep playing while the
					// form is disposed.
					Player1.Stop();
					Player2.Stop();
				}
			}

			// Disposing the form disposes the components it made, and with them their native objects.
			Assert.Equal( 0, Player1.Get_Own_Handle() );
		}
	}
}
