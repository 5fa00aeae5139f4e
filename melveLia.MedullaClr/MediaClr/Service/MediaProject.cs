/*
 * What a project offers the media components: its clips (IMediaProjectExt) and the target
 * properties of each clip, a bag of named values (IMediaProjectTargetClipProperties). The
 * program that hosts the media components hands its projects in.
 */
using System;
using System.Collections.Generic;

using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IMediaProjectExt
	{
		IMediaClipCollection Clips { get; }
	}

	public interface IMediaProjectTargetClipProperties
	{
		TargetClipProperties GetTargetClipProperties(Guid clipID);
		void SetTargetClipProperties(Guid clipID, TargetClipProperties value);
	}

	public class TargetClipProperties
	{
		Dictionary<String, object> mValues = new Dictionary<String, object>();

		public void SetValue(String name, object value)
		{
			mValues[name] = value;
		}

		/// <summary>
		/// Null for a name without a value.
		/// </summary>
		public object GetValue(String name)
		{
			object value;
			return mValues.TryGetValue(name, out value) ? value : null;
		}


		/// <summary>
		/// Appends the value of each of the names that values holds to the array of that name in
		/// collection.
		/// </summary>
		public static void AddValueCollection(Dictionary<String, object[]> collection, String[] names, TargetClipProperties values)
		{
			foreach (String name in names)
			{
				object value;
				if (values.mValues.TryGetValue(name, out value))
				{
					object[] list;
					if (!collection.TryGetValue(name, out list))
					{
						list = new object[0];
					}
					Array.Resize(ref list, list.Length + 1);
					list[list.Length - 1] = value;
					collection[name] = list;
				}
			}
		}
	}
}
