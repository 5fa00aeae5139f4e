/*
 * Drives real Windows Forms dialogs from xunit tests. Each test runs its body on a UI thread
 * through UiThread.Run. It registers a callback with UiThread.AnswerDialogs, which is handed each
 * shown form and returns true once it has answered that form or false to leave it alone. Values
 * are captured into locals inside the lambdas and asserted after Run returns. The tests cover OK
 * gating and Apply in the property sheet, the message dialog's result, the expiry check that
 * closes the main form, and the unlock dialog refusing a serial.
 */
using System;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;
using static AngoExchange.Tests.UiThread;

namespace AngoExchange.Tests
{
	public class FrameworkUiTests
	{
		/// <summary>
		/// A property page that counts Setup and Apply calls; Modified reports the IsModified
		/// field, which the test flips to watch how the sheet gates its OK button.
		/// </summary>
		class CountingPage : UserControl, IPropertryPage
		{
			public int SetupCount, ApplyCount;
			public bool IsModified;
			public bool Modified { get { return IsModified; } }
			public bool UndoAble { get { return false; } }
			public void Setup() { SetupCount++; }
			public void Undo() { }
			public void Apply() { ApplyCount++; }
		}

		/// <summary>
		/// Casts whatever Find returns for the first control that is a Button with exactly this
		/// caption.
		/// </summary>
		static Button FindButton(Control root, string text)
		{
			return (Button)Find(root, c => c is Button && c.Text == text);
		}

		[Fact]
		public void PropertySheetSetsUpPageKeepsOkDisabledUntilModifiedAndAppliesOnOk()
		{
			var page = new CountingPage();
			DialogResult result = DialogResult.None;
			bool okEnabledBefore = true, okEnabledAfter = false;
			int setupWhenShown = -1;
			UiThread.Run(() =>
			{
				// The first callback records state, marks the page modified and returns false so
				// the dialog stays open; a later callback is expected to see OK enabled and clicks
				// it.
				int step = 0;
				using (var form = new FormTabProperties())
				using (UiThread.AnswerDialogs(f =>
				{
					Button ok = FindButton(f, "OK");
					if (step++ == 0)
					{
						// Setup is expected to have run exactly once by the time the sheet is
						// visible.
						setupWhenShown = page.SetupCount;
						okEnabledBefore = ok.Enabled;
						page.IsModified = true;
						return false;
					}
					okEnabledAfter = ok.Enabled;
					ok.PerformClick();
					return true;
				}))
				{
					// With this flag set, OK is expected to stay disabled while no page reports
					// Modified.
					form.DisableOkIfNotModified = true;
					form.Pages.Add(page);
					// The OK click is expected to end ShowDialog with DialogResult.OK and to call
					// Apply once.
					result = form.ShowDialog();
				}
			});
			Assert.Equal(1, setupWhenShown);
			Assert.False(okEnabledBefore);
			Assert.True(okEnabledAfter);
			Assert.Equal(DialogResult.OK, result);
			Assert.Equal(1, page.ApplyCount);
		}

