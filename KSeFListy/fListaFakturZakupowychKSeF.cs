/*
 * Supplies the KSeF purchase-invoice list to the shared base list form. It also adds a button that
 * saves the selected invoice as a purchase document, and it reloads the list after a successful
 * save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class.Ksef;
using ZaldeVel.Ksef.Response;
using ZaldeVel.Zakupy;

namespace ZaldeVel.KSeFListy
{
    /// <summary>
    /// Lista faktur zakupowych firmy w KSeF (KSeF > Faktury zakupowe); wybraną fakturę zapisuje
    /// jako dokument zakupowy (cZakupZapisz).
    /// </summary>
    internal class fListaFakturZakupowychKSeF : fListaFakturKSeF
    {
        protected Button btZapiszZakup;

        public fListaFakturZakupowychKSeF() : base(2, "LFZK", "Faktury zakupowe w KSeF")
        {
            // The button is created in code and placed in the base form's button panel at (5, 80),
            // next to the controls the base form puts there.
            btZapiszZakup = new Button();
            btZapiszZakup.Location = new System.Drawing.Point(5, 80);
            btZapiszZakup.Name = "btZapiszZakup";
            btZapiszZakup.Size = new System.Drawing.Size(130, 30);
            btZapiszZakup.Text = "Zapisz jako zakup";
            btZapiszZakup.Click += new EventHandler(btZapiszZakup_Click);
            panelPrzyciski.Controls.Add(btZapiszZakup);
        }

        protected override DataTable Lista(string przedzialCzasu)
        {
            return cKsefDokument.PobierzZakupy(przedzialCzasu);
        }

        protected override QueryInvoiceSyncResponse Zapytanie(cZarzadzanieKSef ksef, DateTime odKiedy)
        {
            return ksef.ZapytanieOFakturyZakupowe(odKiedy);
        }

        private void btZapiszZakup_Click(object sender, EventArgs e)
        {
            int id = IdBiezacejFaktury();
            // An id of 0 means no invoice is current, so nothing is saved.
            if (id == 0)
                return;
            // The message and the list reload happen only when cZakupZapisz.Zapisz returns true.
            if (cZakupZapisz.Zapisz(id))
            {
                cFunkcje.OknoWiadomosciKSeFInformacyjne("Dokument zakupowy został zapisany");
                WczytajListe();
            }
        }
    }
}
