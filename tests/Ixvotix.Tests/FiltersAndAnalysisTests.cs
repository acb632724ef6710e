/*
 * Builds graphs of VideoLab filters, a combiner, an analysis sink and a snapshot on a
 * designer-style Component root, then checks through Access that settings, sub-object settings and
 * pin links reach the native objects at EndInit. Before EndInit a component has no native handle
 * and its settings are held on the managed side; afterwards setters go straight to the native
 * object. Frame flow is observed by hooking a GenericFilter's ProcessData with Watch and polling
 * with WaitFor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using Ixvotix.VideoLab;
using OpenWire;
using OpenWire.Proxy;
using Vcl.Native;
using Xunit;
using static Ixvotix.Tests.FormHelpers;

namespace Ixvotix.Tests
{
	public class FiltersAndAnalysisTests
	{
		/// <summary>
		/// A root as a designer makes one; pin names resolve against its fields.
		/// </summary>
		class Graph : Component
		{
			public AVIPlayer player1;
			public GenericFilter filter1;
			public GenericFilter filter2;
			public MorphFilter morph1;
			public ColorMerge merge1;
			public Histogram histogram1;
			public TransparentColor transparentColor1;
			public Snapshot snapshot1;
		}

		/// <summary>
		/// Calls run in argument order, which the tests use to end the downstream components before
		/// a player.
		/// </summary>
		static void BeginInit( params ISupportInitialize[] aComponents )
		{
			foreach( ISupportInitialize Component in aComponents )
				Component.BeginInit();
		}

		static void EndInit( params ISupportInitialize[] aComponents )
		{
			foreach( ISupportInitialize Component in aComponents )
				Component.EndInit();
		}

		/// <summary>
		/// Null entries are skipped rather than disposed.
		/// </summary>
		static void Dispose( params Component[] aComponents )
		{
			foreach( Component Component in aComponents )
				if( Component != null )
					Component.Dispose();
		}

		/// <summary>
		/// The first pixel of each frame that reaches the filter.
		/// </summary>
		static List<int> Watch( GenericFilter aFilter )
		{
			List<int> Frames = new List<int>();
			// The handler adds frames as they arrive while the test reads the list, so both sides
			// lock it.
			aFilter.ProcessData += ( Sender, Args ) => { lock( Frames ) Frames.Add( Args.InBuffer[ 0 ][ 0 ] ); };
			return Frames;
		}

		/// <summary>
		/// Checks the condition up to 300 times with 10 ms sleeps in between, about three seconds
		/// in all. Returns true as soon as it holds and false if it never does.
		/// </summary>
		static bool WaitFor( System.Func<bool> aCondition )
		{
			for( int i = 0; i < 300; ++i )
			{
				if( aCondition() )
					return true;

				Thread.Sleep( 10 );
			}

			return false;
		}

		[Fact]
		public void SingleInputFilterOpensAtEndInitWithItsSettingsAndThoseOfItsShape()
		{
			Graph Root = new Graph();
			Root.filter1 = new GenericFilter( Root );
			Root.morph1 = new MorphFilter( Root );
			try
			{
				BeginInit( Root.filter1, Root.morph1 );
				Root.morph1.MorphType = MorphType.Dilate;
				Root.morph1.MorphShape.ShapeType = MorphShapeType.Ellipse;
				Root.morph1.InputPin = new SinkPin { ConnectionData = new PinConnections( "filter1.OutputPin" ) };
				// No native object exists before EndInit, so the handle reads 0.
				Assert.Equal( 0, Root.morph1.Get_Own_Handle() );
				EndInit( Root.filter1, Root.morph1 );

				int Morph = Root.morph1.Get_Own_Handle();
				Assert.Equal( "TVLMorphFilter", Access.VCL_GetClassName( Morph ) );
				Assert.Equal( (int)MorphType.Dilate, Access.VCL_GetIntegerProperty( Morph, "MorphType" ) );
				Assert.Equal( (int)MorphShapeType.Ellipse, Access.VCL_GetIntegerProperty( Access.VCL_GetObjectProperty( Morph, "MorphShape" ), "ShapeType" ) );
				// The link was set on the morph filter's input, and the native input pin lists the
				// generic filter's output.
				Assert.Equal( Pins( Pin( Root.filter1.Get_Own_Handle(), "OutputPin" ) ), Links( Morph, "InputPin" ) );

				// The shape keeps the items set on it.
				Root.morph1.MorphShape[ 1, 2 ] = true;
				// Indexing is ordered: [1, 2] was set, and [2, 1] stays false.
				Assert.True( Root.morph1.MorphShape[ 1, 2 ] );
				Assert.False( Root.morph1.MorphShape[ 2, 1 ] );
			}
			finally
			{
				Dispose( Root.filter1, Root.morph1 );
			}
		}

		[Fact]
		public void CombinerOpensWithItsColorRangesAndSendsOnAFrameFromItsInputPin()
		{
			// A one-frame 4 x 2 clip in which every pixel is 0x123456.
			string Clip = AviFile.Write( 4, 2, 1, 50, ( f, x, y ) => 0x123456 );
			Graph Root = new Graph();
			Root.player1 = new AVIPlayer( Root );
			Root.transparentColor1 = new TransparentColor( Root );
			Root.filter1 = new GenericFilter( Root );
			List<int> Frames = Watch( Root.filter1 );
			try
			{
				BeginInit( Root.player1, Root.transparentColor1, Root.filter1 );
				Root.player1.FileName = Clip;
				ColorRange Range = new ColorRange();
				Range.Color = Color.FromArgb( 122, 142, 252 );
				Range.ToleranceRed = 30;
				// The collection gets one range with a colour and a red tolerance, which read back
				// below as a single native item.
				Root.transparentColor1.TransparentColors.AddRange( new ColorRange[] { Range } );
				CombineFrameSize Size = new CombineFrameSize();
				Size.Width = 240;
				Root.transparentColor1.FrameSize = Size;
				Root.transparentColor1.InputPin = new SinkPin { ConnectionData = new PinConnections( "player1.OutputPin" ) };
				Root.transparentColor1.OutputPin = new SourcePin { ConnectionData = new PinConnections( "filter1.InputPin" ) };
				// The player ends its initialisation last, once the combiner and the generic
				// filter downstream of it are done.
				EndInit( Root.filter1, Root.transparentColor1, Root.player1 );

				int Transparent = Root.transparentColor1.Get_Own_Handle();
				Assert.Equal( "TVLTransparentColor", Access.VCL_GetClassName( Transparent ) );
				int[] Ranges = Access.VCL_GetCollectionItems( Access.VCL_GetObjectProperty( Transparent, "TransparentColors" ) );
				Assert.Single( Ranges );
				// Colours are compared in VCL form, converted with Access.GetVCLColor.
				Assert.Equal( Access.GetVCLColor( Color.FromArgb( 122, 142, 252 ) ), Access.VCL_GetIntegerProperty( Ranges[ 0 ], "Color" ) );
				Assert.Equal( 30, Access.VCL_GetIntegerProperty( Ranges[ 0 ], "ToleranceRed" ) );
				Assert.Equal( 240, Access.VCL_GetIntegerProperty( Access.VCL_GetObjectProperty( Transparent, "FrameSize" ), "Width" ) );
				// Waits for the first frame at the generic filter; its first pixel still reads
				// 0x123456.
				Assert.True( WaitFor( () => { lock( Frames ) return Frames.Count > 0; } ) );
				lock( Frames )
					Assert.Equal( 0x123456, Frames[ 0 ] );
			}
			finally
			{
				Root.player1.Stop();
				Dispose( Root.player1, Root.transparentColor1, Root.filter1 );
			}
		}

		[Fact]
		public void AnalysisSinkOpensWithItsLevelsAndTakesItsInput()
		{
			Graph Root = new Graph();
			Root.filter1 = new GenericFilter( Root );
			Root.histogram1 = new Histogram( Root );
			try
			{
				BeginInit( Root.filter1, Root.histogram1 );
				Root.histogram1.LowerLevel = 10;
				Root.histogram1.UpperLevel = 200;
				Root.histogram1.InputPin = new SinkPin { ConnectionData = new PinConnections( "filter1.OutputPin" ) };
				EndInit( Root.filter1, Root.histogram1 );

				int Histogram = Root.histogram1.Get_Own_Handle();
				Assert.Equal( "TVLHistogram", Access.VCL_GetClassName( Histogram ) );
				Assert.Equal( 10, Access.VCL_GetIntegerProperty( Histogram, "LowerLevel" ) );
				Assert.Equal( 200, Access.VCL_GetIntegerProperty( Histogram, "UpperLevel" ) );
				// Read from the generic filter's output, so the link set on the histogram's input
				// shows up at the other end as well.
				Assert.Equal( Pins( Pin( Histogram, "InputPin" ) ), Links( Root.filter1.Get_Own_Handle(), "OutputPin" ) );
			}
			finally
			{
				Dispose( Root.filter1, Root.histogram1 );
			}
		}

		[Fact]
		public void SettingsAreStoredUntilTheObjectOpensAndThenGoStraightToIt()
		{
			Graph Root = new Graph();
			Root.merge1 = new ColorMerge( Root );
			try
			{
				BeginInit( Root.merge1 );
				// Before EndInit the setting is held, and reads back, on the managed side.
				Root.merge1.Channels.Channel2.CX = 5;
				Assert.Equal( 5, Root.merge1.Channels.Channel2.CX );
				// A setting left unset among stored ones reads as its declared default.
				Root.merge1.ColorMode = ColorMode.RGB;
				Assert.Equal( Color.Black, Root.merge1.BackgroundColor );
				EndInit( Root.merge1 );

				// The channel is the sub-object of the merge object's Channels.
				int Channel2 = Access.VCL_GetObjectProperty( Access.VCL_GetObjectProperty( Root.merge1.Get_Own_Handle(), "Channels" ), "Channel2" );
				// The stored value reached the native channel at EndInit, and the next setting
				// goes straight to it.
				Assert.Equal( 5, Access.VCL_GetIntegerProperty( Channel2, "CX" ) );
				Root.merge1.Channels.Channel2.CX = 7;
				Assert.Equal( 7, Access.VCL_GetIntegerProperty( Channel2, "CX" ) );
			}
			finally
			{
				Dispose( Root.merge1 );
			}
		}

		[Fact]
		public void APropertyObjectCopiesOnlyTheSettingsMadeOnIt()
		{
			// Without a root the filter opens at once.
			using( RectKernelFilter Filter = new RectKernelFilter() )
			{
				// Height and one item are set on the filter's own kernel first. Assigning a kernel
				// that only set Width changes Width to 3 and leaves Height at 5 and the item at
				// 0.5.
				Filter.Kernel.Height = 5;
				Filter.Kernel[ 1, 2 ] = 0.5f;
				RectKernel Kernel = new RectKernel();
				Kernel.Width = 3;
				Filter.Kernel = Kernel;

				int Native = Access.VCL_GetObjectProperty( Filter.Get_Own_Handle(), "Kernel" );
				Assert.Equal( 3, Access.VCL_GetIntegerProperty( Native, "Width" ) );
				Assert.Equal( 5u, Filter.Kernel.Height );
				Assert.Equal( 0.5f, Filter.Kernel[ 1, 2 ] );
			}
		}

		[Fact]
		public void EachPinOfAPinListLinksToItsOwnSource()
		{
			Graph Root = new Graph();
			Root.filter1 = new GenericFilter( Root );
			Root.filter2 = new GenericFilter( Root );
			Root.merge1 = new ColorMerge( Root );
			try
			{
				BeginInit( Root.filter1, Root.filter2, Root.merge1 );
				// A "[n]" prefix picks the pin of the list, so index 1 stays unlinked.
				Root.merge1.InputPins = new PinList { ConnectionData = new PinConnections( "[0]filter1.OutputPin;[2]filter2.OutputPin" ) };
				EndInit( Root.filter1, Root.filter2, Root.merge1 );

				int Merge = Root.merge1.Get_Own_Handle();
				Assert.Equal( Pins( Pin( Root.filter1.Get_Own_Handle(), "OutputPin" ) ), Links( Merge, "InputPins[0]" ) );
				Assert.Empty( Links( Merge, "InputPins[1]" ) );
				Assert.Equal( Pins( Pin( Root.filter2.Get_Own_Handle(), "OutputPin" ) ), Links( Merge, "InputPins[2]" ) );
				// Seen from filter2, the link names the list pin together with its index.
				Assert.Equal( Pins( Pin( Merge, "InputPins[2]" ) ), Links( Root.filter2.Get_Own_Handle(), "OutputPin" ) );
			}
			finally
			{
				Dispose( Root.filter1, Root.filter2, Root.merge1 );
			}
		}

		[Fact]
		public void SnapshotSendsOnTheLastFrameOnlyWhenTakenAndOnlyOnceOneHasCome()
		{
			// Three frames whose pixels are 1, 2 and 3, so the last frame reads 3.
			string Clip = AviFile.Write( 4, 2, 3, 50, ( f, x, y ) => f + 1 );
			Graph Root = new Graph();
			Root.player1 = new AVIPlayer( Root );
			Root.snapshot1 = new Snapshot( Root );
			Root.filter1 = new GenericFilter( Root );
			List<int> Frames = Watch( Root.filter1 );
			try
			{
				BeginInit( Root.player1, Root.snapshot1, Root.filter1 );
				Root.player1.FileName = Clip;
				Root.snapshot1.InputPin = new SinkPin { ConnectionData = new PinConnections( "player1.OutputPin" ) };
				Root.snapshot1.OutputPin = new SourcePin { ConnectionData = new PinConnections( "filter1.InputPin" ) };
				// The player's EndInit is held back; until it runs no frame has reached the
				// snapshot, and TakeSnapshot returns false.
				EndInit( Root.filter1, Root.snapshot1 );
				Assert.False( Root.snapshot1.TakeSnapshot() );

				// The player plays the clip once and stops; no frame passes the snapshot meanwhile.
				EndInit( Root.player1 );
				Assert.True( WaitFor( () => !Root.player1.Enabled ) );
				lock( Frames )
					Assert.Empty( Frames );

				// Taken after the clip has ended, the snapshot sends on its last frame and only
				// that one.
				Assert.True( Root.snapshot1.TakeSnapshot() );
				lock( Frames )
					Assert.Equal( new[] { 3 }, Frames );
			}
			finally
			{
				Root.player1.Stop();
				Dispose( Root.player1, Root.snapshot1, Root.filter1 );
			}
		}
	}
}
