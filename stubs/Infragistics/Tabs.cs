// Stand-in for the Infragistics control suite on WinForms: tab control over TabControl.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
	public enum TabLayoutStyle { Default, SingleRowFixed, MultiRowFixed, MultiRowTabs, MultiRowTiles }
	public enum TabOrientation { Default, LeftTop }
	public enum TabStyle { Default, Office2003 }
	public enum TextOrientation { Default, Horizontal }
}

namespace Infragistics.Win.UltraWinTabControl
{
	using Infragistics.Win.UltraWinTabs;

	public enum UltraTabControlStyle { Default, Office2003, OutlookGroup, StateButtons, VisualStudio2005, WindowsXPTaskbarGroup }
	public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005 }

	/// <summary>The page a tab shows.</summary>
	public class UltraTabPageControl : TabPage
	{
	}

	/// <summary>Controls shown on every tab; held by the tab control, not shown as a tab.</summary>
	public class UltraTabSharedControlsPage : Panel
	{
	}

	public class TabPageMargins
	{
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}

	public class UltraTab
	{
		private string text = "";
		private bool visible = true;
		private UltraTabPageControl page;
		internal UltraTabControlBase Owner;

		public UltraTab() { }

		public UltraTabPageControl TabPage
		{
			get { return page; }
			set { page = value; if (page != null) page.Text = text; }
		}
		public string Text
		{
			get { return text; }
			set { text = value ?? ""; if (page != null) page.Text = text; }
		}
		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (Owner != null) Owner.SyncPages(); }
		}
		public int Index { get { return Owner == null ? -1 : Owner.Tabs.IndexOf(this); } }
		public Appearance Appearance { get; set; }
		public Appearance ActiveAppearance { get; set; }
		public Appearance SelectedAppearance { get; set; }
		public DefaultableBoolean AllowMoving { get; set; }
	}

	public class UltraTabsCollection : CollectionBase
	{
		private readonly UltraTabControlBase owner;
		internal UltraTabsCollection(UltraTabControlBase owner) { this.owner = owner; }
		public UltraTab this[int index] { get { return (UltraTab)List[index]; } }
		public int IndexOf(UltraTab tab) { return List.IndexOf(tab); }
		public void Add(UltraTab tab) { tab.Owner = owner; List.Add(tab); owner.SyncPages(); }
		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab t in tabs) { t.Owner = owner; List.Add(t); }
			owner.SyncPages();
		}
	}

	/// <summary>A TabControl whose tabs are UltraTab objects; a hidden tab's page is taken out of TabPages.</summary>
	public class UltraTabControlBase : TabControl, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		private readonly UltraTabsCollection tabs;
		private bool syncing;

		public UltraTabControlBase() { tabs = new UltraTabsCollection(this); }

		public UltraTabsCollection Tabs { get { return tabs; } }

		internal void SyncPages()
		{
			if (syncing) return;
			syncing = true;
			try {
				ArrayList want = new ArrayList();
				foreach (UltraTab t in tabs) if (t.Visible && t.TabPage != null) want.Add(t.TabPage);
				foreach (TabPage p in TabPages) if (!want.Contains(p) && !IsTabPage(p)) want.Add(p);
				bool same = want.Count == TabPages.Count;
				for (int i = 0; same && i < want.Count; i++) same = TabPages[i] == want[i];
				if (same) return;
				TabPage sel = base.SelectedTab;
				SuspendLayout();
				// only the pages that differ are taken out or put in: clearing all would take out the page
				// holding the focus, and Mono's TabControl then fails on its stale selected index
				for (int i = TabPages.Count - 1; i >= 0; i--) if (!want.Contains(TabPages[i])) TabPages.RemoveAt(i);
				for (int i = 0; i < want.Count; i++)
					if (i >= TabPages.Count || TabPages[i] != want[i]) { if (TabPages.Contains((TabPage)want[i])) TabPages.Remove((TabPage)want[i]); TabPages.Insert(i, (TabPage)want[i]); }
				if (sel != null && want.Contains(sel)) base.SelectedTab = sel;
				ResumeLayout();
			}
			finally { syncing = false; }
		}

		private bool IsTabPage(TabPage p)
		{
			foreach (UltraTab t in tabs) if (t.TabPage == p) return true;
			return false;
		}

		protected override Control.ControlCollection CreateControlsInstance() { return new PageCollection(this); }

		private class PageCollection : TabControl.ControlCollection
		{
			public PageCollection(TabControl owner) : base(owner) { }
			/// <summary>
			/// Controls on the shared page therefore show on no tab here, whereas the library shows
			/// them on every tab.
			/// </summary>
			public override void Add(Control value)
			{
				// The shared controls page is kept by the tab control, not shown as a tab.
				if (value is UltraTabSharedControlsPage) return;
				base.Add(value);
			}
		}
	}

	public class UltraTabControl : UltraTabControlBase
	{
		private readonly TabPageMargins margins = new TabPageMargins();
		private Appearance selectedTabAppearance;

		public new UltraTab SelectedTab
		{
			get
			{
				foreach (UltraTab t in Tabs) if (t.TabPage != null && t.TabPage == base.SelectedTab) return t;
				return null;
			}
			set { if (value != null && value.TabPage != null && TabPages.Contains(value.TabPage)) base.SelectedTab = value.TabPage; }
		}
		public Appearance SelectedTabAppearance { get { return selectedTabAppearance; } set { selectedTabAppearance = value; } }
		public UltraTabSharedControlsPage SharedControlsPage { get; set; }
		public UltraTabControlStyle Style { get; set; }
		public UIElementButtonStyle TabButtonStyle { get; set; }
		public TabLayoutStyle TabLayoutStyle
		{
			// Only MultiRowTabs or SingleRowFixed comes back here, so a value set as MultiRowTiles
			// or Default does not read back as set, unlike the library.
			get { return Multiline ? TabLayoutStyle.MultiRowTabs : TabLayoutStyle.SingleRowFixed; }
			set { Multiline = value == TabLayoutStyle.MultiRowFixed || value == TabLayoutStyle.MultiRowTabs || value == TabLayoutStyle.MultiRowTiles; }
		}
		public TabOrientation TabOrientation { get; set; }
		public TabPageMargins TabPageMargins { get { return margins; } }
		public TextOrientation TextOrientation { get; set; }
		public ViewStyle ViewStyle { get; set; }
	}
}
