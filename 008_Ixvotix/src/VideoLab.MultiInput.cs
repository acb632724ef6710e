/*
 * Base component for filters with several inputs. It owns one output pin, a video format settings
 * child and the after-stop behaviour. AfterStop is buffered while the component has no own handle
 * and is otherwise a native integer property; VCL_PopulateStorage and VCL_PopulateFromStorage move
 * it between the two. Every constructor runs _VCL_InitializeDefaults, which builds the video
 * format child and the output pin and registers the pin. _VCL_RegisterPins registers the pin
 * again, and _VCL_UnRegisterPins and disposal withdraw it.
 */
namespace Ixvotix
{
namespace VideoLab
{
// CLASS DECLARATION
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Base abstract class for many multi input filters")]
public partial class MultiInput : Vcl.VclComponent
{
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<MixerAfterStop> AfterStop;
	}

	private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	/// <summary>
	/// Created by _VCL_InitializeDefaults and replaced by the VideoFormat setter.
	/// VCL_DestroyIntStorge and DisposeMembers reach the child through this field.
	/// </summary>
	private VideoFormatSettings __m_VCL_VideoFormat;

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage( )
	{
		bool result = __VCL_TMP_Storage__ != null;
		return result;
	}


	public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
	    if (__VCL_TMP_Storage__ == null)
	    {
	      __T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
	      // With a handle, the current native AfterStop is copied into the new buffer; without
	      // one, the slot stays unassigned.
	      if (Get_Own_Handle() != 0)
	      {
	        Storage.AfterStop.Set(AfterStop);
	      }
	      __VCL_TMP_Storage__ = Storage;
	    }
	    base.VCL_PopulateStorage(InvalidateHandle);
	}


	public override void VCL_PopulateFromStorage()
	{
	    if ((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
	    {
	      __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
	      // Cleared before the assignment so the AfterStop setter writes to the native object
	      // instead of the buffer.
	      __VCL_TMP_Storage__ = null;
	      if (Storage.AfterStop.IsAssigned())
	        AfterStop = Storage.AfterStop.Get();
	      System.IDisposable disposable = Storage as System.IDisposable;
	      if (disposable != null)
	        disposable.Dispose();
	    }
	    base.VCL_PopulateFromStorage();
	}


	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("The Video Output Pin of the component.")]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Category("OpenWire")]
	public OpenWire.Proxy.SourcePin OutputPin
	{
		get
		{
			return __m_VCL_OutputPin;
		}
		set
		{
			// Each assignment builds a new pin from the given one, tied to this component under
			// the name OutputPin, and registers it.
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin", value);
			OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
		}
	}

	[System.ComponentModel.Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Specifies the output video format for the component.")]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	public VideoFormatSettings VideoFormat
	{
		get
		{
			return __m_VCL_VideoFormat;
		}
		set
		{
			// Remove_VCL_Child is called on the current object before the field is overwritten,
			// because after that it is no longer reachable through the field.
			Remove_VCL_Child(__m_VCL_VideoFormat);
			__m_VCL_VideoFormat = new VideoFormatSettings(this, "VideoFormat", value);
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue((MixerAfterStop)(0))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Specifies the mixer behavior after the input streams have stopped.")]
	public MixerAfterStop AfterStop
	{
		get
		{
			// Any existing buffer wins, assigned or not. Otherwise the native value is read as an
			// integer and cast to the enum, and without a handle the result is value 0.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.AfterStop.Get();

			if( Get_Own_Handle() != 0 )
				return (MixerAfterStop)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "AfterStop" );

			return (MixerAfterStop)(0);
		}
		set
		{
			if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// The enum is sent to native code as its integer value.
			if (__VCL_TMP_Storage__ != null)
				__VCL_TMP_Storage__.AfterStop.Set(value);
			else
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "AfterStop", (int)value);
		}
	}

	public override void _VCL_RegisterPins()
	{
		// The output pin is registered before the base registers its own pins.
		OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
		base._VCL_UnRegisterPins();
	}

	public override void VCL_DestroyIntStorge()
	{
		if (__VCL_TMP_Storage__ != null)
		{
			System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
			if (disposable != null)
				disposable.Dispose();
			__VCL_TMP_Storage__ = null;
		}
		// The video format child drops its own buffer along with this one.
		__m_VCL_VideoFormat.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		// Any existing video format child is removed before a fresh default one is built. The pin
		// is then created and registered before the base initialization runs.
		Remove_VCL_Child(__m_VCL_VideoFormat);
		__m_VCL_VideoFormat = new VideoFormatSettings(this, "VideoFormat");
		__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin");
		OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
		base._VCL_InitializeDefaults(FormInitSection, true);
	}

	public MultiInput(System.ComponentModel.IComponent root, bool FormInitSection, bool reserved) : base(root, FormInitSection, false)
	{
		try
		{
			// m_InUpdate is raised for the defaults setup and lowered afterwards. The defaults
			// receive whether root is non-null as FormInitSection.
			m_InUpdate++;
			_VCL_InitializeDefaults(root != null, true);
			m_InUpdate--;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public MultiInput(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
	{
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(root != null, false);
			m_InUpdate--;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public MultiInput(bool FormInitSection) : base(FormInitSection)
	{
		try
		{
			// Here the constructor's own FormInitSection goes to the defaults setup, and
			// m_InUpdate is not touched.
			_VCL_InitializeDefaults(FormInitSection, false);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public MultiInput(System.ComponentModel.IContainer container) : base(container)
	{
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(container != null, false);
			m_InUpdate--;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public MultiInput(System.ComponentModel.IComponent root) : base(root)
	{
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(root != null, false);
			m_InUpdate--;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public MultiInput(int unused) : base(100)
	{
		try
		{
			// This constructor passes true as Opened, while the parameterless one passes false.
			_VCL_InitializeDefaults(false, true);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public MultiInput() : base(100)
	{
		try
		{
			_VCL_InitializeDefaults(false, false);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	private void DisposeMembers()
	{
		if (m_IsDisposed)
			return;

		if (__VCL_TMP_Storage__ != null)
		{
			System.IDisposable storage = __VCL_TMP_Storage__ as System.IDisposable;
			if (storage != null)
				storage.Dispose();
		}

		// The pin is withdrawn from registration before it and the video format child are
		// disposed.
		OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);

		System.IDisposable videoFormat = __m_VCL_VideoFormat;
		if (videoFormat != null)
			videoFormat.Dispose();

		System.IDisposable outputPin = __m_VCL_OutputPin as System.IDisposable;
		if (outputPin != null)
			outputPin.Dispose();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// The finally block keeps base disposal running even if releasing a member throws.
			try
			{
				DisposeMembers();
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
}
} // namespace VideoLab
} // namespace Ixvotix
