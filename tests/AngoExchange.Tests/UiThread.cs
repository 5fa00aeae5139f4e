using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AngoExchange.Tests
{
	/// <summary>Test helpers: runs WinForms code on one STA thread and answers modal dialogs.</summary>
	public static class UiThread
	{
		public static void Run(Action action)
		{
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				try { action(); }
				catch (Exception e) { error = e; }
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(TimeSpan.FromSeconds(240)), "UI thread timed out");
			if (error != null) throw new Exception("UI thread failed", error);
		}

		/// <summary>The first control below root, depth first, that match accepts.</summary>
		public static Control Find(Control root, Func<Control, bool> match)
		{
			foreach (Control child in root.Controls)
			{
				if (match(child)) return child;
				Control found = Find(child, match);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>Calls answer on every new modal form (a form other than the ones open now), from a timer.</summary>
		public static System.Windows.Forms.Timer AnswerDialogs(Func<Form, bool> answer)
		{
			var known = new System.Collections.Generic.List<Form>();
			foreach (Form f in Application.OpenForms) known.Add(f);
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
				{
					if (!known.Contains(f) && f.Visible && answer(f)) { known.Add(f); break; }
				}
			};
			timer.Start();
			return timer;
		}
	}
}
