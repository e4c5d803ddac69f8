// Stand-in for SourceGrid2's model types: enums, rows, columns, cells, visual and data models, selection, HTML export settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using SourceGrid2.Cells;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using Alignment = SourceLibrary.Drawing.ContentAlignment;

namespace SourceGrid2
{
	[Flags]
	public enum AutoSizeMode
	{
		None = 0,
		EnableAutoSize = 1,
		EnableStretch = 2,
		Default = EnableAutoSize | EnableStretch,
		StretchToFit = 4
	}

	public enum ContextMenuStyle
	{
		None = 0
	}

	/// <summary>What starts the editor of an editable cell. Default: double-click, Enter or F2.</summary>
	[Flags]
	public enum EditableMode
	{
		Default = 1,
		SingleClick = 2,
		KeyDown = 4,
		FocusEnter = 8
	}

	[Flags]
	public enum ExportHTMLMode
	{
		Border = 1,
		Colors = 2,
		Images = 4,
		MergedSpanCells = 8,
		MergedInternalSpanCells = 16,
		RichText = 32,
		Default = Border | Colors | Images | MergedSpanCells
	}

	public enum GridSelectionMode
	{
		Cell,
		Row
	}

	[Flags]
	public enum GridSpecialKeys
	{
		Ctrl_C = 1,
		Ctrl_V = 2,
		Ctrl_X = 4,
		Delete = 8,
		Arrows = 16,
		Tab = 32,
		PageDownUp = 64,
		Enter = 128,
		Escape = 256,
		Control = 512,
		Shift = 1024,
		Space = 2048,
		Mouse = 4096,
		Ctrl_R = 8192,
		ClipBoard = Ctrl_C | Ctrl_V | Ctrl_X,
		Default = ClipBoard | Delete | Arrows | Tab | PageDownUp | Enter | Escape | Control | Shift | Space | Mouse
	}

	public struct Position
	{
		public static readonly Position Empty = new Position(-1, -1);
		private int _row, _column;

		public Position(int row, int column) { _row = row; _column = column; }

		public int Row { get { return _row; } }
		public int Column { get { return _column; } }

		public bool IsEmpty() { return _row < 0 || _column < 0; }
	}

	public class PositionedImage
	{
		public Image Image;
		public Alignment Position;

		public PositionedImage(Image p_Image, Alignment p_Position)
		{
			Image = p_Image;
			Position = p_Position;
		}
	}

	/// <summary>Where and how Grid.ExportHTML writes: the stream gets the page, images go to the folder.</summary>
	public class HTMLExport
	{
		public ExportHTMLMode Mode;
		public string ExportImagePath;
		public string ExportImageLink;
		public Stream Stream;

		public HTMLExport(ExportHTMLMode p_Mode, string p_ExportImagePath, string p_ExportImageLink, Stream p_Stream)
		{
			Mode = p_Mode;
			ExportImagePath = p_ExportImagePath;
			ExportImageLink = p_ExportImageLink;
			Stream = p_Stream;
		}
	}

	public sealed class Utility
	{
		private Utility() { }

		/// <summary>A text-box editor for values of the given type.</summary>
		public static IDataModel CreateDataModel(Type p_Type)
		{
			return new EditorTextBox(p_Type);
		}
	}

	public class ColumnInfo
	{
		internal Grid _grid;
		internal int _index;
		private int _width = 50;
		private AutoSizeMode _autoSizeMode = AutoSizeMode.Default;

		internal ColumnInfo(Grid grid) { _grid = grid; }

		public int Index { get { return _index; } }

		public int Width
		{
			get { return _width; }
			set { _width = Math.Max(0, value); _grid.StructureChanged(); }
		}

		public AutoSizeMode AutoSizeMode
		{
			get { return _autoSizeMode; }
			set { _autoSizeMode = value; }
		}

		/// <summary>Fits the width to the widest cell; with p_MakeMinimumOnly the width only grows.</summary>
		public void AutoSize(bool p_MakeMinimumOnly)
		{
			int w = _grid.MeasureColumn(_index);
			Width = p_MakeMinimumOnly ? Math.Max(_width, w) : w;
		}
	}

	public class RowInfo
	{
		internal int _index;
		internal ICell[] _cells;

		internal RowInfo(int columns) { _cells = new ICell[columns]; }

		public int Index { get { return _index; } }
	}

	public class ColumnInfoCollection
	{
		private Grid _grid;
		internal ColumnInfoCollection(Grid grid) { _grid = grid; }

