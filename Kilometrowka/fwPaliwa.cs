using System;
using System.Data;
using FastReport;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Kilometrowka
{
    /// <summary>
    /// Okno wydruku jednego kosztu eksploatacyjnego (tabela paliwo, otwierane z jego id): data,
    /// faktura, opis i kwota, pojazd ze stawką za kilometr oraz przebieg tego pojazdu w miesiącu
    /// zakupu z ewidencji przebiegu (suma kilometrów i suma wartości wpisów).
    /// </summary>
    internal class fwPaliwa : wPodglad
    {
        internal fwPaliwa(string id) : base(id, "wPaliwa", false)
        {
            Text = "Wydruk kosztu eksploatacyjnego";
            panelPrzyciski.Controls["btEmail"].Visible = false;
            Podglad();
        }

        protected override string NazwaPliku(int id)
        {
            return "Koszt_eksploatacyjny_" + id;
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Koszt eksploatacyjny");
        }

        /// <summary>
        /// Koszt z pojazdem (Koszt), firma (Firma), przebieg pojazdu w miesiącu zakupu (Przebieg:
        /// km, wartosc) i stawka pojazdu jako parametr Stawka.
        /// </summary>
        protected override bool DaneWydruku(Report raport, int id)
        {
            DataTable koszt = cZapytanieSql.Tabela("select paliwo.*, samochod.nrrej, samochod.marka, samochod.wartosc as stawka from paliwo left join samochod on samochod.id = paliwo.idsam where paliwo.id = ?", id);
            if (koszt.Rows.Count == 0)
            {
                cFunkcje.OknoWiadomosciBlad("Nie znaleziono kosztu eksploatacyjnego do wydruku.");
                return false;
            }
            DateTime zakup = Convert.ToDateTime(koszt.Rows[0]["datazak"]);
            DateTime miesiac = new DateTime(zakup.Year, zakup.Month, 1);
            raport.RegisterData(koszt, "Koszt");
            raport.RegisterData(cZapytanieSql.Tabela("select * from firma"), "Firma");
            raport.RegisterData(cZapytanieSql.Tabela("select sum(km) as km, sum(wartosc) as wartosc from kilometry where idsam = ? and dzien >= ? and dzien < ?", koszt.Rows[0]["idsam"], miesiac, miesiac.AddMonths(1)), "Przebieg");
            raport.SetParameterValue("Miesiac", miesiac.ToString("MM.yyyy"));
            raport.SetParameterValue("Stawka", koszt.Rows[0]["stawka"] is DBNull ? "" : Convert.ToDecimal(koszt.Rows[0]["stawka"]).ToString("0.00##"));
            return true;
        }

        /// <summary>Koszt nie ma daty wydruku.</summary>
        protected override void Wydrukowano(int id)
        {
        }
    }
}
