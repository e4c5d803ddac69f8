// Stand-in for Crownwood DotNetMagic's WizardControl, WizardPage, TabPage, ButtonWithStyle and Status over WinForms panels and buttons.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Common
{
	public enum VisualStyle
	{
		Office2003
	}
}

namespace Crownwood.DotNetMagic.Controls
{
	using Crownwood.DotNetMagic.Common;

	/// <summary>Default lets the wizard decide from the page position.</summary>
	public enum Status
	{
		Default,
		Yes,
		No
	}

	public class ButtonWithStyle : Button
	{
		private VisualStyle _style = VisualStyle.Office2003;

		public VisualStyle Style
		{
			get { return _style; }
			set { _style = value; FlatStyle = FlatStyle.Flat; }
		}
	}

	/// <summary>A page that tells its owner when it is selected.</summary>
	public class TabPage : Panel
	{
		internal WizardControl _owner;
		private bool _selected;
		private string _title = "";
		private string _toolTip = "";

		public bool Selected
		{
			get { return _selected; }
			set
			{
				if (value && _owner != null)
					_owner.SelectPage(this);
				else
					_selected = value;
			}
		}

		internal void SetSelected(bool value) { _enterDue = value && (_enterDue || !_selected); _selected = value; }

		internal void RaiseEnter() { OnEnter(EventArgs.Empty); }

		// Enter tells that the page was entered: once each time it becomes the shown page, not each
		// time the focus comes back into it (Mono moves the focus out and in again, e.g. for a
		// combo box's drop-down list).
		private bool _enterDue;

		protected override void OnEnter(EventArgs e)
		{
			if (!_enterDue)
				return;
			_enterDue = false;
			base.OnEnter(e);
		}

		public string Title
		{
			get { return _title; }
			set { _title = value == null ? "" : value; if (_owner != null) _owner.UpdateHeader(); }
		}

		public string ToolTip
		{
			get { return _toolTip; }
			set { _toolTip = value; }
		}

		public Control StartFocus;
		public Color InactiveBackColor;
		public Color InactiveTextBackColor;
		public Color InactiveTextColor;
		public Color SelectBackColor;
		public Color SelectTextBackColor;
		public Color SelectTextColor;
	}

	public class WizardPage : TabPage
	{
		private string _captionTitle = "";
		private string _subTitle = "";
		private bool _fullPage;

		public string CaptionTitle
		{
			get { return _captionTitle; }
			set { _captionTitle = value; }
		}

		public string SubTitle
		{
			get { return _subTitle; }
			set { _subTitle = value == null ? "" : value; if (_owner != null) _owner.UpdateHeader(); }
		}

		/// <summary>A full page hides the header while it is shown.</summary>
		public bool FullPage
		{
			get { return _fullPage; }
			set { _fullPage = value; if (_owner != null) _owner.UpdateHeader(); }
		}
	}

	public class WizardPageCollection : CollectionBase
	{
		private WizardControl _owner;

		internal WizardPageCollection(WizardControl owner) { _owner = owner; }

		public WizardPage this[int index]
		{
			get { return (WizardPage)List[index]; }
		}

		public void Add(WizardPage page) { List.Add(page); }

		public void AddRange(WizardPage[] pages)
		{
			foreach (WizardPage page in pages)
				Add(page);
		}

		public int IndexOf(WizardPage page) { return List.IndexOf(page); }

		protected override void OnInsertComplete(int index, object value)
		{
			_owner.PageAdded((WizardPage)value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			_owner.PageRemoved((WizardPage)value);
		}
	}

