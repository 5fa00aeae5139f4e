/*
 * Stand-in for the Krypton toolkit: the context menu. Show raises Opening first, then opens a
 * ContextMenuStrip built from the items; each item is a real ToolStripMenuItem, so a disabled
 * item does not fire.
 */
namespace ComponentFactory.Krypton.Toolkit
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public abstract class KryptonContextMenuItemBase : Component
	{
		/// <summary>Adds the menu entries of this element to the given list.</summary>
		internal abstract void AddTo(ToolStripItemCollection target);
	}

	/// <summary>A group of items shown in a row of the menu.</summary>
	public class KryptonContextMenuItems : KryptonContextMenuItemBase
	{
		readonly KryptonCollection<KryptonContextMenuItemBase> mItems = new KryptonCollection<KryptonContextMenuItemBase>(null);

		public KryptonCollection<KryptonContextMenuItemBase> Items { get { return mItems; } }

		internal override void AddTo(ToolStripItemCollection target)
		{
			foreach (KryptonContextMenuItemBase item in mItems)
			{
				item.AddTo(target);
			}
		}
	}

	public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
	{
		internal override void AddTo(ToolStripItemCollection target)
		{
			target.Add(new ToolStripSeparator());
		}
	}

	public class KryptonContextMenuItem : KryptonContextMenuItemBase
	{
		readonly ToolStripMenuItem mMenuItem = new ToolStripMenuItem();
		readonly KryptonCollection<KryptonContextMenuItemBase> mItems = new KryptonCollection<KryptonContextMenuItemBase>(null);

		public event EventHandler Click;

		public KryptonContextMenuItem()
		{
			mMenuItem.Click += PrvMenuItemClick;
		}

		public string Text
		{
			get { return mMenuItem.Text; }
			set { mMenuItem.Text = value; }
		}

		public Image Image
		{
			get { return mMenuItem.Image; }
			set { mMenuItem.Image = value; }
		}

		public Keys ShortcutKeys
		{
			get { return mMenuItem.ShortcutKeys; }
			set { mMenuItem.ShortcutKeys = value; }
		}

		public bool Enabled
		{
			get { return mMenuItem.Enabled; }
			set { mMenuItem.Enabled = value; }
		}

		public bool Checked
		{
			get { return mMenuItem.Checked; }
			set { mMenuItem.Checked = value; }
		}

		public KryptonCollection<KryptonContextMenuItemBase> Items { get { return mItems; } }

		internal override void AddTo(ToolStripItemCollection target)
		{
			mMenuItem.DropDownItems.Clear();
			foreach (KryptonContextMenuItemBase item in mItems)
			{
				item.AddTo(mMenuItem.DropDownItems);
			}
			target.Add(mMenuItem);
		}

		void PrvMenuItemClick(object sender, EventArgs e)
		{
			EventHandler handler = Click;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mMenuItem.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Krypton draws this menu itself from its palette. This stub instead shows a plain
	/// ContextMenuStrip, rebuilt from Items on each Show, so the palette's context menu values
	/// change nothing here.
	/// </summary>
	public class KryptonContextMenu : Component
	{
		readonly KryptonCollection<KryptonContextMenuItemBase> mItems = new KryptonCollection<KryptonContextMenuItemBase>(null);
		ContextMenuStrip mStrip;

		public event CancelEventHandler Opening;

		public KryptonContextMenu()
		{
		}

		public KryptonContextMenu(IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
		}

		public KryptonCollection<KryptonContextMenuItemBase> Items { get { return mItems; } }

		/// <summary>Raises Opening and, unless it is cancelled, opens the menu at a screen position.</summary>
		public bool Show(Control caller, Point screenPt)
		{
			CancelEventArgs args = new CancelEventArgs();
			CancelEventHandler handler = Opening;
			if (handler != null)
			{
				handler(this, args);
			}
			if (args.Cancel)
			{
				return false;
			}
			if (mStrip == null)
			{
				mStrip = new ContextMenuStrip();
			}
			mStrip.Items.Clear();
			foreach (KryptonContextMenuItemBase item in mItems)
			{
				item.AddTo(mStrip.Items);
			}
			mStrip.Show(caller, caller.PointToClient(screenPt));
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && mStrip != null)
			{
				mStrip.Dispose();
				mStrip = null;
			}
			base.Dispose(disposing);
		}
	}
}
