/*
 * Keeps the signed-in object's id, name, main-window layout id and time step index, each starting
 * at a fixed default. SetDefaults reads the name and the stored defaults through tdFunction for
 * sObjekt, so sObjekt must be set first, either by the constructor or by the property. It also
 * writes the calendar start and end to wMain instead of keeping them on this object.
 */
using System;
using de.obtenix.database;
using de.obtenix.store;

namespace de.obtenix.tools
{
    /// <summary>
    /// Angemeldeter Benutzer mit seinen Voreinstellungen aus st_defaults
    /// </summary>
    public class stUser
    {
        private string _sObjekt = "";
        private string _sName = "";
        private string _sLayoutId = "";
        // Index in taObjekte.get_ComboTimeStep, 5 = 15 Minuten
        private int _iTimeSteps = 5;

        public stUser()
        {
        }
        public stUser(string __sObjekt)
        {
            sObjekt = __sObjekt;
        }

        public string sObjekt
        {
            get { return _sObjekt; }
            set { _sObjekt = value; }
        }
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        /// <summary>
        /// ID der Datei in st_files mit dem Layout des Hauptfensters
        /// </summary>
        public string sLayoutId
        {
            get { return _sLayoutId; }
            set { _sLayoutId = value; }
        }
        public int iTimeSteps
        {
            get { return _iTimeSteps; }
            set { _iTimeSteps = value; }
        }

        /// <summary>
        /// Name und Voreinstellungen des Benutzers lesen; fehlende Werte behalten ihren Standard
        /// </summary>
        public void SetDefaults()
        {
            sName = tdFunction.get_ObjektName(sObjekt);

            // Integer defaults are used only when they are 0 or above. A lower result keeps the
            // current value, so iTimeSteps stays 5 and wMain keeps its own values.
            int iValue = tdFunction.get_iDefault(sObjekt, (int)taObjekte.eDefault.iZeitSchritte);
            if (iValue > -1)
            {
                iTimeSteps = iValue;
            }
            iValue = tdFunction.get_iDefault(sObjekt, (int)taObjekte.eDefault.iKalStart);
            if (iValue > -1)
            {
                wMain.iTVBeginn = iValue;
            }
            iValue = tdFunction.get_iDefault(sObjekt, (int)taObjekte.eDefault.iKalEnde);
            if (iValue > -1)
            {
                wMain.iTVEnde = iValue;
            }
            // Unlike the integers, the layout id is assigned without a check, so whatever
            // get_sDefault returns replaces the empty default.
            sLayoutId = tdFunction.get_sDefault(sObjekt, (int)taObjekte.eDefault.iUserLayout);
        }
    }
}
