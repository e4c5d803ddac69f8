using System;
using System.Collections;
using System.IO;
using de.obtenix.tools;
using Xunit;

namespace TeklaTXS.Tests
{
    /// <summary>
    /// taWordLib's jobs, run against the Word stand-in (stubs/Word) on a document file made for each test.
    /// </summary>
    public class WordLibTests : IDisposable
    {
        /// <summary>
        /// A fresh folder per test; Dispose deletes it with everything in it.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "taWordLib-" + Guid.NewGuid().ToString("N"));

        public WordLibTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private string Vorlage(params string[] lines)
        {
            // Every call writes the same file name, so a second call in one test overwrites the
            // first.
            string path = Path.Combine(_dir, "vorlage.doc");
            File.WriteAllLines(path, lines);
            return path;
        }

        private static string[] Zeilen(string path)
        {
            return File.ReadAllLines(path);
        }

        [Fact]
        public void Textmarken_werden_gefunden_und_ersetzt()
        {
            string path = Vorlage("Sehr geehrte(r) <<Anrede>> <<Name>>,", "Ihr Auftrag vom <<Datum>>.");
            taWordLib w = new taWordLib(path);

            string[] names = w.GetTextParameters(null);
            // Marks come back without << >>, in document order, and the array ends with a null
            // entry.
            Assert.Equal(new string[] { "Anrede", "Name", "Datum", null }, names);

            w.SetParameterText("Name", "Müller");
            w.SetParameterText("Anrede", "Herr");
            w.SetParameterText("Datum", "09.05.2026");
            string neu = Path.Combine(_dir, "brief.doc");
            w.SaveAs(neu);
            w.Quit(false);

            string[] lines = Zeilen(neu);
            Assert.Contains("Sehr geehrte(r) Herr Müller,", lines);
            Assert.Contains("Ihr Auftrag vom 09.05.2026.", lines);
            // SaveAs writes the new file and leaves the template untouched.
            Assert.Equal(new string[] { "Sehr geehrte(r) <<Anrede>> <<Name>>,", "Ihr Auftrag vom <<Datum>>." }, Zeilen(path));
        }

        [Fact]
        public void Tabellenspalten_werden_zeilenweise_gefuellt()
        {
            string path = Vorlage("Positionen", "| Artikel | Menge |", "| <<#Artikel>> | <<#Menge>> |", "Ende");
            taWordLib w = new taWordLib(path);
            Assert.Equal(1, w.GetTableCount());
            w.SetTable(1);
            // Table marks keep their '#'.
            Assert.Equal(new ArrayList { "#Artikel", "#Menge" }, w.GetTableParameters(null));

            w.AddRow();
            w.SetCol("#Artikel", "Schrauben");
            w.SetCol("#Menge", "100");
            w.AddRow();
            w.SetCol("#Menge", "5");
            // The second row sets only Menge, leaving Artikel empty. An unknown column is ignored
            // without an error.
            w.SetCol("#Unbekannt", "x");
            w.SaveAs(Path.Combine(_dir, "liste.doc"));
            w.CleanUp();

            string[] lines = Zeilen(Path.Combine(_dir, "liste.doc"));
            // The template row stays in place, written without spaces around the cells, and the
            // filled rows follow it.
            int i = Array.IndexOf(lines, "|<<#Artikel>>|<<#Menge>>|");
            Assert.True(i > 0);
            Assert.Equal("|Schrauben|100|", lines[i + 1]);
            Assert.Equal("||5|", lines[i + 2]);
            Assert.Equal("Ende", lines[i + 3]);
        }

        [Fact]
        public void Tabellennummer_ausserhalb_wird_abgewiesen()
        {
            taWordLib w = new taWordLib(Vorlage("kein Tisch"));
            // Table numbers start at 1. A number beyond the document's tables throws a plain
            // Exception with this message.
            Exception e = Assert.Throws<Exception>(() => w.SetTable(1));
            Assert.Equal("Die Nummer der Tabelle lag außerhalb des gültigen Bereichs!", e.Message);
            w.CleanUp();
        }

        [Fact]
        public void Bild_ersetzt_seine_Marke()
        {
            string bild = Path.Combine(_dir, "logo.png");
            byte[] data = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            File.WriteAllBytes(bild, data);
            taWordLib w = new taWordLib(Vorlage("Kopf", "Logo: <<@Logo>> rechts", "<<Name>>"));
            w.GetTextParameters(null);
            Assert.Equal(new string[] { "@Logo", null }, w.GetImageParameters(null));

            w.SetParameterPicture("@Logo", bild);
            // Setting the same picture twice still leaves one picture, "Bild 1".
            w.SetParameterPicture("@Logo", bild);
            string neu = Path.Combine(_dir, "mitbild.doc");
            w.SaveAs(neu);
            w.CleanUp();

            string[] lines = Zeilen(neu);
            // The saved file has one line before the document text, so the text starts at index 1.
            Assert.Equal("Kopf", lines[1]);
            Assert.Equal("Logo: {Bild 1: logo.png} rechts", lines[2]);
            // The picture's bytes are stored in the file as base64.
            Assert.Contains("#Bild 1 logo.png " + Convert.ToBase64String(data), lines);
        }

        [Fact]
        public void Neue_Seite_mit_Ueberschrift_am_Ende()
        {
            string path = Vorlage("Seite eins");
            taWordLib w = new taWordLib(path);
            w.AddPage("Anhang");
            // Quit(true) saves into the opened file itself.
            w.Quit(true);

            string[] lines = Zeilen(path);
            // A page break is written as the line "\f".
            Assert.Equal(new string[] { "Seite eins", "\\f", "Anhang" }, new string[] { lines[1], lines[2], lines[3] });
        }

        [Fact]
        public void Beenden_ohne_Speichern_laesst_die_Datei_unveraendert()
        {
            string path = Vorlage("<<Name>>");
            taWordLib w = new taWordLib(path);
            w.SetParameterText("Name", "Meier");
            w.CloseFile();
            w.Quit();
            Assert.Equal(new string[] { "<<Name>>" }, Zeilen(path));
        }
    }
}
