using System;

namespace ZaldeVel.Sprzedaz.Numeracja
{
    /// <summary>
    /// Numeracja dokumentów (tabela dok) dla okien dokumentów: nowy numer, następny wolny numer po
    /// podanym i sprawdzenie numeru przy zapisie, które przesuwa licznik typu.
    /// </summary>
    internal class KolejnyNumerDokumentu : cNumeracja
    {
        internal KolejnyNumerDokumentu(int typ, DateTime data) : base(typ, data)
        {
        }

        /// <summary>
        /// Pełny numer, np. "FV/5/2024".
        /// </summary>
        internal string NumerDokumentu => numerDokumentu;

        /// <summary>
        /// Numer kolejny w serii, np. "5".
        /// </summary>
        internal string NumerBierzacy => Nr.ToString();

        /// <summary>
        /// nowyNr = 0: kolejny numer typu; inaczej numer podany przez użytkownika.
        /// </summary>
        internal void NowyNumerDokumentu(int nowyNr)
        {
            GenerujNumerDokumentu(nowyNr);
        }

        /// <summary>
        /// Pierwszy wolny numer większy od numerDokumentu.
        /// </summary>
        internal void KolejnyNumer(int numerDokumentu)
        {
            Nr = numerDokumentu;
            do
            {
                Nr++;
                this.numerDokumentu = Formatuj(Nr);
            } while (CzyZajety(this.numerDokumentu));
        }

        /// <summary>
        /// Przy zapisie nowego dokumentu: zajęty numer zastępuje następnym wolnym, a licznik typu
        /// ustawia na nadany numer, gdy jest od niego większy.
        /// </summary>
        internal void SprawdzNumer(int numer)
        {
            GenerujNumerDokumentu(numer);
            if (CzyZajety(numerDokumentu))
            {
                KolejnyNumer(Nr);
            }
            if (Nr > typDok.nr)
            {
                object[,] pola = { { cTypDokPola.Pole_NR, Nr } };
                mDanePodstawowe.mDB.ZapiszDoBazy("typdok", pola, "id=" + typDok.id.ToString());
            }
        }
    }
}
