using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using de.obtenix.database;
using de.obtenix.store;
using de.obtenix.tools;
using Xunit;

namespace deobtenix.Tests
{
	/// <summary>
	/// Appointments, time manager, follow-ups, vacation, combo-box defaults and applications,
	/// through tdFunction, taTimes and the forms' load methods, on the database "store".
	/// </summary>
	[Collection("crm")]
	public class PlanningTests
	{
		private readonly CrmFixture _db;

		/// <summary>
		/// xUnit builds a new instance for every test, so the culture is set again before each one.
		/// The collection "crm" runs its tests one after another, so the swaps of the static
		/// wMain.oUser below do not overlap.
		/// </summary>
		public PlanningTests(CrmFixture db)
		{
			_db = db;
			// the program reads and writes dates as dd.MM.yyyy
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		}

		/// <summary>
		/// A new employee (st_objekt iTyp 1, iStatus 3), as the person record stores one.
		/// </summary>
		private string NewEmployee(string sName)
		{
			string sObjekt = tdFunction.get_New_Id("0000", (int)taObjekte.eObjektTyp.iPerson);
			_db.Exec("INSERT INTO st_objekt (sObjekt, iTyp, iStatus, sName, sVorname) VALUES (?, 1, 3, ?, 'Test')", sObjekt, sName);
			return sObjekt;
		}

		/// <summary>
		/// An appointment with one participant, stored as wTermin.Save_Termin stores it.
		/// </summary>
		private string NewTermin(string sTN, string sTitel, string sVon, string sBis)
		{
			string sObjekt = tdFunction.get_New_Id("0000", 0);
			// Times are yyyyMMddHHmm strings. The start is passed once more as a third date, both
			// here and for the participant row.
			tdFunction.Insert_Termin(sObjekt, sTitel, sTN, sVon, sBis, sVon, "0#-1", "", -1, "", "-1", "Raum 1", 0);
			tdFunction.Insert_Termin_TN(sObjekt, sTN, sVon, sBis, sVon, 0, 1, "", 0);
			// The text block holds the description that Load_Termin shows in rt_desc.
			tdFunction.Insert_TextBlock(sObjekt, "Tagesordnung", 3);
			return sObjekt;
		}

		/// <summary>
		/// The ids are sorted, so the assertions do not depend on the order get_Termine returns.
		/// </summary>
		private static ArrayList Ids(ArrayList alTermine)
		{
			ArrayList al = new ArrayList();
			foreach (cTerminView o in alTermine) al.Add(o.sObjekt);
			al.Sort();
			return al;
		}

		[Fact]
		public void Termin_SaveLoadDelete()
		{
			string sMA = NewEmployee("Planer");
			string sTermin = NewTermin(sMA, "Besprechung", "202503100900", "202503101000");

			wTermin oForm = new wTermin();
			oForm.Load_Termin(sTermin);
			Assert.Equal("Besprechung", oForm.tf_termin.Text);
			Assert.Equal("09:00", oForm.cb_zeit_von.Text);
			Assert.Equal("Raum 1", oForm.cb_ort.Text);
			Assert.Equal("Tagesordnung", oForm.rt_desc.Text);
			oForm.bShouldDispose = true;
			oForm.Dispose();

			tdFunction.Delete_Termin(sTermin);
			// The period covers all of March, so an empty list means the appointment is gone from
			// every day of it.
			Assert.Empty(tdFunction.get_Termine(sMA, "202503010000", "202503312359"));
		}

