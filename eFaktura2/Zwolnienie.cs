/*
 * Holds the P_19 group of XML elements for XmlSerializer, storing P_19A, P_19B and P_19C after
 * passing each through cRozszerzenia.PrzytnijTekst with a limit of 256 on every assignment,
 * including assignments made during deserialization.
 */
using System.Xml.Serialization;

namespace ZaldeVel.eFaktura2
{
    public class Zwolnienie
    {
        /// <summary>
        /// Backing fields let the setters store the processed value while the getters return it
        /// unchanged.
        /// </summary>
        private string p_19A;
        private string p_19B;
        private string p_19C;

        [XmlElement(ElementName = "P_19")] public string P_19 { get; set; }

        [XmlElement(ElementName = "P_19A")]
        public string P_19A
        {
            get { return p_19A; }
            set => p_19A = cRozszerzenia.PrzytnijTekst(value, 256);
        }

        [XmlElement(ElementName = "P_19B")]
        public string P_19B
        {
            get { return p_19B; }
            set => p_19B = cRozszerzenia.PrzytnijTekst(value, 256);
        }

        [XmlElement(ElementName = "P_19C")]
        public string P_19C
        {
            get { return p_19C; }
            set => p_19C = cRozszerzenia.PrzytnijTekst(value, 256);
        }

        /// <summary>
        /// Stored as given, with no length limit, like P_19.
        /// </summary>
        [XmlElement(ElementName = "P_19N")] public string P_19N { get; set; }
    }
}
