using System.Collections.Generic;
using ZaldeVel.Ksef.Type;

namespace ZaldeVel.Ksef.Response
{
    /// <summary>
    /// Status sesji KSeF (GET online/Session/Status[/{numer referencyjny}]) ze statusami wysłanych w niej faktur.
    /// </summary>
    class SessionStatusResponse
    {
        public int processingCode { get; set; }
        public List<SessionInvoiceStatusType> invoiceStatusList { get; set; }
    }
}
