// Stand-in for the bar items of the DevExpress.XtraBars menu library, which no registry here
// serves; written from how MainForm and the main window call them, with only the members they use.
// Each link of an item is a ToolStripMenuItem that shows the item's Caption, Enabled, Visibility,
// ItemShortcut and (for a check item) Checked, now and after every later change; clicking a button
// or check item's entry, or pressing its shortcut while the entry's form is active, raises
// ItemClick with the item.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public class BarItem : Component
	{
		private string caption;
		private bool enabled = true;
		private BarItemVisibility visibility;
		private BarShortcut itemShortcut;
		private BarMenuMerge mergeType;
		/// <summary>
		/// The menu entries that show this item.
		/// </summary>
		private readonly List<ToolStripMenuItem> entries = new List<ToolStripMenuItem>();

		public BarItem()
		{
			ImageIndex = -1;
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; Show(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Show(); }
		}

		/// <summary>
		/// Never and OnlyInCustomizing keep the item out of the menu.
		/// </summary>
		public BarItemVisibility Visibility
		{
			get { return visibility; }
			set { visibility = value; Show(); }
		}

		public BarShortcut ItemShortcut
		{
			get { return itemShortcut; }
			set { itemShortcut = value; Show(); }
		}

		/// <summary>
		/// How the entry joins the parent's menu when the form is an MDI child, as Windows Forms
		/// merges menu strips by caption: MergeItems joins the parent's entry of the same caption,
		/// Remove leaves the entry out of the parent's menu (the parent's own entry of that caption
		/// stays, and the entry stays on the child's strip), Add appends.
		/// </summary>
		public BarMenuMerge MergeType
		{
			get { return mergeType; }
			set { mergeType = value; Show(); }
		}

		public int MergeOrder { get; set; }
		public int Id { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// The entry's image in the manager's Images; -1 for none.
		/// </summary>
		public int ImageIndex { get; set; }

		public event ItemClickEventHandler ItemClick;

		/// <summary>
		/// Adds to a menu one entry per link, each after a separator where the link begins a group.
		/// </summary>
		internal static void AddLinks(ToolStripItemCollection menu, List<LinkPersistInfo> links, BarManager manager)
		{
			foreach (LinkPersistInfo link in links)
			{
				if (link.BeginGroup)
					menu.Add(new ToolStripSeparator());
				menu.Add(link.Item.CreateEntry(manager));
			}
		}

		private ToolStripMenuItem CreateEntry(BarManager manager)
		{
			ToolStripMenuItem entry = new Entry(manager.Form as Form);
			if (manager.Images != null && ImageIndex >= 0 && ImageIndex < manager.Images.Images.Count)
				entry.Image = manager.Images.Images[ImageIndex];
			Fill(entry, manager);
			entries.Add(entry);
			Show(entry);
			return entry;
		}

		/// <summary>
		/// A menu entry whose key acts only while its form is active: an MDI child's entry only
		/// while the child is its parent's active one (Mono gives a key to the first entry in the
		/// process that has it, whichever child holds it).
		/// </summary>
		private class Entry : ToolStripMenuItem
		{
			private readonly Form form;

			public Entry(Form form)
			{
				this.form = form;
			}

			protected override bool ProcessCmdKey(ref Message m, Keys keyData)
			{
				return (form == null || form.MdiParent == null || form.MdiParent.ActiveMdiChild == form)
					&& base.ProcessCmdKey(ref m, keyData);
			}
		}

		/// <summary>
		/// Gives a new entry its contents: a button or check item's entry raises ItemClick.
		/// </summary>
		internal virtual void Fill(ToolStripMenuItem entry, BarManager manager)
		{
			entry.Click += delegate
			{
				if (ItemClick != null)
					ItemClick(this, new ItemClickEventArgs(this));
			};
		}

		/// <summary>
		/// Shows the item's state on its entries.
		/// </summary>
		protected void Show()
		{
			foreach (ToolStripMenuItem entry in entries)
				Show(entry);
		}

		protected virtual void Show(ToolStripMenuItem entry)
		{
			entry.Text = caption;
			entry.Enabled = enabled;
			entry.Available = visibility == BarItemVisibility.Always;
			entry.ShortcutKeys = itemShortcut == null ? Keys.None : itemShortcut.Key;
			entry.MergeAction = mergeType == BarMenuMerge.Add ? MergeAction.Append : MergeAction.MatchOnly;
		}
	}

	public class BarButtonItem : BarItem
	{
	}

	public class BarCheckItem : BarItem
	{
		private bool isChecked;

		public bool Checked
		{
			get { return isChecked; }
			set { isChecked = value; Show(); }
		}

		protected override void Show(ToolStripMenuItem entry)
		{
			base.Show(entry);
			entry.Checked = isChecked;
		}
	}

	/// <summary>
	/// A drop-down of further links.
	/// </summary>
	public class BarSubItem : BarItem
	{
		public BarSubItem()
		{
			LinksPersistInfo = new List<LinkPersistInfo>();
		}

		public List<LinkPersistInfo> LinksPersistInfo { get; private set; }

		internal override void Fill(ToolStripMenuItem entry, BarManager manager)
		{
			AddLinks(entry.DropDownItems, LinksPersistInfo, manager);
		}
	}

	public enum BarItemVisibility
	{
		Always,
		Never,
		OnlyInCustomizing
	}

	public enum BarMenuMerge
	{
		Add,
		MergeItems,
		Remove
	}

	public class ItemClickEventArgs : System.EventArgs
	{
		public ItemClickEventArgs(BarItem item)
		{
			Item = item;
		}

		/// <summary>
		/// The item clicked.
		/// </summary>
		public BarItem Item { get; private set; }
	}

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
