/*
 * Represents a contact that is either a person or a company, chosen by iObjektTyp, with address
 * and personal data held in a mix of public fields and properties. ToString builds the display
 * text for each type, and get_Name builds a "last, first" form. CompareTo uses one of these two
 * texts as the sort key depending on iSortTyp, so lists can be ordered by company display or by
 * person name. The company display also calls tdFunction.get_Firmen_Form with the sObjekt value.
 */
using System;
using de.obtenix.database;
using System.Collections;

namespace de.obtenix.tools
{
    public class cObjekt : IComparable
    {
        //Attribute
        private int _iSortTyp = 0;
        private int _iObjektTyp = 0;
        private string _sObject = "";

        public int User_ID = 0;
        public string Login = "";
        public string SID = "";
        public int Rulez = 0;
        public string System_ID = "";
        private string _sName = "";
        private string _sVorname = "";
        public string Anrede = "";
        public string Telefon = "";
        private string _sOrt = "";
        private string _sStrasse = "";
        private string _sPlz = "";
        private string _sGeburtstag = "";
        private string _sHsNr = "";
        private string _sKMNr = "";
        private string _sNamenszusatz = "";
        public string Beruf = "";
        public string Hobby = "";
        public string Passwort = "";
        public string Abteilung = "";
        public string Position = "";
        public string Status = "";
        public string Pos = "";
        public string TKombi = "";
        public string Nummer = "";
        public string Firma = "";
        public string Email = "";
        public string Grundgehalt = "";
        public string Termin_Spalten = "";
        public int Urlaubstage = 0;
        /// <summary>
        /// Created empty with each instance; this class only holds the list and never reads it.
        /// </summary>
        public ArrayList alKom = new ArrayList();


        //Standardkonstruktor
        public cObjekt()
        {
        }

        #region Eigenschaften

        //Sortierung der Auswahllisten
        public int iSortTyp
        {
            get
            {
                return _iSortTyp;
            }
            set
            {
                _iSortTyp = value;
            }

        }

        //z.B. Kunde oder Mitarbeiter
        public int iObjektTyp
        {
            get
            {
                return _iObjektTyp;
            }
            set
            {
                _iObjektTyp = value;
            }

        }

        //Kundennummer…
        public string sObjekt
        {
            get
            {
                return _sObject;
            }
            set
            {
                _sObject = value;
            }
        }

        //Nachname der AnsprechpartnerPerson
        public string sName
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }

        }

        //VOrname des Ansprechpartners
        public string sVorname
        {
            get
            {
                return _sVorname;
            }
            set
            {
                _sVorname = value;
            }

        }

        public string sKMNr
        {
            get
            {
                return _sKMNr;
            }
            set
            {
                _sKMNr = value;
            }

        }

        public string sHsNr
        {
            get
            {
                return _sHsNr;
            }
            set
            {
                _sHsNr = value;
            }

        }

        public string sNamenszusatz
        {
            get
            {
                return _sNamenszusatz;
            }
            set
            {
                _sNamenszusatz = value;
            }

        }

        public string sPlz
        {
            get
            {
                return _sPlz;
            }
            set
            {
                _sPlz = value;
            }

        }

        public string sGeburtstag
        {
            get
            {
                return _sGeburtstag;
            }
            set
            {
                _sGeburtstag = value;
            }

        }

        public string sOrt
        {
            get
            {
                return _sOrt;
            }
            set
            {
                _sOrt = value;
            }

        }

        public string sStrasse
        {
            get
            {
                return _sStrasse;
            }
            set
            {
                _sStrasse = value;
            }

        }

        #endregion

        public override string ToString()
        {
            // Type 1 is a person: the trimmed first and last names are joined by a space, then
            // trimmed again so a missing part leaves no stray space. First name "A" with an empty
            // last name gives "A".
            if (iObjektTyp == 1)
            {
                return Convert.ToString(this.sVorname.Trim() + " " + this.sName.Trim()).Trim();
            }
            else if (iObjektTyp == 2)
            {
                // Type 2 joins Name, Namenszusatz and the get_Firmen_Form result with spaces. Only
                // the ends are trimmed, so an empty Namenszusatz leaves two spaces inside the
                // text.
                return Convert.ToString(this.sName + " " + this.sNamenszusatz + " " + tdFunction.get_Firmen_Form(this.sObjekt)).Trim();
            }

            // Any other type shows as empty text, so under sort type 0 all such objects compare
            // equal to each other.
            return "";
        }


        public string get_Name()
        {
            // With both parts present the result is "Name, Vorname"; otherwise it is the non-empty
            // part alone, so only Name "B" gives "B".
            if (this.sName.Length > 0 & this.sVorname.Length > 0)
            {
                return this.sName + ", " + this.sVorname;
            }
            else
            {
                return Convert.ToString(this.sName + this.sVorname).Trim();
            }

        }

        public string get_Firma()
        {
            // Returns the same text as ToString, so a person-type object yields the person's name
            // here.
            return this.ToString();
        }

        #region IComparable Members

        //Methode für die Sortierung der Objekte
        public int CompareTo(object obj)
        {
            // The key is chosen by this object's iSortTyp alone; the other object's setting is
            // ignored.
            if (iSortTyp == 0)
            {
                // The cast throws InvalidCastException if obj is not a cObjekt.
                cObjekt oFirma = (cObjekt)obj;

                string s1 = this.ToString();
                string s2 = oFirma.ToString();

                if (s1 == s2)
                {
                    return 0;
                }
                else if (s1.CompareTo(s2) < 0)
                {
                    return -1;
                }

                return 1;
            }
            else if (iSortTyp == 1)
            {
                cObjekt oPerson = (cObjekt)obj;

                string s1 = this.get_Name();
                string s2 = oPerson.get_Name();

                if (s1 == s2)
                {
                    return 0;
                }
                else if (s1.CompareTo(s2) < 0)
                {
                    return -1;
                }

                return 1;
            }

            // Any other sort type reports every pair as equal, leaving the order of a sort
            // undefined.
            return 0;
        }

        #endregion
    }
}
