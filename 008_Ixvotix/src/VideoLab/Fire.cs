/*
 * Wraps a native fire effect, reached through Ixvotix.VideoLab.Native.TVLFire and the handle from
 * Get_Own_Handle(), as a designer-visible component whose settings can be read and written before
 * that handle exists. While the handle is zero, setters create and fill a private
 * __T_VCL_TMP_STORAGE__ object, and getters answer from it or from a built-in default. Once a
 * handle exists and the storage field is null, reads and writes go straight to the native calls.
 * VCL_PopulateStorage copies native values into a fresh storage object, and
 * VCL_PopulateFromStorage replays the assigned slots onto the handle and drops the storage. A
 * FireSmooth child wrapper is rebuilt from the native smooth handle during initialization and
 * repopulation, and both storage and wrapper are released on disposal.
 */
namespace Ixvotix.VideoLab
{
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using Vcl;
using Ixvotix.Design.VideoLab;

/// <summary>
/// The value properties below keep their state in one of two places. One is the native object
/// behind the handle. The other is __VCL_TMP_Storage__, which is used while no handle exists or
/// while a storage object is present.
/// </summary>
[ System.ComponentModel.ToolboxItem(true) ]
[ System.ComponentModel.Description( "Applies fire effect over the frames, or generates frames with fire." ) ]
[ System.Drawing.ToolboxBitmap( typeof( Fire ) ) ]
[ System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter)) ]
[ System.ComponentModel.Designer( typeof( Ixvotix.Design.VideoLab.LocalComponentDesigner ) ) ]
public class Fire : CommonROIGenFilter
{
	/// <summary>
	/// True while a temporary storage object exists, which is exactly when property setters write
	/// into it instead of the native object.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		return ( __VCL_TMP_Storage__ != null );
	}
    /// <summary>
    /// Snapshots the current property values into a new storage object when none exists. The
    /// InvalidateHandle flag is only forwarded to the base class.
    /// </summary>
    public override void VCL_PopulateStorage( bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			// Filled as a local and published only at the end. FireColor, Transparency and Wind
			// read the storage without checking IsAssigned, so assigning the field first would
			// make those reads below return unset slots instead of native values.
			var VCL_TMP_Storage__local = new __T_VCL_TMP_STORAGE__();
			// With no handle there is nothing to copy, so the new storage starts with no assigned
			// slots.
			if( Get_Own_Handle() != 0 )
			{
				// Each copy goes through the public getter, which reads the native value here
				// because the storage field is still null.
				VCL_TMP_Storage__local.FireColor.Set( FireColor );
				VCL_TMP_Storage__local.Flammability.Set( Flammability );
				VCL_TMP_Storage__local.IncreaseStep.Set( IncreaseStep );
				VCL_TMP_Storage__local.Smoothness.Set( Smoothness );
				VCL_TMP_Storage__local.Decay.Set( Decay );
				VCL_TMP_Storage__local.IgnitionPeriod.Set( IgnitionPeriod );
				VCL_TMP_Storage__local.ReignitionPeriod.Set( ReignitionPeriod );
				VCL_TMP_Storage__local.Distribution.Set( Distribution );
				VCL_TMP_Storage__local.MinFire.Set( MinFire );
				VCL_TMP_Storage__local.LeftOffset.Set( LeftOffset );
				VCL_TMP_Storage__local.RightOffset.Set( RightOffset );
				VCL_TMP_Storage__local.Iterations.Set( Iterations );
				VCL_TMP_Storage__local.Transparency.Set( Transparency );
				VCL_TMP_Storage__local.CornerSmooth.Set( CornerSmooth );
				VCL_TMP_Storage__local.Wind.Set( Wind );
				VCL_TMP_Storage__local.HeatLimit.Set( HeatLimit );
			}

			__VCL_TMP_Storage__ = VCL_TMP_Storage__local;
		}

		// The base-class step runs whether or not a new storage object was created here.
		base.VCL_PopulateStorage( InvalidateHandle );
	}
    /// <summary>
    /// Reverse of VCL_PopulateStorage. Once a handle exists, it rebuilds the smooth wrapper and
    /// replays each assigned storage slot onto the native object through the property setters. With
    /// a zero handle nothing is applied and the storage is kept.
    /// </summary>
    public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			// Detaches the old wrapper before replacing it. The old instance is then passed to the
			// new FireSmooth as its third constructor argument.
			Remove_VCL_Child( m_VCL_Smooth );
			m_VCL_Smooth = new FireSmooth( this, Ixvotix.VideoLab.Native.TVLFire.GetSmooth( Get_Own_Handle() ), m_VCL_Smooth );
			if( __VCL_TMP_Storage__ != null )
			{
				var VCL_TMP_Storage__local = __VCL_TMP_Storage__;
				// Clearing the field before replaying is required. Setters write to
				// __VCL_TMP_Storage__ whenever it is non-null, so leaving it set would record each
				// value back into the same object instead of sending it to the native side.
				__VCL_TMP_Storage__ = null;
				// Only slots that were set are applied, and unset ones leave the native value
				// untouched. Example: if only Decay was set to 9 while the handle was zero, the
				// only native call here is SetDecay with 9.
				if( VCL_TMP_Storage__local.FireColor.IsAssigned())
					FireColor = VCL_TMP_Storage__local.FireColor.Get();
				if( VCL_TMP_Storage__local.Flammability.IsAssigned())
					Flammability = VCL_TMP_Storage__local.Flammability.Get();
				if( VCL_TMP_Storage__local.IncreaseStep.IsAssigned())
					IncreaseStep = VCL_TMP_Storage__local.IncreaseStep.Get();
				if( VCL_TMP_Storage__local.Smoothness.IsAssigned())
					Smoothness = VCL_TMP_Storage__local.Smoothness.Get();
				if( VCL_TMP_Storage__local.Decay.IsAssigned())
					Decay = VCL_TMP_Storage__local.Decay.Get();
				if( VCL_TMP_Storage__local.IgnitionPeriod.IsAssigned())
					IgnitionPeriod = VCL_TMP_Storage__local.IgnitionPeriod.Get();
				if( VCL_TMP_Storage__local.ReignitionPeriod.IsAssigned())
					ReignitionPeriod = VCL_TMP_Storage__local.ReignitionPeriod.Get();
				if( VCL_TMP_Storage__local.Distribution.IsAssigned())
					Distribution = VCL_TMP_Storage__local.Distribution.Get();
				if( VCL_TMP_Storage__local.MinFire.IsAssigned())
					MinFire = VCL_TMP_Storage__local.MinFire.Get();
				if( VCL_TMP_Storage__local.LeftOffset.IsAssigned())
					LeftOffset = VCL_TMP_Storage__local.LeftOffset.Get();
				if( VCL_TMP_Storage__local.RightOffset.IsAssigned())
					RightOffset = VCL_TMP_Storage__local.RightOffset.Get();
				if( VCL_TMP_Storage__local.Iterations.IsAssigned())
					Iterations = VCL_TMP_Storage__local.Iterations.Get();
				if( VCL_TMP_Storage__local.Transparency.IsAssigned())
					Transparency = VCL_TMP_Storage__local.Transparency.Get();
				if( VCL_TMP_Storage__local.CornerSmooth.IsAssigned())
					CornerSmooth = VCL_TMP_Storage__local.CornerSmooth.Get();
				if( VCL_TMP_Storage__local.Wind.IsAssigned())
					Wind = VCL_TMP_Storage__local.Wind.Get();
				if( VCL_TMP_Storage__local.HeatLimit.IsAssigned())
					HeatLimit = VCL_TMP_Storage__local.HeatLimit.Get();

				// The detached storage is not reused, so it is disposed if its type supports
				// IDisposable.
				if( VCL_TMP_Storage__local is IDisposable )
					( ( IDisposable )( VCL_TMP_Storage__local )).Dispose();
			}
		}

		// The base step runs whether or not a handle exists.
		base.VCL_PopulateFromStorage();
	}

    /// <summary>
    /// Child settings object for smoothing. The setter does not store the assigned instance. It
    /// builds a new FireSmooth around the native smooth handle, or 0 when there is no handle, and
    /// passes the assigned value as the third argument. The getter then returns that new wrapper.
    /// </summary>
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Description( "Specifies if and how the fire should be smoothed." ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public FireSmooth Smooth
    {
        get
        {
            return m_VCL_Smooth;
        }
        set
        {
            // Removes the current wrapper from the child list before it is replaced.
            Remove_VCL_Child( m_VCL_Smooth );
            if( Get_Own_Handle() != 0 )
                m_VCL_Smooth = new FireSmooth( this, Ixvotix.VideoLab.Native.TVLFire.GetSmooth( Get_Own_Handle() ), value );
            else
                m_VCL_Smooth = new FireSmooth( this, 0, value );
        }
    }   // Smooth
    /// <summary>
    /// The getter's no-handle fallback returns the same VideoLab.FireColor.Default, so the
    /// designer's default check agrees with what an unconfigured component reports.
    /// </summary>
    [ System.ComponentModel.DefaultValue(VideoLab.FireColor.Default) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the color of the flames." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public FireColor FireColor
	{
		get
		{
			// Like Transparency and Wind, this reads the storage slot without checking IsAssigned.
			// Once storage exists, its slot value is returned even if FireColor was never set.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.FireColor.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetFireColor( Get_Own_Handle() );

			else
				return VideoLab.FireColor.Default;
		}
		set
		{
			// With no handle and no storage, storage is created first. Whenever storage exists,
			// even with a live handle, the value is only recorded there and reaches the native
			// object when VCL_PopulateFromStorage replays it. Otherwise it goes straight to
			// SetFireColor.
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.FireColor.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetFireColor( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// The literal 3 here and the getter's fallback agree, so the designer treats an untouched
    /// component as holding its default.
    /// </summary>
    [ System.ComponentModel.DefaultValue(3) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the flammability of the burning material." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 Flammability
	{
		get
		{
			// Example: with no handle and no prior set, storage is null and the handle is zero, so
			// 3 is returned. After Flammability = 7 with no handle, storage is created and 7 comes
			// from the slot. With a handle and no storage, GetFlammability supplies the value.
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Flammability.IsAssigned() )
				return __VCL_TMP_Storage__.Flammability.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetFlammability( Get_Own_Handle() );

			else
				return ( UInt32 )( 3 );
		}
		set
		{
			// Same routing as every setter here. Storage is created when there is neither handle
			// nor storage, storage takes precedence whenever present, and the native setter runs
			// only with a handle and no storage.
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Flammability.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetFlammability( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// Signed, so its storage slot is Int32 rather than UInt32. The default 1 matches the getter
    /// fallback.
    /// </summary>
    [ System.ComponentModel.DefaultValue(1) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the speed of the intensity increase of the root of the fire." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public Int32 IncreaseStep
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.IncreaseStep.IsAssigned() )
				return __VCL_TMP_Storage__.IncreaseStep.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetIncreaseStep( Get_Own_Handle() );

			else
				return ( Int32 )( 1 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.IncreaseStep.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetIncreaseStep( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// The default 2 here matches the getter's no-handle fallback.
    /// </summary>
    [ System.ComponentModel.DefaultValue(2) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies how discrete can the flames be." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 Smoothness
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Smoothness.IsAssigned() )
				return __VCL_TMP_Storage__.Smoothness.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetSmoothness( Get_Own_Handle() );

			else
				return ( UInt32 )( 2 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Smoothness.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetSmoothness( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// The default 5 matches the getter fallback. An unassigned slot falls through to the native
    /// value or to 5.
    /// </summary>
    [ System.ComponentModel.DefaultValue(5) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the fire decay." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 Decay
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Decay.IsAssigned() )
				return __VCL_TMP_Storage__.Decay.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetDecay( Get_Own_Handle() );

			else
				return ( UInt32 )( 5 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Decay.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetDecay( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// Shares the default 5 with Decay, but each property has its own storage slot and native
    /// getter and setter.
    /// </summary>
    [ System.ComponentModel.DefaultValue(5) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the frequency of fire ignitions." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 IgnitionPeriod
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.IgnitionPeriod.IsAssigned() )
				return __VCL_TMP_Storage__.IgnitionPeriod.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetIgnitionPeriod( Get_Own_Handle() );

			else
				return ( UInt32 )( 5 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.IgnitionPeriod.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetIgnitionPeriod( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// The default 20 matches the getter fallback below.
    /// </summary>
    [ System.ComponentModel.DefaultValue(20) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the frequency of reignition." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 ReignitionPeriod
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.ReignitionPeriod.IsAssigned() )
				return __VCL_TMP_Storage__.ReignitionPeriod.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetReignitionPeriod( Get_Own_Handle() );

			else
				return ( UInt32 )( 20 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.ReignitionPeriod.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetReignitionPeriod( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// The default 1 matches the getter fallback below.
    /// </summary>
    [ System.ComponentModel.DefaultValue(1) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the fire distribution." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 Distribution
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Distribution.IsAssigned() )
				return __VCL_TMP_Storage__.Distribution.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetDistribution( Get_Own_Handle() );

			else
				return ( UInt32 )( 1 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Distribution.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetDistribution( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// The default 50 appears both here and in the getter's no-handle return.
    /// </summary>
    [ System.ComponentModel.DefaultValue(50) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the minimal desired area covered by the fire." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 MinFire
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.MinFire.IsAssigned() )
				return __VCL_TMP_Storage__.MinFire.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetMinFire( Get_Own_Handle() );

			else
				return ( UInt32 )( 50 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.MinFire.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetMinFire( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// LeftOffset and RightOffset both default to 10 but are stored and sent separately.
    /// </summary>
    [ System.ComponentModel.DefaultValue(10) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the left offset from the corner of the frame." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 LeftOffset
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.LeftOffset.IsAssigned() )
				return __VCL_TMP_Storage__.LeftOffset.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetLeftOffset( Get_Own_Handle() );

			else
				return ( UInt32 )( 10 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.LeftOffset.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetLeftOffset( Get_Own_Handle(), value );
		}

	}

    [ System.ComponentModel.DefaultValue(10) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the right offset from the corner of the frame." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 RightOffset
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.RightOffset.IsAssigned() )
				return __VCL_TMP_Storage__.RightOffset.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetRightOffset( Get_Own_Handle() );

			else
				return ( UInt32 )( 10 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.RightOffset.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetRightOffset( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// The default 1 matches the getter fallback below.
    /// </summary>
    [ System.ComponentModel.DefaultValue(1) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the number of fire iterations per video frame." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 Iterations
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Iterations.IsAssigned() )
				return __VCL_TMP_Storage__.Iterations.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetIterations( Get_Own_Handle() );

			else
				return ( UInt32 )( 1 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Iterations.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetIterations( Get_Own_Handle(), value );
		}

	}

    [ System.ComponentModel.DefaultValue(0) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the fire transparency." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 Transparency
	{
		get
		{
			// Reads the storage without an IsAssigned check, so an unset slot's value is returned
			// as soon as storage exists.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Transparency.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetTransparency( Get_Own_Handle() );

			else
				return ( UInt32 )( 0 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Transparency.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetTransparency( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// The default 20 matches the getter fallback below.
    /// </summary>
    [ System.ComponentModel.DefaultValue(20) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies how much the corners should be smoothed." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 CornerSmooth
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.CornerSmooth.IsAssigned() )
				return __VCL_TMP_Storage__.CornerSmooth.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetCornerSmooth( Get_Own_Handle() );

			else
				return ( UInt32 )( 20 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.CornerSmooth.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetCornerSmooth( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// Signed value whose getter falls back to 0, matching this attribute.
    /// </summary>
    [ System.ComponentModel.DefaultValue( ( Int32 )( 0 ))]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the wind direction and strength." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public Int32 Wind
	{
		get
		{
			// Same unchecked storage read as FireColor and Transparency.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Wind.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetWind( Get_Own_Handle() );

			else
				return ( Int32 )( 0 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Wind.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetWind( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// The default 255 matches the getter fallback below.
    /// </summary>
    [ System.ComponentModel.DefaultValue(255) ]
    [ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
    [ System.ComponentModel.Description( "Specifies the heat limit of the fire." ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [ System.ComponentModel.Browsable( true ) ]
    public UInt32 HeatLimit
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.HeatLimit.IsAssigned() )
				return __VCL_TMP_Storage__.HeatLimit.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLFire.GetHeatLimit( Get_Own_Handle() );

			else
				return ( UInt32 )( 255 );
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.HeatLimit.Set( value );

			else
				Ixvotix.VideoLab.Native.TVLFire.SetHeatLimit( Get_Own_Handle(), value );
		}

	}

    /// <summary>
    /// Passes the handle straight to the native call with no zero-handle check and no storage path.
    /// A call made before a handle exists is not recorded by this class.
    /// </summary>
    public void PourWater( UInt32 ACountDrops, UInt32 ADropSize )
    {
        Ixvotix.VideoLab.Native.TVLFire.PourWater( Get_Own_Handle(), ACountDrops, ADropSize );
    }

    /// <summary>
    /// Same direct native call as PourWater, but takes a position instead of a drop count.
    /// </summary>
    public void PourWaterAt( UInt32 APosition, UInt32 ADropSize )
    {
        Ixvotix.VideoLab.Native.TVLFire.PourWaterAt( Get_Own_Handle(), APosition, ADropSize );
    }

    /// <summary>
    /// Direct native call like PourWater. Sparks are not kept in temporary storage.
    /// </summary>
    public void Spark( UInt32 ACountSparks, UInt32 ASparkSize )
    {
        Ixvotix.VideoLab.Native.TVLFire.Spark( Get_Own_Handle(), ACountSparks, ASparkSize );
    }

    /// <summary>
    /// Positional form of Spark, with the same direct pass-through of the handle.
    /// </summary>
    public void SparkAt( UInt32 APosition, UInt32 ASparkSize )
    {
        Ixvotix.VideoLab.Native.TVLFire.SparkAt( Get_Own_Handle(), APosition, ASparkSize );
    }

    /// <summary>
    /// Discards pending storage without applying it, then has the smooth wrapper and the base class
    /// do the same for their own storage. m_VCL_Smooth is dereferenced without a null check, so a
    /// wrapper must already exist, as _VCL_InitializeDefaults guarantees.
    /// </summary>
    public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
				( ( IDisposable )( __VCL_TMP_Storage__ )).Dispose();

			__VCL_TMP_Storage__ = null;
		}
		m_VCL_Smooth.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

    /// <summary>
    /// Does nothing while m_InUpdate is non-zero, so it has no effect while a constructor holds the
    /// counter above zero. Otherwise it opens the native object through _VCL_InitializeDefaults
    /// with Opened false. Unless called with FromAddRange, it then discards any pending storage
    /// without replaying it.
    /// </summary>
    public override void MakeVCLInstance( bool FromAddRange )
    {
		if( m_InUpdate == 0 )
        {
			_VCL_InitializeDefaults( false, false );
			if( ! FromAddRange )
	            VCL_DestroyIntStorge();
		}
    }

	/// <summary>
	/// Loads the native library and opens the native object unless Opened is true. It then rebuilds
	/// the smooth wrapper against whatever handle now exists and runs the base initialization with
	/// Opened set to true.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Ixvotix.VideoLab.Native.TVLFire._LoagVCLLibrary_();
		if( !Opened )
            OpenVcl( "TVLFire", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 ) ) );
		Remove_VCL_Child( m_VCL_Smooth );
		// The handle can still be zero here, for instance when Opened was true, and the wrapper
		// then gets 0 as its handle.
		if( Get_Own_Handle() != 0 )
			m_VCL_Smooth = new FireSmooth( this, Ixvotix.VideoLab.Native.TVLFire.GetSmooth( Get_Own_Handle() ) );
		else
			m_VCL_Smooth = new FireSmooth( this, 0 );

		base._VCL_InitializeDefaults( FormInitSection, true );
	}

    /// <summary>
    /// Raises m_InUpdate around initialization and passes Opened as true, so no OpenVcl call is
    /// made. FormInitSection for initialization is whether root is non-null.
    /// </summary>
    public Fire( System.ComponentModel.IComponent root, bool FormInitSection, bool CreateHandle ) : base( root, FormInitSection, false )
    {
        bool IsDone = false;
        try
        {
            ++m_InUpdate;
            _VCL_InitializeDefaults( root != null, true );
            --m_InUpdate;
            IsDone = true;
        }
        finally
        {
            // If initialization threw, IsDone is still false and the base class's Dispose(true)
            // runs directly. That bypasses this class's Dispose override and therefore
            // DestroyResources.
            if( !IsDone )
                base.Dispose( true );
        }
    }

    /// <summary>
    /// Like the previous constructor, but passes Opened false. The native object is therefore
    /// opened with m_InUpdate at 1, where the open's third argument is true only in design mode.
    /// </summary>
    public Fire( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
    {
        bool IsDone = false;
        try
        {
            ++m_InUpdate;
            _VCL_InitializeDefaults( root != null, false );
            --m_InUpdate;
            IsDone = true;
        }
        finally
        {
            if( !IsDone )
                base.Dispose( true );
        }
    }

    /// <summary>
    /// Does not touch m_InUpdate, so the native open's third argument is true whenever the counter
    /// is zero.
    /// </summary>
    public Fire( bool FormInitSection ) : base( FormInitSection )
    {
        bool IsDone = false;
        try
        {
            _VCL_InitializeDefaults( FormInitSection, false );
            IsDone = true;
        }
        finally
        {
            if( !IsDone )
                base.Dispose( true );
        }
    }

    /// <summary>
    /// FormInitSection for initialization is whether a container was supplied. The counter is
    /// raised around initialization as in the root-based constructors.
    /// </summary>
    public Fire( System.ComponentModel.IContainer container ) : base( container )
    {
        bool IsDone = false;
        try
        {
            ++m_InUpdate;
            _VCL_InitializeDefaults( container != null, false );
            --m_InUpdate;
            IsDone = true;
        }
        finally
        {
            if( !IsDone )
                base.Dispose( true );
        }
    }

    /// <summary>
    /// Same pattern as the container constructor, keyed on whether root is non-null.
    /// </summary>
    public Fire( System.ComponentModel.IComponent root ) : base( root )
    {
        bool IsDone = false;
        try
        {
            ++m_InUpdate;
            _VCL_InitializeDefaults( root != null, false );
            --m_InUpdate;
            IsDone = true;
        }
        finally
        {
            if( !IsDone )
                base.Dispose( true );
        }
    }

    /// <summary>
    /// Passes Opened true, so only the library load, wrapper creation and base initialization run,
    /// with no OpenVcl call.
    /// </summary>
    public Fire( Int32 Unused ) : base( 100 )
    {
        bool IsDone = false;
        try
        {
            _VCL_InitializeDefaults( false, true );
            IsDone = true;
        }
        finally
        {
            if( !IsDone )
                base.Dispose( true );
        }
    }

    /// <summary>
    /// Opens the native object with FormInitSection false and without raising m_InUpdate.
    /// </summary>
    public Fire() : base( 100 )
    {
        bool IsDone = false;
        try
        {
            _VCL_InitializeDefaults( false, false );
            IsDone = true;
        }
        finally
        {
            if( !IsDone )
                base.Dispose( true );
        }
    }

// Temporary storage
    private class __T_VCL_TMP_STORAGE__
	{
		/// <summary>
		/// There is one slot per value property, and each slot reports through IsAssigned whether
		/// it was set. Each type parameter matches its property's type, including Int32 for
		/// IncreaseStep and Wind.
		/// </summary>
		public Vcl.VclTmpStorage<Ixvotix.VideoLab.FireColor> FireColor;
		public Vcl.VclTmpStorage<UInt32> Flammability;
		public Vcl.VclTmpStorage<Int32> IncreaseStep;
		public Vcl.VclTmpStorage<UInt32> Smoothness;
		public Vcl.VclTmpStorage<UInt32> Decay;
		public Vcl.VclTmpStorage<UInt32> IgnitionPeriod;
		public Vcl.VclTmpStorage<UInt32> ReignitionPeriod;
		public Vcl.VclTmpStorage<UInt32> Distribution;
		public Vcl.VclTmpStorage<UInt32> MinFire;
		public Vcl.VclTmpStorage<UInt32> LeftOffset;
		public Vcl.VclTmpStorage<UInt32> RightOffset;
		public Vcl.VclTmpStorage<UInt32> Iterations;
		public Vcl.VclTmpStorage<UInt32> Transparency;
		public Vcl.VclTmpStorage<UInt32> CornerSmooth;
		public Vcl.VclTmpStorage<Int32> Wind;
		public Vcl.VclTmpStorage<UInt32> HeatLimit;
	}

    /// <summary>
    /// Non-null while values are held locally. Its presence, not the handle, decides where setters
    /// write.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    /// <summary>
    /// Current FireSmooth child. It is replaced rather than changed in place, and
    /// VCL_DestroyIntStorge expects it to be non-null.
    /// </summary>
    private FireSmooth m_VCL_Smooth;
    
    /// <summary>
    /// Returns at once if m_IsDisposed is already set. Otherwise it disposes the storage and the
    /// smooth wrapper, but leaves the storage field itself assigned.
    /// </summary>
    private void DestroyResources()
    {
        if( m_IsDisposed )
            return;
        if( __VCL_TMP_Storage__ != null )
        {
			if( __VCL_TMP_Storage__ is IDisposable )
				( ( IDisposable )( __VCL_TMP_Storage__ )).Dispose();
        }
        if( m_VCL_Smooth != null ) m_VCL_Smooth.Dispose();

    }   // DestroyResources
    /// <summary>
    /// Managed cleanup runs only when disposing is true, and the finally ensures base.Dispose(true)
    /// still runs if releasing storage or the wrapper throws. The non-disposing path skips
    /// DestroyResources and only calls the base.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            try
            {
                DestroyResources();
            }
            finally
            {
                base.Dispose( true );
            }
        }
        else
        {
            base.Dispose( false );
        }
    }
}

}// namespace Ixvotix.VideoLab
