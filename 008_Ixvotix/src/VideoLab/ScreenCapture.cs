/*
 * Exposes a native object opened as TVLScreenCapture, with a cursor-recording flag and two child
 * objects for the capture region and the output image size. Initialization loads the native
 * library, opens the object unless its Opened argument is true, and rebuilds both children bound
 * to this instance under their property names. RecordCursor lives in a private buffer while no own
 * handle exists and is replayed onto the native object by VCL_PopulateFromStorage. Buffer cleanup
 * and disposal go from this object on to its two children.
 */
using System;
using Vcl.Native;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;

namespace Ixvotix.VideoLab
{
	[System.Drawing.ToolboxBitmap(typeof(Ixvotix.VideoLab.ScreenCapture))]
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[System.ComponentModel.Description("Captures Video from the screen.")]
	[System.ComponentModel.ToolboxItem(true)]
	public class ScreenCapture : Ixvotix.VideoLab.CommonGen
	{
		/// <summary>
		/// Buffers RecordCursor only; each child keeps its own buffer.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> RecordCursor;
		}
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		public override bool Get_Has_Storage()
		{
			bool VCL_Temp_Result = (this.__VCL_TMP_Storage__ != null);
			return VCL_Temp_Result;
		}
		
		/// <summary>
		/// A buffer is created only if absent, with RecordCursor read from the native object when a
		/// handle exists; without one the buffer starts with nothing assigned.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if( this.__VCL_TMP_Storage__ == null ) {
				__T_VCL_TMP_STORAGE__ __VCL_TMP_Data__ = new ScreenCapture.__T_VCL_TMP_STORAGE__();
				if( this.Get_Own_Handle() != 0 ) {
					__VCL_TMP_Data__.RecordCursor.Set( this.RecordCursor );
				};
				this.__VCL_TMP_Storage__ = __VCL_TMP_Data__;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		
		public override void VCL_PopulateFromStorage()
		{
			if( ( this.Get_Own_Handle() != 0 ) && ( this.__VCL_TMP_Storage__ != null ) ) {
				__T_VCL_TMP_STORAGE__  __VCL_TMP_Storage__ = this.__VCL_TMP_Storage__;
				// Cleared first so the RecordCursor setter writes through to the native object
				// instead of back into the buffer.
				this.__VCL_TMP_Storage__ = null;
				if( __VCL_TMP_Storage__.RecordCursor.IsAssigned() ) {
					this.RecordCursor = __VCL_TMP_Storage__.RecordCursor.Get();
				};
				if (__VCL_TMP_Storage__ as IDisposable != null) {
					(__VCL_TMP_Storage__ as IDisposable).Dispose();
				}
			};
			base.VCL_PopulateFromStorage();
		}
		
