using System.Collections.Generic;
using System.Threading;
using Ixvotix.VideoLab;
using Xunit;
using static Ixvotix.Tests.FormHelpers;

namespace Ixvotix.Tests
{
	public class DSVideoTransitionTests
	{
		/// <summary>
		/// A frame as one of the form's filters saw it: its clip and its number there, the form's
		/// counter of that filter once the form's handler had run, and whether player 2 was on.
		/// </summary>
		struct Seen
		{
			public int Clip;
			public int Frame;
			public int Counter;
			public bool Player2Enabled;
		}

		static void Record( List<Seen> aSeen, VideoProcessDataEventArgs aArgs, int aCounter, DSVideoPlayer aPlayer2 )
		{
			int Pixel = aArgs.InBuffer[ 0 ][ 0 ];
			lock( aSeen )
				aSeen.Add( new Seen { Clip = Pixel >> 16, Frame = Pixel & 0xFFFF, Counter = aCounter, Player2Enabled = aPlayer2.Enabled } );
		}

		[Fact]
		public void Player2StartsAtPlayer1sFourHundredthFrameAndEachStartCountsFromOne()
		{
			// Pixel: the clip's number above the frame's number.
			string Clip1 = AviFile.Write( 4, 2, 400, 1000, ( f, x, y ) => 0x10000 | f );
			string Clip2 = AviFile.Write( 4, 2, 400, 1000, ( f, x, y ) => 0x20000 | f );
			using( DSVideoTransition.Form1 Form = new DSVideoTransition.Form1() )
			{
				DSVideoPlayer Player1 = Field<DSVideoPlayer>( Form, "dsVideoPlayer1" );
				DSVideoPlayer Player2 = Field<DSVideoPlayer>( Form, "dsVideoPlayer2" );
				List<Seen> Seen = new List<Seen>();
				try
				{
					// The form started the designer's clip; it is stopped and let run out before the
					// test's clips go in.
					Assert.True( Player1.Enabled );
					Assert.False( Player2.Enabled );
					Player1.Stop();
					Thread.Sleep( 200 );
					Field<GenericFilter>( Form, "genericFilter1" ).ProcessData += ( s, a ) => Record( Seen, a, Field<int>( Form, "fFile1Counter" ), Player2 );
					Field<GenericFilter>( Form, "genericFilter2" ).ProcessData += ( s, a ) => Record( Seen, a, Field<int>( Form, "fFile2Counter" ), Player2 );
					Player1.FileName = Clip1;
					Player2.FileName = Clip2;
					Player1.Start();

					// Clip 1; clip 2 from clip 1's 400th frame; clip 1 again from clip 2's, and clip 2
					// again from that.
					for( int i = 0; i < 1000; ++i )
					{
						lock( Seen )
							if( Seen.FindAll( x => x.Clip == 2 ).Count >= 420 )
								break;

						Thread.Sleep( 20 );
					}
				}
				finally
				{
					Player1.Dispose();
					Player2.Dispose();
				}

				List<Seen> Clip1Frames;
				List<Seen> Clip2Frames;
				lock( Seen )
				{
					Clip1Frames = Seen.FindAll( x => x.Clip == 1 );
					Clip2Frames = Seen.FindAll( x => x.Clip == 2 );
				}

				Assert.True( Clip2Frames.Count >= 420, "The clips did not take turns." );
				for( int i = 0; i < 400; ++i )
				{
					Assert.Equal( i, Clip1Frames[ i ].Frame );
					Assert.Equal( i == 399, Clip1Frames[ i ].Player2Enabled );
				}

				Assert.Equal( 0, Clip1Frames[ 400 ].Frame );
				Assert.Equal( 0, Clip2Frames[ 400 ].Frame );
				// Each counter starts over when its clip starts.
				Assert.All( Clip1Frames, x => Assert.Equal( x.Frame + 1, x.Counter ) );
				Assert.All( Clip2Frames, x => Assert.Equal( x.Frame + 1, x.Counter ) );
			}
		}
	}
}
