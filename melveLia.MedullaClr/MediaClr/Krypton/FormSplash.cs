/*
 * The splash window shown while the program starts: a small borderless window in the middle of
 * the screen with the application's title.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;

	public class FormSplash : KryptonForm
	{
		public FormSplash()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			ClientSize = new Size(360, 120);
			BackColor = Color.FromArgb(48, 48, 48);
			KryptonLabel title = new KryptonLabel();
			title.Dock = DockStyle.Fill;
			title.TextAlign = ContentAlignment.MiddleCenter;
			title.ForeColor = Color.Gainsboro;
			title.Font = new Font(Font.FontFamily, 14F);
			title.Text = FormAbout.AssemblyTitle;
			Controls.Add(title);
		}
	}
}
