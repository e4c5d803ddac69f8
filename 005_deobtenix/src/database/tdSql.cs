/*
 * Holds the settings of one database entry (server, database name, port, file, user, stored
 * password and a numeric type code) and turns them into a connection string in sDatabaseString,
 * picking the format by the type code. The three constructors fill different subsets of the
 * fields, and all others keep their initial values ("" and type -1). ToString and CompareTo both
 * use sName, so lists of these objects display and sort by name.
 */
using System;
using de.obtenix.tools;

namespace de.obtenix.database
{
	/// <summary>
	/// Datenbankobjekt
	/// </summary>
	public class tdSql : IComparable
	{
		/// <summary>
		/// Datenbanktyp
		/// </summary>
		public enum eDATENBANKTYP {
			MSSQL=0,
			MSDE=1,
			MySQL=2,
			Cache=3,
			MSAccess=4,
			iAnywhere=5
		}
		
		/// <summary>
		/// Datenbanktyp Text
		/// </summary>
		public string sDatenbankTyp {
			get {
				// Any value outside the six enum members, including the initial -1, gives "".
				switch (iDatenbankTyp) {
					case (int) eDATENBANKTYP.MSSQL:
						return "MSSQL";
					case (int) eDATENBANKTYP.MSDE:
						return "MSDE";
					case (int) eDATENBANKTYP.MySQL:
						return "MySQL";
					case (int) eDATENBANKTYP.Cache:
						return "Cache";		
					case (int) eDATENBANKTYP.MSAccess:
						return "MSAccess";
					case (int) eDATENBANKTYP.iAnywhere:
						return "iAnywhere";
					default: 
						return "";
				}
			}
		}
		
		/// <summary>
		/// Datenbank-Instanzname
		/// </summary>
		public string hServer {
			get { return _hServer; }
			set { _hServer = value; }
		}
		
		/// <summary>
		/// The type is kept as a plain int and starts at -1, so sDatabaseString returns "" until a
		/// known code is assigned.
		/// </summary>
		public int iDatenbankTyp {
			get { return _iDatenbankTyp; }
			set { _iDatenbankTyp = value; }
		}
		
		/// <summary>
		/// Name des Datenbankobjektes
		/// </summary>
		public string sName{
			get { return _sName; }
			set { _sName = value; }
		}
		
		/// <summary>
		/// Name der verwendeten Datenbank des IServers 
		/// </summary>
		public string sDatenbankName{
			get { return _sDatenbankName; }
			set { _sDatenbankName = value; }
		}
		
		/// <summary>
		/// Name des Datenbankservers
		/// </summary>
		public string sServer{
			get { return _sServer; }
			set { _sServer = value; }
		}
		
		/// <summary>
		/// Port des Datenbankservers
		/// </summary>
		public string sPort{
			get { return _sPort; }
			set { _sPort = value; }
		}
		
		/// <summary>
		/// Database File
		/// </summary>
		public string sFile{
			get { return _sFile; }
			set { _sFile = value; }
		}
		
		/// <summary>
		/// Benutzer des Datenbankservers
		/// </summary>
		public string sBenutzer{
			get { return _sBenutzer; }
			set { _sBenutzer = value; }
		}
		
		/// <summary>
		/// Kennwort des Benutzers für den Datenbankserver
		/// </summary>
		public string sKennwort{
			get { return _sKennwort; }
			set { _sKennwort = value; }
		}
		

		public tdSql(){}			
		
		public tdSql(string __sServer, string __sDatenbankName, int __iDatenbankTyp, string __sBenutzer, string __sKennwort){
			sServer = __sServer;
			sDatenbankName = __sDatenbankName;
			iDatenbankTyp = __iDatenbankTyp;
			sBenutzer = __sBenutzer;
			sKennwort = __sKennwort;
		}
		/// <summary>
		/// Only sFile is set and the type stays -1, so even an Access file yields no connection
		/// string until iDatenbankTyp is assigned.
		/// </summary>
		public tdSql(string __sFile) {
			sFile = __sFile;
		}
		public tdSql(string __sFile, string __sBenutzer, string __sKennwort){
			sFile = __sFile;
			sBenutzer = __sBenutzer;
			sKennwort = __sKennwort;
		}
		private string _sDatenbankName = "";
		private int _iDatenbankTyp = -1;
		private string _sServer = "";
		private string _sPort = "";
		private string _sFile = "";
		private string _sBenutzer = "";
		private string _sKennwort = "";
		private string _hServer = "";
		
		private string _sName = "";
		
		/// <summary>
		/// Returning sName makes list controls show the entry's name.
		/// </summary>
		override public string ToString() {
			return sName;
		}
		
		/// <summary>
		/// Datenbankverbindung
		/// </summary>
		public string sDatabaseString {
			get{
				string s;
				if (iDatenbankTyp == (int) eDATENBANKTYP.MSSQL) {
					s = "Provider=sqloledb;";
					s += "Data Source=" + sServer + ";";
					if (sServer == "127.0.0.1") {
						s += "Initial Catalog=" + sDatenbankName + ";Integrated Security=SSPI;";
					} else {
						s += "Initial Catalog=" + sDatenbankName + ";";
					}
					s += "User Id=" + sBenutzer + ";";
					// The stored sKennwort goes through taSecurity.Decrypt before it is placed in
					// the string.
					s += "Password=" + taSecurity.Decrypt(sKennwort) + ";";
					return s;
				}
				
				if (iDatenbankTyp == (int) eDATENBANKTYP.MySQL) { 
    				return "Provider=sqloledb;Server=" + sServer + ";Port=" + sPort + ";Data Source=" + 
						sDatenbankName + ";User Id=" + sBenutzer + ";Password=" + taSecurity.Decrypt(sKennwort) + ";";
					}
				
				if (iDatenbankTyp == (int) eDATENBANKTYP.MSAccess) { 
					return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sFile + ";";
				}
				if (iDatenbankTyp == (int) eDATENBANKTYP.iAnywhere) { 
					string sDobroadcast = "yes";
					if (sServer == "127.0.0.1") { sDobroadcast = "no"; }
					return "uid=" + sBenutzer + ";" +
						   "pwd=" + sKennwort + ";" +
						   "links=tcpip{udp=no;dobroadcast=" + sDobroadcast + ";host=" + sServer + "};" +
						   "eng=" + sDatenbankName;
				}
				
				// MSDE, Cache and unknown codes reach this line and get "".
				return "";
			}
		}
		
		/// <summary>
		/// obj is cast to tdSql, so another type throws. Equal names return 0, otherwise the string
		/// comparison's sign becomes -1 or 1, e.g. "A" against "B" gives -1.
		/// </summary>
		public int CompareTo(object obj) {
			string s1 = sName; 
			string s2 = ((tdSql) obj).sName; 
			if (s1 == s2) { return 0; }
			if (s1.CompareTo(s2) < 0) { return -1; }
			return 1;
		}
		
}
}
