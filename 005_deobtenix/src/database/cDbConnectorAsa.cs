/*
 * Implements the database contract on the iAnywhere ASA client. Every database call except
 * TestDatabase opens its own connection from the shared wMain.oSql connection string and closes or
 * disposes it before returning. Do_Sql and Select_Sql turn cDbClass lists into command parameters
 * by type code, and Select_Sql turns each reader row back into cDbClass objects shaped like its
 * alSel template. get_New_ID keeps a counter per server and object type in sys_ids, under an
 * exclusive table lock inside a transaction. Errors are shown in a message box or swallowed, so
 * callers get 0, an empty set or null, except in get_New_ID, which rethrows.
 */
using System;
using System.Windows.Forms;
using iAnywhere.Data.AsaClient;

namespace de.obtenix.database
{
    public class cDbConnectorAsa : cDbConnector
    {
        public cDbConnectorAsa()
        {
        }

        public override int Do_Sql(string SQL, System.Collections.ArrayList al)
        {
            // Stays 0 if an exception occurs, so a failure also returns 0.
            int z = 0;

            AsaConnection c = new AsaConnection(de.obtenix.store.wMain.oSql.sDatabaseString);

            try
            {
                AsaCommand ac = new AsaCommand(SQL, c);

                // Binds each entry by its type code, in the order of al; entries with other codes
                // are not bound.
                for (int i = 0; i < al.Count; i++)
                {
                    cDbClass o_cDbClass = (cDbClass)al[i];

                    if (o_cDbClass.iTyp == 0)
                    {
                        ac.Parameters.Add(o_cDbClass.sSpalte, o_cDbClass.iInt);
                    }
                    else if (o_cDbClass.iTyp == 1)
                    {
                        ac.Parameters.Add(o_cDbClass.sSpalte, o_cDbClass.sString);
                    }
                    else if (o_cDbClass.iTyp == 2)
                    {
                        // Binary parameter sized to the buffer length, with sSpalte used as both
                        // the parameter name and the source column.
                        ac.Parameters.Add(o_cDbClass.sSpalte, AsaDbType.Binary, o_cDbClass.bBuffer.Length, o_cDbClass.sSpalte).Value = o_cDbClass.bBuffer;
                    }
                    else if (o_cDbClass.iTyp == 3)
                    {
                        ac.Parameters.Add(o_cDbClass.sString, o_cDbClass.lLong);
                    }
                }
                c.Open();

                z = ac.ExecuteNonQuery();

                c.Close();
            }
            catch (Exception e)
            {
                // The error is shown to the user rather than thrown; the Close after the catch
                // runs on both paths.
                MessageBox.Show(e.ToString());
            }
            c.Close();
            return z;
        }
        public override System.Data.DataSet getDataSet(string SQL)
        {
            System.Data.DataSet ds = new System.Data.DataSet();

            AsaConnection c = new AsaConnection(de.obtenix.store.wMain.oSql.sDatabaseString);

            try
            {
                AsaDataAdapter ad = new AsaDataAdapter(SQL, c);

                c.Open();

                // Any failure is swallowed, so the caller gets an empty or partly filled DataSet
                // and never an exception from this block.
                ad.Fill(ds);

                c.Close();
            }
            catch (Exception)
            {
            }

            c.Dispose();

            return ds;
        }
        /// <summary>
        /// Each row gives a list of new cDbClass objects with the columns and types of alSel.
        /// </summary>
        public override System.Collections.ArrayList Select_Sql(string SQL, System.Collections.ArrayList alSel, System.Collections.ArrayList alPara)
        {
            // The outer catch shows a message and returns null; it only sees errors raised outside
            // the inner try, such as building the connection.
            try
            {
                System.Collections.ArrayList alResult = new System.Collections.ArrayList();

                AsaConnection c = new AsaConnection(de.obtenix.store.wMain.oSql.sDatabaseString);

                try
                {
                    AsaCommand ac = new AsaCommand(SQL, c);

                    for (int i = 0; i < alPara.Count; i++)
                    {
                        cDbClass o_cDbClass = (cDbClass)alPara[i];

                        if (o_cDbClass.iTyp == 0)
                        {
                            ac.Parameters.Add(o_cDbClass.sSpalte, o_cDbClass.iInt);
                        }
                        else if (o_cDbClass.iTyp == 1)
                        {
                            ac.Parameters.Add(o_cDbClass.sSpalte, o_cDbClass.sString);
                        }
                        else if (o_cDbClass.iTyp == 2)
                        {
                            ac.Parameters.Add(o_cDbClass.sSpalte, AsaDbType.Binary, o_cDbClass.bBuffer.Length, o_cDbClass.sSpalte).Value = o_cDbClass.bBuffer;
                        }
                    }
                    c.Open();

                    AsaDataReader ar = ac.ExecuteReader();

                    while (ar.Read())
                    {
                        System.Collections.ArrayList al = new System.Collections.ArrayList();

                        // Each row gets fresh cDbClass objects copied from the alSel templates, so
                        // the templates themselves are never written.
                        foreach (cDbClass o_cSel in alSel)
                        {
                            cDbClass o_cDbClass = new cDbClass(o_cSel.sSpalte, o_cSel.iTyp, true);
                            if (o_cDbClass.iTyp == 0)
                            {
                                // Unboxing needs the column to hold an int; a NULL or another type
                                // throws, and the inner catch then returns the rows collected so
                                // far.
                                o_cDbClass.iInt = (int)ar[o_cDbClass.sSpalte];
                            }
                            else if (o_cDbClass.iTyp == 1)
                            {
                                // Strings are returned trimmed of leading and trailing white
                                // space.
                                o_cDbClass.sString = ar[o_cDbClass.sSpalte].ToString().Trim();
                            }
                            else if (o_cDbClass.iTyp == 2)
                            {
                                o_cDbClass.bBuffer = (byte[])ar[o_cDbClass.sSpalte];
                            }
                            al.Add(o_cDbClass);
                        }
                        alResult.Add(al);
                    }
                    c.Close();
                }
                catch (Exception)
                {
                }

                c.Dispose();

                return alResult;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            return null;
        }
        public override string get_New_ID(string UO, int iObjektTyp)
        {
            // The object type and the server number are each turned into text by a helper, with
            // widths 2 and 3 passed in; they key the sys_ids row and form the tail of the returned
            // ID.
            string sObjektTyp = de.obtenix.tools.taSmall.get_AddZero_int_to_Hex(iObjektTyp, 2);
            string sServer = de.obtenix.tools.taSmall.get_AddZero_int_to_Hex(System.Convert.ToInt32(de.obtenix.store.wMain.oSql.hServer), 3);

            // Stays -1 until the counter row is read.
            int iAktId = -1;

            bool bLock = false;

            AsaTransaction t = null;

            AsaConnection c = new AsaConnection(de.obtenix.store.wMain.oSql.sDatabaseString);

            #region Tabelle sperren

            try
            {
                // The exclusive lock is taken inside the transaction, so a concurrent caller waits
                // and no two callers read and increment the same counter.
                string sSQL = "LOCK TABLE sys_ids IN EXCLUSIVE MODE";

                AsaCommand ac = new AsaCommand(sSQL, c);

                c.Open();
                t = c.BeginTransaction();
                ac.Transaction = t;
                ac.ExecuteNonQuery();

                bLock = true;
            }
            catch (Exception)
            {
                // If the lock fails, the connection is closed and the exception passes to the
                // caller.
                c.Close();
                throw;
            }
            #endregion
            #region Eintrag ermitteln und um 1 erhöhen

            if (bLock)
            {
                try
                {
                    string sSQL = "SELECT iAktId, iMaxId FROM sys_ids WHERE sServer = ? AND sObjektTyp = ?";

                    AsaCommand ac = new AsaCommand(sSQL, c);

                    ac.Transaction = t;
                    ac.Parameters.Add("sServer", sServer);
                    ac.Parameters.Add("sObjektTyp", sObjektTyp);

                    AsaDataReader ar = ac.ExecuteReader();

                    while (ar.Read())
                    {
                        iAktId = (int)ar["iAktId"];

                        int iMaxId = (int)ar["iMaxId"];
                    }

                    ar.Close();

                    // A row holding iAktId 41 gives 42, which the UPDATE writes back. With no row,
                    // -1 becomes 0, the UPDATE changes no rows, and the INSERT below creates the
                    // counter at 0.
                    iAktId = iAktId + 1;

                    sSQL = "UPDATE sys_ids SET iAktId = ? WHERE sServer = ? AND sObjektTyp = ?";
                    ac = new AsaCommand(sSQL, c);

                    ac.Transaction = t;
                    ac.Parameters.Add("iAktId", iAktId);
                    ac.Parameters.Add("sServer", sServer);
                    ac.Parameters.Add("sObjektTyp", sObjektTyp);

                    int i = ac.ExecuteNonQuery();

                    // Zero affected rows means no counter exists yet for this server and type
                    // pair.
                    if (i == 0)
                    {
                        sSQL = "INSERT INTO sys_ids (iAktId, iMaxId, sServer, sObjektTyp) VALUES (?, ?, ?, ?)";
                        ac = new AsaCommand(sSQL, c);
                        ac.Transaction = t;
                        ac.Parameters.Add("iAktId", iAktId);
                        ac.Parameters.Add("iMaxId", 0xFFFFFFF);
                        ac.Parameters.Add("sServer", sServer);
                        ac.Parameters.Add("sObjektTyp", sObjektTyp);
                        ac.ExecuteNonQuery();
                    }

                    // Committing ends the transaction and releases the table lock only after the
                    // new value is stored.
                    t.Commit();
                    c.Close();
                }
                catch (Exception)
                {
                    c.Close();
                    throw;
                }
            }
            #endregion

            c.Dispose();

            // The result is UO, then the counter as hex text padded by the helpers to width 7,
            // then the server part, then the type part.
            string s = UO +
                    de.obtenix.tools.taSmall.AddZero(de.obtenix.tools.taSmall.Convert_int_to_hex(iAktId), 7) +
                    sServer +
                    sObjektTyp;

            return s;
        }
        public override bool TestDatabase(tdSql oSql)
        {
            bool bz = false;
            try
            {
                // Uses the given oSql instead of wMain.oSql, so a candidate setting can be checked
                // on its own.
                AsaConnection c = new AsaConnection(oSql.sDatabaseString);

                try
                {
                    c.Open();
                    c.Close();
                    bz = true;
                }
                catch (Exception)
                {
                    // Any failure, including a malformed connection string caught by the outer
                    // block, leaves the result false.
                    c.Close();
                }
                c.Dispose();
            }
            catch (Exception)
            {
            }
            return bz;
        }
        public override string get_DatenbankTabelle(int iDatenbankTabelle)
        {
            // Indexes the fixed table list; for example, 1 gives "st_objekt_pa_detail", and an
            // index outside 0–2 throws.
            return (string)get_allTables()[iDatenbankTabelle];
        }
        public override string get_DatenbankSpalte(int iDatenbankSpalte)
        {
            // Same lookup for column names; for example, 0 gives "iGeschlecht", and valid indexes
            // are 0–5.
            return (string)get_allSpalte()[iDatenbankSpalte];
        }
        public override System.Collections.ArrayList get_allTables()
        {
            // A new list is built on each call; the position of each name is the index the lookup
            // methods expect.
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            
            al.Add("st_objekt");
            al.Add("st_objekt_pa_detail");
            al.Add("st_email");

            return al;
        }
        public override System.Collections.ArrayList get_allSpalte()
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();

            al.Add("iGeschlecht");
            al.Add("sName");
            al.Add("sVorname");
            al.Add("sStrasse");
            al.Add("sHsNr");
            al.Add("sSendeFach");

            return al;
        }
    }
}
