/*
 * The framework's value sets: a ValueSet keeps values under Guid keys in the order they were
 * first set, and may hold further value sets as elements. ValueSetObject is the typed view that
 * value types read and write through, MedullaEnumeratorGuidClr walks a set's keys, and
 * MedullaSerialization is a cursor over a row of element sets: a writer fills the current set
 * from ObtainElements and calls CommitContinue after each item, a reader asks GetCount and
 * Selects each set in turn.
 */
namespace melveLia.MedullaClr
{
	using System;
	using System.Collections.Generic;

	public class ValueSet
	{
		List<Guid> mKeys = new List<Guid>();
		Dictionary<Guid, object> mValues = new Dictionary<Guid, object>();

		internal bool PrvContains(Guid key)
		{
			return mValues.ContainsKey(key);
		}

		internal object PrvGet(Guid key)
		{
			object value;
			return mValues.TryGetValue(key, out value) ? value : null;
		}

		internal void PrvSet(Guid key, object value)
		{
			if (!mValues.ContainsKey(key))
			{
				mKeys.Add(key);
			}
			mValues[key] = value;
		}

		public ValueSet GetValueSet(Guid key)
		{
			return PrvGet(key) as ValueSet;
		}

		public void SetValueSet(Guid key, ValueSet value)
		{
			PrvSet(key, value);
		}

		public MedullaEnumeratorGuidClr GetEnumeratorGuid()
		{
			return new MedullaEnumeratorGuidClr(mKeys.ToArray());
		}
	}

	/// <summary>
	/// Typed access to one value set. Disposing lets go of the set; the set itself lives on.
	/// </summary>
	public class ValueSetObject : IDisposable
	{
		ValueSet mSet;

		public ValueSetObject(ValueSet set)
		{
			mSet = set;
		}

		internal ValueSet Set
		{
			get { return mSet; }
		}

		public bool ContainsGuid(Guid key)
		{
			return mSet.PrvGet(key) is Guid;
		}

		public Guid GetGuid(Guid key)
		{
			return (Guid)mSet.PrvGet(key);
		}

		public void SetGuid(Guid key, Guid value)
		{
			mSet.PrvSet(key, value);
		}

		/// <summary>
		/// Sets value from the key when the set holds one of its type there, else leaves it.
		/// </summary>
		internal void PrvRead<T>(Guid key, ref T value)
		{
			object item = mSet.PrvGet(key);
			if (item is T)
			{
				value = (T)item;
			}
		}

		internal void PrvSet(Guid key, object value)
		{
			mSet.PrvSet(key, value);
		}

		public void Dispose()
		{
			mSet = null;
		}
	}

	/// <summary>
	/// One value of a parameter list (OpenMediaParam.Properties): a key and its value.
	/// </summary>
	public struct ValueItem
	{
		public Guid Key;
		public object Value;
	}

	public class MedullaEnumeratorGuidClr : IDisposable
	{
		Guid[] mKeys;
		int mIndex = -1;

		internal MedullaEnumeratorGuidClr(Guid[] keys)
		{
			mKeys = keys;
		}

		public Guid Current
		{
			get { return mKeys[mIndex]; }
		}

		public bool MoveNext()
		{
			if (mIndex < mKeys.Length)
			{
				mIndex++;
			}
			return mIndex < mKeys.Length;
		}

		public void Dispose()
		{
			mIndex = mKeys.Length;
		}
	}

	public class MedullaSerialization
	{
		List<ValueSet> mElements = new List<ValueSet>();
		ValueSet mCurrent = new ValueSet();

		/// <summary>
		/// The element set being written, or the one chosen by Select.
		/// </summary>
		public ValueSetObject ObtainElements()
		{
			return new ValueSetObject(mCurrent);
		}

		/// <summary>
		/// Closes the element set being written and starts the next one.
		/// </summary>
		public void CommitContinue()
		{
			mElements.Add(mCurrent);
			mCurrent = new ValueSet();
		}

		public int GetCount()
		{
			return mElements.Count;
		}

		public void Select(int index)
		{
			mCurrent = mElements[index];
		}
	}
}
