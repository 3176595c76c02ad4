// Stand-in for the KPL runtime's Collections library, written from this program's calls.
// Lists are indexed from 1, as in KPL.
using System.Collections.Generic;

namespace Collections
{
	public class KplList<T>
	{
		protected readonly List<T> items = new List<T>();

		public int Count
		{
			get { return items.Count; }
		}

		public void Add(T value)
		{
			items.Add(value);
		}

		public T Item(int index)
		{
			return items[index - 1];
		}

		public void Clear()
		{
			items.Clear();
		}

		public void RemoveAt(int index)
		{
			items.RemoveAt(index - 1);
		}
	}

	public class StringList : KplList<string>
	{
		public void SetItem(int index, string value)
		{
			items[index - 1] = value;
		}

		public bool Contains(string value)
		{
			return items.Contains(value);
		}

		/// <summary>The 1-based position of the first equal entry, or -1.</summary>
		public int IndexOf(string value)
		{
			int index = items.IndexOf(value);
			return index == -1 ? -1 : index + 1;
		}

		/// <summary>Removes the first equal entry; a value not in the list is no error.</summary>
		public void Remove(string value)
		{
			items.Remove(value);
		}

		public void Sort()
		{
			items.Sort();
		}
	}

	public class IntegerList : KplList<int>
	{
	}
}
