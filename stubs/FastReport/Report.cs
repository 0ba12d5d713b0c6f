// Zastępstwo generatora raportów FastReport, którego nie ma w NuGet. To NIE jest FastReport: te same
// nazwy klas i tylko te składowe, których używają okna wydruku programu. Renderuje po prostu: szablon
// .frx w najprostszej postaci (XML: <Report> z elementami <Tekst> i <Tabela>) wypełniony danymi
// zarejestrowanych tabel i parametrów daje linie tekstu; podgląd pokazuje te linie, wydruk idzie
// przez System.Drawing.Printing, eksport zapisuje je jako tekst albo prosty PDF.
//
// Szablon:
//   <Report Nazwa="...">
//     <Tekst>Faktura nr [Dokument.nazwa]</Tekst>           [Tabela.pole] = wartość z pierwszego wiersza,
//     <Tekst Jezyk="Angielski">Invoice [Dokument.nazwa]</Tekst>   [Nazwa] = parametr; Jezyk = tylko przy
//     <Tekst Jesli="Przelew">...</Tekst>                     parametrze Jezyk o tej wartości; Jesli =
//     <Tabela Dane="Pozycje" Lp="Lp.">                       tylko gdy pole/parametr nie jest puste
//       <Kolumna Pole="nazwa" Tytul="Nazwa" Szerokosc="30"/> (Jesli="!pole": tylko gdy jest puste);
//     </Tabela>                                              linia, której wszystkie pola są puste,
//   </Report>                                                nie jest drukowana; [Tabela.pole:0.0000] =
//                                                            liczba w podanym formacie.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Export;
using FastReport.Preview;

namespace FastReport
{
    public class Report : IDisposable
    {
        internal const int LiniiNaStronie = 64;

        private XElement szablon;
        private readonly Dictionary<string, DataTable> dane = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> parametry = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Przygotowane strony: każda to lista linii tekstu.</summary>
        internal readonly List<List<string>> Strony = new List<List<string>>();

        public PrintSettings PrintSettings { get; } = new PrintSettings();

        private PreviewControl preview;
        public PreviewControl Preview
        {
            get { return preview; }
            set { preview = value; if (value != null) value.Report = this; }
        }

        public void Load(string fileName)
        {
            szablon = XDocument.Load(fileName).Root;
        }

        public void RegisterData(DataTable data, string name)
        {
            dane[name] = data;
        }

        public void SetParameterValue(string complexName, object value)
        {
            parametry[complexName] = value;
        }

        public bool Prepare()
        {
            return Prepare(false);
        }

        /// <summary>Renderuje szablon; append dokłada strony do już przygotowanych (seria dokumentów).</summary>
        public bool Prepare(bool append)
        {
            if (!append)
                Strony.Clear();
            if (szablon == null)
                return false;
            List<string> linie = new List<string>();
            object jezyk;
            parametry.TryGetValue("Jezyk", out jezyk);
            foreach (XElement e in szablon.Elements())
            {
                string j = (string)e.Attribute("Jezyk");
                if (j != null && j != Convert.ToString(jezyk))
                    continue;
                string jesli = (string)e.Attribute("Jesli");
                if (jesli != null && (Wartosc(jesli.TrimStart('!')) == "") != jesli.StartsWith("!"))
                    continue;
                if (e.Name.LocalName == "Tekst")
                {
                    bool cosJest = false, polaJest = false;
                    string t = Regex.Replace(e.Value, @"\[([^\]]+)\]", m =>
                    {
                        polaJest = true;
                        string w = Wartosc(m.Groups[1].Value);
                        cosJest |= w.Trim() != "";
                        return w;
                    });
                    if (!polaJest || cosJest)
                        linie.AddRange(t.Replace("\r", "").Split('\n'));
                }
                else if (e.Name.LocalName == "Tabela")
                {
                    linie.AddRange(Tabela(e));
                }
            }
            for (int i = 0; i == 0 || i < linie.Count; i += LiniiNaStronie)
                Strony.Add(linie.Skip(i).Take(LiniiNaStronie).ToList());
            return true;
        }

        public void ShowPrepared()
        {
            if (preview != null)
                preview.Pokaz();
        }

