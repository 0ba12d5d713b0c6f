/*
 * Reads and writes rows of table slownik for the dictionary type given to the constructor. Pola
 * prepares all the columns for both insert and update.
 */
using System;

namespace ZaldeVel
{
    /// <summary>
    /// Słownik jednego rodzaju (typ podany w konstruktorze): odczyt, dodawanie, zmiana, usuwanie.
    /// </summary>
    class cSlownik : cSlownikPola
    {
        /// <summary>
        /// Rodzaje słowników.
        /// </summary>
        internal enum enTyp
        {
            vat = 0,
            termin = 2,
            waluta = 4,
            opakowanie = 5,
            panstwo = 6
        }

        /// <summary>
        /// Only Odswiez uses this; CzyJestPoTypie and the saving methods use subTyp instead.
        /// </summary>
        private readonly int mTyp;

        internal cSlownik(int typ)
        {
            mTyp = typ;
        }

        /// <summary>
        /// Wczytuje wszystkie pozycje słownika w kolejności id.
        /// </summary>
        public void Odswiez()
        {
            daneZBazy = new ZestawRekordowService("select * from slownik where " + Pole_TYP + "=" + mTyp.ToString() + " order by id");
        }

        public void CzyJestPoId(int Id)
        {
            daneZBazy = new ZestawRekordowService("select * from slownik where id=" + Id.ToString());
        }

        /// <summary>
        /// Szuka pozycji o ustawionej nazwie w słowniku rodzaju subTyp; zwraca jej id albo 0.
        /// </summary>
        public int CzyJestPoTypie()
        {
            // Placeholders go through cZapytanieSql.Tabela, and a null name is searched as an
            // empty string.
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from slownik where " + Pole_TYP + "=? and " + Pole_NAZWA + "=?",
                                                  _subTyp, _nazwa ?? ""));
            // Returns the matching row's id, or 0 when none matches.
            return daneZBazy.czyKoniec() ? 0 : id;
        }

        public void Dodaj()
        {
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("slownik", Pola(), "");
        }

        public void Zapisz(int Id)
        {
            // Rewrites all seven columns, typ included, so subTyp must be set; if it is left
            // unset, typ 0 is written.
            mDanePodstawowe.mDB.ZapiszDoBazy("slownik", Pola(), "id=" + Id.ToString());
        }

        public void Usun(int Id)
        {
            UsunZTabeli(Id, "slownik");
        }

        private object[,] Pola()
        {
            // wartosc is formatted like cPozycja.Liczba: the culture text, with Przecinek turned
            // into a dot under MySQL.
            return new object[,]
            {
                { Pole_TYP, _subTyp },
                { Pole_NAZWA, _nazwa },
                { Pole_KOD, _kod },
                { Pole_WARTOSC, mDanePodstawowe.MySql == 1 ? _wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wartosc.ToString() },
                { Pole_CZYUSUNAC, _czyUsunac },
                { Pole_DOMYSLNY, _domyslny },
                { Pole_UE, _krajUE }
            };
        }
    }
}
