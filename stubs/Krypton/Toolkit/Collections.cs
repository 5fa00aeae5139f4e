/*
 * Stand-in for the Krypton toolkit: the item collections of its controls. The owner is told of
 * every item added so that it can show it.
 */
namespace ComponentFactory.Krypton.Toolkit
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	public class KryptonCollection<T> : Collection<T>
	{
		readonly Action<T> mInserted;

		public KryptonCollection(Action<T> inserted)
		{
			mInserted = inserted;
		}

		public void AddRange(IEnumerable<T> items)
		{
			foreach (T item in items)
			{
				Add(item);
			}
		}

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			if (mInserted != null)
			{
				mInserted(item);
			}
		}
	}
}
