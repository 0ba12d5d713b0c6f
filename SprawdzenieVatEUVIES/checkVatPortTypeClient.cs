/*
 * Declares the WCF contract for the EU VIES VAT number check and a client around it. The client
 * builds its binding and endpoint from the address mDanePodstawowe.AdresUslugi returns for the
 * default address. It sends a wrapped checkVat request with a country code and a number, then
 * hands back the reply's fields through ref and out parameters and returns the request date.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace ZaldeVel.SprawdzenieVatEUVIES
{
    /// <summary>
    /// Kontrakt usługi SOAP VIES Komisji Europejskiej (checkVat): ważność numeru VAT UE z nazwą
    /// i adresem podmiotu. Błędne dane wejściowe usługa zgłasza błędem SOAP "INVALID_INPUT".
    /// </summary>
    [ServiceContract(Namespace = checkVatNs.Ns, ConfigurationName = "SprawdzenieVatEUVIES.checkVatPortType")]
    [XmlSerializerFormat]
    public interface checkVatPortType
    {
        /// <summary>
        /// Action "" sends an empty SOAPAction; the interface uses XmlSerializer
        /// (XmlSerializerFormat), which is what honours the XmlElement attribute on requestDate.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        checkVatResponse checkVat(checkVatRequest request);
    }

    internal static class checkVatNs
    {
        internal const string Ns = "urn:ec.europa.eu:taxud:vies:services:checkVat:types";
        internal const string Adres = "https://ec.europa.eu/taxation_customs/vies/services/checkVatService";
    }

    /// <summary>
    /// Wrapped in a checkVat element of the types namespace; Order puts countryCode before
    /// vatNumber.
    /// </summary>
    [MessageContract(WrapperName = "checkVat", WrapperNamespace = checkVatNs.Ns, IsWrapped = true)]
    public class checkVatRequest
    {
        [MessageBodyMember(Namespace = checkVatNs.Ns, Order = 0)]
        public string countryCode;

        [MessageBodyMember(Namespace = checkVatNs.Ns, Order = 1)]
        public string vatNumber;
    }

    [MessageContract(WrapperName = "checkVatResponse", WrapperNamespace = checkVatNs.Ns, IsWrapped = true)]
    public class checkVatResponse
    {
        [MessageBodyMember(Namespace = checkVatNs.Ns, Order = 0)]
        public string countryCode;

        [MessageBodyMember(Namespace = checkVatNs.Ns, Order = 1)]
        public string vatNumber;

        /// <summary>
        /// DataType "date" maps to xs:date, so only the date part is read and the returned DateTime
        /// has a midnight time.
        /// </summary>
        [MessageBodyMember(Namespace = checkVatNs.Ns, Order = 2)]
        [XmlElement(DataType = "date")]
        public DateTime requestDate;

        [MessageBodyMember(Namespace = checkVatNs.Ns, Order = 3)]
        public bool valid;

        [MessageBodyMember(Namespace = checkVatNs.Ns, Order = 4)]
        public string name;

        [MessageBodyMember(Namespace = checkVatNs.Ns, Order = 5)]
        public string address;
    }

    /// <summary>Klient usługi VIES; adres domyślny albo serwer usług z ustawień (mDanePodstawowe.AdresUslugi).</summary>
    public class checkVatPortTypeClient : ClientBase<checkVatPortType>
    {
        /// <summary>
        /// The same address builds both the binding and the endpoint, so both follow whatever
        /// AdresUslugi returns.
        /// </summary>
        public checkVatPortTypeClient() : this(mDanePodstawowe.AdresUslugi(checkVatNs.Adres))
        {
        }

        private checkVatPortTypeClient(string adres) : base(mDanePodstawowe.WiazanieSoap(adres), new EndpointAddress(adres))
        {
        }

        /// <summary>Sprawdza numer; zwraca datę zapytania, a kraj i numer wracają w postaci z usługi.</summary>
        public DateTime checkVat(ref string countryCode, ref string vatNumber, out bool valid, out string name, out string address)
        {
            // A SOAP fault such as INVALID_INPUT surfaces from this call as a FaultException, and
            // the caller's ref arguments then keep their values.
            checkVatResponse odpowiedz = Channel.checkVat(new checkVatRequest { countryCode = countryCode, vatNumber = vatNumber });
            // The caller's arguments are overwritten even when valid comes back false.
            countryCode = odpowiedz.countryCode;
            vatNumber = odpowiedz.vatNumber;
            valid = odpowiedz.valid;
            name = odpowiedz.name;
            address = odpowiedz.address;
            return odpowiedz.requestDate;
        }
    }
}
