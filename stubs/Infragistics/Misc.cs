// Stand-in for the Infragistics control suite on WinForms: buttons, labels and expandable group boxes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public enum GroupBoxBorderStyle { Default, BoxControlAreaAndClient, RoundedSolid }
	public enum GroupBoxExpansionIndicator { Default, None, Left, Right, CheckBox, CheckBoxExpanded, ClickableCross }
	public enum GroupBoxHeaderClickAction { Default, None, ToggleExpansion }
	public enum GroupBoxViewStyle { Default, Standard, Office2003, Panel, VisualStudio, Excel }

	/// <summary>A Button that shows its Appearance's image and back colour.</summary>
	public class UltraButton : Button
	{
		private Appearance appearance;
		public UltraButton() { TextImageRelation = TextImageRelation.ImageBeforeText; }
		public Appearance Appearance
		{
			get { return appearance; }
			set { appearance = value; if (value != null) { value.Changed += delegate { Apply(); }; } Apply(); }
		}
		public Size ImageSize { get; set; }
		private void Apply()
		{
			if (appearance == null) return;
			Image img = appearance.GetImage(null);
			if (img != null) Image = img;
			if (!appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
		}
	}

	public class UltraLabel : Label
	{
	}

	/// <summary>The panel that holds an expandable group box's controls.</summary>
	public class UltraExpandableGroupBoxPanel : Panel
	{
		// the panel always fills its group box's content area, also when the designer left it collapsed off-screen
		public UltraExpandableGroupBoxPanel() { Dock = DockStyle.Fill; }
	}

	/// <summary>A GroupBox whose header collapses it to its caption and expands it back to ExpandedSize.</summary>
	public class UltraExpandableGroupBox : GroupBox, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		private bool expanded = true;
		private Size expandedSize;
		private Appearance appearance;

		public UltraExpandableGroupBox() { }

		public Appearance Appearance
		{
			get { return appearance; }
			set { appearance = value; if (value != null && !value.BackColor.IsEmpty) BackColor = value.BackColor; }
		}
		public GroupBoxBorderStyle BorderStyle { get; set; }
		public UIElementBorderStyle HeaderBorderStyle { get; set; }
		public GroupBoxExpansionIndicator ExpansionIndicator { get; set; }
		public GroupBoxHeaderClickAction HeaderClickAction { get; set; }
		public bool SupportThemes { get; set; }
		public GroupBoxViewStyle ViewStyle { get; set; }

		public Size ExpandedSize
		{
			get { return expandedSize.IsEmpty ? Size : expandedSize; }
			set { expandedSize = value; if (expanded) Size = value; }
		}

		public bool Expanded
		{
			get { return expanded; }
			set
			{
				if (expanded == value) return;
				if (expanded) expandedSize = Size;
				expanded = value;
				foreach (Control c in Controls) c.Visible = value;
				if (value) Size = ExpandedSize;
				else if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = Font.Height + 6;
				else Height = Font.Height + 6;
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (!expanded) e.Control.Visible = false;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left && e.Y < Font.Height + 4) Expanded = !Expanded;
		}
	}
}
