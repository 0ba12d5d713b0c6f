using Microsoft.Win32;
using System.Windows.Forms;

namespace ZaldeVel
{
    #region cTypDokPola : cDane // INFO KLASA: (tabela: typdok.dbt) Definicja pól - operacie + get i set

    // klasa zawsze do wiekszej edycji :
    // uwaga: [1]: zawsze sprawdzać Alias poleceniem sprawdź 
    // uwaga: [2]: przy dodawaniu, usuwania, modyfikacji klasy nalezy sprawdzić kod w: cTypDok.cs 
    // uwaga: [3]: nie uzywac znaku "," ani "." w definicjach dodatowych pól 
    // uwaga: [4]: sprawdzdac zgodność ilości pól - ilePol - z wczytywanymi polami w funkcji Baza.UtowrzPolaDodatkowe(), typeof;

    internal class cTypDokPola : cDane
    {
        #region Pola podstawowe
        /// <summary>
        /// These are column names of the typdok table, used both in DDL and in SQL built from
        /// strings. Renaming one also needs the literal column names used in the where clauses of
        /// cTypDokBaza to change.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_FORMAT = "format";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NR = "nr";
        internal const string Pole_POKAZKOD = "pokazkod";
        internal const string Pole_POKAZEAN = "pokazean";
        internal const string Pole_MC = "mc";
        internal const string Pole_SKROT = "skrot";
        internal const string Pole_RODZAJ = "rodzaj";
        internal const string Pole_TYP_DOK = "typ_dok";
        internal const string Pole_REJESTR = "rejestr";
        internal const string Pole_REJESTR_OSS = "rejestr_oss";
        internal const string Pole_FINANSE = "finanse";
        internal const string Pole_STAN = "stan";
        internal const string Pole_OPIS = "opis";
        #endregion

        #region Rodzaje dokumentu
        /// <summary>
        /// Values for the rodzaj column. They are kept as strings and either parsed with
        /// Int32.Parse or interpolated into SQL as numbers, so each one must stay a plain integer
        /// literal.
        /// </summary>
        internal const string RODZAJ_SPRZEDAZ = "0";
        internal const string RODZAJ_ZAKUP = "1";
        internal const string RODZAJ_MAGAZYN = "2";
        internal const string RODZAJ_KASA = "3";
        internal const string RODZAJ_INNE = "4";
        internal const string RODZAJ_ZAMOWIENIE = "5";
        internal const string RODZAJ_OFERTA = "6";
        internal const string RODZAJ_CMR = "7";
        internal const string RODZAJ_POWIERZCHNIE_WYWOZU = "8";
        #endregion

        #region Typ dokumentu
        /// <summary>
        /// Values for the typ_dok column, under the same rule: each must stay an integer in text
        /// form, e.g. "10".
        /// </summary>
        internal const string TYP_DOK_SPRZEDAZ = "0";
        internal const string TYP_DOK_KOREKTA_SPRZEDAZ = "1";
        internal const string TYP_DOK_ZAKUP = "2";
        internal const string TYP_DOK_KOREKTA_ZAKUP = "3";
        internal const string TYP_DOK_KASA = "4";
        internal const string TYP_DOK_BANK = "5";
        internal const string TYP_DOK_INNE = "6";
        internal const string TYP_DOK_ZAMOWIENIE_OBCE = "7";
        internal const string TYP_DOK_ZAMOWIENIE_WLASNE = "8";
        internal const string TYP_DOK_OFERTA = "9";
        internal const string TYP_DOK_WYDANIE = "10";
        internal const string TYP_DOK_PRZYJECIE = "11";
        #endregion

        #region właściwości dodatkowy



        /// <summary>
        /// These fields are written by the property setters. The getters never read them.
        /// </summary>
        protected string _format;
        protected int _nr;
        protected string _skrot;
        protected int _rodzaj;
        protected int _typ_dok;
        protected int _rejestr;
        protected int _rejestr_oss;
        protected int _finanse;
        protected int _stan;
        protected int _mc;
        protected int _pokazKod;
        protected int _pokazEAN;
        protected string _opis;

        /// <summary>
        /// Właściwość Miesiące (int)
        /// </summary>
        public int mc { get { return daneZBazy.wartoscCalkowita(Pole_MC); } set { _mc = value; } }

        /// <summary>
        /// Właściwość pokazKod (int)
        /// </summary>
        public int pokazKod { get { return daneZBazy.wartoscCalkowita(Pole_POKAZKOD); } set { _pokazKod = value; } }

        /// <summary>
        /// Właściwość pokazEAN (int)
        /// </summary>
        public int pokazEAN { get { return daneZBazy.wartoscCalkowita(Pole_POKAZEAN); } set { _pokazEAN = value; } }

        /// <summary>
        /// Właściwość Nazwa (string)
        /// </summary>
        public string nazwa { get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); } set { _nazwa = cFunkcje.KonwersjaDoSql(value); } }

        /// <summary>
        /// Właściwość Opis (string)
        /// </summary>
        public string Opis { get { return daneZBazy.wartoscTekstowa(Pole_OPIS); } set { _opis = cFunkcje.KonwersjaDoSql(value); } }

        /// <summary>
        /// Właściwość skrot (string)
        /// </summary>
        public string Skrot { get { return daneZBazy.wartoscTekstowa(Pole_SKROT); } set { _skrot = cFunkcje.KonwersjaDoSql(value); } }

        /// <summary>
        /// Właściwość rejestr VAT (int)
        /// </summary>
        public int rejestr { get { return daneZBazy.wartoscCalkowita(Pole_REJESTR); } set { _rejestr = value; } }

        /// <summary>
        /// Właściwość rejestr VAT OSS (int)
        /// </summary>
        public int rejestr_oss { get { return daneZBazy.wartoscCalkowita(Pole_REJESTR_OSS); } set { _rejestr_oss = value; } }

        /// <summary>
        /// Właściwość uwzględniania finanse (int)
        /// </summary>
        public int finanse { get { return daneZBazy.wartoscCalkowita(Pole_FINANSE); } set { _finanse = value; } }

        /// <summary>
        /// Właściwość typu dokumentu 
        /// </summary>
        public int typ_Dok { get { return daneZBazy.wartoscCalkowita(Pole_TYP_DOK); } set { _typ_dok = value; } }

        /// <summary>
        /// Właściwość stan typu dokumentów 
        /// </summary>
        public int stan { get { return daneZBazy.wartoscCalkowita(Pole_STAN); } set { _stan = value; } }

        /// <summary>
        /// Właściwość rodzaj (int)
        /// </summary>
        public int rodzaj { get { return daneZBazy.wartoscCalkowita(Pole_RODZAJ); } set { _rodzaj = value; } }

        /// <summary>
        /// Właściwość do ostatniego numeru (int)
        /// </summary>
        public int nr { get { return daneZBazy.wartoscCalkowita(Pole_NR); } set { _nr = value; } }

        /// <summary>
        /// Właściwość do ostatniego formatu (string)
        /// </summary>
        public string format { get { return daneZBazy.wartoscTekstowa(Pole_FORMAT); } set { _format = cFunkcje.KonwersjaDoSql(value); } }
        #endregion
    }
    #endregion
}
