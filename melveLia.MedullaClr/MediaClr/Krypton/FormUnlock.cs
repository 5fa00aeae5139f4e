/*
 * Licence stand-in: there is no licence server here, so no licence is ever granted. The unlock
 * dialog takes a serial number and always refuses it; IsNormalUnlocked and IsExtrended always
 * answer false; there is no unlock configuration file. FormLizMsgBox tells the user that the
 * contact limit of the unlicensed version is reached.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.pApplication;

	/// <summary>The unlock configuration of a product.</summary>
	public class Unlock
	{
		public string DemoDownloadURL { get; set; }
	}

	/// <summary>The serial number dialog and the licence queries.</summary>
	public class FormUnlock : KryptonForm
	{
		readonly KryptonTextBox mSerialTextBox = new KryptonTextBox();
		readonly KryptonButton mUnlockButton = new KryptonButton();
		readonly KryptonLabel mStatusLabel = new KryptonLabel();

		public static string DefaultFirstPurchaseLink { get; set; }
		public static string DefaultSecondPurchaseLink { get; set; }
		public static string OfflineProductName { get; set; }
		public static bool OfflineSupported { get; set; }

		public FormUnlock()
		{
			Text = "Unlock";
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(360, 110);

			KryptonLabel serialLabel = new KryptonLabel();
			serialLabel.Text = "Serial number:";
			serialLabel.SetBounds(12, 15, 100, 20);
			mSerialTextBox.SetBounds(115, 12, 233, 24);
			mStatusLabel.SetBounds(12, 45, 336, 20);
			mUnlockButton.Text = "Unlock";
			mUnlockButton.SetBounds(192, 75, 75, 25);
			mUnlockButton.Click += PrvUnlockClick;
			KryptonButton closeButton = new KryptonButton();
			closeButton.Text = "Close";
			closeButton.DialogResult = DialogResult.Cancel;
			closeButton.SetBounds(273, 75, 75, 25);
			Controls.AddRange(new Control[] { serialLabel, mSerialTextBox, mStatusLabel, mUnlockButton, closeButton });
			AcceptButton = mUnlockButton;
			CancelButton = closeButton;
		}

		public static bool IsExtrended(ApplicationServiceComponent service)
		{
			return false;
		}

		public static bool IsNormalUnlocked(ApplicationServiceComponent service)
		{
			return false;
		}

		/// <summary>There is no unlock configuration file: null.</summary>
		public static Unlock LoadDefaultConfigFile()
		{
			return null;
		}

		void PrvUnlockClick(object sender, EventArgs e)
		{
			// No licence server can confirm a serial number, so every serial is refused.
			mStatusLabel.Text = string.IsNullOrEmpty(mSerialTextBox.Text.Trim())
				? "Please enter a serial number."
				: "The serial number was refused.";
		}
	}

	public static class FormLizMsgBox
	{
		/// <summary>Tells the user that the contact limit is reached.</summary>
		public static void ShowContactLimitDialog(FormTabProperties owner)
		{
			string title = owner != null && owner.UIGear != null ? owner.UIGear.PublicAppName : FormAbout.AssemblyTitle;
			string text = "The contact limit of this version is reached: no more contacts can be imported.";
			if (!string.IsNullOrEmpty(FormUnlock.DefaultFirstPurchaseLink))
			{
				text += "\nThe full version is available at " + FormUnlock.DefaultFirstPurchaseLink;
			}
			MessageBox.Show(owner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
