/*
 * Represents the main DVD menu as a container of three child objects and a set of native menu
 * commands. Buttons and DefaultLanguage are children created under this object by property name.
 * Languages is built from a native language collection handle obtained with GetVC_Languages when
 * this menu has its own handle. VCL_PopulateFromStorage rebuilds Languages once a handle exists,
 * passing the old collection as the source. The property setters replace a child with a new copy
 * rather than keeping the assigned object. Navigation calls and read-only queries pass the own
 * handle straight to the native layer.
 */
namespace Ixvotix.VideoLab
{
	/// <summary>
	/// <para>This class represents the main DVD menu and its capabilities.</para>
	/// <para>Description</para>
	/// <para>A TVLDVDMenu object encapsulates the main DVD menu.</para>
	/// </summary>
	[System.ComponentModel.Description("DVD menu class.")]
	[System.ComponentModel.ToolboxItem(false)]
	public class DVDMenu :
		VideoLab.DVDBasicItem
	{
		/// <summary>
		/// Child objects owned by this menu; each is created with this menu as its container and
		/// disposed with it.
		/// </summary>
		private DVDButtons __m_VCL_Buttons;
		private DVDDefaultMenuLanguage __m_VCL_DefaultLanguage;
		private DVDMenuLanguages __m_VCL_Languages;
		/// <summary>
		/// Languages depends on a native collection handle that exists only once this menu has a
		/// handle, so it is rebuilt here. The old collection is removed from the child list and
		/// handed to the new one as its source.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 )
			{
				Remove_VCL_Child( __m_VCL_Languages );
				__m_VCL_Languages = new DVDMenuLanguages( this,  Ixvotix.VideoLab.Native.TVLDVDMenu.GetVC_Languages( Get_Own_Handle() ), __m_VCL_Languages );
			}
			
			base.VCL_PopulateFromStorage();
		}
		
		
		/// <summary>Provides access to the menu buttons.</summary>
		[System.ComponentModel.Description("Allows access to the menu buttons.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable(true)]
		public VideoLab.DVDButtons Buttons
		{
			get
			{
				return __m_VCL_Buttons;
			}
			// The assigned object is not kept: the current child is removed and a new DVDButtons
			// named "Buttons" is built from value, so the getter afterwards returns that copy.
			set
			{
				Remove_VCL_Child( __m_VCL_Buttons );
				__m_VCL_Buttons = new Ixvotix.VideoLab.DVDButtons( this, "Buttons", value );
			}
		}

		
		/// <summary>Contains a set of properties which can be used to configure the default DVD language.</summary>
		[System.ComponentModel.Description("Specifies the default language settings.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public VideoLab.DVDDefaultMenuLanguage DefaultLanguage
		{
			get
			{
				return __m_VCL_DefaultLanguage;
			}
			// Same replace-by-copy rule as Buttons, under the name "DefaultLanguage".
			set
			{
				Remove_VCL_Child( __m_VCL_DefaultLanguage );
				__m_VCL_DefaultLanguage = new Ixvotix.VideoLab.DVDDefaultMenuLanguage( this, "DefaultLanguage", value );
			}
		}

		
		[System.ComponentModel.Description("Returns the DVD languages information.")]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		[System.ComponentModel.Browsable(false)]
		public VideoLab.DVDMenuLanguages Languages
		{
			// There is no setter; the collection is replaced only by constructors and
			// VCL_PopulateFromStorage.
			get
			{
				return __m_VCL_Languages;
			}
		}

		/// <summary>Indicates whether the player can return from a submenu. Read-only.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		[System.ComponentModel.Description("Indicates that the DVD player can return from submenu.")]
		public bool CanReturnFromSubMenu
		{
			get
			{
				// Read from the native menu on each access; nothing is cached.
				bool value = Ixvotix.VideoLab.Native.TVLDVDMenu.GetCanReturnFromSubMenu( Get_Own_Handle() );

				return value;
			}

		}

		/// <summary>Returns the set of available menus.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		[System.ComponentModel.Description("Returns the set of available menus.")]
		public VideoLab.DVDSubMenus AvailableMenus
		{
			get
			{
				// Built by the native layer from the own handle on each access.
				VideoLab.DVDSubMenus value = Ixvotix.VideoLab.Native.TVLDVDMenu.GetAvailableMenus( Get_Own_Handle() );

				return value;
			}

		}

		/// <summary>Resumes DVD-Video playback from a previously stopped point.</summary>
		public bool Resume()
		{
			// Returns the native call's result directly.
			bool value = Ixvotix.VideoLab.Native.TVLDVDMenu.Resume( Get_Own_Handle() );

			return value;
		}

		/// <summary>Calls the DVD Navigator to show the indicated menu.</summary>
		/// <returns>`TRUE` if the call succeeded</returns>
		public bool Show( VideoLab.DVDSubMenu AMenu )
		{
			// AMenu is passed through unchanged to the native Show call.
			bool value = Ixvotix.VideoLab.Native.TVLDVDMenu.Show( Get_Own_Handle(), AMenu );

			return value;
		}

		/// <summary>This method calls the DVD Navigator to Return From the Submenu.</summary>
		/// <returns>`TRUE` if the call succeeded.</returns>
		public bool ReturnFromSubmenu()
		{
			// Returns the native result; CanReturnFromSubMenu can be checked first.
			bool value = Ixvotix.VideoLab.Native.TVLDVDMenu.ReturnFromSubmenu( Get_Own_Handle() );

			return value;
		}
		
		/// <summary>
		/// Each child frees its own held settings before the base does; a child left null by a copy
		/// constructor given a null source is skipped.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( null != __m_VCL_Buttons )
				__m_VCL_Buttons.VCL_DestroyIntStorge();
			if( null != __m_VCL_DefaultLanguage )
				__m_VCL_DefaultLanguage.VCL_DestroyIntStorge();
			if( null != __m_VCL_Languages )
				__m_VCL_Languages.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Buttons and DefaultLanguage are always created; Languages is bound to the native
		/// collection when a handle exists and otherwise gets handle 0.
		/// </summary>
		public	DVDMenu( int handle ) :
			base( handle )
		{
			try
			{
				__m_VCL_Buttons = new Ixvotix.VideoLab.DVDButtons( this, "Buttons" );
				
				__m_VCL_DefaultLanguage = new Ixvotix.VideoLab.DVDDefaultMenuLanguage( this, "DefaultLanguage" );
				
				if( Get_Own_Handle() != 0 )
					__m_VCL_Languages = new DVDMenuLanguages( this, Ixvotix.VideoLab.Native.TVLDVDMenu.GetVC_Languages( Get_Own_Handle() ));
				else
					__m_VCL_Languages = new DVDMenuLanguages( this, 0 );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		/// <summary>
		/// A null source returns early, leaving all three children null. Buttons, DefaultLanguage
		/// and Languages then return null, and the null checks in VCL_DestroyIntStorge and Dispose
		/// cover this state.
		/// </summary>
		public	DVDMenu( Vcl.IVclContainer container, int handle, DVDMenu other ) :
			base( container, handle, other )
		{
			try
			{
				
				if( other == null )
					return;
					
				
				// Each child is copied from the matching child of other, so the new menu starts
				// with other's settings.
				__m_VCL_Buttons = new Ixvotix.VideoLab.DVDButtons( this, "Buttons", other.Buttons );
				
				__m_VCL_DefaultLanguage = new Ixvotix.VideoLab.DVDDefaultMenuLanguage( this, "DefaultLanguage", other.DefaultLanguage );
				
				if( Get_Own_Handle() != 0 )
					__m_VCL_Languages = new DVDMenuLanguages( this, Ixvotix.VideoLab.Native.TVLDVDMenu.GetVC_Languages( Get_Own_Handle() ), other.Languages );
				else
					__m_VCL_Languages = new DVDMenuLanguages( this, 0, other.Languages );
			}
			catch
			{
				// A failure during construction disposes the base part before the exception is
				// rethrown.
				base.Dispose( true );
				
				throw;
			}
		}
		
		public	DVDMenu( Vcl.IVclContainer container, int handle ) :
			base( container, handle )
		{
			try
			{
				__m_VCL_Buttons = new Ixvotix.VideoLab.DVDButtons( this, "Buttons" );
				
				__m_VCL_DefaultLanguage = new Ixvotix.VideoLab.DVDDefaultMenuLanguage( this, "DefaultLanguage" );
				
				if( Get_Own_Handle() != 0 )
					__m_VCL_Languages = new DVDMenuLanguages( this, Ixvotix.VideoLab.Native.TVLDVDMenu.GetVC_Languages( Get_Own_Handle() ));
				else
					__m_VCL_Languages = new DVDMenuLanguages( this, 0 );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		public	DVDMenu( Vcl.IVclContainer container, string property_name, DVDMenu other ) :
			base( container, property_name, other )
		{
			try
			{
				
				if( other == null )
					return;
					
				
				__m_VCL_Buttons = new Ixvotix.VideoLab.DVDButtons( this, "Buttons", other.Buttons );
				
				__m_VCL_DefaultLanguage = new Ixvotix.VideoLab.DVDDefaultMenuLanguage( this, "DefaultLanguage", other.DefaultLanguage );
				
				if( Get_Own_Handle() != 0 )
					__m_VCL_Languages = new DVDMenuLanguages( this, Ixvotix.VideoLab.Native.TVLDVDMenu.GetVC_Languages( Get_Own_Handle() ), other.Languages );
				else
					__m_VCL_Languages = new DVDMenuLanguages( this, 0, other.Languages );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		public	DVDMenu( Vcl.IVclContainer container, string property_name ) :
			base( container, property_name )
		{
			try
			{
				__m_VCL_Buttons = new Ixvotix.VideoLab.DVDButtons( this, "Buttons" );
				
				__m_VCL_DefaultLanguage = new Ixvotix.VideoLab.DVDDefaultMenuLanguage( this, "DefaultLanguage" );
				
				if( Get_Own_Handle() != 0 )
					__m_VCL_Languages = new DVDMenuLanguages( this, Ixvotix.VideoLab.Native.TVLDVDMenu.GetVC_Languages( Get_Own_Handle() ));
				else
					__m_VCL_Languages = new DVDMenuLanguages( this, 0 );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		/// <summary>
		/// With only a container, Languages is built from this menu alone, with no handle argument.
		/// </summary>
		public	DVDMenu( Vcl.IVclContainer container ) :
			base( container )
		{
			try
			{
				__m_VCL_Buttons = new Ixvotix.VideoLab.DVDButtons( this, "Buttons" );
				
				__m_VCL_DefaultLanguage = new Ixvotix.VideoLab.DVDDefaultMenuLanguage( this, "DefaultLanguage" );
				
				__m_VCL_Languages = new DVDMenuLanguages( this );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		/// <summary>
		/// The parameterless constructor builds the same three children as the container-only one.
		/// </summary>
		public	DVDMenu()
		{
			try
			{
				__m_VCL_Buttons = new Ixvotix.VideoLab.DVDButtons( this, "Buttons" );
				
				__m_VCL_DefaultLanguage = new Ixvotix.VideoLab.DVDDefaultMenuLanguage( this, "DefaultLanguage" );
				
				__m_VCL_Languages = new DVDMenuLanguages( this );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		/// <summary>
		/// The disposing path disposes each existing child once before the base cleanup, which runs
		/// in finally even if a child's Dispose throws.
		/// </summary>
		protected override void Dispose( bool x )
		{
			if( !x )
			{
				base.Dispose( false );
				return;
			}
			
			try
			{
				if( ! m_IsDisposed )
				{    
					if( null != __m_VCL_Buttons )
						__m_VCL_Buttons.Dispose();
					if( null != __m_VCL_DefaultLanguage )
						__m_VCL_DefaultLanguage.Dispose();
					if( null != __m_VCL_Languages )
						__m_VCL_Languages.Dispose();
				}
			}
			finally
			{
				base.Dispose( true );
			}
		}
	}
}
