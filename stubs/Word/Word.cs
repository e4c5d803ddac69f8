// Stands in for Microsoft Word (the "Word.Application" automation server and the Word interop types): a document is kept as paragraphs and tables in a plain text file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Word
{
	public enum WdWindowState
	{
		wdWindowStateNormal = 0,
		wdWindowStateMaximize = 1,
		wdWindowStateMinimize = 2
	}

	public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);

	/// <summary>
	/// Found by Interaction.CreateObject("Word.Application") through its ProgId.
	/// </summary>
	[ProgId("Word.Application")]
	public class Application
	{
		private readonly Documents _documents;
		private bool _inBeforeSave;
		internal Document Active;
		internal string Clipboard = "";

		public Application()
		{
			_documents = new Documents(this);
		}

		private bool _visible;
		private WdWindowState _windowState;

		/// <summary>
		/// A visible application shows each of its documents in a window (Fenster.cs).
		/// </summary>
		public bool Visible
		{
			get { return _visible; }
			set
			{
				_visible = value;
				foreach (Document d in _documents.Items) d.ShowWindow(value);
			}
		}

		public WdWindowState WindowState
		{
			get { return _windowState; }
			set
			{
				_windowState = value;
				foreach (Document d in _documents.Items) d.SetWindowState(value);
			}
		}

		public Documents Documents
		{
			get { return _documents; }
		}

		public Selection Selection
		{
			get { return Active == null ? null : Active.Selection; }
		}

		public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;

		/// <summary>
		/// Raised before a document is written; a save made by a handler itself does not raise it again.
		/// </summary>
		internal bool BeforeSave(Document doc, bool saveAsUI)
		{
			bool cancel = false;
			if (DocumentBeforeSave != null && !_inBeforeSave)
			{
				_inBeforeSave = true;
				try { DocumentBeforeSave(doc, ref saveAsUI, ref cancel); }
				finally { _inBeforeSave = false; }
			}
			return cancel;
		}

		/// <summary>
		/// SaveChanges true saves every document that has a file; otherwise changes are dropped.
		/// </summary>
		public void Quit([Optional] ref object SaveChanges)
		{
			object save = SaveChanges;
			foreach (Document d in new List<Document>(_documents.Items))
			{
				d.Close(ref save);
			}
		}
	}

	public class Documents
	{
		private readonly Application _app;
		internal readonly List<Document> Items = new List<Document>();

		internal Documents(Application app)
		{
			_app = app;
		}

		public Document Open(object FileName)
		{
			string path = Path.GetFullPath(FileName.ToString());
			Document d = new Document(_app, File.ReadAllLines(path, Encoding.UTF8));
			d.FullName = path;
			return Take(d);
		}

		/// <summary>
		/// A template that is a file gives the new document its content; "Normal" gives an empty one.
		/// </summary>
		public Document Add([Optional] ref object Template, [Optional] ref object NewTemplate, [Optional] ref object DocumentType)
		{
			string t = Template as string;
			return Take(new Document(_app, t != null && File.Exists(t) ? File.ReadAllLines(t, Encoding.UTF8) : new string[0]));
		}

		private Document Take(Document d)
		{
			Items.Add(d);
			_app.Active = d;
			if (_app.Visible) d.ShowWindow(true);
			return d;
		}

		internal void Remove(Document d)
		{
			Items.Remove(d);
			if (_app.Active == d)
			{
				_app.Active = Items.Count > 0 ? Items[Items.Count - 1] : null;
			}
		}
	}

	/// <summary>
	/// One run of text: a paragraph, or a table cell.
	/// </summary>
	internal class Slot
	{
		internal string Text;

		internal Slot(string text)
		{
			Text = text;
		}
	}

	internal class Picture
	{
		internal string Name;
		internal string Data;
	}

	/// <summary>
	/// File format: the header line, then one line per paragraph; a line starting with "|" is a table row
	/// ("|cell|cell|"); "#Bild n name base64" lines hold embedded pictures, which the text shows as "{Bild n: name}".
	/// A file without the header line is read as plain text (each line a paragraph, "|" lines table rows).
	/// </summary>
	public class Document
	{
		internal const string Header = "== Word-Ersatzdokument (steht für ein Microsoft-Word-Dokument) ==";
		private static readonly Regex PictureToken = new Regex(@"\{Bild (\d+): [^}]*\}");

		private readonly Application _app;
		// Each block is a Slot (paragraph) or a Table.
		internal readonly List<object> Blocks = new List<object>();
		internal readonly Dictionary<int, Picture> Pictures = new Dictionary<int, Picture>();
		internal readonly Selection Selection;
		internal string FullName = "";

		private Fenster _window;

		internal Document(Application app, string[] lines)
		{
			_app = app;
			Selection = new Selection(this);
			bool own = lines.Length > 0 && lines[0] == Header;
			Load(lines, own ? 1 : 0, own);
		}

		/// <summary>
		/// Reads the lines from first on as the document's content (own: in the file format, escaped).
		/// </summary>
		internal void Load(string[] lines, int first, bool own)
		{
			Blocks.Clear();
			Selection.SelectAll();
			Table table = null;
			for (int i = first; i < lines.Length; i++)
			{
				string line = lines[i];
				if (own && line.StartsWith("#Bild "))
				{
					string[] p = line.Split(new char[] { ' ' }, 4);
					Pictures[int.Parse(p[1])] = new Picture { Name = Unescape(p[2]), Data = p[3] };
				}
				else if (line.StartsWith("|"))
				{
					if (table == null)
					{
						table = new Table();
						Blocks.Add(table);
					}
					Row row = new Row();
					foreach (string cell in SplitRow(line.Substring(1), own))
					{
						row.List.Add(new Cell(cell));
					}
					table.List.Add(row);
				}
				else
				{
					table = null;
					Blocks.Add(new Slot(own ? Unescape(line) : line));
				}
			}
		}

		public Application Application
		{
			get { return _app; }
		}

		public Tables Tables
		{
			get
			{
				Tables t = new Tables();
				foreach (object b in Blocks)
				{
					if (b is Table) t.List.Add((Table)b);
				}
				return t;
			}
		}

		public InlineShapes InlineShapes
		{
			get { return new InlineShapes(this); }
		}

		/// <summary>
		/// Paragraphs and cells in document order.
		/// </summary>
		internal List<Slot> Slots()
		{
			List<Slot> l = new List<Slot>();
			foreach (object b in Blocks)
			{
				Table t = b as Table;
				if (t == null)
				{
					l.Add((Slot)b);
					continue;
				}
				foreach (Row r in t.List)
				{
					foreach (Cell c in r.List) l.Add(c.Slot);
				}
			}
			return l;
		}

		/// <summary>
		/// Paragraphs end with "\r"; the cells of a row are separated by "\t" and the row ends with "\r".
		/// </summary>
		internal string Text
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (object b in Blocks)
				{
					Table t = b as Table;
					if (t == null)
					{
						sb.Append(((Slot)b).Text).Append('\r');
						continue;
					}
					foreach (Row r in t.List)
					{
						for (int i = 0; i < r.List.Count; i++)
						{
							sb.Append(i > 0 ? "\t" : "").Append(r.List[i].Slot.Text);
						}
						sb.Append('\r');
					}
				}
				return sb.ToString();
			}
		}

		internal Slot FirstParagraph()
		{
			if (Blocks.Count == 0 || !(Blocks[0] is Slot)) Blocks.Insert(0, new Slot(""));
			return (Slot)Blocks[0];
		}

		internal Slot LastParagraph()
		{
			if (Blocks.Count == 0 || !(Blocks[Blocks.Count - 1] is Slot)) Blocks.Add(new Slot(""));
			return (Slot)Blocks[Blocks.Count - 1];
		}

		internal int AddPicture(string name, byte[] data)
		{
			int n = 1;
			while (Pictures.ContainsKey(n)) n++;
			Pictures[n] = new Picture { Name = name, Data = Convert.ToBase64String(data) };
			return n;
		}

		internal static string PictureText(int n, string name)
		{
			return "{Bild " + n + ": " + name + "}";
		}

		public void Select()
		{
			_app.Active = this;
			Selection.SelectAll();
		}

		public void Save()
		{
			if (!_app.BeforeSave(this, FullName.Length == 0) && FullName.Length > 0)
			{
				Write(FullName);
			}
		}

		/// <summary>
		/// Writes the document to FileName, which becomes its file; the other arguments are accepted and not used.
		/// </summary>
		public void SaveAs([Optional] ref object FileName, [Optional] ref object FileFormat, [Optional] ref object LockComments, [Optional] ref object Password, [Optional] ref object AddToRecentFiles, [Optional] ref object WritePassword, [Optional] ref object ReadOnlyRecommended, [Optional] ref object EmbedTrueTypeFonts, [Optional] ref object SaveNativePictureFormat, [Optional] ref object SaveFormsData, [Optional] ref object SaveAsAOCELetter)
		{
			if (!_app.BeforeSave(this, true))
			{
				FullName = Path.GetFullPath(FileName.ToString());
				Write(FullName);
			}
		}

		public void Close([Optional] ref object SaveChanges)
		{
			if (SaveChanges is bool && (bool)SaveChanges)
			{
				Save();
			}
			_app.Documents.Remove(this);
			Fenster w = _window;
			_window = null;
			if (w != null && !w.IsDisposed) w.Close();
		}

		internal void WindowClosed()
		{
			_window = null;
			_app.Documents.Remove(this);
		}

		/// <summary>
		/// Save from the window: a document without a file asks for one after DocumentBeforeSave.
		/// </summary>
		internal void SaveFromWindow(Fenster owner)
		{
			if (_app.BeforeSave(this, FullName.Length == 0)) return;
			if (FullName.Length == 0)
			{
				System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
				dlg.Filter = "Word-Dokument (*.doc)|*.doc";
				if (dlg.ShowDialog(owner) != System.Windows.Forms.DialogResult.OK) return;
				FullName = Path.GetFullPath(dlg.FileName);
			}
			Write(FullName);
		}

		internal void ShowWindow(bool show)
		{
			if (show && (_window == null || _window.IsDisposed)) _window = new Fenster(this);
			if (_window != null && !_window.IsDisposed) _window.Visible = show;
		}

		internal void SetWindowState(WdWindowState state)
		{
			if (_window != null && !_window.IsDisposed)
			{
				_window.WindowState = state == WdWindowState.wdWindowStateMinimize ? System.Windows.Forms.FormWindowState.Minimized : state == WdWindowState.wdWindowStateMaximize ? System.Windows.Forms.FormWindowState.Maximized : System.Windows.Forms.FormWindowState.Normal;
			}
		}

		private void Write(string path)
		{
			StringBuilder sb = new StringBuilder(Header).Append('\n').Append(Body());
			// Only pictures still shown in the text are kept.
			foreach (Match m in PictureToken.Matches(Text))
			{
				int n = int.Parse(m.Groups[1].Value);
				Picture p;
				if (Pictures.TryGetValue(n, out p))
				{
					sb.Append("#Bild ").Append(n).Append(' ').Append(Escape(p.Name).Replace(" ", "\\s")).Append(' ').Append(p.Data).Append('\n');
				}
			}
			File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
		}

		/// <summary>
		/// Paragraphs and table rows as the file holds them, one a line.
		/// </summary>
		internal string Body()
		{
			StringBuilder sb = new StringBuilder();
			foreach (object b in Blocks)
			{
				Table t = b as Table;
				if (t == null)
				{
					sb.Append(Escape(((Slot)b).Text)).Append('\n');
					continue;
				}
				foreach (Row r in t.List)
				{
					sb.Append('|');
					foreach (Cell c in r.List) sb.Append(Escape(c.Slot.Text)).Append('|');
					sb.Append('\n');
				}
			}
			return sb.ToString();
		}

		private static string Escape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' || c == '|' || (c == '#' && i == 0)) sb.Append('\\').Append(c);
				else if (c == '\r') sb.Append("\\r");
				else if (c == '\n') sb.Append("\\n");
				else if (c == '\f') sb.Append("\\f");
				else sb.Append(c);
			}
			return sb.ToString();
		}

		private static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length)
				{
					sb.Append(s[i]);
					continue;
				}
				char c = s[++i];
				sb.Append(c == 'r' ? '\r' : c == 'n' ? '\n' : c == 'f' ? '\f' : c == 's' ? ' ' : c);
			}
			return sb.ToString();
		}

		private static IEnumerable<string> SplitRow(string line, bool escaped)
		{
			StringBuilder cell = new StringBuilder();
			for (int i = 0; i < line.Length; i++)
			{
				if (escaped && line[i] == '\\' && i + 1 < line.Length)
				{
					cell.Append(line[i]).Append(line[++i]);
				}
				else if (line[i] == '|')
				{
					yield return escaped ? Unescape(cell.ToString()) : cell.ToString().Trim();
					cell.Length = 0;
				}
				else
				{
					cell.Append(line[i]);
				}
			}
			if (cell.ToString().Trim().Length > 0)
			{
				yield return escaped ? Unescape(cell.ToString()) : cell.ToString().Trim();
			}
		}
	}

	/// <summary>
	/// The selection of a document: the whole document (Slot null), or a stretch of one paragraph or cell.
	/// </summary>
	public class Selection
	{
		private readonly Document _doc;
		private readonly Find _find;
		private readonly Font _font = new Font();
		internal Slot Slot;
		internal int Start;
		internal int Length;

		internal Selection(Document doc)
		{
			_doc = doc;
			_find = new Find(this, doc);
		}

		internal void SelectAll()
		{
			Slot = null;
			Start = 0;
			Length = 0;
		}

		internal void Set(Slot slot, int start, int length)
		{
			Slot = slot;
			Start = start;
			Length = length;
		}

		public Find Find
		{
			get { return _find; }
		}

		public Font Font
		{
			get { return _font; }
		}

		/// <summary>
		/// Setting the text replaces the selection, which then covers the new text.
		/// </summary>
		public string Text
		{
			get { return Slot == null ? _doc.Text : Slot.Text.Substring(Start, Length); }
			set
			{
				if (Slot == null)
				{
					_doc.Blocks.Clear();
					foreach (string p in value.TrimEnd('\r').Split('\r')) _doc.Blocks.Add(new Slot(p));
					return;
				}
				Slot.Text = Slot.Text.Substring(0, Start) + value + Slot.Text.Substring(Start + Length);
				Length = value.Length;
			}
		}

		public void Cut()
		{
			_doc.Application.Clipboard = Text;
			Text = "";
		}

		/// <summary>
		/// Replaces the selection with the clipboard and leaves the insertion point after it.
		/// </summary>
		public void Paste()
		{
			Text = _doc.Application.Clipboard;
			if (Slot != null)
			{
				Start += Length;
				Length = 0;
			}
		}

		/// <summary>
		/// Unit 6 (wdStory): to the end of the document; otherwise to the end of the current paragraph or cell.
		/// </summary>
		public void EndKey([Optional] ref object Unit, [Optional] ref object Extend)
		{
			Slot s = (Unit is int && (int)Unit == 6) || Slot == null ? _doc.LastParagraph() : Slot;
			Set(s, s.Text.Length, 0);
		}

		/// <summary>
		/// A page break ("\f" paragraph) at the selection; the insertion point moves to the start of the paragraph after it.
		/// </summary>
		public void InsertBreak([Optional] ref object Type)
		{
			if (Slot == null) Set(_doc.LastParagraph(), _doc.LastParagraph().Text.Length, 0);
			int i = _doc.Blocks.IndexOf(Slot);
			if (i < 0)
			{
				Text = "\f";
				Set(Slot, Start + 1, 0);
				return;
			}
			Slot rest = new Slot(Slot.Text.Substring(Start + Length));
			Slot.Text = Slot.Text.Substring(0, Start);
			_doc.Blocks.Insert(i + 1, new Slot("\f"));
			_doc.Blocks.Insert(i + 2, rest);
			Set(rest, 0, 0);
		}
	}

	/// <summary>
	/// Bold is kept; the plain text file holds no formatting.
	/// </summary>
	public class Font
	{
		public int Bold { get; set; }
	}

	public class Replacement
	{
		public string Text { get; set; }
	}

	public class Find
	{
		private readonly Selection _sel;
		private readonly Document _doc;
		private readonly Replacement _replacement = new Replacement();

		internal Find(Selection sel, Document doc)
		{
			_sel = sel;
			_doc = doc;
			Text = "";
		}

		public string Text { get; set; }

		public int Wrap { get; set; }

		public Replacement Replacement
		{
			get { return _replacement; }
		}

		/// <summary>
		/// No format criteria are kept, so there is nothing to clear.
		/// </summary>
		public void ClearFormatting()
		{
		}

		private static bool Given(object o)
		{
			return o != null && o != Missing.Value;
		}

		/// <summary>
		/// Searches forward from the selection (the whole document when it is selected); Wrap 1 goes on from the
		/// start. A match becomes the selection; Replace 1 puts ReplaceWith in its place, Replace 2 every match.
		/// </summary>
		public bool Execute([Optional] ref object FindText, [Optional] ref object MatchCase, [Optional] ref object MatchWholeWord, [Optional] ref object MatchWildcards, [Optional] ref object MatchSoundsLike, [Optional] ref object MatchAllWordForms, [Optional] ref object Forward, [Optional] ref object Wrap, [Optional] ref object Format, [Optional] ref object ReplaceWith, [Optional] ref object Replace)
		{
			string what = Given(FindText) ? FindText.ToString() : Text;
			StringComparison cmp = Given(MatchCase) && Convert.ToBoolean(MatchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			int wrap = Given(Wrap) ? Convert.ToInt32(Wrap) : this.Wrap;
			if (what.Length == 0) return false;

			List<Slot> slots = _doc.Slots();
			int first = _sel.Slot == null ? -1 : slots.IndexOf(_sel.Slot);
			int from = first < 0 ? 0 : _sel.Start;
			first = Math.Max(0, first);
			bool found = false;
			for (int n = 0; n <= slots.Count; n++)
			{
				int k = first + n;
				if (k >= slots.Count)
				{
					if (wrap != 1 || k - slots.Count > first) break;
					k -= slots.Count;
				}
				int at = slots[k].Text.IndexOf(what, n == 0 ? Math.Min(from, slots[k].Text.Length) : 0, cmp);
				if (at < 0) continue;
				_sel.Set(slots[k], at, what.Length);
				found = true;
				break;
			}
			if (!found) return false;
			if (Given(ReplaceWith) && Given(Replace) && Convert.ToInt32(Replace) > 0)
			{
				_sel.Text = ReplaceWith.ToString();
				if (Convert.ToInt32(Replace) == 2)
					Execute(ref FindText, ref MatchCase, ref MatchWholeWord, ref MatchWildcards, ref MatchSoundsLike, ref MatchAllWordForms, ref Forward, ref Wrap, ref Format, ref ReplaceWith, ref Replace);
			}
			return true;
		}
	}

	public class InlineShapes
	{
		private readonly Document _doc;

		internal InlineShapes(Document doc)
		{
			_doc = doc;
		}

		/// <summary>
		/// Embeds the file's bytes at the start of the document (the program embeds and passes no Range).
		/// </summary>
		public InlineShape AddPicture(string FileName, [Optional] ref object LinkToFile, [Optional] ref object SaveWithDocument, [Optional] ref object Range)
		{
			int n = _doc.AddPicture(Path.GetFileName(FileName), File.ReadAllBytes(FileName));
			string token = Document.PictureText(n, _doc.Pictures[n].Name);
			Slot s = _doc.FirstParagraph();
			s.Text = token + s.Text;
			return new InlineShape(_doc, s, token);
		}
	}

	public class InlineShape
	{
		private readonly Document _doc;
		private readonly Slot _slot;
		private readonly string _token;

		internal InlineShape(Document doc, Slot slot, string token)
		{
			_doc = doc;
			_slot = slot;
			_token = token;
		}

		public void Select()
		{
			_doc.Application.Active = _doc;
			_doc.Selection.Set(_slot, _slot.Text.IndexOf(_token), _token.Length);
		}
	}

	public class Tables
	{
		internal readonly List<Table> List = new List<Table>();

		public int Count
		{
			get { return List.Count; }
		}

		/// <summary>
		/// 1-based.
		/// </summary>
		public Table Item(int Index)
		{
			return List[Index - 1];
		}
	}

	public class Table
	{
		internal readonly List<Row> List = new List<Row>();

		public Rows Rows
		{
			get { return new Rows(this); }
		}
	}

	public class Rows
	{
		private readonly Table _table;

		internal Rows(Table table)
		{
			_table = table;
		}

		public int Count
		{
			get { return _table.List.Count; }
		}

		public Row Item(int Index)
		{
			return _table.List[Index - 1];
		}

		/// <summary>
		/// A new empty row with as many cells as the last row, at the end (the program passes no BeforeRow).
		/// </summary>
		public Row Add([Optional] ref object BeforeRow)
		{
			Row row = new Row();
			int cells = _table.List.Count > 0 ? _table.List[_table.List.Count - 1].List.Count : 1;
			for (int i = 0; i < cells; i++) row.List.Add(new Cell(""));
			_table.List.Add(row);
			return row;
		}
	}

	public class Row
	{
		internal readonly List<Cell> List = new List<Cell>();

		public Cells Cells
		{
			get { return new Cells(this); }
		}
	}

	public class Cells : IEnumerable
	{
		private readonly Row _row;

		internal Cells(Row row)
		{
			_row = row;
		}

		public int Count
		{
			get { return _row.List.Count; }
		}

		public Cell Item(int Index)
		{
			return _row.List[Index - 1];
		}

		public IEnumerator GetEnumerator()
		{
			return _row.List.GetEnumerator();
		}
	}

	public class Cell
	{
		internal readonly Slot Slot;

		internal Cell(string text)
		{
			Slot = new Slot(text);
		}

		public Range Range
		{
			get { return new Range(Slot); }
		}
	}

	public class Range
	{
		internal readonly Slot Slot;

		internal Range(Slot slot)
		{
			Slot = slot;
		}

		public string Text
		{
			get { return Slot.Text; }
			set { Slot.Text = value; }
		}
	}
}
