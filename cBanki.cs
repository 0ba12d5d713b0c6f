using System;

namespace ZaldeVel
{
    /// <summary>
    /// Rachunki bankowe firmy; ich id zapisują dokumenty (dok.bank, po przecinku) i kontrahenci
    /// (domyślny bank).
    /// </summary>
    internal class cBanki : cBankiPola
    {
        /// <summary>Wczytuje wszystkie banki w kolejności dodania.</summary>
        public void Odswiez()
        {
            daneZBazy = new ZestawRekordowService("select * from banki order by id");
        }

        public void Dodaj()
        {
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("banki", Pola(), "");
        }

        public void Zapisz(int Id)
        {
            mDanePodstawowe.mDB.ZapiszDoBazy("banki", Pola(), "id=" + Id.ToString());
        }

        public void Usun(int Id)
        {
            UsunZTabeli(Id, "banki");
        }

        private object[,] Pola()
        {
            return new object[,] { { Pole_NAZWA, _nazwa }, { Pole_NR_KONTA, _nrKonta } };
        }
    }
}
