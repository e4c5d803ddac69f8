// Stand-in for SourceGrid2.Grid: a UserControl that draws its cells, with fixed header rows, selection, editing, sorting and HTML export.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using ColumnHeader = SourceGrid2.Cells.Real.ColumnHeader;
using SelectionBase = SourceGrid2.Selection.SelectionBase;

namespace SourceGrid2
{
	/// <summary>One drawing surface of the grid: the fixed rows at the top, or the scrolling rows below.</summary>
	public class GridSubPanel : Control
	{
		private Grid _grid;
		private bool _fixed;

		internal GridSubPanel(Grid grid, bool isFixed)
		{
			_grid = grid;
			_fixed = isFixed;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, !isFixed);
			TabStop = !isFixed;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			_grid.PaintPanel(e.Graphics, _fixed, ClientSize);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
				case Keys.PageUp: case Keys.PageDown: case Keys.Enter: case Keys.Escape:
					return true;
				case Keys.Tab:
					return (_grid.SpecialKeys & GridSpecialKeys.Tab) != 0 && (keyData & Keys.Control) == 0;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!_fixed)
			{
				Focus();
				_grid.BodyMouseDown(e);
			}
			base.OnMouseDown(e);
			_grid.RaiseMouse(this, e, 0);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (_fixed)
				_grid.HeaderMouseUp(e);
			else
				_grid.BodyMouseUp(e);
			base.OnMouseUp(e);
			_grid.RaiseMouse(this, e, 1);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (!_fixed)
				_grid.TrackMouse(e.Location);
			base.OnMouseMove(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			_grid.ScrollRows(e.Delta > 0 ? -3 : 3);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (!_fixed)
				_grid.RaiseClick();
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (!_fixed)
				_grid.BodyDoubleClick();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!e.Handled)
				_grid.BodyKeyDown(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!e.Handled)
				_grid.BodyKeyPress(e);
		}
	}

	/// <summary>
	/// A grid of cells (grid[row, column]); the first FixedRows rows stay at the top as headers.
	/// Rows have one height; columns keep their widths, AutoSize fits them to the content and
	/// AutoStretchColumnsToFitWidth spreads free width over the stretchable ones.
	/// </summary>
	public class Grid : UserControl
	{
		internal List<RowInfo> _rows = new List<RowInfo>();
		internal List<ColumnInfo> _cols = new List<ColumnInfo>();
		private RowInfoCollection _rowsCollection;
		private ColumnInfoCollection _colsCollection;
		private SelectionBase _selection;
		private GridSubPanel _header, _body;
		private VScrollBar _vScroll = new VScrollBar();
		private HScrollBar _hScroll = new HScrollBar();
		private int _fixedRows;
		private int _autoSizeMinHeight = 10, _autoSizeMinWidth = 10;
		private bool _autoStretchColumns, _autoStretchRows, _customSort, _toolTipActive;
		private ContextMenuStyle _contextMenuStyle = ContextMenuStyle.None;
		private GridSpecialKeys _specialKeys = GridSpecialKeys.Default;
		private Position _focus = Position.Empty, _mouse = Position.Empty;
		private int _sortColumn = -1;
		private bool _sortAscending;
		private int _pendingSelectRow = -1, _pendingSelectCol = -1;
		private Control _editor;
		private Position _editPosition = Position.Empty;
		private bool _inLayout;
		private ToolTip _toolTip;

		public Grid()
		{
			_rowsCollection = new RowInfoCollection(this);
			_colsCollection = new ColumnInfoCollection(this);
			_selection = new SelectionBase(this);
			_header = new GridSubPanel(this, true);
			_body = new GridSubPanel(this, false);
			_body.TabIndex = 0;
			_vScroll.ValueChanged += new EventHandler(Scroll_ValueChanged);
			_hScroll.ValueChanged += new EventHandler(Scroll_ValueChanged);
			Controls.Add(_body);
			Controls.Add(_header);
			Controls.Add(_vScroll);
			Controls.Add(_hScroll);
			BackColor = SystemColors.Window;
			LayoutGrid();
		}

		#region Properties
		public ICell this[int p_iRow, int p_iCol]
		{
			get { return _rows[p_iRow]._cells[p_iCol]; }
			set
			{
				RowInfo row = _rows[p_iRow];
				Cell old = row._cells[p_iCol] as Cell;
				if (old != null)
					old._grid = null;
				Cell cell = value as Cell;
				if (cell != null)
				{
					cell._grid = this;
					cell._row = row;
					cell._col = _cols[p_iCol];
				}
				row._cells[p_iCol] = value;
				InvalidateCells();
			}
		}

		public RowInfoCollection Rows { get { return _rowsCollection; } }
		public ColumnInfoCollection Columns { get { return _colsCollection; } }
		public SelectionBase Selection { get { return _selection; } }
		public int RowsCount { get { return _rows.Count; } }

		public int ColumnsCount
		{
			get { return _cols.Count; }
			set { Redim(_rows.Count, value); }
		}

		public int FixedRows
		{
			get { return _fixedRows; }
			set { _fixedRows = Math.Max(0, value); StructureChanged(); }
		}

		/// <summary>The panel showing the rows below the fixed ones.</summary>
		public Control ScrollablePanel { get { return _body; } }

		public ICell FocusCell { get { return CellAt(_focus); } }
		public ICell MouseCell { get { return CellAt(_mouse); } }

		public int AutoSizeMinHeight { get { return _autoSizeMinHeight; } set { _autoSizeMinHeight = value; StructureChanged(); } }
		public int AutoSizeMinWidth { get { return _autoSizeMinWidth; } set { _autoSizeMinWidth = value; } }
		public bool AutoStretchColumnsToFitWidth { get { return _autoStretchColumns; } set { _autoStretchColumns = value; } }
		/// <summary>
		/// Stored only: this stub never stretches rows, while SourceGrid2 grows rows to fill the
		/// free height.
		/// </summary>
		public bool AutoStretchRowsToFitHeight { get { return _autoStretchRows; } set { _autoStretchRows = value; } }
		/// <summary>True: header clicks do not sort; the owner sorts.</summary>
		public bool CustomSort { get { return _customSort; } set { _customSort = value; } }
		public bool GridToolTipActive { get { return _toolTipActive; } set { _toolTipActive = value; } }
		/// <summary>
		/// Stored only: this stub shows no built-in context menu for any style, unlike SourceGrid2.
		/// </summary>
		public ContextMenuStyle ContextMenuStyle { get { return _contextMenuStyle; } set { _contextMenuStyle = value; } }
		public GridSpecialKeys SpecialKeys { get { return _specialKeys; } set { _specialKeys = value; } }

		internal int RowHeight { get { return Math.Max(_autoSizeMinHeight, Font.Height + 6); } }
		#endregion

		#region Structure
		/// <summary>Sets the number of rows and columns; Redim(0, 0) empties the grid.</summary>
		public void Redim(int p_Rows, int p_Cols)
		{
			EndEdit(false);
			while (_cols.Count > p_Cols)
				_cols.RemoveAt(_cols.Count - 1);
			while (_cols.Count < p_Cols)
			{
				ColumnInfo col = new ColumnInfo(this);
				col._index = _cols.Count;
				_cols.Add(col);
			}
			foreach (RowInfo row in _rows)
				ResizeRow(row);
			while (_rows.Count > p_Rows)
				_rows.RemoveAt(_rows.Count - 1);
			while (_rows.Count < p_Rows)
				InsertRow(_rows.Count);
			if (_sortColumn >= _cols.Count)
				_sortColumn = -1;
			ResetPositions();
		}

		private void ResizeRow(RowInfo row)
		{
			if (row._cells.Length != _cols.Count)
				Array.Resize(ref row._cells, _cols.Count);
		}

		internal void InsertRow(int index)
		{
			EndEdit(false);
			RowInfo row = new RowInfo(_cols.Count);
			_rows.Insert(index, row);
			Reindex(index);
			ResetPositions();
		}

		internal void RemoveRow(int index)
		{
			EndEdit(false);
			_rows.RemoveAt(index);
			Reindex(index);
			ResetPositions();
		}

		private void Reindex(int from)
		{
			for (int i = from; i < _rows.Count; i++)
				_rows[i]._index = i;
		}

		/// <summary>Row indices changed: selection, focus and mouse positions no longer hold.</summary>
		private void ResetPositions()
		{
			_selection._cells.Clear();
			_focus = _mouse = Position.Empty;
			_pendingSelectRow = -1;
			StructureChanged();
		}

		internal void StructureChanged()
		{
			LayoutGrid();
			InvalidateCells();
		}

		internal void InvalidateCells()
		{
			_header.Invalidate();
			_body.Invalidate();
		}

		private ICell CellAt(Position p)
		{
			if (p.IsEmpty() || p.Row >= _rows.Count || p.Column >= _cols.Count)
				return null;
			return _rows[p.Row]._cells[p.Column];
		}
		#endregion

		#region Sizing and layout
		public new void AutoSize()
		{
			for (int c = 0; c < _cols.Count; c++)
				if ((_cols[c].AutoSizeMode & SourceGrid2.AutoSizeMode.EnableAutoSize) != 0)
					_cols[c].AutoSize(false);
			StretchColumns();
		}

		internal int MeasureColumn(int col)
		{
			int width = _autoSizeMinWidth;
			foreach (RowInfo row in _rows)
			{
				ICell cell = row._cells[col];
				if (cell == null)
					continue;
				int w = 8;
				Common vm = cell.VisualModel as Common;
				if (cell is Cells.Real.CheckBox)
					w += 14;
				else
					w += TextRenderer.MeasureText(TextOf(cell), vm != null && vm.Font != null ? vm.Font : Font).Width;
				MultiImages mi = vm as MultiImages;
				if (mi != null)
					foreach (PositionedImage pi in mi.SubImages)
						if (pi.Image != null)
							w = Math.Max(w, pi.Image.Width + 4);
				width = Math.Max(width, w);
			}
			return width;
		}

		private void StretchColumns()
		{
			if (!_autoStretchColumns || _cols.Count == 0)
				return;
			int total = 0;
			List<ColumnInfo> stretch = new List<ColumnInfo>();
			foreach (ColumnInfo col in _cols)
			{
				total += col.Width;
				if ((col.AutoSizeMode & (SourceGrid2.AutoSizeMode.EnableStretch | SourceGrid2.AutoSizeMode.StretchToFit)) != 0)
					stretch.Add(col);
			}
			int free = BodyWidthWithoutScroll() - total;
			if (free <= 0 || stretch.Count == 0)
				return;
			int each = free / stretch.Count;
			for (int i = 0; i < stretch.Count; i++)
				stretch[i].Width += i == stretch.Count - 1 ? free - each * (stretch.Count - 1) : each;
		}

		private int BodyWidthWithoutScroll()
		{
			int w = ClientSize.Width;
			if ((_rows.Count - _fixedRows) * RowHeight > ClientSize.Height - _fixedRows * RowHeight)
				w -= _vScroll.Width;
			return w;
		}

		private int ContentWidth()
		{
			int w = 0;
			foreach (ColumnInfo col in _cols)
				w += col.Width;
			return w;
		}

		private int ColumnLeft(int col)
		{
			int x = 0;
			for (int i = 0; i < col; i++)
				x += _cols[i].Width;
			return x;
		}

		/// <summary>Places header, body and scroll bars and sets the scroll ranges.</summary>
		private void LayoutGrid()
		{
			if (_inLayout || _body == null)
				return;
			_inLayout = true;
			try
			{
				int rh = RowHeight;
				int headerH = Math.Min(_fixedRows, _rows.Count) * rh;
				Size client = ClientSize;
				int scrollRows = Math.Max(0, _rows.Count - _fixedRows);
				int contentW = ContentWidth();
				bool needV = false, needH = false;
				for (int pass = 0; pass < 2; pass++)
				{
					int availW = client.Width - (needV ? _vScroll.Width : 0);
					int availH = client.Height - headerH - (needH ? _hScroll.Height : 0);
					needV = scrollRows * rh > availH;
					needH = contentW > availW;
				}
				int bodyW = Math.Max(0, client.Width - (needV ? _vScroll.Width : 0));
				int bodyH = Math.Max(0, client.Height - headerH - (needH ? _hScroll.Height : 0));
				_header.SetBounds(0, 0, bodyW, headerH);
				_header.Visible = headerH > 0;
				_body.SetBounds(0, headerH, bodyW, bodyH);
				_vScroll.SetBounds(bodyW, 0, _vScroll.Width, client.Height - (needH ? _hScroll.Height : 0));
				_hScroll.SetBounds(0, client.Height - _hScroll.Height, bodyW, _hScroll.Height);
				int visibleRows = Math.Max(1, bodyH / rh);
				_vScroll.Visible = needV;
				_vScroll.Minimum = 0;
				_vScroll.LargeChange = visibleRows;
				_vScroll.SmallChange = 1;
				_vScroll.Maximum = Math.Max(0, scrollRows - 1);
				if (!needV)
					_vScroll.Value = 0;
				else if (_vScroll.Value > scrollRows - visibleRows)
					_vScroll.Value = Math.Max(0, scrollRows - visibleRows);
				_hScroll.Visible = needH;
				_hScroll.Minimum = 0;
				_hScroll.LargeChange = Math.Max(1, bodyW);
				_hScroll.SmallChange = 20;
				_hScroll.Maximum = Math.Max(0, contentW - 1);
				if (!needH)
					_hScroll.Value = 0;
				else if (_hScroll.Value > contentW - bodyW)
					_hScroll.Value = Math.Max(0, contentW - bodyW);
			}
			finally
			{
				_inLayout = false;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			LayoutGrid();
			StretchColumns();
			base.OnResize(e);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			StructureChanged();
		}

		private void Scroll_ValueChanged(object sender, EventArgs e)
		{
			EndEdit(true);
			InvalidateCells();
		}

		internal void ScrollRows(int delta)
		{
			if (!_vScroll.Visible)
				return;
			int max = Math.Max(0, _vScroll.Maximum - _vScroll.LargeChange + 1);
			_vScroll.Value = Math.Max(0, Math.Min(max, _vScroll.Value + delta));
		}

		private void EnsureVisible(int row)
		{
			if (row < _fixedRows || !_vScroll.Visible)
				return;
			int r = row - _fixedRows;
			if (r < _vScroll.Value)
				_vScroll.Value = r;
			else if (r >= _vScroll.Value + _vScroll.LargeChange)
				_vScroll.Value = Math.Min(_vScroll.Maximum, r - _vScroll.LargeChange + 1);
		}
		#endregion

		#region Positions
		/// <summary>
		/// The cell under a point given relative to the top of the rows, scroll offset added; fixed rows are
		/// not counted apart, so a point taken on the scrolling panel gives the row above the one hit
		/// when there is one fixed row.
		/// </summary>
		public Position PositionAtPoint(Point p)
		{
			int row = p.Y < 0 ? -1 : p.Y / RowHeight + _vScroll.Value;
			int col = ColumnAtX(p.X + _hScroll.Value);
			if (row < 0 || row >= _rows.Count || col < 0)
				return Position.Empty;
			return new Position(row, col);
		}

		private int ColumnAtX(int x)
		{
			if (x < 0)
				return -1;
			int left = 0;
			for (int c = 0; c < _cols.Count; c++)
			{
				left += _cols[c].Width;
				if (x < left)
					return c;
			}
			return -1;
		}

		/// <summary>The cell under a point on the body panel.</summary>
		private Position BodyPosition(Point p)
		{
			int row = p.Y < 0 ? -1 : _fixedRows + p.Y / RowHeight + _vScroll.Value;
			int col = ColumnAtX(p.X + _hScroll.Value);
			if (row < _fixedRows || row >= _rows.Count || col < 0)
				return Position.Empty;
			return new Position(row, col);
		}

		private Rectangle BodyCellRect(int row, int col)
		{
			int rh = RowHeight;
			return new Rectangle(ColumnLeft(col) - _hScroll.Value, (row - _fixedRows - _vScroll.Value) * rh, _cols[col].Width, rh);
		}

		/// <summary>Remembers the cell under the mouse; with GridToolTipActive a cut-off text shows as tool tip.</summary>
		internal void TrackMouse(Point p)
		{
			Position old = _mouse;
			_mouse = BodyPosition(p);
			if (!_toolTipActive || (old.Row == _mouse.Row && old.Column == _mouse.Column))
				return;
			if (_toolTip == null)
				_toolTip = new ToolTip();
			ICell cell = CellAt(_mouse);
			string text = cell == null ? "" : TextOf(cell);
			Common vm = cell == null ? null : cell.VisualModel as Common;
			bool cut = text.Length > 0 && TextRenderer.MeasureText(text, vm != null && vm.Font != null ? vm.Font : Font).Width + 4 > _cols[_mouse.Column].Width;
			_toolTip.SetToolTip(_body, cut ? text : "");
		}
		#endregion

		#region Painting
		internal void PaintPanel(Graphics g, bool isFixed, Size size)
		{
			g.Clear(BackColor);
			int rh = RowHeight;
			int first = isFixed ? 0 : _fixedRows + _vScroll.Value;
			int last = isFixed ? Math.Min(_fixedRows, _rows.Count) : Math.Min(_rows.Count, first + size.Height / rh + 2);
			using (Pen gridPen = new Pen(Color.LightGray))
			{
				for (int r = first; r < last; r++)
				{
					int y = (r - first) * rh;
					int x = -_hScroll.Value;
					for (int c = 0; c < _cols.Count; c++)
					{
						int w = _cols[c].Width;
						if (x + w > 0 && x < size.Width && w > 0)
							PaintCell(g, gridPen, _rows[r]._cells[c], new Rectangle(x, y, w, rh), r, c, isFixed);
						x += w;
					}
				}
			}
		}

		private void PaintCell(Graphics g, Pen gridPen, ICell cell, Rectangle rc, int row, int col, bool isFixed)
		{
			Common vm = cell == null ? null : cell.VisualModel as Common;
			bool header = isFixed || cell is ColumnHeader;
			bool selected = !isFixed && _selection.IsCellSelected(row, col);
			Color back = vm != null && !vm.BackColor.IsEmpty ? vm.BackColor : header ? SystemColors.Control : SystemColors.Window;
			Color fore = vm != null && !vm.ForeColor.IsEmpty ? vm.ForeColor : SystemColors.ControlText;
			if (selected)
			{
				back = SystemColors.Highlight;
				fore = SystemColors.HighlightText;
			}
			using (SolidBrush b = new SolidBrush(back))
				g.FillRectangle(b, rc);
			if (header)
				ControlPaint.DrawBorder3D(g, rc, Border3DStyle.RaisedInner);
			else
				g.DrawRectangle(gridPen, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
			if (!isFixed && _focus.Row == row && _focus.Column == col && _body.Focused)
				ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rc, -1, -1));
			if (cell == null)
				return;
			Rectangle inner = Rectangle.Inflate(rc, -2, -1);
			MultiImages mi = vm as MultiImages;
			if (mi != null)
				foreach (PositionedImage pi in mi.SubImages)
					if (pi.Image != null)
						g.DrawImage(pi.Image, Align(inner, pi.Image.Size, pi.Position));
			Cells.Real.CheckBox check = cell as Cells.Real.CheckBox;
			if (check != null)
			{
				Rectangle box = Align(inner, new Size(13, 13), SourceLibrary.Drawing.ContentAlignment.MiddleCenter);
				ControlPaint.DrawCheckBox(g, box, (check.Checked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
				return;
			}
			Cell real = cell as Cell;
			string text = real != null ? real.DisplayText : (cell.Value == null ? "" : cell.Value.ToString());
			if (text.Length == 0)
				return;
			TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix;
			// Only MiddleCenter and MiddleRight change the layout. Every other alignment, top and
			// bottom ones included, draws as MiddleLeft and vertically centred in this stub,
			// unlike SourceGrid2, which honours all of them.
			SourceLibrary.Drawing.ContentAlignment align = cell.VisualModel != null ? cell.VisualModel.TextAlignment : SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			if (align == SourceLibrary.Drawing.ContentAlignment.MiddleCenter)
				flags |= TextFormatFlags.HorizontalCenter;
			else if (align == SourceLibrary.Drawing.ContentAlignment.MiddleRight)
				flags |= TextFormatFlags.Right;
			if (header && row < _fixedRows && col == _sortColumn)
			{
				PaintSortArrow(g, rc);
				inner.Width -= 12;
			}
			TextRenderer.DrawText(g, text, vm != null && vm.Font != null ? vm.Font : Font, inner, fore, flags);
		}

		private void PaintSortArrow(Graphics g, Rectangle rc)
		{
			int x = rc.Right - 12, y = rc.Top + rc.Height / 2;
			Point[] tri = _sortAscending
				? new Point[] { new Point(x, y + 2), new Point(x + 8, y + 2), new Point(x + 4, y - 3) }
				: new Point[] { new Point(x, y - 2), new Point(x + 8, y - 2), new Point(x + 4, y + 3) };
			g.FillPolygon(SystemBrushes.ControlDark, tri);
		}

		private static Rectangle Align(Rectangle area, Size size, SourceLibrary.Drawing.ContentAlignment align)
		{
			int x = area.X;
			if (align == SourceLibrary.Drawing.ContentAlignment.MiddleCenter)
				x = area.X + (area.Width - size.Width) / 2;
			else if (align == SourceLibrary.Drawing.ContentAlignment.MiddleRight)
				x = area.Right - size.Width;
			return new Rectangle(x, area.Y + (area.Height - size.Height) / 2, size.Width, size.Height);
		}
		#endregion

		#region Mouse
		internal void BodyMouseDown(MouseEventArgs e)
		{
			EndEdit(true);
			_pendingSelectRow = -1;
			Position p = BodyPosition(e.Location);
			_mouse = p;
			if (p.IsEmpty())
				return;
			bool ctrl = (ModifierKeys & Keys.Control) != 0, shift = (ModifierKeys & Keys.Shift) != 0;
			if (e.Button == MouseButtons.Left && ctrl)
			{
				long key = SelectionBase.Key(p.Row, p.Column);
				if (!_selection._cells.Remove(key))
					_selection._cells.Add(key);
			}
			else if (e.Button == MouseButtons.Left && shift && !_focus.IsEmpty())
				SelectRange(_focus, p);
			else if (_selection.IsRowSelected(p.Row) && _selection._cells.Count > 1)
			{
				// keep a multi-row selection for a drag; a plain click resets it on mouse up
				_pendingSelectRow = p.Row;
				_pendingSelectCol = p.Column;
			}
			else
				SelectOnly(p);
			if (!shift)
				_focus = p;
			InvalidateCells();
			if (e.Button != MouseButtons.Left || ctrl || shift)
				return;
			Cells.Real.CheckBox check = CellAt(p) as Cells.Real.CheckBox;
			if (check != null && (check.DataModel == null || check.DataModel.EnableEdit))
				check.Checked = !check.Checked;
			else
				BeginEdit(p, EditableMode.SingleClick | EditableMode.FocusEnter, null);
		}

		internal void BodyMouseUp(MouseEventArgs e)
		{
			if (_pendingSelectRow >= 0)
			{
				SelectOnly(new Position(_pendingSelectRow, _pendingSelectCol));
				_pendingSelectRow = -1;
				InvalidateCells();
			}
		}

		internal void BodyDoubleClick()
		{
			_pendingSelectRow = -1;
			BeginEdit(_focus, EditableMode.Default, null);
			OnDoubleClick(EventArgs.Empty);
		}

		internal void HeaderMouseUp(MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || _customSort)
				return;
			int row = e.Y / RowHeight, col = ColumnAtX(e.X + _hScroll.Value);
			if (row < _fixedRows && row < _rows.Count && col >= 0 && _rows[row]._cells[col] is ColumnHeader)
				SortByColumn(col, col == _sortColumn ? !_sortAscending : true);
		}

		/// <summary>Raises the grid's own mouse events with grid coordinates.</summary>
		internal void RaiseMouse(Control source, MouseEventArgs e, int kind)
		{
			MouseEventArgs ge = new MouseEventArgs(e.Button, e.Clicks, e.X + source.Left, e.Y + source.Top, e.Delta);
			if (kind == 0)
				OnMouseDown(ge);
			else
				OnMouseUp(ge);
		}

		internal void RaiseClick()
		{
			OnClick(EventArgs.Empty);
		}

		private void SelectOnly(Position p)
		{
			_selection._cells.Clear();
			_selection._cells.Add(SelectionBase.Key(p.Row, p.Column));
		}

		private void SelectRange(Position a, Position b)
		{
			_selection._cells.Clear();
			for (int r = Math.Min(a.Row, b.Row); r <= Math.Max(a.Row, b.Row); r++)
				for (int c = Math.Min(a.Column, b.Column); c <= Math.Max(a.Column, b.Column); c++)
					_selection._cells.Add(SelectionBase.Key(r, c));
		}
		#endregion

		#region Keyboard
		internal void BodyKeyDown(KeyEventArgs e)
		{
			GridSpecialKeys keys = _specialKeys;
			Keys code = e.KeyCode;
			if (e.Control && code == Keys.C && (keys & GridSpecialKeys.Ctrl_C) != 0)
				CopySelection(false);
			else if (e.Control && code == Keys.X && (keys & GridSpecialKeys.Ctrl_X) != 0)
				CopySelection(true);
			else if (e.Control && code == Keys.V && (keys & GridSpecialKeys.Ctrl_V) != 0)
				PasteText();
			else if (code == Keys.Delete && (keys & GridSpecialKeys.Delete) != 0)
				ClearSelection();
			else if ((code == Keys.Enter || code == Keys.F2) && (keys & GridSpecialKeys.Enter) != 0)
				BeginEdit(_focus, EditableMode.Default, null);
			else if (code == Keys.Space && (keys & GridSpecialKeys.Space) != 0 && CellAt(_focus) is Cells.Real.CheckBox)
				((Cells.Real.CheckBox)CellAt(_focus)).Checked = !((Cells.Real.CheckBox)CellAt(_focus)).Checked;
			else
			{
				int dr = 0, dc = 0;
				if ((keys & GridSpecialKeys.Arrows) != 0)
				{
					if (code == Keys.Up) dr = -1;
					else if (code == Keys.Down) dr = 1;
					else if (code == Keys.Left) dc = -1;
					else if (code == Keys.Right) dc = 1;
				}
				if ((keys & GridSpecialKeys.PageDownUp) != 0)
				{
					if (code == Keys.PageUp) dr = -Math.Max(1, _vScroll.LargeChange);
					else if (code == Keys.PageDown) dr = Math.Max(1, _vScroll.LargeChange);
				}
				if (code == Keys.Tab && (keys & GridSpecialKeys.Tab) != 0)
				{
					dc = e.Shift ? -1 : 1;
					if (_focus.IsEmpty() || _focus.Column + dc < 0 || _focus.Column + dc >= _cols.Count)
					{
						// past the first or last column the focus leaves the grid
						Form form = FindForm();
						if (form != null)
							form.SelectNextControl(this, !e.Shift, true, true, true);
						e.Handled = true;
						return;
					}
				}
				if (dr == 0 && dc == 0)
					return;
				MoveFocus(dr, dc, e.Shift && code != Keys.Tab && (keys & GridSpecialKeys.Shift) != 0);
			}
			e.Handled = true;
		}

		internal void BodyKeyPress(KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !(e.KeyChar == ' ' && CellAt(_focus) is Cells.Real.CheckBox)
				&& BeginEdit(_focus, EditableMode.KeyDown, e.KeyChar.ToString()))
				e.Handled = true;
		}

		private void MoveFocus(int dr, int dc, bool extend)
		{
			if (_rows.Count <= _fixedRows || _cols.Count == 0)
				return;
			Position start = _focus.IsEmpty() ? new Position(_fixedRows, 0) : _focus;
			int r = Math.Max(_fixedRows, Math.Min(_rows.Count - 1, start.Row + dr));
			int c = Math.Max(0, Math.Min(_cols.Count - 1, start.Column + dc));
			Position p = new Position(r, c);
			if (extend && !_focus.IsEmpty())
				SelectRange(_focus, p);
			else
			{
				SelectOnly(p);
				_focus = p;
			}
			EnsureVisible(r);
			InvalidateCells();
		}

		private void CopySelection(bool cut)
		{
			RowInfo[] rows = _selection.SelectedRows;
			if (rows.Length == 0)
				return;
			StringBuilder sb = new StringBuilder();
			foreach (RowInfo row in rows)
			{
				List<string> parts = new List<string>();
				for (int c = 0; c < _cols.Count; c++)
					if (_selection.IsCellSelected(row.Index, c))
						parts.Add(TextOf(row._cells[c]));
				sb.Append(string.Join("\t", parts.ToArray())).Append("\r\n");
			}
			Clipboard.SetText(sb.ToString());
			if (cut)
				ClearSelection();
		}

		private void PasteText()
		{
			Cell cell = CellAt(_focus) as Cell;
			object value;
			if (cell != null && cell.DataModel is EditorTextBox && cell.DataModel.EnableEdit && Clipboard.ContainsText()
				&& ((EditorTextBox)cell.DataModel).TryParse(Clipboard.GetText().TrimEnd('\r', '\n'), out value))
				cell.Value = value;
		}

		/// <summary>Editable selected cells get their data model's default value.</summary>
		private void ClearSelection()
		{
			foreach (RowInfo row in _selection.SelectedRows)
				for (int c = 0; c < _cols.Count; c++)
				{
					ICell cell = row._cells[c];
					if (cell != null && cell.DataModel != null && cell.DataModel.EnableEdit && _selection.IsCellSelected(row.Index, c))
						cell.Value = cell.DataModel.DefaultValue;
				}
		}
		#endregion

		#region Editing
		/// <summary>Opens the editor of the cell when its data model allows one of the given ways to start.</summary>
		private bool BeginEdit(Position p, EditableMode how, string firstText)
		{
			Cell cell = CellAt(p) as Cell;
			if (cell == null || cell is Cells.Real.CheckBox || !cell.CanEdit(how))
				return false;
			// In this stub a data model that is not an EditorTextBox never opens an editor, while
			// SourceGrid2 opens each editor kind's own control.
			EditorTextBox model = cell.DataModel as EditorTextBox;
			if (model == null)
				return false;
			EnsureVisible(p.Row);
			Rectangle rc = BodyCellRect(p.Row, p.Column);
			EditorComboBox combo = model as EditorComboBox;
			Control editor;
			if (combo != null)
			{
				ComboBox cb = new ComboBox();
				cb.DropDownStyle = combo.StandardValuesExclusive ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
				if (combo.StandardValues != null)
					foreach (object o in combo.StandardValues)
						cb.Items.Add(o);
				int index = cell.Value == null ? -1 : cb.Items.IndexOf(cell.Value);
				if (index < 0 && cell.Value != null)
					for (int i = 0; i < cb.Items.Count; i++)
						if (cb.Items[i] != null && cb.Items[i].ToString() == cell.Value.ToString())
							index = i;
				if (index >= 0)
					cb.SelectedIndex = index;
				else if (cb.DropDownStyle == ComboBoxStyle.DropDown)
					cb.Text = cell.DisplayText;
				cb.SelectionChangeCommitted += new EventHandler(Editor_Committed);
				editor = cb;
			}
			else
			{
				TextBox tb = new TextBox();
				tb.BorderStyle = BorderStyle.None;
				tb.Text = firstText != null ? firstText : cell.DisplayText;
				editor = tb;
			}
			editor.Bounds = rc;
			editor.KeyDown += new KeyEventHandler(Editor_KeyDown);
			editor.Leave += new EventHandler(Editor_Leave);
			_editor = editor;
			_editPosition = p;
			_body.Controls.Add(editor);
			editor.Focus();
			TextBox text = editor as TextBox;
			if (text != null)
				text.SelectionStart = text.Text.Length;
			else
				((ComboBox)editor).DroppedDown = true;
			return true;
		}

		/// <summary>Closes the editor; with p_Commit its text becomes the cell's value when it converts.</summary>
		private void EndEdit(bool p_Commit)
		{
			Control editor = _editor;
			if (editor == null)
				return;
			_editor = null;
			Cell cell = CellAt(_editPosition) as Cell;
			if (p_Commit && cell != null && cell.DataModel is EditorTextBox)
			{
				ComboBox cb = editor as ComboBox;
				object value;
				if (cb != null && cb.SelectedIndex >= 0 && cb.Text == cb.Items[cb.SelectedIndex].ToString())
					cell.Value = cb.Items[cb.SelectedIndex];
				else if (((EditorTextBox)cell.DataModel).TryParse(editor.Text, out value))
					cell.Value = value;
			}
			_editPosition = Position.Empty;
			bool hadFocus = editor.ContainsFocus;
			_body.Controls.Remove(editor);
			editor.Dispose();
			if (hadFocus)
				_body.Focus();
			InvalidateCells();
		}

		private void Editor_Committed(object sender, EventArgs e)
		{
			if (sender == _editor)
				BeginInvoke(new MethodInvoker(CommitEdit));
		}

		private void CommitEdit() { EndEdit(true); }

		private void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				EndEdit(true);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				EndEdit(false);
				e.Handled = true;
			}
		}

		private void Editor_Leave(object sender, EventArgs e)
		{
			if (sender == _editor)
				EndEdit(true);
		}
		#endregion

		#region Sorting
		/// <summary>Sorts the rows below the fixed ones by the values of one column.</summary>
		public void SortByColumn(int p_Column, bool p_Ascending)
		{
			EndEdit(true);
			int start = Math.Min(_fixedRows, _rows.Count);
			List<RowInfo> part = _rows.GetRange(start, _rows.Count - start);
			List<KeyValuePair<RowInfo, int>> keyed = new List<KeyValuePair<RowInfo, int>>();
			for (int i = 0; i < part.Count; i++)
				keyed.Add(new KeyValuePair<RowInfo, int>(part[i], i));
			keyed.Sort(delegate(KeyValuePair<RowInfo, int> a, KeyValuePair<RowInfo, int> b)
			{
				int cmp = CompareCells(a.Key._cells[p_Column], b.Key._cells[p_Column]);
				if (!p_Ascending)
					cmp = -cmp;
				return cmp != 0 ? cmp : a.Value.CompareTo(b.Value);
			});
			for (int i = 0; i < keyed.Count; i++)
				_rows[start + i] = keyed[i].Key;
			Reindex(start);
			_sortColumn = p_Column;
			_sortAscending = p_Ascending;
			_selection._cells.Clear();
			_focus = _mouse = Position.Empty;
			InvalidateCells();
		}

		private static int CompareCells(ICell a, ICell b)
		{
			object va = a == null ? null : a.Value, vb = b == null ? null : b.Value;
			if (va == null || vb == null)
				return va == null ? (vb == null ? 0 : -1) : 1;
			if (va.GetType() == vb.GetType() && va is IComparable)
			{
				try { return ((IComparable)va).CompareTo(vb); }
				catch (ArgumentException) { }
			}
			return string.Compare(va.ToString(), vb.ToString(), StringComparison.CurrentCultureIgnoreCase);
		}
		#endregion

		#region HTML export
		private static string TextOf(ICell cell)
		{
			Cell real = cell as Cell;
			if (real is Cells.Real.CheckBox)
				return ((Cells.Real.CheckBox)real).Checked ? "X" : "";
			return real != null ? real.DisplayText : cell == null || cell.Value == null ? "" : cell.Value.ToString();
		}

		/// <summary>Writes every cell as an HTML table to the export's stream (left open); images go to its folder as PNG files.</summary>
		public void ExportHTML(HTMLExport p_Export)
		{
			bool colors = (p_Export.Mode & ExportHTMLMode.Colors) != 0;
			bool images = (p_Export.Mode & ExportHTMLMode.Images) != 0;
			Dictionary<Image, string> saved = new Dictionary<Image, string>();
			StreamWriter w = new StreamWriter(p_Export.Stream, new UTF8Encoding(false), 4096, true);
			w.WriteLine("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body>");
			w.WriteLine("<table border=\"{0}\" cellspacing=\"0\" cellpadding=\"2\">", (p_Export.Mode & ExportHTMLMode.Border) != 0 ? 1 : 0);
			for (int r = 0; r < _rows.Count; r++)
			{
				w.Write("<tr>");
				string tag = r < _fixedRows ? "th" : "td";
				for (int c = 0; c < _cols.Count; c++)
				{
					ICell cell = _rows[r]._cells[c];
					Common vm = cell == null ? null : cell.VisualModel as Common;
					w.Write("<{0} width=\"{1}\"", tag, _cols[c].Width);
					if (colors && vm != null && !vm.BackColor.IsEmpty)
						w.Write(" bgcolor=\"{0}\"", ColorTranslator.ToHtml(vm.BackColor));
					if (cell != null && cell.VisualModel != null)
						w.Write(" align=\"{0}\"", cell.VisualModel.TextAlignment == SourceLibrary.Drawing.ContentAlignment.MiddleRight ? "right"
							: cell.VisualModel.TextAlignment == SourceLibrary.Drawing.ContentAlignment.MiddleCenter ? "center" : "left");
					w.Write(">");
					MultiImages mi = vm as MultiImages;
					if (images && mi != null)
						foreach (PositionedImage pi in mi.SubImages)
							if (pi.Image != null)
								w.Write("<img src=\"{0}\">", WebUtility.HtmlEncode(SaveImage(pi.Image, p_Export, saved)));
					string text = TextOf(cell);
					if (colors && vm != null && !vm.ForeColor.IsEmpty && text.Length > 0)
						w.Write("<font color=\"{0}\">{1}</font>", ColorTranslator.ToHtml(vm.ForeColor), WebUtility.HtmlEncode(text));
					else
						w.Write(text.Length > 0 ? WebUtility.HtmlEncode(text) : "&nbsp;");
					w.Write("</{0}>", tag);
				}
				w.WriteLine("</tr>");
			}
			w.WriteLine("</table></body></html>");
			w.Flush();
		}

		private static string SaveImage(Image image, HTMLExport export, Dictionary<Image, string> saved)
		{
			string name;
			if (!saved.TryGetValue(image, out name))
			{
				name = "tmpSourceGridExport" + saved.Count + ".png";
				image.Save(Path.Combine(export.ExportImagePath, name), ImageFormat.Png);
				saved[image] = name;
			}
			return (export.ExportImageLink == null ? "" : export.ExportImageLink) + name;
		}
		#endregion
	}
}
