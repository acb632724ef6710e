/*
 * Exposes a native object opened as TVLShear, with an edge-smoothing flag and integer X and Y
 * shear amounts. Each property is written to a private buffer while no own handle exists, or to
 * the native integer property otherwise. Reads go to the buffer, then the native object, then a
 * default. VCL_PopulateStorage snapshots all three native values into a new buffer,
 * VCL_PopulateFromStorage replays the assigned ones after detaching the buffer, and
 * VCL_DestroyIntStorge drops the buffer unapplied. Initialization loads the native library, opens
 * the object unless Opened is true, and then hands off to the base class.
 */
using System;
using Vcl.Native;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;

namespace Ixvotix.VideoLab
{
	[System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Description("Shears the image.")]
	[System.ComponentModel.ToolboxItem(true)]
	[System.Drawing.ToolboxBitmap(typeof(Ixvotix.VideoLab.Shear))]
	public class Shear : Ixvotix.VideoLab.GeometricTransfromFilter
	{
		/// <summary>
		/// One slot per property; a slot counts only once set, so VCL_PopulateFromStorage replays
		/// only the properties set while buffered.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> SmoothEdge;
			public Vcl.VclTmpStorage<int> XShear;
			public Vcl.VclTmpStorage<int> YShear;
		}
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		public override bool Get_Has_Storage()
		{
			bool VCL_Temp_Result = (this.__VCL_TMP_Storage__ != null);
			return VCL_Temp_Result;
		}
		
