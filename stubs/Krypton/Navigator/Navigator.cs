/*
 * Stand-in for the Krypton navigator: a panel that shows only its selected page, with no tab
 * headers; pages are switched by code.
 */
namespace ComponentFactory.Krypton.Navigator
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;

	public enum NavigatorMode { Panel, Group }

	public class NavigatorGroup
	{
		public PaletteBorderStyle GroupBorderStyle { get; set; }
	}

	public class KryptonPage : Panel, ISupportInitialize
	{
		public int Flags { get; set; }
		public bool LastVisibleSet { get; set; }
		public Size AutoHiddenSlideSize { get; set; }
		public string ToolTipTitle { get; set; }
		public string UniqueName { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class KryptonNavigator : Panel, ISupportInitialize
	{
		readonly KryptonCollection<KryptonPage> mPages;
		readonly NavigatorGroup mGroup = new NavigatorGroup();
		int mSelectedIndex = -1;

		public KryptonNavigator()
		{
			mPages = new KryptonCollection<KryptonPage>(PrvAddPage);
		}

		public KryptonCollection<KryptonPage> Pages { get { return mPages; } }
		public NavigatorGroup Group { get { return mGroup; } }
		/// <summary>
		/// Stored only and never read here, so every mode shows just the selected page. The Krypton
		/// navigator uses the mode to pick its layout of headers and bars.
		/// </summary>
		public NavigatorMode NavigatorMode { get; set; }
		public PaletteBackStyle PageBackStyle { get; set; }

		public int SelectedIndex
		{
			get { return mSelectedIndex; }
			set
			{
				mSelectedIndex = value;
				for (int i = 0; i < mPages.Count; i++)
				{
					mPages[i].Visible = i == value;
				}
			}
		}

		public KryptonPage SelectedPage
		{
			get { return mSelectedIndex >= 0 && mSelectedIndex < mPages.Count ? mPages[mSelectedIndex] : null; }
			set { SelectedIndex = mPages.IndexOf(value); }
		}

		void PrvAddPage(KryptonPage page)
		{
			page.Dock = DockStyle.Fill;
			Controls.Add(page);
			SelectedIndex = mSelectedIndex < 0 ? 0 : mSelectedIndex;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
