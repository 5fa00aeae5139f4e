/*
 * An ordered list that tells of its changes: every item that goes in or out passes through
 * OnItemInserted or OnItemRemoved, a clear through OnCleared, and each public change ends in
 * OnModifiled, which raises Modified unless DisableModifyEventCount is above zero (a batch then
 * calls OnModifiled once itself).
 */
namespace melveLia.pSystemClr.ContainerClr
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	public interface IContainerCollection<T> : IEnumerable<T>
	{
		int Count { get; }
		T this[int index] { get; }
	}

	public class ContainerCollectionItemEventArgs<T> : EventArgs
	{
		public readonly T Item;

		public ContainerCollectionItemEventArgs(T item)
		{
			Item = item;
		}
	}

	public class ContainerCollection<T> : IContainerCollection<T>
	{
		List<T> mItems = new List<T>();

		protected int DisableModifyEventCount = 0;

		public event EventHandler Modified;

		public int Count
		{
			get { return mItems.Count; }
		}

		public T this[int index]
		{
			get { return mItems[index]; }
		}

		public IEnumerator<T> GetEnumerator()
		{
			return mItems.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return mItems.GetEnumerator();
		}

		public int IndexOf(T item)
		{
			return mItems.IndexOf(item);
		}

		public bool Contains(T item)
		{
			return mItems.Contains(item);
		}

		public T Find(Predicate<T> match)
		{
			return mItems.Find(match);
		}

		public void Add(T item)
		{
			Insert(mItems.Count, item);
		}

		public void Insert(int index, T item)
		{
			mItems.Insert(index, item);
			try
			{
				OnItemInserted(new ContainerCollectionItemEventArgs<T>(item));
			}
			catch
			{
				mItems.RemoveAt(index);
				throw;
			}
			OnModifiled(EventArgs.Empty);
		}

		public void AddRange(IEnumerable<T> items)
		{
			PrvBatch(() =>
			{
				foreach (T item in new List<T>(items))
				{
					Add(item);
				}
			});
		}

		public bool Remove(T item)
		{
			int index = mItems.IndexOf(item);
			if (index < 0)
			{
				return false;
			}
			mItems.RemoveAt(index);
			OnItemRemoved(new ContainerCollectionItemEventArgs<T>(item));
			OnModifiled(EventArgs.Empty);
			return true;
		}

		public void RemoveRange(IEnumerable<T> items)
		{
			PrvBatch(() =>
			{
				foreach (T item in new List<T>(items))
				{
					Remove(item);
				}
			});
		}

		public void Clear()
		{
			mItems.Clear();
			OnCleared(EventArgs.Empty);
			OnModifiled(EventArgs.Empty);
		}

		public void ClearAddRange(IEnumerable<T> items)
		{
			List<T> list = new List<T>(items);
			PrvBatch(() =>
			{
				Clear();
				AddRange(list);
			});
		}

		/// <summary>
		/// Takes the given items as the whole content; nothing happens (and no event is raised)
		/// when they are the items held now, in the same order.
		/// </summary>
		public void Exchange(IEnumerable<T> items)
		{
			List<T> list = new List<T>(items);
			bool same = list.Count == mItems.Count;
			for (int i = 0; same && (i < list.Count); i++)
			{
				same = Equals(list[i], mItems[i]);
			}
			if (!same)
			{
				ClearAddRange(list);
			}
		}

		void PrvBatch(Action action)
		{
			try
			{
				DisableModifyEventCount++;
				action();
			}
			finally
			{
				DisableModifyEventCount--;
			}
			OnModifiled(EventArgs.Empty);
		}

		protected virtual void OnItemInserted(ContainerCollectionItemEventArgs<T> e)
		{
		}

		protected virtual void OnItemRemoved(ContainerCollectionItemEventArgs<T> e)
		{
		}

		protected virtual void OnCleared(EventArgs e)
		{
		}

		protected virtual void OnModifiled(EventArgs e)
		{
			if ((DisableModifyEventCount == 0) && (Modified != null))
			{
				Modified(this, e);
			}
		}
	}
}
