// Stand-in for the Infragistics control suite on WinForms: editors and option set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraTextEditor : TextBox, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		public event EventHandler ValueChanged;
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (ValueChanged != null) ValueChanged(this, e);
		}
	}

	public class UltraCheckEditor : CheckBox, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

	}

	public class UltraPictureBox : PictureBox
	{
		public UltraPictureBox() { SizeMode = PictureBoxSizeMode.Zoom; }
		public Color BorderShadowColor { get; set; }
	}

	/// <summary>A colour field: shows the colour and picks a new one through the colour dialog.</summary>
	public class UltraColorPicker : Button, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		private Color color = Color.Empty;
		public UltraColorPicker() { FlatStyle = FlatStyle.Flat; }

		public Color Color
		{
			get { return color; }
			set { color = value; BackColor = value.IsEmpty ? DefaultColor : value; Text = value.IsEmpty ? "" : (value.IsNamedColor ? value.Name : ColorTranslator.ToHtml(value)); }
		}
		public int ColorWin32
		{
			get { return ColorTranslator.ToWin32(color.IsEmpty ? defaultColor : color); }
			set { Color = ColorTranslator.FromWin32(value); }
		}
		private Color defaultColor = SystemColors.Window;
		public Color DefaultColor
		{
			get { return defaultColor; }
			set { defaultColor = value; if (color.IsEmpty) BackColor = value; }
		}
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

		/// <summary>
		/// A click opens the standard colour dialog here, while the library's picker is an editor
		/// with a drop-down colour palette; DisplayStyle is only kept.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog d = new ColorDialog()) {
				if (!color.IsEmpty) d.Color = color;
				if (d.ShowDialog(this) == DialogResult.OK) Color = d.Color;
			}
		}
	}

	/// <summary>A panel of radio buttons, one for each item; CheckedIndex is the checked one.</summary>
	public class UltraOptionSet : Panel, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		private readonly ValueListItemsCollection items = new ValueListItemsCollection();
		private int checkedIndex = -1;
		private bool building;

		public event EventHandler ValueChanged;

		public UltraOptionSet()
		{
			items.Changed += delegate { Build(); };
		}

		public ValueListItemsCollection Items { get { return items; } }
		public Appearance ItemAppearance { get; set; }
		public bool FlatMode { get; set; }
		public new UIElementBorderStyle BorderStyle { get; set; }

		public int CheckedIndex
		{
			get { return checkedIndex; }
			set
			{
				if (value < -1 || (value >= items.Count && items.Count > 0)) throw new ArgumentOutOfRangeException("value");
				if (checkedIndex == value) return;
				checkedIndex = value;
				Check();
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

		public override string Text
		{
			get { return checkedIndex >= 0 && checkedIndex < items.Count ? items[checkedIndex].DisplayText : ""; }
			set { }
		}

		private void Build()
		{
			building = true;
			SuspendLayout();
			Controls.Clear();
			// Items go one below the other, as the designer's sizes expect.
			int h = Math.Max(16, Font.Height + 3);
			for (int i = 0; i < items.Count; i++) {
				RadioButton rb = new RadioButton();
				rb.Text = items[i].DisplayText;
				rb.SetBounds(0, i * h, ClientSize.Width, h);
				rb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				rb.Tag = i;
				rb.CheckedChanged += new EventHandler(Radio_CheckedChanged);
				Controls.Add(rb);
			}
			ResumeLayout();
			building = false;
			Check();
		}

		private void Check()
		{
			building = true;
			foreach (Control c in Controls) {
				RadioButton rb = c as RadioButton;
				if (rb != null) rb.Checked = (int)rb.Tag == checkedIndex;
			}
			building = false;
		}

		private void Radio_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			if (building || !rb.Checked) return;
			CheckedIndex = (int)rb.Tag;
		}
	}
}
