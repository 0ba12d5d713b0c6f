using System.Collections.Generic;
using System.Data;
using FastReport;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.CMR
{
    /// <summary>
    /// Okno wydruku listu przewozowego CMR (tabela cmr, otwierane z jego id): podgląd, wydruk i PDF
    /// z szablonu "CMR", który dostaje list (CMR), jego towary z cmr_poz (Pozycje) i firmę
    /// (Sprzedawca). Po wydruku zapisuje datę wydruku listu.
    /// </summary>
    internal class wCMR : wPodglad
    {
        private readonly cCMR mCMR = new cCMR();

        internal wCMR(int id, string nazwa_Formy) : base(id.ToString(), nazwa_Formy, false)
        {
            Text = "Wydruk CMR";
            // List CMR nie ma kontrahenta z adresem e-mail w bazie.
            panelPrzyciski.Controls["btEmail"].Visible = false;
        }

        /// <summary>Podgląd na ekranie albo wydruk oryginału i kopii na drukarkę.</summary>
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

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("CMR");
        }

        protected override string NazwaPliku(int id)
        {
            DataTable cmr = cZapytanieSql.Tabela("select nazwa from cmr where id = ?", id);
            return "CMR " + (cmr.Rows.Count > 0 ? cmr.Rows[0][0].ToString() : "");
        }

        protected override bool DaneWydruku(Report raport, int id)
        {
            DataTable cmr = cZapytanieSql.Tabela("select * from cmr where id = ?", id);
            if (cmr.Rows.Count == 0)
            {
                cFunkcje.OknoWiadomosciBlad("Nie znaleziono listu CMR do wydruku.");
                return false;
            }
            raport.RegisterData(cmr, "CMR");
            raport.RegisterData(cZapytanieSql.Tabela("select * from cmr_poz where cmr_id = ? order by id", id), "Pozycje");
            raport.RegisterData(cZapytanieSql.Tabela("select * from firma"), "Sprzedawca");
            return true;
        }

        protected override void Wydrukowano(int id)
        {
            mCMR.PoprawDataDruk(id);
        }
    }
}
