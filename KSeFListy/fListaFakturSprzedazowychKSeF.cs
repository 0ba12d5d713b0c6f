/*
 * Supplies the KSeF sales-invoice list to the shared base list form. The two overrides give the
 * base form the locally stored rows for a time range, and the KSeF query to run from a start date.
 */
using System;
using System.Data;
using ZaldeVel.Class.Ksef;
using ZaldeVel.Ksef.Response;

namespace ZaldeVel.KSeFListy
{
    /// <summary>
    /// Lista faktur sprzedażowych firmy w KSeF (KSeF > Faktury sprzedażowe).
    /// </summary>
    internal class fListaFakturSprzedazowychKSeF : fListaFakturKSeF
    {
        public fListaFakturSprzedazowychKSeF() : base(1, "LFSK", "Faktury sprzedażowe w KSeF")
        {
        }

        protected override DataTable Lista(string przedzialCzasu)
        {
            return cKsefDokument.PobierzSprzedazowe(przedzialCzasu);
        }

        protected override QueryInvoiceSyncResponse Zapytanie(cZarzadzanieKSef ksef, DateTime odKiedy)
        {
            return ksef.ZapytanieOFakturySprzedazowe(odKiedy);
        }
    }
}
