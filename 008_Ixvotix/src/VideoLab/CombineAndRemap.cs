/*
 * Wraps native video components so they can be set up in a designer and used at run time. Combine
 * merges two videos through a native combine object, RemapRadius holds the radius settings of
 * remapping filters, and BaseRemapFilter is a base class that only forwards to its parent. Combine
 * and RemapRadius work the same way: while their own handle is zero, property setters write into a
 * private temporary storage object and getters prefer it; once values live natively, the same
 * accessors read and write named native properties. VCL_PopulateStorage snapshots native values
 * into that storage, VCL_PopulateFromStorage pushes assigned entries back and drops it, and
 * VCL_DestroyIntStorge throws it away. Constructors run initialization inside try/finally so that
 * an exception disposes the half-built object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{//NameSpace

/// <summary>
/// Exposes a combine operation, two coefficients and a frame-rate source, with an OpenWire pin list
/// for inputs; ProcessBitmap hands two bitmaps to the native object behind this component's handle.
/// </summary>
[ToolboxBitmap(typeof(Combine))]
[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[ToolboxItem(true)]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[Description("Combines two videos.")]
public class Combine : CommonCombine
{

	/// <summary>
	/// Backing field for InputPins; _VCL_InitializeDefaults and the InputPins setter both replace
	/// it with a new list.
	/// </summary>
	private OpenWire.Proxy.PinList __m_VCL_InputPins;
	/// <summary>
	/// Each field is read with IsAssigned, so only values that were actually set are later pushed
	/// to the native object.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__ // Constants and Types for internal storage when the component still not created
	{
		public Vcl.VclTmpStorage<CombineOperation> CombineOperation; // CombineOperation
		public Vcl.VclTmpStorage<double> Coefficient1; // Coefficient1
		public Vcl.VclTmpStorage<double> Coefficient2; // Coefficient2
		public Vcl.VclTmpStorage<FrameRateSource> RateSource; // RateSource
	}
	/// <summary>
	/// While null, the property accessors skip storage and fall through to the handle.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null; // Temporary storage when the component still not created


	/// <summary>
	/// RemapRadius constructors ask their container this same question to decide whether they
	/// should buffer values too.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		bool retValue;
		retValue = __VCL_TMP_Storage__ != null;
		return retValue;
	}
	/// <summary>
	/// Storage is built only once; an existing one is left as is, so a second call never overwrites
	/// values already buffered. With no own handle the new storage stays empty.
	/// </summary>
	public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			var LocalStorage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				// These reads still reach the native side because the storage field is only
				// assigned afterwards; assigning it first would make the getters read the empty
				// storage.
				LocalStorage.CombineOperation.Set(CombineOperation);
				LocalStorage.Coefficient1.Set(Coefficient1);
				LocalStorage.Coefficient2.Set(Coefficient2);
				LocalStorage.RateSource.Set(RateSource);
			}
			__VCL_TMP_Storage__ = LocalStorage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}
	/// <summary>
	/// Does nothing here unless a handle exists and values are buffered; the base call still runs
	/// either way.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
		{
			var LocalStorage = __VCL_TMP_Storage__;
			// The field is cleared before the setters run so they take the native branch instead
			// of writing straight back into the storage being drained.
			__VCL_TMP_Storage__ = null;

			// Entries never set are skipped, so the native object keeps its own value for them.
			if( LocalStorage.CombineOperation.IsAssigned() )
				this.CombineOperation = LocalStorage.CombineOperation.Get();

			if( LocalStorage.Coefficient1.IsAssigned() )
				Coefficient1 = LocalStorage.Coefficient1.Get();

			if( LocalStorage.Coefficient2.IsAssigned() )
				Coefficient2 = LocalStorage.Coefficient2.Get();

			if( LocalStorage.RateSource.IsAssigned() )
				RateSource = LocalStorage.RateSource.Get();

			// Disposal happens only if the storage type implements IDisposable.
			if( LocalStorage is IDisposable )
				((IDisposable)(LocalStorage)).Dispose();
		}

		base.VCL_PopulateFromStorage();
	}
	[Category("OpenWire")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("The video input pins of the combine.")]
	public OpenWire.Proxy.PinList InputPins
	{
		get
		{
			OpenWire.Proxy.PinList retValue;
			retValue = __m_VCL_InputPins;
			return retValue;
		}
		// The given value is wrapped in a new PinList owned by this component under the name
		// "InputPins", and that new list is registered.
		set
		{
			__m_VCL_InputPins = new OpenWire.Proxy.PinList(this, "InputPins", value);
			OpenWire.Proxy.Pin.OWPinRegister(InputPins);
		}
	}
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("The combine operation.")]
	[DefaultValue(CombineOperation.Multiply)]
	public CombineOperation CombineOperation
	{
		// Looks in three places in turn: an assigned buffered value, then the native integer cast
		// to the enum, then Multiply, the same value DefaultValue declares.
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.CombineOperation.IsAssigned() )
				return __VCL_TMP_Storage__.CombineOperation.Get();

			if( Get_Own_Handle() != 0 )
				return (CombineOperation)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "CombineOperation" );

			return CombineOperation.Multiply;
		}
		// With handle zero and no storage, storage is created and the value buffered. If storage
		// already exists it is used even when a handle exists. Only when no storage exists is the
		// value sent natively as an int, as happens after VCL_PopulateFromStorage has drained it.
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.CombineOperation.Set(value);
			else
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "CombineOperation", ((int)(value)));
		}
	}
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("Specifies the multiplication transparency coefficient for the first video channel of the combine component.")]
	public double Coefficient1
	{
		// Unlike CombineOperation, this getter does not check IsAssigned when storage exists; with
		// neither storage nor handle it returns 0.
		get
		{
			double retValue;
			if( __VCL_TMP_Storage__ != null )
				retValue = __VCL_TMP_Storage__.Coefficient1.Get();
			else if( Get_Own_Handle() != 0 )
				retValue = Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Coefficient1");
			else
				retValue = 0;
			return retValue;
		}
		// Same buffering rule as the CombineOperation setter, but the native write uses the double
		// property call.
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Coefficient1.Set(value);
			else
				Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "Coefficient1", value);
		}
	}
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("Specifies the multiplication transparency coefficient for the second video channel of the combine component.")]
	public double Coefficient2
	{
		// Follows the same lookup order as Coefficient1, for the second channel.
		get
		{
			double retValue;
			if( __VCL_TMP_Storage__ != null )
				retValue = __VCL_TMP_Storage__.Coefficient2.Get();
			else if( Get_Own_Handle() != 0 )
				retValue = Vcl.Native.Access.VCL_GetDoubleProperty(Get_VCL_Handle(), "Coefficient2");
			else
				retValue = 0;
			return retValue;
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Coefficient2.Set(value);
			else
				Vcl.Native.Access.VCL_SetDoubleProperty(Get_VCL_Handle(), "Coefficient2", value);
		}
	}
	[DefaultValue(FrameRateSource.rsLargest)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Description("Specifies the frame rate source.")]
	public FrameRateSource RateSource
	{
		// Falls back to rsLargest, matching the DefaultValue attribute, when there is neither
		// storage nor handle.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.RateSource.Get();

			if( Get_Own_Handle() != 0 )
				return (FrameRateSource)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "RateSource" );

			return FrameRateSource.rsLargest;
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.RateSource.Set(value);
			else
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "RateSource", ((int)(value)));
		}
	}
	/// <summary>
	/// Hidden from the property browser but still serialized by the designer.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(false)]
	public override Vcl.VclBinaryData InternalData
	{
		get
		{
			Vcl.VclBinaryData retValue;
			retValue = fBinaryData;
			return retValue;
		}
		// A non-null value is given this component as owner; assigning null just clears the field.
		set
		{
			fBinaryData = value;
			if(fBinaryData != null)
				fBinaryData.SetOwner(this);
		}
	}
	/// <summary>
	/// The temporary storage is not consulted here; only the handle and the two bitmaps are passed
	/// on.
	/// </summary>
	public System.Drawing.Bitmap ProcessBitmap(System.Drawing.Bitmap ABitmap1, System.Drawing.Bitmap ABitmap2)
	{
		System.Drawing.Bitmap retValue;
		// The bitmaps are handed to the native object through this component's native handle.
		retValue = Ixvotix.VideoLab.Native.TVLCombine.ProcessBitmap(Get_VCL_Handle(), ABitmap1, ABitmap2);
		return retValue;
	}
	/// <summary>
	/// Pins are registered before the base registers its own; unregistration below runs in the same
	/// order.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister(InputPins);
		base._VCL_RegisterPins();
	}
	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted(InputPins);
		base._VCL_UnRegisterPins();
	}
	/// <summary>
	/// Buffered values are discarded without being applied to the native object.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
				((IDisposable)(__VCL_TMP_Storage__)).Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}
	/// <summary>
	/// Acts only when m_InUpdate is zero. Constructors hold it above zero during initialization, so
	/// a call made then does nothing. Otherwise the native object is opened again, and the storage
	/// is dropped unless the call came from AddRange.
	/// </summary>
	public override void MakeVCLInstance([MarshalAs(UnmanagedType.U1)] bool FromAddRange)
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults(false, false);
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
	}
	/// <summary>
	/// Loads the native library, opens a "TVLCombine" object unless Opened is true, then rebuilds
	/// and registers the input pin list. The base always receives Opened as true.
	/// </summary>
	protected void _VCL_InitializeDefaults([MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened)
	{
		Native.TVLCombine._LoagVCLLibrary_();
			
		if( Opened == false )
			OpenVcl("TVLCombine", FormInitSection, m_FromDesignMode || m_InUpdate == 0);
				

		// A fresh list replaces whatever list the field held before.
		__m_VCL_InputPins = new OpenWire.Proxy.PinList(this, "InputPins");
		OpenWire.Proxy.Pin.OWPinRegister(InputPins);

		base._VCL_InitializeDefaults(FormInitSection, true);
	}
	/// <summary>
	/// Passing Opened as true skips OpenVcl; the third flag is not read. The presence of root, not
	/// FormInitSection, is what init receives.
	/// </summary>
	public Combine(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002) : base(root, FormInitSection, false)
	{
	    bool __Dispose = false;
		try
		{
			// Raising the counter during init keeps OpenVcl's last argument false outside design
			// mode.
			m_InUpdate ++;
			_VCL_InitializeDefaults(root != null, true);

			m_InUpdate --;
			// The flag marks success. If init throws, the counter is not lowered and the finally
			// block disposes the object.
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// Same as the constructor above, except Opened is false so the native object is opened.
	/// </summary>
	public Combine(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection) : base(root, FormInitSection, false)
	{
	    bool __Dispose = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults(root != null, false);

			m_InUpdate --;
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// No update counter is raised here, so OpenVcl's last argument comes out true.
	/// </summary>
	public Combine([MarshalAs(UnmanagedType.U1)] bool FormInitSection) : base(FormInitSection)
	{
	    bool __Dispose = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection, false);

			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// Initialization receives whether a container was given as its FormInitSection value.
	/// </summary>
	public Combine(System.ComponentModel.IContainer container) : base(container)
	{
	    bool __Dispose = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults(container != null, false);

			m_InUpdate --;
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// Initialization receives whether a root was given as its FormInitSection value.
	/// </summary>
	public Combine(System.ComponentModel.IComponent root) : base(root)
	{
	    bool __Dispose = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults(root != null, false);

			m_InUpdate --;
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// The integer argument is not used; passing Opened as true means no native object is opened.
	/// </summary>
	public Combine(int x) : base(100)
	{
	    bool __Dispose = false;
		try
		{
			_VCL_InitializeDefaults(false, true);

			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// Opens the native object with FormInitSection false and no update in progress.
	/// </summary>
	public Combine() : base(100)
	{
	    bool __Dispose = false;
		try
		{
			_VCL_InitializeDefaults(false, false);

			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// Returns early on an already disposed object. Otherwise it disposes the storage but leaves
	/// the field set, then unregisters the pins before disposing the list.
	/// </summary>
	void ___Destroying()
	{
		if( m_IsDisposed == true )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
				((IDisposable)(__VCL_TMP_Storage__)).Dispose();
		}


		OpenWire.Proxy.Pin.OWPinDeleted(InputPins);
		if(__m_VCL_InputPins != null)
			__m_VCL_InputPins.Dispose();

	}

	/// <summary>
	/// Cleanup sits in try/finally so base.Dispose(true) runs even if pin cleanup throws; the
	/// finalizer path does only the base part.
	/// </summary>
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
	{
		if(Disposing)
		{
			try
			{
				___Destroying();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);
	}

} // Class End


/// <summary>
/// Holds a radius mode and a custom radius, buffering them the same way Combine does. Several
/// constructors copy settings from another instance.
/// </summary>
[Description("Remapping filter radius settings property class.")]
[ToolboxItem(false)]
public class RemapRadius : Vcl.VclProperty
{

	/// <summary>
	/// Only assigned entries are copied back to the native side or into another instance.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__ // Constants and Types for internal storage when the component still not created
	{
		public Vcl.VclTmpStorage<RemapRadiusMode> Mode; // Mode
		public Vcl.VclTmpStorage<int> CustomRadius; // CustomRadius
	}
	/// <summary>
	/// Whether this is set depends on the constructor: the parameterless one always sets it, others
	/// only when their container buffers.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null; // Temporary storage when the component still not created
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		bool retValue;
		retValue = __VCL_TMP_Storage__ != null;
		return retValue;
	}
	/// <summary>
	/// Same snapshot rule as in Combine: native values are read before the field is assigned, and
	/// an existing storage is kept.
	/// </summary>
	public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			var LocalStorage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				LocalStorage.Mode.Set(Mode);
				LocalStorage.CustomRadius.Set(CustomRadius);
			}
			__VCL_TMP_Storage__ = LocalStorage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
		{
			var LocalStorage = __VCL_TMP_Storage__;
			// Cleared first so the Mode and CustomRadius setters write natively rather than into
			// this storage.
			__VCL_TMP_Storage__ = null;

			if( LocalStorage.Mode.IsAssigned() )
				Mode = LocalStorage.Mode.Get();

			if( LocalStorage.CustomRadius.IsAssigned() )
				CustomRadius = LocalStorage.CustomRadius.Get();

			if( LocalStorage is IDisposable )
				((IDisposable)(LocalStorage)).Dispose();
		}

		base.VCL_PopulateFromStorage();
	}
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue(RemapRadiusMode.vrmVideoFrame)]
	[Browsable(true)]
	[Description("Specifies the radius mode of the region.")]
	public RemapRadiusMode Mode
	{
		// Returns the buffered value whenever storage exists, without an IsAssigned check. The
		// fallback is vrmVideoFrame.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Mode.Get();

			if( Get_Own_Handle() != 0 )
				return (RemapRadiusMode)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );

			return RemapRadiusMode.vrmVideoFrame;
		}
		// Buffers while storage exists or the handle is zero; otherwise it writes the enum
		// natively as an int.
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Mode.Set(value);
			else
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Mode", ((int)(value)));
		}
	}
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[Browsable(true)]
	[DefaultValue(50)]
	[Description("Specifies the custom radius of the region.")]
	public int CustomRadius
	{
		// Checks IsAssigned, unlike Mode; with neither storage nor handle it returns 50, matching
		// DefaultValue.
		get
		{
			int retValue;
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.CustomRadius.IsAssigned() )
				retValue = __VCL_TMP_Storage__.CustomRadius.Get();
			else if( Get_Own_Handle() != 0 )
				retValue = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "CustomRadius");
			else
				retValue = 50;
			return retValue;
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.CustomRadius.Set(value);
			else
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "CustomRadius", value);
		}
	}
	/// <summary>
	/// Discards buffered values without applying them.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
				((IDisposable)(__VCL_TMP_Storage__)).Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}
	/// <summary>
	/// No storage is created, so the accessors depend on the handle given here.
	/// </summary>
	public RemapRadius(int handle) : base(handle)
	{
	}
	/// <summary>
	/// Copies other's settings. If other has storage, only its assigned entries are copied; for
	/// example, a buffered CustomRadius of 80 with no Mode set copies just 80. Otherwise other's
	/// values are read through its properties when it has a handle. Each copy goes through this
	/// object's setters, so it lands in the storage made just above or at the handle.
	/// </summary>
	public RemapRadius(Vcl.IVclContainer container, int handle, RemapRadius other) : base(container, handle, other)
	{
	    bool __Dispose = false;
		try
		{
			// Buffers locally when the container itself still buffers.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( other != null )
			{
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						Mode = other.__VCL_TMP_Storage__.Mode.Get();
					if( other.__VCL_TMP_Storage__.CustomRadius.IsAssigned() )
						CustomRadius = other.__VCL_TMP_Storage__.CustomRadius.Get();
				}
				else if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
				{
					Mode = other.Mode;
					CustomRadius = other.CustomRadius;
				}
			}
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// Creates storage only when the container buffers; nothing is copied.
	/// </summary>
	public RemapRadius(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
	    bool __Dispose = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// Same copying rules as the handle-based copy constructor, but the base is given a property
	/// name instead of a handle.
	/// </summary>
	public RemapRadius(Vcl.IVclContainer container, string property_name, RemapRadius other) : base(container, property_name, other)
	{
	    bool __Dispose = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( other != null )
			{
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						Mode = other.__VCL_TMP_Storage__.Mode.Get();
					if( other.__VCL_TMP_Storage__.CustomRadius.IsAssigned() )
						CustomRadius = other.__VCL_TMP_Storage__.CustomRadius.Get();
				}
				else if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
				{
					Mode = other.Mode;
					CustomRadius = other.CustomRadius;
				}
			}
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// Named-property variant with no copying; storage follows the container.
	/// </summary>
	public RemapRadius(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
	    bool __Dispose = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// Storage follows the container; nothing is copied.
	/// </summary>
	public RemapRadius(Vcl.IVclContainer container) : base(container)
	{
	    bool __Dispose = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// Always buffers, since no container or handle exists to consult.
	/// </summary>
	public RemapRadius() : base()
	{
	bool __Dispose = false;
	try
	{
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	__Dispose = true;
	}
	finally
	{
	if( __Dispose == false )
	((IDisposable)(this)).Dispose();
	}
	}

	/// <summary>
	/// Skipped on an already disposed object; the storage is disposed but the field is not cleared.
	/// </summary>
	void ___Destroying()
	{
		if( m_IsDisposed == true )
			return;
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
				((IDisposable)(__VCL_TMP_Storage__)).Dispose();
		}
	}

	/// <summary>
	/// The base Dispose runs in finally, so it happens even if ___Destroying throws.
	/// </summary>
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
	{
		if(Disposing)
		{
			try
			{
				___Destroying();
			}
			finally
			{
				base.Dispose(Disposing);
			}
		}
		else
			base.Dispose(Disposing);
	}

} // Class End


/// <summary>
/// Adds no state; its overrides and constructors only forward to GeometricTransfromFilter with the
/// same update-counter and dispose-on-failure pattern used by Combine.
/// </summary>
[ToolboxItem(false)]
[Description("Abstract base class for all the re-mapping filters.")]
public class BaseRemapFilter : GeometricTransfromFilter
{
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}
	/// <summary>
	/// Opened is ignored; the base always receives true, and no native object is opened here.
	/// </summary>
	protected void _VCL_InitializeDefaults([MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened)
	{
		base._VCL_InitializeDefaults(FormInitSection, true);
	}
	/// <summary>
	/// The third flag is not read; init receives the presence of root and Opened as true.
	/// </summary>
	public BaseRemapFilter(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002) : base(root, FormInitSection, false)
	{
	    bool __Dispose = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults(root != null, true);

			m_InUpdate --;
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	public BaseRemapFilter(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection) : base(root, FormInitSection, false)
	{
	    bool __Dispose = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults(root != null, false);

			m_InUpdate --;
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	public BaseRemapFilter([MarshalAs(UnmanagedType.U1)] bool FormInitSection) : base(FormInitSection)
	{
	    bool __Dispose = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection, false);

			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	public BaseRemapFilter(System.ComponentModel.IContainer container) : base(container)
	{
	    bool __Dispose = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults(container != null, false);

			m_InUpdate --;
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	public BaseRemapFilter(System.ComponentModel.IComponent root) : base(root)
	{
	    bool __Dispose = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults(root != null, false);

			m_InUpdate --;
			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	/// <summary>
	/// The integer argument is not used; the base is built with 100.
	/// </summary>
	public BaseRemapFilter(int x) : base(100)
	{
	    bool __Dispose = false;
		try
		{
			_VCL_InitializeDefaults(false, true);

			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
	public BaseRemapFilter() : base(100)
	{
	    bool __Dispose = false;
		try
		{
			_VCL_InitializeDefaults(false, false);

			__Dispose = true;
		}
		finally
		{
			if( __Dispose == false )
				((IDisposable)(this)).Dispose();
		}
	}
} // Class End


}//NameSpace
