// Stand-in for the Vcl bridge's collections: VclCollectionProperty<T> of VclCollectionItem, and
// the design-time editor of such collections. The items of a collection are the items of its
// native object; while that does not exist yet, the items keep their settings in their storage.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace Vcl
{
	public class VclCollectionItem : VclProperty
	{
		public VclCollectionItem()
		{
		}

		public VclCollectionItem( int handle ) : base( handle )
		{
		}

		public VclCollectionItem( IVclContainer container ) : base( container, 0 )
		{
		}

		public VclCollectionItem( IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public VclCollectionItem( IVclContainer container, int handle, VclCollectionItem other ) : base( container, handle )
		{
		}

		public VclCollectionItem( IVclContainer container, string property_name ) : base( container, 0 )
		{
		}

		public VclCollectionItem( IVclContainer container, string property_name, VclCollectionItem other ) : base( container, 0 )
		{
		}

		/// <summary>
		/// An item's native object is its own, never its container's.
		/// </summary>
		protected override bool Get_Uses_Container_Handle()
		{
			return false;
		}

		/// <summary>
		/// Called when the item is bound to a native item; the items rebuild their children here.
		/// </summary>
		public virtual void VCLUpdate()
		{
		}
	}

	public abstract class VclCollectionProperty<T> : VclProperty where T : VclCollectionItem
	{
		readonly List<T> m_Items = new List<T>();

		protected abstract T CreateInstance( IVclContainer container, string property_name, T other );
		protected abstract T CreateInstance( int CollectionItem );
		protected abstract T CreateInstance();

		protected VclCollectionProperty()
		{
		}

		protected VclCollectionProperty( int handle ) : base( handle )
		{
		}

		protected VclCollectionProperty( IVclContainer container ) : base( container )
		{
		}

		protected VclCollectionProperty( IVclContainer container, int handle ) : base( container, handle )
		{
		}

		protected VclCollectionProperty( IVclContainer container, int handle, VclCollectionProperty<T> other ) : base( container, handle )
		{
			CopyItems( other );
		}

		protected VclCollectionProperty( IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		protected VclCollectionProperty( IVclContainer container, string property_name, VclCollectionProperty<T> other ) : base( container, property_name )
		{
			CopyItems( other );
		}

		void CopyItems( VclCollectionProperty<T> other )
		{
			if( other != null )
				foreach( T Item in other.List )
					Add( CreateInstance( this, null, Item ) );
		}

		/// <summary>
		/// Items are kept on the managed side while there is no native object.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return Get_Own_Handle() == 0;
		}

		/// <summary>
		/// The items, read back from the native object when it holds items this side does not know.
		/// </summary>
		public List<T> List
		{
			get
			{
				int Handle = Get_Own_Handle();
				if( Handle != 0 )
				{
					int[] Native = Vcl.Native.Access.VCL_GetCollectionItems( Handle );
					if( Native.Length != m_Items.Count )
					{
						List<T> Known = new List<T>( m_Items );
						m_Items.Clear();
						foreach( int ItemHandle in Native )
						{
							T Item = Known.Find( i => i.Get_Own_Handle() == ItemHandle );
							m_Items.Add( Item ?? CreateInstance( ItemHandle ) );
						}
					}
				}

				return m_Items;
			}
		}

		public int Count
		{
			get { return List.Count; }
		}

		public T this[ int index ]
		{
			get { return GetItem( index ); }
			set { SetItem( index, value ); }
		}

		protected T GetItem( int index )
		{
			return List[ index ];
		}

		protected void SetItem( int index, T value )
		{
			Remove( index );
			Insert( index, value );
		}

		/// <summary>
		/// Binds the item to a new native item of this collection and replays its settings there.
		/// </summary>
		void Bind( T aItem, int aIndex )
		{
			int Handle = Get_Own_Handle();
			if( Handle == 0 || aItem.Get_Own_Handle() != 0 )
				return;

			aItem.Attach_VCL_Handle( Vcl.Native.Access.VCL_AddCollectionItem( Handle, aIndex ) );
			aItem.VCL_PopulateFromStorage();
		}

		public void Insert( int index, T value )
		{
			List<T> Items = List;
			Items.Insert( index, value );
			Bind( value, index );
		}

		public void Add( T value )
		{
			Insert( List.Count, value );
		}

		public T Add()
		{
			T Item = CreateInstance();
			Add( Item );
			return Item;
		}

		protected T IntAdd()
		{
			return Add();
		}

		public virtual void Add( int count )
		{
			for( int i = 0; i < count; ++i )
				Add();
		}

		public void AddRange( T[] value )
		{
			foreach( T Item in value )
				Add( Item );
		}

		public void Remove( int index )
		{
			T Item = List[ index ];
			m_Items.RemoveAt( index );
			if( Get_Own_Handle() != 0 && Item.Get_Own_Handle() != 0 )
				Vcl.Native.Access.VCL_RemoveCollectionItem( Get_Own_Handle(), Item.Get_Own_Handle() );
		}

		public void Remove( T value )
		{
			int Index = List.IndexOf( value );
			if( Index >= 0 )
				Remove( Index );
		}

		/// <summary>
		/// The items kept on the managed side go to the native object now that it exists.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			for( int i = 0; i < m_Items.Count; ++i )
				Bind( m_Items[ i ], i );

			base.VCL_PopulateFromStorage();
		}

		public override void VCL_DestroyIntStorge()
		{
			foreach( T Item in m_Items )
				Item.VCL_DestroyIntStorge();

			base.VCL_DestroyIntStorge();
		}
	}

	/// <summary>
	/// The design-time editor of a collection property; nothing runs it outside a designer.
	/// </summary>
	public class VCLCustomCollectionEditor<TCollection, TItem> : CollectionEditor
	{
		public VCLCustomCollectionEditor( Type type ) : base( type )
		{
		}

		protected override Type CreateCollectionItemType()
		{
			return typeof( TItem );
		}
	}
}
