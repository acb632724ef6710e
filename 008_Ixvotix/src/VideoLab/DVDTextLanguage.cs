/*
 * Wraps a native DVD text language handle: it reads the language ID from the native side and owns
 * a DVDStrings list of its strings. Constructors with a nonzero own handle bind the list to the
 * native strings handle from Native.TVLDVDTextLanguage.GetStrings, and otherwise to 0. Copy
 * constructors also pass the source's Strings as initial contents. When a handle exists later,
 * VCL_PopulateFromStorage rebuilds the list on the native strings, carrying the old list over.
 * Dispose disposes the list before the base object.
 */
using System;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Security;

namespace Ixvotix.VideoLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("DVD text language class.")]
public class DVDTextLanguage : DVDBasicItem
{
	public DVDTextLanguage( Int32 handle ):
		base( handle )
	{
	    // If building the list throws, normalExit stays false and the base object is disposed, so
	    // no partly built item survives.
	    bool normalExit = false;
	    try
	    {
			if( Get_Own_Handle() != 0 )
				__m_VCL_Strings = new DVDStrings(this, Native.TVLDVDTextLanguage.GetStrings(Get_Own_Handle()));
			else
				__m_VCL_Strings = new DVDStrings(this, 0);

				normalExit = true;
			}
    		finally
	    {
	        if( !normalExit )
	            base.Dispose(true);
	    }
	}

	public DVDTextLanguage( Vcl.IVclContainer container, Int32 handle, DVDTextLanguage other ) :
		base(container, handle, other)
	{
	    bool normalExit = false;
	    try
	    {
	        // With a null source a list without initial contents is created before returning.
	        if (other == null)
	        {
				if( Get_Own_Handle() != 0 )
					__m_VCL_Strings = new DVDStrings(this, Native.TVLDVDTextLanguage.GetStrings(Get_Own_Handle()));
				else
					__m_VCL_Strings = new DVDStrings(this, 0);
	            normalExit = true;
	            return;
	        }

			// The new list is seeded from other.Strings and bound to the native strings only when
			// this item has its own handle.
			if( Get_Own_Handle() != 0 )
				__m_VCL_Strings = new DVDStrings(this, Native.TVLDVDTextLanguage.GetStrings(Get_Own_Handle()), other.Strings);
			else
				__m_VCL_Strings = new DVDStrings(this, 0, other.Strings);

				normalExit = true;
			}
    		finally
	    {
	        if( !normalExit )
	            base.Dispose(true);
	    }
	}

	public DVDTextLanguage( Vcl.IVclContainer container, Int32 handle )
		: base(container, handle)
	{
	    bool normalExit = false;
	    try
	    {
			// Unlike the button, the constructors here do not consult container storage. The
			// list's binding depends only on whether the own handle is nonzero.
			if( Get_Own_Handle() != 0 )
				__m_VCL_Strings = new DVDStrings(this, Native.TVLDVDTextLanguage.GetStrings(Get_Own_Handle()));
			else
				__m_VCL_Strings = new DVDStrings(this, 0);

				normalExit = true;
			}
    		finally
	    {
	        if( !normalExit )
	            base.Dispose(true);
	    }
	}

	public DVDTextLanguage( Vcl.IVclContainer container, String property_name, DVDTextLanguage other ) :
		base(container, property_name, other)
	{
	    bool normalExit = false;
	    try
	    {
	        if (other == null)
	        {
				if( Get_Own_Handle() != 0 )
					__m_VCL_Strings = new DVDStrings(this, Native.TVLDVDTextLanguage.GetStrings(Get_Own_Handle()));
				else
					__m_VCL_Strings = new DVDStrings(this, 0);
	            normalExit = true;
	            return;
	        }

			if( Get_Own_Handle() != 0 )
				__m_VCL_Strings = new DVDStrings(this, Native.TVLDVDTextLanguage.GetStrings(Get_Own_Handle()), other.Strings);
			else
				__m_VCL_Strings = new DVDStrings(this, 0, other.Strings);

				normalExit = true;
			}
    		finally
	    {
	        if( !normalExit )
	            base.Dispose(true);
	    }
	}

	public DVDTextLanguage( Vcl.IVclContainer container, String property_name )
		: base(container, property_name)
	{
	    bool normalExit = false;
	    try
	    {
			if( Get_Own_Handle() != 0 )
				__m_VCL_Strings = new DVDStrings(this, Native.TVLDVDTextLanguage.GetStrings(Get_Own_Handle()));
			else
				__m_VCL_Strings = new DVDStrings(this, 0);

				normalExit = true;
			}
    		finally
	    {
	        if( !normalExit )
	            base.Dispose(true);
	    }
	}

	public DVDTextLanguage( Vcl.IVclContainer container )
		: base(container)
	{
	    bool normalExit = false;
	    try
	    {
	        // The container-only and parameterless constructors use the DVDStrings overload that
	        // takes no handle argument.
	        __m_VCL_Strings = new DVDStrings(this);

				normalExit = true;
			}
    		finally
	    {
	        if( !normalExit )
	            base.Dispose(true);
	    }
	}

	public DVDTextLanguage()
	{
	    bool normalExit = false;
	    try
	    {
	        __m_VCL_Strings = new DVDStrings(this);

				normalExit = true;
			}
    		finally
	    {
	        if( !normalExit )
	            base.Dispose(true);
	    }
	}

    protected override void Dispose(bool Disposing)
    {
        if (!Disposing)
        {
            base.Dispose(false);
            return;
        }

        try
        {
            // An already disposed item skips disposing the list but still reaches base.Dispose
            // through the finally block.
            if (this.m_IsDisposed)
                return;

            {System.IDisposable disposableStrings = __m_VCL_Strings; if (disposableStrings != null) disposableStrings.Dispose();}
        }
        finally
        {
            base.Dispose(true);
        }
    }
	private DVDStrings __m_VCL_Strings;
	[System.ComponentModel.Description("Returns the text language strings.")]
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public DVDStrings Strings
	{
		get{ return __m_VCL_Strings; }
	}
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[System.ComponentModel.Description("Returns the text language ID.")]
	[System.ComponentModel.Browsable(false)]
	public UInt32 Language
	{
		get
		{
			// There is no handle check: the own handle is passed even when it is 0.
			return Native.TVLDVDTextLanguage.GetLanguage( Get_Own_Handle() );
		}
	}

	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
		   // The old list is removed from the child list before being replaced. It is then passed
		   // to the new DVDStrings as the source of its contents.
		   Remove_VCL_Child(__m_VCL_Strings);
			__m_VCL_Strings = new DVDStrings(this, Native.TVLDVDTextLanguage.GetStrings(Get_Own_Handle()), __m_VCL_Strings);
		}

		base.VCL_PopulateFromStorage();
	}

	public override void VCL_DestroyIntStorge()
	{
		  // Assumes __m_VCL_Strings is set; every constructor assigns it.
		  __m_VCL_Strings.VCL_DestroyIntStorge();

		// The list's storage is destroyed before the base item's own.
		base.VCL_DestroyIntStorge();
	}
}
}
