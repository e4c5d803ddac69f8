-- S.T.O.R.E. base schema (version 1): the tables wUpdate does not create. wUpdate takes it to version 8 on the first start.
-- Column types as the readers cast them: i* INTEGER, bi* BIGINT, im* BYTEA, s* VARCHAR.

CREATE TABLE sys_ids (sServer VARCHAR(3), sObjektTyp VARCHAR(2), iAktId INTEGER, iMaxId INTEGER);
CREATE TABLE sys_user (sObjekt VARCHAR(16), sBenutzer VARCHAR(100), sKennwort VARCHAR(256));
CREATE TABLE sys_comboboxen (iId INTEGER, sValue VARCHAR(256), sFObjekt VARCHAR(16));
CREATE TABLE sys_text (sObjekt VARCHAR(16), biDatum BIGINT, sAutor VARCHAR(16), sText VARCHAR, iUObjekt INTEGER);
CREATE TABLE st_defaults (sObjekt VARCHAR(16), iId INTEGER, iValue INTEGER, sValue VARCHAR(4096));

CREATE TABLE st_objekt (sObjekt VARCHAR(16), iTyp INTEGER, iStatus INTEGER, sName VARCHAR(200), sVorname VARCHAR(200), sNamenszusatz VARCHAR(200), sStrasse VARCHAR(200), sHsNr VARCHAR(20), sPlz VARCHAR(20), sOrt VARCHAR(200), sWebAdresse VARCHAR(256), sGeb_Gr VARCHAR(20), imDokuTree BYTEA, sKMNr VARCHAR(50), sDatumKM VARCHAR(20), sLand VARCHAR(100), iTreeNode INTEGER);
CREATE TABLE st_objekt_pa_detail (sObjekt VARCHAR(16), iGeschlecht INTEGER, sStatus VARCHAR(100), sTitel VARCHAR(100), sFamStand VARCHAR(100), iKinder INTEGER, sDatumSonstiges VARCHAR(20), sSonstiges VARCHAR(4096), sBeruf VARCHAR(200), sUnternehmung VARCHAR(16), sAbteilung VARCHAR(200), sJahrestag VARCHAR(20), sNation VARCHAR(100));
CREATE TABLE st_objekt_fa_detail (sObjekt VARCHAR(16), sForm VARCHAR(100), sKuerzel VARCHAR(50), sKundennummer VARCHAR(50), sAdressquelle VARCHAR(200), sStatus VARCHAR(100));
CREATE TABLE st_objekt_verbindung (sObjekt VARCHAR(16), sTyp VARCHAR(100), sValue VARCHAR(256));
CREATE TABLE st_objekt_banken (sObjekt VARCHAR(16), sTyp VARCHAR(100), sKonto VARCHAR(50), sBankleitzahl VARCHAR(50), sBank VARCHAR(200), sOrt VARCHAR(200), sInhaber VARCHAR(200));
CREATE TABLE st_objekt_beziehungen (sObjekt VARCHAR(16), sOText VARCHAR(200), sBObjekt VARCHAR(16), sBText VARCHAR(200));
CREATE TABLE st_objekt_portrait (sObjekt VARCHAR(16), imPortrait BYTEA);
CREATE TABLE st_objekt_texte (sObjekt VARCHAR(16), sTObjekt VARCHAR(16), biDatum BIGINT, sText VARCHAR);

CREATE TABLE st_email (sObjekt VARCHAR(16), sEmail VARCHAR(256));
CREATE TABLE st_emails (sObjekt VARCHAR(16), biSDatum BIGINT, biEDatum BIGINT, sBObjekt VARCHAR(16), sTitel VARCHAR(1024), sInhalt VARCHAR, iAttach INTEGER, sHTML VARCHAR, iStatus INTEGER, iTreeId INTEGER, sSendeFach VARCHAR(256), iSendeStatus INTEGER);
CREATE TABLE st_emails_user (sObjekt VARCHAR(16), iStatus INTEGER, iSEStatus INTEGER, sName VARCHAR(256), sEmail VARCHAR(256), sKObjekt VARCHAR(16));
CREATE TABLE st_emails_konten (sObjekt VARCHAR(16), iTyp INTEGER, sName VARCHAR(200), sAdresse VARCHAR(256), sBenutzer VARCHAR(200), sKennwort VARCHAR(256), sSendeName VARCHAR(200), sPop VARCHAR(256), iPopPort INTEGER, sSmtp VARCHAR(256), iSmtpPort INTEGER, iAuth INTEGER);
CREATE TABLE st_emails_trees (sObjekt VARCHAR(16), iTyp INTEGER, iTreeNode INTEGER, imgTree BYTEA);

CREATE TABLE st_files (sObjekt VARCHAR(16), imFile BYTEA);
CREATE TABLE st_files_desc (sObjekt VARCHAR(16), iIdTree INTEGER, sName VARCHAR(256), sDatum VARCHAR(20), sAutor VARCHAR(16), sExtension VARCHAR(20), sSize VARCHAR(20), sFObjekt VARCHAR(16));
CREATE TABLE st_quick (iId INTEGER, sObjekt VARCHAR(16), sUObjekt VARCHAR(16));

CREATE TABLE st_termin (sObjekt VARCHAR(16), biDatum BIGINT, sTitel VARCHAR(1024), sEObjekt VARCHAR(16), biVon BIGINT, biBis BIGINT, biErinnerung BIGINT, sTErinnerung VARCHAR(100), sSignalObjekt VARCHAR(16), sColor VARCHAR(50), bWiederholung INTEGER, sWiederholung VARCHAR(4096), sOrt VARCHAR(256), iStatus INTEGER, biEDatum BIGINT);
CREATE TABLE st_termin_tn (sObjekt VARCHAR(16), sTNObjekt VARCHAR(16), biVDatum BIGINT, biBDatum BIGINT, biEDatum BIGINT, iBenachrichtigen INTEGER, iZusage INTEGER, biDatumZusage BIGINT, iStatus INTEGER);
CREATE TABLE st_wiedervorlage (sObjekt VARCHAR(16), biDatum BIGINT, biEDatum BIGINT, sTitel VARCHAR(1024), sEObjekt VARCHAR(16), sFObjekt VARCHAR(16), iStatus INTEGER, iStatusPro INTEGER, sBObjekt VARCHAR(16), sProjekt VARCHAR(256), sAufgabe VARCHAR);
CREATE TABLE st_wiedervorlage_be (sObjekt VARCHAR(16), sBEObjekt VARCHAR(16), biDatum BIGINT, sTitel VARCHAR(1024), iStatus INTEGER);

-- One counter row per object type (hex "00".."09") for server number 1 (hServer in database.xml, hex "001");
-- get_New_ID raises iAktId by one for every new id.
INSERT INTO sys_ids (sServer, sObjektTyp, iAktId, iMaxId)
	SELECT '001', lpad(to_hex(t), 2, '0'), 0, 268435455 FROM generate_series(0, 9) AS t;
