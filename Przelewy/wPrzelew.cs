/*
 * Previews or prints one przelew row. The constructor passes the id to wPodglad as text, and the
 * overrides supply the file name, a single template and the report data. wPrzelewUrzad and
 * wPrzelewZUS reuse DaneWydruku, with the ZUS one adding a parameter after it.
 */
using System;
using System.Data;
using FastReport;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Przelewy
{
    /// <summary>
    /// Okno wydruku polecenia przelewu (albo wpłaty gotówkowej) z tabeli przelew: dane przelewu
    /// (Przelew), kwota liczbą i słownie (parametry Kwota i Slownie) i rodzaj (Rodzaj).
    /// </summary>
    internal class wPrzelew : wPodglad
    {
        internal wPrzelew(int id, string nazwaFormy) : base(id.ToString(), nazwaFormy, false)
        {
            Text = "Wydruk polecenia przelewu";
            // The e-mail button is found by name in panelPrzyciski and hidden.
            panelPrzyciski.Controls["btEmail"].Visible = false;
        }

        protected override string NazwaPliku(int id)
        {
            // Example: id 42 gives "Przelew_42".
            return "Przelew_" + id;
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Polecenie przelewu");
        }

        /// <summary>Podgląd albo wydruk na drukarkę.</summary>
        public void Drukuj(cWydrukTyp typ)
        {
            if (typ == cWydrukTyp.TYP_PODGLAD)
            {
                Podglad();
            }
            else
            {
                Drukuj();
            }
        }

        protected override bool DaneWydruku(Report raport, int id)
        {
            DataTable przelew = cZapytanieSql.Tabela("select * from przelew where id = ?", id);
            if (przelew.Rows.Count == 0)
            {
                cFunkcje.OknoWiadomosciBlad("Nie znaleziono przelewu do wydruku.");
                // After the message, false tells the caller there is nothing to print.
                return false;
            }
            // Only the first row is used. Example: kwota 1234.5 becomes "1234.50", with the
            // decimal separator of the current culture.
            decimal kwota = Convert.ToDecimal(przelew.Rows[0]["kwota"]);
            raport.RegisterData(przelew, "Przelew");
            raport.SetParameterValue("Kwota", kwota.ToString("0.00"));
            raport.SetParameterValue("Slownie", mDanePodstawowe.KwotaSlownie(kwota));
            // Only przelew = 1 prints as a cash deposit; 0 or any other value prints as a transfer
            // order.
            raport.SetParameterValue("Rodzaj", Convert.ToInt32(przelew.Rows[0]["przelew"]) == 1 ? "WPŁATA GOTÓWKOWA" : "POLECENIE PRZELEWU");
            return true;
        }

        /// <summary>Przelew nie ma daty wydruku.</summary>
        protected override void Wydrukowano(int id)
        {
        }
    }
}
