using System;
using System.Collections;
using System.IO;
using de.obtenix.database;
using de.obtenix.store;
using de.obtenix.tools;
using Xunit;

namespace deobtenix.Tests
{
	/// <summary>
	/// cDbConnectorAsa on the PostgreSQL stand-in of the SQL Anywhere client (stubs/iAnywhere.Data.AsaClient).
	/// </summary>
	[Collection("crm")]
	public class DbConnectorAsaTests
	{
		private readonly CrmFixture _db;

		public DbConnectorAsaTests(CrmFixture db)
		{
			_db = db;
		}

		[Fact]
		public void NewId_CountsUpPerServerAndType()
		{
			string s1 = wMain.oDbC.get_New_ID("0000", (int)taObjekte.eObjektTyp.iText);
			string s2 = wMain.oDbC.get_New_ID("0000", (int)taObjekte.eObjektTyp.iText);

			// UO + 7 hex digits counter + server 1 ("001") + type 8 ("08")
			Assert.Equal(16, s1.Length);
			Assert.EndsWith("00108", s1);
			Assert.StartsWith("0000", s1);
			Assert.Equal(Convert.ToInt32(s1.Substring(4, 7), 16) + 1, Convert.ToInt32(s2.Substring(4, 7), 16));

			// A type with no counter row yet gets one, so it counts up too.
			_db.Exec("DELETE FROM sys_ids WHERE sObjektTyp = ?", "20");
			Assert.NotEqual(wMain.oDbC.get_New_ID("0000", 0x20), wMain.oDbC.get_New_ID("0000", 0x20));
		}

		[Fact]
		public void StoredFile_ComesBackUnchanged()
		{
			string sFile = Path.GetTempFileName();
			byte[] data = { 0, 1, 2, 250, 255, 39, 63 };
			File.WriteAllBytes(sFile, data);

			cFile oFile = tdFunction.Insert_File(sFile);
			string sBack = tdFunction.Write_File(oFile.sObjekt, ".bin");

			Assert.Equal(data, File.ReadAllBytes(sBack));

			// each row of a select holds its own values
			string sZweit = tdFunction.Insert_File(new byte[] { 9 });
			ArrayList alSel = new ArrayList();
			alSel.Add(new cDbClass("imFile", 2, true));
			ArrayList alPara = new ArrayList();
			alPara.Add(new cDbClass("sObjekt", oFile.sObjekt));
			alPara.Add(new cDbClass("sObjekt", sZweit));
			ArrayList alRows = wMain.oDbC.Select_Sql("SELECT imFile FROM st_files WHERE sObjekt IN (?,?) ORDER BY sObjekt", alSel, alPara);
			Assert.Equal(data, ((cDbClass)((ArrayList)alRows[0])[0]).bBuffer);
			Assert.Equal(new byte[] { 9 }, ((cDbClass)((ArrayList)alRows[1])[0]).bBuffer);

			// a file that can't be read is not stored and gets no id
			File.Delete(sFile);
			Assert.Equal("", tdFunction.Insert_File(sFile).sObjekt);
			File.Delete(sBack);
		}
	}
}
