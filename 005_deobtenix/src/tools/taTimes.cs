/*
 * Works out the German special days of a year from a list of fixed dates plus an Easter date, and
 * uses them to count vacation days in a date range. Around this sit small helpers that pad and
 * convert date and time strings, read loosely typed dates, and name months and weekdays.
 * GetEasterSundayDate feeds GetGermanSpecialDays, which builds a GermanSpecialDays dictionary
 * keyed by GermanSpecialDaysEnum. IsGermanHoliday rebuilds that dictionary for every date it
 * checks, and get_Urlaubstage calls it once per day of its range, sometimes stopping to ask the
 * user in a message box. The methods of taTimes are static and share no state.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;  

namespace de.obtenix.tools
{
	/// 
	/// Zusammenfassung für taTimes.
	/// 
	public class taTimes
	{
        //beschreibt die verschiedenen Feiertage
        public enum GermanSpecialDaysEnum
        {
            /// <summary>
            /// Keys of the GermanSpecialDays dictionary. GetGermanSpecialDays adds each of these
            /// values exactly once per year, so a key lookup on its result finds every entry.
            /// </summary>
            Neujahr,
            HeiligeDreiKönige,
            Valentinstag,
            Maifeiertag,
            MariaHimmelfahrt,
            TagDerDeutschenEinheit,
            Reformationstag,
            Allerheiligen,
            HeiligerAbend,
            ErsterWeihnachtstag,
            ZweiterWeihnachtstag,
            Rosenmontag,
            Aschermittwoch,
            Gründonnerstag,
            Karfreitag,
            Ostersonntag,
            Ostermontag,
            ChristiHimmelfahrt,
            Pfingstsonntag,
            Pfingstmontag,
            Fronleichnam,
            ErsterAdvent,
            ZweiterAdvent,
            DritterAdvent,
            VierterAdvent,
            Totensonntag,
            BußUndBettag
        }

        //beschreibt einen Feiertag
        public class GermanSpecialDay: IComparable
        {
            /// <summary>
            /// Display name that IsGermanHoliday hands back through its out parameter.
            /// </summary>
            public string Name;
            public DateTime Date;
            /// <summary>
            /// False for days kept only in some regions. get_Urlaubstage asks the user about such
            /// days instead of deciding itself.
            /// </summary>
            public bool Nationwide;
            /// <summary>
            /// False for days that are listed but are not days off, such as Valentinstag or the
            /// Advent Sundays. IsGermanHoliday reports false when it matches one of them.
            /// </summary>
            public bool Holiday;

            public GermanSpecialDay(string name, DateTime date, bool nationwide, bool holiday)
            {
                this.Name = name;
                this.Date = date;
                this.Nationwide = nationwide;
                this.Holiday = holiday;
            }
            #region IComparable Member
            /// <summary>
            /// Orders entries by Date alone, so two days on the same date compare as equal. o must
            /// be a GermanSpecialDay, because the cast below throws for any other type.
            /// </summary>
            public int CompareTo(Object o)
            {				
                GermanSpecialDay m = (GermanSpecialDay)o;
                return Date.CompareTo(m.Date);
            }

            #endregion
        }

        //enthält eine sortierte Liste von Feiertagen
      public class GermanSpecialDays : DictionaryBase 
      {

         /// <summary>
         /// Wraps the values into a GermanSpecialDay. The underlying Hashtable throws
         /// ArgumentException if the same key is added twice in one instance.
         /// </summary>
         internal void Add(GermanSpecialDaysEnum key, string name, DateTime date, bool nationWide, bool holiday) 
         {
            Dictionary.Add(key, new GermanSpecialDay(name, date, nationWide, holiday));
         }

         public System.Collections.ICollection Values 
         {
            get 
            {
               return Dictionary.Values;
            }
         }
         public System.Collections.ICollection Keys 
         {
             get 
             {
                return Dictionary.Keys;
             }
          }

         /// <summary>
         /// The getter returns null for a key that was never added; the setter adds the key or
         /// replaces its entry.
         /// </summary>
         public GermanSpecialDay this[GermanSpecialDaysEnum key] 
         {
            get 
            {
               return (GermanSpecialDay)Dictionary[key];
            }
            set 
            {
               Dictionary[key] = value;
            }
         }
      }


        #region Schritt 1 - ToString überladen
        /// <summary>
        /// Pads each part to two digits and joins them with a colon, so (9, 5) gives "09:05" and
        /// (14, 30) gives "14:30".
        /// </summary>
        public static string get_TimeString(int iHour, int iMin)
        {
            string sHour = iHour.ToString();
            string sMin = iMin.ToString();

            if (sHour.Length == 1) {sHour = "0" + sHour;};
            if (sMin.Length == 1) {sMin = "0" + sMin;};
            return sHour + ":" + sMin;
        }
        /// <summary>
        /// Same padding as get_TimeString but without a separator, so (9, 5) gives "0905".
        /// </summary>
        public static string get_TimeStringO(int iHour, int iMin)
        {
            string sHour = iHour.ToString();
            string sMin = iMin.ToString();

            if (sHour.Length == 1) {sHour = "0" + sHour;};
            if (sMin.Length == 1) {sMin = "0" + sMin;};
            return sHour + sMin;
        }
        /// <summary>
        /// sDatum must hold at least 12 digits laid out as yyyyMMddHHmm; Substring throws on a
        /// shorter string. Seconds are set to 0.
        /// </summary>
        public static string AddTime(string sDatum, int YY, int MM, int DD, int Std, int Min)
        {
            System.DateTime dtDatum = new DateTime(System.Convert.ToInt32(sDatum.Substring(0,4)),System.Convert.ToInt32(sDatum.Substring(4,2)),System.Convert.ToInt32(sDatum.Substring(6,2)),System.Convert.ToInt32(sDatum.Substring(8,2)),System.Convert.ToInt32(sDatum.Substring(10,2)),0);
            // The offsets are applied from the largest unit to the smallest, and AddMonths clamps
            // to the month's end. For example, 202401311200 plus one month becomes 29 Feb 2024,
            // 12:00.
            dtDatum = dtDatum.AddYears(YY);
            dtDatum = dtDatum.AddMonths(MM);
            dtDatum = dtDatum.AddDays(DD);
            dtDatum = dtDatum.AddHours(Std);
            dtDatum = dtDatum.AddMinutes(Min);
            // Builds the result from the current culture's short date and short time strings, each
            // passed through the taSmall converters and then joined.
            return tools.taSmall.TransDate_to_JJJJMMTT(dtDatum.ToShortDateString()) + tools.taSmall.TransTime_to_HHMM(dtDatum.ToShortTimeString());
        }
        /// <summary>
        /// Writes yyyyMMdd with month and day padded to two digits, for example 5 Mar 2024 gives
        /// "20240305". The year is not padded.
        /// </summary>
        public static string getDayString(System.DateTime dtDay)
        {
            string sMonth = dtDay.Month.ToString();
            if (sMonth.Length == 1){sMonth = "0" + sMonth;}

            string sDay = dtDay.Day.ToString();
            if (sDay.Length == 1){sDay = "0" + sDay;}

            return dtDay.Year.ToString() + sMonth + sDay;
        }
        /// <summary>
        /// Reads the first 12 characters as yyyyMMddHHmm with seconds 0, for example "202403051430"
        /// gives 5 Mar 2024 14:30. Shorter input makes Substring throw.
        /// </summary>
        public static System.DateTime get_DateTime( string sDatum)
        {
            System.DateTime dtDatum = new DateTime(System.Convert.ToInt32(sDatum.Substring(0,4)),System.Convert.ToInt32(sDatum.Substring(4,2)),System.Convert.ToInt32(sDatum.Substring(6,2)),System.Convert.ToInt32(sDatum.Substring(8,2)),System.Convert.ToInt32(sDatum.Substring(10,2)),0);
            return dtDatum;
        }

        #endregion

        #region Schritt 2 - Ostersonntag für ein Jahr berechnen
        /// 
        /// Berechnet das Datum für den Ostersonntag eines bestimmten Jahres.
        /// 
        public static DateTime GetEasterSundayDate( int year )
        {
            // Only years from 1583 to 4099 are accepted; anything else throws before the
            // calculation starts.
            if (year < 1583 || year > 4099)
                throw new Exception("Das Jahr muss zwischen 1583 und 4099 liegen"); 
            
            // Worked example for 2024: century 20, golden number 2024 % 19 = 10, and epact
            // (20-15)/2 + 202 - 110 = 94.
            int iCentury = year / 100;
            int iGolden = year % 19;
            int iEpakte = (iCentury - 15) / 2 + 202 - 11 * iGolden;

            // The epact is lowered by one or two for the listed centuries. Century 20, as in the
            // example, takes no branch.
            switch (iCentury)
            {
                case 21: case 24: case 25: case 27: case 28: case 29:
                case 30: case 31: case 32: case 34: case 35: case 38:
                    iEpakte--;
                    break;
                case 33: case 36: case 37: case 39: case 40:
                    iEpakte -= 2;
                    break;
            }
            // Example: 94 % 30 = 4.
            iEpakte %= 30;

            // The full-moon day is counted from 1 March, so 21 + 4 = 25 means 25 March. Epact 29,
            // and epact 28 with golden number above 10, move it one day earlier.
            int iVollmond = iEpakte + 21;
            if (iEpakte == 29) iVollmond--;
            if (iEpakte == 28 && iGolden > 10) iVollmond--;

            // Example: the weekday offset of the full moon is (25 - 19) % 7 = 6.
            int iVollmondTag = (iVollmond - 19) % 7;
            // The century correction can only end up as 0, 1, 3 or 5, which keeps the difference
            // on the next lines non-negative. For century 20 it is 0.
            int iKorrektur = (40 - iCentury) % 4;
            if (iKorrektur == 3) iKorrektur++;
            if (iKorrektur > 1) iKorrektur++;

            int iJahr = year % 100;
            // Example: year 24 gives (24 + 6) % 7 = 2.
            int iJahrTag = (iJahr + iJahr / 4) % 7;
            // Days from the full moon to the following Sunday, between 1 and 7. Example: (20 - 6 -
            // 0 - 2) % 7 + 1 = 6.
            int iAbstand = (20 - iVollmondTag - iKorrektur - iJahrTag) % 7 + 1;

            // Example: 25 + 6 = 31, which is not above 31, so the result is 31 March 2024. A value
            // above 31 rolls over into April.
            int iTag = iVollmond + iAbstand;
            int iMonat;
            if (iTag > 31)
            {
                iTag -= 31;
                iMonat = 4;
            }
            else
            {
                iMonat = 3;
            }
            return new DateTime(year, iMonat, iTag);
        }
        #endregion
        #region Schritt 3 - Besondere Tage des Jahres bestimmen
        ///<summary>
        /// Besondere Tage in einem Kalendarjahr
        ///</summary>
        public static GermanSpecialDays GetGermanSpecialDays(int year)
        {
            //Ostersonntag
            DateTime easterSunday = GetEasterSundayDate( year );
            // Fixed-date days are added first, then those measured from Easter Sunday, then the
            // Advent-based days. An exception from GetEasterSundayDate for an out-of-range year
            // reaches the caller.
            GermanSpecialDays germanSpecialDays = new GermanSpecialDays();

            germanSpecialDays.Add(GermanSpecialDaysEnum.Neujahr, "Neujahr", new DateTime(year, 1, 1), true, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.HeiligeDreiKönige, "Heilige Drei Könige", new DateTime(year, 1, 6), false, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.Valentinstag, "Valentinstag", new DateTime(year, 2, 14), true, false);
            germanSpecialDays.Add(GermanSpecialDaysEnum.Maifeiertag, "Maifeiertag", new DateTime(year, 5, 1), true, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.MariaHimmelfahrt, "Maria Himmelfahrt", new DateTime(year, 8, 15), false, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.TagDerDeutschenEinheit, "Tag der Deutschen Einheit", new DateTime(year, 10, 3), true, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.Reformationstag, "Reformationstag", new DateTime(year, 10, 31), false, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.Allerheiligen, "Allerheiligen", new DateTime(year, 11, 1), false, true);
            germanSpecialDays.Add( GermanSpecialDaysEnum.HeiligerAbend, "Heiliger Abend", new DateTime( year, 12, 24 ), true, true );
            germanSpecialDays.Add(GermanSpecialDaysEnum.ErsterWeihnachtstag, "Erster Weihnachtstag", new DateTime(year, 12, 25), true, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.ZweiterWeihnachtstag, "Zweiter Weihnachtstag", new DateTime(year, 12, 26), true, true);
            
            //Beweglicher Jahresfeiertag
            germanSpecialDays.Add(GermanSpecialDaysEnum.Rosenmontag, "Rosenmontag", easterSunday.AddDays(-48), true, false);
            // Offsets from Easter Sunday: Rosenmontag -48, Aschermittwoch -46, Gründonnerstag -3,
            // Karfreitag -2, Ostermontag +1, Christi Himmelfahrt +39, Pfingsten +49 and +50,
            // Fronleichnam +60. The order in which they are added does not matter, because the
            // dictionary is keyed by the enum.
            germanSpecialDays.Add(GermanSpecialDaysEnum.Aschermittwoch, "Aschermittwoch", easterSunday.AddDays(-46), true, false);
            germanSpecialDays.Add(GermanSpecialDaysEnum.Gründonnerstag, "Gründonnerstag", easterSunday.AddDays(-3), true, false);            
            germanSpecialDays.Add(GermanSpecialDaysEnum.Karfreitag, "Karfreitag", easterSunday.AddDays(-2), true, true);            
            germanSpecialDays.Add(GermanSpecialDaysEnum.Ostermontag, "Ostermontag", easterSunday.AddDays(1), true, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.Ostersonntag, "Ostersonntag", easterSunday, true, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.ChristiHimmelfahrt, "Christi Himmelfahrt", easterSunday.AddDays(39), true, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.Pfingstsonntag, "Pfingstsonntag", easterSunday.AddDays(49), true, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.Pfingstmontag, "Pfingstmontag", easterSunday.AddDays(50), true, true);
            germanSpecialDays.Add(GermanSpecialDaysEnum.Fronleichnam, "Fronleichnam", easterSunday.AddDays(60), false, true);
            
            //Advent
            DateTime xmas = new DateTime( year, 12, 25);;
            DateTime xmasFour;
            // DayOfWeek counts Sunday as 0. Subtracting that number from 25 December gives the
            // Sunday before it; if Christmas itself is a Sunday, the fourth Advent is one week
            // earlier.
            int DOW = (int)xmas.DayOfWeek;
            if(DOW == 0) //Sunday
            {
                xmasFour = xmas.AddDays(-7);
            }
            else
            {
                xmasFour = xmas.AddDays(-DOW);
            }

            // Example for 2024: 25 December is a Wednesday (3), so the fourth Advent is 22
            // December and the first Advent falls on 1 December.
            germanSpecialDays.Add(GermanSpecialDaysEnum.VierterAdvent, "Vierter Advent", xmasFour, true, false);
            germanSpecialDays.Add(GermanSpecialDaysEnum.DritterAdvent, "Dritter Advent", xmasFour.AddDays(-7), true, false);
            germanSpecialDays.Add(GermanSpecialDaysEnum.ZweiterAdvent, "Zweiter Advent", xmasFour.AddDays(-14), true, false);
            germanSpecialDays.Add(GermanSpecialDaysEnum.ErsterAdvent, "Erster Advent", xmasFour.AddDays(-21), true, false);
            
            //Ewigkeitssonntag
            DateTime eS = xmasFour.AddDays(-28);
            // Four weeks before the fourth Advent, so it is a Sunday. Example for 2024: 22 Dec -
            // 28 days = 24 November.
            germanSpecialDays.Add(GermanSpecialDaysEnum.Totensonntag, "Totensonntag", eS, true, false);

            //Busstag und Bettag
            DOW = (int)eS.DayOfWeek;
            // The branch picks how far back from eS to go to reach the Wednesday before it. For a
            // Sunday (0) that is 4 days, which in 2024 gives 20 November.
            if (DOW < 4)
            {
                germanSpecialDays.Add(GermanSpecialDaysEnum.BußUndBettag, "Buß- und Bettag", eS.AddDays(-(DOW + 4)), false, true);
            }
            else
            {
                germanSpecialDays.Add(GermanSpecialDaysEnum.BußUndBettag, "Buß- und Bettag", eS.AddDays(-(DOW - 3)), false, true);
            }
            
            return germanSpecialDays;              
        }
        #endregion
        #region Schritt 4 - Prüfen, ob der Tag ein (deutscher) Feiertag ist!
        /// <summary>
        /// Rebuilds the full table for date.Year on every call. Only day and month are compared,
        /// and the first matching entry in the dictionary's enumeration order decides the result.
        /// If that entry is not a day off, the method returns false with name left null.
        /// </summary>
        public static bool IsGermanHoliday(DateTime date, out string name, out bool nationWide)
        {            
            // Both out values are reset on every call. This lets get_Urlaubstage treat a null name
            // as "no holiday" for the current day, even when it reuses the same variables.
            name=null;
            nationWide=false;
            foreach (GermanSpecialDay day in GetGermanSpecialDays(date.Year).Values)
            {
                if (date.Day == day.Date.Day && date.Month == day.Date.Month)
                    if (day.Holiday)
                    {
                        name = day.Name;
                        nationWide = day.Nationwide;
                        return true;
                    }
                    else
                        return false;
            }
            return false;
        }
        #endregion
        #region Schritt 5 - lese ein Datum korrekt ein
        /// <summary>
        /// Tries the current culture's parser first. If that fails, the string is rebuilt as
        /// day.month.year with missing parts taken from today, and then parsed as de-DE.
        /// </summary>
        public static DateTime NormalizeDate(String dateString)
        {
            dateString = dateString.Trim();
            try { return DateTime.Parse(dateString); }  //Das Datum versteht er schon so
            catch { }
            // Holds the current culture's date separator, not a format pattern.
            string dateFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
            if (dateString.IndexOf(dateFormat) == -1)
            {
                //wenn er gar keinen Trenner erkennt
                if (dateString.Length >= 6 && dateString.Length <= 8) //z.B. 02081980
                {
                    // Splits into two-digit day and month and keeps the rest as the year, for
                    // example "02081980" becomes "02.08.1980" and "020880" becomes "02.08.80".
                    dateString = dateString.Substring(0, 2) + "." + dateString.Substring(2, 2) + "." + dateString.Substring(4, dateString.Length - 4);
                }
                else if (dateString.Length == 4)
                {
                    // Four digits are read as day and month in the current year, for example
                    // "0208" becomes "02.08.<current year>".
                    dateString = dateString.Substring(0, 2) + "." + dateString.Substring(2, 2) + "." + DateTime.Now.Year;
                }
                else if (dateString.Length <= 2)
                {
                    if (dateString.Length == 1) dateString = "0" + dateString;
                    // One or two digits are read as a day in the current month and year; "5" is
                    // first padded to "05".
                    dateString = dateString.Substring(0, 2) + "." + DateTime.Now.Month + "." + DateTime.Now.Year;
                }
            }
            else
            {
                while (dateString.EndsWith(dateFormat)) dateString = dateString.Substring(0, dateString.Length - 1);
                // Trailing separators have been stripped by this point. With "." as the separator,
                // "2." becomes "2" and takes the current month and year, while "2.8." becomes
                // "2.8" and takes only the current year.
                if (dateString.Length <= 2)
                {
                    dateString = dateString + "." + DateTime.Now.Month + "." + DateTime.Now.Year;
                }
                else
                {
                    dateString = dateString + "." + DateTime.Now.Year;
                }
            }

            // Lengths that no branch above handles (3, 5, or more than 8 digits without a
            // separator) arrive unchanged and may fail here with a FormatException.
            return DateTime.Parse(dateString, System.Globalization.CultureInfo.CreateSpecificCulture("de-DE"));
        }
        #endregion
        public static string get_Month ( int iMonth)
        {
            string[] sMonat = new string[12] {"Januar","Februar","März","April","Mai","Juni","Juli","August","September","Oktober","November","Dezember"};
            // iMonth is 1-based; values outside 1 to 12 index outside the array and throw.
            return sMonat[iMonth-1];
        }
        public static string getTagesBezeichnung(System.DateTime dtDatum)
        {
            if (System.DayOfWeek.Monday == dtDatum.DayOfWeek) {return "Montag";}
            if (System.DayOfWeek.Tuesday == dtDatum.DayOfWeek) {return "Dienstag";}
            if (System.DayOfWeek.Wednesday == dtDatum.DayOfWeek) {return "Mittwoch";}
            if (System.DayOfWeek.Thursday == dtDatum.DayOfWeek) {return "Donnerstag";}
            if (System.DayOfWeek.Friday == dtDatum.DayOfWeek) {return "Freitag";}
            if (System.DayOfWeek.Saturday == dtDatum.DayOfWeek) {return "Samstag";}
            if (System.DayOfWeek.Sunday == dtDatum.DayOfWeek) {return "Sonntag";}
            // Reached only for a DayOfWeek value outside the seven named days.
            return "";
        }
        /// <returns >1 = Mo</returns>
        public static int get_NrofDay(System.DayOfWeek oDoW)
        {
            // Numbers the days from Monday = 1 to Sunday = 7, unlike DayOfWeek, where Sunday is 0.
            // This lets get_Urlaubstage treat every day numbered above iDayinWeek as a day off.
            switch (oDoW)
            {
                case System.DayOfWeek.Monday: return 1;
                case System.DayOfWeek.Tuesday: return 2;
                case System.DayOfWeek.Wednesday: return 3;
                case System.DayOfWeek.Thursday: return 4;
                case System.DayOfWeek.Friday: return 5;
                case System.DayOfWeek.Saturday: return 6;
                case System.DayOfWeek.Sunday: return 7;
            }
            return -1;
        }
        /// <returns >Anzahl Urlaubstage im Zeitraum</returns>
        public static decimal get_Urlaubstage(string sVon, string sBis,int iVonTyp,int iBisTyp,int iDayinWeek)
        {
            // Both bounds are turned into midnight timestamps, so the loop below steps through
            // whole days and includes both ends.
            System.DateTime dVon = get_DateTime(tools.taSmall.TransDate_to_JJJJMMTT(sVon) + "0000");
            System.DateTime dBis = get_DateTime(tools.taSmall.TransDate_to_JJJJMMTT(sBis) + "0000");
            decimal dUrlaub = 0;
            string sFeiertag = null;
            bool bBundesFeiertag = false;

            for (System.DateTime dIndex = dVon; dBis.Ticks >= dIndex.Ticks; dIndex = dIndex.AddDays(1) )
            {
                // bIndex set to true means the day is not counted, either because it is a holiday
                // or because it lies past iDayinWeek. For example, with iDayinWeek 5, Saturday (6)
                // and Sunday (7) are skipped.
                bool bIndex = tools.taTimes.IsGermanHoliday(dIndex, out sFeiertag, out bBundesFeiertag);
                if (get_NrofDay(dIndex.DayOfWeek) > iDayinWeek)
                {
                    bIndex = true;
                }
                // A regional holiday triggers one Yes/No question per such day in the range. Yes
                // excludes the day; No falls back to the working-week test alone.
                if ((sFeiertag != null) && (!bBundesFeiertag))
                {
                    if (MessageBox.Show(null, "Ist " + sFeiertag + " ein Feiertag bei Ihnen?", "Feiertag", MessageBoxButtons.YesNo,  MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bIndex = true;
                    }
                    else
                    {
                        bIndex = get_NrofDay(dIndex.DayOfWeek) > iDayinWeek;
                    }                    
                }
                if (!bIndex)
                {
                    //Schauen, ob Anfang
                    if (dVon == dIndex)
                    {
                        // Type 1 counts the first day as half a day, type 0 as a full day, and any
                        // other value adds nothing. When start and end are the same day, only
                        // iVonTyp applies.
                        if (1 == iVonTyp)
                        {
                            dUrlaub = dUrlaub + 0.5m;
                        }
                        else if (iVonTyp == 0)
                        {
                            dUrlaub = dUrlaub + 1;
                        }
                    }
                    else if (dBis == dIndex)
                    {
                        // Worked example: Monday to Friday with iDayinWeek 5, iVonTyp 1, iBisTyp 0
                        // and no holidays gives 0.5 + 1 + 1 + 1 + 1 = 4.5.
                        if (1 == iBisTyp)
                        {
                            dUrlaub = dUrlaub + 0.5M;
                        }
                        else if (iBisTyp == 0)
                        {
                            dUrlaub = dUrlaub + 1;
                        }
                    }
                    else
                    {
                        dUrlaub = dUrlaub + 1;
                    }
                    
                }
            }
            return dUrlaub;
        }
        /// <summary>
        /// Returns the month's day count and its German name joined by "#", for example (2, 2024)
        /// gives "29#Februar". A month outside 1 to 12 gives "31#" with an empty name.
        /// </summary>
        public static string MonatsWert(int Monat, int Jahr)
        {
            int Tag = 0;
            string sMonat = "";
            switch (Monat)
            {
                case 1 :
                    Tag = 31;
                    sMonat = "Januar";
                    break;
                case 2 :
                    sMonat = "Februar";
                    if (System.DateTime.IsLeapYear(Jahr))
                    {
                        Tag = 29;
                    }
                    else
                    {
                        Tag = 28;
                    }
                    break;
                case 3 :
                    Tag = 31;
                    sMonat = "März";
                    break;
                case 4 :
                    Tag = 30;
                    sMonat = "April";
                    break;
                case 5 :
                    Tag = 31;
                    sMonat = "Mai";
                    break;
                case 6 :
                    Tag = 30;
                    sMonat = "Juni";
                    break;
                case 7 :
                    Tag = 31;
                    sMonat = "Juli";
                    break;
                case 8 :
                    Tag = 31;
                    sMonat = "August";
                    break;
                case 9 :
                    Tag = 30;
                    sMonat = "September";
                    break;
                case 10 :
                    Tag = 31;
                    sMonat = "Oktober";
                    break;
                case 11 :
                    Tag = 30;
                    sMonat = "November";
                    break;
                case 12 :
                    Tag = 31;
                    sMonat = "Dezember";
                    break;
                default :
                    Tag = 31;
                    break;
            }
            return System.Convert.ToString( Tag ) +"#"+ sMonat;
        }
	}
}
