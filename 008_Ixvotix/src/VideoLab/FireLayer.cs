/*
 * Exposes a native fire-effect layer, reached through an integer handle, as a designer-editable
 * component whose sixteen tuning properties work with or without that handle. While no handle
 * exists, each property setter writes into a private temporary storage object and each getter
 * reads it back, falling back to the declared default. VCL_PopulateStorage snapshots the native
 * values into that storage, and VCL_PopulateFromStorage replays every assigned entry onto the
 * handle and then drops the storage. The nested FireSmooth wrapper is rebuilt whenever the handle
 * may have changed, so it always points at the smoothing object of the current handle, or at a
 * zero handle. Constructors route through _VCL_InitializeDefaults, and disposal releases the
 * storage and the smoothing wrapper before the base class.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using Vcl;
using Ixvotix.VideoLab.Native;
using System.ComponentModel.Design;

namespace Ixvotix.VideoLab
{
/// <summary>
/// Layer component whose state lives either in the native object behind Get_Own_Handle() or, while
/// that handle is zero or a snapshot is pending, in __VCL_TMP_Storage__.
/// </summary>
[Description("Fire effect video layer.")]
[TypeConverter(typeof(VCLCopmonentConverter))]
[ToolboxItem(false)]
public class FireLayer : DrawFilterLayer
{
	/// <summary>
	/// Wrapper for the native smoothing sub-object; replaced, never edited in place, each time the
	/// handle is (re)bound, in _VCL_InitializeDefaults, VCL_PopulateFromStorage and the Smooth
	/// setter.
	/// </summary>
	private FireSmooth __m_VCL_Smooth;
	/// <summary>
	/// Reports true only while a pending snapshot or offline edits sit in __VCL_TMP_Storage__.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

	/// <summary>
	/// Null while properties go straight to the native object; non-null while values are buffered,
	/// either because no handle exists yet or because VCL_PopulateStorage took a snapshot.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	/// <summary>
	/// Existing storage is left as it is, so values buffered earlier are not overwritten by native
	/// ones.
	/// </summary>
	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
		if (__VCL_TMP_Storage__ == null)
		{
			__T_VCL_TMP_STORAGE__ MyStorage = new __T_VCL_TMP_STORAGE__();
			// With a handle, each property getter still sees null storage here and therefore reads
			// the native value; without a handle the storage stays empty and getters later return
			// their defaults.
			if (this.Get_Own_Handle() != 0)
			{
				MyStorage.FireColor.Set(this.FireColor);
				MyStorage.Flammability.Set(this.Flammability);
				MyStorage.IncreaseStep.Set(this.IncreaseStep);
				MyStorage.Smoothness.Set(this.Smoothness);
				MyStorage.Decay.Set(this.Decay);
				MyStorage.IgnitionPeriod.Set(this.IgnitionPeriod);
				MyStorage.ReignitionPeriod.Set(this.ReignitionPeriod);
				MyStorage.Distribution.Set(this.Distribution);
				MyStorage.MinFire.Set(this.MinFire);
				MyStorage.LeftOffset.Set(this.LeftOffset);
				MyStorage.RightOffset.Set(this.RightOffset);
				MyStorage.Iterations.Set(this.Iterations);
				MyStorage.Transparency.Set(this.Transparency);
				MyStorage.CornerSmooth.Set(this.CornerSmooth);
				MyStorage.Wind.Set(this.Wind);
				MyStorage.HeatLimit.Set(this.HeatLimit);
			}
			// The storage is published only after all sixteen copies; assigning it first would
			// make the getters above read the empty storage instead of the native object.
			__VCL_TMP_Storage__ = MyStorage;
		}

		// The base class snapshots its own state after this class has finished.
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	/// <summary>
	/// Replays buffered values onto the native object; does nothing for this class while the handle
	/// is still zero, so the storage survives until a handle exists.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if(this.Get_Own_Handle() != 0)
		{
			// The old wrapper is detached as a child but still passed to the new one, so its
			// settings carry over to the smoothing object of the new handle.
			this.Remove_VCL_Child(__m_VCL_Smooth);
			__m_VCL_Smooth		= new Ixvotix.VideoLab.FireSmooth(this, TVLFireLayer.GetSmooth(this.Get_Own_Handle()), __m_VCL_Smooth);
			if(__VCL_TMP_Storage__ != null)
			{
				__T_VCL_TMP_STORAGE__ MyStorage = __VCL_TMP_Storage__;
				// Storage is cleared before any property is assigned, because each setter writes
				// into storage whenever it is non-null; clearing it first sends every value below
				// to the native object.
				__VCL_TMP_Storage__		= null;
				// Only entries that were actually set are replayed; unset ones keep whatever the
				// native object already holds.
				if(MyStorage.FireColor.IsAssigned())
					this.FireColor	= MyStorage.FireColor.Get();
				if(MyStorage.Flammability.IsAssigned())
					this.Flammability	= MyStorage.Flammability.Get();
				if(MyStorage.IncreaseStep.IsAssigned())
					this.IncreaseStep	= MyStorage.IncreaseStep.Get();
				if(MyStorage.Smoothness.IsAssigned())
					this.Smoothness	= MyStorage.Smoothness.Get();
				if(MyStorage.Decay.IsAssigned())
					this.Decay	= MyStorage.Decay.Get();
				if(MyStorage.IgnitionPeriod.IsAssigned())
					this.IgnitionPeriod	= MyStorage.IgnitionPeriod.Get();
				if(MyStorage.ReignitionPeriod.IsAssigned())
					this.ReignitionPeriod	= MyStorage.ReignitionPeriod.Get();
				if(MyStorage.Distribution.IsAssigned())
					this.Distribution	= MyStorage.Distribution.Get();
				if(MyStorage.MinFire.IsAssigned())
					this.MinFire	= MyStorage.MinFire.Get();
				if(MyStorage.LeftOffset.IsAssigned())
					this.LeftOffset	= MyStorage.LeftOffset.Get();
				if(MyStorage.RightOffset.IsAssigned())
					this.RightOffset	= MyStorage.RightOffset.Get();
				if(MyStorage.Iterations.IsAssigned())
					this.Iterations	= MyStorage.Iterations.Get();
				if(MyStorage.Transparency.IsAssigned())
					this.Transparency	= MyStorage.Transparency.Get();
				if(MyStorage.CornerSmooth.IsAssigned())
					this.CornerSmooth	= MyStorage.CornerSmooth.Get();
				if(MyStorage.Wind.IsAssigned())
					this.Wind	= MyStorage.Wind.Get();
				if(MyStorage.HeatLimit.IsAssigned())
					this.HeatLimit	= MyStorage.HeatLimit.Get();
				// The storage object is disposed only if its type implements IDisposable.
				if(MyStorage is IDisposable)
					((IDisposable)(MyStorage)).Dispose();
			}
		}

		// The base class restores its own state after this class has replayed its values.
		base.VCL_PopulateFromStorage();
	}

	/// <summary>
	/// The getter returns the current wrapper; assigning a FireSmooth does not keep that instance
	/// but builds a new wrapper from it.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[Browsable(true)]
	[Description("Specifies if and how the fire should be smoothed.")]
	public FireSmooth Smooth
	{
		get
		{
			return __m_VCL_Smooth;
		}
		set
		{
			// The previous wrapper is detached before its replacement is created, so the layer
			// never lists two smoothing children.
			this.Remove_VCL_Child(__m_VCL_Smooth);
			// The new wrapper copies its settings from the assigned value; without a handle it is
			// built on a zero handle and only holds them.
			if (this.Get_Own_Handle() != 0)
				__m_VCL_Smooth		= new Ixvotix.VideoLab.FireSmooth(this, TVLFireLayer.GetSmooth(this.Get_Own_Handle()), value);
			else
				__m_VCL_Smooth		= new Ixvotix.VideoLab.FireSmooth(this, 0, value);
		}
	}

	/// <summary>
	/// The pattern used here repeats for every tuning property. The getter prefers an assigned
	/// storage entry, then the native value, then the declared default. The setter buffers the
	/// value when storage exists or no handle exists, and otherwise writes it to the native object.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue(FireColor.Blue)]
	[Browsable(true)]
	[Description("Specifies the color of the flames.")]
	public FireColor FireColor
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.FireColor.IsAssigned())
				return __VCL_TMP_Storage__.FireColor.Get();

			if (this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetFireColor(this.Get_Own_Handle());

			// Matches the DefaultValue attribute, so an unconnected layer reports the value the
			// designer treats as unchanged.
			return FireColor.Blue;
		}
		set
		{
			// With handle 0 and no storage, the first assignment creates the storage; for example
			// setting FireColor offline stores the value, and the getter then returns it from
			// storage.
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			// This also holds when a handle exists but a snapshot from VCL_PopulateStorage is
			// pending, so such writes stay buffered until VCL_PopulateFromStorage runs.
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.FireColor.Set(value);
			}
			else
			{
				// Reached only when a handle exists and no storage is pending.
				TVLFireLayer.SetFireColor(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(3))]
	[Browsable(true)]
	[Description("Specifies the flammability of the burning material.")]
	public UInt32 Flammability
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Flammability.IsAssigned())
				return __VCL_TMP_Storage__.Flammability.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetFlammability(this.Get_Own_Handle());
			// 0x3 equals the declared default of 3.
			return 0x3;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.Flammability.Set(value);
			}
			else
			{
				TVLFireLayer.SetFlammability(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((Int32)(1))]
	[Browsable(true)]
	[Description("Specifies the speed of the intensity increase of the root of the fire.")]
	public Int32 IncreaseStep
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.IncreaseStep.IsAssigned())
				return __VCL_TMP_Storage__.IncreaseStep.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetIncreaseStep(this.Get_Own_Handle());
			return 0x1;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.IncreaseStep.Set(value);
			}
			else
			{
				TVLFireLayer.SetIncreaseStep(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(2))]
	[Browsable(true)]
	[Description("Specifies how discrete can the flames be.")]
	public UInt32 Smoothness
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Smoothness.IsAssigned())
				return __VCL_TMP_Storage__.Smoothness.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetSmoothness(this.Get_Own_Handle());
			return 0x2;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.Smoothness.Set(value);
			}
			else
			{
				TVLFireLayer.SetSmoothness(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(5))]
	[Browsable(true)]
	[Description("Specifies the fire decay.")]
	public UInt32 Decay
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Decay.IsAssigned())
				return __VCL_TMP_Storage__.Decay.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetDecay(this.Get_Own_Handle());
			// 0x5 equals the declared default of 5.
			return 0x5;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.Decay.Set(value);
			}
			else
			{
				TVLFireLayer.SetDecay(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(5))]
	[Browsable(true)]
	[Description("Specifies the frequency of fire ignitions.")]
	public UInt32 IgnitionPeriod
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.IgnitionPeriod.IsAssigned())
				return __VCL_TMP_Storage__.IgnitionPeriod.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetIgnitionPeriod(this.Get_Own_Handle());
			return 0x5;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.IgnitionPeriod.Set(value);
			}
			else
			{
				TVLFireLayer.SetIgnitionPeriod(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(20))]
	[Browsable(true)]
	[Description("Specifies the frequency of reignition.")]
	public UInt32 ReignitionPeriod
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.ReignitionPeriod.IsAssigned())
				return __VCL_TMP_Storage__.ReignitionPeriod.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetReignitionPeriod(this.Get_Own_Handle());
			// 0x14 is 20, matching the DefaultValue attribute.
			return 0x14;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.ReignitionPeriod.Set(value);
			}
			else
			{
				TVLFireLayer.SetReignitionPeriod(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(1))]
	[Browsable(true)]
	[Description("Specifies the fire distribution.")]
	public UInt32 Distribution
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Distribution.IsAssigned())
				return __VCL_TMP_Storage__.Distribution.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetDistribution(this.Get_Own_Handle());
			return 0x1;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.Distribution.Set(value);
			}
			else
			{
				TVLFireLayer.SetDistribution(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(50))]
	[Browsable(true)]
	[Description("Specifies the minimal desired area covered by the fire.")]
	public UInt32 MinFire
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.MinFire.IsAssigned())
				return __VCL_TMP_Storage__.MinFire.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetMinFire(this.Get_Own_Handle());
			// 0x32 is 50, matching the DefaultValue attribute.
			return 0x32;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			// Decay traced as an example: setting 7 with no handle creates storage holding 7.
			// After a handle appears, VCL_PopulateFromStorage clears the storage and the replayed
			// assignment reaches SetDecay on the native object.
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.MinFire.Set(value);
			}
			else
			{
				TVLFireLayer.SetMinFire(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(0))]
	[Browsable(true)]
	[Description("Specifies the left offset from the corner of the frame.")]
	public UInt32 LeftOffset
	{
		get
		{
			if (__VCL_TMP_Storage__ != null)
				return __VCL_TMP_Storage__.LeftOffset.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetLeftOffset(this.Get_Own_Handle());
			return 0;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.LeftOffset.Set(value);
			}
			else
			{
				TVLFireLayer.SetLeftOffset(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(0))]
	[Browsable(true)]
	[Description("Specifies the right offset from the corner of the frame.")]
	public UInt32 RightOffset
	{
		get
		{
			if (__VCL_TMP_Storage__ != null)
				return __VCL_TMP_Storage__.RightOffset.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetRightOffset(this.Get_Own_Handle());
			return 0;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.RightOffset.Set(value);
			}
			else
			{
				TVLFireLayer.SetRightOffset(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(1))]
	[Browsable(true)]
	[Description("Specifies the number of fire iterations per video frame.")]
	public UInt32 Iterations
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Iterations.IsAssigned())
				return __VCL_TMP_Storage__.Iterations.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetIterations(this.Get_Own_Handle());
			return 0x1;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.Iterations.Set(value);
			}
			else
			{
				TVLFireLayer.SetIterations(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(0))]
	[Browsable(true)]
	[Description("Specifies the fire transparency.")]
	public UInt32 Transparency
	{
		get
		{
			if (__VCL_TMP_Storage__ != null)
				return __VCL_TMP_Storage__.Transparency.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetTransparency(this.Get_Own_Handle());
			return 0;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.Transparency.Set(value);
			}
			else
			{
				TVLFireLayer.SetTransparency(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(20))]
	[Browsable(true)]
	[Description("Specifies how much the corners should be smoothed.")]
	public UInt32 CornerSmooth
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.CornerSmooth.IsAssigned())
				return __VCL_TMP_Storage__.CornerSmooth.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetCornerSmooth(this.Get_Own_Handle());
			// 0x14 is 20, matching the DefaultValue attribute.
			return 0x14;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.CornerSmooth.Set(value);
			}
			else
			{
				TVLFireLayer.SetCornerSmooth(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((Int32)(0))]
	[Browsable(true)]
	[Description("Specifies the wind direction and strength.")]
	public Int32 Wind
	{
		get
		{
			if (__VCL_TMP_Storage__ != null)
				return __VCL_TMP_Storage__.Wind.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetWind(this.Get_Own_Handle());
			return 0;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.Wind.Set(value);
			}
			else
			{
				TVLFireLayer.SetWind(this.Get_Own_Handle(), value);
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue((UInt32)(255))]
	[Browsable(true)]
	[Description("Specifies the heat limit of the fire.")]
	public UInt32 HeatLimit
	{
		get
		{
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.HeatLimit.IsAssigned())
				return __VCL_TMP_Storage__.HeatLimit.Get();
			if(this.Get_Own_Handle() != 0)
				return TVLFireLayer.GetHeatLimit(this.Get_Own_Handle());
			// 0xff is 255, matching the DefaultValue attribute.
			return 0xff;
		}
		set
		{
			if((this.Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if(__VCL_TMP_Storage__ != null)
			{
				__VCL_TMP_Storage__.HeatLimit.Set(value);
			}
			else
			{
				TVLFireLayer.SetHeatLimit(this.Get_Own_Handle(), value);
			}
		}
	}

	/// <summary>
	/// Passes the handle straight to the native call with no storage fallback, so the effect
	/// applies only to a connected layer.
	/// </summary>
	public void PourWater(UInt32 ACountDrops, UInt32 ADropSize)
	{
		TVLFireLayer.PourWater(this.Get_Own_Handle(), ACountDrops, ADropSize);
	}

	public void PourWaterAt(UInt32 APosition, UInt32 ADropSize)
	{
		TVLFireLayer.PourWaterAt(this.Get_Own_Handle(), APosition, ADropSize);
	}

	/// <summary>
	/// Like PourWater, this acts immediately on the native object and is not recorded in the
	/// temporary storage.
	/// </summary>
	public void Spark(UInt32 ACountSparks, UInt32 ASparkSize)
	{
		TVLFireLayer.Spark(this.Get_Own_Handle(), ACountSparks, ASparkSize);
	}

	public void SparkAt(UInt32 APosition, UInt32 ASparkSize)
	{
		TVLFireLayer.SparkAt(this.Get_Own_Handle(), APosition, ASparkSize);
	}

	/// <summary>
	/// Discards buffered values without applying them, then lets the smoothing wrapper and the base
	/// class drop theirs.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if(__VCL_TMP_Storage__ != null)
		{
			if(__VCL_TMP_Storage__ is IDisposable)
				((IDisposable)(__VCL_TMP_Storage__)).Dispose();
			__VCL_TMP_Storage__		= null;
		}
		__m_VCL_Smooth.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Rebinds to a fresh native instance only when no update is in progress (m_InUpdate is zero).
	/// </summary>
	public override void MakeVCLInstance ( bool FromAddRange )
	{
		if (m_InUpdate == 0)
		{
			_VCL_InitializeDefaults(false, false);
			// Outside an AddRange call, any values still buffered are discarded right after the
			// instance opens; within AddRange they are kept for a later replay.
			if (!FromAddRange)
				VCL_DestroyIntStorge();
		}
	}
	/// <summary>
	/// Binds this layer to its native class and rebuilds the smoothing wrapper. Opened set to true
	/// skips opening the native object, for callers that have already done so.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		// The native library is loaded before any native call on the handle.
		TVLFireLayer._LoagVCLLibrary_();
		if(!Opened)
		{
			// The third argument is false only when not in design mode and an update is in
			// progress, as it is inside the root-taking constructors, which raise m_InUpdate.
			base.OpenVcl("TVLFireLayer", FormInitSection, !((!m_FromDesignMode) && (m_InUpdate != 0)));
		}
		// Any previous smoothing object is detached before a fresh one is bound to the handle, or
		// to a zero handle if no handle exists yet.
		this.Remove_VCL_Child(__m_VCL_Smooth);
		if (this.Get_Own_Handle() != 0)
			__m_VCL_Smooth		= new Ixvotix.VideoLab.FireSmooth(this, TVLFireLayer.GetSmooth(this.Get_Own_Handle()));
		else
			__m_VCL_Smooth		= new Ixvotix.VideoLab.FireSmooth(this, 0);
		// The base receives Opened as true because the native object was opened or skipped above
		// and must not be opened again.
		base._VCL_InitializeDefaults(FormInitSection, true);
	}

	/// <summary>
	/// Like the next constructor, except that Opened is passed as true, so the native object is not
	/// opened here.
	/// </summary>
	public FireLayer(
		System.ComponentModel.IComponent root,
		bool FormInitSection,
		bool __unnamed002) :
		base(root, FormInitSection, false)
	{
		// v records success; if _VCL_InitializeDefaults throws, the finally block disposes the
		// half-built layer and the exception still propagates.
		bool v = false;
		try
		{
			// Raising m_InUpdate during initialization changes the OpenVcl flag and makes
			// MakeVCLInstance do nothing if it is reached meanwhile.
			++m_InUpdate;
			_VCL_InitializeDefaults(root != null, true);
			// The decrement is skipped when initialization throws, but the object is disposed in
			// that case anyway.
			--m_InUpdate;
			v = true;
		}
		finally
		{
			if(!v)
			{
				Dispose();
			}
		}
	}

	public FireLayer(
		System.ComponentModel.IComponent root,
		bool FormInitSection) :
		base(root, FormInitSection, false)
	{
		bool v = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults(root != null, false);
			--m_InUpdate;
			v = true;
		}
		finally
		{
			if(!v)
			{
				Dispose();
			}
		}
	}

	/// <summary>
	/// Unlike the root-taking constructors, this one does not raise m_InUpdate, so OpenVcl receives
	/// true as its third argument.
	/// </summary>
	public FireLayer(
		bool FormInitSection) :
		base(FormInitSection)
	{
		bool v = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection, false);
			v = true;
		}
		finally
		{
			if(!v)
			{
				Dispose();
			}
		}
	}

	public FireLayer(
		System.ComponentModel.IComponent root) :
		base(root)
	{
		bool v = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults(root != null, false);
			--m_InUpdate;
			v = true;
		}
		finally
		{
			if(!v)
			{
				Dispose();
			}
		}
	}

	/// <summary>
	/// The integer argument is not read; this overload passes 100 to the base and skips opening the
	/// native object.
	/// </summary>
	public FireLayer(
		Int32 x) :
		base(100)
	{
		bool v = false;
		try
		{
			_VCL_InitializeDefaults(false, true);
			v = true;
		}
		finally
		{
			if(!v)
			{
				Dispose();
			}
		}
	}

	/// <summary>
	/// Default constructor: passes 100 to the base and opens the native object with FormInitSection
	/// set to false.
	/// </summary>
	public FireLayer() :
		base(100)
	{
		bool v = false;
		try
		{
			_VCL_InitializeDefaults(false, false);
			v = true;
		}
		finally
		{
			if(!v)
			{
				Dispose();
			}
		}
	}

	/// <summary>
	/// Frees the members this class owns, meaning the buffered storage and the smoothing wrapper.
	/// </summary>
	private void ReleaseVclMembers()
	{
		// Returns early for an already disposed layer, so its members are not released twice.
		if(m_IsDisposed)
		{
			return;
		}
		if(__VCL_TMP_Storage__ != null)
		{
			if(__VCL_TMP_Storage__ is System.IDisposable)
				((System.IDisposable)(__VCL_TMP_Storage__)).Dispose();
		}
		if(__m_VCL_Smooth != null)
			__m_VCL_Smooth.Dispose();
	}

	/// <summary>
	/// On explicit disposal, members are released first and the base always runs afterwards through
	/// finally, even if releasing throws; from a finalizer only the base path runs.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing)
		{
			try
			{
				ReleaseVclMembers();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
 /// <summary>
 /// One VclTmpStorage slot per buffered property; IsAssigned tells a value that was set apart from
 /// one never touched, which is what lets getters fall through to native or default values.
 /// </summary>
 private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Ixvotix.VideoLab.FireColor> FireColor = new Vcl.VclTmpStorage<Ixvotix.VideoLab.FireColor>();
		public Vcl.VclTmpStorage<UInt32> Flammability = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<Int32> IncreaseStep = new Vcl.VclTmpStorage<Int32>();
		public Vcl.VclTmpStorage<UInt32> Smoothness = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<UInt32> Decay = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<UInt32> IgnitionPeriod = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<UInt32> ReignitionPeriod = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<UInt32> Distribution = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<UInt32> MinFire = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<UInt32> LeftOffset = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<UInt32> RightOffset = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<UInt32> Iterations = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<UInt32> Transparency = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<UInt32> CornerSmooth = new Vcl.VclTmpStorage<UInt32>();
		public Vcl.VclTmpStorage<Int32> Wind = new Vcl.VclTmpStorage<Int32>();
		public Vcl.VclTmpStorage<UInt32> HeatLimit = new Vcl.VclTmpStorage<UInt32>();
	}
}
}
