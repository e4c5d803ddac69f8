using System.Collections;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

using de.obtenix.tools;

namespace de.obtenix.database
{
	/// <summary>
	/// Datenbank-Klasse für SQL-Server
	/// </summary>
	public class tdTables{
		public tdTables(){}
			
		/// <summary>
		/// Erstellt die Datenbanktabellen
		/// </summary>
		public static void Create_Tables(){ 
			// Defines sPersonen with an integer sId and text columns: sName and sVorname1 take up
			// to 200 characters, sPLZ up to ten.
			ArrayList aSQL = new ArrayList(); // SQL
			// sPersonen
			aSQL.Add("CREATE TABLE sPersonen (sId INTEGER, sName VARCHAR(200), sVorname1 VARCHAR(200), sStrasse VARCHAR(100), sPLZ VARCHAR(10)" +
	           ")"); 
		}
	}									
}
