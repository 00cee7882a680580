/*
 * Stores PropertyData items in a dictionary keyed by each item's Name, so they can be used as a
 * generic collection or looked up by name. Add and the list constructor use Dictionary.Add, which
 * throws ArgumentException when an item with that name is already stored. Contains and Remove
 * compare by name only, so a different instance with the same name counts as present. Enumeration
 * and CopyTo follow the dictionary's value order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ValteMex.ConfigManagement.Core
{
	public class PropertyDataCollection : ICollection<PropertyData>, IEnumerable<PropertyData>
	{
		Dictionary<string, PropertyData> coll = new Dictionary<string, PropertyData>();

		public PropertyDataCollection() { }

		public PropertyDataCollection(IEnumerable<PropertyData> items)
		{
			if (items == null)
				throw new ArgumentNullException("items");

			foreach (PropertyData pd in items)
				coll.Add(pd.Name, pd);
		}

		#region ICollection<PropertyData> Members

		public void Add(PropertyData item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			coll.Add(item.Name, item);
		}

		public void Clear()
		{
			coll.Clear();
		}

		public bool Contains(PropertyData item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			return coll.ContainsKey(item.Name);
		}

		public void CopyTo(PropertyData[] array, int arrayIndex)
		{
			coll.Values.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			get { return coll.Count; }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public bool Remove(PropertyData item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			// Removes whatever item is stored under this name, even if it is another instance, and
			// returns false when the name is not stored.
			return coll.Remove(item.Name);
		}

		#endregion

		#region IEnumerable<PropertyData> Members

		public IEnumerator<PropertyData> GetEnumerator()
		{
			return coll.Values.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		public bool Contains(string key)
		{
			return coll.ContainsKey(key);
		}

		public PropertyData this[string key]
		{
			// Throws KeyNotFoundException for an unknown name, so check with Contains(string)
			// first.
			get { return coll[key]; }
		}
	}
}
