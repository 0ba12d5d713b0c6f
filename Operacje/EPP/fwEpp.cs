/*
 * Builds an EPP text export for the dtOd–dtDo range. It starts with one [INFO] block about the
 * company and the range. Then it adds a [NAGLOWEK] header and a [ZAWARTOSC] VAT table for each
 * sales document, and for each purchase document while chkZakupy is checked. Generuj collects
 * every line in memory and writes the file only at the end; Dokument appends one document's blocks
 * to the shared list. Tekst, Liczba and DataEpp give every text, number and date field one fixed
 * format, independent of the Windows locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static ZaldeVel.Operacje.cDokumentyOkresu;

namespace ZaldeVel.Operacje.EPP
{
    /// <summary>
    /// Kreator eksportu EPP (tekstowy format EDI++, strona kodowa 1250): sekcja [INFO] z danymi
    /// firmy, a dla każdego dokumentu okresu [NAGLOWEK] i [ZAWARTOSC] z tabelą VAT (stawka, netto,
    /// VAT, brutto). Sprzedaż zawsze, zakupy na życzenie.
    /// </summary>
    public partial class fwEpp : fwEksport
    {
        /// <summary>
        /// Read only by Generuj; InitializeComponent starts it checked, so purchases are exported
        /// unless the user clears it.
        /// </summary>
        protected CheckBox chkZakupy;

        public fwEpp()
        {
            InitializeComponent();
        }

        protected override string NazwaPliku => "eksport.epp";

        protected override string Filtr => "Pliki EPP (*.epp)|*.epp";

        /// <summary>
        /// Quotes a field and doubles inner quotes, so Ala "B" becomes "Ala ""B""". CR and LF
        /// become spaces so one record stays on one line, and null is written as "".
        /// </summary>
        private static string Tekst(string t) => "\"" + (t ?? "").Replace("\"", "\"\"").Replace("\r", " ").Replace("\n", " ") + "\"";

        /// <summary>
        /// Invariant culture keeps a dot separator on a Polish locale, so 12.5 is written as
        /// 12.5000, not 12,5000.
        /// </summary>
        private static string Liczba(decimal k) => k.ToString("0.0000", CultureInfo.InvariantCulture);

        /// <summary>
        /// Eight-digit date followed by six zeros, so every exported date carries a midnight time
        /// part.
        /// </summary>
        private static string DataEpp(DateTime d) => d.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "000000";

        protected override string Generuj(string plik)
        {
            // Empty country and EU prefix fall back to Polska and PL in the last fields of the
            // [INFO] record.
            var firma = new cFirma();
            var wiersze = new List<string>
            {
                "[INFO]",
                string.Join(",", Tekst("1.05"), "3", "1250", Tekst(mDanePodstawowe.NazwaProgramu), Tekst(""), Tekst(firma.nazwa), Tekst(firma.nazwa),
                    Tekst(firma.miejscowosc), Tekst(firma.kodPocztowy), Tekst(firma.ulicaPelna.Trim()), Tekst(Nip(firma.nip)), Tekst(""), Tekst(""), Tekst(""), "",
                    "0", DataEpp(dtOd.Value), DataEpp(dtDo.Value), Tekst(mDanePodstawowe.NazwaProgramu), DataEpp(DateTime.Today),
                    Tekst(firma.kraj != "" ? firma.kraj : "Polska"), Tekst(firma.nipPrefixUE != "" ? firma.nipPrefixUE : "PL"), Tekst(firma.nipPrefixUE + Nip(firma.nip)), "0"),
                ""
            };
            // Sales documents are written first, then purchases, so the order in the file is
            // fixed.
            foreach (cDok dok in DokumentySprzedazy(dtOd.Value, dtDo.Value, true))
                Dokument(wiersze, dok, false);
            if (chkZakupy.Checked)
                foreach (cDok dok in DokumentyZakupu(dtOd.Value, dtDo.Value))
                    Dokument(wiersze, dok, true);
            // Writes the whole list in code page 1250, replacing any existing file; Windows-1250
            // must be available as an encoding or this call throws.
            File.WriteAllLines(plik, wiersze, Encoding.GetEncoding(1250));
            return "Plik EPP";
        }

        private static void Dokument(List<string> wiersze, cDok dok, bool zakup)
        {
            string skrot = new cTypDok(dok.typ).Skrot;
            // A purchase becomes KFZ when it corrects another document, otherwise FZ. For sales,
            // skrót PAR maps to PA and KPA stays KPA before the correction test, so a corrected
            // receipt is still PA. Other corrections give KFS and the rest give FS.
            string typ = zakup ? (dok.skorygowany > 0 ? "KFZ" : "FZ")
                : skrot == "PAR" ? "PA" : skrot == "KPA" ? "KPA" : dok.skorygowany > 0 ? "KFS" : "FS";
            string nrKorygowanego = "", dataKorygowanego = "";
            // skorygowany holds the id of the corrected document; when it is 0, the number and
            // date fields stay empty and the date is written unquoted.
            if (dok.skorygowany > 0)
            {
                var korygowany = new cDok();
                korygowany.CzyJestDokumentPoId(dok.skorygowany);
                nrKorygowanego = korygowany.nazwa;
                dataKorygowanego = DataEpp(korygowany.wyst);
            }
            var stawki = Stawki(dok.id);
            // Only the row count is used; it fills the item-count field of the header.
            int pozycje = Pozycje(dok.id).Rows.Count;
            wiersze.Add("[NAGLOWEK]");
            // The field after the item count is 0 when nettoCzyBrutto is 1 and 1 otherwise. The
            // remaining amount is brutto minus zaplacono, so 123 brutto with 100 paid gives
            // 23.0000. An empty currency becomes PLN and a zero rate becomes 1.
            wiersze.Add(string.Join(",",
                Tekst(typ), "1", "0", dok.Nr.ToString(), Tekst(zakup ? dok.nrDokDostawcy : ""), Tekst(""), Tekst(dok.nazwa),
                Tekst(nrKorygowanego), dataKorygowanego, Tekst(""), Tekst(""),
                Tekst(dok.indeksKontrahent), Tekst(dok.nazwaKontrahent), Tekst(dok.nazwaKontrahent), Tekst(dok.miasto), Tekst(dok.kodPocztowy),
                Tekst(dok.ulicaPelna.Trim()), Tekst(Nip(dok.nip)), Tekst(""), Tekst(""), Tekst(dok.miejsce),
                DataEpp(dok.wyst), DataEpp(dok.sprz), DataEpp(zakup ? dok.dataOtrzymania : dok.wyst), pozycje.ToString(),
                dok.nettoCzyBrutto == 1 ? "0" : "1", Tekst(""),
                Liczba(dok.netto), Liczba(dok.vat), Liczba(dok.brutto), Liczba(0), Tekst(""), Liczba(0),
                Tekst(dok.platnosc), DataEpp(dok.termin), Liczba(dok.zaplacono), Liczba(dok.brutto - dok.zaplacono), "0", "0", "1", "0",
                Tekst(dok.wystawil), Tekst(""), Tekst(""), Liczba(0), Liczba(0),
                Tekst(dok.waluta != "" ? dok.waluta : "PLN"), Liczba(dok.kurs != 0 ? dok.kurs : 1)));
            wiersze.Add("");
            wiersze.Add("[ZAWARTOSC]");
            foreach (Stawka s in stawki)
            {
                decimal procent;
                // The rate name is parsed as a number with a dot: "23" gives 23.0000, while a
                // non-numeric name falls back to 0 and is still written as the first field.
                if (!decimal.TryParse(s.nazwa, NumberStyles.Number, CultureInfo.InvariantCulture, out procent))
                    procent = 0;
                // Each rate row carries name, percent, net, VAT and gross, followed by eight zero
                // amounts.
                wiersze.Add(string.Join(",", Tekst(s.nazwa), Liczba(procent), Liczba(s.netto), Liczba(s.vat), Liczba(s.brutto),
                    string.Join(",", Enumerable.Repeat(Liczba(0), 8))));
            }
            // The blank line separates this document's blocks from the next document.
            wiersze.Add("");
        }

        private void InitializeComponent()
        {
            this.chkZakupy = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkZakupy
            // 
            this.chkZakupy.Checked = true;
            this.chkZakupy.Location = new System.Drawing.Point(108, 72);
            this.chkZakupy.Name = "chkZakupy";
            this.chkZakupy.Size = new System.Drawing.Size(200, 20);
            this.chkZakupy.TabIndex = 4;
            this.chkZakupy.Text = "Dokumenty zakupu";
            // 
            // fwEpp
            // 
            this.Controls.Add(this.chkZakupy);
            this.Name = "fwEpp";
            this.Text = "Eksport EPP";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
