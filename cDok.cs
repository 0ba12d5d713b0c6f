/*
 * Reads and writes rows of the dok table for one document class that derives from cDokPola.
 * Lookups build a SQL string and load its result into the inherited daneZBazy cursor, replacing it
 * on every call, so whatever a caller reads next comes from the latest query. Inserts and updates
 * pass an array of field-name/value pairs to mDanePodstawowe.mDB.ZapiszDoBazy together with a
 * where condition, which is empty for the insert in Dodaj. Values are formatted per engine: when
 * MySql is 1, dates become yyyy-MM-dd and decimals use a dot; otherwise the default ToString is
 * used. KSeF columns take a _test or _demo suffix chosen by SrodowiskoKSeF, and correction chains
 * are walked recursively through the korekta (forward) and skorygowany (back) links.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Data; using System.Data.OleDb; using System.Windows.Forms; using System.Drawing; using System.Drawing.Drawing2D; using System.Drawing.Imaging; using System.Globalization; using System.IO; using System.Security.Cryptography; using System.Text.RegularExpressions; using ZaldeVel.Class.Ksef;  namespace ZaldeVel { class cDok: cDokPola { 
 /// <summary>
 /// IleDokumentowWDanymMiesiacu counts dok rows whose wyst falls in the calendar month of
 /// dataWystawienia, leaving out the row idDokNieDotyczy. For example, for day 17 of a 30-day
 /// month, AddDays(-17 + 1) gives day 1, and AddMonths(1) then AddDays(-1) gives day 30. Both
 /// engine branches build the same SQL, and the method returns 0 when no row comes back.
 /// CzyJestIdPoNumerze matches nazwa with LIKE and adds no wildcards of its own, then returns the
 /// id of the first row found or 0.
 /// </summary>
 public int IleDokumentowWDanymMiesiacu( int idDokNieDotyczy, DateTime dataWystawienia) { string Sql = null; DateTime dataStart = new DateTime() ; DateTime dataKoniec = new DateTime(); dataKoniec = Convert.ToDateTime(dataWystawienia); dataStart = dataKoniec.AddDays(-dataKoniec.Day + 1); dataKoniec = dataStart.AddMonths(1); dataKoniec = dataKoniec.AddDays(-1); string strKoniec = ""; string strStart = ""; strStart =OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(dataStart) ; strKoniec =OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(dataKoniec) ; string warunek = "  ((wyst>=" + strStart + ") and (wyst<=" + strKoniec + ")) "; if (mDanePodstawowe.MySql == 1) { Sql = "SELECT count(*) as ile  FROM  dok   where " + warunek + "  and id<> " +idDokNieDotyczy.ToString (); } else { Sql = "SELECT count(*) as ile  FROM  dok   where  " + warunek + "  and id<> " +idDokNieDotyczy.ToString (); } daneZBazy = new ZestawRekordowService(Sql); int ile = 0; if (!daneZBazy.czyKoniec ()) { ile =daneZBazy.wartoscCalkowita ( "ile"); } return ile; }  public int CzyJestIdPoNumerze(string numerDokumentu) {  string sql1="select * from dok  where nazwa like '" + cFunkcje.KonwersjaDoSql(numerDokumentu) + "' "; daneZBazy = new ZestawRekordowService(sql1); if (daneZBazy.czyKoniec())  { return 0; }  else { return daneZBazy.wartoscCalkowita("id"); }} 
	/// <summary>
	/// Returns the id of a document whose reference number equals elementReferenceNumber but whose
	/// KSeF number is still empty or null, or 0 when there is none.
	/// </summary>
	internal int CzyJestPoReferenceNumber(string elementReferenceNumber) {  
		string referenceNrKSeF = Pole_REFERENCENUMBERKSEF;
string nrKSeF = Pole_NRKSEF;
		// An SrodowiskoKSeF of 1 selects the _test columns and 2 selects the _demo columns; any
		// other value keeps the base column names. The methods below pick their KSeF columns in
		// the same way.
		if (mDanePodstawowe.SrodowiskoKSeF == 1) {
			referenceNrKSeF += "_test";
nrKSeF += "_test";

} else if (mDanePodstawowe.SrodowiskoKSeF == 2) {
			referenceNrKSeF += "_demo";
nrKSeF += "_demo";
		}
		// The KSeF number is tested for both '' and NULL, because an unset value may be stored
		// either way.
		string sql1 = "select * from dok  where (" + nrKSeF + " = '' or " + nrKSeF + " is  null )  and " + referenceNrKSeF + " like '" +
		              cFunkcje.KonwersjaDoSql(elementReferenceNumber) + "' ";
		daneZBazy = new ZestawRekordowService(sql1);
		if (daneZBazy.czyKoniec()) {
			return 0;
		} else {
			return daneZBazy.wartoscCalkowita("id");
		}
	} 
	/// <summary>
	/// OstatniaDataWystwienia and PierwszaDataWystawienia take the latest or earliest wyst among
	/// rows with typ 1: MySQL sorts with LIMIT 1, and the other engine uses MAX/MIN aliased as
	/// wyst. CzyJestDokumentPoId loads one row for a positive id and sets daneZBazy to null
	/// otherwise. Usun and PoprawFiskalizacje read typ, idZam and czyKoncowa right after calling
	/// it. PoprawDataEmail and PoprawDataDruk stamp the current time, with seconds for MySQL.
	/// PoprawFiskalizacje writes the daily fiscal number as last report + 1, a space, '#' and the
	/// till: 41 and K1 give "42 #K1".
	/// </summary>
	public DateTime OstatniaDataWystwienia() {string sql; if (mDanePodstawowe.MySql == 1) { sql = "SELECT wyst  FROM dok WHERE dok.typ = 1  ORDER BY wyst DESC limit 1"; } else { sql = "SELECT MAX(wyst) as wyst  FROM dok  WHERE dok.typ = 1"; } daneZBazy = new ZestawRekordowService(sql); return daneZBazy.wartoscData(Pole_WYSTAWIENIA); } internal DateTime PierwszaDataWystawienia() { string sql; if (mDanePodstawowe.MySql == 1) { sql = "SELECT  wyst   FROM dok WHERE typ = 1  ORDER BY wyst ASC limit 1"; } else { sql = "SELECT MIN(wyst) as wyst  FROM dok  WHERE typ = 1"; } daneZBazy = new ZestawRekordowService(sql); return daneZBazy.wartoscData(Pole_WYSTAWIENIA); } public void CzyJestDokumentPoId(int id) { string sql1 = null; if (id > 0) { sql1 = "select *  from dok  where id=" + id.ToString(); daneZBazy = new ZestawRekordowService(sql1); }  else { daneZBazy = null; } }  public void PoprawDataEmail(int Id) { Object[,] pola = new Object[,] { { Pole_DATAEMAIL, null } }; pola[0, 1] = (mDanePodstawowe.MySql == 1) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString(); string warunek = " id=" + Id.ToString(); mDanePodstawowe.mDB.ZapiszDoBazy("dok", pola, warunek); }public void PoprawDataDruk(int Id) { Object[,] pola = new Object[,] { { Pole_DATADRUK, null } }; pola[0, 1] = (mDanePodstawowe.MySql == 1) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString(); string warunek = " id=" + Id.ToString(); mDanePodstawowe.mDB.ZapiszDoBazy("dok", pola, warunek); }public void PoprawFiskalizacje(int Id , int  numerDokumentu,int ostaniNumerRaportuDziennego,string nrKasy) { cDok dok = new cDok(); dok.CzyJestDokumentPoId(Id); cTypDok typDok = new cTypDok(dok.typ); Object[,] pola = new Object[,] { { Pole_NRFISKALNY,numerDokumentu }, { Pole_DOBOWYNRFISKALNY, null } }; pola[1, 1] = (ostaniNumerRaportuDziennego + 1).ToString() + " #" + nrKasy; Object[,] dodaj = pola; if (typDok.Skrot != "PAR") { cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_DOKUMENT_FISKALIZOWANY, 1); } 
            // The update uses dodaj, the extended array. As a result, the fiscalized flag is
            // written only for types whose abbreviation is not PAR, and receipts change only the
            // two fiscal numbers.
            string warunek = " id=" + Id.ToString(); mDanePodstawowe.mDB.ZapiszDoBazy("dok", dodaj, warunek);  }
        /// <summary>
        /// Usun reads idZam and czyKoncowa before anything is deleted, because the dok row is
        /// removed afterwards. Positions and VAT rows are deleted first, then the document row. The
        /// CzyJestDokumentPoId call on this object also loads the typ and Nr used below.
        /// </summary>
        public bool Usun(int Id) {  cPozycja Pozycja = new cPozycja();  cVat vatDok = new cVat(); int idZam = 0; int czyKoncowa = 0;CzyJestDokumentPoId(Id); cDok dok = new cDok(); dok.CzyJestDokumentPoId(Id); idZam = dok.idZam; czyKoncowa = dok.czyKoncowa; Pozycja.Usun(Id); vatDok.Usun(Id); UsunZTabeli(Id, "dok"); 
            // Numbering is rolled back with the type and number of the deleted document. This
            // object must therefore already hold that row, so the earlier lookup on this must stay
            // in place.
            cTypDok typDok = new cTypDok(typ); typDok.CofniecieNumeracjio1(Nr);  
            // With PRO, type rodzaj 0 removes the sales finance entries and any other rodzaj
            // removes the purchase entries. With PROPLUS and a linked order, the order's paid
            // amount is recomputed from the zaplacono of the dok rows still linked to it. The paid
            // flag is set only when that sum equals the order's brutto: 600 + 400 against 1000
            // gives 1. If the deleted document was final, the order's ISKONCOWA is cleared. Links
            // in both directions are then removed, and the method returns true.
            if (mDanePodstawowe.PRO == 1) { if (typDok.rodzaj == 0) { cFinansePoz caP = new cFinansePoz(); caP.UsunDokumentSprzedazy(Id); } else { cFinansePoz caP = new cFinansePoz(); caP.UsunDokumentZakupu(Id); } 
            }  if (mDanePodstawowe.PROPLUS > 0) { if (idZam > 0) { Decimal lsuma = new ZestawRekordowService("select sum(zaplacono) as zap  from dok  where idzam=" + idZam.ToString()).wartoscDziesietna("zap"); Decimal lrazem = new ZestawRekordowService("select brutto  from dok  where id=" + idZam.ToString()).wartoscDziesietna(Pole_BRUTTO); Object[,] pola1 = new Object[2, 2]; pola1[0, 0] = Pole_ZAPLACONO; pola1[0, 1] = (mDanePodstawowe.MySql == 1) ? lsuma.ToString().Replace(mDanePodstawowe.Przecinek, ".") : lsuma.ToString(); pola1[1, 0] = Pole_ZAPLACONY; pola1[1, 1] = (lrazem == lsuma) ? 1 : 0; Object[,] pola = pola1; string warunek1 = " id=" + idZam.ToString(); mDanePodstawowe.mDB.ZapiszDoBazy("dok", pola, warunek1); }  if (czyKoncowa == 1) { Object[,] pola = new Object[,] { { Pole_ISKONCOWA, 0 } }; string warunek = " id=" + idZam.ToString(); mDanePodstawowe.mDB.ZapiszDoBazy("dok", pola, warunek); }  }  cPowiazanie c = new cPowiazanie();  c.UsunDok(Id); c.UsunDokz(Id); return true; } 
	/// <summary>
	/// Inserts the current field values as a new dok row. It first fixes the document name and
	/// number, then builds the fixed columns, then appends the optional columns.
	/// </summary>
	public void Dodaj() {
		cTypDok typDok = new cTypDok(_typ);
		// A fallback name is used only when the type has no nazwa of its own, and it is chosen by
		// abbreviation. An abbreviation not in the list ends on typDok.nazwa, which in this branch
		// is null or empty.
		_nazwaDok = string.IsNullOrEmpty(typDok.nazwa)
			? typDok.Skrot == "FV" ? "Faktura"
			: typDok.Skrot == "KFV" ? "Faktura korygująca"
			: typDok.Skrot == "FVW" ? "Faktura"
			: typDok.Skrot == "KFVW" ? "Faktura korygująca"
			: typDok.Skrot == "FVWOSS" ? "Faktura"
			: typDok.Skrot == "KFVWOSS" ? "Faktura korygująca"
			: typDok.Skrot == "WDT" ? "Faktura"
			: typDok.Skrot == "KWDT" ? "Faktura korygująca"
			: typDok.Skrot == "FPV" ? "Proforma"
			: typDok.Skrot == "OFE" ? "Oferta"
			: typDok.Skrot == "OFW" ? "Oferta walutowa"
			: typDok.Skrot == "PFW" ? "Proforma walutowa"
			: typDok.Skrot == "PRR" ? "Proforma"
			: typDok.Skrot == "PAR" ? "Paragon"
			: typDok.Skrot == "FZ" ? "Faktura zakupu"
			: typDok.Skrot == "KFZ" ? "Korekta faktury zakupu"
			: typDok.Skrot == "GW" ? "Gwarancja"
			: typDok.Skrot == "KP" ? "Kasa przyjmie"
			: typDok.Skrot == "NOT" ? "Nota korygująca"
			: typDok.Skrot == "RUP" ? "Rachunek uproszczony"
			: typDok.Skrot == "RAC" ? "Faktura"
			: typDok.Skrot == "KRU" ? "Korekta rachunku uproszczonego"
			: typDok.Skrot == "KRA" ? "Faktura korygująca"
			: typDok.Skrot == "FM" ? "Faktura"
			: typDok.Skrot == "KFM" ? "Faktura korygująca"
			: typDok.Skrot == "ZAM" ? "Zamówienie"
			: typDok.nazwa
			: typDok.nazwa;

		// This call must come before the array is built, because it overwrites _nazwa and _nr,
		// which fill the name and number slots.
		SprawdzNumerDokumentu();

		// Every index from 0 to 75 is filled. To add a column, grow the size and give the new pair
		// the next index.
		Object[,] pola = new Object[76, 2];
		pola[0, 0] = Pole_FIRMA;
		pola[0, 1] = mDanePodstawowe.IDFirmy;
		pola[1, 0] = Pole_NAZWA;
		pola[1, 1] = _nazwa;
		pola[2, 0] = Pole_NAZWA_DOK;
		pola[2, 1] = _nazwaDok;
		pola[3, 0] = Pole_NR;
		pola[3, 1] = _nr;
		pola[4, 0] = Pole_NETTOCZYBRUTTO;
		pola[4, 1] = _nettoczybrutto;
		pola[5, 0] = Pole_TYP;
		pola[5, 1] = _typ;
		pola[6, 0] = Pole_MARZA;
		pola[6, 1] = _marza;
		pola[7, 0] = Pole_ZAPLACONY;
		pola[7, 1] = _zaplacony;
		pola[8, 0] = Pole_IDKONTRAHENT;
		pola[8, 1] = _idKontrahent;
		pola[9, 0] = Pole_NAZWAKONTRAHENT;
		pola[9, 1] = _nazwaKontrahent;
		pola[10, 0] = Pole_INDEKS;
		pola[10, 1] = _indeksKontrahent;
		pola[11, 0] = Pole_OSOBA_FIZYCZNA;
		pola[11, 1] = _osobaFizyczna;
		pola[12, 0] = Pole_ULICA;
		pola[12, 1] = _ulica;
		pola[13, 0] = Pole_NRDOMU;
		pola[13, 1] = _nrDomu;
		pola[14, 0] = Pole_NRLOKALU;
		pola[14, 1] = _nrLokalu;
		pola[15, 0] = Pole_KOD;
		pola[15, 1] = _kodPocztowy;
		pola[16, 0] = Pole_MIASTO;
		pola[16, 1] = _miasto;
		pola[17, 0] = Pole_KRAJ;
		pola[17, 1] = _kraj;
		pola[18, 0] = Pole_KRAJ_ID;
		pola[18, 1] = _kraj_id;
		pola[19, 0] = Pole_NIP;
		pola[19, 1] = _nip;
		pola[20, 0] = Pole_PESEL;
		pola[20, 1] = _pesel;
		pola[21, 0] = Pole_NRDOWODU;
		pola[21, 1] = _nrDowodu;
		pola[22, 0] = Pole_REGON;
		pola[22, 1] = _regon;
		pola[23, 0] = Pole_KRS;
		pola[23, 1] = _krs;
		pola[24, 0] = Pole_NIP_PREFIX_UE;
		pola[24, 1] = _nipPrefixUE;
		pola[25, 0] = Pole_PLATNOSC;
		pola[25, 1] = _platnosc;
		pola[26, 0] = Pole_WYSTAWIENIA;
		// Dates are sent as yyyy-MM-dd for MySQL and in the current culture's default form for the
		// other engine. The sale, due and exchange-rate dates below follow the same rule.
		pola[26, 1] = (mDanePodstawowe.MySql == 1) ? _wyst.ToString("yyyy-MM-dd") : _wyst.ToString();
		pola[27, 0] = Pole_SPRZEDAZY;
		pola[27, 1] = (mDanePodstawowe.MySql == 1) ? _sprz.ToString("yyyy-MM-dd") : _sprz.ToString();
		pola[28, 0] = Pole_TERMIN;
		pola[28, 1] = (mDanePodstawowe.MySql == 1) ? _termin.ToString("yyyy-MM-dd") : _termin.ToString();
		pola[29, 0] = Pole_NETTO;
		// For MySQL, the local decimal separator Przecinek is replaced with a dot. With Przecinek
		// set to a comma, 12,50 becomes 12.50. The other amounts below are converted the same way.
		pola[29, 1] = (mDanePodstawowe.MySql == 1) ? _netto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _netto.ToString();
		pola[30, 0] = Pole_VAT;
		pola[30, 1] = (mDanePodstawowe.MySql == 1) ? _vat.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _vat.ToString();
		pola[31, 0] = Pole_BRUTTO;
		pola[31, 1] = (mDanePodstawowe.MySql == 1) ? _brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _brutto.ToString();
		pola[32, 0] = Pole_NETTO_ZAKUP;
		pola[32, 1] = (mDanePodstawowe.MySql == 1) ? _nettoZakup.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _nettoZakup.ToString();
		pola[33, 0] = Pole_VAT_ZAKUP;
		pola[33, 1] = (mDanePodstawowe.MySql == 1) ? _vatZakup.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _vatZakup.ToString();
		pola[34, 0] = Pole_BRUTTO_ZAKUP;
		pola[34, 1] = (mDanePodstawowe.MySql == 1) ? _bruttoZakup.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _bruttoZakup.ToString();
		pola[35, 0] = Pole_OSOBA;
		pola[35, 1] = _osoba;
		pola[36, 0] = Pole_KOREKTA;
		pola[36, 1] = _korekta;
		pola[37, 0] = Pole_SKORYGOWANY;
		pola[37, 1] = _skorygowany;
		pola[38, 0] = Pole_OPIS;
		pola[38, 1] = _opis;
		pola[39, 0] = Pole_OPIS_DLUGA;
		pola[39, 1] = _opis_dluga;
		pola[40, 0] = Pole_WYSTAWIL;
		pola[40, 1] = _wystawil;
		pola[41, 0] = Pole_MIEJSCE;
		pola[41, 1] = _miejsce;
		pola[42, 0] = Pole_PRZYCZYNA;
		pola[42, 1] = _przyczyna;
		pola[43, 0] = Pole_BANK;
		pola[43, 1] = _bank;
		pola[44, 0] = Pole_ODBIORCA;
		pola[44, 1] = _odbiorca;
		pola[45, 0] = Pole_ODBIORCA2;
		pola[45, 1] = _odbiorca2;
		pola[46, 0] = Pole_ULICAODBIORCA;
		pola[46, 1] = _ulicaOdbiorca;
		pola[47, 0] = Pole_NRDOMUODBIORCA;
		pola[47, 1] = _nrDomuOdbiorca;
		pola[48, 0] = Pole_NRLOKALUODBIORCA;
		pola[48, 1] = _nrLokaluOdbiorca;
		pola[49, 0] = Pole_KODPOCZTOWYODBIORCA;
		pola[49, 1] = _kodPocztowyOdbiorca;
		pola[50, 0] = Pole_KURS;
		pola[50, 1] = (mDanePodstawowe.MySql == 1) ? _kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kurs.ToString();
		pola[51, 0] = Pole_WALUTA;
		pola[51, 1] = _waluta;
		pola[52, 0] = Pole_ZDNIA;
		pola[52, 1] = (mDanePodstawowe.MySql == 1) ? _zdnia.ToString("yyyy-MM-dd") : _zdnia.ToString();
		pola[53, 0] = Pole_MIEJSCOWOSCODBIORCA;
		pola[53, 1] = _miejscowoscOdbiorca;
		pola[54, 0] = Pole_KRAJODBIORCA;
		pola[54, 1] = _krajOdbiorca;
		pola[55, 0] = Pole_KRAJOD_ID;
		pola[55, 1] = _krajIdOdbiorca;
		pola[56, 0] = Pole_NIPODBIORCA;
		pola[56, 1] = _nipOdbiorca;
		pola[57, 0] = Pole_REGONODBIORCA;
		pola[57, 1] = _regonOdbiorca;
		pola[58, 0] = Pole_AKTUALIZACJA;
		// The update timestamp is the time of this insert, including seconds on MySQL.
		pola[58, 1] = (mDanePodstawowe.MySql == 1) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();
		pola[59, 0] = Pole_ZAPLACONO;
		pola[59, 1] = (mDanePodstawowe.MySql == 1) ? _zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _zaplacono.ToString();
		pola[60, 0] = Pole_BEZTERMINU;
		pola[60, 1] = _bezterminu;
		pola[61, 0] = Pole_BEZKURSU;
		pola[61, 1] = _bezkursu;
		pola[62, 0] = Pole_NROBCY;
		pola[62, 1] = _nrobcy;
		pola[63, 0] = Pole_STATUS;
		// A new document always starts with status 0; Zapisz writes _status instead.
		pola[63, 1] = 0;
		pola[64, 0] = Pole_MC;
		pola[64, 1] = _miesieczna;
		pola[65, 0] = Pole_NETTO_CAL;
		pola[65, 1] = (mDanePodstawowe.MySql == 1) ? _nettoCalkowite.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _nettoCalkowite.ToString();
		pola[66, 0] = Pole_BRUTTO_CAL;
		pola[66, 1] = (mDanePodstawowe.MySql == 1) ? _bruttoCalkowite.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _bruttoCalkowite.ToString();
		pola[67, 0] = Pole_NETTO_CAL_WALUTA;
		pola[67, 1] = (mDanePodstawowe.MySql == 1) ? _nettoCalkowiteWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _nettoCalkowiteWaluta.ToString();
		pola[68, 0] = Pole_BRUTTO_CAL_WALUTA;
		pola[68, 1] = (mDanePodstawowe.MySql == 1) ? _bruttoCalkowiteWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _bruttoCalkowiteWaluta.ToString();
		pola[69, 0] = Pole_ISZALICZKA;
		pola[69, 1] = _czyZaliczka;
		pola[70, 0] = Pole_ISKONCOWA;
		pola[70, 1] = _czyKoncowa;
		pola[71, 0] = Pole_IDZALICZKA;
		pola[71, 1] = _idZal;
		pola[72, 0] = Pole_IDZAMOWIENIE;
		pola[72, 1] = _idZam;
		pola[73, 0] = Pole_IDPOPZALICZKA;
		pola[73, 1] = _idPopZal;
		pola[74, 0] = Pole_NOTATKA;
		pola[74, 1] = _notatka;
		pola[75, 0] = Pole_PODZIELNAPLATNOSC;
		pola[75, 1] = _podzielnaplatnosc;
		Object[,] dodaj = pola;
		// The currency columns are added only for a positive rate, which also keeps the VAT
		// division from running on a zero rate. Currency VAT is derived as PLN VAT divided by the
		// rate: 23 / 4 gives 5.75. Currency net and gross come from their own fields.
		if (_kurs > 0) {
			cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_NETTO_WALUTA,
				(mDanePodstawowe.MySql == 1) ? _nettoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _nettoWaluta.ToString());
			cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_VAT_WALUTA,
				(mDanePodstawowe.MySql == 1) ? (_vat / _kurs).ToString().Replace(mDanePodstawowe.Przecinek, ".") : (_vat / _kurs).ToString());
			cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_BRUTTO_WALUTA,
				(mDanePodstawowe.MySql == 1) ? _bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _bruttoWaluta.ToString());
		}

		// OBCY is written only when it is positive; otherwise the column is left out of the
		// insert.
		if (_obcy > 0) {
			cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_OBCY, _obcy);
		}
		// The JPK, sale or purchase evidence, VAT transaction and fiscalization columns are
		// written only in the PRO edition.
		if (mDanePodstawowe.PRO == 1) {
			cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_OZNACZENIE_JPK_VAT, _oznaczenieJpkVAT);
			cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_OZNACZENIE_DOWODU_SPRZEDAZY, _oznaczenieDowoduSprzedazy);
			cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_OZNACZENIE_DOWODU_ZAKUPU, _oznaczenieDowoduZakupu);
			cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_TRANSAKCJA_VAT, _transakcjaVat);
			cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_DOKUMENT_FISKALIZOWANY, _dokumentFiskalizowany);
		}
		// For a type with rodzaj 1, or for ZAM, the receipt date and the supplier's document
		// number are also stored.
		typDok = new cTypDok(_typ);
		if (typDok.rodzaj == 1 || typDok.Skrot == "ZAM") {
			cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_OTRZ,
				(mDanePodstawowe.MySql == 1) ? _dataOtrzymania.ToString("yyyy-MM-dd") : _dataOtrzymania.ToString());
			cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_NRDOKDOS, _nrdokdos);
		}
		// An empty condition makes ZapiszDoBazy insert rather than update a row, and its return
		// value is kept in mId_insert.
		mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("dok", dodaj, "");
	}
        /// <summary>
        /// Chooses the numbering date: wyst when it is set, and sale date sprz when wyst is still
        /// the default DateTime. It then lets KolejnyNumerDokumentu check _nr and takes back both
        /// the full document name and the current sequence number.
        /// </summary>
        private void SprawdzNumerDokumentu() {
            DateTime data; 
            if (_wyst != new DateTime()) { data = _wyst; } else { data = _sprz; }
            ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerDokumentu knd = new ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerDokumentu(_typ, data); knd.SprawdzNumer(_nr); _nazwa = knd.NumerDokumentu; _nr =Convert.ToInt32( knd.NumerBierzacy); }
        /// <summary>
        /// Zapisz updates row Id and does nothing when _nazwa is empty; it does not renumber.
        /// Unlike Dodaj, it does not write firma, the document type name or the purchase VAT. It
        /// writes _status and formats marza as a decimal. Rate, currency and rate date are written
        /// only for the WDT, FVW, FVWOSS, PFW and RAW types and for their corrections KWDT, KFVW,
        /// KFVWOSS and KRAW.
        /// </summary>
        public void Zapisz(int Id) { cTypDok typDok = new cTypDok(_typ); if (string.IsNullOrEmpty(_nazwa)) { return; } Object[,] pola = new Object[68, 2]; pola[0, 0] = Pole_NAZWA; pola[0, 1] = _nazwa; pola[1, 0] = Pole_NR; pola[1, 1] = _nr; pola[2, 0] = Pole_TYP; pola[2, 1] = _typ; pola[3, 0] = Pole_NETTOCZYBRUTTO; pola[3, 1] = _nettoczybrutto; pola[4, 0] = Pole_ZAPLACONY; pola[4, 1] = _zaplacony; pola[5, 0] = Pole_IDKONTRAHENT; pola[5, 1] = _idKontrahent; pola[6, 0] = Pole_NAZWAKONTRAHENT; pola[6, 1] = _nazwaKontrahent; pola[7, 0] = Pole_INDEKS; pola[7, 1] = _indeksKontrahent; pola[8, 0] = Pole_OSOBA_FIZYCZNA; pola[8, 1] = _osobaFizyczna; pola[9, 0] = Pole_ULICA; pola[9, 1] = _ulica; pola[10, 0] = Pole_NRDOMU; pola[10, 1] = _nrDomu; pola[11, 0] = Pole_NRLOKALU; pola[11, 1] = _nrLokalu; pola[12, 0] = Pole_KOD; pola[12, 1] = _kodPocztowy; pola[13, 0] = Pole_MIASTO; pola[13, 1] = _miasto; pola[14, 0] = Pole_KRAJ; pola[14, 1] = _kraj; pola[15, 0] = Pole_KRAJ_ID; pola[15, 1] = _kraj_id; pola[16, 0] = Pole_NIP; pola[16, 1] = _nip; pola[17, 0] = Pole_PESEL; pola[17, 1] = _pesel; pola[18, 0] = Pole_NRDOWODU; pola[18, 1] = _nrDowodu; pola[19, 0] = Pole_REGON; pola[19, 1] = _regon; pola[20, 0] = Pole_KRS; pola[20, 1] = _krs; pola[21, 0] = Pole_NIP_PREFIX_UE; pola[21, 1] = _nipPrefixUE; pola[22, 0] = Pole_PLATNOSC; pola[22, 1] = _platnosc;pola[23, 0] = Pole_WYSTAWIENIA; pola[23, 1] = (mDanePodstawowe.MySql == 1) ? _wyst.ToString("yyyy-MM-dd") : _wyst.ToString(); pola[24, 0] = Pole_SPRZEDAZY; pola[24, 1] = (mDanePodstawowe.MySql == 1) ? _sprz.ToString("yyyy-MM-dd") : _sprz.ToString(); pola[25, 0] = Pole_TERMIN; pola[25, 1] = (mDanePodstawowe.MySql == 1) ? _termin.ToString("yyyy-MM-dd") : _termin.ToString(); pola[26, 0] = Pole_NETTO; pola[26, 1] = (mDanePodstawowe.MySql == 1) ? _netto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _netto.ToString(); pola[27, 0] = Pole_VAT; pola[27, 1] = (mDanePodstawowe.MySql == 1) ? _vat.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _vat.ToString();pola[28, 0] = Pole_BRUTTO; pola[28, 1] = (mDanePodstawowe.MySql == 1) ? _brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _brutto.ToString(); pola[29, 0] = Pole_NETTO_ZAKUP; pola[29, 1] = (mDanePodstawowe.MySql == 1) ? _nettoZakup.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _nettoZakup.ToString(); pola[30, 0] = Pole_BRUTTO_ZAKUP; pola[30, 1] = (mDanePodstawowe.MySql == 1) ? _bruttoZakup.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _bruttoZakup.ToString(); pola[31, 0] = Pole_MARZA; pola[31, 1] = (mDanePodstawowe.MySql == 1) ? _marza.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _marza.ToString(); pola[32, 0] = Pole_OSOBA; pola[32, 1] = _osoba; pola[33, 0] = Pole_BANK; pola[33, 1] = _bank; pola[34, 0] = Pole_OPIS; pola[34, 1] = _opis; pola[35, 0] = Pole_OPIS_DLUGA; pola[35, 1] = _opis_dluga; pola[36, 0] = Pole_WYSTAWIL; pola[36, 1] = _wystawil; pola[37, 0] = Pole_MIEJSCE; pola[37, 1] = _miejsce; pola[38, 0] = Pole_ODBIORCA; pola[38, 1] = _odbiorca; pola[39, 0] = Pole_ODBIORCA2; pola[39, 1] = _odbiorca2; pola[40, 0] = Pole_ULICAODBIORCA; pola[40, 1] = _ulicaOdbiorca; pola[41, 0] = Pole_NRDOMUODBIORCA; pola[41, 1] = _nrDomuOdbiorca; pola[42, 0] = Pole_NRLOKALUODBIORCA; pola[42, 1] = _nrLokaluOdbiorca; pola[43, 0] = Pole_KODPOCZTOWYODBIORCA; pola[43, 1] = _kodPocztowyOdbiorca; pola[44, 0] = Pole_MIEJSCOWOSCODBIORCA; pola[44, 1] = _miejscowoscOdbiorca;  pola[45, 0] = Pole_KRAJODBIORCA; pola[45, 1] = _krajOdbiorca; pola[46, 0] = Pole_KRAJOD_ID; pola[46, 1] = _krajIdOdbiorca; pola[47, 0] = Pole_REGONODBIORCA; pola[47, 1] = _regonOdbiorca; pola[48, 0] = Pole_NIPODBIORCA; pola[48, 1] = _nipOdbiorca; pola[49, 0] = Pole_ZAPLACONO; pola[49, 1] = (mDanePodstawowe.MySql == 1) ? _zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _zaplacono.ToString(); pola[50, 0] = Pole_AKTUALIZACJA; pola[50, 1] = (mDanePodstawowe.MySql == 1) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString(); pola[51, 0] = Pole_PRZYCZYNA; pola[51, 1] = _przyczyna; pola[52, 0] = Pole_BEZTERMINU; pola[52, 1] = _bezterminu; pola[53, 0] = Pole_BEZKURSU; pola[53, 1] = _bezkursu; pola[54, 0] = Pole_NROBCY; pola[54, 1] = _nrobcy; pola[55, 0] = Pole_STATUS; pola[55, 1] = _status;pola[56, 0] = Pole_MC; pola[56, 1] = _miesieczna; pola[57, 0] = Pole_NETTO_CAL; pola[57, 1] = (mDanePodstawowe.MySql == 1) ? _nettoCalkowite.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _nettoCalkowite.ToString(); pola[58, 0] = Pole_BRUTTO_CAL; pola[58, 1] = (mDanePodstawowe.MySql == 1) ? _bruttoCalkowite.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _bruttoCalkowite.ToString(); pola[59, 0] = Pole_NETTO_CAL_WALUTA; pola[59, 1] = (mDanePodstawowe.MySql == 1) ? _nettoCalkowiteWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _nettoCalkowiteWaluta.ToString();pola[60, 0] = Pole_BRUTTO_CAL_WALUTA; pola[60, 1] = (mDanePodstawowe.MySql == 1) ? _bruttoCalkowiteWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _bruttoCalkowiteWaluta.ToString(); pola[61, 0] = Pole_ISZALICZKA; pola[61, 1] = _czyZaliczka; pola[62, 0] = Pole_ISKONCOWA; pola[62, 1] = _czyKoncowa; pola[63, 0] = Pole_IDZALICZKA; pola[63, 1] = _idZal; pola[64, 0] = Pole_IDPOPZALICZKA; pola[64, 1] = _idPopZal; pola[65, 0] = Pole_IDZAMOWIENIE; pola[65, 1] = _idZam; pola[66, 0] = Pole_NOTATKA; pola[66, 1] = _notatka;pola[67, 0] = Pole_PODZIELNAPLATNOSC; pola[67, 1] = _podzielnaplatnosc; Object[,] dodaj = pola; if (_kurs > 0) { cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_NETTO_WALUTA, (mDanePodstawowe.MySql == 1) ? _nettoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _nettoWaluta.ToString()); cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_VAT_WALUTA, (mDanePodstawowe.MySql == 1) ? (_vat / _kurs).ToString().Replace(mDanePodstawowe.Przecinek, ".") : (_vat / _kurs).ToString()); cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_BRUTTO_WALUTA, (mDanePodstawowe.MySql == 1) ? _bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _bruttoWaluta.ToString()); } if ((typDok.Skrot == "WDT") || (typDok.Skrot == "FVW") || (typDok.Skrot == "FVWOSS") || (typDok.Skrot == "PFW") || (typDok.Skrot=="RAW")) { cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_KURS, (mDanePodstawowe.MySql == 1) ? _kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kurs.ToString()); cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_WALUTA, _waluta); cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_ZDNIA, (mDanePodstawowe.MySql == 1) ? _zdnia.ToString("yyyy-MM-dd") : _zdnia.ToString()); } if ((typDok.Skrot == "KWDT") || (typDok.Skrot == "KFVW") || (typDok.Skrot == "KFVWOSS") || (typDok.Skrot=="KRAW")) { cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_KURS, (mDanePodstawowe.MySql == 1) ? _kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kurs.ToString()); cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_WALUTA, _waluta); cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_ZDNIA, (mDanePodstawowe.MySql == 1) ? _zdnia.ToString("yyyy-MM-dd") : _zdnia.ToString()); } if (mDanePodstawowe.PRO == 1) { cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_OZNACZENIE_JPK_VAT, _oznaczenieJpkVAT); cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_OZNACZENIE_DOWODU_SPRZEDAZY, _oznaczenieDowoduSprzedazy); cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_OZNACZENIE_DOWODU_ZAKUPU, _oznaczenieDowoduZakupu); cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_TRANSAKCJA_VAT, _transakcjaVat); cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_DOKUMENT_FISKALIZOWANY, _dokumentFiskalizowany); } if ((typDok.rodzaj == 1) || (typDok.Skrot == "ZAM")) { cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_OTRZ, (mDanePodstawowe.MySql == 1) ? _dataOtrzymania.ToString("yyyy-MM-dd") : _dataOtrzymania.ToString()); cFunkcje.DodajPoleDoTablicy(ref dodaj, Pole_NRDOKDOS, _nrdokdos); } string warunek = " id=" + Id.ToString(); mDanePodstawowe.mDB.ZapiszDoBazy("dok", dodaj, warunek); }


		/// <summary>
		/// Changes only the note of an existing document, and ignores an Id below 1.
		/// </summary>
		public void ZapiszNotatke(int Id, string notatka) { if (Id < 1) { return; } Object[,] pola = new Object[,] { { Pole_NOTATKA, notatka } }; string warunek = " id=" + Id.ToString(); mDanePodstawowe.mDB.ZapiszDoBazy("dok", pola, warunek); }
		/// <summary>
		/// Stores the KSeF number, its description, the confirmation time and the KSeF issue date
		/// for a document, then adds a log entry.
		/// </summary>
		public void ZapiszNrKSeF(int Id, string KSeF, string processingDescription, string acquisitionTimestamp = null) {
			DateTime wyst = DateTime.Now;
			// The issue date is taken from the second dash-separated part of the KSeF number, read
			// as yyyyMMdd. A number with no dash throws inside the try, so wyst keeps
			// DateTime.Now. A second part that does not parse leaves wyst as DateTime.MinValue,
			// because TryParseExact writes that on failure.
			string[] dat = KSeF.Split('-');
			string[] format = { "yyyyMMdd" };
			try { DateTime.TryParseExact(dat[1], format, CultureInfo.InvariantCulture, DateTimeStyles.None, out wyst); } catch {
				//ignore;
			}
			DateTime kiedyZapisano;
			if (acquisitionTimestamp != null) {
				// The acquisition timestamp is parsed with its offset and converted to local time.
				// A malformed value throws here, before any write.
				kiedyZapisano = DateTimeOffset.Parse(acquisitionTimestamp).LocalDateTime;
			} else {
				kiedyZapisano = DateTime.Now;
			}
			// The Id check comes after parsing, so a call with Id below 1 still parses its inputs
			// but writes nothing.
			if (Id < 1) {
				return;
			}
			string nrKSeF = Pole_NRKSEF;
string dataPotwierdzeniaKSEF = Pole_DATAPOTWIERDZENIAKSEF;
string opisKSeF = Pole_OPISKSEF;
			if (mDanePodstawowe.SrodowiskoKSeF == 1) {
				nrKSeF += "_test";
dataPotwierdzeniaKSEF += "_test";
opisKSeF += "_test";

} else if (mDanePodstawowe.SrodowiskoKSeF == 2) {
				nrKSeF += "_demo";
dataPotwierdzeniaKSEF += "_demo";
opisKSeF += "_demo";

			}
			// The KSeF issue date column gets no environment suffix, so all environments share it.
			// The other engine receives it as a short date string.
			Object[,] pola =
			{
				{nrKSeF, KSeF},
				{opisKSeF, processingDescription},
				{dataPotwierdzeniaKSEF, null},
				{Pole_WYSTAWIENIA_KSEF, (mDanePodstawowe.MySql == 1) ? wyst.ToString("yyyy-MM-dd") : wyst.ToShortDateString()}
			};
			// The MySQL timestamp uses a single H, so hours before 10 have no leading zero, unlike
			// the HH used in Dodaj and Zapisz.
			pola[2, 1] = (mDanePodstawowe.MySql == 1)
				? kiedyZapisano.ToString("yyyy-MM-dd H:mm:ss")
				: kiedyZapisano.ToString();
			string warunek = " id=" + Id.ToString();
			mDanePodstawowe.mDB.ZapiszDoBazy("dok", pola, warunek);

			// The log entry is added only after the update has been sent.
			new cKSeFLog() { opis = processingDescription, id_dok = Id }.Dodaj();
		}
		/// <summary>
		/// Marks a send as rejected: the KSeF number becomes an empty string and the send time
		/// becomes null. The reference number is left untouched, so CzySaBezNrKsef still finds this
		/// document. An empty description is logged with a fixed rejection text.
		/// </summary>
		public void UsunWysylkeNrKSeF(int Id, string processingDescription) {
			if (Id < 1) {
				return;
			}
			string nrKSeF = Pole_NRKSEF;
string dataWysylkiKSeF = Pole_DATAWYSYLKIKSEF;
string opisKSeF = Pole_OPISKSEF;
			if (mDanePodstawowe.SrodowiskoKSeF == 1) {
				nrKSeF += "_test";
dataWysylkiKSeF += "_test";
opisKSeF += "_test";

} else if (mDanePodstawowe.SrodowiskoKSeF == 2) {
				nrKSeF += "_demo";
dataWysylkiKSeF += "_demo";
opisKSeF += "_demo";
			}
			Object[,] pola =
			{
				{nrKSeF, ""},
				{opisKSeF, processingDescription},
				{dataWysylkiKSeF, null}
			};
			string warunek = " id=" + Id.ToString();
			mDanePodstawowe.mDB.ZapiszDoBazy("dok", pola, warunek);

			new cKSeFLog() {
				opis = String.IsNullOrEmpty(processingDescription) ? "Odrzucenie żądania wysłania do KSeF" : processingDescription, id_dok = Id
			}.Dodaj();
		}
		/// <summary>
		/// Stamps the send time for the current environment and logs a fixed "sent" message. Id
		/// values below 1 are ignored.
		/// </summary>
		public void ZapiszWysylkeDoKSeF(int Id) {
			if (Id < 1) {
				return;
			}
			string dataWysylkiKSeF = Pole_DATAWYSYLKIKSEF;
			if (mDanePodstawowe.SrodowiskoKSeF == 1) {
				dataWysylkiKSeF += "_test";
			} else if (mDanePodstawowe.SrodowiskoKSeF == 2) {
				dataWysylkiKSeF += "_demo";
			}
			Object[,] pola =
			{
				{dataWysylkiKSeF, null}
			};
			pola[0, 1] = (mDanePodstawowe.MySql == 1) ? DateTime.Now.ToString("yyyy-MM-dd H:mm:ss") : DateTime.Now.ToString();
			string warunek = " id=" + Id.ToString();
			mDanePodstawowe.mDB.ZapiszDoBazy("dok", pola, warunek);

			new cKSeFLog() { opis = "Wysłano do KSeF", id_dok = Id }.Dodaj();
		}

		/// <summary>
		/// Stores the reference number, description and invoice hash in the environment columns.
		/// The ID_KSEF column gets the id of the active session for the user token, or 0 when no
		/// session exists.
		/// </summary>
		public void ZapiszRefenceNumberDoKSeF(int Id, string referenceNumberKSef, string processingDescription, string invoiceHash) {
			if (Id < 1) {
				return;
			}
			int ksefId = 0;
			cKSeF ksef = new cKSeF();
			if (ksef.CzyJestSesja(cZarzadzanieKSef.PobierzTokenUzytkownika())) {
				ksefId = ksef.id;
			}
			string referenceNrKSeF = Pole_REFERENCENUMBERKSEF;
string processingNrKSeF = Pole_ID_KSEF;
string opisKSeF = Pole_OPISKSEF;
string invoiceHashKSeF = Pole_INVOICEHASHKSEF;
			if (mDanePodstawowe.SrodowiskoKSeF == 1) {
				referenceNrKSeF += "_test";
processingNrKSeF += "_test";
opisKSeF += "_test";
invoiceHashKSeF += "_test";

} else if (mDanePodstawowe.SrodowiskoKSeF == 2) {
				referenceNrKSeF += "_demo";
processingNrKSeF += "_demo";
opisKSeF += "_demo";
invoiceHashKSeF += "_demo";

			}
			Object[,] pola =
			{
				{opisKSeF, processingDescription},
				{referenceNrKSeF, referenceNumberKSef},
				{processingNrKSeF, ksefId},
				{invoiceHashKSeF, invoiceHash}
			};
			string warunek = " id=" + Id.ToString();
			mDanePodstawowe.mDB.ZapiszDoBazy("dok", pola, warunek);

			new cKSeFLog() { opis = processingDescription, id_dok = Id }.Dodaj();
		}
        /// <summary>
        /// Follows SKORYGOWANY back to the first document in a correction chain. If 30 points to
        /// 20, 20 points to 10, and 10 has no link, the result is 10.
        /// </summary>
        public int PierwszyDokKorygowany(int id) {cDok dr=new cDok();dr.CzyJestDokumentPoId (id); ZestawRekordowService zr = new ZestawRekordowService("select *  from dok  where id=" + id.ToString()); if (zr.wartoscCalkowita(Pole_SKORYGOWANY) > 0) { id = PierwszyDokKorygowany(zr.wartoscCalkowita(Pole_SKORYGOWANY)); } return id; }
        /// <summary>
        /// Follows KOREKTA forward to the newest correction. For a chain 10 → 20 → 30 it returns
        /// 30.
        /// </summary>
        public int OstatniDokKorygowany(int id) {cDok dr=new cDok ();dr.CzyJestDokumentPoId (id); ZestawRekordowService zr = new ZestawRekordowService("select *  from dok  where id=" + id.ToString()); if (zr.wartoscCalkowita(Pole_KOREKTA) > 0) { id = OstatniDokKorygowany(zr.wartoscCalkowita(Pole_KOREKTA)); } return id; }
        /// <summary>
        /// Builds a comma-separated list of id and its later corrections, found by following
        /// KOREKTA; the chain 10 → 20 → 30 gives "10,20,30". Each call writes its own id before
        /// querying. A non-zero iddok adds id &lt; iddok to every query, so only rows below it are
        /// followed.
        /// </summary>
        public string IdDokIKorekty(int id, int iddok = 0) {cDok dr=new cDok ();dr.CzyJestDokumentPoId (id); string korekty, sql; if (iddok == 0) { sql = "select *  from dok  where id=" + id.ToString(); } else { sql = "select *  from dok  where id=" + id.ToString() + "  and id <" + iddok.ToString();} ZestawRekordowService zr = new ZestawRekordowService(sql); korekty = id.ToString(); if (zr.wartoscCalkowita(Pole_KOREKTA) > 0) { korekty = korekty + (korekty != "" ? "," : "") + IdDokIKorekty(zr.wartoscCalkowita(Pole_KOREKTA), iddok); } return korekty; }
		/// <summary>
		/// True when at least one document has a reference number, meaning a send was accepted for
		/// processing, but has no KSeF number yet in the current environment.
		/// </summary>
		internal bool CzySaBezNrKsef() {
			string nrKSeF = Pole_NRKSEF;
string referenceNrKSeF = Pole_REFERENCENUMBERKSEF;
			if (mDanePodstawowe.SrodowiskoKSeF == 1) {
				nrKSeF += "_test";
				referenceNrKSeF += "_test";
			} else if (mDanePodstawowe.SrodowiskoKSeF == 2) {
				nrKSeF += "_demo";
				referenceNrKSeF += "_demo";
			}
			string sql1 = "select *  from dok  where (" + nrKSeF + "= '' or " + nrKSeF + "  is null)  and " + referenceNrKSeF + " <>'' ";
			daneZBazy = new ZestawRekordowService(sql1);
			if (daneZBazy.Ilosc() > 0) {
				return true;
			}
			return false;
		}
        /// <summary>
        /// Reports whether any dok row has idzam equal to m_Id, judged by the first row returned
        /// having a positive id.
        /// </summary>
        internal static bool CzySaDokumentyDoZamowienia(int m_Id) { ZestawRekordowService zr = new ZestawRekordowService("select id  from dok  where idzam=" + m_Id.ToString()); if (zr.wartoscCalkowita("id") > 0) { return true; } else { return false; } }
        /// <summary>
        /// Lists the names of all later corrections after idDok, each followed by a newline. For 10
        /// → 20 → 30, the call for 10 returns the names of 20 and 30, and it returns an empty
        /// string when there is no correction.
        /// </summary>
        internal static string pobierzNazwaDokumentuKorygowanego(int idDok) {if (idDok == 0) { return ""; }cDok dok = new cDok(); dok.CzyJestDokumentPoId(idDok); if (dok.korekta > 0) { dok.CzyJestDokumentPoId(dok.korekta); return dok.nazwa + "\n" + pobierzNazwaDokumentuKorygowanego(dok.id); } else { return ""; } } 
        /// <summary>
        /// For a document that corrects another, returns "Skorygowany", a newline, and the name of
        /// the first document in its chain; otherwise it returns an empty string.
        /// </summary>
        internal static string pobierzNazwaDokumentuSkorygowanego(int idDok) { if (idDok == 0) { return ""; } cDok dok = new cDok(); dok.CzyJestDokumentPoId(idDok); if (dok.skorygowany > 0) { int idSkorywotany = dok.PierwszyDokKorygowany(idDok); dok.CzyJestDokumentPoId(idSkorywotany); return "Skorygowany \n" + dok.nazwa;} else { return ""; } } 
        /// <summary>
        /// Returns the name of the order linked through idZam, or an empty string when there is no
        /// link or idDok is 0.
        /// </summary>
        internal static string pobierzNazwaZamowieniaDlaDokumentu(int idDok) { if (idDok == 0) { return ""; } cDok dok = new cDok(); dok.CzyJestDokumentPoId(idDok); if (dok.idZam == 0) {return "";} else { dok.CzyJestDokumentPoId(dok.idZam); return dok.nazwa; }} 
        /// <summary>
        /// Collects the names of every document linked to the order, each followed by a newline. It
        /// returns an empty string for order 0 or when no document is linked.
        /// </summary>
        internal static string pobierzDokumentyDlaZamowienia(int idZamowienie) { if (idZamowienie == 0) { return ""; } string nazwa = ""; ZestawRekordowService zr = new ZestawRekordowService("select id , nazwa from dok  where idzam=" + idZamowienie.ToString()); if (zr.Ilosc() > 0) { while (!zr.czyKoniec()) { nazwa += zr.wartoscTekstowa(Pole_NAZWA) + "\n"; zr.nastepnyRekord(); } } return nazwa; }  } }