		public ColumnInfo this[int index] { get { return _grid._cols[index]; } }
		public int Count { get { return _grid._cols.Count; } }
	}

	public class RowInfoCollection
	{
		private Grid _grid;
		internal RowInfoCollection(Grid grid) { _grid = grid; }

		public RowInfo this[int index] { get { return _grid._rows[index]; } }
		public int Count { get { return _grid._rows.Count; } }

		/// <summary>Inserts an empty row at p_Index; the rows below move down.</summary>
		public void Insert(int p_Index) { _grid.InsertRow(p_Index); }

		public void Remove(int p_Index) { _grid.RemoveRow(p_Index); }
	}
}

namespace SourceGrid2.Selection
{
	/// <summary>The clicked cells; in Row mode their whole rows count as selected.</summary>
	public class SelectionBase
	{
		private Grid _grid;
		private GridSelectionMode _mode = GridSelectionMode.Cell;
		internal HashSet<long> _cells = new HashSet<long>();

		internal SelectionBase(Grid grid) { _grid = grid; }

		public GridSelectionMode SelectionMode
		{
			get { return _mode; }
			set { _mode = value; _grid.Invalidate(true); }
		}

		internal static long Key(int row, int col) { return ((long)row << 32) | (uint)col; }

		internal bool IsCellSelected(int row, int col)
		{
			if (_mode == GridSelectionMode.Row)
				return IsRowSelected(row);
			return _cells.Contains(Key(row, col));
		}

		internal bool IsRowSelected(int row)
		{
			foreach (long k in _cells)
				if ((int)(k >> 32) == row)
					return true;
			return false;
		}

		public RowInfo[] SelectedRows
		{
			get
			{
				SortedDictionary<int, RowInfo> rows = new SortedDictionary<int, RowInfo>();
				foreach (long k in _cells)
				{
					int r = (int)(k >> 32);
					if (r < _grid._rows.Count)
						rows[r] = _grid._rows[r];
				}
				RowInfo[] result = new RowInfo[rows.Count];
				rows.Values.CopyTo(result, 0);
				return result;
			}
		}

		public ColumnInfo[] SelectedColumns
		{
			get
			{
				SortedDictionary<int, ColumnInfo> cols = new SortedDictionary<int, ColumnInfo>();
				foreach (long k in _cells)
				{
					int c = (int)(k & 0xFFFFFFFF);
					if (c < _grid._cols.Count)
						cols[c] = _grid._cols[c];
				}
				ColumnInfo[] result = new ColumnInfo[cols.Count];
				cols.Values.CopyTo(result, 0);
				return result;
			}
		}
	}
}

namespace SourceGrid2.BehaviorModels
{
	/// <summary>Cell behaviour hook; this grid's cells carry their own behaviour.</summary>
	public interface IBehaviorModel
	{
	}
}

namespace SourceGrid2.VisualModels
{
	public interface IVisualModel
	{
		Alignment TextAlignment { get; set; }
	}

	/// <summary>Colours, font and alignment a cell is drawn with; Empty colours and a null font take the grid's.</summary>
	public class Common : IVisualModel
	{
		public Color BackColor = Color.Empty;
		public Color ForeColor = Color.Empty;
		public Font Font;
		private Alignment _textAlignment = Alignment.MiddleLeft;

		public Common() { }
		/// <summary>The program changes no model it made read-only, so the flag needs no keeping.</summary>
		public Common(bool p_bReadOnly) { }

		public Alignment TextAlignment
		{
			get { return _textAlignment; }
			set { _textAlignment = value; }
		}
	}

	/// <summary>Draws the cell's images, each aligned in the cell, under its text.</summary>
	public class MultiImages : Common
	{
		private List<PositionedImage> _subImages = new List<PositionedImage>();

		public MultiImages(bool p_bReadOnly) : base(p_bReadOnly) { }

		public List<PositionedImage> SubImages { get { return _subImages; } }
	}
}

namespace SourceGrid2.DataModels
{
	using SourceLibrary.ComponentModel.Validator;

	public interface IDataModel : IValidator
	{
		EditableMode EditableMode { get; set; }
		bool EnableEdit { get; set; }
	}

	/// <summary>Edits a value of the given type as text.</summary>
	public class EditorTextBox : IDataModel
	{
		private Type _type;
		private object _defaultValue;
		private EditableMode _editableMode = EditableMode.Default;
		private bool _enableEdit = true;

		public EditorTextBox(Type p_Type)
		{
			_type = p_Type;
			if (p_Type.IsValueType)
				_defaultValue = Activator.CreateInstance(p_Type);
		}

