/*
 * Projects of a program: the manager holds the current project and tells when it changes; a
 * project hands out its services by interface type (GetObject returns null for one it lacks).
 */
namespace melveLia.pProject
{
	using System;

	public interface IProject
	{
		object GetObject(Type type);
	}

	public interface IProjectManager
	{
		IProject CurrentProject { get; }
		event EventHandler CurrentProjectChanged;
	}

	public class ProjectManager : IProjectManager
	{
		IProject mCurrentProject;

		public event EventHandler CurrentProjectChanged;

		public IProject CurrentProject
		{
			get { return mCurrentProject; }
			set
			{
				if (mCurrentProject != value)
				{
					mCurrentProject = value;
					if (CurrentProjectChanged != null)
					{
						CurrentProjectChanged(this, EventArgs.Empty);
					}
				}
			}
		}
	}
}
