// Stand-in for the Infragistics control suite on WinForms: status bar, progress bar and scroll bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
	public class UltraProgressBar : ProgressBar
	{
	}
}

namespace Infragistics.Win.UltraWinScrollBar
{
	public class ScrollBarInfo
	{
		private readonly ScrollBar bar;
		internal ScrollBarInfo(ScrollBar bar) { this.bar = bar; }
		public bool Enabled { get { return bar.Enabled; } set { bar.Enabled = value; } }
		public int LargeChange { get { return bar.LargeChange; } set { bar.LargeChange = value; } }
		public bool SetFocusOnClick { get; set; }
	}

	public class UltraScrollBar : HScrollBar
	{
		private readonly ScrollBarInfo info;
		public UltraScrollBar() { info = new ScrollBarInfo(this); }
		public ScrollBarInfo ScrollBarInfo { get { return info; } }
		public Size NonAutoSize { get; set; }
	}
}

namespace Infragistics.Win.UltraWinStatusBar
{
	using System.Collections;

	public enum PanelStyle { Text, Time, ReadOnly }
	public enum ViewStyle { Default, Standard, Visual }

	public class UltraStatusPanel
	{
		internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel();
		private PanelStyle style;
		public UltraStatusPanel() { Label.AutoSize = false; Label.TextAlign = ContentAlignment.MiddleLeft; Label.BorderSides = ToolStripStatusLabelBorderSides.All; }
		public string Text { get { return Label.Text; } set { Label.Text = value; } }
		public int Width { get { return Label.Width; } set { Label.Width = value; } }
		public PanelStyle Style
		{
			get { return style; }
			set { style = value; if (value == PanelStyle.Time) Label.Text = DateTime.Now.ToShortTimeString(); }
		}
	}

	public class UltraStatusPanelsCollection : CollectionBase
	{
		private readonly UltraStatusBar owner;
		internal UltraStatusPanelsCollection(UltraStatusBar owner) { this.owner = owner; }
		public UltraStatusPanel this[int index] { get { return (UltraStatusPanel)List[index]; } }
		public void AddRange(UltraStatusPanel[] panels)
		{
			foreach (UltraStatusPanel p in panels) { List.Add(p); owner.Items.Add(p.Label); }
		}
	}

	/// <summary>A StatusStrip of panels; a Time panel shows the clock.</summary>
	public class UltraStatusBar : StatusStrip
	{
		private readonly UltraStatusPanelsCollection panels;
		private readonly Timer clock = new Timer();

		public UltraStatusBar()
		{
			panels = new UltraStatusPanelsCollection(this);
			clock.Interval = 1000;
			clock.Tick += delegate {
				foreach (UltraStatusPanel p in panels) if (p.Style == PanelStyle.Time) p.Label.Text = DateTime.Now.ToShortTimeString();
			};
			clock.Start();
		}

		public UltraStatusPanelsCollection Panels { get { return panels; } }
		/// <summary>
		/// Only stored; the bar's look does not change with it in this stub, unlike Infragistics.
		/// </summary>
		public ViewStyle ViewStyle { get; set; }

		protected override void Dispose(bool disposing)
		{
			if (disposing) clock.Dispose();
			base.Dispose(disposing);
		}
	}
}