		/// <summary>
		/// With a handle, all three current native values are copied in, so the buffer then mirrors
		/// the native state; without one the buffer starts empty, and an existing buffer is kept as
		/// is.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if( this.__VCL_TMP_Storage__ == null ) {
				__T_VCL_TMP_STORAGE__ __VCL_TMP_Data__ = new Shear.__T_VCL_TMP_STORAGE__();
				if( this.Get_Own_Handle() != 0 ) {
					__VCL_TMP_Data__.SmoothEdge.Set( this.SmoothEdge );
					__VCL_TMP_Data__.XShear.Set( this.XShear );
					__VCL_TMP_Data__.YShear.Set( this.YShear );
				};
				this.__VCL_TMP_Storage__ = __VCL_TMP_Data__;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		
		public override void VCL_PopulateFromStorage()
		{
			if( ( this.Get_Own_Handle() != 0 ) && ( this.__VCL_TMP_Storage__ != null ) ) {
				__T_VCL_TMP_STORAGE__  __VCL_TMP_Storage__ = this.__VCL_TMP_Storage__;
				// Cleared before replay so each setter below finds no buffer and writes to the
				// native object.
				this.__VCL_TMP_Storage__ = null;
				// Each property is replayed on its own; if only XShear was set while buffered,
				// SmoothEdge and YShear keep their native values.
				if( __VCL_TMP_Storage__.SmoothEdge.IsAssigned() ) {
					this.SmoothEdge = __VCL_TMP_Storage__.SmoothEdge.Get();
				};
				if( __VCL_TMP_Storage__.XShear.IsAssigned() ) {
					this.XShear = __VCL_TMP_Storage__.XShear.Get();
				};
				if( __VCL_TMP_Storage__.YShear.IsAssigned() ) {
					this.YShear = __VCL_TMP_Storage__.YShear.Get();
				};
				if (__VCL_TMP_Storage__ as IDisposable != null) {
					(__VCL_TMP_Storage__ as IDisposable).Dispose();
				}
			};
			base.VCL_PopulateFromStorage();
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DefaultValue( true )]
		[System.ComponentModel.Description("Smooths the edges.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public  bool SmoothEdge
		{
			get
			{
				// Unlike XShear and YShear, an unassigned slot in an existing buffer falls through
				// to the native object, or to true when there is no own handle, matching
				// DefaultValue.
				bool VCL_Temp_Result;
				// A buffer is read only when it holds an assigned value for this property.
				if( this.__VCL_TMP_Storage__ != null && this.__VCL_TMP_Storage__.SmoothEdge.IsAssigned() ) {
					VCL_Temp_Result = this.__VCL_TMP_Storage__.SmoothEdge.Get();
				} else if( Get_Own_Handle() != 0 ) {
					int VCL_Temp_Result_1 = Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(),"SmoothEdge" );
					VCL_Temp_Result = VCL_Temp_Result_1 != 0;
				} else {
					VCL_Temp_Result = true;
				}
				return VCL_Temp_Result;
			}
			set
			{
				if( ( this.Get_Own_Handle() == 0 ) && ( this.__VCL_TMP_Storage__ == null ) ) {
					this.__VCL_TMP_Storage__ = new Shear.__T_VCL_TMP_STORAGE__();
				}
				if( this.__VCL_TMP_Storage__ != null ) {
					this.__VCL_TMP_Storage__.SmoothEdge.Set( value );
				} else {
					// Stored natively as 1 or 0; the getter treats any nonzero value as true.
					Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(),"SmoothEdge", value ? 1 : 0 );
				}
			}
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DefaultValue( (Int32)0 )]
		[System.ComponentModel.Description("X offset Shear.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public  int XShear
		{
			get
			{
				int VCL_Temp_Result;
				// Any existing buffer is read here, whether or not XShear was assigned in it.
				if( this.__VCL_TMP_Storage__ != null ) {
					VCL_Temp_Result = this.__VCL_TMP_Storage__.XShear.Get();
				} else if( Get_Own_Handle() != 0 ) {
					int VCL_Temp_Result_1 = Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(),"XShear" );
					VCL_Temp_Result = VCL_Temp_Result_1;
				} else {
					VCL_Temp_Result = (Int32)0;
				}
				return VCL_Temp_Result;
			}
			set
			{
				if( ( this.Get_Own_Handle() == 0 ) && ( this.__VCL_TMP_Storage__ == null ) ) {
					this.__VCL_TMP_Storage__ = new Shear.__T_VCL_TMP_STORAGE__();
				}
				if( this.__VCL_TMP_Storage__ != null ) {
					this.__VCL_TMP_Storage__.XShear.Set( value );
				} else {
					// The value goes to the native object unchanged, with no conversion.
					Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(),"XShear", value );
				}
			}
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DefaultValue( (Int32)0 )]
		[System.ComponentModel.Description("Y offset Shear.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public  int YShear
		{
			get
			{
				int VCL_Temp_Result;
				// Same lookup order as XShear: buffer, native integer, then 0.
				if( this.__VCL_TMP_Storage__ != null ) {
					VCL_Temp_Result = this.__VCL_TMP_Storage__.YShear.Get();
				} else if( Get_Own_Handle() != 0 ) {
					int VCL_Temp_Result_1 = Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(),"YShear" );
					VCL_Temp_Result = VCL_Temp_Result_1;
				} else {
					VCL_Temp_Result = (Int32)0;
				}
				return VCL_Temp_Result;
			}
			set
			{
				if( ( this.Get_Own_Handle() == 0 ) && ( this.__VCL_TMP_Storage__ == null ) ) {
					this.__VCL_TMP_Storage__ = new Shear.__T_VCL_TMP_STORAGE__();
				}
				if( this.__VCL_TMP_Storage__ != null ) {
					this.__VCL_TMP_Storage__.YShear.Set( value );
				} else {
					Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(),"YShear", value );
				}
			}
		}
		/// <summary>
		/// Drops buffered values without replaying them, so values set before the handle existed
		/// are lost unless VCL_PopulateFromStorage ran first.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if (__VCL_TMP_Storage__ != null) {
				if (__VCL_TMP_Storage__ as System.IDisposable != null) {
					(__VCL_TMP_Storage__ as System.IDisposable).Dispose();
				}
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Acts only when m_InUpdate is zero: opens the native object through
		/// _VCL_InitializeDefaults, then discards the buffer unless FromAddRange is true.
		/// </summary>
		public override void MakeVCLInstance(bool FromAddRange)
		{
			if( m_InUpdate == 0 ) {
				_VCL_InitializeDefaults( false, false );
				if (!FromAddRange) {
					this.VCL_DestroyIntStorge();
				}
			}
		}
		
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			Ixvotix.VideoLab.Native.TVLShear._LoagVCLLibrary_();
			if( !Opened ) {
				// Outside design mode with m_InUpdate at 1 the third argument is !(true && true) =
				// false; in design mode or with m_InUpdate at 0 it is true.
				this.OpenVcl("TVLShear", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 ) ));
			}
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		

		
		public Shear(System.ComponentModel.IComponent root, bool FormInitSection, bool Opened) : base(root, FormInitSection, false)
		{
			bool blnCreated = false;
			try
			{
				m_InUpdate++;
				// Opened is passed as true, so only the library load and the base step run here.
				_VCL_InitializeDefaults( root != null, true );
				m_InUpdate--;
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}
		
		public Shear(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
		{
			bool blnCreated = false;
			try
			{
				// m_InUpdate stays raised for the whole initialization, so outside design mode
				// OpenVcl gets false as its third argument; FormInitSection is true exactly when
				// root is non-null.
				m_InUpdate++;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate--;
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}
		
		public Shear(bool FormInitSection) : base(FormInitSection)
		{
			bool blnCreated = false;
			try
			{
				// m_InUpdate is not raised here, unlike the IComponent and IContainer
				// constructors.
				_VCL_InitializeDefaults(FormInitSection, false);
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}
		
		public Shear(System.ComponentModel.IContainer container) : base(container)
		{
			bool blnCreated = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( container != null, false );
				m_InUpdate--;
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}
		
		public Shear(System.ComponentModel.IComponent root) : base(root)
		{
			bool blnCreated = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate--;
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}
		
		public Shear(int x) : base(100)
		{
			bool blnCreated = false;
			try
			{
				// Opened is true, so this class does not open the native object.
				_VCL_InitializeDefaults(false, true);
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}
		
		/// <summary>
		/// Only the buffer is released before base.Dispose(true), which runs in finally regardless;
		/// the return keeps the false branch from also calling base.Dispose(false).
		/// </summary>
		protected override void Dispose( bool x)
		{
			if (x)
			{
				try
				{

					if( !m_IsDisposed )
					{
						// All Inner Variables
						if( this.__VCL_TMP_Storage__ != null ) {
							if (this.__VCL_TMP_Storage__ as IDisposable != null) {
								(this.__VCL_TMP_Storage__ as IDisposable).Dispose();
							}
						}
					};
				}
				finally
				{
					// Finalization Section
					base.Dispose(true);
				}

				return;
			}
			base.Dispose(false);
		}
		
		// Constructors
		
		public Shear() : base(100)
		{
			bool blnCreated = false;
			try
			{
				// Opens the native object without this constructor raising m_InUpdate.
				_VCL_InitializeDefaults(false, false);
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}

	}
}