	/// <summary>
	/// Shows one page at a time between a header (title, subtitle, picture) and a trailer with
	/// Back, Next, Finish and Cancel. Back and Next move between pages; Finish and Cancel raise
	/// FinishClick and CancelClick.
	/// </summary>
	public class WizardControl : UserControl
	{
		private Panel _header = new Panel();
		private Panel _trailer = new Panel();
		private Panel _pages = new Panel();
		private Label _lblTitle = new Label();
		private Label _lblSubTitle = new Label();
		private PictureBox _picture = new PictureBox();
		private Button _back = new Button();
		private Button _next = new Button();
		private Button _finish = new Button();
		private Button _cancel = new Button();
		private WizardPageCollection _wizardPages;
		private int _selectedIndex = -1;
		private string _title = "";
		private Status _enableBack = Status.Default;
		private Status _enableNext = Status.Default;
		private Status _enableFinish = Status.Default;

		public event EventHandler CancelClick;
		public event EventHandler FinishClick;

		public WizardControl()
		{
			_wizardPages = new WizardPageCollection(this);

			_lblTitle.Font = new Font(Font, FontStyle.Bold);
			_lblTitle.SetBounds(8, 6, 300, 18);
			_lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_lblSubTitle.SetBounds(24, 26, 284, 18);
			_lblSubTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_picture.Dock = DockStyle.Right;
			_picture.Width = 48;
			_picture.SizeMode = PictureBoxSizeMode.CenterImage;
			_header.Controls.Add(_lblTitle);
			_header.Controls.Add(_lblSubTitle);
			_header.Controls.Add(_picture);
			_header.Height = 49;
			_header.Dock = DockStyle.Top;
			_header.BackColor = SystemColors.Window;
			_header.TabIndex = 1;

			_back.Text = "< Back";
			_next.Text = "Next >";
			_finish.Text = "Finish";
			_cancel.Text = "Cancel";
			Button[] buttons = new Button[] { _back, _next, _finish, _cancel };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Size = new Size(75, 23);
				buttons[i].TabIndex = i;
				buttons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
				_trailer.Controls.Add(buttons[i]);
			}
			_back.Click += new EventHandler(Back_Click);
			_next.Click += new EventHandler(Next_Click);
			_finish.Click += new EventHandler(Finish_Click);
			_cancel.Click += new EventHandler(Cancel_Click);
			_trailer.Height = 48;
			_trailer.Dock = DockStyle.Bottom;
			_trailer.TabIndex = 2;
			_trailer.Resize += new EventHandler(Trailer_Resize);

			_pages.Dock = DockStyle.Fill;
			_pages.TabIndex = 0;

			Controls.Add(_pages);
			Controls.Add(_header);
			Controls.Add(_trailer);
			UpdateButtons();
		}

		public WizardPageCollection WizardPages { get { return _wizardPages; } }
		public Panel HeaderPanel { get { return _header; } }
		public Panel TrailerPanel { get { return _trailer; } }
		public Button FinishButton { get { return _finish; } }

		public string ButtonBackText { get { return _back.Text; } set { _back.Text = value; } }
		public string ButtonNextText { get { return _next.Text; } set { _next.Text = value; } }
		public string ButtonFinishText { get { return _finish.Text; } set { _finish.Text = value; } }
		public string ButtonCancelText { get { return _cancel.Text; } set { _cancel.Text = value; } }
		// Help, Close and Update buttons are not shown by this wizard; their texts are kept.
		public string ButtonHelpText;
		public string ButtonCloseText;
		public string ButtonUpdateText;

		public Status EnableBackButton { get { return _enableBack; } set { _enableBack = value; UpdateButtons(); } }
		public Status EnableNextButton { get { return _enableNext; } set { _enableNext = value; UpdateButtons(); } }
		public Status EnableFinishButton { get { return _enableFinish; } set { _enableFinish = value; UpdateButtons(); } }

		public Image Picture
		{
			get { return _picture.Image; }
			set { _picture.Image = value; }
		}

