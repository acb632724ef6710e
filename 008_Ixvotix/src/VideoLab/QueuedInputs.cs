/*
 * Provides a typed collection of QueuedInputItem on top of VclCollectionProperty. The three
 * CreateInstance overrides decide which item constructor the base uses: a copy by property name, a
 * wrap of an existing handle, or a fresh buffered item. The remaining members forward to the base
 * with QueuedInputItem types.
 */
namespace Ixvotix.VideoLab
{
    [System.ComponentModel.Editor( typeof( Ixvotix.VideoLab.QueuedInputsCollectionEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    public class QueuedInputs : Vcl.VclCollectionProperty<Ixvotix.VideoLab.QueuedInputItem>
    {
        /// <summary>
        /// Used when the base copies an item; other may be null, in which case the item starts with
        /// default Queuing settings.
        /// </summary>
        protected override Ixvotix.VideoLab.QueuedInputItem CreateInstance(Vcl.IVclContainer container, System.String property_name, Ixvotix.VideoLab.QueuedInputItem other)
        {
            return new Ixvotix.VideoLab.QueuedInputItem(container, property_name, other);
        }

        /// <summary>
        /// The int is an existing native collection item handle, so the item reads and writes the
        /// native side directly.
        /// </summary>
        protected override Ixvotix.VideoLab.QueuedInputItem CreateInstance(int CollectionItem)
        {
            return new Ixvotix.VideoLab.QueuedInputItem(CollectionItem);
        }

        /// <summary>
        /// Produces an item with no handle that buffers all property values in local storage.
        /// </summary>
        protected override Ixvotix.VideoLab.QueuedInputItem CreateInstance()
        {
            return new Ixvotix.VideoLab.QueuedInputItem();
        }


        /// <summary>
        /// Hides the base indexer to return and accept QueuedInputItem instead of the base element
        /// type.
        /// </summary>
        public new Ixvotix.VideoLab.QueuedInputItem this[int index]
        {
            get {return base.GetItem(index); }
            set {base.SetItem(index, value); }
        }



        /// <summary>
        /// Internal typed wrapper over base.IntAdd, not reachable outside the assembly.
        /// </summary>
        new internal Ixvotix.VideoLab.QueuedInputItem IntAdd()
        {
            return base.IntAdd();
        }



        public void Insert(int index, Ixvotix.VideoLab.QueuedInputItem value)
        {
            base.Insert(index, value);
        }



        public void Add(Ixvotix.VideoLab.QueuedInputItem value)
        {
            base.Add(value);
        }



        public new QueuedInputItem Add()
        {
            return base.Add();
        }

        public override void Add(int count)
        {
            base.Add(count);
        }



        public void AddRange(Ixvotix.VideoLab.QueuedInputItem[] value)
        {
            base.AddRange(value);
        }


        
        public void Remove(int index)
        {
            base.Remove(index);
        }



        public void Remove(Ixvotix.VideoLab.QueuedInputItem value)
        {
            base.Remove(value);
        }



        public int IndexOf(Ixvotix.VideoLab.QueuedInputItem value)
        {
            // Searches the base List directly rather than a base IndexOf method.
            return base.List.IndexOf(value);
        }


        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

		/// <summary>
		/// Every constructor forwards to the matching base constructor without adding state.
		/// </summary>
		public QueuedInputs(int handle) : base(handle)
		{
		}

		public QueuedInputs(Vcl.IVclContainer container, int handle, QueuedInputs other) : base(container, handle, other)
		{
		}

		public QueuedInputs(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
		}

		public QueuedInputs(Vcl.IVclContainer container, System.String property_name, QueuedInputs other) : base(container, property_name, other)
		{
		}

		public QueuedInputs(Vcl.IVclContainer container, System.String property_name) : base(container, property_name)
		{
		}

		public QueuedInputs(Vcl.IVclContainer container) : base(container)
		{
		}

		public QueuedInputs()
		{
		}
    }
}
