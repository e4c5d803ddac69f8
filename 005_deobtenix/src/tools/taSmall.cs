/*
 * Groups small helpers for the desktop program. They cover sound playback, zero padding and hex
 * conversion, conversions between date/time strings or DateTime values and compact digit forms
 * such as yyyymmdd and hhmm, time-step lists, mail recipient collections, editing of
 * delimiter-separated records, and starting the local database server. FixDatabase and
 * Start_Database share state held in wMain (sDBDir, sDBFile, oSql, alDb, oDbC). FixDatabase points
 * that state at a per-machine database file, saves it and then calls Start_Database, which starts
 * dbsrv9 and polls until a connection succeeds. Several string helpers return an empty or zero
 * default instead of throwing when the input length is wrong.
 */
using System;
using System.Collections.Generic;
using System.Text;

using MineLin.Mail.Message;
using System.Windows.Forms;
using de.obtenix.tools;
using de.obtenix.database;
using de.obtenix.store;

namespace de.obtenix.tools
{
    public class taSmall
    {
        #region APIs
        /// <summary>
        /// The file name is passed as a null-terminated ASCII byte array rather than a .NET string.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("WinMM.dll", EntryPoint = "PlaySound")]
        public static extern bool PlaySound(byte[] wfname, int fuSound);
        #endregion

        #region Sound

        /// <summary>
        /// The flag 0x20000 tells PlaySound that the buffer holds a file name. ASCII encoding turns
        /// path characters outside ASCII into '?'.
        /// </summary>
        public static void Play_Sound(String sFile)
        {
            // SND_FILENAME
            int i1 = 0x20000;
            byte[] bValue = new byte[256];

            // The trailing "\0" ends the name for the native call; this array replaces the
            // 256-byte one allocated above.
            bValue = System.Text.Encoding.ASCII.GetBytes(sFile + "\0");

            // WinMM exists on Windows only; elsewhere the framework's player plays the file
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                new System.Media.SoundPlayer(sFile).Play();
                return;
            }
            PlaySound(bValue, i1);
        }

        #endregion

