/*
 * Data contracts for reading JSON from the VAT payer register. wynik wraps the answer to an
 * account check inside its result object, and Error carries the code and message of a failed
 * request.
 */
using System.Runtime.Serialization;

namespace ZaldeVel.Class
{
    /// <summary>
    /// Odpowiedź JSON Wykazu podatników VAT na sprawdzenie rachunku:
    /// {"result":{"accountAssigned":"TAK","requestId":"...","requestDateTime":"2018-03-25T20:54:04+01:00"}}.
    /// </summary>
    [DataContract]
    class wynik
    {
        [DataMember]
        public Wynik result;

        [DataContract]
        internal class Wynik
        {
            /// <summary>
            /// Kept as the text the register sends, such as TAK; it is not turned into a bool.
            /// </summary>
            [DataMember]
            public string accountAssigned;

            [DataMember]
            public string requestId;

            [DataMember]
            public string requestDateTime;
        }
    }

    /// <summary>Błąd Wykazu podatników VAT: {"code":"WL-191","message":"..."}.</summary>
    [DataContract]
    class Error
    {
        [DataMember]
        public string code;

        [DataMember]
        public string message;
    }
}
