/*
 * What a project offers the media components: its clips (IMediaProjectExt) and the target
 * properties of each clip, a bag of named values (IMediaProjectTargetClipProperties).
 * MediaProject is a project held in memory that offers both.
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

		internal TargetClipProperties PrvClone()
		{
			TargetClipProperties copy = new TargetClipProperties();
			copy.mValues = new Dictionary<String, object>(mValues);
			return copy;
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

	public class MediaProject : melveLia.pProject.IProject, IMediaProjectExt, IMediaProjectTargetClipProperties
	{
		MediaClipCollection mClips = new MediaClipCollection();
		Dictionary<Guid, TargetClipProperties> mTargetClipProperties = new Dictionary<Guid, TargetClipProperties>();

		public object GetObject(Type type)
		{
			return type.IsInstanceOfType(this) ? this : null;
		}

		public IMediaClipCollection Clips
		{
			get { return mClips; }
		}

		/// <summary>
		/// A copy: changes count once they are set back.
		/// </summary>
		public TargetClipProperties GetTargetClipProperties(Guid clipID)
		{
			TargetClipProperties value;
			return mTargetClipProperties.TryGetValue(clipID, out value) ? value.PrvClone() : new TargetClipProperties();
		}

		public void SetTargetClipProperties(Guid clipID, TargetClipProperties value)
		{
			mTargetClipProperties[clipID] = value.PrvClone();
		}
	}
}
