using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Ixvotix.VideoLab;
using Xunit;

namespace Ixvotix.Tests
{
	public class PlayerTests
	{
		/// <summary>
		/// A root as a designer makes one: the player feeds the filter.
		/// </summary>
		class Graph : Component
		{
			public AVIPlayer player1;
			public GenericFilter filter1;
		}

		/// <summary>
		/// Plays frames 1 to 3 of a six-frame clip whose frame k is all k, and gives the frames
		/// the filter saw once aCount have arrived or the player has stopped.
		/// </summary>
		static List<int> Play( bool aLoop, int aCount )
		{
			string Clip = AviFile.Write( 4, 2, 6, 100, ( f, x, y ) => f );
			Graph Root = new Graph();
			Root.player1 = new AVIPlayer( Root );
			Root.filter1 = new GenericFilter( Root );
			List<int> Frames = new List<int>();
			Root.filter1.ProcessData += ( Sender, Args ) => { lock( Frames ) Frames.Add( Args.InBuffer[ 0 ][ 0 ] ); };
			( (ISupportInitialize)Root.player1 ).BeginInit();
			( (ISupportInitialize)Root.filter1 ).BeginInit();
			Root.player1.FileName = Clip;
			Root.player1.Loop = aLoop;
			AVIPlayerSegment Segment = new AVIPlayerSegment();
			Segment.StartFrame = 1;
			Segment.StopFrame = 3;
			Root.player1.PlaySegment = Segment;
			Root.player1.OutputPin = new OpenWire.Proxy.SourcePin { ConnectionData = new OpenWire.PinConnections( "filter1.InputPin" ) };
			// The filter is ready before the player starts, so it sees the first frame too.
			( (ISupportInitialize)Root.filter1 ).EndInit();
			( (ISupportInitialize)Root.player1 ).EndInit();
			try
			{
				for( int i = 0; i < 300 && Root.player1.Enabled; ++i )
				{
					lock( Frames )
						if( Frames.Count >= aCount )
							break;

					Thread.Sleep( 10 );
				}
			}
			finally
			{
				Root.player1.Dispose();
				Root.filter1.Dispose();
			}

			lock( Frames )
				return Frames.GetRange( 0, System.Math.Min( aCount, Frames.Count ) );
		}

		[Fact]
		public void PlayerSendsTheSegmentOnceAndStops()
		{
			Assert.Equal( new[] { 1, 2, 3 }, Play( false, 10 ) );
		}

		[Fact]
		public void PlayerStartsOverOnlyWhenLoopIsSet()
		{
			Assert.Equal( new[] { 1, 2, 3, 1, 2, 3, 1 }, Play( true, 7 ) );
		}
	}
}
