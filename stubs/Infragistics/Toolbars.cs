// Stand-in for the Infragistics control suite on WinForms: toolbars and menus built as MenuStrip/ToolStrip items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Bottom, Left, Right, Floating }
	public enum MenuAnimationStyle { Default, None, Random, Unfold, Slide }
	public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003 }
	public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways, TextOnlyInMenus, DefaultForToolType, ImageAndText }

	public class AppearancesSmall
	{
		private Appearance appearance;
		internal SharedProps Owner;
		public Appearance Appearance
		{
			get { return appearance; }
			set
			{
				appearance = value;
				if (value != null && Owner != null) { SharedProps o = Owner; value.Changed += delegate { o.Refresh(); }; }
				if (Owner != null) Owner.Refresh();
			}
		}
	}

	public class ToolPropsBase
	{
		private int width;
		public int Width { get { return width; } set { width = value; Refresh(); } }
		internal virtual void Refresh() { }
	}

	/// <summary>Caption, image, enabled and visible state shared by every instance of a tool key.</summary>
	public class SharedProps : ToolPropsBase
	{
		private readonly AppearancesSmall appearancesSmall = new AppearancesSmall();
		private string caption = "";
		private bool enabled = true, visible = true;
		internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();

		public SharedProps() { appearancesSmall.Owner = this; }
		public AppearancesSmall AppearancesSmall { get { return appearancesSmall; } }
		public string Caption { get { return caption; } set { caption = value ?? ""; Refresh(); } }
		public ToolDisplayStyle DisplayStyle { get; set; }
		public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
		public bool Visible { get { return visible; } set { visible = value; Refresh(); } }

		internal override void Refresh() { foreach (ToolStripItem i in Items.ToArray()) ToolItem.Apply(i); }
	}

	public class InstanceProps
	{
		private DefaultableBoolean visible = DefaultableBoolean.Default;
		internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();
		public bool IsFirstInGroup { get; set; }
		public DefaultableBoolean Visible
		{
			get { return visible; }
			set { visible = value; foreach (ToolStripItem i in Items.ToArray()) ToolItem.Apply(i); }
		}
	}

	public abstract class ToolBase
	{
		private readonly SharedProps sharedProps = new SharedProps();
		private readonly InstanceProps instanceProps = new InstanceProps();
		internal ToolsCollection Collection;

		protected ToolBase(string key) { Key = key; }

		public string Key { get; set; }
		public InstanceProps InstanceProps { get { return instanceProps; } }
		/// <summary>The tool's own shared properties (the root tool's when this is an instance).</summary>
		public SharedProps SharedPropsInternal { get { return sharedProps; } }
		/// <summary>The properties shared with the manager's root tool of the same key.</summary>
		public SharedProps SharedProps { get { return Root.sharedProps; } }

		internal UltraToolbarsManager Manager { get { return Collection == null ? null : Collection.Manager; } }

		internal ToolBase Root
		{
			get
			{
				UltraToolbarsManager m = Manager;
				if (m == null || Collection == m.Tools) return this;
				ToolBase root = m.Tools[Key];
				return root ?? this;
			}
		}

		internal abstract ToolBase CreateInstance();
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
		internal override ToolBase CreateInstance() { return new ButtonTool(Key); }
	}

	public class StateButtonTool : ToolBase
	{
		public StateButtonTool(string key) : base(key) { }
		/// <summary>
		/// optionSetKey is ignored, and the built item is a plain button with no checked state; the
		/// library's StateButtonTool toggles Checked on a click and groups by option set.
		/// </summary>
		public StateButtonTool(string key, string optionSetKey) : base(key) { }
		internal override ToolBase CreateInstance() { return new StateButtonTool(Key); }
	}

	public class PopupMenuTool : ToolBase
	{
		private readonly ToolsCollection tools;
		public PopupMenuTool(string key) : base(key) { tools = new ToolsCollection(this); }
		public ToolsCollection Tools { get { return tools; } }
		internal override ToolBase CreateInstance() { return new PopupMenuTool(Key); }
	}

	/// <summary>A drop-down of value-list items; its list, index and value are those of the root tool.</summary>
	public class ComboBoxTool : ToolBase
	{
		private ValueList valueList;
		private int selectedIndex = -1;
		internal readonly List<ToolStripComboBox> Boxes = new List<ToolStripComboBox>();

		public ComboBoxTool(string key) : base(key) { }

		private ComboBoxTool Main { get { return (Root as ComboBoxTool) ?? this; } }

		public DropDownStyle DropDownStyle { get; set; }
		public ValueList ValueList
		{
			get
			{
				ComboBoxTool m = Main;
				if (m.valueList == null) m.ValueList = new ValueList(0);
				return m.valueList;
			}
			set
			{
				ComboBoxTool m = Main;
				m.valueList = value;
				if (value != null) value.ValueListItems.Changed += delegate { m.FillBoxes(); };
				m.FillBoxes();
			}
		}
		public int SelectedIndex
		{
			get { return Main.selectedIndex; }
			set { ComboBoxTool m = Main; m.selectedIndex = value; m.FillBoxes(); }
		}
		public object Value
		{
			get
			{
				ComboBoxTool m = Main;
				if (m.valueList != null && m.selectedIndex >= 0 && m.selectedIndex < m.valueList.ValueListItems.Count)
					return m.valueList.ValueListItems[m.selectedIndex].DataValue;
				return null;
			}
		}

		internal void FillBoxes()
		{
			foreach (ToolStripComboBox box in Boxes.ToArray()) {
				box.Items.Clear();
				if (valueList != null) foreach (ValueListItem i in valueList.ValueListItems) box.Items.Add(i.DisplayText);
				box.SelectedIndex = selectedIndex < box.Items.Count ? selectedIndex : -1;
			}
		}

		internal void Picked(int index) { selectedIndex = index; }
		internal override ToolBase CreateInstance() { return new ComboBoxTool(Key); }
	}

	public class ToolsCollection : IEnumerable
	{
		private readonly List<ToolBase> list = new List<ToolBase>();
		private readonly object owner;

		internal ToolsCollection(object owner) { this.owner = owner; }

		internal UltraToolbarsManager Manager
		{
			get
			{
				if (owner is UltraToolbarsManager) return (UltraToolbarsManager)owner;
				if (owner is UltraToolbar) return ((UltraToolbar)owner).Manager;
				if (owner is PopupMenuTool) return ((PopupMenuTool)owner).Manager;
				return null;
			}
		}

		public int Count { get { return list.Count; } }
		public ToolBase this[int index] { get { return list[index]; } }
		public ToolBase this[string key]
		{
			get { foreach (ToolBase t in list) if (t.Key == key) return t; return null; }
		}

		public void Add(ToolBase tool) { Insert(tool); Changed(); }
		public void AddRange(ToolBase[] tools) { foreach (ToolBase t in tools) Insert(t); Changed(); }

		/// <summary>Adds an instance of the manager's root tool with this key.</summary>
		public ToolBase AddTool(string key)
		{
			UltraToolbarsManager m = Manager;
			ToolBase root = m == null ? null : m.Tools[key];
			if (root == null) throw new ArgumentException("No tool with key " + key, "key");
			ToolBase tool = root.CreateInstance();
			Add(tool);
			return tool;
		}

		/// <summary>Removes the tool, or else the tool with its key.</summary>
		public void Remove(ToolBase tool)
		{
			if (!list.Remove(tool)) {
				ToolBase same = this[tool.Key];
				if (same == null) return;
				list.Remove(same);
			}
			Changed();
		}

		public bool Exists(string key) { return this[key] != null; }

		public void Clear() { list.Clear(); Changed(); }
		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

		private void Insert(ToolBase tool)
		{
			tool.Collection = this;
			list.Add(tool);
			// On a root tool the designer's instance visibility is the shared one.
			if (owner is UltraToolbarsManager && tool.InstanceProps.Visible == DefaultableBoolean.False) {
				tool.InstanceProps.Visible = DefaultableBoolean.Default;
				tool.SharedPropsInternal.Visible = false;
			}
		}

		private void Changed()
		{
			UltraToolbarsManager m = Manager;
			if (m != null) m.Rebuild();
		}
	}

	public class UltraToolbar
	{
		private readonly ToolsCollection tools;
		private bool visible = true;
		internal UltraToolbarsManager Manager;
		internal ToolStrip Strip;

		public UltraToolbar(string key) { Key = key; Text = key; tools = new ToolsCollection(this); }

		public string Key { get; set; }
		public string Text { get; set; }
		public ToolsCollection Tools { get { return tools; } }
		public int DockedColumn { get; set; }
		public int DockedRow { get; set; }
		/// <summary>
		/// Only kept: every toolbar is built docked in the top area here, never floating or on
		/// another side.
		/// </summary>
		public Point FloatingLocation { get; set; }
		public Size FloatingSize { get; set; }
		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (Strip != null) { Strip.Visible = value; Manager.LayoutAreas(); } }
		}
	}

	public class UltraToolbarsCollection : CollectionBase
	{
		private readonly UltraToolbarsManager owner;
		internal UltraToolbarsCollection(UltraToolbarsManager owner) { this.owner = owner; }
		public UltraToolbar this[int index] { get { return (UltraToolbar)List[index]; } }
		public void AddRange(UltraToolbar[] toolbars)
		{
			foreach (UltraToolbar t in toolbars) { t.Manager = owner; List.Add(t); }
			owner.Rebuild();
		}
	}

	public class ToolClickEventArgs : EventArgs
	{
		private readonly ToolBase tool;
		public ToolClickEventArgs(ToolBase tool) { this.tool = tool; }
		public ToolBase Tool { get { return tool; } }
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	/// <summary>The area of the container that shows the toolbars docked on its side.</summary>
	public class UltraToolbarsDockArea : Panel
	{
		private DockedPosition position;
		public DockedPosition DockedPosition
		{
			get { return position; }
			set
			{
				position = value;
				Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
					: value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : DockStyle.None;
			}
		}
		public UltraToolbarsManager ToolbarsManager { get; set; }
	}

	/// <summary>Binds a built ToolStripItem to the tool instance it shows.</summary>
	internal class ToolItem
	{
		internal ToolBase Instance;
		internal ToolBase Root;
		internal UltraToolbarsManager Manager;

		internal static void Apply(ToolStripItem item)
		{
			ToolItem b = item.Tag as ToolItem;
			if (b == null) return;
			SharedProps p = b.Root.SharedPropsInternal;
			if (!(item is ToolStripComboBox)) item.Text = p.Caption;
			else if (p.Width > 0) item.Width = p.Width;
			Appearance a = p.AppearancesSmall.Appearance;
			Image img = a == null ? null : a.GetImage(b.Manager.ImageListSmall);
			if (img != null || !(item is ToolStripComboBox)) item.Image = img;
			item.Enabled = p.Enabled;
			item.Visible = p.Visible && b.Instance.InstanceProps.Visible != DefaultableBoolean.False;
		}
	}

	/// <summary>
	/// Builds its toolbars as a MenuStrip (a toolbar of popup menus only) or ToolStrips in the top
	/// toolbars dock area of DockWithinContainer, and raises ToolClick with the clicked tool.
	/// </summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private readonly ToolsCollection tools;
		private readonly UltraToolbarsCollection toolbars;
		private bool initializing;
		private UltraToolbarsDockArea area;

		public event ToolClickEventHandler ToolClick;

		public UltraToolbarsManager() { tools = new ToolsCollection(this); toolbars = new UltraToolbarsCollection(this); }
		public UltraToolbarsManager(IContainer container) : this() { if (container != null) container.Add(this); }

		public ToolsCollection Tools { get { return tools; } }
		public UltraToolbarsCollection Toolbars { get { return toolbars; } }
		public Control DockWithinContainer { get; set; }
		public ImageList ImageListSmall { get; set; }
		public Size ImageSizeSmall { get; set; }
		public Size ImageSizeLarge { get; set; }
		public bool AlwaysShowFullMenus { get; set; }
		public int DesignerFlags { get; set; }
		public MenuAnimationStyle MenuAnimationStyle { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public bool ShowQuickCustomizeButton { get; set; }
		public ToolbarStyle Style { get; set; }

		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; Rebuild(); }

		/// <summary>Shows the popup menu tool with this key as the control's context menu.</summary>
		public void SetContextMenuUltra(Control control, string key)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Opening += delegate(object s, CancelEventArgs e) {
				Unbind(menu.Items);
				menu.Items.Clear();
				PopupMenuTool popup = tools[key] as PopupMenuTool;
				if (popup != null) AddItems(menu.Items, popup.Tools, true);
				e.Cancel = menu.Items.Count == 0;
			};
			control.ContextMenuStrip = menu;
		}

		internal void Rebuild()
		{
			if (initializing || DockWithinContainer == null) return;
			if (area == null) {
				foreach (Control c in DockWithinContainer.Controls) {
					UltraToolbarsDockArea a = c as UltraToolbarsDockArea;
					if (a != null && a.ToolbarsManager == this && a.DockedPosition == DockedPosition.Top) { area = a; break; }
				}
				if (toolbars.Count == 0) return;
				if (area == null) {
					area = new UltraToolbarsDockArea();
					area.ToolbarsManager = this;
					area.DockedPosition = DockedPosition.Top;
					DockWithinContainer.Controls.Add(area);
				}
			}
			area.SuspendLayout();
			foreach (UltraToolbar t in toolbars) {
				if (t.Strip == null) continue;
				Unbind(t.Strip.Items);
				area.Controls.Remove(t.Strip);
				t.Strip.Dispose();
				t.Strip = null;
			}
			ArrayList order = new ArrayList(toolbars);
			order.Sort(new RowColumnOrder());
			// Docked controls lay out from the last added, so the strips go in from the bottom row up.
			for (int i = order.Count - 1; i >= 0; i--) {
				UltraToolbar t = (UltraToolbar)order[i];
				bool menu = t.Tools.Count > 0;
				foreach (ToolBase tool in t.Tools) if (!(tool is PopupMenuTool)) menu = false;
				ToolStrip strip = menu ? new MenuStrip() : new ToolStrip();
				strip.Text = t.Text;
				strip.Dock = DockStyle.Top;
				strip.GripStyle = ToolStripGripStyle.Hidden;
				if (!menu && !ImageSizeSmall.IsEmpty) strip.ImageScalingSize = ImageSizeSmall;
				AddItems(strip.Items, t.Tools, menu);
				strip.Visible = t.Visible;
				t.Strip = strip;
				area.Controls.Add(strip);
			}
			area.ResumeLayout();
			LayoutAreas();
		}

		internal void LayoutAreas()
		{
			if (area == null) return;
			int h = 0;
			foreach (UltraToolbar t in toolbars) if (t.Strip != null && t.Visible) h += t.Strip.PreferredSize.Height;
			area.Height = h;
		}

		private void AddItems(ToolStripItemCollection items, ToolsCollection list, bool inMenu)
		{
			foreach (ToolBase instance in list) {
				ToolBase root = instance.Root;
				if (instance.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
				ToolStripItem item;
				if (root is PopupMenuTool) {
					ToolStripDropDownItem drop = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
					AddItems(drop.DropDownItems, ((PopupMenuTool)root).Tools, true);
					item = drop;
				}
				else if (root is ComboBoxTool && !inMenu) {
					ComboBoxTool combo = (ComboBoxTool)root;
					ToolStripComboBox box = new ToolStripComboBox();
					box.DropDownStyle = combo.DropDownStyle == DropDownStyle.DropDown ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
					combo.Boxes.Add(box);
					combo.FillBoxes();
					// A pick only stores the index and raises no event here, while the library
					// raises ToolValueChanged.
					box.SelectedIndexChanged += delegate { combo.Picked(box.SelectedIndex); };
					item = box;
				}
				else {
					item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
					// Buttons show image and text here, whatever DisplayStyle the tool has; the
					// stub only keeps that value.
					if (!inMenu) item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					ToolBase clicked = instance;
					item.Click += delegate { OnToolClick(clicked); };
				}
				ToolItem b = new ToolItem();
				b.Instance = instance;
				b.Root = root;
				b.Manager = this;
				item.Tag = b;
				root.SharedPropsInternal.Items.Add(item);
				instance.InstanceProps.Items.Add(item);
				ToolItem.Apply(item);
				items.Add(item);
			}
		}

		/// <summary>Drops built items from the tools that update them.</summary>
		private static void Unbind(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items) {
				ToolItem b = item.Tag as ToolItem;
				if (b != null) {
					b.Root.SharedPropsInternal.Items.Remove(item);
					b.Instance.InstanceProps.Items.Remove(item);
					ComboBoxTool combo = b.Root as ComboBoxTool;
					if (combo != null) combo.Boxes.Remove(item as ToolStripComboBox);
				}
				ToolStripDropDownItem drop = item as ToolStripDropDownItem;
				if (drop != null) Unbind(drop.DropDownItems);
			}
		}

		/// <summary>Raises ToolClick for the tool, as a click on it does.</summary>
		protected virtual void OnToolClick(ToolBase tool)
		{
			if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
		}

		private class RowColumnOrder : IComparer
		{
			public int Compare(object x, object y)
			{
				UltraToolbar a = (UltraToolbar)x, b = (UltraToolbar)y;
				return a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn);
			}
		}
	}
}
