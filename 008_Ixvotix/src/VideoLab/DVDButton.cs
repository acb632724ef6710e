/*
 * Exposes a native DVD menu button through its handle. Selected, Rectangle and Activate are passed
 * to the Native.TVLDVDButton functions. While there is no own handle, or while in storage mode,
 * Selected is kept in a private temporary storage object instead of on the native side.
 * VCL_PopulateStorage moves the native value into that storage. VCL_PopulateFromStorage writes it
 * back once a handle exists and drops the storage, and VCL_DestroyIntStorge discards it. Each
 * constructor that can throw partway disposes the base object in its finally block.
 */
using System;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Security;

namespace Ixvotix.VideoLab
{
	[System.ComponentModel.Description("Menu button class.")]
	[System.ComponentModel.ToolboxItem(false)]
public class DVDButton : DVDBasicListItem
{
	public DVDButton( Int32 handle ):
		base( handle )
	{
	}

	public DVDButton( Vcl.IVclContainer container, Int32 handle, DVDButton other ) :
		base(container, handle, other)
	{
		// normalExit is set just before every return, so the finally block disposes the base
		// object only when something threw first. This keeps a half-built button from staying
		// alive.
		bool normalExit = false;
		try
		{
			// A container in storage mode makes the new button start in storage mode too.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
			{
				normalExit = true;
				return;
			}

			// When the source is in storage mode, its value is taken from there, and Selected is
			// copied only if it was assigned in that storage.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Selected.IsAssigned() )
					Selected = other.__VCL_TMP_Storage__.Selected.Get();

				normalExit = true;
				return;
			}
			else if( !other.Get_Has_Storage() && (other.Get_Own_Handle() == 0) )
			{
				// A source with neither storage nor a handle holds no value, so nothing is copied.
				normalExit = true;
				return;
			}

			// Reached when the source has a handle or reports storage through Get_Has_Storage. The
			// value is read through the source's own getter.
			Selected = other.Selected;

				normalExit = true;
		}
		finally
		{
			if( !normalExit )
				base.Dispose(true);
		}
	}

	public DVDButton( Vcl.IVclContainer container, Int32 handle )
		: base(container, handle)
	{
	    bool normalExit = false;
	    try
	    {
	        if (container.Get_Has_Storage())
	            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
				normalExit = true;
			}
    		finally
	    {
	        if( !normalExit )
	            base.Dispose(true);
	    }
	}

	/// <summary>
	/// Follows the same copy rules as the handle-based copy constructor, with the base keyed by
	/// property name.
	/// </summary>
	public DVDButton( Vcl.IVclContainer container, String property_name, DVDButton other ) :
		base(container, property_name, other)
	{
		bool normalExit = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
			{
				normalExit = true;
				return;
			}

			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Selected.IsAssigned() )
					Selected = other.__VCL_TMP_Storage__.Selected.Get();

