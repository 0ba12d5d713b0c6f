/*
 * Checks that Zwolnienie cuts its exemption reasons to 256 characters when they are assigned and
 * again when read from XML, while short and null values stay as given.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;
using ZaldeVel.eFaktura2;

namespace ZaldeVel.Tests
{
    public class ZwolnienieTests
    {
        [Fact]
        public void PodstawyZwolnieniaSaPrzycinaneDo256ZnakowTakzePoOdczycie()
        {
            string dlugi = new string('x', 300);
            var z = new Zwolnienie { P_19 = "1", P_19A = dlugi, P_19B = "art. 43", P_19C = null };
            Assert.Equal(256, z.P_19A.Length);
            Assert.Equal("art. 43", z.P_19B);
            Assert.Null(z.P_19C);

            var serializer = new XmlSerializer(typeof(Zwolnienie));
            string xml;
            using (var w = new StringWriter())
            {
                serializer.Serialize(w, z);
                xml = w.ToString();
            }
            // A document written elsewhere with a longer reason is cut when it is read back.
            xml = xml.Replace("<P_19B>art. 43</P_19B>", "<P_19B>" + dlugi + "</P_19B>");
            var odczytane = (Zwolnienie)serializer.Deserialize(new StringReader(xml));
            // P_19A was already cut when assigned, so its 256 characters survive the round trip.
            Assert.Equal(new string('x', 256), odczytane.P_19A);
            // P_19B is cut during deserialization.
            Assert.Equal(256, odczytane.P_19B.Length);
            Assert.Equal("1", odczytane.P_19);
        }
    }
}
