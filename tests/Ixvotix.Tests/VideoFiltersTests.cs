/*
 * Opens the VideoFilters form and checks, through each component's native handle, what its
 * designer code set up. It checks the native class names and the box filter's mask size, work area
 * and anchor. It also checks the fixed filter's type and mask size and the colour twist
 * coefficients. The player must link to the first display and to the input of every filter, and
 * each filter's output to one display. The player is stopped before the form is disposed.
 */
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;
using static Ixvotix.Tests.FormHelpers;

namespace Ixvotix.Tests
{
	public class VideoFiltersTests
	{
		[Fact]
		public void FormOpensEachFilterWithItsDesignerSettingsAndLinksThePins()
		{
			using( VideoFilters.Form1 Form = new VideoFilters.Form1() )
			{
				AVIPlayer Player = Field<AVIPlayer>( Form, "aviPlayer1" );
				try
				{
					int Box = Field<BoxFilter>( Form, "boxFilter1" ).Get_Own_Handle();
					Assert.Equal( "TVLBoxFilter", Access.VCL_GetClassName( Box ) );
					// MaskSize, WorkArea and Anchor are nested objects, so their handles are
					// fetched first and their fields read from those.
					int Mask = Access.VCL_GetObjectProperty( Box, "MaskSize" );
					Assert.Equal( 6, Access.VCL_GetIntegerProperty( Mask, "Width" ) );
					Assert.Equal( 6, Access.VCL_GetIntegerProperty( Mask, "Height" ) );
					int WorkArea = Access.VCL_GetObjectProperty( Box, "WorkArea" );
					Assert.Equal( 50, Access.VCL_GetIntegerProperty( WorkArea, "Width" ) );
					Assert.Equal( 50, Access.VCL_GetIntegerProperty( WorkArea, "Height" ) );
					Assert.Equal( 2, Access.VCL_GetIntegerProperty( Access.VCL_GetObjectProperty( Box, "Anchor" ), "X" ) );

					int Fixed = Field<FixedFilter>( Form, "fixedFilter1" ).Get_Own_Handle();
					Assert.Equal( "TVLFixedFilter", Access.VCL_GetClassName( Fixed ) );
					// Enum settings come back from the native side as integers, so the expected
					// values are cast before comparing.
					Assert.Equal( (int)FixedFilterType.Hipass, Access.VCL_GetIntegerProperty( Fixed, "FilterType" ) );
					Assert.Equal( (int)FixedMaskSize._3x3, Access.VCL_GetIntegerProperty( Fixed, "MaskSize" ) );

					int Twists = Access.VCL_GetObjectProperty( Field<ColorTwist>( Form, "colorTwist1" ).Get_Own_Handle(), "ColorTwists" );
					int Red = Access.VCL_GetObjectProperty( Twists, "RedTwist" );
					int Blue = Access.VCL_GetObjectProperty( Twists, "BlueTwist" );
					// Only some coefficients of the red and blue rows are checked. Red's blue
					// coefficient must be 0.
					Assert.Equal( 0.5f, Access.VCL_GetFloatProperty( Red, "Red" ) );
					Assert.Equal( 0.5f, Access.VCL_GetFloatProperty( Red, "Green" ) );
					Assert.Equal( 0f, Access.VCL_GetFloatProperty( Red, "Blue" ) );
					Assert.Equal( 0.5f, Access.VCL_GetFloatProperty( Blue, "Blue" ) );

					int Gamma = Field<GammaFilter>( Form, "gammaFilter1" ).Get_Own_Handle();
					int Gray = Field<GrayScale>( Form, "grayScale1" ).Get_Own_Handle();
					Assert.Equal( "TVLGrayScale", Access.VCL_GetClassName( Gray ) );
					int Twist = Field<ColorTwist>( Form, "colorTwist1" ).Get_Own_Handle();
					int Display1 = Field<ImageDisplay>( Form, "imageDisplay1" ).Get_Own_Handle();
					// One output links to six inputs: the unfiltered display and each of the five
					// filters.
					Assert.Equal( Pins( Pin( Display1, "InputPin" ), Pin( Box, "InputPin" ), Pin( Gamma, "InputPin" ), Pin( Gray, "InputPin" ), Pin( Fixed, "InputPin" ), Pin( Twist, "InputPin" ) ),
						Links( Player.Get_Own_Handle(), "OutputPin" ) );

					// Each filter feeds the display under its label.
					Assert.Equal( Pins( Pin( Field<ImageDisplay>( Form, "imageDisplay2" ).Get_Own_Handle(), "InputPin" ) ), Links( Box, "OutputPin" ) );
					Assert.Equal( Pins( Pin( Field<ImageDisplay>( Form, "imageDisplay3" ).Get_Own_Handle(), "InputPin" ) ), Links( Gamma, "OutputPin" ) );
					Assert.Equal( Pins( Pin( Field<ImageDisplay>( Form, "imageDisplay6" ).Get_Own_Handle(), "InputPin" ) ), Links( Gray, "OutputPin" ) );
					Assert.Equal( Pins( Pin( Field<ImageDisplay>( Form, "imageDisplay5" ).Get_Own_Handle(), "InputPin" ) ), Links( Fixed, "OutputPin" ) );
					Assert.Equal( Pins( Pin( Field<ImageDisplay>( Form, "imageDisplay4" ).Get_Own_Handle(), "InputPin" ) ), Links( Twist, "OutputPin" ) );
				}
				finally
				{
					// Stops the clip even when an assertion fails, before the form and its player
					// are disposed.
					Player.Stop();
				}
			}
		}
	}
}
