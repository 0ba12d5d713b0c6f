/*
 * Models the FA(2) structured invoice as plain classes that XmlSerializer maps to XML. Faktura is
 * the root holding the header, the seller, the buyer and Fa, and Fa in turn holds the lines,
 * annotations and payment. Nearly every value is a string property, so an element appears only
 * when its property is non-null, and its text is written exactly as set. Repeated elements are
 * lists written one element per item with no wrapper. The lists start empty, so items can be added
 * without a null check.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZaldeVel.eFaktura2
{
    /// <summary>
    /// Structured e-invoice FA(2); XmlSerializer writes and reads it in the schema's namespace.
    /// Members follow the schema's element order, which the schema requires. Amounts, quantities
    /// and dates are kept as the text of the XML (dot decimals, yyyy-MM-dd).
    /// </summary>
    [XmlRoot(ElementName = "Faktura", Namespace = Faktura.Przestrzen)]
    public class Faktura
    {
        /// <summary>
        /// This is a const because attribute arguments must be compile-time constants.
        /// Deserializing a document whose root element is in any other namespace throws instead of
        /// returning an object.
        /// </summary>
        public const string Przestrzen = "http://crd.gov.pl/wzor/2023/06/29/12648/";

        /// <summary>
        /// A null reference here does not stop serialization; the element is simply left out.
        /// </summary>
        [XmlElement(ElementName = "Naglowek")] public Naglowek Naglowek { get; set; }
        [XmlElement(ElementName = "Podmiot1")] public Podmiot1 Podmiot1 { get; set; }
        [XmlElement(ElementName = "Podmiot2")] public Podmiot2 Podmiot2 { get; set; }
        [XmlElement(ElementName = "Fa")] public Fa Fa { get; set; }
    }

    public class Naglowek
    {
        [XmlElement(ElementName = "KodFormularza")] public KodFormularza KodFormularza { get; set; }
        /// <summary>
        /// Unlike the string fields, this int is always written: if left unset it appears as 0
        /// rather than being omitted.
        /// </summary>
        [XmlElement(ElementName = "WariantFormularza")] public int WariantFormularza { get; set; }
        [XmlElement(ElementName = "DataWytworzeniaFa")] public string DataWytworzeniaFa { get; set; }
        [XmlElement(ElementName = "SystemInfo")] public string SystemInfo { get; set; }
    }

    /// <summary>
    /// Serializes as one element: the first two properties become attributes and Wartosc becomes
    /// its text. For example, KodSystemowy A, WersjaSchemy B and Wartosc C give a KodFormularza
    /// element with attributes kodSystemowy=A and wersjaSchemy=B and text C. A null attribute
    /// property is not written.
    /// </summary>
    public class KodFormularza
    {
        [XmlAttribute(AttributeName = "kodSystemowy")] public string KodSystemowy { get; set; }
        [XmlAttribute(AttributeName = "wersjaSchemy")] public string WersjaSchemy { get; set; }
        [XmlText] public string Wartosc { get; set; }
    }

    /// <summary>
    /// Seller.
    /// </summary>
    public class Podmiot1
    {
        [XmlElement(ElementName = "PrefiksPodatnika")] public string PrefiksPodatnika { get; set; }
        [XmlElement(ElementName = "DaneIdentyfikacyjne")] public DaneIdentyfikacyjne DaneIdentyfikacyjne { get; set; }
        [XmlElement(ElementName = "Adres")] public TAdres Adres { get; set; }
        /// <summary>
        /// Each item becomes its own DaneKontaktowe element directly under Podmiot1, so two items
        /// give two sibling elements and an empty list writes none.
        /// </summary>
        [XmlElement(ElementName = "DaneKontaktowe")] public List<DaneKontaktowe> DaneKontaktowe { get; set; } = new List<DaneKontaktowe>();
    }

    /// <summary>
    /// Buyer; exactly one identifier is given: NIP, an EU VAT number (KodUE and NrVatUE), another
    /// identifier (KodKraju and NrID), or BrakID = 1.
    /// </summary>
    public class Podmiot2
    {
        /// <summary>
        /// Shares DaneIdentyfikacyjne with the seller. Which buyer identifier appears depends only
        /// on which of its properties are non-null.
        /// </summary>
        [XmlElement(ElementName = "DaneIdentyfikacyjne")] public DaneIdentyfikacyjne DaneIdentyfikacyjne { get; set; }
        [XmlElement(ElementName = "Adres")] public TAdres Adres { get; set; }
    }

    /// <summary>
    /// Holds every identifier alternative in one class, and XmlSerializer writes each non-null one
    /// in declaration order. Keeping to a single alternative is up to whoever fills it. For the EU
    /// case, set KodUE and NrVatUE and leave NIP, KodKraju, NrID and BrakID null.
    /// </summary>
    public class DaneIdentyfikacyjne
    {
        [XmlElement(ElementName = "NIP")] public string NIP { get; set; }
        [XmlElement(ElementName = "KodUE")] public string KodUE { get; set; }
        [XmlElement(ElementName = "NrVatUE")] public string NrVatUE { get; set; }
        [XmlElement(ElementName = "KodKraju")] public string KodKraju { get; set; }
        [XmlElement(ElementName = "NrID")] public string NrID { get; set; }
        /// <summary>
        /// A string, so the flag is written as whatever text is set, such as "1".
        /// </summary>
        [XmlElement(ElementName = "BrakID")] public string BrakID { get; set; }
        [XmlElement(ElementName = "Nazwa")] public string Nazwa { get; set; }
    }

    /// <summary>
    /// An address block used by both parties. KodKraju is written before the lines, and AdresL2 may
    /// stay null, in which case it is omitted.
    /// </summary>
    public class TAdres
    {
        [XmlElement(ElementName = "KodKraju")] public string KodKraju { get; set; }
        [XmlElement(ElementName = "AdresL1")] public string AdresL1 { get; set; }
        [XmlElement(ElementName = "AdresL2")] public string AdresL2 { get; set; }
    }

    /// <summary>
    /// Each instance is one contact entry; setting only Email writes an entry with a single child
    /// element.
    /// </summary>
    public class DaneKontaktowe
    {
        [XmlElement(ElementName = "Email")] public string Email { get; set; }
        [XmlElement(ElementName = "Telefon")] public string Telefon { get; set; }
    }

    /// <summary>
    /// Invoice data: P_13_x is the net sum and P_14_x the VAT of one rate group (1: 23/22%, 2:
    /// 8/7%, 3: 5%, 4: 4/3%, 5: OSS, 6_1/6_2/6_3: 0% domestic/WDT/export, 7: exempt, 8 and 9:
    /// outside the country, 10: reverse charge, 11: margin), P_14_xW the VAT in PLN on a foreign
    /// currency invoice, P_15 the gross total.
    /// </summary>
    public class Fa
    {
        [XmlElement(ElementName = "KodWaluty")] public string KodWaluty { get; set; }
        [XmlElement(ElementName = "P_1")] public string P_1 { get; set; }
        [XmlElement(ElementName = "P_1M")] public string P_1M { get; set; }
        [XmlElement(ElementName = "P_2")] public string P_2 { get; set; }
        [XmlElement(ElementName = "P_6")] public string P_6 { get; set; }
        /// <summary>
        /// Each group's net sum, VAT and, where present, PLN VAT are declared together, so they
        /// serialize interleaved group by group. A group with no sales is left null and does not
        /// appear.
        /// </summary>
        [XmlElement(ElementName = "P_13_1")] public string P_13_1 { get; set; }
        [XmlElement(ElementName = "P_14_1")] public string P_14_1 { get; set; }
        /// <summary>
        /// Only groups 1 to 4 have a W variant. Group 5 and the zero-rate, exempt, foreign,
        /// reverse-charge and margin groups have no VAT field at all here, only a P_13 net sum.
        /// </summary>
        [XmlElement(ElementName = "P_14_1W")] public string P_14_1W { get; set; }
        [XmlElement(ElementName = "P_13_2")] public string P_13_2 { get; set; }
        [XmlElement(ElementName = "P_14_2")] public string P_14_2 { get; set; }
        [XmlElement(ElementName = "P_14_2W")] public string P_14_2W { get; set; }
        [XmlElement(ElementName = "P_13_3")] public string P_13_3 { get; set; }
        [XmlElement(ElementName = "P_14_3")] public string P_14_3 { get; set; }
        [XmlElement(ElementName = "P_14_3W")] public string P_14_3W { get; set; }
        [XmlElement(ElementName = "P_13_4")] public string P_13_4 { get; set; }
        [XmlElement(ElementName = "P_14_4")] public string P_14_4 { get; set; }
        [XmlElement(ElementName = "P_14_4W")] public string P_14_4W { get; set; }
        [XmlElement(ElementName = "P_13_5")] public string P_13_5 { get; set; }
        [XmlElement(ElementName = "P_14_5")] public string P_14_5 { get; set; }
        /// <summary>
        /// The 0% sum is split across three separate fields, so each amount goes only in the field
        /// of its kind.
        /// </summary>
        [XmlElement(ElementName = "P_13_6_1")] public string P_13_6_1 { get; set; }
        [XmlElement(ElementName = "P_13_6_2")] public string P_13_6_2 { get; set; }
        [XmlElement(ElementName = "P_13_6_3")] public string P_13_6_3 { get; set; }
        [XmlElement(ElementName = "P_13_7")] public string P_13_7 { get; set; }
        [XmlElement(ElementName = "P_13_8")] public string P_13_8 { get; set; }
        [XmlElement(ElementName = "P_13_9")] public string P_13_9 { get; set; }
        [XmlElement(ElementName = "P_13_10")] public string P_13_10 { get; set; }
        [XmlElement(ElementName = "P_13_11")] public string P_13_11 { get; set; }
        /// <summary>
        /// The class does not derive the total from the groups; it is written exactly as set.
        /// </summary>
        [XmlElement(ElementName = "P_15")] public string P_15 { get; set; }
        [XmlElement(ElementName = "Adnotacje")] public Adnotacje Adnotacje { get; set; }
        [XmlElement(ElementName = "RodzajFaktury")] public string RodzajFaktury { get; set; }
        [XmlElement(ElementName = "PrzyczynaKorekty")] public string PrzyczynaKorekty { get; set; }
        /// <summary>
        /// One element per corrected invoice, written after RodzajFaktury and PrzyczynaKorekty. On
        /// a plain invoice the list stays empty and no correction data appears.
        /// </summary>
        [XmlElement(ElementName = "DaneFaKorygowanej")] public List<DaneFaKorygowanej> DaneFaKorygowanej { get; set; } = new List<DaneFaKorygowanej>();
        /// <summary>
        /// Free key and value pairs, each item becoming one DodatkowyOpis element.
        /// </summary>
        [XmlElement(ElementName = "DodatkowyOpis")] public List<TKluczWartosc> DodatkowyOpis { get; set; } = new List<TKluczWartosc>();
        /// <summary>
        /// Lines are written in list order. NrWierszaFa is set by whoever fills the line and is not
        /// derived from the item's position.
        /// </summary>
        [XmlElement(ElementName = "FaWiersz")] public List<FaWiersz> FaWiersz { get; set; } = new List<FaWiersz>();
        /// <summary>
        /// Left null, the whole payment block is omitted.
        /// </summary>
        [XmlElement(ElementName = "Platnosc")] public Platnosc Platnosc { get; set; }
    }

    /// <summary>
    /// Annotations; "1" means yes and "2" no. P_18 is reverse charge and P_18A split payment.
    /// </summary>
    public class Adnotacje
    {
        /// <summary>
        /// Each flag is a string, so "1" or "2" is written as set, and a null flag is left out.
        /// </summary>
        [XmlElement(ElementName = "P_16")] public string P_16 { get; set; }
        [XmlElement(ElementName = "P_17")] public string P_17 { get; set; }
        [XmlElement(ElementName = "P_18")] public string P_18 { get; set; }
        [XmlElement(ElementName = "P_18A")] public string P_18A { get; set; }
        [XmlElement(ElementName = "Zwolnienie")] public Zwolnienie Zwolnienie { get; set; }
        [XmlElement(ElementName = "NoweSrodkiTransportu")] public NoweSrodkiTransportu NoweSrodkiTransportu { get; set; }
        [XmlElement(ElementName = "P_23")] public string P_23 { get; set; }
        [XmlElement(ElementName = "PMarzy")] public PMarzy PMarzy { get; set; }
    }

    public class NoweSrodkiTransportu
    {
        [XmlElement(ElementName = "P_22N")] public string P_22N { get; set; }
    }

    /// <summary>
    /// Margin procedure: P_PMarzy = 1 with the kind (P_PMarzy_3_1: used goods), or P_PMarzyN = 1.
    /// </summary>
    public class PMarzy
    {
        [XmlElement(ElementName = "P_PMarzy")] public string P_PMarzy { get; set; }
        [XmlElement(ElementName = "P_PMarzy_3_1")] public string P_PMarzy_3_1 { get; set; }
        [XmlElement(ElementName = "P_PMarzyN")] public string P_PMarzyN { get; set; }
    }

    /// <summary>
    /// The corrected invoice: NrKSeF = 1 with its KSeF number, or NrKSeFN = 1 when it has none.
    /// </summary>
    public class DaneFaKorygowanej
    {
        [XmlElement(ElementName = "DataWystFaKorygowanej")] public string DataWystFaKorygowanej { get; set; }
        [XmlElement(ElementName = "NrFaKorygowanej")] public string NrFaKorygowanej { get; set; }
        /// <summary>
        /// NrKSeF holds the flag and NrKSeFFaKorygowanej holds the number itself. The KSeF case
        /// therefore sets both, while the other case sets only NrKSeFN.
        /// </summary>
        [XmlElement(ElementName = "NrKSeF")] public string NrKSeF { get; set; }
        [XmlElement(ElementName = "NrKSeFFaKorygowanej")] public string NrKSeFFaKorygowanej { get; set; }
        [XmlElement(ElementName = "NrKSeFN")] public string NrKSeFN { get; set; }
    }

    public class TKluczWartosc
    {
        /// <summary>
        /// Within each pair, Klucz is always written before Wartosc.
        /// </summary>
        [XmlElement(ElementName = "Klucz")] public string Klucz { get; set; }
        [XmlElement(ElementName = "Wartosc")] public string Wartosc { get; set; }
    }

    /// <summary>
    /// Invoice line: P_7 name, P_8A unit, P_8B quantity, P_9A/P_9B net/gross unit price, P_10
    /// discount, P_11/P_11A net/gross value, P_12 rate ("23", "zw", "oo", "np", ...), P_12_XII the
    /// rate of an OSS line.
    /// </summary>
    public class FaWiersz
    {
        /// <summary>
        /// A string like the other fields, so line numbers are written exactly as given, e.g. "1",
        /// "2".
        /// </summary>
        [XmlElement(ElementName = "NrWierszaFa")] public string NrWierszaFa { get; set; }
        [XmlElement(ElementName = "P_7")] public string P_7 { get; set; }
        [XmlElement(ElementName = "Indeks")] public string Indeks { get; set; }
        [XmlElement(ElementName = "GTIN")] public string GTIN { get; set; }
        [XmlElement(ElementName = "PKWiU")] public string PKWiU { get; set; }
        [XmlElement(ElementName = "P_8A")] public string P_8A { get; set; }
        [XmlElement(ElementName = "P_8B")] public string P_8B { get; set; }
        [XmlElement(ElementName = "P_9A")] public string P_9A { get; set; }
        [XmlElement(ElementName = "P_9B")] public string P_9B { get; set; }
        [XmlElement(ElementName = "P_10")] public string P_10 { get; set; }
        /// <summary>
        /// No arithmetic happens here: P_11 is not computed from P_8B and P_9A. Whoever fills the
        /// line must keep, for example, 2 x 10.00 = 20.00 consistent.
        /// </summary>
        [XmlElement(ElementName = "P_11")] public string P_11 { get; set; }
        [XmlElement(ElementName = "P_11A")] public string P_11A { get; set; }
        [XmlElement(ElementName = "P_12")] public string P_12 { get; set; }
        /// <summary>
        /// For lines outside OSS this stays null and is omitted.
        /// </summary>
        [XmlElement(ElementName = "P_12_XII")] public string P_12_XII { get; set; }
        [XmlElement(ElementName = "GTU")] public string GTU { get; set; }
        /// <summary>
        /// The rate is kept per line, as text, next to the line's amounts.
        /// </summary>
        [XmlElement(ElementName = "KursWaluty")] public string KursWaluty { get; set; }
    }

    /// <summary>
    /// Payment: FormaPlatnosci is a code 1-7 (cash, card, voucher, cheque, credit, transfer,
    /// mobile); any other form is PlatnoscInna = 1 with OpisPlatnosci.
    /// </summary>
    public class Platnosc
    {
        /// <summary>
        /// Each due date is one TerminPlatnosci element, written before the form of payment.
        /// </summary>
        [XmlElement(ElementName = "TerminPlatnosci")] public List<TerminPlatnosci> TerminPlatnosci { get; set; } = new List<TerminPlatnosci>();
        [XmlElement(ElementName = "FormaPlatnosci")] public string FormaPlatnosci { get; set; }
        /// <summary>
        /// Set together with OpisPlatnosci in place of a FormaPlatnosci code. The class writes
        /// whichever of the three are non-null.
        /// </summary>
        [XmlElement(ElementName = "PlatnoscInna")] public string PlatnoscInna { get; set; }
        [XmlElement(ElementName = "OpisPlatnosci")] public string OpisPlatnosci { get; set; }
        /// <summary>
        /// Each account becomes one RachunekBankowy element, written after the payment form. An
        /// empty list writes no account.
        /// </summary>
        [XmlElement(ElementName = "RachunekBankowy")] public List<RachunekBankowy> RachunekBankowy { get; set; } = new List<RachunekBankowy>();
    }

    public class TerminPlatnosci
    {
        [XmlElement(ElementName = "Termin")] public string Termin { get; set; }
    }

    public class RachunekBankowy
    {
        [XmlElement(ElementName = "NrRB")] public string NrRB { get; set; }
        [XmlElement(ElementName = "NazwaBanku")] public string NazwaBanku { get; set; }
    }
}
