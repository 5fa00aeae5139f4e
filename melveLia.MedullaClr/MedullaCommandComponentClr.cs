/*
 * A named command that parts of a program send to each other: Execute raises Command with its
 * arguments, a value set (for example the ID of the media that was modified).
 */
namespace melveLia.MedullaClr
{
	using System;
	using System.ComponentModel;

	public class MedullaCommandComponentClr : Component
	{
		public class CommandEventArgs : EventArgs
		{
			public readonly ValueSet Args;

			public CommandEventArgs(ValueSet args)
			{
				Args = args;
			}
		}

		public event EventHandler<CommandEventArgs> Command;

		public void Execute(ValueSet args)
		{
			EventHandler<CommandEventArgs> handler = Command;
			if (handler != null)
			{
				handler(this, new CommandEventArgs(args));
			}
		}
	}
}
