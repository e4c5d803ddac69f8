/*
 * Describes an appointment by its title, SourceGrid2 visual model, start time and a
 * time-containment test.
 */
using System;

namespace de.tools.planning {

	public interface IAppointment {

		string Title {get;}
		SourceGrid2.VisualModels.IVisualModel VisualModel {get;}
		DateTime DateTimeStart {get;}

		bool ContainsDateTime(DateTime p_DateTime, int iSteps);
	}
}
