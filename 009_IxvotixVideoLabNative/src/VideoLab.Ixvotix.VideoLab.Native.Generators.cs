/*
 * Wraps effect objects of the native library for callers that hold only an integer handle. Each
 * class is a set of static methods. They forward either to Module1.VCL_LoadLibrary or to the
 * named-property calls of Vcl.Native.Access. Each getter and its setter use the same property name
 * and value type, so a value written through one reads back through the other. Actions such as
 * PourWater, Spark and DropAt are not single engine calls but a run of property writes, one per
 * argument, in argument order. No class keeps fields, so all state lives on the native object
 * behind Instance.
 */
namespace Ixvotix.VideoLab.Native
{
    public class TVLCylinder
    {
        /// <summary>
        /// Static, so it can run before any wrapper instance exists. It only calls
        /// Module1.VCL_LoadLibrary, and the same one-line method recurs in the classes below.
        /// </summary>
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLCylinder()
		{
		}
    }

    /// <summary>
    /// The fire effect. Its smoothing settings are a sub-object; a call that lights sparks or pours
    /// water is kept on the native object as the arguments of the last such call.
    /// </summary>
    public class TVLFire
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// Returns the handle of the native sub-object behind Smooth, not a value. Access makes
        /// that sub-object on first use and gives 0 when Instance is unknown, so pass the result as
        /// the Instance of further property calls.
        /// </summary>
        static public int GetSmooth( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Smooth" );
        }

        /// <summary>
        /// The stored integer is cast straight to FireColor. C# does not check the cast, so a
        /// number with no matching member comes back as that raw value rather than failing.
        /// </summary>
        static public FireColor GetFireColor( int Instance )
        {
            return (FireColor)Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "FireColor" );
        }

        static public void SetFireColor( int Instance, FireColor Value )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "FireColor", (int)Value );
        }

        /// <summary>
        /// Through the shown Access, a cardinal setting that was never written reads back as 0.
        /// </summary>
        static public uint GetFlammability( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "Flammability" );
        }

        static public void SetFlammability( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "Flammability", Value );
        }

        /// <summary>
        /// IncreaseStep, FireColor and Wind are the signed settings here, so they may hold negative
        /// values; the others go through the uint calls.
        /// </summary>
        static public int GetIncreaseStep( int Instance )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "IncreaseStep" );
        }

        static public void SetIncreaseStep( int Instance, int Value )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "IncreaseStep", Value );
        }

        static public uint GetSmoothness( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "Smoothness" );
        }

        static public void SetSmoothness( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "Smoothness", Value );
        }

        static public uint GetDecay( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "Decay" );
        }

        static public void SetDecay( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "Decay", Value );
        }

        static public uint GetIgnitionPeriod( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "IgnitionPeriod" );
        }

        static public void SetIgnitionPeriod( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "IgnitionPeriod", Value );
        }

        static public uint GetReignitionPeriod( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "ReignitionPeriod" );
        }

        static public void SetReignitionPeriod( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "ReignitionPeriod", Value );
        }

        static public uint GetDistribution( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "Distribution" );
        }

        static public void SetDistribution( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "Distribution", Value );
        }

        static public uint GetMinFire( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "MinFire" );
        }

        static public void SetMinFire( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "MinFire", Value );
        }

        static public uint GetLeftOffset( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "LeftOffset" );
        }

        static public void SetLeftOffset( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "LeftOffset", Value );
        }

        static public uint GetRightOffset( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "RightOffset" );
        }

        static public void SetRightOffset( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "RightOffset", Value );
        }

        static public uint GetIterations( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "Iterations" );
        }

        static public void SetIterations( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "Iterations", Value );
        }

        static public uint GetTransparency( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "Transparency" );
        }

        static public void SetTransparency( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "Transparency", Value );
        }

        static public uint GetCornerSmooth( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "CornerSmooth" );
        }

        static public void SetCornerSmooth( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "CornerSmooth", Value );
        }

        /// <summary>
        /// Wind uses the integer calls, so a negative value such as -3 is stored and read back
        /// unchanged.
        /// </summary>
        static public int GetWind( int Instance )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Wind" );
        }

        static public void SetWind( int Instance, int Value )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Wind", Value );
        }

        static public uint GetHeatLimit( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "HeatLimit" );
        }

        static public void SetHeatLimit( int Instance, uint Value )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "HeatLimit", Value );
        }

        /// <summary>
        /// Writes PourWaterCountDrops, then PourWaterDropSize. For example, PourWater(h, 5, 3)
        /// leaves 5 and 3 there until the next PourWater call overwrites both. The writes are
        /// separate calls, so a read between them sees the new count with the old size.
        /// </summary>
        static public void PourWater( int Instance, uint ACountDrops, uint ADropSize )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "PourWaterCountDrops", ACountDrops );
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "PourWaterDropSize", ADropSize );
        }

        /// <summary>
        /// Uses its own property names, so PourWaterAt(h, 40, 3) sets PourWaterAtPosition to 40 and
        /// PourWaterAtDropSize to 3 without touching the values left by PourWater.
        /// </summary>
        static public void PourWaterAt( int Instance, uint APosition, uint ADropSize )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "PourWaterAtPosition", APosition );
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "PourWaterAtDropSize", ADropSize );
        }

        static public void Spark( int Instance, uint ACountSparks, uint ASparkSize )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "SparkCountSparks", ACountSparks );
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "SparkSparkSize", ASparkSize );
        }

        /// <summary>
        /// Writes SparkAt names, apart from the Spark names, so Spark and SparkAt never overwrite
        /// each other's values.
        /// </summary>
        static public void SparkAt( int Instance, uint APosition, uint ASparkSize )
        {
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "SparkAtPosition", APosition );
            Vcl.Native.Access.VCL_SetCardinalProperty( Instance, "SparkAtSparkSize", ASparkSize );
        }

		/// <summary>
		/// Empty: an instance carries no handle, and every method above takes the handle as
		/// Instance.
		/// </summary>
		public TVLFire()
		{
		}
    }

    /// <summary>
    /// A fire drawn as a layer: the same settings and calls as TVLFire, on its own native object.
    /// </summary>
    public class TVLFireLayer : TVLFire
    {
		/// <summary>
		/// Adds nothing of its own; the inherited static methods act on whatever handle is passed,
		/// including a fire layer's.
		/// </summary>
		public TVLFireLayer()
		{
		}
    }

    public class TVLFishEye
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLFishEye()
		{
		}
    }

    public class TVLGaussianBlur
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLGaussianBlur()
		{
		}
    }

    /// <summary>
    /// The water ripple effect: a drop is kept on the native object as the arguments of the last
    /// DropAt call.
    /// </summary>
    public class TVLRipple
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// Makes four writes in order: DropAtX, DropAtY and DropAtRadius as integers, then
        /// DropAtDepth as a float. DropAt(h, 120, 80, 10, 0.5f) leaves those four values on the
        /// object, and a later call replaces all four.
        /// </summary>
        static public void DropAt( int Instance, int x, int y, int radius, float depth )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "DropAtX", x );
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "DropAtY", y );
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "DropAtRadius", radius );
            Vcl.Native.Access.VCL_SetFloatProperty( Instance, "DropAtDepth", depth );
        }

		public TVLRipple()
		{
		}
    }

    public class TVLScreenCapture
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLScreenCapture()
		{
		}
    }

    /// <summary>
    /// Like TVLCylinder, TVLFishEye, TVLGaussianBlur and TVLScreenCapture, offers only the library
    /// load call and an empty constructor.
    /// </summary>
    public class TVLSwirl
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLSwirl()
		{
		}
    }
}
