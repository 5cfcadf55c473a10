// Stand-in for the bar manager of the DevExpress.XtraBars menu library, which no registry here
// serves; written from how MainForm and the main window call it, with only the members they use.
// The manager is the form's main menu: once Form is set and EndInit has run, every bar shows as
// a Windows Forms MenuStrip at the top of the form, the main bar as the form's MainMenuStrip (so
// that an MDI child's menu merges into its parent's). Sub-items are drop-downs, button and check
// items are menu entries; see BarItem.cs.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public class BarManager : Component, ISupportInitialize
	{
		public BarManager()
		{
			Bars = new List<Bar>();
			DockControls = new List<BarDockControl>();
			Items = new List<BarItem>();
			RepositoryItems = new List<DevExpress.XtraEditors.Repository.RepositoryItem>();
		}

		public List<Bar> Bars { get; private set; }
		public List<BarDockControl> DockControls { get; private set; }
		public List<BarItem> Items { get; private set; }
		public List<DevExpress.XtraEditors.Repository.RepositoryItem> RepositoryItems { get; private set; }
		public Control Form { get; set; }
		/// <summary>
		/// The images that items name by ImageIndex.
		/// </summary>
		public ImageList Images { get; set; }
		/// <summary>
		/// The bar that becomes the form's MainMenuStrip.
		/// </summary>
		public Bar MainMenu { get; set; }
		public int MaxItemId { get; set; }

		void ISupportInitialize.BeginInit()
		{
		}

		/// <summary>
		/// Builds the menu strips. The bars take the place of the dock controls, which stay empty
		/// and hidden.
		/// </summary>
		void ISupportInitialize.EndInit()
		{
			foreach (BarDockControl dockControl in DockControls)
				dockControl.Visible = false;
			if (Form == null)
				return;
			// The first bar goes on top: a control sent to the back docks first.
			for (int i = Bars.Count - 1; i >= 0; i--)
			{
				Bar bar = Bars[i];
				MenuStrip strip = new MenuStrip();
				if (bar.OptionsBar.MultiLine)
					strip.LayoutStyle = ToolStripLayoutStyle.Flow;
				BarItem.AddLinks(strip.Items, bar.LinksPersistInfo, this);
				Form.Controls.Add(strip);
				strip.SendToBack();
				if (bar == MainMenu && Form is Form)
					((Form)Form).MainMenuStrip = strip;
			}
		}
	}

	public class Bar
	{
		public Bar()
		{
			LinksPersistInfo = new List<LinkPersistInfo>();
			OptionsBar = new BarOptions();
		}

		public string BarName { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; }
		/// <summary>
		/// The bar's entries, in order.
		/// </summary>
		public List<LinkPersistInfo> LinksPersistInfo { get; private set; }
		public BarOptions OptionsBar { get; private set; }
	}

	public class BarOptions
	{
		/// <summary>
		/// Entries that do not fit on one line wrap to the next.
		/// </summary>
		public bool MultiLine { get; set; }
		public bool UseWholeRow { get; set; }
	}

	public enum BarDockStyle
	{
		Top
	}

	/// <summary>
	/// A place at an edge of the form where bars dock.
	/// </summary>
	public class BarDockControl : Control
	{
	}

	/// <summary>
	/// One entry of a bar or sub-item: the item it shows, and whether a separator comes before it.
	/// </summary>
	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false)
		{
		}

		public LinkPersistInfo(BarItem item, bool beginGroup)
		{
			Item = item;
			BeginGroup = beginGroup;
		}

		/// <summary>
		/// An entry with settings of its own; in a menu every entry shows its caption with its
		/// image, so of these only beginGroup counts.
		/// </summary>
		public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int imageIndex, BarShortcut shortcut, BarItemPaintStyle paintStyle)
			: this(item, beginGroup)
		{
		}

		public BarItem Item { get; private set; }
		public bool BeginGroup { get; private set; }
	}

	public enum BarLinkUserDefines
	{
		None,
		PaintStyle
	}

	public enum BarItemPaintStyle
	{
		Standard,
		CaptionGlyph
	}

	/// <summary>
	/// The key, with its modifiers, that clicks an item.
	/// </summary>
	public class BarShortcut
	{
		internal readonly Keys Key;

		public BarShortcut(Keys key)
		{
			Key = key;
		}
	}
}
