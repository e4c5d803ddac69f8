using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using de.obtenix.store;
using de.obtenix.tools;

namespace de.tools.planning {

	/// <summary>
	/// Planungsraster: eine Spalte je Tag, eine Zeile je Zeitabschnitt, die Termine in ihren Zellen.
	/// Eine Terminzelle trägt die ID des Termins im Tag und den Titel als Wert.
	/// </summary>
	public class pPlanningGrid : System.Windows.Forms.UserControl {

		public SourceGrid2.Grid grid;
		private ArrayList m_Appointments = new ArrayList();
		/// <summary>
		/// Mitarbeiter, dessen Termine das Raster zeigt
		/// </summary>
		public cObjekt oObjekt;
		public wMain oMain;

		public pPlanningGrid() {
			grid = new SourceGrid2.Grid();
			grid.Dock = DockStyle.Fill;
			grid.Name = "grid";
			grid.DoubleClick += new EventHandler(this.grid_DoubleClick);
			Controls.Add(grid);
		}

		/// <summary>
		/// Termine (IAppointment), die LoadPlanning einträgt
		/// </summary>
		public ArrayList Appointments {
			get { return m_Appointments; }
		}

		/// <summary>
		/// Baut das Raster für die Tage von dtVon bis dtBis und die Uhrzeit von dtVon bis dtBis in
		/// Abschnitten von iSteps Minuten.
		/// </summary>
		public void LoadPlanning(DateTime dtVon, DateTime dtBis, int iSteps) {
			if (iSteps <= 0) {
				throw new ArgumentException("iSteps");
			}
			int iDays = (dtBis.Date - dtVon.Date).Days + 1;
			TimeSpan tsVon = dtVon.TimeOfDay;
			TimeSpan tsBis = dtBis.TimeOfDay;
			if (tsBis <= tsVon) {
				tsBis = tsVon.Add(new TimeSpan(0, iSteps, 0));
			}
			int iRows = (int)Math.Ceiling((tsBis - tsVon).TotalMinutes / iSteps);
			if (iDays < 1) {
				iDays = 1;
			}

			grid.Redim(0, 0);
			grid.Redim(iRows + 1, iDays + 1);
			grid.FixedRows = 1;
			grid.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Cell;
			grid[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("");
			grid.Columns[0].Width = 50;
			for (int c = 0; c < iDays; c++) {
				DateTime dtTag = dtVon.Date.AddDays(c);
				grid[0, c + 1] = new SourceGrid2.Cells.Real.ColumnHeader(dtTag.ToString("ddd dd.MM.yyyy"));
				grid.Columns[c + 1].Width = 120;
			}
			for (int r = 0; r < iRows; r++) {
				TimeSpan tsZeit = tsVon.Add(new TimeSpan(0, r * iSteps, 0));
				grid[r + 1, 0] = new SourceGrid2.Cells.Real.Cell(taTimes.get_TimeString(tsZeit.Hours, tsZeit.Minutes));
				grid[r + 1, 0].VisualModel = taDesign.tbHeadLine;
				for (int c = 0; c < iDays; c++) {
					DateTime dtZeit = dtVon.Date.AddDays(c).Add(tsZeit);
					IAppointment oApp = null;
					foreach (IAppointment a in m_Appointments) {
						if (a.ContainsDateTime(dtZeit, iSteps)) {
							oApp = a;
							break;
						}
					}
					if (oApp == null) {
						grid[r + 1, c + 1] = new SourceGrid2.Cells.Real.Cell("");
					}
					else {
						grid[r + 1, c + 1] = new SourceGrid2.Cells.Real.Cell(oApp.Title);
						grid[r + 1, c + 1].VisualModel = oApp.VisualModel;
						if (oApp is de.obtenix.dbnet.library.AppointmentBase) {
							grid[r + 1, c + 1].Tag = ((de.obtenix.dbnet.library.AppointmentBase)oApp).sObjekt;
						}
					}
				}
			}
		}

		private void grid_DoubleClick(object sender, EventArgs e) {
			try {
				string sId = (string)grid.FocusCell.Tag;
				if (sId == null || sId.Length == 0) {
					return;
				}
				wTermin oCT = new wTermin();
				oCT.oMain = oMain;
				oCT.MdiParent = oMain;
				oCT.Load_Termin(sId);
				oCT.Show();
			}
			catch (Exception) {}
		}
	}
}
