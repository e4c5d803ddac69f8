/*
 * Drives Microsoft Word through late-bound COM automation to fill templates: it starts a Word
 * instance, opens or creates a document, and keeps the application and document objects in wapp
 * and wdoc for later calls. Placeholders written as <<name>> are listed with regular expressions
 * and replaced with text or pictures through Word's Find on the current selection. One table,
 * chosen by SetTable, is filled row by row: SetTable caches the placeholder names of its last row,
 * AddRow appends a row, and SetCol writes into whatever row is last. Methods that read or fill the
 * document need wdoc, which only OpenFile sets, and Quit or CleanUp ends the Word process.
 */
namespace de.obtenix.tools
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class taWordLib
    {
        /// <summary>
        /// Late-bound Word Application object; each OpenFile or NewDoc call creates a new instance
        /// and overwrites this reference.
        /// </summary>
        public object wapp;
        /// <summary>
        /// Late-bound Document object; null until OpenFile runs, and most readers and writers
        /// return early or do nothing while it is null.
        /// </summary>
        public object wdoc;
        private string _filename;
        /// <summary>
        /// One-based index into the document's Tables collection; stays 0 until SetTable accepts a
        /// number.
        /// </summary>
        private int _table;
        /// <summary>
        /// Column placeholder names from the last row of the chosen table, in cell order; SetCol
        /// looks names up here, so SetTable has to run before SetCol.
        /// </summary>
        private ArrayList _tablecols;
        private string _Objekt;

        /// <summary>
        /// Accepts only 1 through the document's table count: with three tables, SetTable(3)
        /// succeeds while SetTable(0) or SetTable(4) throws without changing the current table. On
        /// success the column names are read at once, so a later change to the table's last row is
        /// not reflected until SetTable is called again.
        /// </summary>
        public void SetTable(int TableNr)
        {
            if ((TableNr > 0) && (TableNr <= this.GetTableCount()))
            {
                this._table = TableNr;
                this._tablecols = this.GetTableParametersWO();
            }
            else
            {
                throw new Exception("Die Nummer der Tabelle lag außerhalb des gültigen Bereichs!");
            }
        }

        public string Objekt
        {
            get
            {
                return  this._Objekt;
            }
            set
            {
                 this._Objekt = value;
            }
        }

        /// <summary>
        /// Quits Word with SaveChanges false, so unsaved edits are discarded; wdoc is cleared
        /// before the call, so afterwards the methods that test wdoc return early or do nothing.
        /// </summary>
        public void CleanUp()
        {
            object saveChanges = false;
             this.wdoc = null;
            // The argument array with copy-back flags lets the late-bound call write a
            // by-reference parameter back into the local variable.
            object[] args = new object[] { RuntimeHelpers.GetObjectValue(saveChanges) };
            bool[] copyBack = new bool[] { true };
            LateBinding.LateCall(this.wapp, null, "Quit", args, null, copyBack);
            if (copyBack[0])
            {
                 saveChanges = RuntimeHelpers.GetObjectValue(args[0]);
            }
        }

        /// <summary>
        /// Leaves Word unstarted; OpenFile or NewDoc has to run before any call that touches wapp.
        /// </summary>
        public taWordLib()
        {
             this.wapp = null;
             this.wdoc = null;
             this._filename = "";
             this._table = 0;
             this._tablecols = null;
             this._Objekt = "";
             this._filename = "";
             this.wapp = null;
             this.wdoc = null;
        }

        /// <summary>
        /// Needs wapp, so a Word instance must already exist from OpenFile or NewDoc.
        /// </summary>
        public void SetVisible(bool bvisible)
        {
            object[] args = new object[] { bvisible };
            LateBinding.LateSet(this.wapp, null, "Visible", args, null);
        }

        /// <summary>
        /// Opens FileName right away in a hidden Word instance, so a constructed object is ready
        /// for placeholder and table calls.
        /// </summary>
        public taWordLib(string FileName)
        {
             this.wapp = null;
             this.wdoc = null;
             this._filename = "";
             this._table = 0;
             this._tablecols = null;
             this._Objekt = "";
             this._filename = FileName;
             this.OpenFile();
        }

        public string getFileName()
        {
            return  this._filename;
        }

        /// <summary>
        /// Only stores the path; it takes effect when the parameterless OpenFile runs next.
        /// </summary>
        public void setFileName(string FileName)
        {
             this._filename = FileName;
        }

        /// <summary>
        /// Closes the document without saving changes; Word itself keeps running until Quit or
        /// CleanUp.
        /// </summary>
        public void CloseFile()
        {
            object saveChanges = false;
            object[] args = new object[] { RuntimeHelpers.GetObjectValue(saveChanges) };
            bool[] copyBack = new bool[] { true };
            LateBinding.LateCall(this.wdoc, null, "Close", args, null, copyBack);
            if (copyBack[0])
            {
                 saveChanges = RuntimeHelpers.GetObjectValue(args[0]);
            }
        }

        /// <summary>
        /// Passes only the file name, so Word's remaining SaveAs parameters keep their defaults.
        /// </summary>
        public void SaveAs(string NewFileName)
        {
            object fileName = NewFileName;
            object[] args = new object[] { RuntimeHelpers.GetObjectValue(fileName) };
            bool[] copyBack = new bool[] { true };
            LateBinding.LateCall(this.wdoc, null, "SaveAs", args, null, copyBack);
            if (copyBack[0])
            {
                fileName = RuntimeHelpers.GetObjectValue(args[0]);
            }
        }

        /// <summary>
        /// Starts a new Word process, keeps it hidden, and opens the path stored in _filename; the
        /// Document returned by Documents.Open becomes wdoc.
        /// </summary>
        public void OpenFile()
        {
             this.wapp = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("Word.Application", ""));
            object[] args = new object[] { false };
            LateBinding.LateSet(this.wapp, null, "Visible", args, null);
            object fileName = this._filename;
            this.wdoc = RuntimeHelpers.GetObjectValue(LateBinding.LateGet(LateBinding.LateGet(this.wapp, null, "Documents", new object[0], null, null), null, "Open", new object[] { RuntimeHelpers.GetObjectValue(fileName) }, null, null));
        }

        /// <summary>
        /// Same as the parameterless form, but Word is made visible and the given path is opened
        /// without being stored in _filename, so getFileName still returns the earlier value.
        /// </summary>
        public void OpenFile(string sFile)
        {
             this.wapp = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("Word.Application", ""));
            object[] args = new object[] { true };
            LateBinding.LateSet(this.wapp, null, "Visible", args, null);
             this.wdoc = RuntimeHelpers.GetObjectValue(LateBinding.LateGet(LateBinding.LateGet(this.wapp, null, "Documents", new object[0], null, null), null, "Open", new object[] { sFile }, null, null));
        }

        /// <summary>
        /// Starts a visible Word instance and adds a blank document based on the Normal template;
        /// DocumentType 0 is wdNewBlankDocument.
        /// </summary>
        public void NewDoc()
        {
             this.wapp = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("Word.Application", ""));
            object[] args = new object[] { true };
            LateBinding.LateSet(this.wapp, null, "Visible", args, null);
            object documents = LateBinding.LateGet(this.wapp, null, "Documents", new object[0], null, null);
            string[] argumentNames = new string[] { "Template", "NewTemplate", "DocumentType" };
            object[] arguments = new object[] { "Normal", false, 0 };
            LateBinding.LateCall(documents, null, "Add", arguments, argumentNames, null);
        }

        /// <summary>
        /// The picture is first inserted at the document default position, then cut and pasted over
        /// the first match of "&lt;&lt;Parameter&gt;&gt;". If the marker is not found, nothing
        /// is pasted.
        /// </summary>
        public void SetParameterPicture(string Parameter, string FileName)
        {
            // The marker searched for is the parameter wrapped in double angle brackets, so a name
            // returned by GetImageParameters already carries its leading '@', e.g. "@Logo" finds
            // <<@Logo>>.
            object findText = ("<<" + Parameter) + ">>";
            object matchCase = false;
            object linkToFile = false;
            object saveWithDocument = true;
            object range = Missing.Value;
            object[] args = new object[] { FileName, RuntimeHelpers.GetObjectValue(linkToFile), RuntimeHelpers.GetObjectValue(saveWithDocument), RuntimeHelpers.GetObjectValue(range) };
            bool[] copyBack = new bool[] { true, true, true, true };
            object picture = LateBinding.LateGet(LateBinding.LateGet(this.wdoc, null, "InlineShapes", new object[0], null, null), null, "AddPicture", args, null, copyBack);
            if (copyBack[3])
            {
                range = RuntimeHelpers.GetObjectValue(args[3]);
            }
            if (copyBack[2])
            {
                saveWithDocument = RuntimeHelpers.GetObjectValue(args[2]);
            }
            if (copyBack[1])
            {
                linkToFile = RuntimeHelpers.GetObjectValue(args[1]);
            }
            if (copyBack[0])
            {
                FileName = StringType.FromObject(args[0]);
            }
            object shape = RuntimeHelpers.GetObjectValue(picture);
            // Selecting the shape and cutting it moves the picture to the clipboard, replacing
            // whatever the clipboard held before.
            LateBinding.LateCall(shape, null, "Select", new object[0], null, null);
            LateBinding.LateCall(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Cut", new object[0], null, null);
            // Selecting the whole document gives Find a selection spanning all the text, and a
            // successful Execute narrows the selection to the marker itself.
            LateBinding.LateCall(this.wdoc, null, "Select", new object[0], null, null);
            object find = LateBinding.LateGet(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Find", new object[0], null, null);
            object[] findArgs = new object[] { RuntimeHelpers.GetObjectValue(findText), RuntimeHelpers.GetObjectValue(matchCase) };
            bool[] findCopyBack = new bool[] { true, true };
            bool found = BooleanType.FromObject(LateBinding.LateGet(find, null, "Execute", findArgs, null, findCopyBack));
            if (findCopyBack[1])
            {
                matchCase = RuntimeHelpers.GetObjectValue(findArgs[1]);
            }
            if (findCopyBack[0])
            {
                findText = RuntimeHelpers.GetObjectValue(findArgs[0]);
            }
            // Paste replaces the selected marker with the clipboard picture; without a match the
            // picture remains only on the clipboard.
            if (found)
            {
                LateBinding.LateCall(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Paste", new object[0], null, null);
            }
        }

        /// <summary>
        /// Every occurrence of &lt;&lt;Parameter&gt;&gt; receives Text, e.g. Parameter "Name" with
        /// Text "Box" turns each &lt;&lt;Name&gt;&gt; into Box.
        /// </summary>
        public void SetParameterText(string Parameter, string Text)
        {
            this.FindAndReplace("<<" + Parameter + ">>", Text);
        }

        /// <summary>
        /// Configures Selection.Find step by step and then runs Execute with the find and
        /// replacement text again; each step fetches Selection.Find anew from the application.
        /// </summary>
        private void FindAndReplace(string vk_find, string vk_replace)
        {
            object missing = Missing.Value;
            // ClearFormatting drops formatting conditions left by earlier searches so that only
            // the text has to match.
            LateBinding.LateCall(LateBinding.LateGet(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Find", new object[0], null, null), null, "ClearFormatting", new object[0], null, null);
            object[] textArgs = new object[] { vk_find };
            LateBinding.LateSetComplex(LateBinding.LateGet(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Find", new object[0], null, null), null, "Text", textArgs, null, false, true);
            object[] replacementArgs = new object[] { vk_replace };
            LateBinding.LateSetComplex(LateBinding.LateGet(LateBinding.LateGet(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Find", new object[0], null, null), null, "Replacement", new object[0], null, null), null, "Text", replacementArgs, null, false, true);
            // Wrap 1 is wdFindContinue, so the search continues past the end of the document back
            // to its start and also reaches occurrences before the current selection.
            object[] wrapArgs = new object[] { 1 };
            LateBinding.LateSetComplex(LateBinding.LateGet(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Find", new object[0], null, null), null, "Wrap", wrapArgs, null, false, true);
            // The tenth positional argument of Find.Execute is the replacement text. The eleventh,
            // replace mode 2, replaces every occurrence.
            object[] args = new object[] { vk_find, RuntimeHelpers.GetObjectValue(missing), RuntimeHelpers.GetObjectValue(missing), RuntimeHelpers.GetObjectValue(missing), RuntimeHelpers.GetObjectValue(missing), RuntimeHelpers.GetObjectValue(missing), RuntimeHelpers.GetObjectValue(missing), RuntimeHelpers.GetObjectValue(missing), RuntimeHelpers.GetObjectValue(missing), vk_replace, 2 };
            bool[] copyBack = new bool[] { true, true, true, true, true, true, true, true, true, true, true };
            LateBinding.LateCall(LateBinding.LateGet(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Find", new object[0], null, null), null, "Execute", args, null, copyBack);
            if (copyBack[9])
            {
                vk_replace = StringType.FromObject(args[9]);
            }
            if (copyBack[8])
            {
                missing = RuntimeHelpers.GetObjectValue(args[8]);
            }
            if (copyBack[7])
            {
                missing = RuntimeHelpers.GetObjectValue(args[7]);
            }
            if (copyBack[6])
            {
                missing = RuntimeHelpers.GetObjectValue(args[6]);
            }
            if (copyBack[5])
            {
                missing = RuntimeHelpers.GetObjectValue(args[5]);
            }
            if (copyBack[4])
            {
                missing = RuntimeHelpers.GetObjectValue(args[4]);
            }
            if (copyBack[3])
            {
                missing = RuntimeHelpers.GetObjectValue(args[3]);
            }
            if (copyBack[2])
            {
                missing = RuntimeHelpers.GetObjectValue(args[2]);
            }
            if (copyBack[1])
            {
                missing = RuntimeHelpers.GetObjectValue(args[1]);
            }
            if (copyBack[0])
            {
                vk_find = StringType.FromObject(args[0]);
            }
        }

        public string[] GetTextParameters(ProgressBar pb)
        {
            if (this.wdoc == null)
            {
                return null;
            }
            LateBinding.LateCall(this.wdoc, null, "Select", new object[0], null, null);
            string text = StringType.FromObject(LateBinding.LateGet(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Text", new object[0], null, null));
            Regex regex = new Regex("<<\\w*>>");
            MatchCollection matchs = regex.Matches(text);
            if (pb != null)
            {
                pb.Maximum = matchs.Count;
            }
            // The array holds one more slot than there are matches and the last slot stays null,
            // so two markers give three entries with the third null.
            string[] strArray = new string[matchs.Count + 1];
            int index = 0;
            while (index < matchs.Count)
            {
                // Stripping the brackets leaves the bare name, e.g. <<Date>> becomes Date; a
                // marker that occurs twice appears twice.
                strArray[index] = matchs[index].Value.Replace("<<", "").Replace(">>", "");
                if (pb != null)
                {
                    pb.Value = index + 1;
                }
                index++;
            }
            return strArray;
        }

        public string[] GetImageParameters(ProgressBar pb)
        {
            if (this.wdoc == null)
            {
                return null;
            }
            string text = StringType.FromObject(LateBinding.LateGet(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Text", new object[0], null, null));
            Regex regex = new Regex("<<@\\w*>>");
            MatchCollection matchs = regex.Matches(text);
            if (pb != null)
            {
                pb.Maximum = matchs.Count;
            }
            // Same layout as GetTextParameters: one trailing null slot after the matched names.
            string[] strArray = new string[matchs.Count + 1];
            int index = 0;
            while (index < matchs.Count)
            {
                strArray[index] = matchs[index].Value.Replace("<<", "").Replace(">>", "");
                if (pb != null)
                {
                    pb.Value = index + 1;
                }
                index++;
            }
            return strArray;
        }

        /// <summary>
        /// Reads Tables.Count from the open document; SetTable uses it as the upper bound for table
        /// numbers.
        /// </summary>
        public int GetTableCount()
        {
            return IntegerType.FromObject(LateBinding.LateGet(LateBinding.LateGet(this.wdoc, null, "Tables", new object[0], null, null), null, "Count", new object[0], null, null));
        }

        /// <summary>
        /// Lists the column markers of the current table's last row, one entry per cell, advancing
        /// the progress bar once per cell. Any exception, including one from an invalid table
        /// number, is swallowed and the entries gathered so far are returned.
        /// </summary>
        public ArrayList GetTableParameters(ProgressBar pb)
        {
            ArrayList list = new ArrayList();
            try
            {
                if (this.wdoc == null)
                {
                    return list;
                }
                object[] args = new object[] { this._table };
                bool[] copyBack = new bool[] { true };
                object table = RuntimeHelpers.GetObjectValue(LateBinding.LateGet(LateBinding.LateGet(this.wdoc, null, "Tables", new object[0], null, null), null, "Item", args, null, copyBack));
                if (copyBack[0])
                {
                    this._table = IntegerType.FromObject(args[0]);
                }
                object[] rowArgs = new object[] { RuntimeHelpers.GetObjectValue(LateBinding.LateGet(LateBinding.LateGet(table, null, "Rows", new object[0], null, null), null, "Count", new object[0], null, null)) };
                bool[] rowCopyBack = new bool[] { true };
                object lastRow = RuntimeHelpers.GetObjectValue(LateBinding.LateGet(LateBinding.LateGet(table, null, "Rows", new object[0], null, null), null, "Item", rowArgs, null, rowCopyBack));
                if (rowCopyBack[0])
                {
                    LateBinding.LateSetComplex(LateBinding.LateGet(table, null, "Rows", new object[0], null, null), null, "Count", new object[] { RuntimeHelpers.GetObjectValue(rowArgs[0]) }, null, true, true);
                }
                // Column markers look like <<#name>>; only the first marker in a cell counts, and
                // a cell without one adds an empty string so entry positions stay aligned with
                // cell positions.
                Regex regex = new Regex("<<#\\w*>>");
                if (pb != null)
                {
                    pb.Maximum = IntegerType.FromObject(LateBinding.LateGet(LateBinding.LateGet(lastRow, null, "Cells", new object[0], null, null), null, "Count", new object[0], null, null));
                }
                int num = 0;
                IEnumerator enumerator = ((IEnumerable) LateBinding.LateGet(lastRow, null, "Cells", new object[0], null, null)).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        object current = RuntimeHelpers.GetObjectValue(enumerator.Current);
                        // num counts cells starting at 1, so the bar reaches its maximum on the
                        // last cell.
                        num++;
                        MatchCollection matchs = regex.Matches(StringType.FromObject(LateBinding.LateGet(LateBinding.LateGet(current, null, "Range", new object[0], null, null), null, "Text", new object[0], null, null)));
                        if (matchs.Count > 0)
                        {
                            list.Add(matchs[0].Value.Replace("<<", "").Replace(">>", ""));
                        }
                        else
                        {
                            list.Add("");
                        }
                        if (pb != null)
                        {
                            pb.Value = num;
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
            return list;
        }

        /// <summary>
        /// Variant of GetTableParameters without a progress bar and without exception handling;
        /// SetTable uses it to fill _tablecols. Names keep their '#', e.g. a last row with cells
        /// &lt;&lt;#Pos&gt;&gt;, plain text and &lt;&lt;#Qty&gt;&gt; gives "#Pos", "" and "#Qty".
        /// </summary>
        public ArrayList GetTableParametersWO()
        {
            if (this.wdoc == null)
            {
                return null;
            }
            ArrayList list = new ArrayList();
            object[] args = new object[] { this._table };
            bool[] copyBack = new bool[] { true };
            object table = RuntimeHelpers.GetObjectValue(LateBinding.LateGet(LateBinding.LateGet(this.wdoc, null, "Tables", new object[0], null, null), null, "Item", args, null, copyBack));
            if (copyBack[0])
            {
                this._table = IntegerType.FromObject(args[0]);
            }
            // Rows.Count is also the one-based index of the last row, which is the row holding the
            // markers.
            int index = IntegerType.FromObject(LateBinding.LateGet(LateBinding.LateGet(table, null, "Rows", new object[0], null, null), null, "Count", new object[0], null, null));
            object[] rowArgs = new object[] { index };
            bool[] rowCopyBack = new bool[] { true };
            object row = RuntimeHelpers.GetObjectValue(LateBinding.LateGet(LateBinding.LateGet(table, null, "Rows", new object[0], null, null), null, "Item", rowArgs, null, rowCopyBack));
            if (rowCopyBack[0])
            {
                index = IntegerType.FromObject(rowArgs[0]);
            }
            object lastRow = RuntimeHelpers.GetObjectValue(row);
            Regex regex = new Regex("<<#\\w*>>");
            IEnumerator enumerator = ((IEnumerable) LateBinding.LateGet(lastRow, null, "Cells", new object[0], null, null)).GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    MatchCollection matchs = regex.Matches(StringType.FromObject(LateBinding.LateGet(LateBinding.LateGet(RuntimeHelpers.GetObjectValue(enumerator.Current), null, "Range", new object[0], null, null), null, "Text", new object[0], null, null)));
                    if (matchs.Count > 0)
                    {
                        list.Add(matchs[0].Value.Replace("<<", "").Replace(">>", ""));
                    }
                    else
                    {
                        list.Add("");
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return list;
        }

        /// <summary>
        /// Writes Value into the cell of the table's last row whose column name equals ColName, so
        /// after AddRow it fills the new row. Requires SetTable first; an unknown name changes
        /// nothing.
        /// </summary>
        public void SetCol(string ColName, string Value)
        {
            if (this.wdoc != null)
            {
                object[] args = new object[] { this._table };
                bool[] copyBack = new bool[] { true };
                object table = RuntimeHelpers.GetObjectValue(LateBinding.LateGet(LateBinding.LateGet(this.wdoc, null, "Tables", new object[0], null, null), null, "Item", args, null, copyBack));
                if (copyBack[0])
                {
                    this._table = IntegerType.FromObject(args[0]);
                }
                int rowIndex = IntegerType.FromObject(LateBinding.LateGet(LateBinding.LateGet(table, null, "Rows", new object[0], null, null), null, "Count", new object[0], null, null));
                object[] rowArgs = new object[] { rowIndex };
                bool[] rowCopyBack = new bool[] { true };
                object row = RuntimeHelpers.GetObjectValue(LateBinding.LateGet(LateBinding.LateGet(table, null, "Rows", new object[0], null, null), null, "Item", rowArgs, null, rowCopyBack));
                if (rowCopyBack[0])
                {
                    rowIndex = IntegerType.FromObject(rowArgs[0]);
                }
                object lastRow = RuntimeHelpers.GetObjectValue(row);
                // IndexOf uses exact string equality, so ColName must include the '#', as in
                // "#Qty".
                int index = this._tablecols.IndexOf(ColName);
                if (index != -1)
                {
                    // Word cells are one-based: list index 1, the second column, becomes
                    // Cells.Item(2).
                    object[] cellArgs = new object[] { checked(index + 1) };
                    object cell = LateBinding.LateGet(LateBinding.LateGet(lastRow, null, "Cells", new object[0], null, null), null, "Item", cellArgs, null, null);
                    object[] textArgs = new object[] { Value };
                    // Setting Range.Text replaces the cell's whole content, including any marker
                    // it held.
                    LateBinding.LateSetComplex(LateBinding.LateGet(cell, null, "Range", new object[0], null, null), null, "Text", textArgs, null, false, true);
                }
            }
        }

        /// <summary>
        /// Quits Word without passing SaveChanges, so Word applies its own handling of unsaved
        /// documents.
        /// </summary>
        public void Quit()
        {
            LateBinding.LateCall(this.wapp, null, "Quit", new object[0], null, null);
        }

        /// <summary>
        /// bsave is passed as SaveChanges: true saves open documents before Word exits, false
        /// discards their changes.
        /// </summary>
        public void Quit(bool bsave)
        {
            object saveChanges = bsave;
            object[] args = new object[] { RuntimeHelpers.GetObjectValue(saveChanges) };
            bool[] copyBack = new bool[] { true };
            LateBinding.LateCall(this.wapp, null, "Quit", args, null, copyBack);
            if (copyBack[0])
            {
                saveChanges = RuntimeHelpers.GetObjectValue(args[0]);
            }
        }

        /// <summary>
        /// Appends a row to the current table; leaving BeforeRow out makes Rows.Add place it after
        /// the last row, so it becomes the row SetCol writes to next.
        /// </summary>
        public void AddRow()
        {
            if (this.wdoc != null)
            {
                object beforeRow = Missing.Value;
                object[] args = new object[] { this._table };
                bool[] copyBack = new bool[] { true };
                object item = RuntimeHelpers.GetObjectValue(LateBinding.LateGet(LateBinding.LateGet(this.wdoc, null, "Tables", new object[0], null, null), null, "Item", args, null, copyBack));
                if (copyBack[0])
                {
                    this._table = IntegerType.FromObject(args[0]);
                }
                object table = RuntimeHelpers.GetObjectValue(item);
                object[] addArgs = new object[] { RuntimeHelpers.GetObjectValue(beforeRow) };
                bool[] addCopyBack = new bool[] { true };
                LateBinding.LateCall(LateBinding.LateGet(table, null, "Rows", new object[0], null, null), null, "Add", addArgs, null, addCopyBack);
                if (addCopyBack[0])
                {
                    beforeRow = RuntimeHelpers.GetObjectValue(addArgs[0]);
                }
            }
        }

        /// <summary>
        /// Moves the insertion point to the end of the document (unit 6 is wdStory), turns bold
        /// off, inserts a break of the default type, a page break, and then sets the selection's
        /// text to HeadText. Does nothing while no document is open.
        /// </summary>
        public void AddPage(string HeadText)
        {
            if (this.wdoc != null)
            {
                object[] args = new object[] { 6 };
                LateBinding.LateCall(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "EndKey", args, null, null);
                object[] boldArgs = new object[] { 0 };
                LateBinding.LateSetComplex(LateBinding.LateGet(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Font", new object[0], null, null), null, "Bold", boldArgs, null, false, true);
                LateBinding.LateCall(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "InsertBreak", new object[0], null, null);
                object[] textArgs = new object[] { HeadText };
                LateBinding.LateSetComplex(LateBinding.LateGet(this.wapp, null, "Selection", new object[0], null, null), null, "Text", textArgs, null, false, true);
            }
        }
    }
}
