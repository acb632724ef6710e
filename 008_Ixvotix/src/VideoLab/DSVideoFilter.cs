/*
 * Wraps a native VCL object opened as TVLDSVideoFilter and its output-device settings as
 * components the designer can show. DSVideoFilter loads the native library, opens the instance and
 * builds four OpenWire pin lists, for video and audio input and output, registering each one.
 * Later registration, unregistration and disposal go through the same four lists before handing
 * off to the base filter. The m_InUpdate counter, raised by most constructors, decides whether
 * MakeVCLInstance rebuilds defaults and what OpenVcl is told. DSVideoOutputDevice owns a
 * DSVideoOutputDeviceItems collection of alternative devices, a typed wrapper over the generic VCL
 * collection, and passes storage teardown and disposal on to it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Drawing;
using Microsoft.Win32;
using Vcl;
using Ixvotix.Design.VideoLab;


namespace Ixvotix.VideoLab
{
[Description( "Passes video trough a DirectShow filter." )]
[ToolboxBitmap( typeof( DSVideoFilter ))]
[TypeConverter( typeof( Vcl.VCLCopmonentConverter )),
Designer(typeof( Ixvotix.Design.VideoLab.LocalComponentDesigner ))]
[ToolboxItem( true )] 
public class DSVideoFilter : Ixvotix.AudioLab.DSCommonFilter
{
	/// <summary>
	/// Replaced with a fresh owner by _VCL_InitializeDefaults and by the setter, and disposed in
	/// IntDispose; the other three pin fields follow the same pattern.
	/// </summary>
	OpenWire.Proxy.PinListOwner __m_VCL_InputPins;
	[Browsable(true)]
	[Category("OpenWire")]
	[Description( "The Video Input Pins of the filter." )]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public OpenWire.Proxy.PinListOwner InputPins
	{
		get	{ return __m_VCL_InputPins; }
		// Assigning does not store the given object. It builds a new PinListOwner from it under
		// the same name and registers that new owner with OpenWire.
		set {
			__m_VCL_InputPins = new OpenWire.Proxy.PinListOwner( this, "InputPins", value );
			OpenWire.Proxy.Pin.OWPinRegister( InputPins );
			}
	}

	OpenWire.Proxy.PinListOwner __m_VCL_OutputPins;
	[Browsable(true)]
	[Category("OpenWire")]
	[Description( "The video output pins of the component." )]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public OpenWire.Proxy.PinListOwner OutputPins
	{
		get	{ return __m_VCL_OutputPins; }
		set {
			__m_VCL_OutputPins = new OpenWire.Proxy.PinListOwner( this, "OutputPins", value );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPins );
			}
	}

	OpenWire.Proxy.PinListOwner __m_VCL_AudioInputPins;
	[Browsable(true)]
	[Category("OpenWire")]
	[Description( "The Audio Input Pins of the filter." )]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public OpenWire.Proxy.PinListOwner AudioInputPins
	{
		get	{ return __m_VCL_AudioInputPins; }
		set {
			__m_VCL_AudioInputPins = new OpenWire.Proxy.PinListOwner( this, "AudioInputPins", value );
			OpenWire.Proxy.Pin.OWPinRegister( AudioInputPins );
			}
	}

	OpenWire.Proxy.PinListOwner __m_VCL_AudioOutputPins;
	[Browsable(true)]
	[Category("OpenWire")]
	[Description( "The audio output pins of the component." )]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public OpenWire.Proxy.PinListOwner AudioOutputPins
	{
		get	{ return __m_VCL_AudioOutputPins; }
		set {
			__m_VCL_AudioOutputPins = new OpenWire.Proxy.PinListOwner( this, "AudioOutputPins", value );
			OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPins );
			}
	}

	/// <summary>
	/// Registers the four lists in the order _VCL_InitializeDefaults creates them, then lets the
	/// base register its own pins.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( InputPins );
		OpenWire.Proxy.Pin.OWPinRegister( OutputPins );
		OpenWire.Proxy.Pin.OWPinRegister( AudioInputPins );
		OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPins );
		base._VCL_RegisterPins();
	}

	/// <summary>
	/// Mirrors _VCL_RegisterPins: this class's four lists are deleted from OpenWire before the base
	/// removes its own.
	/// </summary>
	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( InputPins );
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPins );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioInputPins );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPins );
		base._VCL_UnRegisterPins();
	}

	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Acts only when no constructor or update is in progress, meaning m_InUpdate is zero. Passing
	/// Opened false makes the rebuild open a new native instance. Outside AddRange the internal
	/// storage is then destroyed.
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
	/// The library load runs on every call, even when Opened is true because the caller has already
	/// opened the instance.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Native.TVLDSVideoFilter._LoagVCLLibrary_();
		if( ! Opened )
			OpenVcl( "TVLDSVideoFilter", FormInitSection, m_FromDesignMode || m_InUpdate == 0 );
		// Creates fresh, empty pin lists, replacing any owners already in the fields, for example
		// on a MakeVCLInstance rebuild.
		__m_VCL_InputPins = new OpenWire.Proxy.PinListOwner( this, "InputPins" );
		OpenWire.Proxy.Pin.OWPinRegister( InputPins );
		__m_VCL_OutputPins = new OpenWire.Proxy.PinListOwner( this, "OutputPins" );
		OpenWire.Proxy.Pin.OWPinRegister( OutputPins );
		__m_VCL_AudioInputPins = new OpenWire.Proxy.PinListOwner( this, "AudioInputPins" );
		OpenWire.Proxy.Pin.OWPinRegister( AudioInputPins );
		__m_VCL_AudioOutputPins = new OpenWire.Proxy.PinListOwner( this, "AudioOutputPins" );
		OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPins );
		// Opened is passed as true because the instance was opened above or by the caller.
		base._VCL_InitializeDefaults(FormInitSection, true );
	}

	/// <summary>
	/// FormInitSection goes only to the base. The init call derives its flag from root != null and
	/// passes Opened true, so OpenVcl is not called here.
	/// </summary>
	public DSVideoFilter( IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
	{
		// DoneSuccess stays false if initialization throws, and the finally block then disposes
		// the base part. Because base.Dispose is called directly, IntDispose does not run. Every
		// constructor below repeats this pattern.
		bool DoneSuccess = false;
		try
		{
			// While m_InUpdate is nonzero, MakeVCLInstance does nothing and OpenVcl's last
			// argument follows m_FromDesignMode alone.
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, true );
			--m_InUpdate;
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	public DSVideoFilter( IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
	{
		bool DoneSuccess = false;
		try
		{
			++m_InUpdate;
			// Unlike the three-argument form, Opened is false here, so the native instance is
			// opened during initialization.
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// m_InUpdate is not raised here, so unless it is already nonzero OpenVcl gets true as its last
	/// argument. FormInitSection is used as given.
	/// </summary>
	public DSVideoFilter( bool FormInitSection ) : base( FormInitSection )
	{
		bool DoneSuccess = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	public DSVideoFilter( IContainer container ) : base( container )
	{
		bool DoneSuccess = false;
		try
		{
			++m_InUpdate;
			// A non-null container counts as a form init section.
			_VCL_InitializeDefaults( container != null, false );
			--m_InUpdate;
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	public DSVideoFilter( IComponent root ) : base( root )
	{
		bool DoneSuccess = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// x is not read. With Opened true, OpenVcl is skipped, but the pin lists are still built and
	/// registered.
	/// </summary>
	public DSVideoFilter( int x ) : base( 100 )
	{
		bool DoneSuccess = false;
		try
		{
			_VCL_InitializeDefaults( false, true );
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	public DSVideoFilter() : base( 100 )
	{
		bool DoneSuccess = false;
		try
		{
			// Makes the same base call as the int constructor, but opens the native instance.
			_VCL_InitializeDefaults( false, false );
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	private void IntDispose()
	{
		// Returns early once m_IsDisposed is set, so repeated disposal does not delete or dispose
		// the pin lists twice.
		if( m_IsDisposed )
			return;

		// Unregisters all four lists from OpenWire before their owners are disposed.
		OpenWire.Proxy.Pin.OWPinDeleted( InputPins );
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPins );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioInputPins );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPins );
		if( __m_VCL_InputPins != null )
			__m_VCL_InputPins.Dispose();
		if( __m_VCL_OutputPins != null )
			__m_VCL_OutputPins.Dispose();
		if( __m_VCL_AudioInputPins != null )
			__m_VCL_AudioInputPins.Dispose();
		if( __m_VCL_AudioOutputPins != null )
			__m_VCL_AudioOutputPins.Dispose();
	}

	protected override void Dispose( bool disposing )
	{
		// On the disposing path the finally block makes sure the base is disposed even if
		// IntDispose throws. With disposing false, the pin lists are left untouched.
		if( disposing )
		{
			try
			{
				IntDispose();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
}

/// <summary>
/// The Editor attribute attaches the custom collection editor to properties of this type in the
/// property grid.
/// </summary>
[Editor( typeof( DSVideoOutputDeviceItemsCollectionEditor ), typeof( UITypeEditor ))]
public class DSVideoOutputDeviceItems : VclCollectionProperty<DSVideoOutputDeviceItem>
{
	/// <summary>
	/// The three CreateInstance overrides give the generic base DSVideoOutputDeviceItem objects.
	/// One copies from another item under a container and property name, one takes an int, and one
	/// is parameterless.
	/// </summary>
	protected override DSVideoOutputDeviceItem CreateInstance( IVclContainer container, string property_name, DSVideoOutputDeviceItem other )
	{
		return new DSVideoOutputDeviceItem( container, property_name, other );
	}

	protected override DSVideoOutputDeviceItem CreateInstance( int CollectionItem )
	{
		return new DSVideoOutputDeviceItem( CollectionItem );
	}

	protected override DSVideoOutputDeviceItem CreateInstance()
	{
		return new DSVideoOutputDeviceItem();
	}

	/// <summary>
	/// Hides the base indexer with a typed one that goes through GetItem and SetItem.
	/// </summary>
	public new DSVideoOutputDeviceItem this[ int index ]
	{
		get
		{
			return base.GetItem( index );
		}
		set
		{
			base.SetItem( index, value );
		}
	}

	/// <summary>
	/// Exposes the base IntAdd with the item type, within this assembly only.
	/// </summary>
	internal new DSVideoOutputDeviceItem IntAdd()
	{
		return base.IntAdd();
	}

	public void Insert( int index, DSVideoOutputDeviceItem value )
	{
		base.Insert( index, value );
	}

	public void Add( DSVideoOutputDeviceItem value )
	{
		base.Add( value );
	}

	public new DSVideoOutputDeviceItem Add()
	{
		return base.Add();
	}

	public override void Add( int count )
	{
		base.Add( count );
	}

	public void AddRange( DSVideoOutputDeviceItem[] value )
	{
		base.AddRange( value );
	}

	public void Remove( int index )
	{		
		base.Remove( index );
	}

	public void Remove( DSVideoOutputDeviceItem value )
	{		
		base.Remove( value );
	}

	public int IndexOf( DSVideoOutputDeviceItem value )
	{		
		return base.List.IndexOf( value );
	}

	public override void VCL_DestroyIntStorge()
	{		
		base.VCL_DestroyIntStorge();
	}

	#region Constructor

	/// <summary>
	/// These constructors pass their arguments straight to the base, offering the handle,
	/// property-name and copy forms that DSVideoOutputDevice also offers.
	/// </summary>
	public DSVideoOutputDeviceItems( int handle ) : base( handle )
	{
	}

	public DSVideoOutputDeviceItems( IVclContainer container, int handle, DSVideoOutputDeviceItems other ) : base( container, handle, other )
	{
	}

	public DSVideoOutputDeviceItems( IVclContainer container, int handle ) : base( container, handle )
	{
	}

	public DSVideoOutputDeviceItems( IVclContainer container, string property_name, DSVideoOutputDeviceItems other ) : base( container, property_name, other )
	{
	}

	public DSVideoOutputDeviceItems( IVclContainer container, string property_name ) : base( container, property_name )
	{
	}

	public DSVideoOutputDeviceItems( IVclContainer container ) : base( container )
	{
	}

	public DSVideoOutputDeviceItems()
	{
	}
	#endregion
}

[Description("Video output device settings class.")]
[ToolboxItem(false)]
public class DSVideoOutputDevice : Ixvotix.AudioLab.DSDevice
{
	/// <summary>
	/// Null only after a copy constructor was given no source. Every other constructor creates an
	/// empty collection owned by this device under the name AlternativeDevices.
	/// </summary>
	DSVideoOutputDeviceItems __m_VCL_AlternativeDevices;
	[Browsable(true)]
	[Description("Collection of alternative devices to be used if the primary device is not available.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public DSVideoOutputDeviceItems AlternativeDevices
	{
		get
		{
			return __m_VCL_AlternativeDevices;
		}
		set
		{
			// Detaches the old collection from this container first, then builds a new one from
			// value under the same property name.
			this.Remove_VCL_Child( __m_VCL_AlternativeDevices );
			__m_VCL_AlternativeDevices = new DSVideoOutputDeviceItems( this, "AlternativeDevices", value );
		}
	}

	public override void VCL_DestroyIntStorge()
	{		
		// Tears down the collection's internal storage before the device's own.
		if( this.__m_VCL_AlternativeDevices != null )
			this.__m_VCL_AlternativeDevices.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	#region Constructor

	public DSVideoOutputDevice( int handle ) : base( handle          )
	{
		bool DoneSuccess = false;
		try
		{
			// Creates the collection inside the DoneSuccess guard, so a failure disposes the base
			// part. The later non-copy constructors do the same.
			__m_VCL_AlternativeDevices = new DSVideoOutputDeviceItems( this, "AlternativeDevices" );
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	public DSVideoOutputDevice( IVclContainer container, int handle, DSVideoOutputDevice other ) : base( container, handle, other )
	{
		bool DoneSuccess = false;
		try
		{
			// With no source device there is nothing to copy, so the collection stays null;
			// VCL_DestroyIntStorge and IntDispose both tolerate null.
			if( other == null )
			{
				DoneSuccess = true;
				return;
			}
			// Builds a new collection from the source device's alternatives rather than sharing
			// the source's object.
			__m_VCL_AlternativeDevices = new DSVideoOutputDeviceItems( this, "AlternativeDevices", other.AlternativeDevices );
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	public DSVideoOutputDevice( IVclContainer container, int handle ) : base( container, handle )
	{
		bool DoneSuccess = false;
		try
		{
			__m_VCL_AlternativeDevices = new DSVideoOutputDeviceItems( this, "AlternativeDevices" );
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	public DSVideoOutputDevice( IVclContainer container, string property_name, DSVideoOutputDevice other ) : base( container, property_name, other )
	{
		bool DoneSuccess = false;
		try
		{
			if( other == null )
			{
				DoneSuccess = true;
				return;
			}
			__m_VCL_AlternativeDevices = new DSVideoOutputDeviceItems( this, "AlternativeDevices", other.AlternativeDevices );
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	public DSVideoOutputDevice( IVclContainer container, string property_name ) : base( container, property_name )
	{
		bool DoneSuccess = false;
		try
		{
			__m_VCL_AlternativeDevices = new DSVideoOutputDeviceItems( this, "AlternativeDevices" );
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	public DSVideoOutputDevice( IVclContainer container ) : base( container )
	{
		bool DoneSuccess = false;
		try
		{
			__m_VCL_AlternativeDevices = new DSVideoOutputDeviceItems( this, "AlternativeDevices" );
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}

	public DSVideoOutputDevice()
	{
		bool DoneSuccess = false;
		try
		{
			__m_VCL_AlternativeDevices = new DSVideoOutputDeviceItems( this, "AlternativeDevices" );
			DoneSuccess = true;
		}
		finally
		{
			if( ! DoneSuccess )
				base.Dispose( true );
		}
	}
	#endregion

	private void IntDispose()
	{
		// The m_IsDisposed check keeps a repeated call from disposing the collection twice, and
		// the null check covers a copy made with no source.
		if( m_IsDisposed )
			return;

		if( __m_VCL_AlternativeDevices != null )
			__m_VCL_AlternativeDevices.Dispose();
	}

	protected override void Dispose( bool disposing )
	{
		// Same shape as DSVideoFilter.Dispose: base disposal runs in finally after the collection
		// is released.
		if( disposing )
		{
			try
			{
				IntDispose();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}

}
}
