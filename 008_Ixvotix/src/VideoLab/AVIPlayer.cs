/*
 * Wraps a native AVI player object in designer-visible value properties, a play-segment child and
 * seven OpenWire pins. Each value property either buffers its value in a private storage object or
 * reads and writes the native object through its handle. While storage exists, writes go to it and
 * reads prefer its assigned values; without storage and with a handle, calls reach the native
 * object directly. VCL_PopulateStorage snapshots the native values into a new storage, and
 * VCL_PopulateFromStorage, once a handle exists, clears the storage and replays the assigned
 * values. Construction loads the native library, opens the native object, then builds the segment
 * and pins; if any of that throws, the half-built component is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Plays AVI files.
	/// </summary>
	[ToolboxItem(true)]
	[Description("Plays AVI files.")]
	[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	public class AVIPlayer : Vcl.VclComponent
	{
		/// <summary>
		/// One slot per value property; IsAssigned tells whether a slot was written, so only values
		/// set while buffering are replayed and the rest keep whatever the native object holds.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Enabled;
			public Vcl.VclTmpStorage<string> FileName;
			public Vcl.VclTmpStorage<bool> Loop;
			public Vcl.VclTmpStorage<uint> InitialFrame;
			public Vcl.VclTmpStorage<uint> AudioBuffersAhead;
			public Vcl.VclTmpStorage<System.Threading.ThreadPriority> PumpPriority;
		}

		/// <summary>
		/// Non-null while values are buffered instead of sent to the native object; Get_Has_Storage
		/// reports this, and a PlaySegment built meanwhile starts with its own storage.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// Does nothing of its own if a storage already exists, so a second call cannot overwrite
		/// values buffered since the first.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
				// Without a handle there is nothing to snapshot, so the storage starts empty and
				// every getter falls back to its default until a value is set.
				if( Get_Own_Handle() != 0 )
				{
					// The getters used here still see a null storage field and so read the native
					// object; the new storage is only published after all six values are copied
					// into it.
					Storage.Enabled.Set( Enabled );
					Storage.FileName.Set( FileName );
					Storage.Loop.Set( Loop );
					Storage.InitialFrame.Set( InitialFrame );
					Storage.AudioBuffersAhead.Set( AudioBuffersAhead );
					Storage.PumpPriority.Set( PumpPriority );
				}

				__VCL_TMP_Storage__ = Storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Without a handle the storage is kept as it is, since its values would have nowhere
			// to go.
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				// Storage is cleared first so the setters below reach the native object.
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				// Each slot is replayed only if assigned: if only Loop was set while buffering,
				// only Loop is written and the other five native values are left unchanged.
				if( Storage.Enabled.IsAssigned() )
					Enabled = Storage.Enabled.Get();
				if( Storage.FileName.IsAssigned() )
					FileName = Storage.FileName.Get();
				if( Storage.Loop.IsAssigned() )
					Loop = Storage.Loop.Get();
				if( Storage.InitialFrame.IsAssigned() )
					InitialFrame = Storage.InitialFrame.Get();
				if( Storage.AudioBuffersAhead.IsAssigned() )
					AudioBuffersAhead = Storage.AudioBuffersAhead.Get();
				if( Storage.PumpPriority.IsAssigned() )
					PumpPriority = Storage.PumpPriority.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		[DefaultValue(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Plays the file while true.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public bool Enabled
		{
			// Reads in priority order: an assigned buffered value, then the native integer
			// property with any non-zero value meaning true, then true when there is neither,
			// matching DefaultValue(true).
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Enabled.IsAssigned() )
					return __VCL_TMP_Storage__.Enabled.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0;

				return true;
			}
			set
			{
				// With no handle and no storage a storage is created, so a value set before the
				// native object exists is buffered rather than lost.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				// While storage exists the write goes there even if a handle is present; only with
				// no storage is the native property set, true as 1 and false as 0.
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Enabled.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The AVI file to play.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public string FileName
		{
			// Same order as Enabled; with neither storage nor handle the result is null, and this
			// property carries no DefaultValue attribute.
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.FileName.IsAssigned() )
					return __VCL_TMP_Storage__.FileName.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "FileName" );

				return default( string );
			}
			// Same buffering rule as Enabled; the string reaches the native object as given.
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.FileName.Set( value );
				else
					Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "FileName", value );
			}
		}

		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Starts over at the end of the segment.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public bool Loop
		{
			// Same order as Enabled, but the last fallback is false, matching DefaultValue(false).
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Loop.IsAssigned() )
					return __VCL_TMP_Storage__.Loop.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Loop" ) != 0;

				return false;
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Loop.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Loop", value ? 1 : 0 );
			}
		}

		[DefaultValue(0u)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The frame to start playing from.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public uint InitialFrame
		{
			// Goes through the native cardinal property, whose result is returned without a cast;
			// the fallback 0 matches DefaultValue(0u).
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.InitialFrame.IsAssigned() )
					return __VCL_TMP_Storage__.InitialFrame.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "InitialFrame" );

				return 0u;
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.InitialFrame.Set( value );
				else
					Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "InitialFrame", value );
			}
		}

		[DefaultValue(0u)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("How many audio buffers are read ahead.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public uint AudioBuffersAhead
		{
			// Same order and fallback as InitialFrame, also through the native cardinal property.
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.AudioBuffersAhead.IsAssigned() )
					return __VCL_TMP_Storage__.AudioBuffersAhead.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "AudioBuffersAhead" );

				return 0u;
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.AudioBuffersAhead.Set( value );
				else
					Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "AudioBuffersAhead", value );
			}
		}

		[DefaultValue(0)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The priority of the playing thread.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public System.Threading.ThreadPriority PumpPriority
		{
			// The native integer is cast straight to ThreadPriority, so a stored 2 reads as
			// Normal; the fallback 0 is ThreadPriority.Lowest.
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.PumpPriority.IsAssigned() )
					return __VCL_TMP_Storage__.PumpPriority.Get();

				if( Get_Own_Handle() != 0 )
					return (System.Threading.ThreadPriority)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "PumpPriority" );

				return 0;
			}
			// The enum is buffered as is, or sent to the native object as its integer value, so
			// AboveNormal is written as 3.
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.PumpPriority.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "PumpPriority", (int)value );
			}
		}

		/// <summary>
		/// The segment child, made in _VCL_InitializeDefaults and replaced by the PlaySegment
		/// setter.
		/// </summary>
		AVIPlayerSegment __m_VCL_PlaySegment;

		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The part of the file to play.")]
		public AVIPlayerSegment PlaySegment
		{
			get { return __m_VCL_PlaySegment; }
			set
			{
				// The old child is removed before the new one copies the given value.
				Remove_VCL_Child( __m_VCL_PlaySegment );
				// The new segment copies only what value holds, and nothing if value is null;
				// because this player is its container, it starts with its own storage whenever
				// this player is buffering.
				__m_VCL_PlaySegment = new AVIPlayerSegment( this, "PlaySegment", value );
			}
		}

		/// <summary>
		/// Like the six pin fields after it, created and registered in _VCL_InitializeDefaults and
		/// replaced, then registered again, by its setter.
		/// </summary>
		OpenWire.Proxy.SourcePin __m_VCL_OutputPin;

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The Video Output Pin of the component.")]
		public OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			set
			{
				// The given pin only carries its connections; the component keeps its own proxy
				// under the fixed name.
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			}
		}

		OpenWire.Proxy.SourcePin __m_VCL_AudioOutputPin;

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The Audio Output Pin of the component.")]
		public OpenWire.Proxy.SourcePin AudioOutputPin
		{
			get { return __m_VCL_AudioOutputPin; }
			set
			{
				// The given pin only carries its connections; the component keeps its own proxy
				// under the fixed name.
				__m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin( this, "AudioOutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
			}
		}

		OpenWire.Proxy.SourcePin __m_VCL_ProgressPin;

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Sends the playing progress.")]
		public OpenWire.Proxy.SourcePin ProgressPin
		{
			get { return __m_VCL_ProgressPin; }
			set
			{
				// The given pin only carries its connections; the component keeps its own proxy
				// under the fixed name.
				__m_VCL_ProgressPin = new OpenWire.Proxy.SourcePin( this, "ProgressPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( ProgressPin );
			}
		}

		OpenWire.Proxy.SinkPin __m_VCL_ClockPin;

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The clock the player follows.")]
		public OpenWire.Proxy.SinkPin ClockPin
		{
			get { return __m_VCL_ClockPin; }
			set
			{
				// The given pin only carries its connections; the component keeps its own proxy
				// under the fixed name.
				__m_VCL_ClockPin = new OpenWire.Proxy.SinkPin( this, "ClockPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( ClockPin );
			}
		}

		OpenWire.Proxy.SinkPin __m_VCL_FileNamePin;

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Takes the name of the file to play.")]
		public OpenWire.Proxy.SinkPin FileNamePin
		{
			get { return __m_VCL_FileNamePin; }
			set
			{
				// The given pin only carries its connections; the component keeps its own proxy
				// under the fixed name.
				__m_VCL_FileNamePin = new OpenWire.Proxy.SinkPin( this, "FileNamePin", value );
				OpenWire.Proxy.Pin.OWPinRegister( FileNamePin );
			}
		}

		OpenWire.Proxy.StatePin __m_VCL_EnablePin;

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Enables or disables the player.")]
		public OpenWire.Proxy.StatePin EnablePin
		{
			get { return __m_VCL_EnablePin; }
			set
			{
				// The given pin only carries its connections; the component keeps its own proxy
				// under the fixed name.
				__m_VCL_EnablePin = new OpenWire.Proxy.StatePin( this, "EnablePin", value );
				OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
			}
		}

		OpenWire.Proxy.StatePin __m_VCL_PausePin;

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Pauses or resumes the player.")]
		public OpenWire.Proxy.StatePin PausePin
		{
			get { return __m_VCL_PausePin; }
			set
			{
				// The given pin only carries its connections; the component keeps its own proxy
				// under the fixed name.
				__m_VCL_PausePin = new OpenWire.Proxy.StatePin( this, "PausePin", value );
				OpenWire.Proxy.Pin.OWPinRegister( PausePin );
			}
		}

		/// <summary>
		/// Registers all seven pins before the base does its own; a new pin has to be added here,
		/// to _VCL_UnRegisterPins and to _VCL_InitializeDefaults.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
			OpenWire.Proxy.Pin.OWPinRegister( ProgressPin );
			OpenWire.Proxy.Pin.OWPinRegister( ClockPin );
			OpenWire.Proxy.Pin.OWPinRegister( FileNamePin );
			OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
			OpenWire.Proxy.Pin.OWPinRegister( PausePin );
			base._VCL_RegisterPins();
		}

		/// <summary>
		/// Deletes the same seven pins in the same order as _VCL_RegisterPins registers them, then
		/// lets the base do its own.
		/// </summary>
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( ProgressPin );
			OpenWire.Proxy.Pin.OWPinDeleted( ClockPin );
			OpenWire.Proxy.Pin.OWPinDeleted( FileNamePin );
			OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
			OpenWire.Proxy.Pin.OWPinDeleted( PausePin );
			base._VCL_UnRegisterPins();
		}

		/// <summary>
		/// Starts playing: the player plays while it is enabled.
		/// </summary>
		public void Start()
		{
			Enabled = true;
		}

		/// <summary>
		/// Like Start, this goes through Enabled, so while storage exists the change is only
		/// recorded and reaches the native object when VCL_PopulateFromStorage replays it.
		/// </summary>
		public void Stop()
		{
			Enabled = false;
		}

		/// <summary>
		/// Holds the playing at the current frame until Resume.
		/// </summary>
		public void Pause()
		{
			// Unlike Start and Stop, this bypasses the storage and calls the native player through
			// the handle at once.
			Native.TVLAVIPlayer.Pause( Get_VCL_Handle() );
		}

		/// <summary>
		/// Also calls the native player directly, without any storage step.
		/// </summary>
		public void Resume()
		{
			Native.TVLAVIPlayer.Resume( Get_VCL_Handle() );
		}


		/// <summary>
		/// Drops the buffered player values without replaying them, then the segment's; it needs
		/// PlaySegment to be non-null, which _VCL_InitializeDefaults ensures.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			__m_VCL_PlaySegment.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection )
		{
			// The native library is loaded before OpenVcl opens the native TVLAVIPlayer object.
			Native.TVLAVIPlayer._LoagVCLLibrary_();
			// The third argument works out to m_FromDesignMode || m_InUpdate == 0: with
			// m_FromDesignMode false and m_InUpdate 1 it is false, and with m_InUpdate 0 it is
			// true.
			OpenVcl( "TVLAVIPlayer", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 ) ) );
			// The segment is rebuilt without a source value, so a repeated initialisation starts
			// it from defaults, not from the old segment.
			Remove_VCL_Child( __m_VCL_PlaySegment );
			__m_VCL_PlaySegment = new AVIPlayerSegment( this, "PlaySegment" );
			// Each pin is registered as soon as it is made; these are the same seven that
			// _VCL_RegisterPins lists.
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" ); OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			__m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin( this, "AudioOutputPin" ); OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
			__m_VCL_ProgressPin = new OpenWire.Proxy.SourcePin( this, "ProgressPin" ); OpenWire.Proxy.Pin.OWPinRegister( ProgressPin );
			__m_VCL_ClockPin = new OpenWire.Proxy.SinkPin( this, "ClockPin" ); OpenWire.Proxy.Pin.OWPinRegister( ClockPin );
			__m_VCL_FileNamePin = new OpenWire.Proxy.SinkPin( this, "FileNamePin" ); OpenWire.Proxy.Pin.OWPinRegister( FileNamePin );
			__m_VCL_EnablePin = new OpenWire.Proxy.StatePin( this, "EnablePin" ); OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
			__m_VCL_PausePin = new OpenWire.Proxy.StatePin( this, "PausePin" ); OpenWire.Proxy.Pin.OWPinRegister( PausePin );
		}

		/// <summary>
		/// FormInitSection is true when a root is given; if initialisation throws, Done stays false
		/// and the finally disposes the base before the exception leaves the constructor.
		/// </summary>
		public AVIPlayer( IComponent root ) : base( root )
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( root != null );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Same as the root form, with the presence of a container deciding FormInitSection.
		/// </summary>
		public AVIPlayer( IContainer container ) : base( container )
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( container != null );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// With nothing to attach to, initialisation runs with FormInitSection false.
		/// </summary>
		public AVIPlayer()
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( false );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}
	}
}
