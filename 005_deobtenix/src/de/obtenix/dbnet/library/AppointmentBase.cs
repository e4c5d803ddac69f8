using System;
using System.Drawing;
using de.tools.planning;

namespace de.obtenix.dbnet.library {

	/// <summary>
	/// Termin für das Planungsraster: Titel, Zeitraum, ID des Termins und Farbe.
	/// </summary>
	public class AppointmentBase : IAppointment {

		private string m_Title;
		private DateTime m_DateTimeStart;
		private DateTime m_DateTimeEnd;
		private string m_sObjekt;
		private SourceGrid2.VisualModels.Common m_VisualModel;

		public AppointmentBase(string p_Title, DateTime p_DateTimeStart, DateTime p_DateTimeEnd, string p_sObjekt, Color p_Color) {
			m_Title = p_Title;
			m_DateTimeStart = p_DateTimeStart;
			m_DateTimeEnd = p_DateTimeEnd;
			m_sObjekt = p_sObjekt;
			m_VisualModel = new SourceGrid2.VisualModels.Common();
			m_VisualModel.BackColor = p_Color;
		}

		public string Title {
			get { return m_Title; }
		}

		/// <summary>
		/// ID des Termins (st_termin.sObjekt)
		/// </summary>
		public string sObjekt {
			get { return m_sObjekt; }
		}

		public SourceGrid2.VisualModels.IVisualModel VisualModel {
			get { return m_VisualModel; }
		}

		public DateTime DateTimeStart {
			get { return m_DateTimeStart; }
		}

		/// <summary>
		/// true, wenn der Termin in den Abschnitt ab p_DateTime mit der Länge iSteps Minuten fällt.
		/// Ein Termin ohne Dauer belegt den Abschnitt, in dem er beginnt.
		/// </summary>
		public bool ContainsDateTime(DateTime p_DateTime, int iSteps) {
			DateTime dtEnd = p_DateTime.AddMinutes(iSteps);
			if (m_DateTimeEnd <= m_DateTimeStart) {
				return m_DateTimeStart >= p_DateTime && m_DateTimeStart < dtEnd;
			}
			return m_DateTimeStart < dtEnd && m_DateTimeEnd > p_DateTime;
		}
	}
}
