/*
 * Static data-access helpers for the program's records: people and firms in st_objekt with their
 * details, relations, banks and addresses, stored files and their descriptions, appointments with
 * participants, follow-ups, e-mails with recipients, accounts and folder trees, time and vacation
 * entries, forms and per-object defaults. Every database call goes through the shared connection
 * wMain.oDbC, and many methods scope rows to the signed-in user through wMain.oUser.sObjekt, so
 * both must be set before these methods run. Writes pass an ArrayList of cDbClass values whose
 * order follows the ? markers of the statement. Most reads build SQL text with Sql_Text or
 * Sql_Name, walk every table and row of the returned DataSet, and keep the last row when a single
 * value is wanted. Several writes replace rather than add by deleting matching rows first, and
 * several deletes cascade into other tables keyed by the same sObjekt.
 */
using System;
using System.Collections;
using de.obtenix.tools;
using de.obtenix.store;
using System.Windows.Forms;
using System.Data;

namespace de.obtenix.database
{
	/// <summary>
	/// Holds only static methods and no fields; all shared state it relies on (connection, current
	/// user, serial) lives in wMain.
	/// </summary>
	public class tdFunction
	{
		public tdFunction()
		{
		}
		/// <summary>
		/// Prepares a value for placement inside a quoted SQL literal by doubling each single
		/// quote, so it's becomes it''s. A null value yields an empty string, so a lookup with a
		/// null key searches for the empty key instead of throwing.
		/// </summary>
		private static string Sql_Text(string sValue)
		{
			if(sValue == null){return "";}
			return sValue.Replace("'","''");
		}
		/// <summary>
		/// Checks a table or column name before it is pasted unquoted into SQL text. Only letters,
		/// digits, underscore and dot pass, so sName or st_objekt.sName come back unchanged, while
		/// a name with a space or semicolon throws ArgumentException carrying that name; null or
		/// empty input throws with the text sName.
		/// </summary>
		private static string Sql_Name(string sName)
		{
			if(sName == null || sName.Length == 0){throw new ArgumentException("sName");}
			foreach(char c in sName)
			{
				if(!(Char.IsLetterOrDigit(c) || c == '_' || c == '.')){throw new ArgumentException(sName);}
			}
			return sName;
		}
		/// <summary>
		/// Delegates to the connection's get_New_ID with the literal 0000 and the object type; the
		/// Insert_File overloads that create their own keys call it with type 0.
		/// </summary>
		public static string get_New_Id(string sUObjekt,int iObjektTyp)
		{
			return wMain.oDbC.get_New_ID("0000",iObjektTyp);
		}
		/// <summary>
		/// Copies a stored file to a new temporary path and returns that path. GetTempFileName
		/// creates an empty .tmp file and the extension is appended to its name, so the data lands
		/// in a second path such as x.tmp.pdf. Any failure, including a missing buffer when
		/// get_File matched no row, is swallowed and an empty string returned, so callers must test
		/// for empty before using the path.
		/// </summary>
		public static string Write_File(string sObjekt,string sExt)
		{
			try
			{
				cFile oFile = new cFile();
				oFile.sExtension = sExt;
				oFile.bufBuffer = get_File(sObjekt);
				string sFile = System.IO.Path.GetTempFileName()+oFile.sExtension;
				System.IO.FileStream oFStream = new System.IO.FileStream(sFile,System.IO.FileMode.Create);
				oFStream.Write(oFile.bufBuffer,0,oFile.bufBuffer.Length);
				oFStream.Close();
				return sFile;
			}
			catch(Exception e){}
			return "";
		}
		/// <summary>
		/// Reads a disk file whole and stores its bytes under a freshly generated key, returning a
		/// cFile with name, extension and byte size from the disk file. On a zero-row insert or any
		/// exception the key is cleared while name, extension and size may already be filled, so
		/// callers must check sObjekt rather than the other fields. The description row is written
		/// separately by Insert_File_Desc using the returned values.
		/// </summary>
		public static cFile Insert_File(string sFile)
		{
			cFile oFile = new cFile();
			try
			{
				System.IO.FileInfo fiInfo = new System.IO.FileInfo(sFile);
				oFile.sExtension = fiInfo.Extension;
				oFile.sName = fiInfo.Name;
				oFile.sObjekt = get_New_Id("0000",0);
				string sqlStr = "INSERT INTO st_files (sObjekt, imFile) VALUES (?,?)";
				System.IO.FileStream fs = System.IO.File.OpenRead(sFile);
				// The length is converted to int; a file longer than Int32.MaxValue bytes throws
				// OverflowException here, which the catch turns into an empty key.
				int fileLength = System.Convert.ToInt32(fs.Length);
				Byte[] byData = new Byte[fileLength];
				fs.Read(byData,0,fileLength);
				oFile.sSize = fileLength.ToString();
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("sObjekt",oFile.sObjekt));
				alCols.Add(new cDbClass("imFile",byData));
				// Do_Sql's result is treated as an affected-row count; zero means nothing was
				// stored, and the key is cleared so the caller sees failure.
				if(wMain.oDbC.Do_Sql(sqlStr,alCols) == 0){oFile.sObjekt = "";}
				byData = new byte[fileLength];
				fs.Close();
			}
			catch(Exception e){oFile.sObjekt = "";}
			return oFile;
		}
		/// <summary>
		/// Same disk read as the single-argument overload, but stores the bytes under a key the
		/// caller already owns. It returns true only when Do_Sql reports more than zero rows; any
		/// exception, such as a missing file, yields false.
		/// </summary>
		public static bool Insert_File(string sObjekt,string sFile)
		{
			try
			{
				string sqlStr = "INSERT INTO st_files (sObjekt, imFile) VALUES (?,?)";
				System.IO.FileStream fs = System.IO.File.OpenRead(sFile);
				int fileLength = System.Convert.ToInt32(fs.Length);
				Byte[] byData = new Byte[fileLength];
				fs.Read(byData,0,fileLength);
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("sObjekt",sObjekt));
				alCols.Add(new cDbClass("imFile",byData));
				int iRows = wMain.oDbC.Do_Sql(sqlStr,alCols);
				byData = new byte[fileLength];
				fs.Close();
				return iRows > 0;
			}
			catch(Exception e)
			{
				return false;
			}
		}
		/// <summary>
		/// Replaces the stored bytes of an existing file key with the current contents of a disk
		/// file. imFile is added before sObjekt so the values follow the statement's marker order,
		/// SET value first and WHERE key last. Errors are shown in a message box instead of being
		/// returned, so the caller cannot tell success from failure.
		/// </summary>
		public static void Update_File(string sFile,string sFObjekt)
		{
			try
			{
				string sqlStr = "UPDATE st_files SET imFile = ? WHERE sObjekt = ?";
				System.IO.FileStream fs = System.IO.File.OpenRead(sFile);
				int fileLength = System.Convert.ToInt32(fs.Length);
				Byte[] byData = new Byte[fileLength];
				fs.Read(byData,0,fileLength);
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("imFile",byData));
				alCols.Add(new cDbClass("sObjekt",sFObjekt));
				wMain.oDbC.Do_Sql(sqlStr,alCols);
				byData = new byte[fileLength];
				fs.Close();
			}
			catch(Exception e){MessageBox.Show(e.ToString());}
		}
		
		/// <summary>
		/// Returns the st_objekt_gehalt rows of one object as a raw DataSet; the two
		/// Update_Objekt_Gehalt_ methods use it only to test whether any row exists.
		/// </summary>
		public static DataSet get_Objekt_Gehalt(string sObjekt)
		{
			string sqlStr = "SELECT * FROM st_objekt_gehalt WHERE sObjekt = '"+Sql_Text(sObjekt)+"'";
			return wMain.oDbC.getDataSet(sqlStr);
		}
		/// <summary>
		/// Stores an in-memory byte array under the caller's key and echoes that key back, or
		/// returns an empty string when Do_Sql reports zero rows or throws.
		/// </summary>
		public static string Insert_File(string sObjekt,Byte[] bufFile)
		{
			try
			{
				string sqlStr = "INSERT INTO st_files (sObjekt, imFile) VALUES (?,?)";
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("sObjekt",sObjekt));
				alCols.Add(new cDbClass("imFile",bufFile));
				if(wMain.oDbC.Do_Sql(sqlStr,alCols) == 0){sObjekt = "";}
			}
			catch(Exception e){sObjekt = "";}
			return sObjekt;
		}
		/// <summary>
		/// Like the previous overload, but first obtains a key through get_New_Id with type 0; an
		/// empty return means either no key was produced or the insert failed.
		/// </summary>
		public static string Insert_File(Byte[] bufFile)
		{
			string sObjekt = "";
			try
			{
				sObjekt = get_New_Id("0000",0);
				string sqlStr = "INSERT INTO st_files (sObjekt, imFile) VALUES (?,?)";
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("sObjekt",sObjekt));
				alCols.Add(new cDbClass("imFile",bufFile));
				if(wMain.oDbC.Do_Sql(sqlStr,alCols) == 0){sObjekt = "";}
			}
			catch(Exception e){sObjekt = "";}
			return sObjekt;
		}
		/// <summary>
		/// Writes the description row that ties a stored file, identified by sFObjekt as its
		/// st_files key, to an owner object and a tree node id. The date comes from
		/// taSmall.AktDateTime12 and the author is the signed-in user. The extension is stored in
		/// column sExtension, the sixth value in both the list and the column list.
		/// </summary>
		public static void Insert_File_Desc(string sObjekt, int iIdTree, string sName,
			string sExtension,string sSize,string sFObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("iIdTree",iIdTree));
			alCols.Add(new cDbClass("sName",sName));
			alCols.Add(new cDbClass("sDatum",taSmall.AktDateTime12));
			alCols.Add(new cDbClass("sAutor",wMain.oUser.sObjekt));
			alCols.Add(new cDbClass("sTyp",sExtension));
			alCols.Add(new cDbClass("sSize",sSize));
			alCols.Add(new cDbClass("sFObjekt",sFObjekt));
			wMain.oDbC.Do_Sql("INSERT INTO st_files_desc (sObjekt, iIdTree, sName, sDatum, sAutor, sExtension, sSize, sFObjekt) VALUES (?,?,?,?,?,?,?,?)",alCols);
		}
		/// <summary>
		/// Replaces an object's whole st_objekt_gehalt row: Delete_Objekt_Gehalt runs first, so
		/// repeated calls leave one row rather than duplicates. The iStatus parameter is stored in
		/// column iStdStatus.
		/// </summary>
		public static void Insert_Objekt_Gehalt(string sObjekt,string sGehalt, int iStatus,
			string sUrlaub,string sStdiM,string sStdiW,int iATW,string sAktStd,int iAktUrlaub)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sGehalt",sGehalt));
			alCols.Add(new cDbClass("iStdStatus",iStatus));
			alCols.Add(new cDbClass("sUrlaub",sUrlaub));
			alCols.Add(new cDbClass("sStdiM",sStdiM));
			alCols.Add(new cDbClass("sStdiW",sStdiW));
			alCols.Add(new cDbClass("iATW",iATW));
			alCols.Add(new cDbClass("sAktStd",sAktStd));
			alCols.Add(new cDbClass("iAktUrlaub",iAktUrlaub));
			Delete_Objekt_Gehalt(sObjekt);
			wMain.oDbC.Do_Sql("INSERT INTO st_objekt_gehalt(sObjekt, sGehalt, iStdStatus, sUrlaub, sStdiM, sStdiW, iATW, sAktStd, iAktUrlaub) VALUES (?,?,?,?,?,?,?,?,?)",alCols);
		}
		public static void Delete_Objekt_Gehalt(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_objekt_gehalt WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Sets only iAktUrlaub for an object. bExist becomes true as soon as get_Objekt_Gehalt
		/// returns any row in any table; then the column is updated in place, otherwise a row
		/// holding just sObjekt and iAktUrlaub is inserted and its other columns are left to the
		/// table's defaults.
		/// </summary>
		public static void Update_Objekt_Gehalt_AktUrlaub(string sObjekt, int iAktUrlaub)
		{
			bool bExist = false;
			DataSet ds = get_Objekt_Gehalt(sObjekt);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					bExist = true;
				}
			}
			if(bExist)
			{
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("iAktUrlaub",iAktUrlaub));
				alCols.Add(new cDbClass("sObjekt",sObjekt));
				wMain.oDbC.Do_Sql("UPDATE st_objekt_gehalt SET iAktUrlaub = ? WHERE sObjekt = ?",alCols);
			}
			else
			{
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("sObjekt",sObjekt));
				alCols.Add(new cDbClass("iAktUrlaub",iAktUrlaub));
				wMain.oDbC.Do_Sql("INSERT INTO st_objekt_gehalt (sObjekt, iAktUrlaub) VALUES (?,?)",alCols);
			}
		}
		/// <summary>
		/// Same existence test and update-or-insert as Update_Objekt_Gehalt_AktUrlaub, applied to
		/// the text column sAktStd.
		/// </summary>
		public static void Update_Objekt_Gehalt_AktStd(string sObjekt, string sAktStd)
		{
			bool bExist = false;
			DataSet ds = get_Objekt_Gehalt(sObjekt);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					bExist = true;
				}
			}
			if(bExist)
			{
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("sAktStd",sAktStd));
				alCols.Add(new cDbClass("sObjekt",sObjekt));
				wMain.oDbC.Do_Sql("UPDATE st_objekt_gehalt SET sAktStd = ? WHERE sObjekt = ?",alCols);
			}
			else
			{
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("sObjekt",sObjekt));
				alCols.Add(new cDbClass("sAktStd",sAktStd));
				wMain.oDbC.Do_Sql("INSERT INTO st_objekt_gehalt (sObjekt, sAktStd) VALUES (?,?)",alCols);
			}
		}
		/// <summary>
		/// Moves every description row of one stored file, matched by sFObjekt, to another owner
		/// and tree node. sKey must hold an integer; Convert.ToInt32 throws FormatException
		/// otherwise, and nothing here catches it.
		/// </summary>
		public static void Update_Tree(string sObjekt, string sKey,string sFObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("iIdTree",Convert.ToInt32(sKey)));
			alCols.Add(new cDbClass("sFObjekt",sFObjekt));
			wMain.oDbC.Do_Sql("UPDATE st_files_desc SET sObjekt = ?, iIdTree = ? WHERE sFObjekt = ?",alCols);
		}
		/// <summary>
		/// Removes an object from every st_quick list of the signed-in user, whatever its iId.
		/// </summary>
		public static void Delete_Quick(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sUObjekt",wMain.oUser.sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_quick WHERE sObjekt = ? AND sUObjekt = ?",alCols);
		}
		/// <summary>
		/// Keys of the objects in one quick list of the signed-in user, where the list is selected
		/// by iId equal to iTyp.
		/// </summary>
		public static DataSet get_Quick(int iTyp)
		{
			return wMain.oDbC.getDataSet("SELECT sObjekt FROM st_quick WHERE iId = "+iTyp.ToString()+" AND sUObjekt = '"+wMain.oUser.sObjekt+"'");
		}
		/// <summary>
		/// Delete_Quick first removes the object from all of this user's lists, so adding it to
		/// list 2 after list 1 moves it; through this method an object sits in at most one quick
		/// list per user.
		/// </summary>
		public static void Insert_Quick(string sObjekt, int iTyp)
		{
			Delete_Quick(sObjekt);
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("iId",iTyp));
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sUObjekt",wMain.oUser.sObjekt));
			wMain.oDbC.Do_Sql("INSERT INTO st_quick (iId, sObjekt, sUObjekt) VALUES (?,?,?)",alCols);
		}
		/// <summary>
		/// Returns the stored bytes for one file key; if several rows match, the last one read
		/// wins, and if none match, the result is whatever a new cFile holds in bufBuffer. A DBNull
		/// imFile makes the byte[] cast throw InvalidCastException, which is not caught here.
		/// </summary>
		public static byte[] get_File(string sObjekt)
		{
			cFile oFile = new cFile();
			DataSet ds = wMain.oDbC.getDataSet("SELECT imFile FROM st_files WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					oFile.bufBuffer = (byte[])dr["imFile"];
				}
			}
			return oFile.bufBuffer;
		}
		/// <summary>
		/// Looks up a file description by its file key sFObjekt, not by owner, filling name,
		/// extension and key from the last matching row; with no match, an unfilled cFile comes
		/// back. Call_File, Call_File_Sound and get_FileName take the temporary file's extension
		/// from here.
		/// </summary>
		public static cFile get_File_Desc(string sObjekt)
		{
			cFile oFile = new cFile();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_files_desc WHERE sFObjekt = '"+Sql_Text(sObjekt)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					oFile.sName = dr["sName"].ToString().Trim();
					oFile.sExtension = dr["sExtension"].ToString().Trim();
					oFile.sObjekt = dr["sFObjekt"].ToString().Trim();
				}
			}
			return oFile;
		}
		/// <summary>
		/// Lists all file descriptions attached to one owner object, one cFile per row with size
		/// but without bytes; Delete_Attach walks this list to remove each file's content.
		/// </summary>
		public static ArrayList get_File_Desc_Owner(string sObjekt)
		{
			ArrayList al = new ArrayList();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_files_desc WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					cFile oFile = new cFile();
					DataRow dr = ds.Tables[i].Rows[j];
					oFile.sName = dr["sName"].ToString().Trim();
					oFile.sExtension = dr["sExtension"].ToString().Trim();
					oFile.sSize = dr["sSize"].ToString().Trim();
					oFile.sObjekt = dr["sFObjekt"].ToString().Trim();
					al.Add(oFile);
				}
			}
			return al;
		}
		/// <summary>
		/// Deletes a file's bytes from st_files, then every description row that points at it
		/// through sFObjekt, so descriptions referring to that content go too.
		/// </summary>
		public static void Delete_File(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_files WHERE sObjekt = ?",alCols);
			alCols = new ArrayList();
			alCols.Add(new cDbClass("sFObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_files_desc WHERE sFObjekt = ?",alCols);
		}
		/// <summary>
		/// Writes a stored file directly to a caller-chosen path using Select_Sql's typed result:
		/// alDArr describes the single returned column imFile and alCols binds the key. Each
		/// returned value opens sFile with FileMode.Create, so with several rows only the last
		/// remains on disk, and with no rows the file is not created. IO errors propagate to the
		/// caller.
		/// </summary>
		public static void set_Buffer_in_File(string sObjekt,string sFile)
		{
			ArrayList alDArr = new ArrayList();
			alDArr.Add(new cDbClass("imFile",(int)2,true));
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			ArrayList alReturn = wMain.oDbC.Select_Sql("SELECT imFile FROM st_files WHERE sObjekt = ?",alDArr,alCols);
			foreach( ArrayList al in alReturn)
			{
				foreach(cDbClass cBuffer in al)
				{
					byte [] bufWrite = cBuffer.bBuffer;
					System.IO.FileStream oFStream = new System.IO.FileStream(sFile,System.IO.FileMode.Create);
					oFStream.Write(bufWrite,0,bufWrite.Length);
					oFStream.Close();
					bufWrite = new byte[bufWrite.Length];
				}
			}
		}
		/// <summary>
		/// Adds a text entry for an object with a timestamp from taSmall.AktDateTime14 and the
		/// signed-in user as author. iUObjekt separates kinds of entries; Delete_Termin and
		/// Delete_Wiedervorlage remove those with values 3 and 4.
		/// </summary>
		public static void Insert_TextBlock(string sObjekt,string sText,int iUObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("biDatum",taSmall.AktDateTime14));
			alCols.Add(new cDbClass("sAutor",wMain.oUser.sObjekt));
			alCols.Add(new cDbClass("sText",sText));
			alCols.Add(new cDbClass("iUObjekt",iUObjekt));
			wMain.oDbC.Do_Sql("INSERT INTO sys_text (sObjekt, biDatum, sAutor, sText, iUObjekt) VALUES (?,?,?,?,?)",alCols);
		}
        /// <summary>
        /// Hands the given connection settings to the shared connection's own test and returns its
        /// answer.
        /// </summary>
        public static bool TestDatabase(tdSql oSql)
        {
            return wMain.oDbC.TestDatabase(oSql);
        }
		/// <summary>
		/// Returns the length in bytes of a stored file, or -1 when no row matches. The break
		/// leaves only the inner loop, so with several rows the last row's length is returned.
		/// </summary>
		public static int get_File_Size(string sObjekt)
		{
			int iLength = -1;
			string sqlStr = "SELECT imFile FROM st_files WHERE sObjekt = ?";
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			ArrayList alDArr = new ArrayList();
			alDArr.Add(new cDbClass("imFile",(int)2,true));
			ArrayList alReturn = wMain.oDbC.Select_Sql(sqlStr,alDArr,alCols);
			foreach( ArrayList al in alReturn)
			{
				foreach(cDbClass cBuffer in al)
				{
					if(cBuffer.sSpalte == "imFile")
					{
						iLength = cBuffer.bBuffer.Length;
						break;
					}
				}
			}
			return iLength;
		}
		/// <summary>
		/// Returns the object key of the sys_user row whose login name and password both equal the
		/// given strings, or an empty string when none does; a match found in several rows resolves
		/// to the last one read.
		/// </summary>
		public static string get_Login_User(string sBenutzer,string sKennwort)
		{
			string sReturn = "";
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sBenutzer",sBenutzer));
			alCols.Add(new cDbClass("sKennwort",sKennwort));
			ArrayList alDArr = new ArrayList();
			alDArr.Add(new cDbClass("sObjekt",(int)1,true));
			ArrayList alReturn = wMain.oDbC.Select_Sql("SELECT sObjekt FROM sys_user WHERE sBenutzer = ? AND sKennwort = ?",alDArr,alCols);
			foreach( ArrayList al in alReturn)
			{
				foreach(cDbClass cBuffer in al)
				{
					if(cBuffer.sSpalte == "sObjekt")
					{
						sReturn = cBuffer.sString;
						break;
					}
				}
			}
			return sReturn;
		}
		/// <summary>
		/// Clears and refills the given ComboBox with cDefault items for one list id, sorted by
		/// sValue, and returns the same instance. The id is written as a quoted literal such as iId
		/// = '5', which leaves the type conversion to the database.
		/// </summary>
		public static ComboBox get_Combo_Defaults(int iId, ComboBox cb)
		{
			cb.Items.Clear();
			DataSet ds = wMain.oDbC.getDataSet("SELECT sValue, sFObjekt FROM sys_comboboxen WHERE iId = '"+iId.ToString()+"' ORDER BY sValue");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cDefault o = new cDefault(iId,dr["sValue"].ToString().Trim(),dr["sFObjekt"].ToString().Trim());
					cb.Items.Add(o);
				}
			}
			return cb;
		}
		/// <summary>
		/// Adds a value to a default list without duplicates: any existing row with the same iId
		/// and sValue is deleted first, then the new row is inserted with its optional file key.
		/// </summary>
		public static void Insert_Value_in_DefaultCombo(int iId,string sValue,string sFObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("iId",iId));
			alCols.Add(new cDbClass("sValue",sValue));
			alCols.Add(new cDbClass("sFObjekt",sFObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM sys_comboboxen WHERE iId = ? AND sValue = ?",alCols);
			wMain.oDbC.Do_Sql("INSERT INTO sys_comboboxen (iId, sValue, sFObjekt) VALUES (?,?,?)",alCols);

		}
		/// <summary>
		/// Removes a value from a default list and, when sFObjekt is non-blank, also removes the
		/// stored file it points to through Delete_File. A null sFObjekt throws
		/// NullReferenceException at Trim after the row has already been deleted.
		/// </summary>
		public static void Delete_Value_in_DefaultCombo(int iId,string sValue,string sFObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("iId",iId));
			alCols.Add(new cDbClass("sValue",sValue));
			alCols.Add(new cDbClass("sFObjekt",sFObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM sys_comboboxen WHERE iId = ? AND sValue = ?",alCols);
			if(sFObjekt.Trim().Length>0)
			{
				Delete_File(sFObjekt);
			}
		}
		/// <summary>
		/// Adds one communication entry (sTyp, sValue) for an object; no duplicate check is made
		/// here, and Delete_VDaten clears all entries of an object at once.
		/// </summary>
		public static void Insert_VDaten(string sObjekt, string sTyp, string sValue)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sTyp",sTyp));
			alCols.Add(new cDbClass("sValue",sValue));
			wMain.oDbC.Do_Sql("INSERT INTO st_objekt_verbindung (sObjekt, sTyp, sValue) VALUES (?,?,?)",alCols);
		}
		public static void Delete_VDaten(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_objekt_verbindung WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Returns an object's communication entries, sorted by type and then by value.
		/// </summary>
		public static DataSet Load_VDaten(string sObjekt)
		{
			return wMain.oDbC.getDataSet("SELECT sTyp, sValue FROM st_objekt_verbindung WHERE sObjekt = '"+Sql_Text(sObjekt)+"' ORDER BY sTyp, sValue");
		}
		/// <summary>
		/// Adds an address row to st_email; get_Objekt_Email later finds the owning object from the
		/// address.
		/// </summary>
		public static void Insert_Emails(string sObjekt, string sEmail)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sEmail",sEmail));
			wMain.oDbC.Do_Sql("INSERT INTO st_email (sObjekt, sEmail) VALUES (?,?)",alCols);
		}
		public static void Delete_Email(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_email WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Returns the addresses only, sorted; get_Email and get_Emails read the same rows
		/// unsorted, as a full DataSet and as a list of strings.
		/// </summary>
		public static DataSet Load_Email(string sObjekt)
		{
			return wMain.oDbC.getDataSet("SELECT sEmail FROM st_email WHERE sObjekt = '"+Sql_Text(sObjekt)+"' ORDER BY sEmail");
		}
		/// <summary>
		/// Builds a display name from name, first name and suffix. Example: name N, first name V
		/// and suffix Z give N, V Z; an empty first name gives N Z; an empty name gives V Z. An
		/// unknown key yields an empty string.
		/// </summary>
		public static string get_ObjektName(string sObjekt)
		{
			string sReturn = "";
			DataSet ds = wMain.oDbC.getDataSet("SELECT sName, sVorname, sNamenszusatz FROM st_objekt WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					sReturn = dr["sName"].ToString().Trim();
					string sVorname = dr["sVorname"].ToString().Trim();
					// The comma goes in only when both parts are non-empty; otherwise the first
					// name is appended directly, which covers the case where only one part is
					// present.
					if(sReturn.Length>0 & sVorname.Length>0){sReturn += ", "+sVorname;}
					else{sReturn += sVorname;}
					// The suffix is joined with a space even when empty; the final Trim removes
					// that trailing space, so N and V with no suffix end as N, V.
					sReturn +=" "+dr["sNamenszusatz"].ToString().Trim();
				}
			}
			return sReturn.Trim();
		}
		/// <summary>
		/// Searches objects of one type by a caller-chosen column with SQL LIKE, so sValue carries
		/// its own wildcards: column sName with value Ab% selects names starting with Ab. sSpalte
		/// passes Sql_Name, so a qualified name such as st_objekt.sName is accepted. The LEFT JOIN
		/// keeps objects without a fa_detail row; their detail columns come back as DBNull, and
		/// DBNull.ToString yields empty strings.
		/// </summary>
		public static ArrayList get_Objekte(int iObjektTyp,string sSpalte,string sValue)
		{
			ArrayList alReturn = new ArrayList();
			// st_objekt.sObjekt is qualified because both joined tables contain a column named
			// sObjekt.
			DataSet ds = wMain.oDbC.getDataSet("SELECT st_objekt.sObjekt, sName, sVorname, sNamenszusatz, sStrasse, sHsNr, sPlz, sOrt, sGeb_Gr, sKMNr "+
				"FROM st_objekt LEFT JOIN st_objekt_fa_detail ON st_objekt_fa_detail.sObjekt = st_objekt.sObjekt WHERE iTyp = "+iObjektTyp.ToString()+" AND "+Sql_Name(sSpalte)+" LIKE '"+Sql_Text(sValue)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cObjekt o = new cObjekt();
					o.sObjekt = dr["sObjekt"].ToString().Trim();
					o.sName = dr["sName"].ToString().Trim();
					o.sVorname = dr["sVorname"].ToString().Trim();
					o.sNamenszusatz = dr["sNamenszusatz"].ToString().Trim();
					o.sStrasse = dr["sStrasse"].ToString().Trim();
					o.sHsNr = dr["sHsNr"].ToString().Trim();
					o.sPlz = dr["sPlz"].ToString().Trim();
					o.sOrt = dr["sOrt"].ToString().Trim();
					o.sGeburtstag = dr["sGeb_Gr"].ToString().Trim();
					o.sKMNr = dr["sKMNr"].ToString().Trim();
					alReturn.Add(o);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Returns every column of an object's main row as a raw DataSet; the similar getters below
		/// do the same for pa_detail, connection and e-mail rows.
		/// </summary>
		public static DataSet get_Objekt_Main(string sObjekt)
		{
			return wMain.oDbC.getDataSet("SELECT * FROM st_objekt WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
		}
		public static DataSet get_Objekt_PA_Detail(string sObjekt)
		{
			return wMain.oDbC.getDataSet("SELECT * FROM st_objekt_pa_detail WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
		}
		public static DataSet get_Objekt_Verbindung(string sObjekt)
		{
			return wMain.oDbC.getDataSet("SELECT * FROM st_objekt_verbindung WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
		}
		public static DataSet get_Email(string sObjekt)
		{
			return wMain.oDbC.getDataSet("SELECT * FROM st_email WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
		}
		/// <summary>
		/// Returns an object's addresses as trimmed strings in database order.
		/// </summary>
		public static ArrayList get_Emails(string sObjekt)
		{
			ArrayList alReturn = new ArrayList();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_email WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					alReturn.Add(dr["sEmail"].ToString().Trim());
				}
			}
			return alReturn;
		}
		public static void Delete_Objekt_PA_Detail(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_objekt_pa_detail WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// After these rows are deleted, get_Objekte still returns the object through its LEFT
		/// JOIN, with empty detail values, and get_Firmen_Form returns an empty string.
		/// </summary>
		public static void Delete_Objekt_FA_Detail(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_objekt_fa_detail WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Adds an image row without removing an earlier one; Delete_Objekt_Logo clears the
		/// object's rows, and get_Objekt_Portrait_Logo returns the last one read.
		/// </summary>
		public static void Insert_Portrait_Logo(string sObjekt, byte[] buffer)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("imPortrait",buffer));
			wMain.oDbC.Do_Sql("INSERT INTO st_objekt_portrait (sObjekt, imPortrait) VALUES (?,?)",alCols);
		}
		public static void Delete_Objekt_Logo(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_objekt_portrait WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Returns the last image read for the object. When there is none, the result is a new
		/// 100-byte array of zeros rather than null or an empty array, so callers cannot detect
		/// absence by null or length zero.
		/// </summary>
		public static byte[] get_Objekt_Portrait_Logo(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			byte[] buffer = new byte[100];
			DataSet ds = wMain.oDbC.getDataSet("SELECT imPortrait FROM st_objekt_portrait WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					buffer = (byte[])dr["imPortrait"];
				}
			}
			return buffer;
		}
		/// <summary>
		/// Returns the object's type, or -1 when the key is unknown; the cast requires iTyp to come
		/// back as a 32-bit integer.
		/// </summary>
		public static int get_ObjektTyp(string sObjekt)
		{
			int iReturn = -1;
			DataSet ds = wMain.oDbC.getDataSet("SELECT iTyp FROM st_objekt WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					iReturn = (int)dr["iTyp"];
				}
			}
			return iReturn;
		}
		public static void Delete_Bank(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_objekt_banken WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Adds one bank row; the short parameter names map in order to the columns sKonto,
		/// sBankleitzahl, sBank, sOrt and sInhaber.
		/// </summary>
		public static void Insert_Bank(string sObjekt,string sTyp,string sKto,string sBlz,string sBnk,string sOrt,string sInh)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sTyp",sTyp));
			alCols.Add(new cDbClass("sKonto",sKto));
			alCols.Add(new cDbClass("sBankleitzahl",sBlz));
			alCols.Add(new cDbClass("sBank",sBnk));
			alCols.Add(new cDbClass("sOrt",sOrt));
			alCols.Add(new cDbClass("sInhaber",sInh));
			wMain.oDbC.Do_Sql("INSERT INTO st_objekt_banken (sObjekt, sTyp, sKonto, sBankleitzahl, sBank, sOrt, sInhaber) VALUES (?,?,?,?,?,?,?)",alCols);
		}
		public static DataSet get_Objekt_Banken(string sObjekt)
		{
			return wMain.oDbC.getDataSet("SELECT * FROM st_objekt_banken WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
		}
		/// <summary>
		/// Removes the object's main row only; detail, relation, bank and address rows are left to
		/// their own delete methods.
		/// </summary>
		public static void Delete_Objekt(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekte",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_objekt WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Returns the serialized tree data stored with the object: the first row's imDokuTree, or
		/// an empty array when the key is unknown.
		/// </summary>
		public static byte[] get_Objekt_TreeNode(string sObjekt)
		{
			DataSet ds = wMain.oDbC.getDataSet("SELECT imDokuTree FROM st_objekt WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					return (byte[])dr["imDokuTree"];
				}
			}
			return new byte[0];
		}
		/// <summary>
		/// Builds a cObjekt from the main table alone, without the detail join of get_Objekte, and
		/// also sets iObjektTyp from iTyp. An unknown key yields a new, unfilled cObjekt;
		/// get_Wiedervorlagen_Betrifft calls this once per linked object.
		/// </summary>
		public static cObjekt get_Objekt(string sObjekt)
		{
			cObjekt oReturn = new cObjekt();
			DataSet ds = wMain.oDbC.getDataSet("SELECT sObjekt, iTyp, sName, sVorname, sNamenszusatz, sStrasse, sHsNr, sPlz, sOrt, sGeb_Gr, sKMNr "+
				"FROM st_objekt WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					oReturn.sObjekt = dr["sObjekt"].ToString().Trim();
					oReturn.iObjektTyp = (int)dr["iTyp"];
					oReturn.sName = dr["sName"].ToString().Trim();
					oReturn.sVorname = dr["sVorname"].ToString().Trim();
					oReturn.sNamenszusatz = dr["sNamenszusatz"].ToString().Trim();
					oReturn.sStrasse = dr["sStrasse"].ToString().Trim();
					oReturn.sHsNr = dr["sHsNr"].ToString().Trim();
					oReturn.sPlz = dr["sPlz"].ToString().Trim();
					oReturn.sOrt = dr["sOrt"].ToString().Trim();
					oReturn.sGeburtstag = dr["sGeb_Gr"].ToString().Trim();
					oReturn.sKMNr = dr["sKMNr"].ToString().Trim();
				}
			}
			return oReturn;
		}
		/// <summary>
		/// Removes relations in both directions: the key is bound twice, once for sObjekt and once
		/// for sBObjekt, which clears both mirrored rows written by Insert_Beziehung.
		/// </summary>
		public static void Delete_Beziehungen(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_objekt_beziehungen WHERE sObjekt = ? OR sBObjekt = ?",alCols);
		}
		/// <summary>
		/// Stores a relation as two mirrored rows. Linking A with text p to B with text q writes
		/// (A, p, B, q) and (B, q, A, p), so get_Objekt_Beziehungen finds it from either side while
		/// filtering only on sObjekt.
		/// </summary>
		public static void Insert_Beziehung(string sObjekt,string sOText,string sBObjekt,string sBText)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sOText",sOText));
			alCols.Add(new cDbClass("sBObjekt",sBObjekt));
			alCols.Add(new cDbClass("sBText",sBText));
			wMain.oDbC.Do_Sql("INSERT INTO st_objekt_beziehungen (sObjekt, sOText, sBObjekt, sBText) VALUES (?,?,?,?)",alCols);
			alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sBObjekt));
			alCols.Add(new cDbClass("sOText",sBText));
			alCols.Add(new cDbClass("sBObjekt",sObjekt));
			alCols.Add(new cDbClass("sBText",sOText));
			wMain.oDbC.Do_Sql("INSERT INTO st_objekt_beziehungen (sObjekt, sOText, sBObjekt, sBText) VALUES (?,?,?,?)",alCols);
		}
		public static DataSet get_Objekt_Beziehungen(string sObjekt)
		{
			return wMain.oDbC.getDataSet("SELECT * FROM st_objekt_beziehungen WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
		}
		public static void Delete_Benutzer(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM sys_user WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Adds a login row for an object; Check_Benutzer tests whether the login name already
		/// belongs to another object.
		/// </summary>
		public static void Insert_Benutzer(string sObjekt,string sBenutzer,string sKennwort)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sBenutzer",sBenutzer));
			alCols.Add(new cDbClass("sKennwort",sKennwort));
			wMain.oDbC.Do_Sql("INSERT INTO sys_user (sObjekt, sBenutzer, sKennwort) VALUES (?,?,?)",alCols);
		}
		/// <summary>
		/// Reports whether a login name is taken by a different object. Only the first row found
		/// decides: if login x belongs to A, the call with A returns false and the call with B
		/// returns true. With no row, the result is false.
		/// </summary>
		public static bool Check_Benutzer(string sObjekt,string sBenutzer)
		{
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM sys_user WHERE sBenutzer = '"+Sql_Text(sBenutzer)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sRet = dr["sObjekt"].ToString().Trim();
					string sSBenutzer = dr["sBenutzer"].ToString().Trim();
					if(sRet == sObjekt)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Returns an object's login name, taken from the first value Select_Sql returns, or an
		/// empty string when the object has no login.
		/// </summary>
		public static string get_Objekt_Benutzer(string sObjekt)
		{
			ArrayList alDArr = new ArrayList();
			alDArr.Add(new cDbClass("sBenutzer",(int)1,true));
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			ArrayList alReturn = wMain.oDbC.Select_Sql("SELECT sBenutzer FROM sys_user WHERE sObjekt = ?",alDArr,alCols);
			foreach( ArrayList al in alReturn)
			{
				foreach(cDbClass cBuffer in al)
				{
					string sString = cBuffer.sString;
					return sString;
				}
			}
			return "";
		}
		/// <summary>
		/// Returns the sObjekt and sAbteilung of the st_objekt_pa_detail rows whose sUnternehmung
		/// equals the given key; get_Objekt_APs runs the identical query.
		/// </summary>
		public static DataSet get_Objekt_AP(string sObjekt)
		{
			return wMain.oDbC.getDataSet("SELECT sObjekt, sAbteilung FROM st_objekt_pa_detail WHERE sUnternehmung = '"+Sql_Text(sObjekt)+"'");
		}
		public static DataSet get_Objekt_APs(string sUnternehmung)
		{
			return wMain.oDbC.getDataSet("SELECT sObjekt, sAbteilung FROM st_objekt_pa_detail WHERE sUnternehmung = '"+Sql_Text(sUnternehmung)+"'");
		}
		public static DataSet get_Objekt_FA_Detail(string sObjekt)
		{
			return wMain.oDbC.getDataSet("SELECT * FROM st_objekt_fa_detail WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
		}
		/// <summary>
		/// Reassigns an object's pa_detail row to another sUnternehmung and sAbteilung; the list
		/// puts the two SET values first and the key last to match the marker order.
		/// </summary>
		public static void Update_Objekt_AP(string sObjekt,string sUnternehmung,string sAbteilung)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sUnternehmung",sUnternehmung));
			alCols.Add(new cDbClass("sAbteilung",sAbteilung));
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("UPDATE st_objekt_pa_detail SET sUnternehmung = ?, sAbteilung = ? WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Returns the file descriptions of one owner and tree node. sIdTree passes through
		/// Convert.ToInt32, which rejects non-numeric text with FormatException and turns 007 into
		/// 7 in the SQL.
		/// </summary>
		public static DataSet get_TreeFiles(string sObjekt, string sIdTree)
		{
			return wMain.oDbC.getDataSet("SELECT * FROM st_files_desc WHERE sObjekt = '"+Sql_Text(sObjekt)+"' AND iIdTree = "+Convert.ToInt32(sIdTree).ToString());
		}
		/// <summary>
		/// Returns objects with iTyp 1 whose iStatus is 3 or 1, sorted by name and then first name,
		/// as cObjekt items carrying only key, both names and iObjektTyp 1; the numbers are fixed
		/// in the query, not parameters.
		/// </summary>
		public static ArrayList get_Mitarbeiter()
		{
			ArrayList alReturn = new ArrayList();
			string sqlStr = "SELECT sObjekt, sName, sVorname FROM st_objekt WHERE iTyp = "+System.Convert.ToString(1)+" AND (iStatus = "+System.Convert.ToString(3)+" OR iStatus = "+System.Convert.ToString(1)+") ORDER BY sName, sVorname";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cObjekt o = new cObjekt();
					o.sObjekt = dr["sObjekt"].ToString().Trim();
					o.sName = dr["sName"].ToString().Trim();
					o.sVorname = dr["sVorname"].ToString().Trim();
					o.iObjektTyp = 1;
					alReturn.Add(o);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Removes every default of an object; the overload below removes a single default by its
		/// iId.
		/// </summary>
		public static void Delete_Default(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_defaults WHERE sObjekt = ?",alCols);
		}
		public static void Delete_Default(string sObjekt,int iId)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("iId",iId));
			wMain.oDbC.Do_Sql("DELETE FROM st_defaults WHERE sObjekt = ? AND iId = ?",alCols);
		}
		/// <summary>
		/// The two Insert_Defaults overloads fill either iValue or sValue and leave the other
		/// column out of the INSERT, so readers have to cope with rows where the other column is
		/// empty.
		/// </summary>
		public static void Insert_Defaults(string sObjekt, int iId, int iValue)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("iId",iId));
			alCols.Add(new cDbClass("iValue",iValue));
			wMain.oDbC.Do_Sql("INSERT INTO st_defaults (sObjekt, iId, iValue) VALUES (?,?,?)",alCols);
		}
		public static void Insert_Defaults(string sObjekt, int iId, string sValue)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("iId",iId));
			alCols.Add(new cDbClass("sValue",sValue));
			wMain.oDbC.Do_Sql("INSERT INTO st_defaults (sObjekt, iId, sValue) VALUES (?,?,?)",alCols);
		}
		/// <summary>
		/// Returns an object's integer default for one id, or -1 when there is none. If iValue does
		/// not cast to int, for example on a row written by the string overload, the exception is
		/// swallowed and the previous value, normally -1, is kept.
		/// </summary>
		public static int get_iDefault(string sObjekt,int iId)
		{
			int iReturn = -1;
			ArrayList alCols = new ArrayList();
			string sqlStr = "SELECT iValue FROM st_defaults WHERE sObjekt = '"+Sql_Text(sObjekt)+"' AND iId = "+iId.ToString();
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					try{iReturn = (int)dr["iValue"];}
					catch(Exception e){};
				}
			}
			return iReturn;
		}
		/// <summary>
		/// Returns an object's text default for one id, trimmed, or an empty string; with several
		/// rows the last one read wins.
		/// </summary>
		public static string get_sDefault(string sObjekt,int iId)
		{
			string sReturn = "";
			ArrayList alCols = new ArrayList();
			string sqlStr = "SELECT sValue FROM st_defaults WHERE sObjekt = '"+Sql_Text(sObjekt)+"' AND iId = "+iId.ToString();
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					sReturn = dr["sValue"].ToString().Trim();
				}
			}
			return sReturn;
		}
		/// <summary>
		/// Removes all text entries of one kind for an object.
		/// </summary>
		public static void Delete_TextBlock(string sObjekt, int iUObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("iUObjekt",iUObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM sys_text WHERE sObjekt = ? AND iUObjekt = ?",alCols);
		}
		/// <summary>
		/// Returns the newest text of one kind for an object: rows are sorted by biDatum descending
		/// and the first row returns immediately, or an empty string when there are none. iUObjekt
		/// is written as a quoted literal.
		/// </summary>
		public static string get_TextBlock(string sObjekt, int iUObjekt)
		{
			DataSet ds = wMain.oDbC.getDataSet("SELECT sText FROM sys_text WHERE "+
				"sObjekt = '"+Sql_Text(sObjekt)+"' AND iUObjekt = '"+iUObjekt+"' ORDER BY biDatum DESC");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					return dr["sText"].ToString().Trim();
				}
			}
			return "";
		}
		/// <summary>
		/// Adds a dated text for an object under its own key sTObjekt; biDatum is stored as given,
		/// and get_Texte later converts it back through taTimes.get_DateTime.
		/// </summary>
		public static void Insert_Objekt_Text(string sObjekt,string sTObjekt,long biDatum,string sText)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sTObjekt",sTObjekt));
			alCols.Add(new cDbClass("biDatum",biDatum));
			alCols.Add(new cDbClass("sText",sText));
			wMain.oDbC.Do_Sql("INSERT INTO st_objekt_texte (sObjekt, sTObjekt, biDatum, sText) VALUES (?,?,?,?)",alCols);
		}
		/// <summary>
		/// Deletes one text by its own key sTObjekt, not by its owner.
		/// </summary>
		public static void Delete_Objekt_Text(string sTObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sTObjekt",sTObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_objekt_texte WHERE sTObjekt = ?",alCols);
		}
		/// <summary>
		/// Appends an object's texts to the caller's list as cHistory entries with type 8, oldest
		/// first, and returns that same list, so several history sources can fill one list in turn.
		/// biDatum must come back as a 64-bit integer for the cast to succeed.
		/// </summary>
		public static ArrayList get_Texte(string sObjekt,ArrayList al)
		{
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_objekt_texte WHERE sObjekt = '"+Sql_Text(sObjekt)+"' ORDER BY biDatum");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sTObjekt = dr["sTObjekt"].ToString().Trim();
					DateTime dt = taTimes.get_DateTime(Convert.ToString((long)dr["biDatum"]));
					string sText = dr["sText"].ToString().Trim();
					cHistory oHis = new cHistory(sTObjekt,sText,dt,8);
					al.Add(oHis);
				}
			}
			return al;
		}
		/// <summary>
		/// Returns all text entries of an object as cText items, newest first, with timestamp,
		/// author, text and kind.
		/// </summary>
		public static ArrayList get_TextBlock(string sObjekt)
		{
			ArrayList alTexts = new ArrayList();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM sys_text WHERE "+
				"sObjekt = '"+Sql_Text(sObjekt)+"' ORDER BY biDatum DESC");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cText oText = new cText();
					oText.dtTime = taTimes.get_DateTime(Convert.ToString((long)dr["biDatum"]));
					oText.sAObjekt = dr["sAutor"].ToString().Trim();
					oText.sText = dr["sText"].ToString().Trim();
					oText.iUObjekt = (int)dr["iUObjekt"];
					alTexts.Add(oText);
				}
			}
			return alTexts;
		}
		/// <summary>
		/// Writes a stored file to a temporary path with the extension from its description, then
		/// has the shell open it with Process.Start. Lookup, write and start errors are all
		/// swallowed, so a failure shows no message.
		/// </summary>
		public static void Call_File(string sObjekt)
		{
			try
			{
				cFile oFile = get_File_Desc(sObjekt);
				oFile.bufBuffer = get_File(sObjekt);
				string sFile = System.IO.Path.GetTempFileName()+oFile.sExtension;
				System.IO.FileStream oFStream = new System.IO.FileStream(sFile,System.IO.FileMode.Create);
				oFStream.Write(oFile.bufBuffer,0,oFile.bufBuffer.Length);
				oFStream.Close();
				System.Diagnostics.Process.Start(sFile);
			}
			catch(Exception e)
			{
			}
		}
		/// <summary>
		/// Writes a stored file to a temporary path with the caller's extension and returns the
		/// path, or an empty string on any error; it does the same work as Write_File without the
		/// cFile wrapper.
		/// </summary>
		public static string get_FileName(string sObjekt,string sExt)
		{
			try
			{
				byte[] buffer = get_File(sObjekt);
				string sFile = System.IO.Path.GetTempFileName()+sExt;
				System.IO.FileStream oFStream = new System.IO.FileStream(sFile,System.IO.FileMode.Create);
				oFStream.Write(buffer,0,buffer.Length);
				oFStream.Close();
				return sFile;
			}
			catch(Exception e)
			{
			}
			return "";
		}
		/// <summary>
		/// Same as the overload above, but takes the extension from the file's description row, as
		/// Call_File does.
		/// </summary>
		public static string get_FileName(string sObjekt)
		{
			try
			{
				cFile oFile = get_File_Desc(sObjekt);
				oFile.bufBuffer = get_File(sObjekt);
				string sFile = System.IO.Path.GetTempFileName()+oFile.sExtension;
				System.IO.FileStream oFStream = new System.IO.FileStream(sFile,System.IO.FileMode.Create);
				oFStream.Write(oFile.bufBuffer,0,oFile.bufBuffer.Length);
				oFStream.Close();
				return sFile;
			}
			catch(Exception e)
			{
			}
			return "";
		}
		/// <summary>
		/// Same temporary copy as Call_File, then plays the file through taSmall.Play_Sound instead
		/// of the shell; errors are swallowed.
		/// </summary>
		public static void Call_File_Sound(string sObjekt)
		{
			try
			{
				cFile oFile = get_File_Desc(sObjekt);
				oFile.bufBuffer = get_File(sObjekt);
				string sFile = System.IO.Path.GetTempFileName()+oFile.sExtension;
				System.IO.FileStream oFStream = new System.IO.FileStream(sFile,System.IO.FileMode.Create);
				oFStream.Write(oFile.bufBuffer,0,oFile.bufBuffer.Length);
				oFStream.Close();
				taSmall.Play_Sound(sFile);
			}
			catch(Exception e)
			{
			}
		}
		/// <summary>
		/// Inserts an appointment. The creation time comes from taSmall.AktDateTime12, and the
		/// from, to and reminder strings must be numeric, since Convert.ToInt64 throws
		/// FormatException for text and for an empty string. sFObjekt is stored in sSignalObjekt
		/// and iWiederholung in bWiederholung.
		/// </summary>
		public static void Insert_Termin(string sObjekt,string sTitel,string sEObjekt,string sVDatum,string sBDatum,string sErinn, string sErinnDetail,string sFObjekt,int iWiederholung,string sWiederholung,string sColor, string sOrt, int iStatus)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("biDatum",Convert.ToInt64(taSmall.AktDateTime12)));
			alCols.Add(new cDbClass("sTitel",sTitel));
			alCols.Add(new cDbClass("sEObjekt",sEObjekt));
			alCols.Add(new cDbClass("biVon",Convert.ToInt64(sVDatum)));
			alCols.Add(new cDbClass("biBis",Convert.ToInt64(sBDatum)));
			alCols.Add(new cDbClass("biErinnerung",Convert.ToInt64(sErinn)));
			alCols.Add(new cDbClass("sTErinnerung",sErinnDetail));
			alCols.Add(new cDbClass("sSignalObjekt",sFObjekt));
			alCols.Add(new cDbClass("sColor",sColor));
			alCols.Add(new cDbClass("bWiederholung",iWiederholung));
			alCols.Add(new cDbClass("sWiederholung",sWiederholung));
			alCols.Add(new cDbClass("sOrt",sOrt));
			alCols.Add(new cDbClass("iStatus",iStatus));
			
			wMain.oDbC.Do_Sql("INSERT INTO st_termin (sObjekt, biDatum, sTitel, sEObjekt, biVon, biBis, biErinnerung, sTErinnerung, sSignalObjekt, sColor, bWiederholung, sWiederholung, sOrt, iStatus) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?)",alCols);
		}
		/// <summary>
		/// Adds one participant row to an appointment, holding from, to and reminder times, a
		/// notify flag, an acceptance value with its date, and a status.
		/// </summary>
		public static void Insert_Termin_TN(string sObjekt,string sTNObjekt,string sVDatum,string sBDatum,string sEDatum,int iBenachrichtigen,
			int iZusage,string sDatumZusage,int iStatus)
		{
			// An empty acceptance date becomes 0, so Convert.ToInt64 does not throw on it; the
			// other date strings get no such default and must already be numeric.
			if(sDatumZusage.Length == 0){sDatumZusage = "0";}
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sTNObjekt",sTNObjekt));
			alCols.Add(new cDbClass("biVDatum",Convert.ToInt64(sVDatum)));
			alCols.Add(new cDbClass("biVDatum",Convert.ToInt64(sBDatum)));
			alCols.Add(new cDbClass("biEDatum",Convert.ToInt64(sEDatum)));
			alCols.Add(new cDbClass("iBenachrichtigen",iBenachrichtigen));
			alCols.Add(new cDbClass("iZusage",iZusage));
			alCols.Add(new cDbClass("biDatumZusage",Convert.ToInt64(sDatumZusage)));
			alCols.Add(new cDbClass("iStatus",iStatus));
			wMain.oDbC.Do_Sql("INSERT INTO st_termin_tn (sObjekt, sTNObjekt, biVDatum, biBDatum, biEDatum, iBenachrichtigen, iZusage, biDatumZusage, iStatus) VALUES (?,?,?,?,?,?,?,?,?)",alCols);
		}
		/// <summary>
		/// Updates a participant row identified by appointment and participant key; the seven SET
		/// values come first and the two key values last, in the order of the markers.
		/// </summary>
		public static void Update_Termin_TN(string sObjekt,string sTNObjekt,string sVDatum, string sBDatum, string sEDatum, int iBenachrichtigen, int iZusage, string sDatumZusage, int iStatus)
		{
			if(sDatumZusage.Length == 0){sDatumZusage = "0";}
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("biVDatum",Convert.ToInt64(sVDatum)));
			alCols.Add(new cDbClass("biBDatum",Convert.ToInt64(sBDatum)));
			alCols.Add(new cDbClass("biEDatum",Convert.ToInt64(sEDatum)));
			alCols.Add(new cDbClass("iBenachrichtigen",iBenachrichtigen));
			alCols.Add(new cDbClass("iZusage",iZusage));
			alCols.Add(new cDbClass("biDatumZusage",Convert.ToInt64(sDatumZusage)));
			alCols.Add(new cDbClass("iStatus",iStatus));
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sTNObjekt",sTNObjekt));
			wMain.oDbC.Do_Sql("UPDATE st_termin_tn SET biVDatum = ?, biBDatum = ?, biEDatum = ?, iBenachrichtigen = ?, iZusage = ?, biDatumZusage = ?, iStatus = ? WHERE sObjekt = ? AND sTNObjekt = ?",alCols);
		}
		/// <summary>
		/// Moves the reminder time of an appointment: first for all of its participant rows, then
		/// on the appointment itself together with the reminder detail text sTErinnerung.
		/// </summary>
		public static void Upate_Termin_Erinn(string sObjekt, string sEDatum, string sTErinn)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("biEDatum",Convert.ToInt64(sEDatum)));
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("UPDATE st_termin_tn SET biEDatum = ? WHERE sObjekt = ?",alCols);
			// The list is cleared and reused; its three values follow the SET, SET, WHERE order of
			// the second UPDATE.
			alCols.Clear();
			alCols.Add(new cDbClass("sEDatum",Convert.ToInt64(sEDatum)));
			alCols.Add(new cDbClass("sTErinnerung",sTErinn));
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("UPDATE st_termin SET biEDatum = ?, sTErinnerung = ? WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Reads an appointment into a cTermin, passing the three stored times as digit strings to
		/// SetZeiten. An unknown key yields an unfilled cTermin, and DBNull in a time or status
		/// column makes its cast throw.
		/// </summary>
		public static cTermin get_Termin(string sObjekt)
		{
			cTermin oReturn = new cTermin();
			DataSet ds = wMain.oDbC.getDataSet("SELECT sObjekt, sTitel, biVon, biBis, biErinnerung, "+
					"sTErinnerung, sSignalObjekt, iStatus FROM st_termin WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					oReturn.sObjekt = sObjekt;
					oReturn.sTitel = dr["sTitel"].ToString().Trim();
					oReturn.SetZeiten(Convert.ToString((long)dr["biVon"]),Convert.ToString((long)dr["biBis"]),Convert.ToString((long)dr["biErinnerung"]));
					oReturn.sErinnValue = dr["sTErinnerung"].ToString().Trim();
					oReturn.sSignalObjekt = dr["sSignalObjekt"].ToString().Trim();
					oReturn.iStatus = (int)dr["iStatus"];
				}
			}
			return oReturn;
		}
		/// <summary>
		/// Reads the short view of an appointment (title, from, to, color) used by all get_Termine
		/// overloads; an unknown key yields a default cTerminView.
		/// </summary>
		public static cTerminView get_TerminView(string sObjekt)
		{
			cTerminView oReturn = new cTerminView();
			DataSet ds = wMain.oDbC.getDataSet("SELECT sObjekt, sTitel, biVon, biBis, sColor FROM st_termin WHERE sObjekt = '"+Sql_Text(sObjekt)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sObj = sObjekt;
					string sTitel = dr["sTitel"].ToString().Trim();
					string sVon = Convert.ToString((long)dr["biVon"]);
					string sBis = Convert.ToString((long)dr["biBis"]);
					string sColor = dr["sColor"].ToString().Trim();
					// sColor is stored as text and must parse as an integer, or Convert.ToInt32
					// throws FormatException and the listing fails.
					oReturn = new cTerminView(sObj,sTitel,taTimes.get_DateTime(sVon),taTimes.get_DateTime(sBis),Convert.ToInt32(sColor));
				}
			}
			return oReturn;
		}
		/// <summary>
		/// Deletes an appointment together with its participant rows and its text entries of kinds
		/// 3 and 4.
		/// </summary>
		public static void Delete_Termin(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_termin WHERE sObjekt = ?",alCols);
			wMain.oDbC.Do_Sql("DELETE FROM st_termin_tn WHERE sObjekt = ?",alCols);
			// Adding iUObjekt to the same list turns it into (sObjekt, 3) for the first text
			// delete; it is then rebuilt as (sObjekt, 4) for the second.
			alCols.Add(new cDbClass("iUObjekt",3));
			wMain.oDbC.Do_Sql("DELETE FROM sys_text WHERE sObjekt = ? AND iUObjekt = ?",alCols);
			alCols.Clear();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("iUObjekt",4));
			wMain.oDbC.Do_Sql("DELETE FROM sys_text WHERE sObjekt = ? AND iUObjekt = ?",alCols);
		}
		/// <summary>
		/// Returns the appointments of a participant that either span the whole window or lie
		/// entirely inside it. For a window from 10 to 20, an appointment from 5 to 25 matches the
		/// first branch and one from 12 to 18 the second, while one from 5 to 15 overlaps only
		/// partly and matches neither. Each hit costs one more query through get_TerminView.
		/// </summary>
		public static ArrayList get_Termine(string sObjekt,string sVon,string sBis)
		{
			ArrayList alReturn = new ArrayList();
			// The round trip through Int64 makes sure both bounds are numeric, throwing
			// FormatException otherwise, and strips leading zeros before they are pasted into the
			// SQL.
			sVon = Convert.ToInt64(sVon).ToString();
			sBis = Convert.ToInt64(sBis).ToString();
			string sqlStr = "SELECT sObjekt FROM st_termin_tn WHERE sTNObjekt = '"+Sql_Text(sObjekt)+"' AND "+
				"((biVDatum <= "+sVon+" AND biBDatum >= "+sBis+") OR "+
				" (biVDatum  >= "+sVon+" AND biBDatum <= "+sBis+"))";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sRet = dr["sObjekt"].ToString().Trim();
					cTerminView oCView = get_TerminView(sRet);
					alReturn.Add(oCView);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Returns a participant's appointments that lie wholly within one day: the day string with
		/// 0000 appended is the lower bound and with 2359 appended the upper bound, so an
		/// appointment that starts the day before is not listed.
		/// </summary>
		public static ArrayList get_Termine(string sObjekt,DateTime dtNow)
		{
			ArrayList alReturn = new ArrayList();
			string sBegin = taTimes.getDayString(dtNow)+"0000";
			string sEnd = taTimes.getDayString(dtNow)+"2359";
			string sqlStr = "SELECT sObjekt FROM st_termin_tn WHERE sTNObjekt = '"+Sql_Text(sObjekt)+"' AND "+
				"(biVDatum >= "+sBegin+" AND biBDatum  <= "+sEnd+")";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sRet = dr["sObjekt"].ToString().Trim();
					cTerminView oCView = get_TerminView(sRet);
					alReturn.Add(oCView);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Appends all appointments of a participant to the caller's list as cHistory entries with
		/// type 3, taking key, text and start time from get_TerminView.
		/// </summary>
		public static ArrayList get_Termine(string sObjekt,ArrayList al)
		{
			string sqlStr = "SELECT sObjekt FROM st_termin_tn WHERE sTNObjekt = '"+Sql_Text(sObjekt)+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sRet = dr["sObjekt"].ToString().Trim();
					cTerminView oCView = get_TerminView(sRet);
					al.Add(new cHistory(oCView.sObjekt,oCView.sText,oCView.dtVon,3));
				}
			}
			return al;
		}
		/// <summary>
		/// Inserts a follow-up; lStart is stored as biDatum, while biEDatum is set to the current
		/// taSmall.AktDateTime12 at creation. get_Wiedervorlagen uses biEDatum as the completion
		/// time for entries with iStatus 2.
		/// </summary>
		public static void Insert_Wiedervorlage(string sObjekt, long lStart,string sTitel, string sEObjekt, string sFObjekt,
			int iStatus, int iStatusPro, string sBObjekt, string sProjekt, string sAufgabe)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("biDatum",lStart));
			alCols.Add(new cDbClass("biEDatum",Convert.ToInt64(taSmall.AktDateTime12)));
			alCols.Add(new cDbClass("sTitel",sTitel));
			alCols.Add(new cDbClass("sEObjekt",sEObjekt));
			alCols.Add(new cDbClass("sFObjekt",sFObjekt));
			alCols.Add(new cDbClass("iStatus",iStatus));
			alCols.Add(new cDbClass("iStatusPro",iStatusPro));
			alCols.Add(new cDbClass("sBObjekt",sBObjekt));
			alCols.Add(new cDbClass("sProjekt",sProjekt));
			alCols.Add(new cDbClass("sAufgabe",sAufgabe));
			wMain.oDbC.Do_Sql("INSERT INTO st_wiedervorlage (sObjekt, biDatum, biEDatum, sTitel, sEObjekt, sFObjekt, iStatus, iStatusPro, sBObjekt, sProjekt, sAufgabe) VALUES (?,?,?,?,?,?,?,?,?,?,?)",alCols);
		}
		/// <summary>
		/// Links a follow-up to one concerned object; get_Wiedervorlagen_Betrifft and its _Verb
		/// variant read these links back.
		/// </summary>
		public static void Insert_Wiedervorlage_BE(string sObjekt, string sBEObjekt,long lDatum,string sTitel, int iStatus)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sBEObjekt",sBEObjekt));
			alCols.Add(new cDbClass("biDatum",lDatum));
			alCols.Add(new cDbClass("sTitel",sTitel));
			alCols.Add(new cDbClass("iStatus",iStatus));
			wMain.oDbC.Do_Sql("INSERT INTO st_wiedervorlage_be (sObjekt, sBEObjekt, biDatum, sTitel, iStatus) VALUES (?,?,?,?,?)",alCols);
		}
		public static void Delete_Wiedervorlage_BE(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_wiedervorlage_be WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Deletes a follow-up; with bDeleteAll, its concerned-object links and its text entries of
		/// kinds 3 and 4 go as well, in the same way as Delete_Termin.
		/// </summary>
		public static void Delete_Wiedervorlage(string sObjekt,bool bDeleteAll)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_wiedervorlage WHERE sObjekt = ?",alCols);
			if(bDeleteAll)
			{
				wMain.oDbC.Do_Sql("DELETE FROM st_wiedervorlage_be WHERE sObjekt = ?",alCols);
				alCols.Add(new cDbClass("iUObjekt",3));
				wMain.oDbC.Do_Sql("DELETE FROM sys_text WHERE sObjekt = ? AND iUObjekt = ?",alCols);
				alCols.Clear();
				alCols.Add(new cDbClass("sObjekt",sObjekt));
				alCols.Add(new cDbClass("iUObjekt",4));
				wMain.oDbC.Do_Sql("DELETE FROM sys_text WHERE sObjekt = ? AND iUObjekt = ?",alCols);
			}
		}
		/// <summary>
		/// Reads a full follow-up by key into a cWiedervorlage; the last row wins, and an unknown
		/// key yields an unfilled object.
		/// </summary>
		public static cWiedervorlage get_Wiedervorlage(string sObjekt)
		{
			cWiedervorlage oReturn = new cWiedervorlage();
			string sqlStr = "SELECT * FROM st_wiedervorlage WHERE sObjekt = '"+Sql_Text(sObjekt)+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					oReturn.sObjekt = dr["sObjekt"].ToString().Trim();
					oReturn.dtDatum = taTimes.get_DateTime(Convert.ToString((long)dr["biDatum"]));
					oReturn.sTitel = dr["sTitel"].ToString().Trim();
					oReturn.sEObjekt = dr["sEObjekt"].ToString().Trim();
					oReturn.sFObjekt = dr["sFObjekt"].ToString().Trim();
					oReturn.iStatus = (int)dr["iStatus"];
					oReturn.iStatusPro = (int)dr["iStatusPro"];
					oReturn.sBObjekt = dr["sBObjekt"].ToString().Trim();
					oReturn.sProjekt = dr["sProjekt"].ToString().Trim();
					oReturn.sAufgabe = dr["sAufgabe"].ToString().Trim();
				}
			}
			return oReturn;
		}
		/// <summary>
		/// Resolves each concerned object of a follow-up through get_Objekt, one query per link,
		/// and sorts the result.
		/// </summary>
		public static ArrayList get_Wiedervorlagen_Betrifft(string sObjekt)
		{
			ArrayList alReturn = new ArrayList();
			string sqlStr = "SELECT sBEObjekt FROM st_wiedervorlage_be WHERE sObjekt = '"+Sql_Text(sObjekt)+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sBE = dr["sBEObjekt"].ToString().Trim();
					cObjekt oObjekt = get_Objekt(sBE);
					alReturn.Add(oObjekt);
				}
			}
			// ArrayList.Sort uses cObjekt's own IComparable implementation; if that is absent,
			// Sort throws InvalidOperationException.
			alReturn.Sort();
			return alReturn;
		}
		/// <summary>
		/// Returns follow-ups assigned to sObjekt through sFObjekt with iStatus 0 and biDatum at or
		/// before sTime, oldest first; sTime must be numeric because of Convert.ToInt64.
		/// </summary>
		public static ArrayList get_Wiedervorlagen_bis_Datum_Open(string sObjekt, string sTime)
		{
			ArrayList alReturn = new ArrayList();
			string sqlStr = "SELECT sObjekt, biDatum, sTitel, iStatus FROM st_wiedervorlage WHERE sFObjekt = '"+Sql_Text(sObjekt)+"' AND biDatum <= "+Convert.ToInt64(sTime).ToString()+" AND iStatus = 0 ORDER BY biDatum";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sObj = dr["sObjekt"].ToString().Trim();
					cWiedervorlage oWped = new cWiedervorlage();
					oWped.sObjekt = dr["sObjekt"].ToString().Trim();
					oWped.dtDatum = taTimes.get_DateTime(Convert.ToString((long)dr["biDatum"]));
					oWped.sTitel = dr["sTitel"].ToString().Trim();
					oWped.iStatus = (int)dr["iStatus"];
					alReturn.Add(oWped);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Builds the day list of one assignee from two queries: entries dated that day with
		/// iStatus below 2, plus entries with iStatus 2 whose biEDatum falls on that day. A
		/// status-2 entry dated that day but completed on another day is not returned.
		/// </summary>
		public static ArrayList get_Wiedervorlagen(string sObjekt,DateTime dtNow)
		{
			ArrayList alReturn = new ArrayList();
			string sBegin = taTimes.getDayString(dtNow)+"0000";
			string sEnd = taTimes.getDayString(dtNow)+"2359";
			string sqlStr = "SELECT * FROM st_wiedervorlage WHERE sFObjekt = '"+Sql_Text(sObjekt)+"' AND biDatum >= "+sBegin+" AND biDatum  <= "+sEnd+" AND iStatus < 2 ORDER BY biDatum";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sObj = dr["sObjekt"].ToString().Trim();
					cWiedervorlage oWped = new cWiedervorlage();
					oWped.sObjekt = dr["sObjekt"].ToString().Trim();
					oWped.dtDatum = taTimes.get_DateTime(Convert.ToString((long)dr["biDatum"]));
					oWped.dtAbschluss = taTimes.get_DateTime(Convert.ToString((long)dr["biEDatum"]));
					oWped.sTitel = dr["sTitel"].ToString().Trim();
					oWped.iStatus = (int)dr["iStatus"];
					oWped.iStatusPro = (int)dr["iStatusPro"];
					alReturn.Add(oWped);
				}
			}
			// The second query filters on completion time biEDatum instead of biDatum and adds
			// those rows to the same list.
			sqlStr = "SELECT * FROM st_wiedervorlage WHERE sFObjekt = '"+Sql_Text(sObjekt)+"' AND biEDatum >= "+sBegin+" AND biEDatum  <= "+sEnd+" AND iStatus = 2 ORDER BY biDatum";
			ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sObj = dr["sObjekt"].ToString().Trim();
					cWiedervorlage oWped = new cWiedervorlage();
					oWped.sObjekt = dr["sObjekt"].ToString().Trim();
					oWped.dtDatum = taTimes.get_DateTime(Convert.ToString((long)dr["biDatum"]));
					oWped.dtAbschluss = taTimes.get_DateTime(Convert.ToString((long)dr["biEDatum"]));
					oWped.sTitel = dr["sTitel"].ToString().Trim();
					oWped.iStatus = (int)dr["iStatus"];
					oWped.iStatusPro = (int)dr["iStatusPro"];
					alReturn.Add(oWped);
				}
			}
			// The merged list is re-sorted by cWiedervorlage's own comparison, so the ORDER BY of
			// each query matters only for rows that compare as equal.
			alReturn.Sort();
			return alReturn;
		}
		/// <summary>
		/// Appends all follow-ups of an assignee to the caller's list as cHistory entries with type
		/// 7, oldest first.
		/// </summary>
		public static ArrayList get_Wiedervorlagen(string sObjekt,ArrayList al)
		{
			string sqlStr = "SELECT sObjekt, biDatum, sTitel, iStatus, iStatusPro FROM st_wiedervorlage WHERE sFObjekt = '"+Sql_Text(sObjekt)+"' ORDER BY biDatum";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sRet = dr["sObjekt"].ToString().Trim();
					DateTime dtDat = taTimes.get_DateTime(Convert.ToString((long)dr["biDatum"]));
					string sTitel = dr["sTitel"].ToString().Trim();
					al.Add(new cHistory(sRet,sTitel,dtDat,7));
				}
			}
			return al;
		}
		/// <summary>
		/// Returns an assignee's follow-ups with the given status that are dated before the start
		/// of the given day, oldest first.
		/// </summary>
		public static ArrayList get_Wiedervorlagen(string sObjekt,DateTime dtNow,int iStatus)
		{
			ArrayList alReturn = new ArrayList();
			string sBegin = taTimes.getDayString(dtNow)+"0000";
			string sqlStr = "SELECT sObjekt, biDatum, sTitel, iStatus, iStatusPro FROM st_wiedervorlage WHERE sFObjekt = '"+Sql_Text(sObjekt)+"' AND biDatum < "+sBegin+
				" AND iStatus = "+iStatus.ToString()+" ORDER BY biDatum";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cWiedervorlage o = new cWiedervorlage();
					o.sObjekt = dr["sObjekt"].ToString().Trim();
					o.dtDatum = taTimes.get_DateTime(Convert.ToString((long)dr["biDatum"]));
					o.sTitel = dr["sTitel"].ToString().Trim();
					o.iStatus = (int)dr["iStatus"];
					o.iStatusPro = (int)dr["iStatusPro"];
					alReturn.Add(o);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Returns follow-ups created by the signed-in user, who is matched in sBObjekt. With bOld
		/// false it lists one day's entries of any status; with bOld true it lists every entry up
		/// to the end of that day that has the given status. An assignee key of * removes the
		/// sFObjekt filter in both cases.
		/// </summary>
		public static ArrayList get_Berichte(string sMAObjekt, DateTime dtNow, bool bOld, int iStatus)
		{
			ArrayList alReturn = new ArrayList();
			string sBegin = taTimes.getDayString(dtNow)+"0000";
			string sEnd = taTimes.getDayString(dtNow)+"2359";
			string sqlStr = "";
			if(!bOld){sqlStr = "SELECT sObjekt, biDatum, biEDatum, sTitel, sFObjekt, iStatus, iStatusPro "+
								   "FROM st_wiedervorlage WHERE biDatum >= "+sBegin+" AND biDatum  <= "+sEnd+
								   " AND sFObjekt = '"+Sql_Text(sMAObjekt)+"' AND sBObjekt = '"+wMain.oUser.sObjekt+"' ORDER BY biDatum";
					// The * check runs after the first query string is built and replaces it
					// entirely with the version without sFObjekt.
					if(sMAObjekt == "*")
					{
						sqlStr = "SELECT sObjekt, biDatum, biEDatum, sTitel, sFObjekt, iStatus, iStatusPro "+
							"FROM st_wiedervorlage WHERE biDatum >= "+sBegin+" AND biDatum  <= "+sEnd+
							" AND sBObjekt = '"+wMain.oUser.sObjekt+"' ORDER BY biDatum";
					}
			}
			else{
				// sEnd is recomputed to the same value it already has; this branch has no lower
				// bound, so entries from all earlier days are included.
				sEnd = taTimes.getDayString(dtNow)+"2359";
				sqlStr = "SELECT sObjekt, biDatum, biEDatum, sTitel, sFObjekt, iStatus, iStatusPro "+
					"FROM st_wiedervorlage WHERE biDatum <= "+sEnd+
					" AND iStatus = "+iStatus.ToString()+" AND sFObjekt = '"+Sql_Text(sMAObjekt)+"' AND sBObjekt = '"+wMain.oUser.sObjekt+"' ORDER BY biDatum";
				if(sMAObjekt == "*")
				{
					sqlStr = "SELECT sObjekt, biDatum, biEDatum, sTitel, sFObjekt, iStatus, iStatusPro "+
						"FROM st_wiedervorlage WHERE biDatum <= "+sEnd+
						" AND iStatus = "+iStatus.ToString()+" AND sBObjekt = '"+wMain.oUser.sObjekt+"' ORDER BY biDatum";
				}
			}
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cWiedervorlage o = new cWiedervorlage();
					o.sObjekt = dr["sObjekt"].ToString().Trim();
					o.dtDatum = taTimes.get_DateTime(Convert.ToString((long)dr["biDatum"]));
					o.dtAbschluss = taTimes.get_DateTime(Convert.ToString((long)dr["biEDatum"]));
					o.sTitel = dr["sTitel"].ToString().Trim();
					o.sFObjekt = dr["sFObjekt"].ToString().Trim();
					o.iStatus = (int)dr["iStatus"];
					o.iStatusPro = (int)dr["iStatusPro"];
					alReturn.Add(o);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Maps an object's connection rows to cVerbindung items holding type and value; alCols is
		/// built but never passed to a query.
		/// </summary>
		public static ArrayList get_Objekt_KommDaten(string sObjekt)
		{
			ArrayList alReturn = new ArrayList();
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			DataSet ds = get_Objekt_Verbindung(sObjekt);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cVerbindung oV = new cVerbindung();
					oV.sTyp = dr["sTyp"].ToString().Trim();
					oV.sValue = dr["sValue"].ToString().Trim();
					alReturn.Add(oV);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// For each concerned object of a follow-up, builds a cObjekt with key, display name and
		/// communication entries; this costs three queries per link and returns the result
		/// unsorted.
		/// </summary>
		public static ArrayList get_Wiedervorlagen_Betrifft_Verb(string sObjekt)
		{
			ArrayList alReturn = new ArrayList();
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			string sqlStr = "SELECT sBEObjekt FROM st_wiedervorlage_be WHERE sObjekt = '"+Sql_Text(sObjekt)+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sBE = dr["sBEObjekt"].ToString().Trim();
					cObjekt oObjekt = new cObjekt();
					oObjekt.sObjekt = sBE;
					oObjekt.sName = get_ObjektName(sBE);
					oObjekt.alKom = get_Objekt_KommDaten(sBE);
					alReturn.Add(oObjekt);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Finds the object that owns an address, or returns an empty string; if the address is
		/// stored for several objects, the last row read wins.
		/// </summary>
		public static string get_Objekt_Email(string sEmail)
		{
			string sReturn = "";
			string sqlStr = "SELECT sObjekt FROM st_email WHERE sEmail = '"+Sql_Text(sEmail)+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					sReturn = dr["sObjekt"].ToString().Trim();
				}
			}
			return sReturn;
		}
		/// <summary>
		/// Stores a mail account of the signed-in user, first deleting any account of the same
		/// name, so saving under an existing name replaces it.
		/// </summary>
		public static void Insert_Konto(int iTyp,string sName,string sAdresse,string sBenutzer, string sKennwort, string sSendeName,
			string sPop, int iPopPort, string sSmtp,int iSmtpPort,int iAuth)
		{
			Delete_Konto(sName);
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",wMain.oUser.sObjekt));
			alCols.Add(new cDbClass("iTyp",iTyp));
			alCols.Add(new cDbClass("sName",sName));
			alCols.Add(new cDbClass("sAdresse",sAdresse));
			alCols.Add(new cDbClass("sBenutzer",sBenutzer));
			alCols.Add(new cDbClass("sKennwort",sKennwort));
			alCols.Add(new cDbClass("sSendeName",sSendeName));
			alCols.Add(new cDbClass("sPop",sPop));
			alCols.Add(new cDbClass("iPopPort",iPopPort));
			alCols.Add(new cDbClass("sSmtp",sSmtp));
			alCols.Add(new cDbClass("iSmtpPort",iSmtpPort));
			alCols.Add(new cDbClass("iAuth",iAuth));
			wMain.oDbC.Do_Sql("INSERT INTO st_emails_konten (sObjekt, iTyp, sName, sAdresse, sBenutzer, sKennwort, sSendeName, sPop, iPopPort, sSmtp, iSmtpPort, iAuth) VALUES (?,?,?,?,?,?,?,?,?,?,?,?)",alCols);
		}
		public static void Delete_Konto(string sName)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",wMain.oUser.sObjekt));
			alCols.Add(new cDbClass("sName",sName));
			wMain.oDbC.Do_Sql("DELETE FROM st_emails_konten WHERE sObjekt = ? AND sName = ?",alCols);
		}
		/// <summary>
		/// Lists all mail accounts of the signed-in user; the three integer columns must come back
		/// as Int32 for the casts to succeed.
		/// </summary>
		public static ArrayList get_Email_Konten()
		{
			ArrayList alReturn = new ArrayList();
			string sqlStr = "SELECT * FROM st_emails_konten WHERE sObjekt = '"+wMain.oUser.sObjekt+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cKonto oK = new cKonto();
					oK.iTyp = (int)dr["iTyp"];
					oK.sName = dr["sName"].ToString().Trim();
					oK.sAdresse = dr["sAdresse"].ToString().Trim();
					oK.sBenutzer = dr["sBenutzer"].ToString().Trim();
					oK.sKennwort = dr["sKennwort"].ToString().Trim();
					oK.sSendeName = dr["sSendeName"].ToString().Trim();
					oK.sPop = dr["sPop"].ToString().Trim();
					oK.iPopPort = (int)dr["iPopPort"];
					oK.sSmtp = dr["sSmtp"].ToString().Trim();
					oK.iSmtpPort = (int)dr["iSmtpPort"];
					oK.iAuth = (int)dr["iAuth"];
					alReturn.Add(oK);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Makes one account the only one with iTyp 2 among the user's accounts: the first
		/// statement turns every iTyp 2 into 1, then the second, whose list has the name appended,
		/// sets the named account to 2.
		/// </summary>
		public static void Update_Konto_Typ(string sName)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekte",wMain.oUser.sObjekt));
			wMain.oDbC.Do_Sql("UPDATE st_emails_konten SET iTyp = 1 WHERE sObjekt = ? AND iTyp = 2",alCols);
			alCols.Add(new cDbClass("sName",sName));
			wMain.oDbC.Do_Sql("UPDATE st_emails_konten SET iTyp = 2 WHERE sObjekt = ? AND sName = ?",alCols);
		}
		/// <summary>
		/// Sets iSendeStatus of a message; get_Emails reports this value in iStatus.
		/// </summary>
		public static void Update_Email_Status(string sObjekt, int iStatus)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("iSendeStatus",iStatus));
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("UPDATE st_emails SET iSendeStatus = ? WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Inserts a message with iSendeStatus 0. Only when lSendeZeit is positive are biSDatum and
		/// biEDatum written; otherwise both columns are left out, lEmpfZeit is ignored, and readers
		/// later meet DBNull there, which is why they wrap those casts in try.
		/// </summary>
		public static void Insert_Email(string sObjekt, long lSendeZeit, long lEmpfZeit, string sBObjekt, string sTitel, string sInhalt,
			int iAttach, string sHTML, int iStatus, int iTreeId, string sFach, string sMailFrom)
		{
			if(lSendeZeit>0)
			{
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("sObjekt",sObjekt));
				alCols.Add(new cDbClass("biSDatum",lSendeZeit));
				alCols.Add(new cDbClass("biEDatum",lEmpfZeit));
				alCols.Add(new cDbClass("sBObjekt",sBObjekt));
				alCols.Add(new cDbClass("sTitel",sTitel));
				alCols.Add(new cDbClass("sInhalt",sInhalt));
				alCols.Add(new cDbClass("iAttach",iAttach));
				alCols.Add(new cDbClass("sHTML",sHTML));
				alCols.Add(new cDbClass("iStatus",iStatus));
				alCols.Add(new cDbClass("iTreeId",iTreeId));
				alCols.Add(new cDbClass("sSendeFach",sFach));
				alCols.Add(new cDbClass("iSendeStatus",0));
				alCols.Add(new cDbClass("sMailFrom",sMailFrom));
				wMain.oDbC.Do_Sql("INSERT INTO st_emails (sObjekt, biSDatum, biEDatum, sBObjekt, " +
					"sTitel, sInhalt, iAttach, sHTML, iStatus, iTreeId, sSendeFach, iSendeStatus, sMailFrom) "+
					"VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?)",alCols);
			}
			else
			{
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("sObjekt",sObjekt));
				alCols.Add(new cDbClass("sBObjekt",sBObjekt));
				alCols.Add(new cDbClass("sTitel",sTitel));
				alCols.Add(new cDbClass("sInhalt",sInhalt));
				alCols.Add(new cDbClass("iAttach",iAttach));
				alCols.Add(new cDbClass("sHTML",sHTML));
				alCols.Add(new cDbClass("iStatus",iStatus));
				alCols.Add(new cDbClass("iTreeId",iTreeId));
				alCols.Add(new cDbClass("sSendeFach",sFach));
				alCols.Add(new cDbClass("iSendeStatus",0));
				alCols.Add(new cDbClass("sMailFrom",sMailFrom));
				wMain.oDbC.Do_Sql("INSERT INTO st_emails (sObjekt, sBObjekt, " +
					"sTitel, sInhalt, iAttach, sHTML, iStatus, iTreeId, sSendeFach, iSendeStatus, sMailFrom) "+
					"VALUES (?,?,?,?,?,?,?,?,?,?,?)",alCols);
			}
		}
		/// <summary>
		/// Deletes only the message row; Delete_Emails_Full and Delete_Emails_FullRaw also remove
		/// recipients and attachments.
		/// </summary>
		public static void Delete_Emails(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_emails WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Appends the messages linked to an object through st_emails_user.sKObjekt to the caller's
		/// list as cHistory entries, with type 5 when the link status is 3 and 6 otherwise. When
		/// get_Emails_History finds no message it returns null, the iTyp assignment throws, and the
		/// catch skips that link.
		/// </summary>
		public static ArrayList get_Emails(string sObjekt,ArrayList al)
		{
			string sqlStr = "SELECT sObjekt, iStatus FROM st_emails_user WHERE sKObjekt = '"+Sql_Text(sObjekt)+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					string sRet = dr["sObjekt"].ToString().Trim();
					int iStatus = (int)dr["iStatus"];
					try
					{
						cHistory o = get_Emails_History(sRet);
						if(iStatus==3)
						{
							o.iTyp = 5;
						}
						else
						{
							o.iTyp = 6;
						}
						if(o!=null){al.Add(o);}
					}
					catch(Exception ex)
					{}
				}
			}
			return al;
		}
		/// <summary>
		/// Returns a history entry for one message with its send time and title, or null when no
		/// row exists; a DBNull send time makes the cast throw to the caller.
		/// </summary>
		public static cHistory get_Emails_History(string sObjekt)
		{
			cHistory oReturn = null;
			string sqlStr = "SELECT biSDatum, sTitel FROM st_emails WHERE sObjekt = '"+Sql_Text(sObjekt)+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					DateTime dt = taTimes.get_DateTime(Convert.ToString((long)dr["biSDatum"]));
					string sT = dr["sTitel"].ToString().Trim();
					oReturn = new cHistory(sObjekt,sT,dt);
				}
			}
			return oReturn;
		}
		/// <summary>
		/// Reads one message with its fields except sMailFrom; unlike get_Emails, iStatus keeps the
		/// value of the iStatus column. The two times sit inside a try because messages stored
		/// without a send time hold DBNull there; those fields then keep their defaults.
		/// </summary>
		public static cEmail get_Email_Lonely(string sObjekt)
		{
			cEmail oReturn = new cEmail();
			string sqlStr = "SELECT * FROM st_emails WHERE sObjekt = '"+Sql_Text(sObjekt)+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					oReturn.sObjekt = dr["sObjekt"].ToString().Trim();
					try
					{
						oReturn.sSZeit = Convert.ToString((long)dr["biSDatum"]);
						oReturn.sEZeit = Convert.ToString((long)dr["biEDatum"]);
					}
					catch(Exception e){}
					oReturn.sTitel = dr["sTitel"].ToString().Trim();
					oReturn.sInhalt = dr["sInhalt"].ToString().Trim();
					oReturn.iAttach = (int)dr["iAttach"];
					oReturn.sHTML = dr["sHTML"].ToString().Trim();
					oReturn.iStatus = (int)dr["iStatus"];
					oReturn.iTreeId = (int)dr["iTreeId"];
					oReturn.sSendeFach = dr["sSendeFach"].ToString().Trim();
				}
			}
			return oReturn;
		}
		/// <summary>
		/// Lists messages of one status and folder, newest first, either by message key or, when
		/// sObjekt is blank, for all messages whose sBObjekt is the signed-in user. A null sObjekt
		/// throws NullReferenceException at Trim.
		/// </summary>
		public static ArrayList get_Emails(string sObjekt,int iStatus,int iTreeId)
		{
			ArrayList alReturn = new ArrayList();
			string sqlStr = "";
			if(sObjekt.Trim().Length>0)
			{
				sqlStr = "SELECT * FROM st_emails WHERE sObjekt = '"+Sql_Text(sObjekt)+"' AND iStatus = "+iStatus.ToString()+" AND iTreeId = "+iTreeId.ToString()+" ORDER BY biSDatum DESC";
			}
			else
			{
				sqlStr = "SELECT * FROM st_emails WHERE sBObjekt = '"+wMain.oUser.sObjekt+"' AND iStatus = "+iStatus.ToString()+" AND iTreeId = "+iTreeId.ToString()+" ORDER BY biSDatum DESC";
			}
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cEmail oE = new cEmail();
					oE.sObjekt = dr["sObjekt"].ToString().Trim();
					try
					{
						oE.sSZeit = Convert.ToString((long)dr["biSDatum"]);
						oE.sEZeit = Convert.ToString((long)dr["biEDatum"]);
					}
					catch(Exception e){}
					oE.sTitel = dr["sTitel"].ToString().Trim();
					oE.sInhalt = dr["sInhalt"].ToString().Trim();
					oE.iAttach = (int)dr["iAttach"];
					oE.sHTML = dr["sHTML"].ToString().Trim();
					oE.iStatus = (int)dr["iStatus"];
					oE.iTreeId = (int)dr["iTreeId"];
					oE.sSendeFach = dr["sSendeFach"].ToString().Trim();
					oE.sMailFrom = dr["sMailFrom"].ToString().Trim();
					// iStatus is overwritten with iSendeStatus when that column casts to int, and
					// set to 1 otherwise, so callers receive the send status here and not the
					// folder status used in the filter.
					try
					{
						oE.iStatus = (int)dr["iSendeStatus"];
					}
					catch(Exception ex)
					{
						oE.iStatus = 1;
					}
					alReturn.Add(oE);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Same as the overload above with an extra filter on sSendeFach, but sorted oldest first
		/// and without sMailFrom.
		/// </summary>
		public static ArrayList get_Emails(string sObjekt,int iStatus,int iTreeId,string sFach)
		{
			ArrayList alReturn = new ArrayList();
			string sqlStr = "";
			if(sObjekt.Trim().Length>0)
			{
				sqlStr = "SELECT * FROM st_emails WHERE sObjekt = '"+Sql_Text(sObjekt)+"' AND iStatus = "+iStatus.ToString()+" AND iTreeId = "+iTreeId.ToString()+" AND sSendeFach = '"+Sql_Text(sFach)+"' ORDER BY biSDatum";
			}
			else
			{
				sqlStr = "SELECT * FROM st_emails WHERE sBObjekt = '"+wMain.oUser.sObjekt+"' AND iStatus = "+iStatus.ToString()+" AND iTreeId = "+iTreeId.ToString()+" AND sSendeFach = '"+Sql_Text(sFach)+"' ORDER BY biSDatum";
			}
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cEmail oE = new cEmail();
					oE.sObjekt = dr["sObjekt"].ToString().Trim();
					try
					{
						oE.sSZeit = Convert.ToString((long)dr["biSDatum"]);
						oE.sEZeit = Convert.ToString((long)dr["biEDatum"]);
					}
					catch(Exception e){}
					oE.sTitel = dr["sTitel"].ToString().Trim();
					oE.sInhalt = dr["sInhalt"].ToString().Trim();
					oE.iAttach = (int)dr["iAttach"];
					oE.sHTML = dr["sHTML"].ToString().Trim();
					oE.iStatus = (int)dr["iStatus"];
					oE.iTreeId = (int)dr["iTreeId"];
					oE.sSendeFach = dr["sSendeFach"].ToString().Trim();
					try
					{
						oE.iStatus = (int)dr["iSendeStatus"];
					}
					catch(Exception ex)
					{
						oE.iStatus = 1;
					}
					alReturn.Add(oE);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Adds a recipient or sender row for a message; the address goes into column sEmail and
		/// the linked object into sKObjekt, which get_Emails(sObjekt, al) searches.
		/// </summary>
		public static void Insert_Email_User(string sObjekt,int iStatus,int iSEStatus,string sName,string sAdresse,string sKObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("iStatus",iStatus));
			alCols.Add(new cDbClass("iSEStatus",iSEStatus));
			alCols.Add(new cDbClass("sName",sName));
			alCols.Add(new cDbClass("sEmail",sAdresse));
			alCols.Add(new cDbClass("sKObjekt",sKObjekt));
			wMain.oDbC.Do_Sql("INSERT INTO st_emails_user (sObjekt, iStatus, iSEStatus, sName, sEmail, sKObjekt) VALUES (?,?,?,?,?,?)",alCols);
		}
		public static void Delete_Email_User(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_emails_user WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Returns a message's address rows of one status as cEAdresse items, whose sObjekt holds
		/// the linked object sKObjekt rather than the message key.
		/// </summary>
		public static ArrayList get_Email_User(string sObjekt, int iStatus)
		{
			ArrayList alReturn = new ArrayList();
			string sqlStr = "SELECT * FROM st_emails_user WHERE sObjekt = '"+Sql_Text(sObjekt)+"' AND iStatus = "+iStatus.ToString();
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cEAdresse o = new cEAdresse();
					o.sName = dr["sName"].ToString().Trim();
					o.sAdresse = dr["sEmail"].ToString().Trim();
					o.sObjekt = dr["sKObjekt"].ToString().Trim();
					alReturn.Add(o);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Reads the signed-in user's stored folder tree of one type, with node counter and
		/// serialized bytes; the last row wins, and with no row a new cTree is returned.
		/// </summary>
		public static cTree get_Emails_Trees(int iTyp)
		{
			cTree oTree = new cTree();
			string sqlStr = "SELECT * FROM st_emails_trees WHERE sObjekt = '"+wMain.oUser.sObjekt+"' AND iTyp = "+iTyp.ToString();
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					oTree.iTreeNodes = (int)dr["iTreeNode"];
					oTree.bufTree = (byte[])dr["imgTree"];
				}
			}
			return oTree;
		}
		/// <summary>
		/// Replaces the user's stored tree of one type: the old row is deleted, then the new bytes
		/// and node counter are inserted.
		/// </summary>
		public static void Insert_Emails_Trees(int iTyp, byte[] buffer, int iCounter)
		{
			Delete_Emails_Trees(iTyp);
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",wMain.oUser.sObjekt));
			alCols.Add(new cDbClass("iTyp",iTyp));
			alCols.Add(new cDbClass("iTreeNode",iCounter));
			alCols.Add(new cDbClass("imgTree",buffer));

			wMain.oDbC.Do_Sql("INSERT INTO st_emails_trees (sObjekt, iTyp, iTreeNode, imgTree) VALUES (?,?,?,?)",alCols);
		}
		public static void Delete_Emails_Trees(int iTyp)
		{			
			
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",wMain.oUser.sObjekt));
			alCols.Add(new cDbClass("iTyp",iTyp));
			string sqlStr = "DELETE FROM st_emails_trees WHERE sObjekt = ? AND iTyp = ?";
			wMain.oDbC.Do_Sql(sqlStr,alCols);
		}
		/// <summary>
		/// Removes an owner's attachments completely: each referenced file's bytes and descriptions
		/// are deleted through Delete_File, then any description rows still tied to the owner are
		/// removed.
		/// </summary>
		public static void Delete_Attach(string sObjekt)
		{
			ArrayList alCols = tdFunction.get_File_Desc_Owner(sObjekt);
			foreach(cFile oZ in alCols)
			{
				Delete_File(oZ.sObjekt);
			}
			alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			string sqlStr = "DELETE FROM st_files_desc WHERE sObjekt = ?";
			wMain.oDbC.Do_Sql(sqlStr,alCols);
		}
		/// <summary>
		/// Removes only the owner's description rows; the file bytes in st_files stay in place.
		/// </summary>
		public static void Delete_Attach_Raw(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			string sqlStr = "DELETE FROM st_files_desc WHERE sObjekt = ?";
			wMain.oDbC.Do_Sql(sqlStr,alCols);
		}
		/// <summary>
		/// Deletes the message, its address rows and only the attachment descriptions, leaving the
		/// attachment bytes stored.
		/// </summary>
		public static void Delete_Emails_FullRaw(string sObjekt)
		{
			Delete_Emails(sObjekt);
			Delete_Email_User(sObjekt);
			Delete_Attach_Raw(sObjekt);
		}
		/// <summary>
		/// Deletes the message, its address rows and its attachments including their stored bytes.
		/// </summary>
		public static void Delete_Emails_Full(string sObjekt)
		{
			Delete_Emails(sObjekt);
			Delete_Email_User(sObjekt);
			Delete_Attach(sObjekt);
		}
		/// <summary>
		/// Marks a message with iStatus 2 and sets both of its times to the present via
		/// taSmall.TransDate_to_JJJJMMTTHHMM.
		/// </summary>
		public static void Update_Emails_Send(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("biSDatum",taSmall.TransDate_to_JJJJMMTTHHMM(DateTime.Now)));
			alCols.Add(new cDbClass("biEDatum",taSmall.TransDate_to_JJJJMMTTHHMM(DateTime.Now)));
			alCols.Add(new cDbClass("iStatus",2));
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("UPDATE st_emails SET biSDatum = ?, biEDatum = ?, iStatus = ? WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Moves a message to another folder; sKey must parse as an integer, or Convert.ToInt32
		/// throws FormatException.
		/// </summary>
		public static void Update_Email_Tree(string sKey,string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("iTreeId",Convert.ToInt32(sKey)));
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("UPDATE st_emails SET iTreeId = ? WHERE sObjekt = ?",alCols);
		}
		/// <summary>
		/// Returns the sForm value of an object's fa_detail row, or an empty string when the object
		/// has none.
		/// </summary>
		public static string get_Firmen_Form(string sObjekt)
		{
			string sReturn = "";
			string sqlStr = "SELECT sForm FROM st_objekt_fa_detail WHERE sObjekt = '"+Sql_Text(sObjekt)+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					sReturn = dr["sForm"].ToString().Trim();
				}
			}
			return sReturn;
		}
		/// <summary>
		/// Registers a named program path for the signed-in user on this installation, replacing an
		/// entry of the same name.
		/// </summary>
		public static void Insert_Anwendung(string sName, string sPfad)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",wMain.oUser.sObjekt));
			string sSerial = "";
			// A serial of exactly 19 characters identifies the installation; any other value falls
			// back to the machine name, and get_Anwendungen applies the same rule so both read the
			// same key.
			if(wMain.sSerial.Length == 19){sSerial = wMain.sSerial;}
			else{sSerial = System.Environment.MachineName;}
			alCols.Add(new cDbClass("sSerial",sSerial));
			alCols.Add(new cDbClass("sName",sName));
			alCols.Add(new cDbClass("sPfad",sPfad));
			// The delete matches user and name only, so an entry of the same name registered under
			// another serial is removed as well.
			Delete_Anwendung(sName);
			wMain.oDbC.Do_Sql("INSERT INTO st_anwendung (sObjekt, sSerial, sName, sPfad) VALUES (?,?,?,?)",alCols);
		}
		public static void Delete_Anwendung(string sName)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",wMain.oUser.sObjekt));
			alCols.Add(new cDbClass("sName",sName));
			wMain.oDbC.Do_Sql("DELETE FROM st_anwendung WHERE sObjekt = ? AND sName = ?",alCols);
		}
		/// <summary>
		/// Lists the program paths registered for the signed-in user under this installation's key.
		/// </summary>
		public static ArrayList get_Anwendungen()
		{
			string sSerial = "";
			if(wMain.sSerial.Length == 19){sSerial = wMain.sSerial;}
			else{sSerial = System.Environment.MachineName;}
			ArrayList alReturn = new ArrayList();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_anwendung WHERE sObjekt = '"+wMain.oUser.sObjekt+"' AND sSerial = '"+Sql_Text(sSerial)+"'");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cAnwendung o = new cAnwendung();
					o.sName = dr["sName"].ToString().Trim();
					o.sPfad = dr["sPfad"].ToString().Trim();
					alReturn.Add(o);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Adds one worked-time row for a day; rows are identified by object, date, start and end,
		/// which is the key Delete_ZeitErfassung uses.
		/// </summary>
		public static void Insert_ZeitErfassung(string sObjekt,string sDatum,string sVon,string sBis,string sPause,string sDiffZeit)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sDatum",sDatum));
			alCols.Add(new cDbClass("sVon",sVon));
			alCols.Add(new cDbClass("sBis",sBis));
			alCols.Add(new cDbClass("sPause",sPause));
			alCols.Add(new cDbClass("sDiffZeit",sDiffZeit));
			wMain.oDbC.Do_Sql("INSERT INTO st_objekt_zeit (sObjekt, sDatum, sVon, sBis, sPause, sDiffZeit) VALUES (?,?,?,?,?,?)",alCols);
		}
		public static void Delete_ZeitErfassung(string sObjekt,string sDatum,string sVon, string sBis)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sDatum",sDatum));
			alCols.Add(new cDbClass("sVon",sVon));
			alCols.Add(new cDbClass("sBis",sBis));
			wMain.oDbC.Do_Sql("DELETE FROM st_objekt_zeit WHERE sObjekt = ? AND sDatum = ? AND sVon = ? AND sBis = ?",alCols);
		}
		/// <summary>
		/// Stores a month summary keyed by the first six characters of sDatum; a shorter sDatum
		/// makes Substring throw ArgumentOutOfRangeException.
		/// </summary>
		public static void Insert_ZeitMonat(string sObjekt,string sDatum,string sZeit,string sVorgabe,int iUrlaub)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sDatum",sDatum.Substring(0,6)));
			alCols.Add(new cDbClass("sZeit",sZeit));
			alCols.Add(new cDbClass("sVorgabe",sVorgabe));
			alCols.Add(new cDbClass("iUrlaub",iUrlaub));
			wMain.oDbC.Do_Sql("INSERT INTO st_objekt_zeitmonat (sObjekt, sDatum, sZeit, sVorgabe, iUrlaub) VALUES (?,?,?,?,?)",alCols);
		}
		/// <summary>
		/// Deletes a month summary; dates shorter than six characters are ignored rather than
		/// throwing, unlike Insert_ZeitMonat.
		/// </summary>
		public static void Delete_ZeitMonat(string sObjekt,string sDatum)
		{
			if(sDatum.Length>5)
			{
				ArrayList alCols = new ArrayList();
				alCols.Add(new cDbClass("sObjekt",sObjekt));
				alCols.Add(new cDbClass("sDatum",sDatum.Substring(0,6)));
				wMain.oDbC.Do_Sql("DELETE FROM st_objekt_zeitmonat WHERE sObjekt = ? AND sDatum = ?",alCols);
			}
		}
		/// <summary>
		/// Returns the daily time rows of the month given by the first six characters of sDatum via
		/// a prefix match: sDatum 12345678 gives LIKE '123456%'. Rows come ordered by date and
		/// start, and 0000 is appended to each date before conversion to DateTime.
		/// </summary>
		public static ArrayList get_Objekt_ZeitMonat(string sObjekt,string sDatum)
		{
			string sSDatum = sDatum.Substring(0,6);
			ArrayList alReturn = new ArrayList();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_objekt_zeit WHERE sObjekt = '"+Sql_Text(sObjekt)+
				"' AND sDatum LIKE '"+Sql_Text(sSDatum)+"%' ORDER BY sDatum, sVon");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cStdTag o = new cStdTag();
					o.dtDatum = taTimes.get_DateTime(dr["sDatum"].ToString().Trim()+"0000");
					o.sVon = dr["sVon"].ToString().Trim();
					o.sBis = dr["sBis"].ToString().Trim();
					o.sPause = dr["sPause"].ToString().Trim();
					o.sGZeit = dr["sDiffZeit"].ToString().Trim();
					alReturn.Add(o);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Reads the month summary for the first six characters of sDatum, or an unfilled cStdMonat
		/// when there is none.
		/// </summary>
		public static cStdMonat get_Objekt_Monat(string sObjekt,string sDatum)
		{
			string sSDatum = sDatum.Substring(0,6);
			cStdMonat oReturn = new cStdMonat();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_objekt_zeitmonat WHERE sObjekt = '"+Sql_Text(sObjekt)+
				"' AND sDatum = '"+Sql_Text(sSDatum)+"' ORDER BY sDatum DESC");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					oReturn.sDatum = dr["sDatum"].ToString().Trim();
					oReturn.sZeit = dr["sZeit"].ToString().Trim();
					oReturn.sVorgabe = dr["sVorgabe"].ToString().Trim();
					oReturn.iUrlaub = (int)dr["iUrlaub"];
				}
			}
			return oReturn;
		}
		/// <summary>
		/// Returns all month summaries of an object, oldest first as sorted by sDatum.
		/// </summary>
		public static ArrayList get_Objekt_Monate(string sObjekt)
		{
			ArrayList alReturn = new ArrayList();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_objekt_zeitmonat WHERE sObjekt = '"+Sql_Text(sObjekt)+
				"' ORDER BY sDatum");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cStdMonat oMonat = new cStdMonat();
					oMonat.sDatum = dr["sDatum"].ToString().Trim();
					oMonat.sZeit = dr["sZeit"].ToString().Trim();
					oMonat.sVorgabe = dr["sVorgabe"].ToString().Trim();
					oMonat.iUrlaub = (int)dr["iUrlaub"];
					alReturn.Add(oMonat);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Recomputes a month's total from its daily rows and rewrites the summary, keeping the
		/// stored iUrlaub and taking sVorgabe from the caller.
		/// </summary>
		public static void Update_ZeitMonat(string sObjekt,string sDatum,string sVorgabe)
		{
			ArrayList alTage = get_Objekt_ZeitMonat(sObjekt,sDatum);
			int iHours = 0;
			int iMinuts = 0;
			foreach(cStdTag o in alTage)
			{
				iHours += o.iGesamtStd;
				iMinuts += o.iGesamtMin;
			}
			// TimeSpan carries surplus minutes into hours. Example: 3 hours and 150 minutes give
			// 330 total minutes, hence 5 hours and 30 minutes, stored as 5 followed by 30 padded
			// by AddZero, i.e. 530.
			TimeSpan ts = new TimeSpan(iHours,iMinuts,0);
			iMinuts = Convert.ToInt32(ts.TotalMinutes) % 60;
			iHours = Convert.ToInt32(ts.TotalMinutes) / 60;
			{
				// The current summary is read before the delete so its iUrlaub survives; without
				// an existing row, the default of a new cStdMonat is written.
				cStdMonat oMonat = get_Objekt_Monat(sObjekt,sDatum);
				oMonat.sZeit = iHours.ToString()+taSmall.AddZero(iMinuts.ToString(),2);
				Delete_ZeitMonat(sObjekt,sDatum);
				Insert_ZeitMonat(sObjekt,sDatum,oMonat.sZeit,sVorgabe,oMonat.iUrlaub);
			}
		}
		/// <summary>
		/// Stores a vacation kind as a row in st_defaults with both sValue and iValue, which
		/// get_DefaultsUrlaub reads back.
		/// </summary>
		public static void Insert_DefaultsUrlaub(string sObjekt,int iId,string sValue, int iValue)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("iId",iId));
			alCols.Add(new cDbClass("sValue",sValue));
			alCols.Add(new cDbClass("iValue",iValue));
			wMain.oDbC.Do_Sql("INSERT INTO st_defaults (sObjekt, iId, sValue, iValue) VALUES (?,?,?,?)",alCols);
		}
		/// <summary>
		/// Removes vacation kinds by text only, whatever their iId.
		/// </summary>
		public static void Delete_DefaultsUrlaub(string sObjekt,string sValue)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sValue",sValue));
			wMain.oDbC.Do_Sql("DELETE FROM st_defaults WHERE sObjekt = ? AND sValue = ?",alCols);
		}
		/// <summary>
		/// Refills a ComboBox with cUrlaub items from every st_defaults row of the object, sorted
		/// by text, and returns the same instance. Each row needs an integer iValue, or the cast
		/// throws; rows written by the string overload of Insert_Defaults do not have one.
		/// </summary>
		public static ComboBox get_DefaultsUrlaub(ComboBox cb,string sObjekt)
		{
			cb.Items.Clear();
			ArrayList alCols = new ArrayList();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_defaults WHERE sObjekt = '"+Sql_Text(sObjekt)+"' ORDER BY sValue");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cUrlaub oDef = new cUrlaub();
					oDef.sText = dr["sValue"].ToString().Trim();
					oDef.iBerechnung = (int)dr["iValue"];
					cb.Items.Add(oDef);
				}
			}
			return cb;
		}
		/// <summary>
		/// Adds a vacation entry; start and end are stored as strings and, together with sObjekt,
		/// form the key that Delete_Objekt_Urlaub matches.
		/// </summary>
		public static void Insert_Objekt_Urlaub(string sObjekt, string sVon, string sBis, int iVon, int iBis, string sText, string sTage, int iBerechnung)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("dtVon",sVon));
			alCols.Add(new cDbClass("dtBis",sBis));
			alCols.Add(new cDbClass("iVon",iVon));
			alCols.Add(new cDbClass("iBis",iBis));
			alCols.Add(new cDbClass("sText",sText));
			alCols.Add(new cDbClass("sTage",sTage));
			alCols.Add(new cDbClass("iBerechnung",iBerechnung));
			wMain.oDbC.Do_Sql("INSERT INTO st_objekt_urlaub (sObjekt, dtVon, dtBis, iVon, iBis, sText, sTage, iBerechnung) "+
				"VALUES (?,?,?,?,?,?,?,?)",alCols);
		}
		public static void Delete_Objekt_Urlaub(string sObjekt, string sVon, string sBis)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("dtVon",sVon));
			alCols.Add(new cDbClass("dtBis",sBis));
			wMain.oDbC.Do_Sql("DELETE FROM st_objekt_urlaub WHERE sObjekt = ? AND dtVon = ? AND dtBis = ?",alCols);
		}
		/// <summary>
		/// Returns an object's vacation entries, latest start first as sorted by the dtVon text.
		/// </summary>
		public static ArrayList get_Objekt_Urlaub(string sObjekt)
		{
			ArrayList alReturn = new ArrayList();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_objekt_urlaub WHERE sObjekt = '"+Sql_Text(sObjekt)+"' ORDER BY dtVon DESC");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cUrlaub oUrlaub = new cUrlaub();
					oUrlaub.dtVon = dr["dtVon"].ToString().Trim();
					oUrlaub.dtBis = dr["dtBis"].ToString().Trim();
					oUrlaub.iVon = (int)dr["iVon"];
					oUrlaub.iBis = (int)dr["iBis"];
					oUrlaub.sText = dr["sText"].ToString().Trim();
					// sTage is parsed with the current culture, so the decimal separator stored
					// must match it, or Convert.ToDecimal throws FormatException.
					oUrlaub.decTage = System.Convert.ToDecimal(dr["sTage"].ToString().Trim());
					oUrlaub.iBerechnung = (int)dr["iBerechnung"];
					alReturn.Add(oUrlaub);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Returns the fields of one form ordered by iPos, each naming the table and column whose
		/// value get_SpaltenWertString can fetch.
		/// </summary>
		public static ArrayList get_Formular_Felder(string sObjekt)
		{
			ArrayList alReturn = new ArrayList();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_formular_felder WHERE sObjekt = '"+Sql_Text(sObjekt)+"' ORDER BY iPos");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cFormular oFF = new cFormular();
					oFF.sGruppe = dr["sGruppe"].ToString().Trim();
					oFF.sVariable = dr["sVariable"].ToString().Trim();
					oFF.iPos = (int)dr["iPos"];
					oFF.sDBTabelle = dr["sTabelle"].ToString().Trim();
					oFF.sDBSpalte = dr["sSpalte"].ToString().Trim();
					oFF.sName = dr["sName"].ToString().Trim();
					alReturn.Add(oFF);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Lists all forms by name; each author name costs one extra get_ObjektName query.
		/// </summary>
		public static ArrayList get_Formulare()
		{
			ArrayList alReturn = new ArrayList();
			DataSet ds = wMain.oDbC.getDataSet("SELECT * FROM st_formular ORDER BY sName");
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					cFile oForm = new cFile();
					oForm.sObjekt = dr["sObjekt"].ToString().Trim();
					oForm.sName = dr["sName"].ToString().Trim();
					oForm.sBeschreibung = dr["sBeschreibung"].ToString().Trim();
					oForm.sAutor = dr["sAutor"].ToString().Trim();
					oForm.sAutorName = get_ObjektName(oForm.sAutor);
					oForm.sDatum = dr["sDatum"].ToString().Trim();
					oForm.sExtension = dr["sFileExt"].ToString().Trim();
					alReturn.Add(oForm);
				}
			}
			return alReturn;
		}
		/// <summary>
		/// Deletes the form header only; Delete_Formular_Felder removes its fields separately.
		/// </summary>
		public static void Delete_Formular(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_formular WHERE sObjekt = ?",alCols);
		}
		public static void Delete_Formular_Felder(string sObjekt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			wMain.oDbC.Do_Sql("DELETE FROM st_formular_felder WHERE sObjekt = ?",alCols);
		}
		public static void Insert_Formular(string sObjekt, string sName, string sBeschreibung, string sAutor, string sDatum, string sExt)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sName",sName));
			alCols.Add(new cDbClass("sBeschreibung",sBeschreibung));
			alCols.Add(new cDbClass("sAutor",sAutor));
			alCols.Add(new cDbClass("sDatum",sDatum));
			alCols.Add(new cDbClass("sFileExt",sExt));
			wMain.oDbC.Do_Sql("INSERT INTO st_formular (sObjekt, sName, sBeschreibung, sAutor, sDatum, sFileExt) VALUES (?,?,?,?,?,?)",alCols);
		}
		/// <summary>
		/// Adds one field to a form; sTabelle and sSpalte must later pass Sql_Name when
		/// get_SpaltenWertString reads them.
		/// </summary>
		public static void Insert_Formular_Felder(string sObjekt, string sGruppe, string sVariable, int iPos, string sTabelle, string sSpalte, string sName)
		{
			ArrayList alCols = new ArrayList();
			alCols.Add(new cDbClass("sObjekt",sObjekt));
			alCols.Add(new cDbClass("sGruppe",sGruppe));
			alCols.Add(new cDbClass("sVariable",sVariable));
			alCols.Add(new cDbClass("iPos",iPos));
			alCols.Add(new cDbClass("sTabelle",sTabelle));
			alCols.Add(new cDbClass("sSpalte",sSpalte));
			alCols.Add(new cDbClass("sName",sName));
			wMain.oDbC.Do_Sql("INSERT INTO st_formular_felder (sObjekt, sGruppe, sVariable, iPos, sTabelle, sSpalte, sName) VALUES (?,?,?,?,?,?,?)",alCols);
		}
		/// <summary>
		/// Reads one column of one row from a table chosen at run time, both names checked by
		/// Sql_Name. The value comes from the last matching row, or an empty string when none
		/// matches.
		/// </summary>
		public static string get_SpaltenWertString(string sObjekt, string sTabelle, string sSpalte)
		{
			string sReturn = "";
			string sqlStr = "SELECT "+Sql_Name(sSpalte)+" FROM "+Sql_Name(sTabelle)+" WHERE sObjekt = '"+Sql_Text(sObjekt)+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					sReturn = dr[sSpalte].ToString().Trim();
				}
			}
			return sReturn;
		}
		/// <summary>
		/// Integer version of the above: -1 when no row matches, and the column must come back as
		/// Int32 for the cast to succeed.
		/// </summary>
		public static int get_SpaltenWertInt(string sObjekt, string sTabelle, string sSpalte)
		{
			int iReturn = -1;
			string sqlStr = "SELECT "+Sql_Name(sSpalte)+" FROM "+Sql_Name(sTabelle)+" WHERE sObjekt = '"+Sql_Text(sObjekt)+"'";
			DataSet ds = wMain.oDbC.getDataSet(sqlStr);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Rows.Count;j++)
				{
					DataRow dr = ds.Tables[i].Rows[j];
					iReturn = (int)dr[sSpalte];
				}
			}
			return iReturn;
		}
		/// <summary>
		/// Translates numeric table and column indexes into names through the connection, then
		/// delegates to the string overload.
		/// </summary>
		public static string get_SpaltenWertString(string sObjekt, int iTabelle, int iSpalte)
		{
			return get_SpaltenWertString(sObjekt,wMain.oDbC.get_DatenbankTabelle(iTabelle),wMain.oDbC.get_DatenbankSpalte(iSpalte));
		}
	}
}