		public Type ValueType { get { return _type; } }
		public object DefaultValue { get { return _defaultValue; } set { _defaultValue = value; } }
		public EditableMode EditableMode { get { return _editableMode; } set { _editableMode = value; } }
		public bool EnableEdit { get { return _enableEdit; } set { _enableEdit = value; } }

		/// <summary>Converts typed text to the value type; false if it does not convert.</summary>
		internal virtual bool TryParse(string text, out object value)
		{
			value = null;
			try
			{
				value = _type == typeof(string) || _type == typeof(object) ? text : Convert.ChangeType(text, _type);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}

	/// <summary>Edits the value by picking one of the standard values; when not exclusive, string values may be typed.</summary>
	public class EditorComboBox : EditorTextBox
	{
		private ICollection _standardValues;
		private bool _exclusive;

		public EditorComboBox(Type p_Type, ICollection p_StandardValues, bool p_bStandardValuesExclusive) : base(p_Type)
		{
			_standardValues = p_StandardValues;
			_exclusive = p_bStandardValuesExclusive;
		}

		public ICollection StandardValues { get { return _standardValues; } }

		/// <summary>Free text only where the value type can hold it.</summary>
		public bool StandardValuesExclusive { get { return _exclusive || ValueType != typeof(string); } }

		internal override bool TryParse(string text, out object value)
		{
			if (_standardValues != null)
				foreach (object o in _standardValues)
					if (o != null && o.ToString() == text)
					{
						value = o;
						return true;
					}
			value = null;
			return !StandardValuesExclusive && base.TryParse(text, out value);
		}
	}
}

namespace SourceGrid2.Cells.Virtual
{
	using SourceGrid2.VisualModels;

	public interface ICellVirtual
	{
		IVisualModel VisualModel { get; set; }
	}
}

namespace SourceGrid2.Cells
{
	using SourceGrid2.Cells.Virtual;

	public interface ICell : ICellVirtual
	{
		int Row { get; }
		int Column { get; }
		object Tag { get; set; }
		object Value { get; set; }
		IDataModel DataModel { get; set; }
	}
}

namespace SourceGrid2.Cells.Real
{
	using SourceGrid2.BehaviorModels;

	/// <summary>A cell holding a value, shown as its text; editable when it has a data model.</summary>
	public class Cell : ICell
	{
		internal Grid _grid;
		internal RowInfo _row;
		internal ColumnInfo _col;
		private object _value;
		private object _tag;
		private IDataModel _dataModel;
		private IVisualModel _visualModel = new Common();

		public Cell(object p_Value) { _value = p_Value; }

		public Cell(object p_Value, IDataModel p_DataModel, IVisualModel p_VisualModel)
		{
			_value = p_Value;
			_dataModel = p_DataModel;
			if (p_VisualModel != null)
				_visualModel = p_VisualModel;
		}

		public int Row { get { return _row == null ? -1 : _row._index; } }
		public int Column { get { return _col == null ? -1 : _col._index; } }

		public object Tag { get { return _tag; } set { _tag = value; } }

		public object Value
		{
			get { return _value; }
			set { _value = value; if (_grid != null) _grid.InvalidateCells(); }
		}

		public IDataModel DataModel
		{
			get { return _dataModel; }
			set { _dataModel = value; }
		}

		public IVisualModel VisualModel
		{
			get { return _visualModel; }
			set { _visualModel = value == null ? new Common() : value; if (_grid != null) _grid.InvalidateCells(); }
		}

		public virtual string DisplayText
		{
			get { return _value == null ? "" : _value.ToString(); }
		}

		internal bool CanEdit(EditableMode mode)
		{
			return _dataModel != null && _dataModel.EnableEdit && (_dataModel.EditableMode & mode) != 0;
		}
	}

	/// <summary>A header cell; a click on it sorts the grid by its column unless the grid sorts itself (CustomSort).</summary>
	public class ColumnHeader : Cell
	{
		public ColumnHeader(object p_Value) : base(p_Value) { }

		public ColumnHeader(object p_Value, IVisualModel p_VisualModel, IBehaviorModel[] p_BehaviorModels)
			: base(p_Value, null, p_VisualModel) { }
	}

	/// <summary>A check box cell holding a bool; a click or Space toggles it.</summary>
	public class CheckBox : Cell
	{
		public CheckBox(bool p_Checked) : base(p_Checked) { }

		public bool Checked
		{
			get { return Value is bool && (bool)Value; }
			set { Value = value; }
		}

		public override string DisplayText { get { return ""; } }
	}
}
