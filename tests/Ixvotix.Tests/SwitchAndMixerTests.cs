/*
 * Tests that build a component graph by hand, the way designer code does. Each component is
 * created on a shared root and put between BeginInit and EndInit. Its settings and pin links are
 * set during that window. Pin links name other components by their field names on the root.
 * GenericFilter handlers record the first byte of each frame into lists that the handler and the
 * test both touch only under a lock on the list. Wait polls those lists. Two tests follow frames
 * through Switch and QueuedSwitch while clips play. Two read the native objects back after EndInit
 * to see that settings made during initialisation reached them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Ixvotix.VideoLab;
using Ixvotix.VideoLab.Native;
using OpenWire;
using OpenWire.Proxy;
using Vcl.Native;
using Xunit;

namespace Ixvotix.Tests
{
	public class SwitchAndMixerTests
	{
		/// <summary>
		/// A root as a designer makes one.
		/// </summary>
		class Graph : Component
		{
			/// <summary>
			/// These field names are the ones the link strings below refer to, such as
			/// "queuedSwitch1.InputPins[0]".
			/// </summary>
			public AVIPlayer player1;
			public AVIPlayer player2;
			public Switch switch1;
			public QueuedSwitch queuedSwitch1;
			public VideoMixer mixer1;
			public GenericFilter filter1;
			public GenericFilter filter2;
		}

		/// <summary>
		/// A looping player of a clip whose every pixel is aValue, its output linked to aLinks.
		/// </summary>
		static AVIPlayer Player( Graph aRoot, int aValue, string aLinks )
		{
			// The player is returned still inside BeginInit, so the caller must end its
			// initialisation, here through EndInit.
			AVIPlayer Result = new AVIPlayer( aRoot );
			( (ISupportInitialize)Result ).BeginInit();
			// Every pixel of both frames is aValue, so the first byte of any frame tells which
			// player sent it.
			Result.FileName = AviFile.Write( 4, 2, 2, 100, ( f, x, y ) => aValue );
			Result.Loop = true;
			// aLinks may name several pins separated by ';', as the Switch test does to feed two
			// receivers.
			Result.OutputPin = new SourcePin { ConnectionData = new PinConnections( aLinks ) };
			return Result;
		}

		/// <summary>
		/// A filter that notes the first pixel of each frame that reaches it.
		/// </summary>
		static GenericFilter Filter( Graph aRoot, List<int> aFrames )
		{
			GenericFilter Result = new GenericFilter( aRoot );
			// Only the first byte of the first input buffer is kept; the clips are uniform, so
			// that byte stands for the whole frame.
			Result.ProcessData += ( Sender, Args ) => { lock( aFrames ) aFrames.Add( Args.InBuffer[ 0 ][ 0 ] ); };
			( (ISupportInitialize)Result ).BeginInit();
			return Result;
		}

		/// <summary>
		/// Waits until aCount frames have arrived since the list was last cleared, and gives them.
		/// </summary>
		static int[] Wait( List<int> aFrames, int aCount )
		{
			// Polls at most 300 times, 10 ms apart, so about three seconds, before it gives up
			// with a TimeoutException.
			for( int i = 0; i < 300; ++i )
			{
				lock( aFrames )
					if( aFrames.Count >= aCount )
						return aFrames.GetRange( 0, aCount ).ToArray();

				Thread.Sleep( 10 );
			}

			throw new TimeoutException( "Too few frames arrived." );
		}

		static void Clear( List<int> aFrames )
		{
			lock( aFrames )
				aFrames.Clear();
		}

		/// <summary>
		/// Initialisation ends in argument order, so callers list receivers before the players that
		/// feed them.
		/// </summary>
		static void EndInit( params IComponent[] aComponents )
		{
			foreach( IComponent Component in aComponents )
				( (ISupportInitialize)Component ).EndInit();
		}

		[Fact]
		public void QueuedSwitchSendsOnOnlyTheActiveInputsFramesAndFollowsTheSelection()
		{
			Graph Root = new Graph();
			List<int> Frames = new List<int>();
			Root.filter1 = Filter( Root, Frames );
			Root.queuedSwitch1 = new QueuedSwitch( Root );
			( (ISupportInitialize)Root.queuedSwitch1 ).BeginInit();
			// Set before EndInit, so from the very first frame only player2's value 2 gets
			// through.
			Root.queuedSwitch1.ActiveChannelIndex = 1;
			Root.queuedSwitch1.OutputPin = new SourcePin { ConnectionData = new PinConnections( "filter1.InputPin" ) };
			Root.player1 = Player( Root, 1, "queuedSwitch1.InputPins[0]" );
			Root.player2 = Player( Root, 2, "queuedSwitch1.InputPins[1]" );
			try
			{
				EndInit( Root.filter1, Root.queuedSwitch1, Root.player1, Root.player2 );
				Assert.Equal( new[] { 2, 2, 2, 2 }, Wait( Frames, 4 ) );

				// Each pass looks only at the next arriving frame and clears the list unless that
				// frame came from player1. This stops after at most 100 passes.
				Root.queuedSwitch1.ActiveChannelIndex = 0;
				// A frame of the old input may have been on its way.
				for( int i = 0; i < 100 && Array.IndexOf( Wait( Frames, 1 ), 1 ) < 0; ++i )
					Clear( Frames );

				// Clears the player1 frame found above too, so the four frames checked next all
				// arrive after the switch took effect.
				Clear( Frames );
				Assert.Equal( new[] { 1, 1, 1, 1 }, Wait( Frames, 4 ) );
			}
			finally
			{
				Root.player1.Dispose();
				Root.player2.Dispose();
				Root.queuedSwitch1.Dispose();
				Root.filter1.Dispose();
			}
		}

		[Fact]
		public void SwitchSendsOnFramesOnlyWhileEnabled()
		{
			Graph Root = new Graph();
			List<int> Switched = new List<int>();
			List<int> Played = new List<int>();
			Root.filter1 = Filter( Root, Switched );
			Root.filter2 = Filter( Root, Played );
			Root.switch1 = new Switch( Root );
			( (ISupportInitialize)Root.switch1 ).BeginInit();
			// Disabled during initialisation, so no frame may pass from the start.
			Root.switch1.Enabled = false;
			Root.switch1.OutputPin = new SourcePin { ConnectionData = new PinConnections( "filter1.InputPin" ) };
			// The player feeds filter2 directly as well. Frames in Played prove the clip is
			// running while Switched is still empty.
			Root.player1 = Player( Root, 1, "switch1.InputPin;filter2.InputPin" );
			try
			{
				EndInit( Root.filter1, Root.filter2, Root.switch1, Root.player1 );
				Wait( Played, 4 );
				lock( Switched )
					Assert.Empty( Switched );

				// Enabling at run time must start forwarding without a restart.
				Root.switch1.Enabled = true;
				Assert.Equal( new[] { 1, 1 }, Wait( Switched, 2 ) );
			}
			finally
			{
				Root.player1.Dispose();
				Root.switch1.Dispose();
				Root.filter1.Dispose();
				Root.filter2.Dispose();
			}
		}

		[Fact]
		public void QueuedSwitchSettingsMadeBeforeItOpensReachTheEngine()
		{
			Graph Root = new Graph();
			Root.queuedSwitch1 = new QueuedSwitch( Root );
			( (ISupportInitialize)Root.queuedSwitch1 ).BeginInit();
			// These settings, and the channel's, are all made before EndInit, when the native
			// object has yet to receive them.
			Root.queuedSwitch1.ActiveChannelIndex = 2;
			QueuedInputItem Channel = Root.queuedSwitch1.InputChannels.Add();
			Channel.Active = true;
			Channel.ThresholdMax = 50;
			Channel.Queuing.Enabled = true;
			using( Root.queuedSwitch1 )
			{
				( (ISupportInitialize)Root.queuedSwitch1 ).EndInit();

				int Switch = Root.queuedSwitch1.Get_Own_Handle();
				Assert.Equal( 2, TVLQueuedSwitch.GetActiveChannelIndex( Switch ) );
				int Item = Access.VCL_GetCollectionItems( Access.VCL_GetObjectProperty( Switch, "InputChannels" ) )[ 0 ];
				Assert.True( TVLQueuedInputItem.GetActive( Item ) );
				Assert.Equal( 50, Access.VCL_GetIntegerProperty( Item, "ThresholdMax" ) );
				// Enabled is read through the integer accessor, where true comes back as 1.
				Assert.Equal( 1, Access.VCL_GetIntegerProperty( Access.VCL_GetObjectProperty( Item, "Queuing" ), "Enabled" ) );
			}
		}

		[Fact]
		public void MixerChannelsEnabledReachesItsNativeItem()
		{
			Graph Root = new Graph();
			Root.mixer1 = new VideoMixer( Root );
			( (ISupportInitialize)Root.mixer1 ).BeginInit();
			// The two channels get opposite values, so each native item must carry its own
			// setting.
			Root.mixer1.Channels.Add().Enabled = true;
			Root.mixer1.Channels.Add().Enabled = false;
			using( Root.mixer1 )
			{
				( (ISupportInitialize)Root.mixer1 ).EndInit();

				int[] Items = Access.VCL_GetCollectionItems( Access.VCL_GetObjectProperty( Root.mixer1.Get_Own_Handle(), "Channels" ) );
				Assert.True( TVLVideoMixerChannelItem.GetEnabled( Items[ 0 ] ) );
				Assert.False( TVLVideoMixerChannelItem.GetEnabled( Items[ 1 ] ) );

				// The item handles read before this change still point at the same native items,
				// which must now show the new value.
				Root.mixer1.Channels[ 1 ].Enabled = true;
				Assert.True( TVLVideoMixerChannelItem.GetEnabled( Items[ 1 ] ) );
			}
		}
	}
}