		[Fact]
		public void Erinnerung_SnoozeMovesTheReminderBeforeTheStart()
		{
			string sMA = NewEmployee("Erinnert");
			// The start is two days ahead at 10:00, so a reminder at 08:00 still lies in the
			// future whenever the test runs.
			DateTime dBeginn = DateTime.Today.AddDays(2).AddHours(10);
			string sTermin = NewTermin(sMA, "Besprechung", dBeginn.ToString("yyyyMMddHHmm"), dBeginn.AddHours(1).ToString("yyyyMMddHHmm"));

			// the reminder window, snoozed to 2 x Stunde/n before the start
			wErinnerung oEr = new wErinnerung(3, sTermin, "Besprechung", dBeginn.ToString("dd.MM.yyyy"), "10:00", "2#1");
			// Save_Termin is not public, so it is reached by reflection, and its bool result must
			// be true.
			Assert.True((bool)typeof(wErinnerung).GetMethod("Save_Termin", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(oEr, null));
			oEr.Dispose();
			// With "2#1", a start of 202503131000 would give biEDatum 202503130800.
			Assert.Equal(dBeginn.AddHours(-2).ToString("yyyyMMddHHmm"), tdFunction.get_SpaltenWertString(sTermin, "st_termin_tn", "biEDatum"));
			Assert.Equal("2#1", tdFunction.get_Termin(sTermin).sErinnValue);
		}

		[Fact]
		public void Termine_ForPeriod_TakeThoseInsideAndThoseSpanningIt()
		{
			string sMA = NewEmployee("Zeitraum");
			// 11.03 lies inside 10.–14.03, the month-long one starts before that period and ends
			// after it, and 20.03 lies outside.
			string sInnen = NewTermin(sMA, "innen", "202503110900", "202503111000");
			string sUeber = NewTermin(sMA, "ganzer Monat", "202503010800", "202503311700");
			NewTermin(sMA, "danach", "202503200900", "202503201000");

			ArrayList alErwartet = new ArrayList(new string[] { sInnen, sUeber });
			alErwartet.Sort();
			Assert.Equal(alErwartet, Ids(tdFunction.get_Termine(sMA, "202503100000", "202503142359")));
		}

		[Fact]
		public void Termine_ForDay_TakeOnlyThatDay()
		{
			string sMA = NewEmployee("Tag");
			string sHeute = NewTermin(sMA, "heute", "202503110900", "202503111000");
			NewTermin(sMA, "morgen", "202503120900", "202503121000");
			NewTermin(sMA, "gestern", "202503100900", "202503101000");

			// The neighbours on 10.03 and 12.03 test both edges of the day.
			Assert.Equal(new ArrayList { sHeute }, Ids(tdFunction.get_Termine(sMA, new DateTime(2025, 3, 11))));
		}

		[Fact]
		public void TimeManager_PlanningGridShowsTheEmployeesAppointment()
		{
			// wMain.oUser is static, so it is restored in finally even when an assertion fails.
			stUser oUser = wMain.oUser;
			try
			{
				string sMA = NewEmployee("Manager");
				wMain.oUser = new stUser(sMA);
				string sHeute = taTimes.getDayString(DateTime.Now);
				string sTermin = NewTermin(sMA, "Kundentermin", sHeute + "1000", sHeute + "1100");

				wTManagement oTM = new wTManagement();
				oTM.Load_Termine();

				SourceGrid2.Grid oGrid = oTM.tb_termin.grid;
				int iTreffer = 0;
				// Row 0 and column 0 are left out. Cells are matched by their Tag, so every
				// quarter-hour cell of the appointment counts.
				for (int r = 1; r < oGrid.RowsCount; r++)
				{
					for (int c = 1; c < oGrid.ColumnsCount; c++)
					{
						if ((string)oGrid[r, c].Tag == sTermin)
						{
							Assert.Equal("Kundentermin", oGrid[r, c].Value);
							iTreffer++;
						}
					}
				}
				// 10:00 to 11:00 in 15-minute steps
				Assert.Equal(4, iTreffer);
			}
			finally
			{
				wMain.oUser = oUser;
			}
		}

		[Fact]
		public void Wiedervorlage_SaveWithStatusAndReport()
		{
			stUser oUser = wMain.oUser;
			try
			{
				string sMA = NewEmployee("Bearbeiter");
				string sChef = NewEmployee("Chef");
				wMain.oUser = new stUser(sChef);
				DateTime dtHeute = DateTime.Now;
				// The day string plus "0800" gives, e.g., 202503110800, which the form shows as
				// "08:00".
				long lDatum = Convert.ToInt64(taTimes.getDayString(dtHeute) + "0800");
				string sWV = tdFunction.get_New_Id("0000", 0);
				// The 2 and the 100 come back as iStatus and iStatusPro, and sMA comes back as
				// sFObjekt.
				tdFunction.Insert_Wiedervorlage(sWV, lDatum, "Angebot nachfassen", sChef, sMA, 2, 100, sChef, "", "");
				tdFunction.Insert_Wiedervorlage_BE(sWV, sChef, lDatum, "Angebot nachfassen", 2);

				cWiedervorlage oWV = tdFunction.get_Wiedervorlage(sWV);
				Assert.Equal(2, oWV.iStatus);
				Assert.Equal(100, oWV.iStatusPro);
				Assert.Equal(sMA, oWV.sFObjekt);

				// done today: in the employee's list and in the report to the boss
				Assert.Contains(sWV, ObjekteVon(tdFunction.get_Wiedervorlagen(sMA, dtHeute)));
				Assert.Contains(sWV, ObjekteVon(tdFunction.get_Berichte(sMA, dtHeute, false, 0)));

				wWiedervorlage oForm = new wWiedervorlage();
				oForm.Load_WV(sWV);
				Assert.Equal("08:00", oForm.cb_zeit_von.Text);
				oForm.Dispose();

				tdFunction.Delete_Wiedervorlage(sWV, true);
				Assert.DoesNotContain(sWV, ObjekteVon(tdFunction.get_Wiedervorlagen(sMA, dtHeute)));
			}
			finally
			{
				wMain.oUser = oUser;
			}
		}

		private static List<string> ObjekteVon(ArrayList alWV)
		{
			List<string> al = new List<string>();
			foreach (cWiedervorlage o in alWV) al.Add(o.sObjekt);
			return al;
		}

		[Fact]
		public void Urlaubstage_CountWorkingDaysLessGermanHolidays()
		{
			// 14.04.2025 (Monday) to 25.04.2025: ten working days less Karfreitag and Ostermontag,
			// the first day only half
			Assert.Equal(7.5m, taTimes.get_Urlaubstage("14.04.2025", "25.04.2025", 1, 0, 5));
		}

		[Fact]
		public void Urlaub_ReasonAndPeriodAddAndDelete()
		{
			string sMA = NewEmployee("Urlauber");
			// The employee id makes the reason unique, so a reason left over from another run
			// never matches.
			string sGrund = "Kur " + sMA;
			string sListe = taObjekte.eObjektTyp.iUrlaub.ToString();
			tdFunction.Insert_DefaultsUrlaub(sListe, 0, sGrund, 1);
			cUrlaub oGrund = null;
			foreach (cUrlaub o in tdFunction.get_DefaultsUrlaub(new ComboBox(), sListe).Items)
			{
				if (o.sText == sGrund) oGrund = o;
			}
			Assert.NotNull(oGrund);
			Assert.Equal(1, oGrund.iBerechnung);

			// With 0 in place of the 1 above, no day is halved: 10 working days less 2 holidays
			// give 8.
			decimal dTage = taTimes.get_Urlaubstage("14.04.2025", "25.04.2025", 0, 0, 5);
			tdFunction.Insert_Objekt_Urlaub(sMA, "20250414", "20250425", 0, 0, sGrund, dTage.ToString(), oGrund.iBerechnung);
			ArrayList al = tdFunction.get_Objekt_Urlaub(sMA);
			Assert.Single(al);
			Assert.Equal(8m, ((cUrlaub)al[0]).decTage);

			tdFunction.Delete_Objekt_Urlaub(sMA, "20250414", "20250425");
			// The reason is removed too, so the shared list of reasons does not grow with each
			// run.
			tdFunction.Delete_DefaultsUrlaub(sListe, sGrund);
			Assert.Empty(tdFunction.get_Objekt_Urlaub(sMA));
		}

		[Fact]
		public void Arbeitszeit_DaysAddUpToTheMonth()
		{
			string sMA = NewEmployee("Stunden");
			// 08:00–12:00 without a break is 4:00, and 08:00–16:15 less 0:30 is 7:45, which
			// together make 11:45 for March.
			tdFunction.Insert_ZeitErfassung(sMA, "20250311", "0800", "1200", "0000", "0400");
			tdFunction.Insert_ZeitErfassung(sMA, "20250312", "0800", "1615", "0030", "0745");
			// A target of 160 hours is read back as "160" and shown as "160:00".
			tdFunction.Update_ZeitMonat(sMA, "20250311", "160");

			ArrayList alTage = tdFunction.get_Objekt_ZeitMonat(sMA, "20250301");
			Assert.Equal(2, alTage.Count);
			cStdMonat oMonat = tdFunction.get_Objekt_Monat(sMA, "20250301");
			Assert.Equal("11:45", oMonat.sZeitStdMin);
			Assert.Equal("160", oMonat.sVorgabe);
			Assert.Equal("160:00", oMonat.sVorgabeStdMin);

			tdFunction.Delete_ZeitErfassung(sMA, "20250312", "0800", "1615");
			// The month total is recomputed after the delete, which leaves the 4:00 of 11.03.
			tdFunction.Update_ZeitMonat(sMA, "20250312", "160");
			Assert.Equal("4:00", tdFunction.get_Objekt_Monat(sMA, "20250301").sZeitStdMin);
		}

		[Fact]
		public void Gehalt_SavedAndVacationLeftUpdated()
		{
			string sMA = NewEmployee("Gehalt");
			tdFunction.Insert_Objekt_Gehalt(sMA, "3500", 1, "2025#30", "160", "40", 5, "0", 30);
			tdFunction.Update_Objekt_Gehalt_AktUrlaub(sMA, 22);

			System.Data.DataRow dr = tdFunction.get_Objekt_Gehalt(sMA).Tables[0].Rows[0];
			Assert.Equal("3500", dr["sGehalt"].ToString().Trim());
			Assert.Equal(5, (int)dr["iATW"]);
			Assert.Equal(22, (int)dr["iAktUrlaub"]);
		}

		[Fact]
		public void ComboDefault_ValueAddedAndDeleted()
		{
			// A random suffix keeps the value new in the shared defaults, so Contains and
			// DoesNotContain only see this run's entry.
			string sWert = "Saal " + Guid.NewGuid().ToString("N").Substring(0, 8);
			int iOrt = (int)taObjekte.eComboBox.iTermin_Ort;
			tdFunction.Insert_Value_in_DefaultCombo(iOrt, sWert, "");
			Assert.Contains(sWert, Texte(tdFunction.get_Combo_Defaults(iOrt, new ComboBox())));

			tdFunction.Delete_Value_in_DefaultCombo(iOrt, sWert, "");
			Assert.DoesNotContain(sWert, Texte(tdFunction.get_Combo_Defaults(iOrt, new ComboBox())));
		}

		private static List<string> Texte(ComboBox cb)
		{
			List<string> al = new List<string>();
			foreach (object o in cb.Items) al.Add(o.ToString());
			return al;
		}

		[Fact]
		public void Anwendung_AddListRemove()
		{
			stUser oUser = wMain.oUser;
			try
			{
				// A new user starts without applications, so Single and Empty refer to this entry
				// only.
				wMain.oUser = new stUser(NewEmployee("Anwender"));
				tdFunction.Insert_Anwendung("Editor", "/usr/bin/editor");
				ArrayList al = tdFunction.get_Anwendungen();
				Assert.Single(al);
				Assert.Equal("/usr/bin/editor", ((cAnwendung)al[0]).sPfad);

				tdFunction.Delete_Anwendung("Editor");
				Assert.Empty(tdFunction.get_Anwendungen());
			}
			finally
			{
				wMain.oUser = oUser;
			}
		}
	}
}
