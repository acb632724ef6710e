/*
 * Builds two designer-style roots, one with a screen capture feeding a fire and one with a warp,
 * rotate and resize chain. It sets their properties and nested settings objects between BeginInit
 * and EndInit, then reads each back from the native objects through Access. Two more tests check
 * that the fire's unset smoothing settings keep their defaults, and that the arguments of Fire and
 * Ripple method calls land in native properties named after each method and parameter.
 */
using System.ComponentModel;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;
using static Ixvotix.Tests.FormHelpers;

namespace Ixvotix.Tests
{
	public class GeneratorsAndTransformsTests
	{
		/// <summary>
		/// A root as a designer makes one: the screen capture feeds the fire.
		/// </summary>
		class Generators : Component
		{
			public ScreenCapture screenCapture1;
			public Fire fire1;
		}

		/// <summary>
		/// A root as a designer makes one: warp, rotate and resize one after the other.
		/// </summary>
		class Transforms : Component
		{
			public Warp warp1;
			public Rotate rotate1;
			public Resize resize1;
		}

		[Fact]
		public void GeneratorsOpenWithTheirDesignerSettingsAndLinkThePins()
		{
			Generators Root = new Generators();
			Root.screenCapture1 = new ScreenCapture( Root );
			Root.fire1 = new Fire( Root );
			( (ISupportInitialize)Root.screenCapture1 ).BeginInit();
			( (ISupportInitialize)Root.fire1 ).BeginInit();
			// These settings are made before the components exist natively and are found on the
			// native objects after EndInit.
			Root.screenCapture1.RecordCursor = true;
			CaptureRegion Region = new CaptureRegion();
			Region.Width = 320;
			Region.Height = 200;
			// Region is assigned as a whole object, and its Width and Height are read back from
			// the native Region sub-object.
			Root.screenCapture1.Region = Region;
			// The same link is given from both ends, on the capture's output and on the fire's
			// input; the check below reads it from the capture's side.
			Root.screenCapture1.OutputPin = new OpenWire.Proxy.SourcePin { ConnectionData = new OpenWire.PinConnections( "fire1.InputPin" ) };
			Root.fire1.FireColor = FireColor.Blue;
			Root.fire1.Flammability = 7;
			// Smooth is a sub-object; turning it off shows as 0 natively and as false on the
			// managed side.
			Root.fire1.Smooth.Enabled = false;
			Root.fire1.InputPin = new OpenWire.Proxy.SinkPin { ConnectionData = new OpenWire.PinConnections( "screenCapture1.OutputPin" ) };
			( (ISupportInitialize)Root.screenCapture1 ).EndInit();
			( (ISupportInitialize)Root.fire1 ).EndInit();
			try
			{
				int Capture = Root.screenCapture1.Get_Own_Handle();
				Assert.Equal( "TVLScreenCapture", Access.VCL_GetClassName( Capture ) );
				Assert.Equal( 1, Access.VCL_GetIntegerProperty( Capture, "RecordCursor" ) );
				int CaptureRegion = Access.VCL_GetObjectProperty( Capture, "Region" );
				Assert.Equal( 320, Access.VCL_GetIntegerProperty( CaptureRegion, "Width" ) );
				Assert.Equal( 200, Access.VCL_GetIntegerProperty( CaptureRegion, "Height" ) );

				int Fire = Root.fire1.Get_Own_Handle();
				Assert.Equal( "TVLFire", Access.VCL_GetClassName( Fire ) );
				Assert.Equal( (int)FireColor.Blue, Access.VCL_GetIntegerProperty( Fire, "FireColor" ) );
				// Flammability is unsigned, hence the cardinal read and the 7u.
				Assert.Equal( 7u, Access.VCL_GetCardinalProperty( Fire, "Flammability" ) );
				Assert.Equal( 0, Access.VCL_GetIntegerProperty( Access.VCL_GetObjectProperty( Fire, "Smooth" ), "Enabled" ) );
				Assert.False( Root.fire1.Smooth.Enabled );

				Assert.Equal( Pins( Pin( Fire, "InputPin" ) ), Links( Capture, "OutputPin" ) );
			}
			finally
			{
				Root.screenCapture1.Dispose();
				Root.fire1.Dispose();
			}
		}

