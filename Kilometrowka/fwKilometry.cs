using System;
using System.Data;
using FastReport;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Kilometrowka
{
    /// <summary>
    /// Okno wydruku jednego wpisu ewidencji przebiegu (tabela kilometry, otwierane z jego id):
    /// dzień, pojazd, trasa, cel, stan licznika, kilometry, stawka za kilometr pojazdu i wartość
    /// wpisu (kilometry razy stawka, policzona przy zapisie w fEwidencjaPrzebiegu).
    /// </summary>
    internal class fwKilometry : wPodglad
    {
        internal fwKilometry(string id) : base(id, "wKilometry", false)
        {
            Text = "Wydruk ewidencji przebiegu";
            panelPrzyciski.Controls["btEmail"].Visible = false;
            Podglad();
        }

        protected override string NazwaPliku(int id)
        {
            return "Ewidencja_przebiegu_" + id;
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Ewidencja przebiegu");
        }

        /// <summary>
        /// Dane wpisu z pojazdem (Przebieg), firma (Firma) i stawka pojazdu jako parametr Stawka.
        /// </summary>
        protected override bool DaneWydruku(Report raport, int id)
        {
            DataTable wpis = cZapytanieSql.Tabela("select kilometry.*, samochod.nrrej, samochod.marka, samochod.nazwa as wlasciciel, samochod.wartosc as stawka from kilometry left join samochod on samochod.id = kilometry.idsam where kilometry.id = ?", id);
            if (wpis.Rows.Count == 0)
            {
                cFunkcje.OknoWiadomosciBlad("Nie znaleziono wpisu ewidencji przebiegu do wydruku.");
                return false;
            }
            raport.RegisterData(wpis, "Przebieg");
            raport.RegisterData(cZapytanieSql.Tabela("select * from firma"), "Firma");
            raport.SetParameterValue("Stawka", wpis.Rows[0]["stawka"] is DBNull ? "" : Convert.ToDecimal(wpis.Rows[0]["stawka"]).ToString("0.00##"));
            return true;
        }

        /// <summary>Wpis ewidencji nie ma daty wydruku.</summary>
        protected override void Wydrukowano(int id)
        {
        }
    }
}
