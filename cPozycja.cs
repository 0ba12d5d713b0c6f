/*
 * Reads, adds and deletes the rows of table dane that belong to one document, keeping towar.stan
 * in step with them. Dodaj inserts a row built from the fields set through cPozycjaPola and moves
 * stock when the caller passes stan 1. Usun takes the type's flags from typdok, reverses every
 * row's stock change and then deletes the rows. Both use the same quantity: ilosc, or ilosc minus
 * ilosc_old when korekta is above 0.
 */
using System;

namespace ZaldeVel
{
    /// <summary>
    /// Pozycje dokumentu: odczyt pozycji dokumentu nrDok, dopisanie pozycji i usunięcie wszystkich
    /// pozycji dokumentu. Dokument typu ze znacznikiem stan zmienia stan magazynowy towaru:
    /// sprzedaż (rodzaj 0) zmniejsza, zakup (rodzaj 1) zwiększa.
    /// </summary>
    class cPozycja : cPozycjaPola
    {
        /// <summary>
        /// Wczytuje pozycje dokumentu ustawionego w nrDok, w kolejności dopisania.
        /// </summary>
        public void CzyJest()
        {
            // nrDok must be set first, and its value is put straight into the SQL text.
            daneZBazy = new ZestawRekordowService("select * from dane where " + Pole_NRDOK + "=" + _nrDok.ToString() + " order by id");
        }

        /// <summary>
        /// Dopisuje pozycję do dokumentu nrDok. rodzaj i stan to znaczniki typu dokumentu;
        /// idDokumentu to dokument, z którego robiona jest korekta (dla korekty zmianę ilości
        /// wyznacza ilosc_old pozycji).
        /// </summary>
        public void Dodaj(int rodzaj, int stan, int idDokumentu)
        {
            object[,] pola =
            {
                { Pole_FIRMA, mDanePodstawowe.IDFirmy },
                { Pole_NRDOK, _nrDok },
                { Pole_IDTOW, _idTow },
                { Pole_NAZWA, _nazwa },
                { Pole_INDEKS, _indeks },
                { Pole_EAN, _ean },
                { Pole_PKWIU, _pkwiu },
                { Pole_GTU, _gtu },
                { Pole_JM, _jm },
                { Pole_ILOSC, Liczba(_ilosc) },
                { Pole_ILOSC_OLD, Liczba(_ilosc_old) },
                { Pole_VAT, _vatStawka },
                { Pole_VATW, Liczba(_vatStawkaWartosc) },
                { Pole_RABAT, Liczba(_rabat) },
                { Pole_CENA, Liczba(_cena) },
                { Pole_CENAB, Liczba(_cenaBrutto) },
                { Pole_NETTO, Liczba(_netto) },
                { Pole_BRUTTO, Liczba(_brutto) },
                { Pole_CENA_WALUTA, Liczba(_cena_waluta) },
                { Pole_CENAB_WALUTA, Liczba(_cenaBrutto_waluta) },
                { Pole_NETTO_WALUTA, Liczba(_netto_waluta) },
                { Pole_BRUTTO_WALUTA, Liczba(_brutto_waluta) },
                { Pole_CENA_ZAKUP, Liczba(_cena_zakup) },
                { Pole_CENAB_ZAKUP, Liczba(_cenaBrutto_zakup) },
                { Pole_BRUTTO_ZAKUP, Liczba(_brutto_zakup) },
                { Pole_KOREKTA, _korekta },
                { Pole_KOSZTOWY, _kosztowy },
                { Pole_POLOWAVAT, _polowaVat },
                { Pole_ZAKUPOWY, _zakupowy },
                { Pole_NRSERYJNY, _nrSeryjny },
                { Pole_GW, _gw }
            };
            // Decimals go through Liczba. The empty condition is how these classes write a new
            // row, and the result is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("dane", pola, "");

            if (stan == 1)
            {
                // For a correction row, stock moves only by the difference: ilosc 7 against
                // ilosc_old 10 gives -3, which on a sale (rodzaj 0) raises stock by 3.
                ZmienStan(_idTow, rodzaj, _korekta > 0 ? _ilosc - _ilosc_old : _ilosc);
            }
        }

        /// <summary>
        /// Usuwa wszystkie pozycje dokumentu idDok, cofając ich zmianę stanu magazynowego.
        /// </summary>
        public void Usun(int idDok)
        {
            // rodzaj and stan come from typdok, not from the caller, so the reversal only cancels
            // Dodaj if that call got the same flags.
            IZestawRekordowService typ = new ZestawRekordowService("select typdok.rodzaj, typdok.stan from dok inner join typdok on dok.typ = typdok.id where dok.id=" + idDok.ToString());
            if (typ.wartoscCalkowita("stan") == 1)
            {
                IZestawRekordowService poz = new ZestawRekordowService("select * from dane where " + Pole_NRDOK + "=" + idDok.ToString());
                while (!poz.czyKoniec())
                {
                    // This is Dodaj's quantity rule, negated below: a sale row with ilosc 5 passes
                    // -5, and ZmienStan turns that into +5.
                    decimal ilosc = poz.wartoscCalkowita(Pole_KOREKTA) > 0
                        ? poz.wartoscDziesietna(Pole_ILOSC) - poz.wartoscDziesietna(Pole_ILOSC_OLD)
                        : poz.wartoscDziesietna(Pole_ILOSC);
                    ZmienStan(poz.wartoscCalkowita(Pole_IDTOW), typ.wartoscCalkowita("rodzaj"), -ilosc);
                    poz.nastepnyRekord();
                }
            }
            // This must follow the loop, which reads these rows, and it runs even when stock is
            // left alone.
            mDanePodstawowe.mDB.querySql("delete from dane where " + Pole_NRDOK + "=" + idDok.ToString());
        }

        private static void ZmienStan(int idTowaru, int rodzaj, decimal ilosc)
        {
            // Any rodzaj other than 0 or 1 gives 0, and nothing is written. Rodzaj 0 with ilosc 4
            // on stock 10 stores 6.
            decimal zmiana = rodzaj == 0 ? -ilosc : rodzaj == 1 ? ilosc : 0;
            if (idTowaru <= 0 || zmiana == 0)
            {
                return;
            }
            decimal stanTowaru = new ZestawRekordowService("select stan from towar where id=" + idTowaru.ToString()).wartoscDziesietna("stan");
            object[,] pola = { { "stan", Liczba(stanTowaru + zmiana) } };
            mDanePodstawowe.mDB.ZapiszDoBazy("towar", pola, "id=" + idTowaru.ToString());
        }

        private static string Liczba(decimal wartosc)
        {
            // Under MySQL, the Przecinek text in the culture-formatted number becomes a dot, so
            // 12,5 is sent as 12.5 when Przecinek is a comma.
            return mDanePodstawowe.MySql == 1 ? wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : wartosc.ToString();
        }
    }
}
