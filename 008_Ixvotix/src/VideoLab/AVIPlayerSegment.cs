/*
 * Holds the start frame, stop frame and on/off switch for the part of an AVI file a player plays,
 * as a child property object of a container such as AVIPlayer. It buffers values in a private
 * storage the way AVIPlayer does: a storage is made at construction whenever the container has
 * one, writes go to it while it exists, and VCL_PopulateFromStorage replays the assigned values
 * once a handle exists. The copying constructor lets a container swap in a new segment that keeps
 * the values of an old one.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Ixvotix.VideoLab
{
	[Description("AVI play segment settings class.")]
	[ToolboxItem(false)]
	public class AVIPlayerSegment : Vcl.VclProperty
	{
		/// <summary>
		/// Three slots, one per property; IsAssigned marks which were written while buffering.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<int> StartFrame;
			public Vcl.VclTmpStorage<int> StopFrame;
			public Vcl.VclTmpStorage<bool> Enabled;
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					// The getters read here while the storage field is still null, so the snapshot
					// comes from the native object.
					Storage.StartFrame.Set( StartFrame );
					Storage.StopFrame.Set( StopFrame );
					Storage.Enabled.Set( Enabled );
				}

				__VCL_TMP_Storage__ = Storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				// Storage is cleared first so the setters below reach the native object.
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				// A slot left unassigned leaves that native value as it was.
				if( Storage.StartFrame.IsAssigned() )
					StartFrame = Storage.StartFrame.Get();
				if( Storage.StopFrame.IsAssigned() )
					StopFrame = Storage.StopFrame.Get();
				if( Storage.Enabled.IsAssigned() )
					Enabled = Storage.Enabled.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The first frame of the segment.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public int StartFrame
		{
			get
			{
				// Unlike AVIPlayer's getters, these return the storage's value whenever a storage
				// exists, without checking IsAssigned.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.StartFrame.Get();

				// The native integer is returned as a signed frame number; with neither storage
				// nor handle the result is 0.
				if( Get_Own_Handle() != 0 )
					return (int)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "StartFrame" );

				return default( int );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.StartFrame.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "StartFrame", (int)value );
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The last frame of the segment.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public int StopFrame
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.StopFrame.Get();

				if( Get_Own_Handle() != 0 )
					return (int)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "StopFrame" );

				return default( int );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.StopFrame.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "StopFrame", (int)value );
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Plays only the segment's frames.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public bool Enabled
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Enabled.Get();

				// Any non-zero native value reads as true; with neither storage nor handle the
				// result is false.
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0;

				return default( bool );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Enabled.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
			}
		}

		/// <summary>
		/// Discards the buffered values without replaying them.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Used by AVIPlayer's PlaySegment setter to replace its segment; other may be null, and
		/// then nothing is copied.
		/// </summary>
		public AVIPlayerSegment( Vcl.IVclContainer container, string property_name, AVIPlayerSegment other ) : base( container, property_name, other )
		{
			// This check comes before the copying, so when the container is buffering the copied
			// values land in storage instead of the native object.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// Only the values the other object holds are copied: the assigned ones of its storage,
			// or all of them from its native object.
			if( other != null )
			{
				// If other buffered only StopFrame, say 120, then only StopFrame is set here, and
				// StartFrame and Enabled keep this object's own values.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.StartFrame.IsAssigned() )
						StartFrame = other.__VCL_TMP_Storage__.StartFrame.Get();
					if( other.__VCL_TMP_Storage__.StopFrame.IsAssigned() )
						StopFrame = other.__VCL_TMP_Storage__.StopFrame.Get();
					if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
						Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
				}
				else if( other.Get_Own_Handle() != 0 )
				{
					// With no storage on other but a handle, all three values are read from its
					// native object; with neither, nothing is copied.
					StartFrame = other.StartFrame;
					StopFrame = other.StopFrame;
					Enabled = other.Enabled;
				}
			}
		}

		/// <summary>
		/// Used when a container builds a fresh segment, as AVIPlayer does in
		/// _VCL_InitializeDefaults.
		/// </summary>
		public AVIPlayerSegment( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		/// <summary>
		/// With no container the storage is the only place the values can live.
		/// </summary>
		public AVIPlayerSegment()
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
	}
}
