/*
 * Wraps a native threshold filter as a designer component that owns two child settings objects,
 * one for the top level and one for the bottom. Every constructor runs _VCL_InitializeDefaults,
 * which loads the native library, opens the native object unless told it is already open, and
 * builds both children with this component as their container. Assigning either property swaps in
 * a new child seeded from the assigned value. Storage teardown and disposal both act on the two
 * children before the base class.
 */
namespace Ixvotix
{
namespace VideoLab
{
	[global::System.Drawing.ToolboxBitmap(typeof(Ixvotix.VideoLab.Threshold))]
	[global::System.ComponentModel.TypeConverter(typeof(global::Vcl.VCLCopmonentConverter))]
	[global::System.ComponentModel.Designer(typeof(global::Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[global::System.ComponentModel.Description("Sets the pixels above/bellow a threshold to a color.")]
	[global::System.ComponentModel.ToolboxItem(true)]
	public class Threshold : CommonFilter
	{
		/// <summary>
		/// Both child fields are reassigned only by their property setters and by
		/// _VCL_InitializeDefaults, each of which first detaches the current child with
		/// Remove_VCL_Child.
		/// </summary>
		private ThresholdValueTop __m_VCL_ThresholdTop = null;
		private ThresholdValueBottom __m_VCL_ThresholdBottom = null;
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Description("Top threshold level, value and other properties.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public ThresholdValueTop ThresholdTop
		{
			get
			{
				global::Ixvotix.VideoLab.ThresholdValueTop tmp = __m_VCL_ThresholdTop;
				return tmp;
			}
			set
			{
				this.Remove_VCL_Child(__m_VCL_ThresholdTop);
				// The assigned object itself is not stored; a new child named "ThresholdTop" is
				// built with this component as container and the assigned value as copy source,
				// and the ThresholdValue constructors copy nothing when that source is null.
				__m_VCL_ThresholdTop = new global::Ixvotix.VideoLab.ThresholdValueTop(this, "ThresholdTop", value);
			}
		}
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Description("Bottom threshold level, value and other properties.")]
		[global::System.ComponentModel.Browsable(true)]
		public ThresholdValueBottom ThresholdBottom
		{
			get
			{
				global::Ixvotix.VideoLab.ThresholdValueBottom tmp = __m_VCL_ThresholdBottom;
				return tmp;
			}
			set
			{
				this.Remove_VCL_Child(__m_VCL_ThresholdBottom);
				// Same replace-and-copy pattern as ThresholdTop, under the name "ThresholdBottom".
				__m_VCL_ThresholdBottom = new global::Ixvotix.VideoLab.ThresholdValueBottom(this, "ThresholdBottom", value);
			}
		}
		/// <summary>
		/// Clears the children's temporary storage before the base's; every constructor assigns
		/// both fields through _VCL_InitializeDefaults, so they are set here.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_ThresholdTop.VCL_DestroyIntStorge();
			__m_VCL_ThresholdBottom.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		public override void MakeVCLInstance(bool FromAddRange)
		{
			// Does nothing while m_InUpdate is nonzero; the counting constructors hold it raised
			// during their own initialization.
			if(m_InUpdate == 0)
			{
				// Reopens the native object and rebuilds both children, then, unless reached from
				// an add-range path, drops the temporary storage of the children and the base.
				_VCL_InitializeDefaults(false, false);
				if(!FromAddRange)
					VCL_DestroyIntStorge();
			}
		}
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			// The library load runs on every call, including when Opened skips OpenVcl.
			global::Ixvotix.VideoLab.Native.TVLThreshold._LoagVCLLibrary_();
			// Opened is true from the three-argument constructor and the int constructor; the last
			// OpenVcl argument is true in design mode or when m_InUpdate is zero.
			if(!Opened)
				OpenVcl("TVLThreshold", FormInitSection, m_FromDesignMode || m_InUpdate == 0);
			// Both children are rebuilt with no copy source, so values held by the previous
			// children are not carried over.
			this.Remove_VCL_Child(__m_VCL_ThresholdTop);
			__m_VCL_ThresholdTop = new global::Ixvotix.VideoLab.ThresholdValueTop(this, "ThresholdTop");
			this.Remove_VCL_Child(__m_VCL_ThresholdBottom);
			__m_VCL_ThresholdBottom = new global::Ixvotix.VideoLab.ThresholdValueBottom(this, "ThresholdBottom");
			// The base is told the object is already open, since opening was handled above.
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		public Threshold(global::System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
		{
			bool ___with__disposing = false;
			try
			{
				// Raising m_InUpdate during initialization changes the last argument
				// _VCL_InitializeDefaults passes to OpenVcl and makes MakeVCLInstance a no-op if
				// reached meanwhile.
				m_InUpdate = m_InUpdate + 1;
				// This overload passes Opened as true, so OpenVcl is not called.
				_VCL_InitializeDefaults(root != null, true);
				m_InUpdate = m_InUpdate - 1;
				___with__disposing = true;
			}
			finally
			{
				// The flag is set only after initialization completes, so an exception leaves it
				// false and the partly built component is disposed through the base.
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		public Threshold(global::System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
		{
			bool ___with__disposing = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, false);
				m_InUpdate = m_InUpdate - 1;
				___with__disposing = true;
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		public Threshold(bool FormInitSection) : base(FormInitSection)
		{
			bool ___with__disposing = false;
			try
			{
				// Without raising m_InUpdate, OpenVcl gets true as its last argument whenever the
				// counter is still zero.
				_VCL_InitializeDefaults(FormInitSection, false);
				___with__disposing = true;
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		public Threshold(global::System.ComponentModel.IContainer container) : base(container)
		{
			bool ___with__disposing = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(container != null, false);
				m_InUpdate = m_InUpdate - 1;
				___with__disposing = true;
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		public Threshold(global::System.ComponentModel.IComponent root) : base(root)
		{
			bool ___with__disposing = false;
			try
			{
				m_InUpdate = m_InUpdate + 1;
				_VCL_InitializeDefaults(root != null, false);
				m_InUpdate = m_InUpdate - 1;
				___with__disposing = true;
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		/// <summary>
		/// The int argument is not used; the base receives 100 and the native object is treated as
		/// already open.
		/// </summary>
		public Threshold(int x) : base(100)
		{
			bool ___with__disposing = false;
			try
			{
				_VCL_InitializeDefaults(false, true);
				___with__disposing = true;
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		public Threshold() : base(100)
		{
			bool ___with__disposing = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				___with__disposing = true;
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		private void DisposeChildren()
		{
			// Returns early once the component is marked disposed, so the children are not
			// disposed twice.
			if(m_IsDisposed)
				return;
			if(__m_VCL_ThresholdTop is global::System.IDisposable __tempTop)
			__tempTop.Dispose();
			if(__m_VCL_ThresholdBottom is global::System.IDisposable __tempBottom)
			__tempBottom.Dispose();
		}
		protected override void Dispose(bool disposing)
		{
			// The finally block makes the base dispose run even if a child's Dispose throws.
			if(disposing)
				try
				{ DisposeChildren(); }
				finally{
				base.Dispose(true);
				} // try-finally
			else
				base.Dispose(false);
		}
	}
} // namespace VideoLab
} // namespace Ixvotix
