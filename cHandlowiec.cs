/*
 * Covers the handlowiec table in three layers. cHandlowiecPola maps columns to getters over the
 * current record and to staging setters, cHandlowiec loads one row by id and writes the staged
 * values, and cHandlowiecBaza creates the columns and the index.
 */
using System;

namespace ZaldeVel
{
    /// <summary>
    /// Handlowiec (tabela handlowiec): skrót, nazwa i domyślny procent prowizji.
    /// </summary>
    class cHandlowiecPola : cDane
    {
        internal const string Pole_SKROT = "skrot";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_PROCENT = "procent";

        protected string _skrot;
        protected decimal _procent;

        public string skrot { get { return daneZBazy.wartoscTekstowa(Pole_SKROT); } set { _skrot = value; } }
        public string nazwa { get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); } set { _nazwa = value; } }
        public decimal procent { get { return daneZBazy.wartoscDziesietna(Pole_PROCENT); } set { _procent = value; } }
    }

    class cHandlowiec : cHandlowiecPola
    {
        /// <summary>
        /// Wczytuje handlowca o id ustawionym we właściwości id.
        /// </summary>
        public void CzyJest()
        {
            // Loads the row by the inherited _mId, which is joined into the SQL as an integer.
            daneZBazy = new ZestawRekordowService("select * from handlowiec where id=" + _mId.ToString());
        }

        public void Dodaj()
        {
            // An empty condition makes ZapiszDoBazy insert and its result goes to mId_insert,
            // while Zapisz passes "id=N" to update row N.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("handlowiec", Pola(), "");
        }

        public void Zapisz(int Id)
        {
            mDanePodstawowe.mDB.ZapiszDoBazy("handlowiec", Pola(), "id=" + Id.ToString());
        }

        private object[,] Pola()
        {
            return new object[,]
            {
                { Pole_SKROT, _skrot },
                { Pole_NAZWA, _nazwa },
                { Pole_PROCENT, mDanePodstawowe.MySql == 1 ? _procent.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _procent.ToString() }
            };
        }
    }

    /// <summary>
    /// Budowa tabeli handlowców.
    /// </summary>
    class cHandlowiecBaza : cHandlowiecPola
    {
        /// <summary>
        /// Matches the three progres.Step calls in StrukturaBazy; the skrot index is not counted.
        /// </summary>
        internal const int iloscPol = 3;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB m = new cCreateDB();
            m.Kolumna("handlowiec", Pole_SKROT, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            m.Kolumna("handlowiec", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            m.Kolumna("handlowiec", Pole_PROCENT, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();

            m.Indeks("handlowiec", "iskrot", Pole_SKROT);
        }
    }
}
