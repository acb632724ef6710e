/*
 * Opens the FreeFrameDemo form and checks through Access that the mixer's first parameter is 0.5
 * and that both players are running. It also checks that each player and effect is linked to the
 * expected displays and effect inputs.
 */
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;
using static Ixvotix.Tests.FormHelpers;

namespace Ixvotix.Tests
{
	public class FreeFrameDemoTests
	{
		[Fact]
		public void FormSetsTheMixersFirstParameterToAHalfAndPlaysBothClips()
		{
			using( FreeFrameDemo.Form1 Form = new FreeFrameDemo.Form1() )
			{
				AVIPlayer Player1 = Field<AVIPlayer>( Form, "aviPlayer1" );
				AVIPlayer Player2 = Field<AVIPlayer>( Form, "aviPlayer2" );
				try
				{
					int Mixer = Field<FreeFrame>( Form, "freeFrame2" ).Get_Own_Handle();
					// The parameter collection's items are native handles, and item 0 is the first
					// parameter.
					int[] Parameters = Access.VCL_GetCollectionItems( Access.VCL_GetObjectProperty( Mixer, "Parameters" ) );
					Assert.Equal( 0.5f, Access.VCL_GetFloatProperty( Parameters[ 0 ], "Value" ) );
					Assert.True( Player1.Enabled );
					Assert.True( Player2.Enabled );

					// Each display shows what its label says.
					int Trail = Field<FreeFrame>( Form, "freeFrame1" ).Get_Own_Handle();
					// Player 1 feeds display 1, the trail's input 0 and the mixer's input 0;
					// player 2 feeds display 3 and the mixer's input 1.
					Assert.Equal( Pins( Pin( Field<ImageDisplay>( Form, "imageDisplay1" ).Get_Own_Handle(), "InputPin" ), Pin( Trail, "InputPins[0]" ), Pin( Mixer, "InputPins[0]" ) ),
						Links( Player1.Get_Own_Handle(), "OutputPin" ) );
					Assert.Equal( Pins( Pin( Field<ImageDisplay>( Form, "imageDisplay3" ).Get_Own_Handle(), "InputPin" ), Pin( Mixer, "InputPins[1]" ) ),
						Links( Player2.Get_Own_Handle(), "OutputPin" ) );
					Assert.Equal( Pins( Pin( Field<ImageDisplay>( Form, "imageDisplay2" ).Get_Own_Handle(), "InputPin" ) ), Links( Trail, "OutputPin" ) );
					Assert.Equal( Pins( Pin( Field<ImageDisplay>( Form, "imageDisplay4" ).Get_Own_Handle(), "InputPin" ) ), Links( Mixer, "OutputPin" ) );
				}
				finally
				{
					// The players are stopped before the using block disposes the form.
					Player1.Stop();
					Player2.Stop();
				}
			}
		}
	}
}
