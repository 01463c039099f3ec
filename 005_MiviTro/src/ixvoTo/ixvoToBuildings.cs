using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms.Design;
using MiviTro.Professional.vdObjects;
using MiviTro.Serialize;

namespace ixvoTo
{
    [Guid("E5D4DB89-44E9-4A40-8FFD-3F534AD583E3")]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IvdIFCBuildings))]
    [TypeConverter(typeof(CollectionTypeConverter))]
    public sealed class ixvoToBuildings : ixvoToBaseObject, IvdIFCBuildings
    {
        #region Serialization
        /// <summary>
        /// Call this method to serialize the current ixvoToBuildings object
        /// </summary>
        /// <param name="serializer">Parameter defines the Serializer object</param>
        public override void Serialize(MiviTro.Serialize.Serializer serializer)
        {
            base.Serialize(serializer);
            mitems.Serialize(serializer);
        }
        /// <summary>
        /// Call this method to de-serialize the current ixvoToBuildings object
        /// </summary>
        /// <param name="deserializer">Parameter defines the DeSerializer object</param>
        /// <param name="fieldname">Parameter defines the fieldname</param>
        /// <param name="value">Parameter defines the value of the field</param>
        public override bool DeSerialize(MiviTro.Serialize.DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value))
                return true;
            // All fields the base does not handle are passed to the item table.
            if (mitems.DeSerialize(deserializer, fieldname, value))
                return true;
            else  
                return false;
        }
        #endregion
        #region Members
        /// <summary>
        /// Gets a copy of the current collection.
        /// </summary>
        public override object Clone()
        {
            ixvoToBuildings retVal = new ixvoToBuildings();
            retVal.mitems = new vdNamedTable<ixvoToBuilding>();
            foreach (ixvoToBuilding item in this.mitems)
            {
                // Items are cloned deeply, but the copy has no owner and no active building.
                retVal.mitems.Add(item.Clone() as ixvoToBuilding);
            }
            return retVal;
        }

        internal override bool SetIFCDocument(ixvoToDocument ifcdocument)
        {
            if (!base.SetIFCDocument(ifcdocument))
                return false;
            foreach (ixvoToBuilding item in this)
            {
                item.SetIFCDocument(ifcdocument);
            }
            return true;
        }
        public override string ToString()
        {
            return string.Format("{0} items",Count);
        }
        /// <summary>
        /// Gets or sets an internal value that defines the active ixvoToBuilding object.
        /// </summary>
        public ixvoToBuilding Active
        {
            get
            {
                // If no building is active, or the active one no longer belongs here, the last
                // item is used. An empty collection first gets a new building.
                if (mActive == null || mActive.Owner != this)
                {
                    if (Count == 0)
                        Add(new ixvoToBuilding());
                    mActive = this[Count - 1];
                }
                // Reading Active clears its deleted flag.
                mActive.Deleted = false;
                return mActive;
            }
            set
            {
                // Values that are null, deleted or owned by another collection are ignored without
                // any error.
                if (value != null && value.Owner == this && !value.Deleted)
                    mActive = value;
            }
        }
        public override void Dispose()
        {
            base.Dispose();
            this.InternalSetOwner(null);
        }
        #endregion

        #region IEnumerable Members
        #region Fields
        vdNamedTable<ixvoToBuilding> mitems = new vdNamedTable<ixvoToBuilding>();
        ixvoToBuilding mActive = null;
        #endregion
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public ixvoToBuildings()
        {
        }
        #endregion
        /// <summary>
        /// Index property
        /// </summary>
        /// <param name="index">parameter defines the index</param>
        /// <returns>ixvoToBuilding element</returns>
        public ixvoToBuilding this[int index]
        {
            get
            {
                return mitems[index];
            }
        }
        /// <summary>
        /// Gets the number of ixvoToBuilding items in the collection
        /// </summary>
        public int Count
        {
            get
            {
                return mitems.Count;
            }
        }

        /// <summary>
        /// Call this method to add an ixvoToBuilding in the collection
        /// </summary>
        /// <param name="obj">parameter defines the ixvoToBuilding to add</param>
        /// <returns>succedure's status</returns>
        public bool Add(ixvoToBuilding obj)
        {
            // Ownership is only set when the table accepts the item, for example when the name is
            // not a duplicate.
            bool bres = mitems.Add(obj);
            if (bres)
                obj.InternalSetOwner(this);
            return bres;
        }
        /// <summary>
        /// Call this method to add an ixvoToBuilding in the collection
        /// </summary>
        /// <param name="name">Parameter defines the name of the ixvoToBuilding to add</param>
        /// <returns>succedure's status</returns>
        public ixvoToBuilding Add(String name)
        {
            ixvoToBuilding buil = mitems.Add(name);
            if (buil != null)
            {
                buil.InternalSetOwner(this);
                // Adding by name also makes the new building active, but adding an object does
                // not.
                Active = buil;
            }
            return buil;
        }


        /// <summary>
        /// Call this method to search for a named object in the table
        /// </summary>
        /// <param name="name">Parameter defines the name of the ixvoToBuilding search for</param>
        public ixvoToBuilding FindName(string name)
        {
            return mitems.FindName(name);
        }

        /// <summary>
        /// Call this method to change an items name in the collection
        /// </summary>
        /// <param name="obj">parameter defines the ixvoToBuilding to check</param>
        /// <param name="newName">parameter defines the new name</param>
        /// <returns>succedure's status</returns>
        bool IvdNamedTable<ixvoToBuilding>.Rename(ixvoToBuilding obj, string newName)
        {
            return mitems.Rename(obj, newName);
        }
        #endregion

        protected override void OnOwnerChanged()
        {
            base.OnOwnerChanged();
            if (Owner == null) return;
        }

        #region IvdOrderedDictionary Members

        public override void InternalSetOwner(vdBaseObject owner)
        {
            base.InternalSetOwner(owner);
            // Passing null detaches every building, then clears the table and the active building.
            vdBaseObject edc = owner == null ? null : this;
            for (int i = 0; i < Count; i++)
            {
                this[i].InternalSetOwner(edc);
            }
            if (owner == null)
            {
                mActive = null;
                mitems.Clear();
            }
        }

        #endregion

        #region IvdOrderedDictionary Members

        protected override void OnDocumentSelected(vdDocument document)
        {
            base.OnDocumentSelected(document);
            for (int i = 0; i < Count; i++)
            {
                this[i].SetUnRegisterDocument(document);
                // Buildings are registered only when this collection itself is registered in the
                // document.
                if (IsDocumentRegister)
                    this[i].Register();
            }
        }

        #endregion

        public System.Collections.IEnumerator GetEnumerator()
        {
            return mitems.GetEnumerator();
        }
        public void RemoveAll()
        {
            // The items are detached from this collection, then cleared together with the active building.
            for (int i = 0; i < Count; i++)
            {
                this[i].InternalSetOwner(null);
            }
            mActive = null;
            mitems.Clear();
        }
    }

}
