/*
 * Provides a catalogue of text placeholders and turns computed placeholders into text.
 * get_DB_Inhalt returns the catalogue entries. For entries of kind "D", the third argument is a
 * key that getGruppe_A_Wert accepts as sSpalte. getGruppe_A_Wert builds the text either from the
 * current date or from fields of the object sObjekt, which it reads through tdFunction using table
 * and column indices from wMain.oDbC. Entries of the other kinds name tables such as st_objekt and
 * their columns, and this file does not resolve them.
 */
using System;

using de.obtenix.database;
using de.obtenix.store;

namespace de.obtenix.tools
{
    public class taFormular
    {
        /// <summary>
        /// Builds a new list on every call, so a caller can change it freely. Each cFormular gets
        /// six strings: a one-letter kind, a table or group name, a column or key, a grouping text,
        /// a label and a description that is empty for most entries.
        /// </summary>
        public static System.Collections.ArrayList get_DB_Inhalt()
        {
            System.Collections.ArrayList alForm = new System.Collections.ArrayList();

            //Datum
            alForm.Add(new cFormular("D", "_Datum", "tt.mm.jjjj", "Variable", "Datum (01.01.2001)", ""));
            alForm.Add(new cFormular("D", "_Datum", "tt.mm.jj", "Variable", "Datum (01.01.01)", ""));
            alForm.Add(new cFormular("D", "_Datum", "tt.smm jjjj", "Variable", "Datum (1.Januar 2001)", ""));
            alForm.Add(new cFormular("D", "_Datum", "tt-mm-jjjj", "Variable", "Datum (01-01-2001", ""));
            //Person
            alForm.Add(new cFormular("D", "_Person", "StrasseHsNr", "Person/Unternehmung", "Straße und Hausnummer", ""));
            // The four salutation keys read a gender code, plus the surname or first name where
            // needed, from the object named by sObjekt.
            alForm.Add(new cFormular("D", "_Person", "ARF", "Person/Unternehmung", "Anrede Sehr geehrte/r", ""));
            alForm.Add(new cFormular("D", "_Person", "ARK", "Person/Unternehmung", "Anrede Hallo Vorname", ""));
            alForm.Add(new cFormular("D", "_Person", "ARKF", "Person/Unternehmung", "Anrede Hallo Herr/Frau", ""));
            alForm.Add(new cFormular("D", "_Person", "ARBK", "Person/Unternehmung", "Anrede Herrn/Frau", ""));
            // "S" entries name a table and column directly instead of a computed key.
            alForm.Add(new cFormular("S", "st_objekt", "sName", "Person/Unternehmung", "Name", "Name von Personen oder Unternehmen"));
            alForm.Add(new cFormular("S", "st_objekt", "sVorname", "Person/Unternehmung", "Vorname", "Vorname von Personen"));
            alForm.Add(new cFormular("S", "st_objekt", "sStrasse", "Person/Unternehmung", "Straße", ""));
            alForm.Add(new cFormular("S", "st_objekt", "sHsNr", "Person/Unternehmung", "Hausnummer", ""));
            alForm.Add(new cFormular("S", "st_objekt", "sPlz", "Person/Unternehmung", "Postleitzahl", ""));
            alForm.Add(new cFormular("S", "st_objekt", "sOrt", "Person/Unternehmung", "Ort", ""));
            alForm.Add(new cFormular("S", "st_objekt", "sWebAdresse", "Person/Unternehmung", "Internet", ""));
            alForm.Add(new cFormular("S", "st_objekt", "sKMNR", "Person/Unternehmung", "Kunden-/Mitarbeiternummer", ""));
            //Bild
            alForm.Add(new cFormular("B", "st_objekt_portrait", "imPortrait", "Bild", "Portrait/Logo", ""));
            //Tabellen
            alForm.Add(new cFormular("T", "st_objekt_verbindung", "sTyp", "Tabelle", "Verbindung: Art", ""));
            alForm.Add(new cFormular("T", "st_objekt_verbindung", "sValue", "Tabelle", "Verbindung: Nummer/Adresse", ""));
            alForm.Add(new cFormular("T", "st_email", "sEmail", "Tabelle", "E-Mail-Adresse", ""));
            alForm.Add(new cFormular("T", "st_objekt_banken", "sBank", "Tabelle", "Bank", ""));
            alForm.Add(new cFormular("T", "st_objekt_banken", "sKonto", "Tabelle", "Kontonummer", ""));
            alForm.Add(new cFormular("T", "st_objekt_banken", "sBankleitzahl", "Tabelle", "Bankleitzahl", ""));
            return alForm;
        }

