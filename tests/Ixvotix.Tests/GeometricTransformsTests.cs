using System;
using System.IO;
using System.Threading;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;
using static Ixvotix.Tests.FormHelpers;

namespace Ixvotix.Tests
{
	public class GeometricTransformsTests
	{
		[Fact]
		public void RotationTurnsHalfADegreeForEachFrameThatPassesTheGenericFilter()
		{
			string Clip = AviFile.Write( 8, 6, 5, 50, ( f, x, y ) => f * 40 << 8 | x * 30 );
			// The designer's clip is named relative to the working folder: started from a folder
			// without it, the player sends no frame until the test's clip is set, so every frame
			// that reaches the generic filter is one of the test's.
			string Folder = Environment.CurrentDirectory;
			Environment.CurrentDirectory = Path.GetTempPath();
			GeometricTransforms.Form1 Form = null;
			AVIPlayer Player = null;
			try
			{
				Form = new GeometricTransforms.Form1();
				Player = Field<AVIPlayer>( Form, "aviPlayer1" );
				int Passed = 0;
				Field<GenericFilter>( Form, "genericFilter1" ).ProcessData += ( s, a ) => Interlocked.Increment( ref Passed );
				Player.Loop = false;
				Player.FileName = Clip;
				Environment.CurrentDirectory = Folder;

				// Without Loop the player plays its segment once and then stops.
				for( int i = 0; i < 250 && Player.Enabled; ++i )
					Thread.Sleep( 20 );

				Assert.False( Player.Enabled );
				Assert.Equal( 5, Passed );
				int Rotate = Field<Rotate>( Form, "rotate1" ).Get_Own_Handle();
				Assert.Equal( 0 + 0.5 * Passed, Access.VCL_GetDoubleProperty( Rotate, "Angle" ) );

				int Mirror = Field<Mirror>( Form, "mirror1" ).Get_Own_Handle();
				Assert.Equal( (int)MirrorType.Vertical, Access.VCL_GetIntegerProperty( Mirror, "MirrorType" ) );

				int Shear = Field<Shear>( Form, "shear1" ).Get_Own_Handle();
				Assert.Equal( 50, Access.VCL_GetIntegerProperty( Shear, "XShear" ) );
				Assert.Equal( 50, Access.VCL_GetIntegerProperty( Shear, "YShear" ) );

				foreach( string Name in new[] { "warp1", "warp2" } )
				{
					int Warp = Field<Warp>( Form, Name ).Get_Own_Handle();
					Func<string, string, int> Offset = ( aCorner, aAxis ) => Access.VCL_GetIntegerProperty( Access.VCL_GetObjectProperty( Warp, aCorner ), aAxis );
					Assert.Equal( new[] { 0, 0, 60, 60, 0, -30, -60, 30 }, new[] {
						Offset( "LeftBottomOffset", "CX" ), Offset( "LeftBottomOffset", "CY" ), Offset( "LeftTopOffset", "CX" ), Offset( "LeftTopOffset", "CY" ),
						Offset( "RightBottomOffset", "CX" ), Offset( "RightBottomOffset", "CY" ), Offset( "RightTopOffset", "CX" ), Offset( "RightTopOffset", "CY" ) } );
				}
			}
			finally
			{
				Environment.CurrentDirectory = Folder;
				if( Player != null )
					Player.Stop();

				if( Form != null )
					Form.Dispose();
			}
		}
	}
}
