/*
 * Wraps a native queued switch object, reached through the handle from Get_Own_Handle, as a
 * designer-visible component. It has two source pins and two pin lists for video and audio, a
 * collection of input channels, an active channel index, a paused flag and a Switch event relayed
 * by a dispatcher. While no native handle exists, property writes are held in a temporary storage
 * object; VCL_PopulateStorage snapshots values into it, and VCL_PopulateFromStorage writes them
 * back once a handle exists and rebinds the event. Every constructor runs _VCL_InitializeDefaults,
 * which loads the native library, optionally opens the object, and builds and registers the pins;
 * disposal reverses this.
 */
using System;
using System.Security;
using OpenWire;
using System.Runtime.InteropServices;
using OpenWire.Proxy;
using Ixvotix.Design.VideoLab;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using Vcl;
using Vcl.Native;
using System.Collections.Generic;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Multi-channel queued video and audio switch.
	/// </summary>
	[Description("Multi-channel queued video and audio switch.")]
	[TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[Designer(typeof(LocalComponentDesigner))]
	[ToolboxBitmap(typeof(QueuedSwitch))]
	[ToolboxItem(true)]
	public class QueuedSwitch : Vcl.VclComponent
	{
		#region Pins

		/// <summary>
		/// Backing fields for the pins, created and registered in _VCL_InitializeDefaults, replaced
		/// by the property setters, and deleted again in _VCL_UnRegisterPins and DisposeMembers.
		/// </summary>
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;

		private OpenWire.Proxy.SourcePin __m_VCL_AudioOutputPin;

		private OpenWire.Proxy.PinList __m_VCL_InputPins;

		private OpenWire.Proxy.PinList __m_VCL_AudioInputPins;

		#endregion

		#region Events

		/// <summary>
		/// Managed multicast delegate behind Switch; the dispatcher is handed the whole combined
		/// delegate after each change, so one native binding reaches every subscriber.
		/// </summary>
		private EventHandler __m_VCL_OnSwitch = null;

		#endregion

		#region Dispatchers

		/// <summary>
		/// Created in _VCL_InitializeDefaults and used without a null check by the event accessors,
		/// VCL_PopulateFromStorage and DisposeMembers, so those need initialization to have run
		/// first.
		/// </summary>
		private Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_ __m_VCL_OnSwitchDispatch = null;

		#endregion

		#region Temp Storages

		/// <summary>
		/// Holds property values while there is no native object; each VclTmpStorage field reports
		/// through IsAssigned whether Set was called, so only values actually written are restored
		/// later.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<int> ActiveChannelIndex;

			public Vcl.VclTmpStorage<bool> Paused;
		}
		/// <summary>
		/// Null means properties read and write the native object directly; non-null means they
		/// read and write this storage instead.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		#endregion

		#region Storage functions

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool Result = __VCL_TMP_Storage__ != null;

			return Result;
		}
		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
		{
			// An existing storage is kept as is, so values written before a handle existed are not
			// overwritten by a fresh snapshot.
			if (__VCL_TMP_Storage__ == null)
			{
				var Storage = new __T_VCL_TMP_STORAGE__();

				// Without a handle there is nothing to read, so the new storage stays with
				// unassigned fields.
				if(Get_Own_Handle() != 0)
				{

					Storage.ActiveChannelIndex.Set(ActiveChannelIndex);
					Storage.Paused.Set(Paused);
				}

				// Assigned only after the snapshot, because while the field is still null the
				// ActiveChannelIndex and Paused getters read the native object rather than this
				// half-filled storage.
				__VCL_TMP_Storage__ = Storage;
			}

			base.VCL_PopulateStorage(InvalidateHandle);
		}
        public override void VCL_PopulateFromStorage()
		{
			// With no handle the storage is left in place, so a later call with a handle can still
			// restore it.
			if(Get_Own_Handle() != 0)
			{
				if(__VCL_TMP_Storage__ != null)
				{
					var Storage = __VCL_TMP_Storage__;
					// Cleared before the write-back so the setters below go to the native object;
					// if it stayed set, each setter would just store the value back into the
					// storage.
					__VCL_TMP_Storage__ = null;

					// Unassigned values are skipped, leaving the native object's own value in
					// place.
					if(Storage.ActiveChannelIndex.IsAssigned())
						ActiveChannelIndex = Storage.ActiveChannelIndex.Get();

					if(Storage.Paused.IsAssigned())
						Paused = Storage.Paused.Get();

					if(Storage is IDisposable)
						((IDisposable)Storage).Dispose();
				}

				// Binds the current delegate to the new handle, since earlier bindings were made
				// against whatever handle existed at subscribe time.
				__m_VCL_OnSwitchDispatch.CheckReff( Get_Own_Handle(), "OnSwitch", __m_VCL_OnSwitch );
			}

			base.VCL_PopulateFromStorage();
		}
		#endregion

		#region Events

		/// <summary>
		/// Occurs when the component switches from channel to channel.
		/// </summary>
		[Description("Occurs when the component switches from channel to channel.")]
		public event EventHandler Switch
		{
			add
			{
				// The combined delegate, not just the new handler, is passed on; after removing
				// the last handler Delegate.Remove yields null and that null is what RemoveReff
				// receives.
				__m_VCL_OnSwitch = (EventHandler)Delegate.Combine( __m_VCL_OnSwitch, value );
				__m_VCL_OnSwitchDispatch.AddReff( Get_Own_Handle(), "OnSwitch", __m_VCL_OnSwitch );
			}

			remove
			{
				__m_VCL_OnSwitch = (EventHandler)Delegate.Remove( __m_VCL_OnSwitch, value );
				__m_VCL_OnSwitchDispatch.RemoveReff( Get_Own_Handle(), "OnSwitch", __m_VCL_OnSwitch );
			}
		}

		#endregion

		#region Properties

		#region Pins

		/// <summary>
		/// The Video Output Pin of the switch.
		/// </summary>
		[Category("OpenWire")]
		[Description("The Video Output Pin of the switch.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public OpenWire.Proxy.SourcePin OutputPin
		{
			get
			{
				return __m_VCL_OutputPin;
			}
			set
			{
				// The assigned value is wrapped in a new SourcePin bound to this component under
				// the fixed name, then registered with OpenWire.
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				Pin.OWPinRegister(OutputPin);
			}
		}
		/// <summary>
		/// The Audio Output Pin of the switch.
		/// </summary>
		[Category("OpenWire")]
		[Description("The Audio Output Pin of the switch.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public OpenWire.Proxy.SourcePin AudioOutputPin
		{
			get
			{
				return __m_VCL_AudioOutputPin;
			}
			set
			{
				__m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin( this, "AudioOutputPin", value );
				Pin.OWPinRegister(AudioOutputPin);
			}
		}
		/// <summary>
		/// The Video Input Pins for the switch.
		/// </summary>
		[Category("OpenWire")]
		[Description("The Video Input Pins for the switch.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public OpenWire.Proxy.PinList InputPins
		{
			get
			{
				return __m_VCL_InputPins;
			}
			set
			{
				// Same pattern as the source pins, but a PinList holds several input pins.
				__m_VCL_InputPins = new OpenWire.Proxy.PinList( this, "InputPins", value );
				Pin.OWPinRegister(InputPins);	
			}
		}
		/// <summary>
		/// The Audio Input Pins for the switch.
		/// </summary>
		[Category("OpenWire")]
		[Description("The Audio Input Pins for the switch.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public OpenWire.Proxy.PinList AudioInputPins
		{
			get
			{
				return __m_VCL_AudioInputPins;
			}
			set
			{
				__m_VCL_AudioInputPins = new OpenWire.Proxy.PinList( this, "AudioInputPins", value );
				Pin.OWPinRegister(AudioInputPins);	
			}
		}
		#endregion

		#region Objects
		private QueuedInputs __m_VCL_InputChannels;
		/// <summary>
		/// Collection of queued input channels.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Collection of queued input channels.")]
		public QueuedInputs InputChannels
		{
			get
			{
				return __m_VCL_InputChannels;
			}
			set
			{
				// The old collection is detached from this component's children before its
				// replacement is built from the assigned value.
				Remove_VCL_Child( __m_VCL_InputChannels );
				
				__m_VCL_InputChannels = new QueuedInputs( this, "InputChannels", value );
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// The active channel index.
		/// </summary>
		[Description("The active channel index.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor)) ]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int ActiveChannelIndex
		{
			get
			{
				// Storage wins over the native object; with neither, the getter falls back to 0.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.ActiveChannelIndex.Get();
				else if( Get_Own_Handle() != 0 )
					return Ixvotix.VideoLab.Native.TVLQueuedSwitch.GetActiveChannelIndex( Get_Own_Handle() ) ;

				return 0 ;
			}
			set
			{
				// With no handle, storage is created on demand so the value survives. Example:
				// setting 2 before a handle exists stores 2; VCL_PopulateFromStorage later clears
				// storage and reassigns, which calls SetActiveChannelIndex(handle, 2).
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.ActiveChannelIndex.Set( value );
				else
					Ixvotix.VideoLab.Native.TVLQueuedSwitch.SetActiveChannelIndex( Get_Own_Handle(), value ) ;
			}
		}

		/// <summary>
		/// Pauses or resumes the video and audio from the switch.
		/// </summary>
		[DefaultValue( false )]
		[Description("Pauses or resumes the video and audio from the switch.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor)) ]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool Paused
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Paused.Get();
				else if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Paused" ) != 0 ;

				return false ;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Paused.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Paused", value ? 1 : 0 ) ;
			}
		}

		#endregion
		#endregion

		#region Methods

		///<summary>Registers its Pins.</summary>
		public override void _VCL_RegisterPins()
		{
			// Pins are registered before the base class registers its own.
			OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
			OpenWire.Proxy.Pin.OWPinRegister(AudioOutputPin);
			OpenWire.Proxy.Pin.OWPinRegister(InputPins);
			OpenWire.Proxy.Pin.OWPinRegister(AudioInputPins);

			base._VCL_RegisterPins();
		}
		///<summary>Releases its Pins.</summary>
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
			OpenWire.Proxy.Pin.OWPinDeleted(AudioOutputPin);
			OpenWire.Proxy.Pin.OWPinDeleted(InputPins);
			OpenWire.Proxy.Pin.OWPinDeleted(AudioInputPins);

			base._VCL_UnRegisterPins();
		}
		///<summary>Releases Temp Properties.</summary>
		public override void VCL_DestroyIntStorge()
		{
			// Values still held in storage are dropped without being written to the native object.
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is IDisposable )
					( (IDisposable)__VCL_TMP_Storage__ ).Dispose();

				__VCL_TMP_Storage__ = null;
			}

			// The input channel collection keeps its own temporary storage and must be cleared
			// separately.
			__m_VCL_InputChannels.VCL_DestroyIntStorge();

			base.VCL_DestroyIntStorge();
		}

		///<summary>Creates the Object Implementation of the component.</summary>
		public override void MakeVCLInstance([MarshalAs(UnmanagedType.U1)] bool FromAddRange)
		{
			// Skipped while m_InUpdate is nonzero, so calls made during construction do not
			// reinitialize.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
	
				// Outside an AddRange the temporary values are discarded after reinitialization
				// instead of being kept for restore.
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}

		protected void _VCL_InitializeDefaults([MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			// The native library must be loaded before OpenVcl can create the TVLQueuedSwitch
			// object.
			Ixvotix.VideoLab.Native.TVLQueuedSwitch._LoagVCLLibrary_();

			// The third argument is false only when not from design mode and inside an update,
			// that is, it equals m_FromDesignMode or m_InUpdate being zero.
			if( !Opened )
				OpenVcl( "TVLQueuedSwitch", FormInitSection, !( ! m_FromDesignMode && ( m_InUpdate != 0 ) ) );

			// The dispatcher and child objects are rebuilt on each call, and each pin is
			// registered as soon as it exists.
			__m_VCL_OnSwitchDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_( this );
			Remove_VCL_Child( __m_VCL_InputChannels );
			__m_VCL_InputChannels = new QueuedInputs(this,  "InputChannels" );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this,  "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister(OutputPin);	
			__m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin(this,  "AudioOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister(AudioOutputPin);	
			__m_VCL_InputPins = new OpenWire.Proxy.PinList(this,  "InputPins" );
			OpenWire.Proxy.Pin.OWPinRegister(InputPins);	
			__m_VCL_AudioInputPins = new OpenWire.Proxy.PinList(this,  "AudioInputPins" );
			OpenWire.Proxy.Pin.OWPinRegister(AudioInputPins);	

			// Passes Opened as true because the native object was opened above or by the caller.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// Unused is ignored, and Opened is passed as true so OpenVcl is not called; m_InUpdate is
		/// raised around initialization, and on any exception the finally block disposes the base
		/// before the exception propagates.
		/// </summary>
		public QueuedSwitch( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Unused ) :
			base( root, FormInitSection, false )
		{
			bool IsOk = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				IsOk = true;
			}
			finally
			{
				if( ! IsOk )
					base.Dispose( true );
			}
		}

		public QueuedSwitch( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection) :
			base( root, FormInitSection, false )
		{
			bool IsOk = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				IsOk = true;
			}
			finally
			{
				if( ! IsOk )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// No m_InUpdate change here, so OpenVcl receives true as its third argument unless an
		/// update is already in progress.
		/// </summary>
		public QueuedSwitch( [MarshalAs(UnmanagedType.U1)] bool FormInitSection) :
			base( FormInitSection )
		{
			bool IsOk = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				IsOk = true;
			}
			finally
			{
				if( ! IsOk )
					base.Dispose( true );
			}
		}

		public QueuedSwitch(System.ComponentModel.IContainer container) :
			base(container)
		{
			bool IsOk = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				IsOk = true;
			}
			finally
			{
				if( ! IsOk )
					base.Dispose( true );
			}
		}

		public QueuedSwitch(System.ComponentModel.IComponent root) :
			base(root)
		{
			bool IsOk = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				IsOk = true;
			}
			finally
			{
				if( ! IsOk )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// x is ignored; Opened true skips OpenVcl, unlike the parameterless constructor below.
		/// </summary>
		public QueuedSwitch(int x) :
			base(100)
		{
			bool IsOk = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				IsOk = true;
			}
			finally
			{
				if( ! IsOk )
					base.Dispose( true );
			}
		}

		public QueuedSwitch() :
			base(100)
		{
			bool IsOk = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				IsOk = true;
			}
			finally
			{
				if( ! IsOk )
					base.Dispose( true );
			}
		}

		#region Dispose
		/// <summary>
		/// Returns early once disposed; the storage is disposed but the field is not set to null.
		/// </summary>
		private void DisposeMembers()
		{
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{

				if( __VCL_TMP_Storage__ is IDisposable )
					( (IDisposable)__VCL_TMP_Storage__ ).Dispose();
			}

			// The event binding is cleared before pins are deleted and disposed, and each member
			// is disposed only if it was created.
			__m_VCL_OnSwitchDispatch.ClearReff( Get_Own_Handle(), "OnSwitch" );
			OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
			OpenWire.Proxy.Pin.OWPinDeleted(AudioOutputPin);
			OpenWire.Proxy.Pin.OWPinDeleted(InputPins);
			OpenWire.Proxy.Pin.OWPinDeleted(AudioInputPins);

			if( __m_VCL_InputChannels != null )
				__m_VCL_InputChannels.Dispose();

			if( __m_VCL_OutputPin != null )
				__m_VCL_OutputPin.Dispose();

			if( __m_VCL_AudioOutputPin != null )
				__m_VCL_AudioOutputPin.Dispose();

			if( __m_VCL_InputPins != null )
				__m_VCL_InputPins.Dispose();

			if( __m_VCL_AudioInputPins != null )
				__m_VCL_AudioInputPins.Dispose();
		}

		#region Generated Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// When disposing, the finally block ensures base disposal runs even if DisposeMembers
			// throws; otherwise only the base is disposed.
			if (disposing)
			{
				#region DisposingCode
				try
				{
					DisposeMembers();
				}

				finally
				{
					base.Dispose( true );
				}

				#endregion //DisposingCode
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion //Generated Code
		#endregion //Dispose

		#endregion //Methods
	} // QueuedSwitch

	/// <summary>
	/// Collection editor typed to QueuedInputs and its QueuedInputItem elements; all behaviour
	/// comes from the base editor.
	/// </summary>
	class QueuedInputsCollectionEditor : Vcl.VCLCustomCollectionEditor<QueuedInputs, QueuedInputItem>
	{
		public QueuedInputsCollectionEditor(Type type)
			: base(type)
		{
		}
	}
}
