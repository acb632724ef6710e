/*
 * Builds small graphs of VideoLab components on a Component root, setting their properties and pin
 * links between BeginInit and EndInit, then reads the native objects back through Access by
 * handle. The tests check class names, properties and links. They also check that a player's
 * frames pass through a compressor and decompressor chain into a generic filter, that a source
 * filter opens and runs, and that disposing a component removes the links other components held to
 * it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Ixvotix.VideoLab;
using OpenWire;
using OpenWire.Proxy;
using Vcl.Native;
using Xunit;
using static Ixvotix.Tests.FormHelpers;

namespace Ixvotix.Tests
{
	public class DirectShowTests
	{
		/// <summary>
		/// A root as a designer makes one.
		/// </summary>
		class Graph : Component
		{
			/// <summary>
			/// The field names are the same names the pin connection strings use, such as
			/// "compressor1.InputPin".
			/// </summary>
			public DSVideoPlayer player1;
			public DSVideoCompressor compressor1;
			public DSVideoDecompressor decompressor1;
			public GenericFilter filter1;
			public DSFromSourceFilter source1;
			public DSToSinkFilter sink1;
			public ASFPlayer asfPlayer1;
			public ASFLogger logger1;
			public ASFBroadcast broadcast1;
		}

		/// <summary>
		/// The foreach casts each argument to ISupportInitialize, so passing a component without
		/// that interface throws InvalidCastException.
		/// </summary>
		static void BeginInit( params object[] aComponents )
		{
			foreach( ISupportInitialize Component in aComponents )
				Component.BeginInit();
		}

		static void EndInit( params object[] aComponents )
		{
			foreach( ISupportInitialize Component in aComponents )
				Component.EndInit();
		}

		static SourcePin Source( string aLinks )
		{
			// ConnectionData names the far pins as "field.PinName", with several of them separated
			// by semicolons.
			return new SourcePin { ConnectionData = new PinConnections( aLinks ) };
		}

		[Fact]
		public void CompressorChainTakesItsSettingsAndCarriesThePlayersFrames()
		{
			// Every pixel of each of the three frames is 0x123456, so the filter should record
			// that value three times.
			string Clip = AviFile.Write( 4, 2, 3, 100, ( f, x, y ) => 0x123456 );
			Graph Root = new Graph();
			Root.player1 = new DSVideoPlayer( Root );
			Root.compressor1 = new DSVideoCompressor( Root );
			Root.decompressor1 = new DSVideoDecompressor( Root );
			Root.filter1 = new GenericFilter( Root );
			List<int> Frames = new List<int>();
			// The handler and the final check lock the same list.
			Root.filter1.ProcessData += ( s, a ) => { lock( Frames ) Frames.Add( a.InBuffer[ 0 ][ 0 ] ); };
			BeginInit( Root.player1, Root.compressor1, Root.decompressor1, Root.filter1 );
			Root.player1.FileName = Clip;
			Root.player1.OutputPin = Source( "compressor1.InputPin" );
			Root.compressor1.Compressions.Add();
			Root.compressor1.OutputPin = Source( "decompressor1.InputPin" );
			Root.decompressor1.Width = 320;
			Root.decompressor1.Height = 200;
			Root.decompressor1.OutputPin = Source( "filter1.InputPin" );
			// The player ends its initialisation last, after everything downstream of it; the wait
			// below then runs until it is no longer Enabled.
			EndInit( Root.filter1, Root.decompressor1, Root.compressor1, Root.player1 );
			try
			{
				int Compressor = Root.compressor1.Get_Own_Handle();
				int Decompressor = Root.decompressor1.Get_Own_Handle();
				Assert.Equal( "TVLDSVideoCompressor", Access.VCL_GetClassName( Compressor ) );
				// Compressions.Add() created one item, so the native collection must hold exactly
				// one.
				Assert.Single( Access.VCL_GetCollectionItems( Access.VCL_GetObjectProperty( Compressor, "Compressions" ) ) );
				Assert.Equal( "TVLDSVideoDecompressor", Access.VCL_GetClassName( Decompressor ) );
				Assert.Equal( 320, Access.VCL_GetIntegerProperty( Decompressor, "Width" ) );
				Assert.Equal( 200, Access.VCL_GetIntegerProperty( Decompressor, "Height" ) );
				// Waits at most 200 times 10 ms for the player to finish the clip.
				for( int i = 0; i < 200 && Root.player1.Enabled; ++i )
					Thread.Sleep( 10 );

				lock( Frames )
					Assert.Equal( new[] { 0x123456, 0x123456, 0x123456 }, Frames );
			}
			finally
			{
				Root.player1.Dispose();
			}
		}

		[Fact]
		public void SourceFilterTakesItsSettingsLinksToTheSinkAndOpensAndRuns()
		{
			Graph Root = new Graph();
			Root.source1 = new DSFromSourceFilter( Root );
			Root.sink1 = new DSToSinkFilter( Root );
			BeginInit( Root.source1, Root.sink1 );
			Root.source1.Enabled = true;
			Root.source1.PumpPriority = 2;
			Root.source1.OutputPin = Source( "sink1.InputPin" );
			EndInit( Root.source1, Root.sink1 );
			int Source1 = Root.source1.Get_Own_Handle();
			Assert.Equal( "TVLDSFromSourceFilter", Access.VCL_GetClassName( Source1 ) );
			Assert.Equal( 1, Access.VCL_GetIntegerProperty( Source1, "Enabled" ) );
			Assert.Equal( 2, Access.VCL_GetIntegerProperty( Source1, "PumpPriority" ) );
			// Links and Pins both sort ordinally, so the comparison does not depend on the order
			// the links come in.
			Assert.Equal( Pins( Pin( Root.sink1.Get_Own_Handle(), "InputPin" ) ), Links( Source1, "OutputPin" ) );

			// Open returns whether the native filter opened; Running reads back 1 while it runs,
			// and Running and Opened read 0 after Stop and Close.
			Assert.True( Root.source1.Open() );
			Root.source1.Start();
			Assert.Equal( 1, Access.VCL_GetIntegerProperty( Source1, "Running" ) );
			Root.source1.Stop();
			Root.source1.Close();
			Assert.Equal( 0, Access.VCL_GetIntegerProperty( Source1, "Running" ) );
			Assert.Equal( 0, Access.VCL_GetIntegerProperty( Source1, "Opened" ) );

			Root.sink1.Dispose();
			// Disposing the sink leaves the source's output with no links.
			Assert.Empty( Links( Source1, "OutputPin" ) );
			Root.source1.Dispose();
		}

		[Fact]
		public void AsfPlayerFeedsTheLoggerAndTheBroadcastUntilDisposed()
		{
			Graph Root = new Graph();
			Root.asfPlayer1 = new ASFPlayer( Root );
			Root.logger1 = new ASFLogger( Root );
			Root.broadcast1 = new ASFBroadcast( Root );
			BeginInit( Root.asfPlayer1, Root.logger1, Root.broadcast1 );
			// Each output feeds two inputs, so each pin list holds both the logger pin and the
			// broadcast pin.
			Root.asfPlayer1.OutputPin = Source( "logger1.InputPin;broadcast1.InputPin" );
			Root.asfPlayer1.AudioOutputPin = Source( "logger1.AudioInputPin;broadcast1.AudioInputPin" );
			EndInit( Root.asfPlayer1, Root.logger1, Root.broadcast1 );
			int Player = Root.asfPlayer1.Get_Own_Handle();
			int Logger = Root.logger1.Get_Own_Handle();
			int Broadcast = Root.broadcast1.Get_Own_Handle();
			Assert.Equal( "TVLASFPlayer", Access.VCL_GetClassName( Player ) );
			Assert.Equal( "TVLASFLogger", Access.VCL_GetClassName( Logger ) );
			Assert.Equal( "TVLASFBroadcast", Access.VCL_GetClassName( Broadcast ) );
			Assert.Equal( Pins( Pin( Logger, "InputPin" ), Pin( Broadcast, "InputPin" ) ), Links( Player, "OutputPin" ) );
			Assert.Equal( Pins( Pin( Logger, "AudioInputPin" ), Pin( Broadcast, "AudioInputPin" ) ), Links( Player, "AudioOutputPin" ) );

			Root.asfPlayer1.Dispose();
			// Disposing the player clears the links held by its receivers; the checks use the
			// logger's video input and the broadcast's audio input.
			Assert.Empty( Links( Logger, "InputPin" ) );
			Assert.Empty( Links( Broadcast, "AudioInputPin" ) );
			Root.logger1.Dispose();
			Root.broadcast1.Dispose();
		}
	}
}