        /// <summary>
        /// sSpalte selects the key and sObjekt identifies the object whose fields are read; the
        /// date keys ignore sObjekt. A key with no case label falls through to the final empty
        /// string.
        /// </summary>
        public static String getGruppe_A_Wert(String sObjekt, String sSpalte)
        {
            String sDatum;
            DateTime dt;
            String[] dummy;
            String[] dummy1;
            int iTemp;

            dt = DateTime.Now;
            // Precondition for the date keys: ToShortDateString must give "dd.mm.yyyy" with dots
            // and two-digit day and month, as a German culture does; with another format the
            // substrings and splits below do not line up.
            sDatum = dt.ToShortDateString();

            switch (sSpalte)
            {
                case "tt.mm.jjjj":
                    return sDatum;
                case "tt.mm.jj":
                    // "01.01.2001" becomes "01.01." plus "01", giving "01.01.01".
                    return sDatum.Substring(0, 6) + sDatum.Substring(8, 2);
                case "tt.smm jjjj":
                    // dummy holds day, month and year. MonatsWert(month, year) returns a
                    // '#'-separated string whose second piece is used as the month text, so the
                    // result is the day, ". ", the month text, a space and the year.
                    dummy = sDatum.Split('.');
                    dummy1 = taTimes.MonatsWert(Convert.ToInt32(dummy[1]), Convert.ToInt32(dummy[2])).Split('#');
                    return dummy[0] + ". " + dummy1[1] + " " + dummy[2];
                case "tt-mm-jjjj":
                    // "01.01.2001" becomes "01-01-2001".
                    return sDatum.Replace(".", "-");
                case "ARF":
                    // Reads an integer from table index 1, column index 0, which are the numbers
                    // of taObjekte.iDatenbankTabelle.iObjektDetails and
                    // iDatenbankSpalte.iGeschlecht. The values 1 and 0 tested below equal
                    // eGeschlecht.maennlich and weiblich.
                    iTemp = tdFunction.get_SpaltenWertInt(sObjekt, wMain.oDbC.get_DatenbankTabelle(1), wMain.oDbC.get_DatenbankSpalte(0));

                    switch (iTemp)
                    {
                        case 1:
                            // The surname comes from table index 0, column index 1 (iObjekt and
                            // iName by number). Any gender value other than 1 or 0 gets the plural
                            // greeting without a name.
                            return "Sehr geehrter Herr " + tdFunction.get_SpaltenWertString(sObjekt, wMain.oDbC.get_DatenbankTabelle(0), wMain.oDbC.get_DatenbankSpalte(1));
                        case 0:
                            return "Sehr geehrte Frau " + tdFunction.get_SpaltenWertString(sObjekt, wMain.oDbC.get_DatenbankTabelle(0), wMain.oDbC.get_DatenbankSpalte(1));
                        default:
                            return "Sehr geehrte Damen und Herren";
                    }
                case "ARK":
                    // Column index 2 (iVorname by number) supplies the first name; gender is not
                    // read for this key.
                    return "Hallo " + tdFunction.get_SpaltenWertString(sObjekt, wMain.oDbC.get_DatenbankTabelle(0), wMain.oDbC.get_DatenbankSpalte(2));
                case "ARKF":
                    // Same gender test as ARF with informal wording; an unmatched value yields
                    // "Hallo" with no name.
                    iTemp = tdFunction.get_SpaltenWertInt(sObjekt, wMain.oDbC.get_DatenbankTabelle(1), wMain.oDbC.get_DatenbankSpalte(0));

                    switch (iTemp)
                    {
                        case 1:
                            return "Hallo Herr " + tdFunction.get_SpaltenWertString(sObjekt, wMain.oDbC.get_DatenbankTabelle(0), wMain.oDbC.get_DatenbankSpalte(1));
                        case 0:
                            return "Hallo Frau " + tdFunction.get_SpaltenWertString(sObjekt, wMain.oDbC.get_DatenbankTabelle(0), wMain.oDbC.get_DatenbankSpalte(1));
                        default:
                            return "Hallo";
                    }
                case "ARBK":
                    // Returns only the title word; values other than 1 and 0 give "Firma".
                    iTemp = tdFunction.get_SpaltenWertInt(sObjekt, wMain.oDbC.get_DatenbankTabelle(1), wMain.oDbC.get_DatenbankSpalte(0));

                    switch (iTemp)
                    {
                        case 1:
                            return "Herrn";
                        case 0:
                            return "Frau";
                        default:
                            return "Firma";
                    }
                case "StrasseHsNr":
                    // Table 0 and columns 3 and 4 are passed here as plain numbers, not through
                    // wMain.oDbC; they equal iStrasse and iHausNummer by value. The result is the
                    // street, a space and the house number.
                    return tdFunction.get_SpaltenWertString(sObjekt, 0, 3) + " " + tdFunction.get_SpaltenWertString(sObjekt, 0, 4);
            }
            return "";
        }
    }
}
