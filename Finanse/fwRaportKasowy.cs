using System;
using System.Data;
using FastReport;

namespace ZaldeVel.Finanse
{
    /// <summary>
    /// Raport kasowy za okres: stan kasy na początek okresu (wpłaty minus wypłaty KP/KW sprzed
    /// okresu), dokumenty kasowe okresu i stan kasy na koniec. Parametry StanPoczatkowy i
    /// StanKoncowy obok danych zestawienia płatności kasowych.
    /// </summary>
    internal class fwRaportKasowy : fwPlatnosci
    {
        internal fwRaportKasowy() : base(4)
        {
            Text = "Raport kasowy";
        }

        protected override string NazwaPliku(int id)
        {
            return "Raport_kasowy";
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Raport kasowy");
        }

        protected override bool DaneWydruku(Report raport, int id)
        {
            base.DaneWydruku(raport, id);
            decimal poczatek = 0m;
            foreach (DataRow w in Operacje(new DateTime(1900, 1, 1), dtOd.Value.Date).Rows)
            {
                poczatek += (decimal)w["wplata"] - (decimal)w["wyplata"];
            }
            decimal koniec = poczatek;
            foreach (DataRow w in Operacje(dtOd.Value.Date, dtDo.Value.Date.AddDays(1)).Rows)
            {
                koniec += (decimal)w["wplata"] - (decimal)w["wyplata"];
            }
            raport.SetParameterValue("StanPoczatkowy", poczatek.ToString("0.00"));
            raport.SetParameterValue("StanKoncowy", koniec.ToString("0.00"));
            return true;
        }
    }
}
