// Stands in for Microsoft Word's document window: the document's paragraphs and "|cell|cell|" table rows as editable text, saved with "Speichern".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Word
{
	internal class Fenster : Form
	{
		private readonly Document _doc;
		private readonly TextBox _text = new TextBox();
		private readonly Button _save = new Button();
		private string _shown = "";

		internal Fenster(Document doc)
		{
			_doc = doc;
			Text = "Word-Ersatz - " + (doc.FullName.Length > 0 ? doc.FullName : "Dokument");
			ClientSize = new Size(560, 400);
			FlowLayoutPanel bar = new FlowLayoutPanel();
			bar.Dock = DockStyle.Top;
			bar.AutoSize = true;
			_save.Text = "Speichern";
			_save.Click += new EventHandler(Save_Click);
			Button close = new Button();
			close.Text = "Schließen";
			close.Click += delegate { Close(); };
			bar.Controls.Add(_save);
			bar.Controls.Add(close);
			_text.Multiline = true;
			_text.ScrollBars = ScrollBars.Both;
			_text.WordWrap = false;
			_text.AcceptsReturn = true;
			_text.Font = new System.Drawing.Font(FontFamily.GenericMonospace, 10f);
			_text.Dock = DockStyle.Fill;
			Controls.Add(_text);
			Controls.Add(bar);
			ShowText();
			// Changes made through automation show up while the user has not typed.
			System.Windows.Forms.Application.Idle += new EventHandler(Idle);
		}

		private void ShowText()
		{
			_shown = _doc.Body();
			_text.Text = _shown.Replace("\n", "\r\n");
			_text.Modified = false;
			_text.Select(0, 0);
		}

		private void Idle(object sender, EventArgs e)
		{
			if (!IsDisposed && !_text.Modified && _doc.Body() != _shown) ShowText();
		}

		private void Save_Click(object sender, EventArgs e)
		{
			if (_text.Modified)
			{
				_doc.Load(_text.Text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n'), 0, true);
			}
			_doc.SaveFromWindow(this);
			Text = "Word-Ersatz - " + (_doc.FullName.Length > 0 ? _doc.FullName : "Dokument");
			ShowText();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			System.Windows.Forms.Application.Idle -= new EventHandler(Idle);
			// Closing the window closes the document; unsaved changes are dropped.
			_doc.WindowClosed();
			base.OnFormClosed(e);
		}
	}
}