		/// <summary>
		/// Reassigned only by the ImageSize setter and by _VCL_InitializeDefaults.
		/// </summary>
		private CaptureOutputSize __m_VCL_ImageSize;
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description("The desired output image size.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public  Ixvotix.VideoLab.CaptureOutputSize ImageSize
		{
			get
			{
				CaptureOutputSize VCL_Temp_Result = __m_VCL_ImageSize;
				return VCL_Temp_Result;
			}
			set
			{
				// Assigning does not keep value itself: the old child is detached and a new child
				// bound to this object under "ImageSize" copies Mode from value through the
				// cloning constructor, so the getter then returns the new wrapper; a null value
				// gives a fresh child with nothing copied.
				Remove_VCL_Child(__m_VCL_ImageSize);
				this.__m_VCL_ImageSize = new Ixvotix.VideoLab.CaptureOutputSize( (Vcl.IVclContainer)this, "ImageSize", value );
			}
		}
		private CaptureRegion __m_VCL_Region;
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Description("Specifies the capture region.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public  Ixvotix.VideoLab.CaptureRegion Region
		{
			get
			{
				CaptureRegion VCL_Temp_Result = __m_VCL_Region;
				return VCL_Temp_Result;
			}
			set
			{
				// Same replace-and-copy pattern as ImageSize, under the property name "Region".
				Remove_VCL_Child(__m_VCL_Region);
				this.__m_VCL_Region = new Ixvotix.VideoLab.CaptureRegion( (Vcl.IVclContainer)this, "Region", value );
			}
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DefaultValue( false )]
		[System.ComponentModel.Description("Specifies if the cursor icon will be captured.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public  bool RecordCursor
		{
			get
			{
				bool VCL_Temp_Result;
				// Buffer first, then the native integer, where any nonzero value reads as true,
				// then false to match DefaultValue.
				if( this.__VCL_TMP_Storage__ != null ) {
					VCL_Temp_Result = this.__VCL_TMP_Storage__.RecordCursor.Get();
				} else if( Get_Own_Handle() != 0 ) {
					int VCL_Temp_Result_1 = Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(),"RecordCursor" );
					VCL_Temp_Result = VCL_Temp_Result_1 != 0;
				} else {
					VCL_Temp_Result = false;
				}
				return VCL_Temp_Result;
			}
			set
			{
				if( ( this.Get_Own_Handle() == 0 ) && ( this.__VCL_TMP_Storage__ == null ) ) {
					this.__VCL_TMP_Storage__ = new ScreenCapture.__T_VCL_TMP_STORAGE__();
				}
				if( this.__VCL_TMP_Storage__ != null ) {
					this.__VCL_TMP_Storage__.RecordCursor.Set( value );
				} else {
					Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(),"RecordCursor", value ? 1 : 0 );
				}
			}
		}
		public override void VCL_DestroyIntStorge()
		{
			if (__VCL_TMP_Storage__ != null) {
				if (__VCL_TMP_Storage__ as System.IDisposable != null) {
					(__VCL_TMP_Storage__ as System.IDisposable).Dispose();
				}
				__VCL_TMP_Storage__ = null;
			}
			// The children's buffers are cleared after this object's own, before the base step.
			__m_VCL_ImageSize.VCL_DestroyIntStorge();
			__m_VCL_Region.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Does nothing while m_InUpdate is nonzero; otherwise opens the native object and rebuilds
		/// the children, then, unless FromAddRange is true, discards the buffers of this object and
		/// its children.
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
			Ixvotix.VideoLab.Native.TVLScreenCapture._LoagVCLLibrary_();
			if( !Opened ) {
				// The third argument is false only outside design mode during an update:
				// m_FromDesignMode false and m_InUpdate 1 gives !(true && true) = false, while
				// design mode or m_InUpdate 0 gives true.
				this.OpenVcl("TVLScreenCapture", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 ) ));
			}
			Remove_VCL_Child(__m_VCL_ImageSize);
			// Children are rebuilt without copying, so each starts empty and buffers only if this
			// object reports a buffer at that moment.
			this.__m_VCL_ImageSize = new Ixvotix.VideoLab.CaptureOutputSize( (Vcl.IVclContainer)this, "ImageSize" );
			Remove_VCL_Child(__m_VCL_Region);
			this.__m_VCL_Region = new Ixvotix.VideoLab.CaptureRegion( (Vcl.IVclContainer)this, "Region" );
			// The base step always receives Opened true, whatever this call received.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		

		
		public ScreenCapture(System.ComponentModel.IComponent root, bool FormInitSection, bool Opened) : base(root, FormInitSection, false)
		{
			bool blnCreated = false;
			try
			{
				// m_InUpdate is raised around initialization, so OpenVcl gets false as its third
				// argument outside design mode.
				m_InUpdate++;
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
		
		public ScreenCapture(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
		{
			bool blnCreated = false;
			try
			{
				m_InUpdate++;
				// FormInitSection passed on is true exactly when root is non-null.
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
		
		public ScreenCapture(bool FormInitSection) : base(FormInitSection)
		{
			bool blnCreated = false;
			try
			{
				// Unlike the root and container constructors, m_InUpdate is not raised here.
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
		
		public ScreenCapture(System.ComponentModel.IContainer container) : base(container)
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
		
		public ScreenCapture(System.ComponentModel.IComponent root) : base(root)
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
		
		public ScreenCapture(int x) : base(100)
		{
			bool blnCreated = false;
			try
			{
				// Opened is passed as true, so this class does not call OpenVcl.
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
		/// Disposes this object's buffer and then both children; base.Dispose(true) runs in finally
		/// even if one of those throws.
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
						if (this.__m_VCL_ImageSize != null) {
							__m_VCL_ImageSize.Dispose();
						}
						if (this.__m_VCL_Region != null) {
							__m_VCL_Region.Dispose();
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
		
		public ScreenCapture() : base(100)
		{
			bool blnCreated = false;
			try
			{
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
