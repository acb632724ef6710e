/*
 * Wraps DVD menu language settings as components. DVDDefaultMenuLanguage adds nothing to
 * DVDDefaultLanguage and only forwards its constructors. DVDMenuLanguages is a read-only list
 * whose count and items come from Native.TVLDVDMenuLanguages through the object's own handle on
 * every access, so no copy is kept in managed code.
 */
using System;

namespace Ixvotix.VideoLab
{
	[System.ComponentModel.ToolboxItem( false )]
	[System.ComponentModel.Description( "DVD default menu language settings class." )]
	public class DVDDefaultMenuLanguage : DVDDefaultLanguage
	{
		public override void VCL_DestroyIntStorge() { base.VCL_DestroyIntStorge(); }

		public DVDDefaultMenuLanguage( int handle ) : base( handle ) {}

		/// <summary>
		/// The cast makes the call pick the base constructor that takes a DVDDefaultLanguage.
		/// </summary>
		public DVDDefaultMenuLanguage( Vcl.IVclContainer container, int handle, DVDDefaultMenuLanguage other ) : base( container, handle, (DVDDefaultLanguage)other ) {}

		public DVDDefaultMenuLanguage( Vcl.IVclContainer container, int handle ) : base( container, handle ) {}

		public DVDDefaultMenuLanguage( Vcl.IVclContainer container, string property_name, DVDDefaultMenuLanguage other ) : base( container, property_name, (DVDDefaultLanguage)other ) {}

		public DVDDefaultMenuLanguage( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) {}

		public DVDDefaultMenuLanguage( Vcl.IVclContainer container ) : base( container ) {}
		public DVDDefaultMenuLanguage() : base()  {}
	}
	
	[System.ComponentModel.ToolboxItem( false )]
	[System.ComponentModel.Description( "List of menu languages class." )]
	public class DVDMenuLanguages : DVDBasicItem
	{
		/// <summary>
		/// IndexerName exposes the indexer as Items to other .NET languages, and Browsable plus
		/// Hidden keep it out of the property grid and designer serialization.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[System.ComponentModel.Description( "Returns individual language ID from the list." )]
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public uint this[int Index]
		{
			get 
			{
				// Each read goes to native code with the current handle, and Index is passed
				// through with no bounds check in this method.
				uint x = Native.TVLDVDMenuLanguages.GetItem( Get_Own_Handle(), Index );
				return x;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		[System.ComponentModel.Description( "Returns the count of menu languages." )]
		[System.ComponentModel.Browsable( false )]
		public int Count
		{
			get 
			{
				// The count is fetched live, so a loop testing Count calls native code on every
				// pass.
				int x = Native.TVLDVDMenuLanguages.GetCount( Get_Own_Handle() );
				return x;
			}
		}

		public override void VCL_DestroyIntStorge() { base.VCL_DestroyIntStorge(); }

		public DVDMenuLanguages( int handle ) : base( handle ) {}

		public DVDMenuLanguages( Vcl.IVclContainer container, int handle, DVDMenuLanguages other ) : base( container, handle, (DVDBasicItem)other ) {}

		public DVDMenuLanguages( Vcl.IVclContainer container, int handle ) : base( container, handle ) {}

		public DVDMenuLanguages( Vcl.IVclContainer container, string property_name, DVDMenuLanguages other ) : base( container, property_name, (DVDBasicItem)other ) {}

		public DVDMenuLanguages( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) {}

		public DVDMenuLanguages( Vcl.IVclContainer container ) : base( container ) {}
		public DVDMenuLanguages() : base()  {}
		/// <summary>
		/// This method is empty, so disposing only runs the base cleanup.
		/// </summary>
		void ReleaseResources() {}
		
		protected override void Dispose( bool disposing )
		{
			// The finally makes base.Dispose(true) run even if ReleaseResources throws, and the
			// false path skips that managed release.
			if( disposing )
				try { ReleaseResources(); }
				finally { base.Dispose( true ); }
			else	
				base.Dispose( false );
		}
	}
}
