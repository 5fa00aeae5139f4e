/*
 * Projects of a program, handed in by the program: the manager holds the current project and
 * tells when it changes; a project hands out its services by interface type (GetObject returns
 * null for one it lacks).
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
}
