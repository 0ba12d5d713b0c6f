// Zastępstwo eksportów FastReport (FastReport.Export.*). To NIE jest FastReport: TextExport zapisuje
// przygotowane strony zastępczego Report jako tekst UTF-8 (strony rozdziela znak nowej strony),
// PDFExport jako najprostszy poprawny PDF: strony A4 z tekstem fontem Courier (standardowy font PDF,
// bez osadzania), polskie litery przez kodowanie WinAnsi z tablicą Differences.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace FastReport.Export
{
    public abstract class ExportBase
    {
        internal abstract void Zapisz(List<List<string>> strony, Stream strumien);
    }
}

namespace FastReport.Export.Text
{
    public class TextExport : FastReport.Export.ExportBase
    {
        internal override void Zapisz(List<List<string>> strony, Stream strumien)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < strony.Count; i++)
            {
                if (i > 0)
                    sb.Append('\f');
                foreach (string linia in strony[i])
                    sb.Append(linia).Append("\r\n");
            }
            byte[] b = new UTF8Encoding(true).GetBytes(sb.ToString());
            strumien.Write(new UTF8Encoding(true).GetPreamble(), 0, 3);
            strumien.Write(b, 0, b.Length);
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport : FastReport.Export.ExportBase
    {
        // Polskie litery spoza WinAnsi dostają wolne kody 0x80-0x8F (ó i Ó są w WinAnsi).
        private const string Polskie = "ąćęłńśźżĄĆĘŁŃŚŹŻ";
        private const string Glify = "/aogonek /cacute /eogonek /lslash /nacute /sacute /zacute /zdotaccent /Aogonek /Cacute /Eogonek /Lslash /Nacute /Sacute /Zacute /Zdotaccent";

        internal override void Zapisz(List<List<string>> strony, Stream strumien)
        {
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            List<string> obiekty = new List<string>();
            int n = strony.Count;
            // 1 katalog, 2 drzewo stron, 3 font, potem pary: strona, treść.
            obiekty.Add("<< /Type /Catalog /Pages 2 0 R >>");
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < n; i++)
                kids.Append(4 + 2 * i).Append(" 0 R ");
            obiekty.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + n + " >>");
            obiekty.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences [128 " + Glify + "] >> >>");
            foreach (List<string> strona in strony)
            {
                StringBuilder t = new StringBuilder("BT /F1 9 Tf 11 TL 36 806 Td\n");
                foreach (string linia in strona)
                    t.Append('(').Append(Tekst(linia)).Append(") '\n");
                t.Append("ET");
                int nr = obiekty.Count + 2;
                obiekty.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + nr + " 0 R >>");
                obiekty.Add("<< /Length " + latin1.GetByteCount(t.ToString()) + " >>\nstream\n" + t + "\nendstream");
            }

            MemoryStream pdf = new MemoryStream();
            List<long> pozycje = new List<long>();
            Action<string> pisz = s => { byte[] b = latin1.GetBytes(s); pdf.Write(b, 0, b.Length); };
            pisz("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            for (int i = 0; i < obiekty.Count; i++)
            {
                pozycje.Add(pdf.Position);
                pisz((i + 1) + " 0 obj\n" + obiekty[i] + "\nendobj\n");
            }
            long xref = pdf.Position;
            StringBuilder x = new StringBuilder("xref\n0 " + (obiekty.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long p in pozycje)
                x.Append(p.ToString("0000000000", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            x.Append("trailer\n<< /Size " + (obiekty.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            pisz(x.ToString());
            pdf.WriteTo(strumien);
        }

        /// <summary>Tekst linii jako napis PDF: nawiasy i ukośnik poprzedzone ukośnikiem, polskie litery jako kody 0x80-0x8F.</summary>
        private static string Tekst(string linia)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in linia)
            {
                // A character outside Latin-1 that is not one of the Polish letters comes out as
                // '?'. FastReport's own PDFExport embeds the report's fonts by default and keeps
                // such characters.
                int p = Polskie.IndexOf(c);
                if (p >= 0)
                    sb.Append((char)(0x80 + p));
                else if (c == '(' || c == ')' || c == '\\')
                    sb.Append('\\').Append(c);
                else if (c < 256)
                    sb.Append(c);
                else
                    sb.Append('?');
            }
            return sb.ToString();
        }
    }
}
