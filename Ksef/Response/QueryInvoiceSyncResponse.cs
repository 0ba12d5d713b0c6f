using System.Collections.Generic;
using ZaldeVel.Ksef.Type;

namespace ZaldeVel.Ksef.Response
{
    /// <summary>
    /// Odpowiedź KSeF na zapytanie o faktury (POST online/Query/Invoice/Sync): nagłówki znalezionych faktur.
    /// </summary>
    class QueryInvoiceSyncResponse
    {
        public List<InvoiceHeaderType> invoiceHeaderList { get; set; }
    }
}
