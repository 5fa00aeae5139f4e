/*
 * The application's UI helper, placed on the main form. It is the program's message box
 * (titled with PublicAppName), keeps the program settings (remembered window bounds) in a
 * per-user file named after InternalAppName, opens the help file on F1, opens the unlock dialog
 * and raises LicenseChanged once after the main form has loaded and after every unlock attempt.
 * When the main form loads after ExpireDate (and ExpireEnabled is set), it tells the user where
 * to get a new version (ExpireURL) before the form's own Load handlers run, tells them through
 * Expired to start no work, and closes the main form as soon as it is shown.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Ribbon;
	using melveLia.pApplication;

	public class RibbonMediaTranscodeUIGrearComponent : Component, ISupportInitialize
	{
		public enum ExpireActions
		{
			Close
		}

		static readonly Dictionary<string, string> gProgramSettings = new Dictionary<string, string>();
		static string gInternalAppName = PrvEntryAssemblyName();
		static string gPublicAppName = FormAbout.AssemblyTitle;

		Form mApplicationMainForm;
		bool mExpired;
		bool mBasicSetupDone;

		public event EventHandler LicenseChanged;

		public RibbonMediaTranscodeUIGrearComponent()
		{
		}

		public RibbonMediaTranscodeUIGrearComponent(IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
		}

		#region Properties
		public Form ApplicationMainForm
		{
			get { return mApplicationMainForm; }
			set
			{
				mApplicationMainForm = value;
				// The designer sets this before it hooks the form's own Load handler, so the
				// expiry check runs first.
				if (value != null)
				{
					value.Load += PrvMainFormExpireCheck;
				}
			}
		}

		public ApplicationServiceComponent ApplicationService { get; set; }
		public DateTime ExpireDate { get; set; }
		public string ExpireURL { get; set; }
		public ExpireActions ExpireAction { get; set; }
		public bool ExpireEnabled { get; set; }

		/// <summary>True once the main form's Load found this version expired: the form then does no work.</summary>
		public bool Expired
		{
			get { return mExpired; }
		}
		public string HelpFileName { get; set; }
		public string HelpFileNamePDF { get; set; }
		public KryptonRibbon Ribbon { get; set; }
		public bool SkipStartupUnlockDialog { get; set; }
		public bool TutorialEnabled { get; set; }
		public object UndoService { get; set; }
		public UpdateCheckComponentClr UpdateCheck { get; set; }
		public object VideoTutorialWindow { get; set; }
		public bool CatchHelpKey { get; set; }

		/// <summary>The application's name as the user sees it.</summary>
		public string PublicAppName
		{
			get { return gPublicAppName; }
			set { gPublicAppName = value; }
		}

		/// <summary>The application's name in file and folder names.</summary>
		public string InternalAppName
		{
			get { return gInternalAppName; }
			set { gInternalAppName = value; }
		}
		#endregion

		#region ISupportInitialize
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
		#endregion

		#region Application
		/// <summary>Runs before the form builds its controls: its bounds are remembered in the program settings.</summary>
		public static void ApplicationFormInitialize(Form form)
		{
			string key = form.GetType().FullName;
			form.Load += (sender, e) => RestoreBounds(form, key);
			form.FormClosed += (sender, e) => StoreBounds(form, key);
		}

		/// <summary>Hooks the main form: the licence state after Load, the expiry check when shown, F1.</summary>
		public void BasicSetup()
		{
			if (mBasicSetupDone || mApplicationMainForm == null)
			{
				return;
			}
			mBasicSetupDone = true;
			mApplicationMainForm.Load += PrvMainFormLoad;
			mApplicationMainForm.Shown += PrvMainFormShown;
			mApplicationMainForm.HelpRequested += PrvMainFormHelpRequested;
		}

		public DialogResult MessageDialog(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			Form owner = mApplicationMainForm;
			if (owner != null && owner.Visible)
			{
				return MessageBox.Show(owner, text, PublicAppName, buttons, icon);
			}
			return MessageBox.Show(text, PublicAppName, buttons, icon);
		}

		public void ShowUnlockDialog()
		{
			using (FormUnlock form = new FormUnlock())
			{
				if (mApplicationMainForm != null && mApplicationMainForm.Visible)
				{
					form.ShowDialog(mApplicationMainForm);
				}
				else
				{
					form.ShowDialog();
				}
			}
			PrvRaiseLicenseChanged();
		}

		void PrvMainFormLoad(object sender, EventArgs e)
		{
			PrvRaiseLicenseChanged();
		}

		void PrvMainFormExpireCheck(object sender, EventArgs e)
		{
			mExpired = ExpireEnabled && DateTime.Today > ExpireDate;
			if (mExpired)
			{
				MessageDialog(string.Format(CultureInfo.CurrentCulture,
					"This version expired on {0:d}.\nA current version is available at {1}", ExpireDate, ExpireURL),
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		void PrvMainFormShown(object sender, EventArgs e)
		{
			if (mExpired)
			{
				switch (ExpireAction)
				{
					case ExpireActions.Close:
						mApplicationMainForm.Close();
						break;
				}
				return;
			}
			if (!SkipStartupUnlockDialog && !FormUnlock.IsNormalUnlocked(ApplicationService) && !FormUnlock.IsExtrended(ApplicationService))
			{
				ShowUnlockDialog();
			}
		}

		void PrvMainFormHelpRequested(object sender, HelpEventArgs e)
		{
			if (CatchHelpKey && !string.IsNullOrEmpty(HelpFileName))
			{
				Help.ShowHelp(mApplicationMainForm, HelpFileName);
				e.Handled = true;
			}
		}

		void PrvRaiseLicenseChanged()
		{
			EventHandler handler = LicenseChanged;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Program settings
		static string PrvEntryAssemblyName()
		{
			Assembly assembly = Assembly.GetEntryAssembly();
			return assembly != null ? assembly.GetName().Name : "melveLia";
		}

		static string PrvSettingsFileName()
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "melveLia");
			return Path.Combine(Path.Combine(folder, gInternalAppName), "ProgramSettings.txt");
		}

		/// <summary>Reads the program settings of this user; a missing or unreadable file leaves them empty.</summary>
		public static void LoadProgramSettings()
		{
			gProgramSettings.Clear();
			try
			{
				string fileName = PrvSettingsFileName();
				if (!File.Exists(fileName))
				{
					return;
				}
				foreach (string line in File.ReadAllLines(fileName))
				{
					int split = line.IndexOf('=');
					if (split > 0)
					{
						gProgramSettings[line.Substring(0, split)] = line.Substring(split + 1);
					}
				}
			}
			catch (Exception e)
			{
				Medulla.VerboseException(e);
			}
		}

		public static void SaveProgramSettings()
		{
			try
			{
				string fileName = PrvSettingsFileName();
				Directory.CreateDirectory(Path.GetDirectoryName(fileName));
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, string> pair in gProgramSettings)
				{
					lines.Add(pair.Key + "=" + pair.Value);
				}
				File.WriteAllLines(fileName, lines.ToArray());
			}
			catch (Exception e)
			{
				Medulla.VerboseException(e);
			}
		}

		/// <summary>Moves the form to the bounds remembered under key, kept on its screen.</summary>
		internal static void RestoreBounds(Form form, string key)
		{
			string value;
			if (key == null || !gProgramSettings.TryGetValue(key, out value))
			{
				return;
			}
			string[] parts = value.Split(',');
			int x, y, width, height;
			if (parts.Length == 4 && int.TryParse(parts[0], out x) && int.TryParse(parts[1], out y)
				&& int.TryParse(parts[2], out width) && int.TryParse(parts[3], out height))
			{
				Rectangle bounds = new Rectangle(x, y, width, height);
				form.StartPosition = FormStartPosition.Manual;
				form.Bounds = Medulla.FitInScreen(Screen.FromRectangle(bounds), bounds);
			}
		}

		internal static void StoreBounds(Form form, string key)
		{
			if (key == null || form.WindowState != FormWindowState.Normal)
			{
				return;
			}
			Rectangle bounds = form.Bounds;
			gProgramSettings[key] = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", bounds.X, bounds.Y, bounds.Width, bounds.Height);
		}
		#endregion
	}
}
