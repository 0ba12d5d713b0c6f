/*
 * Keeps the settlement items of finance documents (table finanse_poz) together with the paid state
 * of the dok rows they point at. Adding an item, or deleting all items of a finance document,
 * recomputes zaplacono and zaplacony of each referenced dok row through PrzeliczDokument. Deleting
 * items by sales or cost document instead returns their settled amounts to rozliczono and
 * dorozliczenia of the finance documents before the rows are removed. Values are read through
 * Dziesietna, so a NULL amount counts as 0.
 */
using System;
using System.Data;

namespace ZaldeVel
{
    /// <summary>
    /// Pozycje rozliczenia dokumentów finansowych. Zapłacona kwota dokumentu z tabeli dok wynika z
    /// jego pozycji, więc każda zmiana pozycji przelicza zaplacono i zaplacony tego dokumentu.
    /// </summary>
    class cFinansePoz : cFinansePozPola
    {
        /// <summary>
        /// Ładuje pozycje dokumentu finansowego poz_f_id.
        /// </summary>
        public bool CzyJest()
        {
            // _poz_f_id must be set before the call. Items come back ordered by id.
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from finanse_poz where poz_f_id=? order by id", _poz_f_id));
            return !daneZBazy.czyKoniec();
        }

        public void Dodaj()
        {
            object[,] pola = {
                                 { Pole_FIRMA, mDanePodstawowe.IDFirmy },
                                 { Pole_POZ_F_ID, _poz_f_id },
                                 { Pole_DOK_ID, _dok_id },
                                 { Pole_KOSZT_ID, _koszt_id },
                                 { Pole_NAZWA, _nazwa },
                                 { Pole_TERMIN, cZapytanieSql.Data(_termin) },
                                 { Pole_DATA, cZapytanieSql.Data(_data) },
                                 { Pole_KWOTA, cZapytanieSql.Kwota(_kwota) },
                                 { Pole_ROZLICZONO, cZapytanieSql.Kwota(_rozliczono) },
                                 { Pole_SUMA_ODSETEK, cZapytanieSql.Kwota(_suma_odsetek) },
                                 { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
                             };
            // The row is inserted before the recount, so the sums in PrzeliczDokument include the
            // new item.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("finanse_poz", pola, "");
            PrzeliczDokument(_dok_id);
            // Both links are recounted. A link of 0 or less is skipped inside PrzeliczDokument.
            PrzeliczDokument(_koszt_id);
        }

        /// <summary>
        /// Usuwa wszystkie pozycje dokumentu finansowego i przelicza rozliczone nimi dokumenty.
        /// </summary>
        public static void Usun(int idFinanse)
        {
            // The links are read before the delete, because afterwards the rows naming them are
            // gone. Recounting after the delete leaves those items out of the sums.
            DataTable pozycje = cZapytanieSql.Tabela("select dok_id, koszt_id from finanse_poz where poz_f_id=?", idFinanse);
            cZapytanieSql.Wykonaj("delete from finanse_poz where poz_f_id=?", idFinanse);
            foreach (DataRow w in pozycje.Rows)
            {
                // A document named by several items is recounted once per item, and each run gives
                // the same result.
                PrzeliczDokument(Convert.ToInt32(w["dok_id"]));
                PrzeliczDokument(Convert.ToInt32(w["koszt_id"]));
            }
        }

        /// <summary>
        /// Po usunięciu dokumentu sprzedaży: jego pozycje znikają, a kwoty wracają do rozliczenia
        /// w dokumentach finansowych.
        /// </summary>
        public void UsunDokumentSprzedazy(int idDok)
        {
            UsunPozycje("dok_id=?", idDok);
        }

        /// <summary>
        /// Jak UsunDokumentSprzedazy; dokument kosztowy bywa wskazany przez koszt_id albo dok_id.
        /// </summary>
        public void UsunDokumentZakupu(int idDok)
        {
            // The same id is passed twice, once for each placeholder.
            UsunPozycje("koszt_id=? or dok_id=?", idDok, idDok);
        }

        private static void UsunPozycje(string warunek, params object[] wartosci)
        {
            // The ? placeholders in warunek take the values in wartosci in order, both in this
            // select and in the delete below.
            DataTable pozycje = cZapytanieSql.Tabela("select poz_f_id, poz_rozliczono from finanse_poz where " + warunek, wartosci);
            foreach (DataRow w in pozycje.Rows)
            {
                // Worked example: a finance document with rozliczono 100 and dorozliczenia 20 that
                // loses an item of 30 ends with rozliczono 70 and dorozliczenia 50.
                decimal kwota = Dziesietna(w["poz_rozliczono"]);
                DataTable fin = cZapytanieSql.Tabela("select rozliczono, dorozliczenia from finanse where id=?", w["poz_f_id"]);
                // If the finance document no longer exists, this step is skipped, but its items
                // are still deleted below.
                if (fin.Rows.Count == 0)
                    continue;
                object[,] pola = {
                                     { cFinansePola.Pole_ROZLICZONO, cZapytanieSql.Kwota(Dziesietna(fin.Rows[0]["rozliczono"]) - kwota) },
                                     { cFinansePola.Pole_DOROZLICZENIA, cZapytanieSql.Kwota(Dziesietna(fin.Rows[0]["dorozliczenia"]) + kwota) },
                                     { cFinansePola.Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
                                 };
                mDanePodstawowe.mDB.ZapiszDoBazy("finanse", pola, " id=" + Convert.ToInt32(w["poz_f_id"]).ToString());
            }
            // The delete runs only after all finance rows are updated, and it uses the same
            // condition and values as the select.
            cZapytanieSql.Wykonaj("delete from finanse_poz where " + warunek, wartosci);
        }

        /// <summary>
        /// Zapłacono = suma rozliczeń pozycji wskazujących dokument, ze znakiem jego kwoty brutto
        /// (brutto_cal dla marży); zapłacony, gdy pokrywa całą kwotę.
        /// </summary>
        private static void PrzeliczDokument(int idDok)
        {
            // An id below 1 means there is no linked document.
            if (idDok < 1)
                return;
            DataTable dok = cZapytanieSql.Tabela("select brutto, brutto_cal, marza from dok where id=?", idDok);
            if (dok.Rows.Count == 0)
                return;
            // When marza equals 1 the total comes from brutto_cal, otherwise from brutto.
            decimal brutto = Dziesietna(dok.Rows[0]["marza"]) == 1 ? Dziesietna(dok.Rows[0]["brutto_cal"]) : Dziesietna(dok.Rows[0]["brutto"]);
            DataTable suma = cZapytanieSql.Tabela("select sum(poz_rozliczono) as suma from finanse_poz where dok_id=? or koszt_id=?", idDok, idDok);
            // The sum is made absolute and then given the sign of the total, so brutto -150 with
            // items summing to 100 gives zaplacono -100. An empty sum comes back as NULL and
            // counts as 0.
            decimal zaplacono = Math.Abs(suma.Rows.Count > 0 ? Dziesietna(suma.Rows[0]["suma"]) : 0) * (brutto < 0 ? -1 : 1);
            // Both values are rounded to 2 places and compared by size, and a zero total is never
            // marked paid. For example, brutto 120.004 and zaplacono 120 both round to 120.00, so
            // the document counts as paid.
            bool zaplacony = brutto != 0 && Math.Abs(Math.Round(zaplacono, 2)) >= Math.Abs(Math.Round(brutto, 2));
            object[,] pola = {
                                 { "zaplacono", cZapytanieSql.Kwota(zaplacono) },
                                 { "zaplacony", zaplacony ? 1 : 0 },
                                 { "aktualizacja", cZapytanieSql.Data(DateTime.Now) }
                             };
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", pola, " id=" + idDok.ToString());
        }

        private static decimal Dziesietna(object wartosc)
        {
            // Both null and DBNull give 0. Any other value goes through Convert.ToDecimal.
            return wartosc == null || wartosc == DBNull.Value ? 0 : Convert.ToDecimal(wartosc);
        }
    }
}
