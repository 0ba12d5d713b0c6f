/*
 * Declares the WCF contract for the VAT status check: two operations, by NIP alone or by NIP and a
 * date. Each takes an unwrapped request message and returns a result holding a code and a message.
 * The Ns constant is shared by the contract, the Action strings and every body member, so all
 * elements are qualified with that one namespace.
 */
using System.Runtime.Serialization;

namespace ZaldeVel.SprawdzVatMF
{
    /// <summary>
    /// Kontrakt usługi SOAP Ministerstwa Finansów "Sprawdź status VAT" (WeryfikacjaVATClient):
    /// status podatnika VAT dla NIP (dziś albo na dzień). Adres domyślny w Adres.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = WeryfikacjaVATNs.Ns, ConfigurationName = "SprawdzVatMF.WeryfikacjaVAT")]
    public interface WeryfikacjaVAT
    {
        /// <summary>
        /// ReplyAction "*" accepts a reply carrying any action header.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = WeryfikacjaVATNs.Ns + "/WeryfikacjaVAT/SprawdzNIP", ReplyAction = "*")]
        SprawdzNIPOdpowiedz SprawdzNIP(SprawdzNIPZapytanie request);

        [System.ServiceModel.OperationContract(Action = WeryfikacjaVATNs.Ns + "/WeryfikacjaVAT/SprawdzNIPNaDzien", ReplyAction = "*")]
        SprawdzNIPNaDzienOdpowiedz SprawdzNIPNaDzien(SprawdzNIPNaDzienZapytanie request);
    }

    internal static class WeryfikacjaVATNs
    {
        /// <summary>
        /// Has to match the namespace the service uses, since every element name and Action here is
        /// built from it.
        /// </summary>
        internal const string Ns = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01";
        internal const string Adres = "https://sprawdz-status-vat.mf.gov.pl/";
    }

    /// <summary>Kod wyniku: N niezarejestrowany, C czynny, Z zwolniony, I błędny NIP, D błędna data, X błąd usługi.</summary>
    [DataContract(Namespace = WeryfikacjaVATNs.Ns)]
    public enum TKodWeryfikacjiVAT
    {
        /// <summary>
        /// Without a Value, EnumMember serializes the member name itself, so renaming a member
        /// stops matching the codes in replies.
        /// </summary>
        [EnumMember] N,
        [EnumMember] C,
        [EnumMember] Z,
        [EnumMember] I,
        [EnumMember] D,
        [EnumMember] X
    }

    [DataContract(Namespace = WeryfikacjaVATNs.Ns)]
    public class TWynikWeryfikacjiVAT
    {
        /// <summary>
        /// Order fixes the element sequence: Kod before Komunikat.
        /// </summary>
        [DataMember(Order = 0)]
        public TKodWeryfikacjiVAT Kod { get; set; }

        [DataMember(Order = 1)]
        public string Komunikat { get; set; }
    }

    /// <summary>
    /// IsWrapped = false puts the NIP element straight into the SOAP body, with no wrapper element
    /// around it.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class SprawdzNIPZapytanie
    {
        [System.ServiceModel.MessageBodyMember(Namespace = WeryfikacjaVATNs.Ns, Order = 0)]
        public string NIP;
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class SprawdzNIPOdpowiedz
    {
        [System.ServiceModel.MessageBodyMember(Namespace = WeryfikacjaVATNs.Ns, Order = 0)]
        public TWynikWeryfikacjiVAT WynikOperacji;
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class SprawdzNIPNaDzienZapytanie
    {
        [System.ServiceModel.MessageBodyMember(Namespace = WeryfikacjaVATNs.Ns, Order = 0)]
        public string NIP;

        [System.ServiceModel.MessageBodyMember(Namespace = WeryfikacjaVATNs.Ns, Order = 1)]
        public System.DateTime Data;
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class SprawdzNIPNaDzienOdpowiedz
    {
        [System.ServiceModel.MessageBodyMember(Namespace = WeryfikacjaVATNs.Ns, Order = 0)]
        public TWynikWeryfikacjiVAT WynikOperacji;
    }
}