				normalExit = true;
				return;
			}
			else if( !other.Get_Has_Storage() && (other.Get_Own_Handle() == 0) )
			{
				normalExit = true;
				return;
			}

			Selected = other.Selected;

				normalExit = true;
		}
		finally
		{
			if( !normalExit )
				base.Dispose(true);
		}
	}

	public DVDButton( Vcl.IVclContainer container, String property_name )
		: base(container, property_name)
	{
	    bool normalExit = false;
	    try
	    {
	        if (container.Get_Has_Storage())
	            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
				normalExit = true;
			}
    		finally
	    {
	        if( !normalExit )
	            base.Dispose(true);
	    }
	}

	public DVDButton( Vcl.IVclContainer container )
		: base(container)
	{
	    bool normalExit = false;
	    try
	    {
	        if (container.Get_Has_Storage())
	            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
				normalExit = true;
			}
    		finally
	    {
	        if( !normalExit )
	            base.Dispose(true);
	    }
	}

	/// <summary>
	/// With no container to ask, this constructor always starts in storage mode.
	/// </summary>
	public DVDButton()
	{
	    bool normalExit = false;
	    try
	    {
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				normalExit = true;
			}
    		finally
	    {
	        if( !normalExit )
	            base.Dispose(true);
	    }
	}

    private void DestroyTmpStorage()
    {
        // Skipped once the object is disposed, so a repeated Dispose does not touch the storage
        // again.
        if (m_IsDisposed)
            return;

        if (__VCL_TMP_Storage__ != null)
        {
            System.IDisposable _tmp_disp_val = __VCL_TMP_Storage__ as System.IDisposable;
            if (_tmp_disp_val != null)
                _tmp_disp_val.Dispose();
        }
    }

    protected override void Dispose(bool Disposing)
    {
        if (Disposing)
        {
            // The finally block makes base disposal run even if disposing the storage throws.
            try
            {
                DestroyTmpStorage();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
            base.Dispose(false);
    }
	[System.ComponentModel.Description("Gets or sets the the button selection.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[System.ComponentModel.Browsable(false)]
	public Boolean Selected
	{
		get
		{
			// Storage takes priority over the handle, so in storage mode the native value is never
			// read. With neither storage nor a handle the result is false.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Selected.Get();

			if( Get_Own_Handle() != 0 )
				return Native.TVLDVDButton.GetSelected( Get_Own_Handle() );

			return false;
		}
		set
		{
			// Setting a value with no handle creates storage, so the value survives until
			// VCL_PopulateFromStorage writes it to the native button.
			if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Selected.Set(value);
				return;
			}

			Native.TVLDVDButton.SetSelected( Get_Own_Handle(), value );
		}
	}

	[System.ComponentModel.Description("Returns the rectangle coordinates for the menu button. (Currently not implemented in Windows)")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[System.ComponentModel.Browsable(false)]
	public System.Drawing.Rectangle Rectangle
	{
		get
		{
			// The own handle is passed as it is, even when it is 0.
			return Native.TVLDVDButton.GetRectangle( Get_Own_Handle() );
		}
	}
	public Boolean Activate()
	{
		return Native.TVLDVDButton.Activate( Get_Own_Handle() );
	}

	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<System.Boolean> Selected;
	};
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

	/// <summary>
	/// Switches into storage mode; with a handle, the storage takes the native Selected value, so
	/// VCL_PopulateFromStorage can restore it.
	/// </summary>
	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
    		var _tmp_val = new __T_VCL_TMP_STORAGE__();
			int handle = Get_Own_Handle();
			// Selected is read before the storage field is assigned; otherwise the getter would
			// return the new, empty storage instead of the native value. Without a handle,
			// Selected stays unassigned.
			if( handle != 0 )
				_tmp_val.Selected.Set( Selected );

			__VCL_TMP_Storage__ = _tmp_val;
		}

		base.VCL_PopulateStorage(InvalidateHandle);
	}

	public override void VCL_PopulateFromStorage()
	{
		if( (Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null) )
		{
		    var _tmp_val = __VCL_TMP_Storage__;
			// The field is cleared before Selected is assigned. With a nonzero handle, the setter
			// then writes to the native button instead of back into storage.
			__VCL_TMP_Storage__ = null;
			if( _tmp_val.Selected.IsAssigned() )
				Selected = _tmp_val.Selected.Get();
			{ System.IDisposable _tmp_disp_val = _tmp_val as System.IDisposable; if( _tmp_disp_val != null ) _tmp_disp_val.Dispose(); }
		}

		base.VCL_PopulateFromStorage();
	}

	public override void VCL_DestroyIntStorge()
	{
		// The stored value is dropped without being written to the native side.
		if( __VCL_TMP_Storage__ != null )
		{
			{ System.IDisposable _tmp_disp_val = __VCL_TMP_Storage__ as System.IDisposable; if( _tmp_disp_val != null ) _tmp_disp_val.Dispose(); }
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}
}
}