		[Fact]
		public void MessageDialogReturnsTheButtonPressed()
		{
			DialogResult result = DialogResult.None;
			string title = null;
			UiThread.Run(() =>
			{
				var gear = new RibbonMediaTranscodeUIGrearComponent();
				gear.PublicAppName = "Ango Test";
				// The callback records the dialog caption and clicks No; the test expects
				// PublicAppName as the caption and No as the result.
				using (UiThread.AnswerDialogs(f => { title = f.Text; FindButton(f, "No").PerformClick(); return true; }))
				{
					result = gear.MessageDialog("Restore?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}
			});
			Assert.Equal("Ango Test", title);
			Assert.Equal(DialogResult.No, result);
		}

		/// <summary>Shows a main form set up as FormMain sets up its helper; true when the helper closed it.</summary>
		static bool MainFormClosedByExpiry(bool expireEnabled, DateTime expireDate, out bool messageShown, out int idleWork)
		{
			// closedByHelper starts true and only the fallback timer clears it, so it stays true
			// only when something other than that timer closed the form.
			bool closedByHelper = true, shown = false;
			int passes = 0;
			UiThread.Run(() =>
			{
				var form = new Form();
				var gear = new RibbonMediaTranscodeUIGrearComponent { ApplicationMainForm = form, SkipStartupUnlockDialog = true };
				// Like FormMain: its own Load starts the idle work; none of it may run past expiry.
				EventHandler work = (s, e) => passes++;
				// Idle work is attached on Load and detached on FormClosed, so every counted pass
				// happened while the form was open; the expired case expects none.
				form.Load += (s, e) => MedullaSingletonComponentClr.Idle += work;
				form.FormClosed += (s, e) => MedullaSingletonComponentClr.Idle -= work;
				gear.BasicSetup();
				gear.ExpireDate = expireDate;
				gear.ExpireURL = "https://shop.example/upgrade";
				gear.ExpireAction = RibbonMediaTranscodeUIGrearComponent.ExpireActions.Close;
				gear.ExpireEnabled = expireEnabled;
				// A three-second fallback timer, started on Shown, marks the form as not closed by
				// the helper and closes it itself, which ends Application.Run.
				var stop = new Timer { Interval = 3000 };
				stop.Tick += (s, e) => { stop.Stop(); closedByHelper = false; form.Close(); };
				form.Shown += (s, e) => stop.Start();
				using (UiThread.AnswerDialogs(f =>
				{
					// The main form reaches the callback too; returning false leaves it alone, so
					// only other dialogs such as the expiry message are answered with OK.
					if (f == form) return false;
					shown = true;
					FindButton(f, "OK").PerformClick();
					return true;
				}))
				{
					Application.Run(form);
				}
				stop.Dispose();
			});
			messageShown = shown;
			idleWork = passes;
			return closedByHelper;
		}

		[Fact]
		public void ExpiryCheckClosesTheShownMainFormOncePastExpireDate()
		{
			bool messageShown;
			int idleWork;
			// With expiry enabled and a past expire date, the helper is expected to close the
			// form, show a message, and allow no idle work.
			Assert.True(MainFormClosedByExpiry(true, new DateTime(2021, 8, 1), out messageShown, out idleWork));
			Assert.True(messageShown);
			Assert.Equal(0, idleWork);
		}

		[Theory]
		[InlineData(false, -1)]
		[InlineData(true, 1)]
		public void ExpiryCheckLeavesTheMainFormOpenWhenDisabledOrNotYetExpired(bool expireEnabled, int daysFromToday)
		{
			bool messageShown;
			int idleWork;
			// Disabled with yesterday's date, or enabled with tomorrow's: the fallback timer is
			// expected to close the form and no message to appear.
			Assert.False(MainFormClosedByExpiry(expireEnabled, DateTime.Today.AddDays(daysFromToday), out messageShown, out idleWork));
			Assert.False(messageShown);
		}

		[Fact]
		public void UnlockDialogRefusesASerialAndNoLicenceIsGranted()
		{
			string status = null;
			int licenseChanged = 0;
			UiThread.Run(() =>
			{
				var gear = new RibbonMediaTranscodeUIGrearComponent();
				gear.LicenseChanged += (s, e) => licenseChanged++;
				using (UiThread.AnswerDialogs(f =>
				{
					// Only the FormUnlock dialog is answered; every other form passed in is left
					// alone.
					if (!(f is FormUnlock)) return false;
					Find(f, c => c is TextBox).Text = "ANGO-1234-5678-9ABC";
					FindButton(f, "Unlock").PerformClick();
					// After Unlock, the status is the first label with text other than the field
					// caption.
					status = Find(f, c => c is Label && c.Text.Length > 0 && c.Text != "Serial number:").Text;
					FindButton(f, "Close").PerformClick();
					return true;
				}))
				{
					gear.ShowUnlockDialog();
				}
			});
			// The test expects a "refused" status, one LicenseChanged event, and both static
			// licence checks to be false for null.
			Assert.Contains("refused", status);
			Assert.Equal(1, licenseChanged);
			Assert.False(FormUnlock.IsNormalUnlocked(null));
			Assert.False(FormUnlock.IsExtrended(null));
		}
	}
}