		[Fact]
		public void GeometricTransformsOpenWithTheirDesignerSettingsAndLinkThePins()
		{
			Transforms Root = new Transforms();
			Root.warp1 = new Warp( Root );
			Root.rotate1 = new Rotate( Root );
			Root.resize1 = new Resize( Root );
			( (ISupportInitialize)Root.warp1 ).BeginInit();
			( (ISupportInitialize)Root.rotate1 ).BeginInit();
			( (ISupportInitialize)Root.resize1 ).BeginInit();
			Ixvotix.VideoLab.Offset LeftTop = new Ixvotix.VideoLab.Offset();
			LeftTop.CX = 60;
			// A negative offset is kept as given, and the corner reads back -30.
			LeftTop.CY = -30;
			Root.warp1.LeftTopOffset = LeftTop;
			Root.warp1.InverseTransform = true;
			Root.warp1.InterpolationType = InterpolationType.Bicubic;
			// Only output pins are linked here, and the chain is checked from the warp's and the
			// rotate's outputs.
			Root.warp1.OutputPin = new OpenWire.Proxy.SourcePin { ConnectionData = new OpenWire.PinConnections( "rotate1.InputPin" ) };
			Root.rotate1.Angle = 30;
			Ixvotix.VideoLab.Offset Output = new Ixvotix.VideoLab.Offset();
			Output.CX = 5;
			Root.rotate1.OutputOffset = Output;
			Root.rotate1.Width = 300;
			Root.rotate1.OutputPin = new OpenWire.Proxy.SourcePin { ConnectionData = new OpenWire.PinConnections( "resize1.InputPin" ) };
			Root.resize1.Width = 120;
			Root.resize1.Height = 90;
			OptionalRectRegion WorkArea = new OptionalRectRegion();
			WorkArea.Width = 50;
			WorkArea.Height = 40;
			// WorkArea is assigned as a whole object; its Width and Height come back from the
			// native WorkArea.
			Root.resize1.WorkArea = WorkArea;
			( (ISupportInitialize)Root.warp1 ).EndInit();
			( (ISupportInitialize)Root.rotate1 ).EndInit();
			( (ISupportInitialize)Root.resize1 ).EndInit();
			try
			{
				int Warp = Root.warp1.Get_Own_Handle();
				Assert.Equal( "TVLWarp", Access.VCL_GetClassName( Warp ) );
				Assert.Equal( 1, Access.VCL_GetIntegerProperty( Warp, "InverseTransform" ) );
				Assert.Equal( (int)InterpolationType.Bicubic, Access.VCL_GetIntegerProperty( Warp, "InterpolationType" ) );
				int Corner = Access.VCL_GetObjectProperty( Warp, "LeftTopOffset" );
				Assert.Equal( 60, Access.VCL_GetIntegerProperty( Corner, "CX" ) );
				Assert.Equal( -30, Access.VCL_GetIntegerProperty( Corner, "CY" ) );

				int Rotate = Root.rotate1.Get_Own_Handle();
				Assert.Equal( "TVLRotate", Access.VCL_GetClassName( Rotate ) );
				// Angle is read as a double, so 30 compares as 30.0.
				Assert.Equal( 30.0, Access.VCL_GetDoubleProperty( Rotate, "Angle" ) );
				Assert.Equal( 300, Access.VCL_GetIntegerProperty( Rotate, "Width" ) );
				Assert.Equal( 5, Access.VCL_GetIntegerProperty( Access.VCL_GetObjectProperty( Rotate, "OutputOffset" ), "CX" ) );

				int Resize = Root.resize1.Get_Own_Handle();
				Assert.Equal( "TVLResize", Access.VCL_GetClassName( Resize ) );
				Assert.Equal( 120, Access.VCL_GetIntegerProperty( Resize, "Width" ) );
				Assert.Equal( 90, Access.VCL_GetIntegerProperty( Resize, "Height" ) );
				int Area = Access.VCL_GetObjectProperty( Resize, "WorkArea" );
				Assert.Equal( 50, Access.VCL_GetIntegerProperty( Area, "Width" ) );
				Assert.Equal( 40, Access.VCL_GetIntegerProperty( Area, "Height" ) );

				Assert.Equal( Pins( Pin( Rotate, "InputPin" ) ), Links( Warp, "OutputPin" ) );
				Assert.Equal( Pins( Pin( Resize, "InputPin" ) ), Links( Rotate, "OutputPin" ) );
			}
			finally
			{
				Root.warp1.Dispose();
				Root.rotate1.Dispose();
				Root.resize1.Dispose();
			}
		}

		/// <summary>
		/// The smoothing settings are built on a zero handle until the fire exists; unset, they keep
		/// their defaults when the fire replays its own stored settings.
		/// </summary>
		[Fact]
		public void FireSmoothLeftUnsetKeepsItsDefaultsWhenTheFireReplaysItsSettings()
		{
			Generators Root = new Generators();
			Root.fire1 = new Fire( Root );
			( (ISupportInitialize)Root.fire1 ).BeginInit();
			Root.fire1.Flammability = 7;
			( (ISupportInitialize)Root.fire1 ).EndInit();
			try
			{
				// Smooth was never touched, so Enabled reads its default of true, while the
				// Flammability that was set survives.
				Assert.True( Root.fire1.Smooth.Enabled );
				Assert.Equal( 7u, Root.fire1.Flammability );
			}
			finally
			{
				Root.fire1.Dispose();
			}
		}

		[Fact]
		public void FireAndRippleCallsReachTheirNativeObjects()
		{
			// Both are made without a root, and the calls below reach their native objects at
			// once.
			using( Fire Fire = new Fire() )
			using( Ripple Ripple = new Ripple() )
			{
				Fire.Spark( 3, 5 );
				Fire.PourWaterAt( 10, 2 );
				Ripple.DropAt( 40, 30, 6, 0.5f );

				// Each call's arguments read back from native properties named after the method
				// and the parameter: Spark(3, 5) gives SparkCountSparks 3 and SparkSparkSize 5.
				int Handle = Fire.Get_Own_Handle();
				Assert.Equal( 3u, Access.VCL_GetCardinalProperty( Handle, "SparkCountSparks" ) );
				Assert.Equal( 5u, Access.VCL_GetCardinalProperty( Handle, "SparkSparkSize" ) );
				Assert.Equal( 10u, Access.VCL_GetCardinalProperty( Handle, "PourWaterAtPosition" ) );
				Assert.Equal( 2u, Access.VCL_GetCardinalProperty( Handle, "PourWaterAtDropSize" ) );
				// Ripple's values read back as signed integers, and its depth as a float.
				Assert.Equal( 40, Access.VCL_GetIntegerProperty( Ripple.Get_Own_Handle(), "DropAtX" ) );
				Assert.Equal( 30, Access.VCL_GetIntegerProperty( Ripple.Get_Own_Handle(), "DropAtY" ) );
				Assert.Equal( 6, Access.VCL_GetIntegerProperty( Ripple.Get_Own_Handle(), "DropAtRadius" ) );
				Assert.Equal( 0.5f, Access.VCL_GetFloatProperty( Ripple.Get_Own_Handle(), "DropAtDepth" ) );
			}
		}
	}
}
