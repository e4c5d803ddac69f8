// Stand-in for the Infragistics control suite on WinForms: dock manager with docked pane panels and its own binary layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	public enum CaptionStyle { Normal, Small }
	public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom, Floating }
	public enum UnpinnedTabHoverAction { None, Expand }
	public enum WindowStyle { Default, VS2003, VS2005 }

	public abstract class DockablePaneBase
	{
		private readonly Guid key;
		protected DockablePaneBase(Guid key) { this.key = key; }
		public Guid Key { get { return key; } }
		public Size Size { get; set; }
		public string Text { get; set; }
	}

	public class DockableControlPane : DockablePaneBase
	{
		/// <summary>
		/// The floating and docked parent keys and indexes are ignored in this stub, while
		/// Infragistics uses them to place the pane.
		/// </summary>
		public DockableControlPane(Guid key, Guid floatingParentKey, int floatingIndex, Guid dockedParentKey, int dockedIndex) : base(key) { }
		public Control Control { get; set; }
		public Rectangle OriginalControlBounds { get; set; }
	}

	public class DockablePanesCollection : CollectionBase
	{
		public DockablePaneBase this[int index] { get { return (DockablePaneBase)List[index]; } }
		public void AddRange(DockablePaneBase[] panes) { foreach (DockablePaneBase p in panes) List.Add(p); }
	}

	public class DockAreaPane : DockablePaneBase
	{
		private readonly DockablePanesCollection panes = new DockablePanesCollection();
		private readonly DockedLocation location;
		public DockAreaPane(DockedLocation location, Guid key) : base(key) { this.location = location; }
		public DockedLocation DockedLocation { get { return location; } }
		public DockablePanesCollection Panes { get { return panes; } }
		public Guid DockedBefore { get; set; }
		public Point FloatingLocation { get; set; }
	}

	public class DockAreasCollection : CollectionBase
	{
		public DockAreaPane this[int index] { get { return (DockAreaPane)List[index]; } }
		public void AddRange(DockAreaPane[] areas) { foreach (DockAreaPane a in areas) List.Add(a); }
	}

	/// <summary>Unpinned panes' tabs; panes here are never unpinned, so it stays empty.</summary>
	public class UnpinnedTabArea : Panel
	{
		public UltraDockManager Owner { get; set; }
	}

	public class AutoHideControl : Panel
	{
		public AutoHideControl() { Visible = false; }
		public UltraDockManager Owner { get; set; }
	}

	/// <summary>The panel of one pane: a caption with the pane's text and a minimize button over the pane's control.</summary>
	public class DockableWindow : Panel
	{
		internal const int CaptionHeight = 18;
		internal DockableControlPane Pane;
		internal int Weight;
		private bool minimized;
		internal bool Shown = true;

		public DockableWindow()
		{
			Padding = new Padding(0, CaptionHeight, 0, 0);
			SetStyle(ControlStyles.ResizeRedraw, true);
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.Add("Links andocken", null, delegate { Dock(DockStyle.Left); });
			menu.Items.Add("Rechts andocken", null, delegate { Dock(DockStyle.Right); });
			ContextMenuStrip = menu;
		}

		public UltraDockManager Owner { get; set; }

		internal bool Minimized
		{
			get { return minimized; }
			set { minimized = value; Invalidate(); if (Parent != null) Parent.PerformLayout(); }
		}

		protected override void SetVisibleCore(bool value)
		{
			// The window's own visibility, apart from its form's, is the one the layout keeps.
			Shown = value;
			base.SetVisibleCore(value);
		}

		private void Dock(DockStyle side)
		{
			if (Parent != null) Parent.Dock = side;
		}

		private Rectangle ButtonRect { get { return new Rectangle(Width - CaptionHeight, 1, CaptionHeight - 3, CaptionHeight - 3); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle cap = new Rectangle(0, 0, Width, CaptionHeight);
			e.Graphics.FillRectangle(SystemBrushes.InactiveCaption, cap);
			TextRenderer.DrawText(e.Graphics, Pane == null ? Text : Pane.Text, Font, new Rectangle(3, 0, Width - CaptionHeight - 3, CaptionHeight),
				SystemColors.InactiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			if (Owner == null || Owner.ShowMinimizeButton) {
				Rectangle b = ButtonRect;
				e.Graphics.DrawRectangle(SystemPens.ControlDark, b);
				TextRenderer.DrawText(e.Graphics, minimized ? "+" : "-", Font, b, SystemColors.InactiveCaptionText,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left && ButtonRect.Contains(e.Location) && (Owner == null || Owner.ShowMinimizeButton)) Minimized = !minimized;
		}
	}

	/// <summary>
	/// A docked area holding pane windows one below the other (side by side when docked top or
	/// bottom); its inner edge and the gaps between windows can be dragged to resize.
	/// </summary>
	public class WindowDockingArea : Panel
	{
		private const int Gap = 5;
		private int dragGap = -2;
		private Point dragStart;
		private int dragSize, dragWeightA, dragWeightB;

		public WindowDockingArea() { SetStyle(ControlStyles.ResizeRedraw, true); }

		public UltraDockManager Owner { get; set; }

		private bool Vertical { get { return Dock != DockStyle.Top && Dock != DockStyle.Bottom; } }

		internal List<DockableWindow> Windows
		{
			get
			{
				List<DockableWindow> list = new List<DockableWindow>();
				for (int i = 0; i < Controls.Count; i++) {
					DockableWindow w = Controls[i] as DockableWindow;
					if (w != null && w.Shown) list.Add(w);
				}
				return list;
			}
		}

		private Rectangle Inner
		{
			get
			{
				Rectangle r = ClientRectangle;
				switch (Dock) {
					case DockStyle.Left: r.Width -= Gap; break;
					case DockStyle.Right: r.X += Gap; r.Width -= Gap; break;
					case DockStyle.Top: r.Height -= Gap; break;
					case DockStyle.Bottom: r.Y += Gap; r.Height -= Gap; break;
				}
				return r;
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			List<DockableWindow> list = Windows;
			Rectangle r = Inner;
			int total = (Vertical ? r.Height : r.Width) - Gap * Math.Max(0, list.Count - 1);
			int weights = 0, fixedSize = 0;
			foreach (DockableWindow w in list) {
				if (w.Weight <= 0) w.Weight = Math.Max(Vertical ? w.Height : w.Width, 1);
				if (w.Minimized) fixedSize += DockableWindow.CaptionHeight; else weights += w.Weight;
			}
			int free = Math.Max(0, total - fixedSize), pos = Vertical ? r.Y : r.X, used = 0, open = 0;
			foreach (DockableWindow w in list) {
				int size;
				if (w.Minimized) size = DockableWindow.CaptionHeight;
				else {
					open++;
					int share = weights == 0 ? 0 : (int)((long)free * w.Weight / weights);
					size = open == CountOpen(list) ? free - used : share;
					used += size;
				}
				if (Vertical) w.SetBounds(r.X, pos, r.Width, size); else w.SetBounds(pos, r.Y, size, r.Height);
				pos += size + Gap;
			}
			base.OnLayout(levent);
		}

		private static int CountOpen(List<DockableWindow> list)
		{
			int n = 0;
			foreach (DockableWindow w in list) if (!w.Minimized) n++;
			return n;
		}

		/// <summary>-1 for the area's inner edge, i for the gap before window i, -2 for none.</summary>
		private int HitGap(Point p)
		{
			Rectangle r = Inner;
			if (!r.Contains(p)) return ClientRectangle.Contains(p) ? -1 : -2;
			List<DockableWindow> list = Windows;
			for (int i = 1; i < list.Count; i++) {
				int edge = Vertical ? list[i].Top : list[i].Left;
				int at = Vertical ? p.Y : p.X;
				if (at < edge && at >= edge - Gap) return i;
			}
			return -2;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			dragGap = HitGap(e.Location);
			dragStart = e.Location;
			dragSize = Vertical ? Width : Height;
			List<DockableWindow> list = Windows;
			if (dragGap > 0) {
				DockableWindow a = list[dragGap - 1], b = list[dragGap];
				// A minimized window keeps its size for when it opens again, so its gap does not move.
				if (a.Minimized || b.Minimized) { dragGap = -2; return; }
				foreach (DockableWindow w in list) if (!w.Minimized) w.Weight = Vertical ? w.Height : w.Width;
				dragWeightA = a.Weight;
				dragWeightB = b.Weight;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int hit = e.Button == MouseButtons.Left ? dragGap : HitGap(e.Location);
			bool acrossVertical = hit == -1 ? Vertical : !Vertical;
			Cursor = hit == -2 ? Cursors.Default : (acrossVertical ? Cursors.VSplit : Cursors.HSplit);
			if (e.Button != MouseButtons.Left || dragGap == -2) return;
			if (dragGap == -1) {
				int d = Vertical ? e.X - dragStart.X : e.Y - dragStart.Y;
				if (Dock == DockStyle.Right || Dock == DockStyle.Bottom) d = -d;
				int size = Math.Max(Gap + DockableWindow.CaptionHeight, dragSize + d);
				if (Vertical) Width = size; else Height = size;
			}
			else {
				List<DockableWindow> list = Windows;
				if (dragGap >= list.Count) return;
				int d = Vertical ? e.Y - dragStart.Y : e.X - dragStart.X;
				int min = DockableWindow.CaptionHeight;
				d = Math.Max(min - dragWeightA, Math.Min(dragWeightB - min, d));
				list[dragGap - 1].Weight = dragWeightA + d;
				list[dragGap].Weight = Math.Max(1, dragWeightB - d);
				PerformLayout();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragGap = -2;
		}
	}

	/// <summary>
	/// Puts each docked pane's control into a DockableWindow inside a WindowDockingArea on the host
	/// (using the designer's windows where they exist), and writes/reads the layout of the panes:
	/// dock side, area size, window order, size, minimized and visible state.
	/// </summary>
	public class UltraDockManager : Component, ISupportInitialize
	{
		private const string Magic = "UltraDockManager.1";
		private readonly DockAreasCollection dockAreas = new DockAreasCollection();
		private readonly List<DockableWindow> windows = new List<DockableWindow>();
		private bool showMinimizeButton = true;

		public UltraDockManager() { }
		public UltraDockManager(IContainer container) { if (container != null) container.Add(this); }

		public DockAreasCollection DockAreas { get { return dockAreas; } }
		public Control HostControl { get; set; }
		public CaptionStyle CaptionStyle { get; set; }
		/// <summary>
		/// Only stored; this stub draws no close button, while Infragistics shows one on the pane
		/// caption when this is true.
		/// </summary>
		public bool ShowCloseButton { get; set; }
		public bool ShowMinimizeButton { get { return showMinimizeButton; } set { showMinimizeButton = value; } }
		public DefaultableBoolean ShowUnpinnedTabAreas { get; set; }
		public UnpinnedTabHoverAction UnpinnedTabHoverAction { get; set; }
		public Infragistics.Win.UltraWinTabs.TabStyle UnpinnedTabStyle { get; set; }
		public WindowStyle WindowStyle { get; set; }

		public void BeginInit() { }
		public void EndInit() { Attach(); }

		private void Attach()
		{
			windows.Clear();
			foreach (DockAreaPane area in dockAreas) {
				// Floating areas are skipped, so their panes are not shown here, unlike
				// Infragistics, which shows them in floating windows.
				if (area.DockedLocation == DockedLocation.Floating) continue;
				WindowDockingArea host = null;
				foreach (DockablePaneBase p in area.Panes) {
					DockableControlPane pane = p as DockableControlPane;
					if (pane == null || pane.Control == null) continue;
					DockableWindow w = pane.Control.Parent as DockableWindow;
					if (w == null) {
						if (HostControl == null) continue;
						if (host == null) host = NewArea(area);
						w = new DockableWindow();
						w.Owner = this;
						w.Size = pane.Size;
						w.Controls.Add(pane.Control);
						host.Controls.Add(w);
					}
					w.Pane = pane;
					w.Owner = this;
					w.Weight = pane.Size.Height > 0 ? pane.Size.Height : w.Height;
					pane.Control.Dock = DockStyle.Fill;
					windows.Add(w);
					if (w.Parent != null) w.Parent.PerformLayout();
				}
			}
		}

		private WindowDockingArea NewArea(DockAreaPane area)
		{
			WindowDockingArea host = new WindowDockingArea();
			host.Owner = this;
			host.Dock = area.DockedLocation == DockedLocation.DockedRight ? DockStyle.Right : area.DockedLocation == DockedLocation.DockedTop ? DockStyle.Top
				: area.DockedLocation == DockedLocation.DockedBottom ? DockStyle.Bottom : DockStyle.Left;
			host.Size = area.Size;
			HostControl.Controls.Add(host);
			host.BringToFront();
			return host;
		}

		public void SaveAsBinary(Stream stream)
		{
			BinaryWriter w = new BinaryWriter(stream);
			w.Write(Magic);
			w.Write(windows.Count);
			foreach (DockableWindow win in windows) {
				Control area = win.Parent;
				w.Write(win.Pane.Key.ToString());
				w.Write(area == null ? (int)DockStyle.None : (int)area.Dock);
				w.Write(area == null ? 0 : area.Width);
				w.Write(area == null ? 0 : area.Height);
				w.Write(area == null ? 0 : area.Controls.GetChildIndex(win));
				w.Write(win.Weight);
				w.Write(win.Minimized);
				w.Write(win.Shown);
			}
			w.Flush();
		}

		public void LoadFromBinary(Stream stream)
		{
			BinaryReader r = new BinaryReader(stream);
			// Only a layout written by this stub's SaveAsBinary passes this check; a stream saved
			// by Infragistics throws here.
			if (r.ReadString() != Magic) throw new InvalidDataException("not a dock layout");
			int n = r.ReadInt32();
			List<object[]> entries = new List<object[]>();
			for (int i = 0; i < n; i++)
				entries.Add(new object[] { new Guid(r.ReadString()), (DockStyle)r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadBoolean(), r.ReadBoolean() });
			// Windows go back in their saved order, so indexes are applied from the lowest.
			entries.Sort(delegate(object[] a, object[] b) { return ((int)a[4]).CompareTo((int)b[4]); });
			// A form not shown yet scales its controls when it loads (AutoScaleBaseSize); the saved sizes,
			// already scaled, are applied after that so that they come back as saved.
			Form form = HostControl as Form;
			if (form != null && !form.Created) form.Load += delegate { Apply(entries); };
			else Apply(entries);
		}

		private void Apply(List<object[]> entries)
		{
			foreach (object[] e in entries) {
				DockableWindow win = windows.Find(delegate(DockableWindow x) { return x.Pane.Key == (Guid)e[0]; });
				if (win == null || win.Parent == null) continue;
				Control area = win.Parent;
				if ((DockStyle)e[1] != DockStyle.None) area.Dock = (DockStyle)e[1];
				if ((int)e[2] > 0 && (int)e[3] > 0) area.Size = new Size((int)e[2], (int)e[3]);
				area.Controls.SetChildIndex(win, Math.Min((int)e[4], area.Controls.Count - 1));
				win.Weight = (int)e[5];
				win.Minimized = (bool)e[6];
				win.Visible = (bool)e[7];
				area.PerformLayout();
			}
		}
	}
}