        #region Convertieren
        /// <summary>
        /// Left-pads with '0' up to anz characters, so ("a", 3) → "00a". Input already at least anz
        /// long is returned unchanged.
        /// </summary>
        public static String AddZero(String wert, int anz)
        {
            anz = anz - wert.Length;
            for (int i = 0; i < anz; i++)
            {
                wert = "0" + wert;
            }
            return wert;
        }
        /// <summary>
        /// Negative numbers make Convert.ToUInt32 throw, which gives "". "{0:x2}" yields lowercase
        /// hex with at least two digits: 10 → "0a", 4096 → "1000".
        /// </summary>
        public static String Convert_int_to_hex(int iValue)
        {
            uint iHex = 0;
            try
            {
                iHex = Convert.ToUInt32(iValue);
            }
            catch (Exception)
            {
                return "";
            }
            return String.Format("{0:x2}", iHex);
        }
        /// <summary>
        /// Parses base 16. Invalid text or a value above uint.MaxValue returns 0, the same result
        /// as a real "0".
        /// </summary>
        public static uint Convert_hex_to_int(String sValue)
        {
            uint iHex = 0;
            try
            {
                iHex = Convert.ToUInt32(sValue, 16);
            }
            catch (Exception)
            {
                return 0;
            }
            return iHex;
        }
        public static String get_AddZero_int_to_Hex(int iValue, int iLaenge)
        {
            // (10, 4) → "000a". A negative value gives "", which AddZero pads to "0000".
            return AddZero(Convert_int_to_hex(iValue), iLaenge);
        }
        /// <summary>
        /// Builds a yyyymmddhhmm string. It needs ToShortDateString to give the 10-character
        /// "dd.mm.yyyy" form and ToShortTimeString the 5-character "hh:mm" form; otherwise the date
        /// part is "" or the time part "0000".
        /// </summary>
        public static String AktDateTime12
        { 
            get
            {                
                return TransDate_to_JJJJMMTT(DateTime.Now.ToShortDateString()) + TransTime_to_HHMM(DateTime.Now.ToShortTimeString());
            }
        }
        /// <summary>
        /// The same moment as a number in the form yyyymmddhhmmss.
        /// </summary>
        public static long AktDateTime14
        {
            get
            {
                return TransDate_to_JJJJMMTTHHMMSS(DateTime.Now);
            }
        }
        /// <summary>
        /// "0930" → "09:30"; any length other than 4 gives "00:00".
        /// </summary>
        public static String TransTime_to_HHSMM(String sValue)
        {            
            if (sValue.Length == 4)
            {
                return sValue.Substring(0, 2) + ":" + sValue.Substring(2, 2);
            }
            return "00:00";
        }
        /// <summary>
        /// The last two characters become the minutes: "930" → "9:30", "1230" → "12:30". Length 0
        /// or 1 gives "0:00", and length 2 leaves the hour empty: "45" → ":45".
        /// </summary>
        public static String TransTime_to_nHSMM(String sValue)
        {            
            if (sValue.Length > 1)
            {
                int i = sValue.Length - 2;
                return sValue.Substring(0, i) + ":" + sValue.Substring(i, 2);
            }
            return "0:00";
        }
        /// <summary>
        /// Accepts only five characters, so "9:05" returns "0000" while "09:05" returns "0905". A
        /// five-character value without ':' throws IndexOutOfRangeException at s[1].
        /// </summary>
        public static String TransTime_to_HHMM(String sValue)
        {         
            if (sValue.Length == 5)
            {
                String[] s;
                s = sValue.Split(':');
                if (s[0].Length == 1)
                {
                    s[0] = "0" + s[0];
                }
                if (s[1].Length == 1)
                {
                    s[1] = "0" + s[1];
                }
                return s[0] + s[1];
            }
            return "0000";
        }
        /// <summary>
        /// Reorders "dd.mm.yyyy" to "yyyymmdd": "01.01.2001" → "20010101". Anything not exactly ten
        /// characters gives "", and a ten-character string without dots throws at s[1].
        /// </summary>
        public static String TransDate_to_JJJJMMTT(String sValue)
        {            
            if (sValue.Length != 10)
            {                
                return "";
            }            
            String[] s;
            s = sValue.Split('.');
            if (s[1].Length == 1)
            {
                s[1] = "0" + s[1];
            }
            if (s[0].Length == 1)
            {
                s[0] = "0" + s[0];
            }
            if (s[2].Length == 2)
            {
                s[2] = "20" + s[2];
            }
            return s[2] + s[1] + s[0];
        }
        /// <summary>
        /// The year is not padded, so only four-digit years give 14 digits. Because the result is a
        /// number in year-to-second order, comparing two results compares the times.
        /// </summary>
        public static long TransDate_to_JJJJMMTTHHMMSS(DateTime dtValue)
        {            
            String sJahr;
            String sMonat;
            String sTag;
            String sStunde;
            String sMinute;
            String sSekunde;
            
            sJahr = dtValue.Year.ToString();
            sMonat = dtValue.Month.ToString();
            sTag = dtValue.Day.ToString();
            sStunde = dtValue.Hour.ToString();
            sMinute = dtValue.Minute.ToString();
            sSekunde = dtValue.Second.ToString();

            if (sMonat.Length == 1)
            {
                sMonat = "0" + sMonat;
            }
            if (sTag.Length == 1)
            {
                sTag = "0" + sTag;
            }
            if (sStunde.Length == 1)
            {
                sStunde = "0" + sStunde;
            }
            if (sMinute.Length == 1)
            {
                sMinute = "0" + sMinute;
            }
            if (sSekunde.Length == 1)
            {
                sSekunde = "0" + sSekunde;
            }
            return Convert.ToInt64(sJahr + sMonat + sTag + sStunde + sMinute + sSekunde);
        }
        /// <summary>
        /// The 12-digit counterpart without seconds, with the same padding rules.
        /// </summary>
        public static long TransDate_to_JJJJMMTTHHMM(DateTime dtValue)
        {            
            String sJahr;
            String sMonat;
            String sTag;
            String sStunde;
            String sMinute;

            sJahr = dtValue.Year.ToString();
            sMonat = dtValue.Month.ToString();
            sTag = dtValue.Day.ToString();
            sStunde = dtValue.Hour.ToString();
            sMinute = dtValue.Minute.ToString();
            if (sMonat.Length == 1)
            {
                sMonat = "0" + sMonat;
            }
            if (sTag.Length == 1)
            {
                sTag = "0" + sTag;
            }
            if (sStunde.Length == 1)
            {
                sStunde = "0" + sStunde;
            }
            if (sMinute.Length == 1)
            {
                sMinute = "0" + sMinute;
            }
            return Convert.ToInt64(sJahr + sMonat + sTag + sStunde + sMinute);
        }
        /// <summary>
        /// Inverse of TransDate_to_JJJJMMTT: "20010101" → "01.01.2001". Only the first eight
        /// characters are read, so 12- and 14-digit stamps work too; seven or fewer characters give
        /// "".
        /// </summary>
        public static String TransDate_to_TTPMMPJJJJ(String sValue)
        {            
            if (sValue.Length > 7)
            {                
                return sValue.Substring(6, 2) + "." + sValue.Substring(4, 2) + "." + sValue.Substring(0, 4);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Integer division drops the remainder before formatting, so "2560" → 2 → "2.00 kb", with
        /// separators from the current culture. Non-numeric sSize throws from Convert.ToInt32,
        /// which sits outside the try.
        /// </summary>
        public static String Convert_FileSize(String sSize)
        {
            int iZahl = Convert.ToInt32(sSize);
            try
            {
                iZahl = iZahl / 1024;
            }
            catch (Exception)
            {
            }
            return iZahl.ToString("#,##0.00 kb");
        }
        #endregion

        #region Dies und Das!
        /// <summary>
        /// iStep is an index into the items of taObjekte.get_ComboTimeStep, not a number of
        /// minutes: 0 → 1, 3 → 10, 8 → 60. Indices outside 0 to 8 throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static int get_TimeStep_in_Minute(int iStep)
        {
            ComboBox cb = taObjekte.get_ComboTimeStep(new ComboBox());
            return ((cTimeStep)cb.Items[iStep]).iValue;
        }
        public static ComboBox get_TimeSteps(ComboBox cb)
        {
            // wMain.oUser.iTimeSteps holds such an index.
            int iSteps = get_TimeStep_in_Minute(wMain.oUser.iTimeSteps);
            cb.Items.Clear();
            DateTime dt = new DateTime(2000, 1, 1, 0, 0, 0);
            // Starts at midnight of a fixed day and stops when the day rolls over. Every step from
            // get_ComboTimeStep is at least one minute, so the loop ends. A 30-minute step gives
            // 48 entries, midnight through 23:30, in the current culture's short time format.
            while (dt.Day < 2)
            {
                cb.Items.Add(dt.ToShortTimeString());
                dt = dt.AddMinutes(iSteps);
            }
            return cb;
        } 
        /// <summary>
        /// Expands "9" to "09:00" and "14" to "14:00", then requires "hh:mm" with hour at most 24
        /// and minute at most 60, so "24:00" and "10:60" pass. A failed check returns ""; non-digit
        /// parts throw FormatException from Convert.ToInt32.
        /// </summary>
        public static String Check_Time(String sTime)
        {
            if (sTime.Length == 1)
            {
                sTime = "0" + sTime + ":00";
            }
            else if (sTime.Length == 2)
            {
                sTime = sTime + ":00";
            }
            if (sTime.Length != 5)
            {
                return "";
            }
            if (sTime.Substring(2, 1) != ":")
            {
                return "";
            }
            if (Convert.ToInt32(sTime.Substring(0, 2)) > 24)
            {
                return "";
            }
            if (Convert.ToInt32(sTime.Substring(3, 2)) > 60)
            {
                return "";
            }
            return sTime;
        }
        /// <summary>
        /// The codes 0, 1 and 2 are the values of taObjekte.EMailSend iTO, iCC and iBCC. Their
        /// addresses become To, CC and Bcc recipients, added in that order.
        /// </summary>
        public static RecipientCollection get_Recipients(String sObjekt)
        {
            RecipientCollection oRecV = new RecipientCollection();    
            System.Collections.ArrayList alA = tdFunction.get_Email_User(sObjekt, 0);
            foreach (cEAdresse sA in alA)
            {
                oRecV.Add(sA.sAdresse, sA.sName, RecipientType.To);
            }
            alA = tdFunction.get_Email_User(sObjekt, 1);
            foreach (cEAdresse sA in alA)
            {
                oRecV.Add(sA.sAdresse, sA.sName, RecipientType.CC);
            }
            alA = tdFunction.get_Email_User(sObjekt, 2);
            foreach (cEAdresse sA in alA)
            {
                oRecV.Add(sA.sAdresse, sA.sName, RecipientType.Bcc);
            }
            return oRecV;
        }
        /// <summary>
        /// With bOnly true, the check looks for a running process named "dbsrv9" whatever sPrg is,
        /// and starts nothing if one exists.
        /// </summary>
        public static void StartProgramm(String sPrg, String sPara, Boolean bOnly)
        {
            if (bOnly)
            {
                System.Diagnostics.Process[] pro = System.Diagnostics.Process.GetProcessesByName("dbsrv9");
                if (pro.Length == 0)
                {
                    System.Diagnostics.Process.Start(sPrg, sPara);
                }
            }
            else
            {
                System.Diagnostics.Process.Start(sPrg, sPara);
            }
        }
        /// <summary>
        /// sGesamt is a list of records separated by sDel; each record holds fields, each ended by
        /// sDelBetween. The method finds the first record with any field equal to sSearch and
        /// rebuilds it with field Pos replaced by sAdd. If no record matches, it appends a new one;
        /// any exception returns "".
        /// </summary>
        public static String Add_Piece(String sGesamt, String sSearch, String sAdd, char sDel, char sDelBetween, int Pos)
        {
            try
            {
                String[] sGes;
                sGes = sGesamt.Split(sDel);
                foreach (String Val in sGes)
                {
                    String[] sElem;
                    sElem = Val.Split(sDelBetween);
                    foreach (String sEle in sElem)
                    {
                        if (sEle == sSearch)
                        {
                            String sNeu;
                            sNeu = "";
                            // The loop stops before the last piece, the empty one after the
                            // record's final delimiter. Example: "a;1;|b;2;" with '|' and ';',
                            // search "b", sAdd "5", Pos 1 → "a;1;|b;5;". A Pos at or past that
                            // last piece leaves sAdd out.
                            for (int i = 0; i < sElem.Length - 1; i++)
                            {
                                if (i == Pos)
                                {
                                    sNeu = sNeu + sAdd + sDelBetween;
                                }
                                else
                                {
                                    sNeu = sNeu + sElem[i] + sDelBetween;
                                }
                            }
                            // Replace changes every occurrence of this record's text in sGesamt,
                            // not only the matched record.
                            sGesamt = sGesamt.Replace(Val, sNeu);
                            return sGesamt;
                        }
                    }
                }
                // The new record is sSearch, then empty fields up to Pos, then sAdd: search "c",
                // Pos 2 on "a;1;" → "a;1;|c;;5;". On an empty sGesamt the result starts with sDel.
                String sFill = sSearch + sDelBetween;
                for (int i = 1; i < Pos; i++)
                {
                    sFill = sFill + sDelBetween;
                }
                sGesamt = sGesamt + sDel + sFill + sAdd + sDelBetween;
                return sGesamt;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Adds up field Pos across all records, skipping records where that field is missing or is
        /// not a decimal in the current culture: "a;1;|b;2;" with Pos 1 → 3. Returns 0 when nothing
        /// parses.
        /// </summary>
        public static decimal get_Piece(String sGesamt, char sDel, char sDelBetween, int Pos)
        {
            decimal iRet = 0;
            try
            {
                String[] sGes;
                sGes = sGesamt.Split(sDel);
                foreach (String Val in sGes)
                {
                    String[] sElem;
                    sElem = Val.Split(sDelBetween);

                    try
                    {
                        iRet = iRet + System.Convert.ToDecimal(sElem[Pos]);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            return iRet;

        }
        /// <summary>
        /// Returns field Pos of the first record that has a field equal to sSearch. No match, a
        /// missing field or any exception gives "".
        /// </summary>
        public static String get_Piece(String sGesamt, String sSearch, char sDel, char sDelBetween, int Pos)
        {
            try
            {
                String[] sGes;
                sGes = sGesamt.Split(sDel);
                foreach (String Val in sGes)
                {
                    String[] sElem;
                    sElem = Val.Split(sDelBetween);
                    foreach (String sEle in sElem)
                    {
                        if (sEle == sSearch)
                        {
                            return sElem[Pos];
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }
        /// <summary>
        /// Moves to a database file named after MachineName, copying the current sDBFile to it if
        /// it does not exist yet. It then points sDBFile, oSql and the first alDb entry at that
        /// name, saves the connections through wDatabase and starts the server.
        /// </summary>
        public static Boolean FixDatabase()
        {
            System.IO.FileInfo fi;
            fi = new System.IO.FileInfo(Application.StartupPath + wMain.sDBDir + System.Environment.MachineName + ".db");
            if (!fi.Exists)
            {
                System.IO.FileInfo fiD;
                fiD = new System.IO.FileInfo(Application.StartupPath + wMain.sDBDir + wMain.sDBFile);
                // The copy must run before sDBFile is reassigned, because its source is the old
                // file name; CopyTo throws if that source is missing.
                fiD.CopyTo(Application.StartupPath + wMain.sDBDir + System.Environment.MachineName + ".db");
            }
            wMain.sDBFile = System.Environment.MachineName + ".db";
            wMain.oSql.sDatenbankName = System.Environment.MachineName;
            ((tdSql)wMain.alDb[0]).sDatenbankName = wMain.oSql.sDatenbankName;
            wDatabase wDatabase = new wDatabase();
            wDatabase.Save_Connections();
            wDatabase.Dispose();

            return Start_Database();
        }
        /// <summary>
        /// Starts dbsrv9.exe with the database file path unless a dbsrv9 process already runs, then
        /// polls wMain.oDbC.TestDatabase once a second.
        /// </summary>
        public static Boolean Start_Database()
        {
            StartProgramm(Application.StartupPath + wMain.sDBDir + "dbsrv9.exe", Application.StartupPath + wMain.sDBDir + wMain.sDBFile, true);
            System.Diagnostics.Process[] pro = System.Diagnostics.Process.GetProcessesByName("dbsrv9");
            // If no dbsrv9 process is found right after the start call, returns false without
            // polling.
            if (pro.Length > 0)
            {
                DateTime dt = System.DateTime.Now;
                Boolean Result = true;
                while (true)
                {
                    Boolean bRetour = wMain.oDbC.TestDatabase(wMain.oSql);
                    if (bRetour)
                    {
                        break;
                    }
                    TimeSpan te = System.DateTime.Now.Subtract(dt);
                    // The wait limit is 120 minutes, and only then is the message shown and false
                    // returned. The calling thread is blocked for the whole wait.
                    if (te.TotalMinutes > 120)
                    {
                        Result = false;
                        break;
                    }
                    System.Threading.Thread.Sleep(1000);
                }
                if (!Result)
                {
                    MessageBox.Show(null, "Datenbankserver nicht vorhanden", "Verbindung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                return true;
            }
            return false;
        }
        #endregion
        #region Benutzerdaten
        /// <summary>
        /// Replaces a fixed set of quoted-printable style "=XX" sequences; any other "=XX" stays as
        /// it is. StringBuilder.Replace changes and returns the same builder, so sText and sT1 are
        /// one object.
        /// </summary>
        public static String Convert_SonderZeichen(String Text)
        {
            StringBuilder sText = new StringBuilder(Text);
            
            StringBuilder sT1 = sText.Replace("=E4", "ä");
            sT1 = sT1.Replace("=F6", "ö");
            sT1 = sT1.Replace("=FC", "ü");
            sT1 = sT1.Replace("=C4", "Ä");
            sT1 = sT1.Replace("=D6", "Ö");
            sT1 = sT1.Replace("=DC", "Ü");
            sT1 = sT1.Replace("=20", " ");
            sT1 = sT1.Replace("=DF", "ß");
            sT1 = sT1.Replace("=80", "€");
            // An "=" directly before "\r\n" is removed together with the line break, joining the
            // two lines.
            sT1 = sT1.Replace("=\r\n", "");
            // "=3D" becomes "=" only after the umlaut rules above have run, so "=3DE4" ends as
            // "=E4", not "ä".
            sT1 = sT1.Replace("=3D", "=");
            sT1 = sT1.Replace("=3A", ":");
            sT1 = sT1.Replace("=0D", " ");
            sT1 = sT1.Replace("=0A", "\n");
            sT1 = sT1.Replace("=2E", ".");
            sT1 = sT1.Replace("=2F", "\\");
            sT1 = sT1.Replace("=21", " ");
            sT1 = sT1.Replace("=2D", "-");
            sT1 = sT1.Replace("=2B", "-");
            sT1 = sT1.Replace("=2C", ",");

            return sT1.ToString();
        }
        #endregion
    }
}