        /// <summary>Drukuje przygotowane strony na drukarce domyślnej albo wybranej w oknie drukowania.</summary>
        public void Print()
        {
            PrintDocument druk = new PrintDocument();
            if (PrintSettings.ShowDialog)
            {
                using (PrintDialog okno = new PrintDialog { Document = druk, UseEXDialog = true })
                {
                    if (okno.ShowDialog() != DialogResult.OK)
                        return;
                }
            }
            if (!druk.PrinterSettings.IsValid)
                throw new InvalidPrinterException(druk.PrinterSettings);
            int strona = 0;
            Font czcionka = new Font(FontFamily.GenericMonospace, 8.5f);
            druk.PrintPage += (s, e) =>
            {
                float y = e.MarginBounds.Top;
                foreach (string linia in Strony[strona])
                {
                    e.Graphics.DrawString(linia, czcionka, Brushes.Black, e.MarginBounds.Left, y);
                    y += czcionka.GetHeight(e.Graphics);
                }
                strona++;
                e.HasMorePages = strona < Strony.Count;
            };
            druk.Print();
        }

        public void Export(ExportBase export, string fileName)
        {
            using (FileStream plik = File.Create(fileName))
                Export(export, plik);
        }

        public void Export(ExportBase export, Stream stream)
        {
            export.Zapisz(Strony, stream);
        }

        public void Dispose()
        {
        }

        private string Wartosc(string nazwa)
        {
            string[] czesci = nazwa.Split(new[] { ':' }, 2);
            string format = czesci.Length > 1 ? czesci[1] : "0.00";
            nazwa = czesci[0];
            int kropka = nazwa.IndexOf('.');
            if (kropka < 0)
            {
                object p;
                return parametry.TryGetValue(nazwa, out p) ? Tekst(p, format) : "";
            }
            DataTable t;
            if (!dane.TryGetValue(nazwa.Substring(0, kropka), out t) || t.Rows.Count == 0)
                return "";
            string pole = nazwa.Substring(kropka + 1);
            return t.Columns.Contains(pole) ? Tekst(t.Rows[0][pole], format) : "";
        }

        private IEnumerable<string> Tabela(XElement e)
        {
            DataTable t;
            if (!dane.TryGetValue((string)e.Attribute("Dane") ?? "", out t))
                yield break;
            string lp = (string)e.Attribute("Lp");
            var kolumny = e.Elements("Kolumna").Select(k => new
            {
                Pole = (string)k.Attribute("Pole"),
                Tytul = (string)k.Attribute("Tytul") ?? "",
                Szerokosc = (int?)k.Attribute("Szerokosc") ?? 12
            }).ToList();
            StringBuilder naglowek = new StringBuilder(lp != null ? lp.PadRight(4) : "");
            foreach (var k in kolumny)
                naglowek.Append(Komorka(k.Tytul, k.Szerokosc, false));
            yield return naglowek.ToString().TrimEnd();
            yield return new string('-', naglowek.Length);
            int nr = 0;
            foreach (DataRow w in t.Rows)
            {
                StringBuilder linia = new StringBuilder(lp != null ? (++nr + ".").PadRight(4) : "");
                foreach (var k in kolumny)
                {
                    object v = t.Columns.Contains(k.Pole) ? w[k.Pole] : null;
                    linia.Append(Komorka(Tekst(v), k.Szerokosc, v is decimal || v is double || v is float || v is int || v is long));
                }
                yield return linia.ToString().TrimEnd();
            }
        }

        private static string Komorka(string tekst, int szerokosc, bool doPrawej)
        {
            if (tekst.Length > szerokosc - 1)
                tekst = tekst.Substring(0, szerokosc - 1);
            return doPrawej ? tekst.PadLeft(szerokosc - 1) + " " : tekst.PadRight(szerokosc);
        }

        /// <summary>Liczby z dwoma miejscami po przecinku (albo w podanym formacie), daty bez godziny (jeśli jej nie ma).</summary>
        internal static string Tekst(object v, string format = "0.00")
        {
            if (v == null || v is DBNull)
                return "";
            if (v is decimal || v is double || v is float)
                return Convert.ToDecimal(v).ToString(format, CultureInfo.CurrentCulture);
            if (v is DateTime)
            {
                DateTime d = (DateTime)v;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd") : d.ToString("yyyy-MM-dd HH:mm");
            }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>Ustawienia wydruku: czy przed wydrukiem pokazać okno wyboru drukarki.</summary>
    public class PrintSettings
    {
        public bool ShowDialog { get; set; } = true;
    }
}
