/*
 * Checks Medulla's static log-level switches, its Envarc boolean store and the idle event. LogOf
 * captures the Trace output of a single action by attaching a temporary listener, so each
 * assertion sees only that call's output. The level and Envarc flags are static, process-wide
 * state, so the tests reset them in finally blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using melveLia.MedullaClr;
using Xunit;

namespace AngoExchange.Tests
{
	public class MedullaTests
	{
		/// <summary>
		/// Collects every Trace write into Text, so LogOf can return the output as one string.
		/// </summary>
		class LogListener : TraceListener
		{
			public readonly System.Text.StringBuilder Text = new System.Text.StringBuilder();
			public override void Write(string message) { Text.Append(message); }
			public override void WriteLine(string message) { Text.AppendLine(message); }
		}

		static string LogOf(Action action)
		{
			var listener = new LogListener();
			// The listener is removed in finally even when the action throws, so it never collects
			// output from later captures.
			Trace.Listeners.Add(listener);
			try { action(); }
			finally { Trace.Listeners.Remove(listener); }
			return listener.Text.ToString();
		}

		[Fact]
		public void ExceptionsAreLoggedByLevelAndShownOnlyForShowException()
		{
			try
			{
				// With both levels off, even a verbose exception writes nothing.
				Medulla.DeactivateVerboseDebug();
				Assert.Equal("", LogOf(() => Medulla.VerboseException(new InvalidOperationException("quiet"))));

				// The verbose level logs verbose exceptions but still drops debug ones, which need
				// ActivateDebug.
				Medulla.ActivateVerbose();
				Assert.Contains("verbose-level", LogOf(() => Medulla.VerboseException(new InvalidOperationException("verbose-level"))));
				Assert.Equal("", LogOf(() => Medulla.DebugException(new InvalidOperationException("debug-level"))));

				Medulla.ActivateDebug();
				Assert.Contains("debug-level", LogOf(() => Medulla.DebugException(new InvalidOperationException("debug-level"))));

				Form shown = null;
				string log = null;
				UiThread.Run(() =>
				{
					// The answerer records the dialog that ShowException opens and closes it, so
					// the modal call returns and both the dialog and the log can be checked.
					using (UiThread.AnswerDialogs(f => { shown = f; f.Close(); return true; }))
					{
						log = LogOf(() => Medulla.ShowException(new InvalidOperationException("shown-to-user")));
					}
				});
				Assert.NotNull(shown);
				Assert.Contains("shown-to-user", log);
			}
			finally
			{
				Medulla.DeactivateVerboseDebug();
			}
		}

		[Fact]
		public void VerboseFalseSilencesVerboseLogging()
		{
			// Switching on first means the check covers turning verbose off, not only its starting
			// value.
			Medulla.Verbose = true;
			Medulla.Verbose = false;
			Assert.Equal("", LogOf(() => Medulla.VerboseException(new InvalidOperationException("quiet"))));
		}

		[Fact]
		public void EnvarcValueIsReadBackAndNoEnvKeepsTheDefault()
		{
			Guid key = Guid.NewGuid();
			try
			{
				Medulla.EnvarcSetBool(key, true);
				bool value;
				Medulla.EnvarcGetBool(key, out value, false);
				Assert.True(value);

				// After NoEnv, writing false leaves the stored true in place, and the read yields
				// the default false.
				Medulla.NoEnv();
				Medulla.EnvarcSetBool(key, false);
				Medulla.EnvarcGetBool(key, out value, false);
				Assert.False(value);
			}
			finally
			{
				// Both flags are restored so the final read and later tests see the store again;
				// it still holds the true written first.
				Medulla.EnvReadable = true;
				Medulla.Envwriteable = true;
			}
			bool stored;
			Medulla.EnvarcGetBool(key, out stored, false);
			Assert.True(stored);
		}

		[Fact]
		public void IdleReachesASubscriber()
		{
			int calls = 0;
			UiThread.Run(() =>
			{
				var form = new Form();
				EventHandler handler = (s, e) => { calls++; form.Close(); };
				// The handler closes the form on its first call, which ends Application.Run.
				MedullaSingletonComponentClr.Idle += handler;
				try { Application.Run(form); }
				finally { MedullaSingletonComponentClr.Idle -= handler; }
			});
			Assert.True(calls > 0);
		}
	}
}
