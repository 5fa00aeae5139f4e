/*
 * What is dragged between the framework's controls: the keys of the dragged objects with the type
 * of each, and the control they come from. The drag source makes the clipboard form of the data
 * (the objects as value sets) when a drop wants it.
 */
namespace melveLia.MedullaClr
{
	using System;
	using System.Windows.Forms;

	public class DragValueSetData
	{
		public readonly object Owner;
		public readonly Guid[] Keys;
		public readonly Guid[] Types;

		public DragValueSetData(object sender, int count)
		{
			Owner = sender;
			Keys = new Guid[count];
			Types = new Guid[count];
		}

		/// <summary>
		/// The drag data in a data object, or null when it holds none.
		/// </summary>
		public static DragValueSetData From(IDataObject data)
		{
			foreach (string format in data.GetFormats())
			{
				DragValueSetData value = data.GetData(format) as DragValueSetData;
				if (value != null)
				{
					return value;
				}
			}
			return null;
		}

		/// <summary>
		/// Null here: a source that can hand on its objects makes them.
		/// </summary>
		public virtual ClipboardValueSetData CreateClipboardData()
		{
			return null;
		}
	}

	/// <summary>
	/// Objects on the clipboard: each value set under its key, and the type of each key.
	/// </summary>
	public class ClipboardValueSetData
	{
		public readonly ValueSet Values;
		public readonly Guid[] Keys;
		public readonly Guid[] Types;

		public ClipboardValueSetData(ValueSet values, Guid[] keys, Guid[] types)
		{
			Values = values;
			Keys = keys;
			Types = types;
		}
	}
}
