// Stand-in for the Vcl component bridge the wrappers derive from (VclComponent, VclProperty,
// VclTmpStorage<T>, IVclContainer, ...). It is not part of this project: only the members the
// wrappers call are here, with the behaviour they expect of them.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Vcl
{
	/// <summary>
	/// What a property object asks of the object that holds it.
	/// </summary>
	public interface IVclContainer
	{
		bool Get_Has_Storage();
		int Get_Own_Handle();
		int Get_VCL_Handle();
		void Add_VCL_Child( VclProperty aChild );
		void Remove_VCL_Child( VclProperty aChild );
	}

	/// <summary>
	/// One setting kept while there is no native object, and whether it was ever set.
	/// </summary>
	public struct VclTmpStorage<T>
	{
		T m_Value;
		bool m_Assigned;

		public void Set( T aValue )
		{
			m_Value = aValue;
			m_Assigned = true;
		}

		public T Get()
		{
			return m_Value;
		}

		public bool IsAssigned()
		{
			return m_Assigned;
		}
	}

	/// <summary>
	/// Base of the component wrappers. Settings made before the native object exists go to the
	/// wrapper's storage; when the object opens, the storage is replayed onto it and the pins
	/// register.
	/// </summary>
	[DesignerCategory( "Component" )]
	public class VclComponent : Component, ISupportInitialize, IVclContainer
	{
		protected int m_InUpdate;
		protected bool m_FromDesignMode;
		protected bool m_IsDisposed;

		IComponent m_Root;
		int m_Handle;
		string m_ClassName;
		bool m_Pending;
		readonly List<VclProperty> m_Children = new List<VclProperty>();

		public VclComponent( IComponent root, bool FormInitSection, bool Reserved )
		{
			m_Root = root;
		}

		public VclComponent( bool FormInitSection )
		{
		}

		public VclComponent( IContainer container )
		{
			if( container != null )
				container.Add( this );
		}

		public VclComponent( IComponent root )
		{
			m_Root = root;
		}

		public VclComponent( int x )
		{
		}

		public VclComponent()
		{
		}

		/// <summary>
		/// The form (or other root) the component was made with; pin names resolve against it.
		/// </summary>
		public IComponent Get_Root()
		{
			return m_Root;
		}

		public virtual bool Get_Has_Storage()
		{
			return false;
		}

		public int Get_Own_Handle()
		{
			return m_Handle;
		}

		public int Get_VCL_Handle()
		{
			return m_Handle;
		}

		/// <summary>
		/// The streamed state kept for the native object.
		/// </summary>
		protected VclBinaryData fBinaryData;

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual VclBinaryData InternalData
		{
			get { return fBinaryData; }
			set
			{
				fBinaryData = value;
				if( fBinaryData != null )
					fBinaryData.SetOwner( this );
			}
		}

		protected void OpenVcl( string aClassName, bool FormInitSection )
		{
			OpenVcl( aClassName, FormInitSection, true );
		}

		/// <summary>
		/// Opens the native object of the given class. In form initialisation it opens at EndInit,
		/// where the stored settings are replayed onto it and the pins register. Otherwise it opens
		/// at once, while the wrapper is still being built and has stored nothing yet; with
		/// aComplete it is then ready to run at once (a player starts playing).
		/// </summary>
		protected void OpenVcl( string aClassName, bool FormInitSection, bool aComplete )
		{
			if( m_Handle != 0 )
				return;

			m_ClassName = aClassName;
			if( FormInitSection )
			{
				m_Pending = true;
				return;
			}

			m_Handle = Native.Access.VCL_CreateObject( aClassName, this, m_Root );
			if( aComplete )
				Native.Access.VCL_Loaded( m_Handle );
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			if( !m_Pending || m_IsDisposed )
				return;

			m_Pending = false;
			m_Handle = Native.Access.VCL_CreateObject( m_ClassName, this, m_Root );
			VCL_PopulateFromStorage();
			_VCL_RegisterPins();
			Native.Access.VCL_Loaded( m_Handle );
		}

		public virtual void MakeVCLInstance( bool FromAddRange )
		{
		}

		public virtual void VCL_PopulateStorage( bool InvalidateHandle )
		{
			foreach( VclProperty Child in m_Children.ToArray() )
				Child.VCL_PopulateStorage( InvalidateHandle );
		}

		public virtual void VCL_PopulateFromStorage()
		{
			if( InternalData != null && Get_Own_Handle() != 0 )
				InternalData.LoadInto( Get_Own_Handle() );

			foreach( VclProperty Child in m_Children.ToArray() )
				Child.VCL_PopulateFromStorage();
		}

		public virtual void VCL_DestroyIntStorge()
		{
		}

		public virtual void _VCL_RegisterPins()
		{
		}

		public virtual void _VCL_UnRegisterPins()
		{
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection )
		{
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
		}

		public void Add_VCL_Child( VclProperty aChild )
		{
			if( aChild != null && !m_Children.Contains( aChild ) )
				m_Children.Add( aChild );
		}

		public void Remove_VCL_Child( VclProperty aChild )
		{
			m_Children.Remove( aChild );
		}

		/// <summary>
		/// The form the wrappers call with a child cast to its container interface.
		/// </summary>
		public void Remove_VCL_Child( IVclContainer aChild )
		{
			Remove_VCL_Child( aChild as VclProperty );
		}

		protected override void Dispose( bool disposing )
		{
			if( !m_IsDisposed )
			{
				if( disposing )
					_VCL_UnRegisterPins();

				if( m_Handle != 0 )
					Native.Access.VCL_DestroyObject( m_Handle );

				m_Handle = 0;
				m_Pending = false;
				m_IsDisposed = true;
			}

			base.Dispose( disposing );
		}
	}

	/// <summary>
	/// Base of the property objects. Its native object is the sub-object of the given name of the
	/// container's native object, once that exists.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class VclProperty : IVclContainer, IDisposable
	{
		protected bool m_IsDisposed;

		IVclContainer m_Container;
		string m_PropertyName;
		int m_Handle;
		readonly List<VclProperty> m_Children = new List<VclProperty>();

		public VclProperty()
		{
		}

		public VclProperty( int handle )
		{
			m_Handle = handle;
		}

		public VclProperty( IVclContainer container )
		{
			Attach( container );
		}

		public VclProperty( IVclContainer container, int handle )
		{
			m_Handle = handle;
			Attach( container );
		}

		public VclProperty( IVclContainer container, int handle, VclProperty other ) : this( container, handle )
		{
		}

		public VclProperty( IVclContainer container, string property_name )
		{
			m_PropertyName = property_name;
			Attach( container );
		}

		public VclProperty( IVclContainer container, string property_name, VclProperty other ) : this( container, property_name )
		{
		}

		void Attach( IVclContainer container )
		{
			m_Container = container;
			if( container != null )
				container.Add_VCL_Child( this );
		}

		public virtual bool Get_Has_Storage()
		{
			return false;
		}

		/// <summary>
		/// Without a name of its own a property object is its container's native object, unless
		/// it says otherwise.
		/// </summary>
		protected virtual bool Get_Uses_Container_Handle()
		{
			return true;
		}

		/// <summary>
		/// Binds the object to a native object made for it after it was built.
		/// </summary>
		internal void Attach_VCL_Handle( int aHandle )
		{
			m_Handle = aHandle;
		}

		public int Get_Own_Handle()
		{
			if( m_Handle != 0 || m_Container == null || ( m_PropertyName == null && !Get_Uses_Container_Handle() ) )
				return m_Handle;

			int ContainerHandle = m_Container.Get_Own_Handle();
			if( ContainerHandle == 0 || m_PropertyName == null )
				return ContainerHandle;

			return Native.Access.VCL_GetObjectProperty( ContainerHandle, m_PropertyName );
		}

		public int Get_VCL_Handle()
		{
			return Get_Own_Handle();
		}

		/// <summary>
		/// The streamed state kept for the native object.
		/// </summary>
		protected VclBinaryData fBinaryData;

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual VclBinaryData InternalData
		{
			get { return fBinaryData; }
			set
			{
				fBinaryData = value;
				if( fBinaryData != null )
					fBinaryData.SetOwner( this );
			}
		}

		public virtual void VCL_PopulateStorage( bool InvalidateHandle )
		{
			foreach( VclProperty Child in m_Children.ToArray() )
				Child.VCL_PopulateStorage( InvalidateHandle );
		}

		public virtual void VCL_PopulateFromStorage()
		{
			if( InternalData != null && Get_Own_Handle() != 0 )
				InternalData.LoadInto( Get_Own_Handle() );

			foreach( VclProperty Child in m_Children.ToArray() )
				Child.VCL_PopulateFromStorage();
		}

		public virtual void VCL_DestroyIntStorge()
		{
		}

		public void Add_VCL_Child( VclProperty aChild )
		{
			if( aChild != null && !m_Children.Contains( aChild ) )
				m_Children.Add( aChild );
		}

		public void Remove_VCL_Child( VclProperty aChild )
		{
			m_Children.Remove( aChild );
		}

		protected virtual void Dispose( bool disposing )
		{
			if( m_IsDisposed )
				return;

			if( disposing && m_Container != null )
				m_Container.Remove_VCL_Child( this );

			m_IsDisposed = true;
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}

	/// <summary>
	/// The streamed state of a native object, as the designer keeps it: here plain text, one
	/// "Name=Value" setting a line ("Child.Name=Value" for a sub-object). It is loaded into its
	/// owner's native object once that exists.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( VclBinaryDataConverter ) )]
	public class VclBinaryData
	{
		readonly string m_Text;

		public VclBinaryData( string aText )
		{
			m_Text = aText ?? "";
		}

		public void SetOwner( IVclContainer aOwner )
		{
			if( aOwner != null && aOwner.Get_Own_Handle() != 0 )
				LoadInto( aOwner.Get_Own_Handle() );
		}

		public void LoadInto( int aHandle )
		{
			Native.Access.VCL_LoadBinaryData( aHandle, m_Text );
		}

		public override string ToString()
		{
			return m_Text;
		}
	}

	public class VclBinaryDataConverter : TypeConverter
	{
		public override bool CanConvertFrom( ITypeDescriptorContext context, Type sourceType )
		{
			return sourceType == typeof( string ) || base.CanConvertFrom( context, sourceType );
		}

		public override object ConvertFrom( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value )
		{
			string Text = value as string;
			return Text != null ? new VclBinaryData( Text ) : base.ConvertFrom( context, culture, value );
		}
	}

	/// <summary>
	/// Shows a component wrapper as an expandable object in a property grid.
	/// </summary>
	public class VCLCopmonentConverter : ExpandableObjectConverter
	{
	}

	/// <summary>
	/// The design-time editor of alpha colours; nothing runs it outside a designer.
	/// </summary>
	public class VclAlphaColorEditor : System.Drawing.Design.UITypeEditor
	{
	}
}