		public string Title
		{
			get { return _title; }
			set { _title = value == null ? "" : value; UpdateHeader(); }
		}

		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				if (value >= 0 && value < _wizardPages.Count)
					SelectPage(_wizardPages[value]);
				else
					_selectedIndex = value;
			}
		}

		internal void PageAdded(WizardPage page)
		{
			page._owner = this;
			page.Visible = false;
			page.Dock = DockStyle.Fill;
			_pages.Controls.Add(page);
			if (_selectedIndex < 0 || _wizardPages.IndexOf(page) == _selectedIndex)
				SelectPage(_wizardPages[_selectedIndex < 0 ? 0 : _selectedIndex]);
			else
				UpdateButtons();
		}

		internal void PageRemoved(WizardPage page)
		{
			page._owner = null;
			_pages.Controls.Remove(page);
			if (_selectedIndex >= _wizardPages.Count)
				_selectedIndex = _wizardPages.Count - 1;
			if (_selectedIndex >= 0)
				SelectPage(_wizardPages[_selectedIndex]);
		}

		/// <summary>Shows the page, hides the others and moves the focus into it.</summary>
		internal void SelectPage(TabPage page)
		{
			int index = _wizardPages.IndexOf(page as WizardPage);
			if (index < 0)
				return;
			_selectedIndex = index;
			for (int i = 0; i < _wizardPages.Count; i++)
			{
				WizardPage p = _wizardPages[i];
				p.SetSelected(i == index);
				p.Visible = i == index;
			}
			UpdateHeader();
			UpdateButtons();
			if (Visible && IsHandleCreated)
				FocusPage(_wizardPages[index]);
		}

		private void FocusPage(WizardPage page)
		{
			Control target = page.StartFocus;
			bool focused = false;
			if (target != null && target != page && target.CanFocus)
				focused = target.Focus();
			if (!focused)
				focused = page.SelectNextControl(null, true, true, true, false);
			if (!focused)
				page.RaiseEnter();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && _selectedIndex >= 0 && _selectedIndex < _wizardPages.Count)
			{
				WizardPage page = _wizardPages[_selectedIndex];
				if (!page.ContainsFocus)
					FocusPage(page);
			}
		}

		internal void UpdateHeader()
		{
			WizardPage page = _selectedIndex >= 0 && _selectedIndex < _wizardPages.Count ? _wizardPages[_selectedIndex] : null;
			_lblTitle.Text = page != null && page.Title.Length > 0 ? page.Title : _title;
			_lblSubTitle.Text = page != null ? page.SubTitle : "";
			_header.Visible = page == null || !page.FullPage;
		}

		private static bool Resolve(Status status, bool byDefault)
		{
			return status == Status.Default ? byDefault : status == Status.Yes;
		}

		private void UpdateButtons()
		{
			int last = _wizardPages.Count - 1;
			_back.Enabled = Resolve(_enableBack, _selectedIndex > 0);
			_next.Enabled = Resolve(_enableNext, _selectedIndex < last);
			_finish.Enabled = Resolve(_enableFinish, _selectedIndex == last);
		}

		private void Trailer_Resize(object sender, EventArgs e)
		{
			int x = _trailer.ClientSize.Width - 8;
			Button[] right = new Button[] { _cancel, _finish, _next, _back };
			for (int i = 0; i < right.Length; i++)
			{
				x -= right[i].Width;
				right[i].Location = new Point(x, (_trailer.ClientSize.Height - right[i].Height) / 2);
				x -= i == 0 ? 12 : 4;
			}
		}

		private void Back_Click(object sender, EventArgs e)
		{
			if (_selectedIndex > 0)
				SelectPage(_wizardPages[_selectedIndex - 1]);
		}

		private void Next_Click(object sender, EventArgs e)
		{
			if (_selectedIndex < _wizardPages.Count - 1)
				SelectPage(_wizardPages[_selectedIndex + 1]);
		}

		private void Finish_Click(object sender, EventArgs e)
		{
			if (FinishClick != null)
				FinishClick(this, e);
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			if (CancelClick != null)
				CancelClick(this, e);
		}
	}
}
