/*
 * Collects the numeric codes the program compares and passes around (object kinds, mail roles and
 * folders, status values, combobox ids, database indices), together with helpers that fill
 * WinForms ComboBoxes with fixed items. Several values are used by number in other files.
 * iDatenbankTabelle and iDatenbankSpalte equal the indices taFormular passes, and EMailSend equals
 * the 0/1/2 codes in taSmall.get_Recipients. The item positions in get_ComboTimeStep are what
 * taSmall.get_TimeStep_in_Minute and wMain.oUser.iTimeSteps refer to. Changing an enum value or an
 * item order therefore changes what those numbers mean.
 */
using System;
using System.Windows.Forms;

using de.obtenix.database;

namespace de.obtenix.tools
{
    public class taObjekte
    {

        /// <summary>
        /// Numbering starts at 1, so 0 is not a member.
        /// </summary>
        public enum eObjektTyp
        {
            iPerson = 1,
            iFirma = 2,
            iTermin = 3,
            iEmail = 4,
            iEmailvon = 5,
            iEmailan = 6,
            iWiedervorlage = 7,
            iText = 8,
            iUrlaub = 9
        }
        public enum eObjekte
        {
            iObjekt = 0,
            iRechnung = 1,
            iLieferschein = 2,
            Beschreibung = 3,
            Abschlussbericht = 4
        }
        /// <summary>
        /// No explicit values, so iTO=0, iCC=1, iBCC=2 and iFROM=3. taSmall.get_Recipients passes
        /// 0, 1 and 2 to tdFunction.get_Email_User for To, CC and Bcc.
        /// </summary>
        public enum EMailSend
        {
            iTO,
            iCC,
            iBCC,
            iFROM
        }
        public enum EMailFach        
        {
            iPosteingang,
            iPostausgang,
            iGesendet,
            iGeloescht
        }
        public enum EMailStatus
        {
            iNotRead,
            iRead
        }
        /// <summary>
        /// weiblich=0 and maennlich=1, the same numbers taFormular.getGruppe_A_Wert tests for the
        /// female and male salutations.
        /// </summary>
        public enum eGeschlecht
        {
            weiblich,
            maennlich
        }
        public enum eStatus
        {
            iNormal = 0,
            iMitarbeiter = 1,
            iBenutzer = 2,
            /// <summary>
            /// 3 is the sum of iMitarbeiter (1) and iBenutzer (2).
            /// </summary>
            iMitandBen = 3
        }
        /// <summary>
        /// Maps 1 to "E" and 2 to "S"; 0, negatives and anything above 2 give an empty string. 1
        /// and 2 are the numbers of eKontoTyp.iCheck and iMain.
        /// </summary>
        public static String get_KontoTyp(int iTyp)
        {
            if (iTyp == 0)
            {
                return "";
            }
            else if (iTyp == 1)
            {
                return "E";
            }
            else if (iTyp == 2)
            {
                return "S";
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Builds a new list on each read: 19 cDbClass entries, each pairing a label with an id.
        /// Ids run from 0 to 18 without gaps and in list order, so an entry's position equals its
        /// id. Ids 1 to 14 are literals and 0 and 15 to 18 come from eComboBox;
        /// eComboBox.iTagBerechnung (19) has no entry here.
        /// </summary>
        public static System.Collections.ArrayList alComboboxenDefault
        {
            get
            {
                System.Collections.ArrayList alCombo = new System.Collections.ArrayList();

                alCombo.Add(new cDbClass("Person Akte Titel", (int)eComboBox.iPerson_Akte_Titel));
                alCombo.Add(new cDbClass("Person Status", 1));
                alCombo.Add(new cDbClass("Person Akte Familienstand", 2));
                alCombo.Add(new cDbClass("allgemein Ort", 3));
                alCombo.Add(new cDbClass("allgemein Land", 4));
                alCombo.Add(new cDbClass("allgemein Nationalität", 5));
                alCombo.Add(new cDbClass("allgemein Beruf", 6));
                alCombo.Add(new cDbClass("allgemein Abteilung", 7));
                alCombo.Add(new cDbClass("allgemein Verbindungstyp", 8));
                alCombo.Add(new cDbClass("allgemein Bank", 9));
                alCombo.Add(new cDbClass("allgemein Kontotyp", 10));
                alCombo.Add(new cDbClass("allgemein Beziehungsbezeichnung", 11));
                alCombo.Add(new cDbClass("Unternehmung Adressquelle", 12));
                alCombo.Add(new cDbClass("Unternehmung Rechtsform", 13));
                alCombo.Add(new cDbClass("Unternehmung Status", 14));
                alCombo.Add(new cDbClass("Termin Ort", (int)eComboBox.iTermin_Ort));
                alCombo.Add(new cDbClass("Sound", (int)eComboBox.iSound));
                alCombo.Add(new cDbClass("Projekte", (int)eComboBox.iProjekt));
                alCombo.Add(new cDbClass("Aufgabe", (int)eComboBox.iAufgabe));

                return alCombo;
            }
        }
        /// <summary>
        /// Only some combobox ids have names here; the numbers 1 to 14 are used as literals in
        /// alComboboxenDefault, so a new id must not reuse them.
        /// </summary>
        public enum eComboBox
        {
            iPerson_Akte_Titel = 0,
            iTermin_Ort = 15,
            iSound = 16,
            iProjekt = 17,
            iAufgabe = 18,
            iTagBerechnung = 19
        }

        #region Combobox => Datenbank
        /// <summary>
        /// Clears the passed box, fills it and returns the same instance. Each cTimeStep pairs a
        /// label with a number of minutes. taSmall.get_TimeStep_in_Minute reads the item at a given
        /// index, so index 2 means 5 minutes, and inserting or reordering items shifts every index.
        /// The leading spaces align single-digit labels with two-digit ones.
        /// </summary>
        public static ComboBox get_ComboTimeStep(ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.Add(new cTimeStep(" 1 Minute", 1));
            cb.Items.Add(new cTimeStep(" 2 Minuten", 2));
            cb.Items.Add(new cTimeStep(" 5 Minuten", 5));
            cb.Items.Add(new cTimeStep("10 Minuten", 10));
            cb.Items.Add(new cTimeStep("12 Minuten", 12));
            cb.Items.Add(new cTimeStep("15 Minuten", 15));
            cb.Items.Add(new cTimeStep("20 Minuten", 20));
            cb.Items.Add(new cTimeStep("30 Minuten", 30));
            cb.Items.Add(new cTimeStep(" 1 Stunde", 60));
            return cb;
        }
        /// <summary>
        /// Plain strings at positions 0, 1 and 2, which match eUrlaubStatus iTagVoll, iTagHalb and
        /// iTagNicht by value.
        /// </summary>
        public static ComboBox get_ComboTagBerechnung(ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.Add("Voll");
            cb.Items.Add("Halb");
            cb.Items.Add("nicht");
            return cb;
        }
        /// <summary>
        /// Values are minute factors: 1, 60, 1440 for a day and 10080 for a week. An amount times
        /// the selected value gives minutes, e.g. 2 weeks → 2 × 10080 = 20160.
        /// </summary>
        public static ComboBox get_ComboTimeTyp(ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.Add(new cTimeStep("Minute/n", 1));
            cb.Items.Add(new cTimeStep("Stunde/n", 60));
            cb.Items.Add(new cTimeStep("Tag/e", 60 * 24));
            cb.Items.Add(new cTimeStep("Woche/n", 60 * 24 *7));
            return cb;
        }
        /// <summary>
        /// Plain strings; "alles" sits at index 0, ahead of the four single kinds.
        /// </summary>
        public static ComboBox get_ComboHistory(ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.Add("alles");
            cb.Items.Add("Emails");
            cb.Items.Add("Termine");
            cb.Items.Add("Texte");
            cb.Items.Add("Wiedervorlagen");
            return cb;
        }
        #endregion
        #region Default Schreib/Lese
        public enum eDefault
        {
            iZeitSchritte = 0,
            iKalStart = 1,
            iKalEnde = 2,
            iSignatur = 3,
            iUserLayout = 4
        }
        #endregion
        #region System-Schreib/Lese
        public enum eSystem
        {
            iEmailInit = 0,
            iLaufzeit = 1,
            iUpdate = 2
        }
        #endregion
        #region Urlaubsstatu
        public enum eUrlaubStatus
        {
            iTagVoll = 0,
            iTagHalb = 1,
            iTagNicht = 2
        }
        #endregion
        #region Gehaltstatus
        public enum eGehaltStdStatus
        {
            iFiximMonat = 1,
            iJahresgehalt = 2
        }
        #endregion
        #region Parameter
        public enum eParameter
        {
            /// <summary>
            /// Numbered independently of eSystem, where iLaufzeit is 1.
            /// </summary>
            iLaufzeit = 14
        }
        #endregion
        #region SortTyp
        public enum eSortTyp
        {
            iVorname_Nachname = 0,
            iNachname_Vorname = 1
        }
        #endregion
        #region Konto
        public enum eKontoSmtp
        {
            iNotAuth = 0,
            iAuth = 1
        }
        public enum eKontoTyp
        {
            iNotCheck = 0,
            iCheck = 1,
            iMain = 2
        }
        #endregion
        #region Hilfe
        public enum Hilfe
        {
            iObjekte_Tab1 = 0,
            ComboBoxx = 1
        }
        #endregion
        #region Button und Label
        public enum eVariable
        {
            iInt = 0,
            sString = 1,
            byaByte = 2
        }
        #endregion
        #region Datenbank Tabellen Spalten Const
        /// <summary>
        /// The values are indices: gender 0, surname 1, first name 2, street 3, house number 4.
        /// These are the numbers taFormular passes for these fields.
        /// </summary>
        public enum iDatenbankSpalte
        {
            iGeschlecht = 0,
            iName = 1,
            iVorname = 2,
            iStrasse = 3,
            iHausNummer = 4,
            iEmailSendeFach = 5,
        }
        public enum iDatenbankTabelle
        {
            iObjekt = 0,
            iObjektDetails = 1,
            iEmails = 2
        }
        #endregion
    }
}
