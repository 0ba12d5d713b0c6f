using System;
using FastReport;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Finanse
{
    /// <summary>
    /// Okno wydruku dokumentu KP zapisanego w tabeli dok (lista fListKP): dane dokumentu i jego
    /// pozycje jak przy innych dokumentach, a do tego kwota słownie (parametr Slownie).
    /// </summary>
    internal class wKP : wPodglad
    {
        internal wKP(int id, string nazwaFormy) : base(id.ToString(), nazwaFormy, false)
        {
            Text = "Wydruk dokumentu KP";
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Dokument KP");
        }

        protected override bool DaneWydruku(Report raport, int id)
        {
            if (!base.DaneWydruku(raport, id))
            {
                return false;
            }
            var dok = new cDok();
            dok.CzyJestDokumentPoId(id);
            raport.SetParameterValue("Slownie", mDanePodstawowe.KwotaSlownie(dok.brutto));
            return true;
        }
    }
}
