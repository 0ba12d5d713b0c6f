using System;
using System.Data;
using ZaldeVel.Class.Ksef;
using ZaldeVel.Ksef.Response;

namespace ZaldeVel.KSeFListy
{
    /// <summary>
    /// Lista faktur w KSeF, na których firma jest podmiotem innym (KSeF > Faktury podmiotu innego).
    /// </summary>
    internal class fListaFakturPodmiotuInnegoKSeF : fListaFakturKSeF
    {
        public fListaFakturPodmiotuInnegoKSeF() : base(3, "LFIK", "Faktury podmiotu innego w KSeF")
        {
        }

        protected override DataTable Lista(string przedzialCzasu)
        {
            return cKsefDokument.PobierzPodmiotuInnego(przedzialCzasu);
        }

        protected override QueryInvoiceSyncResponse Zapytanie(cZarzadzanieKSef ksef, DateTime odKiedy)
        {
            return ksef.ZapytanieOFakturyPodmiotuInnego(odKiedy);
        }
    }
}
