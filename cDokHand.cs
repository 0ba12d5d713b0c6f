/*
 * Reads and writes a handler's commission rows in table dokhand and builds that table.
 * cDokHandPola names the columns, and its getters read the record held in daneZBazy while its
 * setters only fill protected fields. cDokHand loads one row together with its document number,
 * and Dodaj or Zapisz send the setter fields through Pola to ZapiszDoBazy. cDokHandBaza adds the
 * eight columns and two indexes and steps the progress bar once per column.
 */
using System;

namespace ZaldeVel
{
    /// <summary>
    /// Prowizja handlowca od dokumentu (tabela dokhand): wartość, procent i koszt, data sprzedaży,
    /// data zapłaty (datazp) i data rozliczenia z handlowcem (dataroz). Brak daty zapisywany jest
    /// jako 0001-01-01 (MySQL) albo 1899-12-30.
    /// </summary>
    class cDokHandPola : cDane
    {
        internal const string Pole_IDDOK = "iddok";
        internal const string Pole_IDHAND = "idhand";
        internal const string Pole_WARTOSC = "wartosc";
        internal const string Pole_PROCENT = "procent";
        internal const string Pole_KOSZT = "koszt";
        internal const string Pole_DATASP = "datasp";
        internal const string Pole_DATAZP = "datazp";
        internal const string Pole_DATAROZ = "dataroz";

        protected int _idDok;
        protected int _idHand;
        protected decimal _wartosc;
        protected decimal _procent;
        protected decimal _koszt;
        protected DateTime _dataSP;
        protected DateTime _dataZP;
        protected DateTime _dataRoz;

        /// <summary>
        /// Getter and setter use different storage: setting idDok changes only _idDok, which Pola
        /// writes, while the getter keeps returning the column of the loaded row.
        /// </summary>
        public int idDok { get { return daneZBazy.wartoscCalkowita(Pole_IDDOK); } set { _idDok = value; } }
        public int idHand { get { return daneZBazy.wartoscCalkowita(Pole_IDHAND); } set { _idHand = value; } }

        /// <summary>
        /// Numer dokumentu (z tabeli dok).
        /// </summary>
        public string nazwa { get { return daneZBazy.wartoscTekstowa("nazwa"); } }
        public decimal wartosc { get { return daneZBazy.wartoscDziesietna(Pole_WARTOSC); } set { _wartosc = value; } }
        public decimal procent { get { return daneZBazy.wartoscDziesietna(Pole_PROCENT); } set { _procent = value; } }
        public decimal koszt { get { return daneZBazy.wartoscDziesietna(Pole_KOSZT); } set { _koszt = value; } }
        public DateTime dataSP { get { return daneZBazy.wartoscData(Pole_DATASP); } set { _dataSP = value; } }
        public DateTime dataZP { get { return daneZBazy.wartoscData(Pole_DATAZP); } set { _dataZP = value; } }
        public DateTime dataRoz { get { return daneZBazy.wartoscData(Pole_DATAROZ); } set { _dataRoz = value; } }
    }

    class cDokHand : cDokHandPola
    {
        /// <summary>
        /// Wczytuje prowizję o id ustawionym we właściwości id, z numerem jej dokumentu.
        /// </summary>
        public void CzyJest()
        {
            // _mId must be set before the call. The left join keeps a commission whose dok row is
            // missing, and dok.nazwa is then null in the result.
            daneZBazy = new ZestawRekordowService("select dokhand.*, dok.nazwa from dokhand left join dok on dokhand.iddok = dok.id where dokhand.id=" + _mId.ToString());
        }

        public void Dodaj()
        {
            // An empty condition makes ZapiszDoBazy insert a row, and the new row's id is kept in
            // mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("dokhand", Pola(), "");
        }

        public void Zapisz(int Id)
        {
            // A condition turns the same call into an update of row Id. Every column in Pola is
            // written, so fields never set go out as their defaults.
            mDanePodstawowe.mDB.ZapiszDoBazy("dokhand", Pola(), "id=" + Id.ToString());
        }

        private object[,] Pola()
        {
            // Each row is a column name paired with a value, the layout ZapiszDoBazy takes. A new
            // column here also needs a Kolumna call in cDokHandBaza.
            return new object[,]
            {
                { Pole_IDDOK, _idDok },
                { Pole_IDHAND, _idHand },
                { Pole_WARTOSC, Liczba(_wartosc) },
                { Pole_PROCENT, Liczba(_procent) },
                { Pole_KOSZT, Liczba(_koszt) },
                { Pole_DATASP, Data(_dataSP) },
                { Pole_DATAZP, Data(_dataZP) },
                { Pole_DATAROZ, Data(_dataRoz) }
            };
        }

        private static string Liczba(decimal wartosc)
        {
            // For MySQL the decimal separator from mDanePodstawowe.Przecinek is replaced with a
            // dot, so 12,5 becomes 12.5. Otherwise the number keeps its local format.
            return mDanePodstawowe.MySql == 1 ? wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : wartosc.ToString();
        }

        private static string Data(DateTime data)
        {
            // For MySQL the date is written as yyyy-MM-dd, which drops the time of day. Otherwise
            // the default ToString format is used.
            return mDanePodstawowe.MySql == 1 ? data.ToString("yyyy-MM-dd") : data.ToString();
        }
    }

    /// <summary>
    /// Budowa tabeli prowizji od dokumentów.
    /// </summary>
    class cDokHandBaza : cDokHandPola
    {
        /// <summary>
        /// Must equal the eight progres.Step() calls below, one per column. The indexes add no
        /// steps.
        /// </summary>
        internal const int iloscPol = 8;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB m = new cCreateDB();
            // Amounts use the waluta type and dates the data type. The width is passed as 0 for
            // these non-text types.
            m.Kolumna("dokhand", Pole_IDDOK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            m.Kolumna("dokhand", Pole_IDHAND, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            m.Kolumna("dokhand", Pole_WARTOSC, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            m.Kolumna("dokhand", Pole_PROCENT, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            m.Kolumna("dokhand", Pole_KOSZT, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            m.Kolumna("dokhand", Pole_DATASP, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            m.Kolumna("dokhand", Pole_DATAZP, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            m.Kolumna("dokhand", Pole_DATAROZ, cCreateDB.TypZnaku.data, 0);
            progres.Step();

            // These indexes cover filtering commissions by document (iddok) and by handler
            // (idhand).
            m.Indeks("dokhand", "iiddok", Pole_IDDOK);
            m.Indeks("dokhand", "iidhand", Pole_IDHAND);
        }
    }
}
