/*
 * Exports sales documents, and optionally purchase documents, from the dok table into a
 * tab-indented, brace-delimited text file encoded as Windows-1250. Generuj first turns the text
 * date bounds into SQL filters and runs one document query per section. For each row it reloads a
 * shared cDok by id and appends a Kontrahent block and a Dokument block to one in-memory list. The
 * Dokument block holds settlement, item, ledger entry and VAT register sub-blocks. The mk field
 * carries the reduced-layout switch for the whole call and is read inside both loops. The list
 * reaches the file only after both sections finish, and an exception during collection ends in an
 * error message instead of the success message.
 */
namespace ZaldeVel.Operacje.Format30
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Builds the interchange text file for bookkeeping software. It walks sales documents and,
    /// when requested, purchase documents. It collects every output line in memory first and writes
    /// the whole list at the end.
    /// </summary>
    internal class cFormat3
    {
        /// <summary>
        /// Holds the MalaKsiegowosc argument of the latest Generuj call. When true, the ledger
        /// entries use the fixed accounts 7 and 10 and net instead of gross amounts, and the
        /// Transakcja and Rozliczenie tail of each document is dropped. When false, the configured
        /// accounts, gross amounts and full entry sets are written.
        /// </summary>
        private bool mk;

        /// <summary>
        /// The date arguments are parsed as text and may be empty. An empty od_dnia or do_dnia
        /// leaves that side of the range open. Zakupowe adds the purchase section. Paragony
        /// controls whether receipts are included among the sales. MalaKsiegowosc switches the
        /// output to the reduced ledger layout for the whole call.
        /// </summary>
        public void Generuj(string nazwaPliku, string od_dnia, string do_dnia, bool Zakupowe, bool Paragony,
            bool MalaKsiegowosc)
        {
            // Only an empty string stops the export here, before any file is created.
            if (nazwaPliku == "")
            {
                return;
            }

            // The mode is kept in the field rather than passed around, so it must be assigned
            // here, before the first read of mk further down. A later call on the same instance
            // overwrites it.
            mk = MalaKsiegowosc;

            // This cursor variable is reused. It holds the sales query first and, when Zakupowe is
            // true, is replaced by the purchase query after the sales loop has finished.
            IZestawRekordowService ZestawRekordowG;
            // Created without arguments. Its id, name, town, street, postal code and NIP fill the
            // Kontrahent sub-block inside the INFO header.
            var KontrahentFirmy = new cFirma();
            // Collects every output line in file order. Most elements are single lines, but the
            // collected settlement text is added as one element that contains its own \n breaks.
            var ListaMDGuid = new List<string>();
            // pSQLSPrzedazKont is reused later, first for item lookups in the sales loop and then
            // for the half-VAT lookups in the purchase loop.
            string pSQLSPrzedaz = null, pSQLSPrzedazKont = null, pSQLZakup = null;
            // D3 and D4 hold the SQL-formatted start and end dates. Each stays null when its
            // argument is empty, and each is read only in the filter branches where its argument
            // was non-empty.
            string D3 = null, D4 = null, param = null;
            // Paragony chooses between two type lists from cTypDokZapytanieSelect. The chosen list
            // is pasted into the IN clause of the sales query. Purchases always use param1.
            if (Paragony)
            {
                param = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse;
            }
            else
            {
                param = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseBezParagonow;
            }

            // There are three filters for three date columns: _z applies to purchases on otrz, _p
            // to sales on wyst, and _s to sales on sprz. Each starts empty. With both bounds empty
            // no branch below runs, so no date condition is appended and the queries select every
            // date.
            string param1 = cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse, sqlwarunek_p = "", sqlwarunek_z = "", sqlwarunek_s = "";

            if (!string.IsNullOrEmpty(od_dnia))
            {
                // Convert.ToDateTime parses using the current culture. Text it cannot parse throws
                // before the output file is created.
                D3 = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }

            if (!string.IsNullOrEmpty(do_dnia))
            {
                // Like the start date, an end date that cannot be parsed throws here. The
                // FileStream does not exist yet, so no file is touched.
                D4 = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }

            // The four cases are: both bounds set, only the start, only the end, or neither. In
            // the last case no branch matches and all three filters stay empty.
            if (!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                // The two bounds are compared as the text passed in, not as dates. Two different
                // spellings of the same day fall through to the range form, which still selects
                // that single day.
                if (od_dnia == do_dnia)
                {
                    // Purchases filter on the receipt date (otrz). Sales filter on issue date
                    // (wyst) when mc is true and on sale date (sprz) when mc is false, as
                    // assembled in the queries below.
                    sqlwarunek_z = " and  (otrz=" + D3 + ")  ";
                    sqlwarunek_p = " and  (wyst=" + D3 + ")  ";
                    sqlwarunek_s = " and  (sprz=" + D3 + ")  ";
                }
                else
                {
                    // Both ends are inclusive. With D3 and D4 on the same day a document on that
                    // day is selected, and with D4 before D3 nothing is.
                    sqlwarunek_z = " and  ((otrz>=" + D3 + ") and (otrz<=" + D4 + ")) ";
                    sqlwarunek_p = " and  ((wyst>=" + D3 + ") and (wyst<=" + D4 + ")) ";
                    sqlwarunek_s = " and  ((sprz>=" + D3 + ") and (sprz<=" + D4 + ")) ";
                }
            }
            else if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
            {
                // Open-ended range. Only the lower bound applies to each date column.
                sqlwarunek_z = " and ((otrz>=" + D3 + ") ) ";
                sqlwarunek_p = " and ((wyst>=" + D3 + ") ) ";
                sqlwarunek_s = " and ((sprz>=" + D3 + ") ) ";
            }
            else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                // Only the upper bound applies. Everything on or before D4 is selected.
                sqlwarunek_z = " and  ((otrz<=" + D4 + ")) ";
                sqlwarunek_p = " and  ((wyst<=" + D4 + ")) ";
                sqlwarunek_s = " and  ((sprz<=" + D4 + ")) ";
            }

            // The two branches build query texts that differ only in whitespace, so both select
            // the same columns under the same conditions.
            if (mDanePodstawowe.MySql == 1)
            {
                // mc chooses the date column for each row. Rows with mc true are tested against
                // issue date, and rows with mc false against sale date, joined by OR. With empty
                // filters the condition reduces to mc=true or mc=false.
                pSQLSPrzedaz = "SELECT id,kraj,idkontr,wyst , nazwa FROM  dok " +
                               "   where   dok.typ in (" + param + ") and (( mc= true " + sqlwarunek_p + " )" +
                               " or (mc=false " + sqlwarunek_s + " ) )   " +
                               "";
                // Purchases are filtered by type list and receipt date only. There is no mc split.
                pSQLZakup = "SELECT id,kraj,idkontr,wyst , nazwa FROM  dok  where  " +
                            " dok.typ in (" + param1 + ") " + sqlwarunek_z + "  ";
            }
            else
            {
                pSQLSPrzedaz = "SELECT id,kraj,idkontr,wyst , nazwa FROM  dok  " +
                               "   where   dok.typ in (" + param + ") and (( mc= true " + sqlwarunek_p + " ) or " +
                               "(mc=false " + sqlwarunek_s + " ) )" +
                               "";
                pSQLZakup = " SELECT id,kraj,idkontr,wyst , nazwa FROM  dok  where  " +
                            " dok.typ in (" + param1 + ") " + sqlwarunek_z + "  ";
            }

            // Ordering by wyst and then nr sets the order in which documents appear in the file.
            // The purchase query gets the same ordering.
            pSQLSPrzedaz +=
                "  ORDER BY wyst , nr;";
            pSQLZakup +=
                "  ORDER BY wyst , nr;";
            // DokumentFirmy is reloaded for every document in both sections. Every field read
            // inside a loop refers to the row loaded at the top of that pass.
            var DokumentFirmy = new cDok();
            var DaneKontrahentaDokumentu = new cDok();
            var odbcKontrahent = new cKontrahent();
            StreamWriter pliktxt;
            cVat VatDok;
            // Holds the Rozliczenie blocks of the current document, built from finanse rows. It is
            // declared outside both loops and reset only for paid documents. It is also appended
            // only for paid documents in the full layout.
            string kosztyfk = "";
            // The progress window is shown during collection. The success path and the catch both
            // close it before the writer.
            var fProgresBar1 = new fProgresBar();
            // FileMode.Create truncates an existing file of the same name. Because lines are
            // written only at the end, a failure during collection leaves this file empty.
            var plik = new FileStream(nazwaPliku, FileMode.Create);
            // The outer try/finally owns the FileStream. The inner try/catch covers the whole
            // export, including the writing loop.
            try
            {
                // Windows-1250 is the Central European code page, so Polish letters in names and
                // addresses are written as single bytes.
                pliktxt = new StreamWriter(plik, Encoding.GetEncoding("Windows-1250"));
                // Everything inside this try runs against the open writer. If it fails, the catch
                // below shows its own message and the success message is not shown.
                try
                {
                    fProgresBar1.Show();
                    fProgresBar1.setText("Eksport dokumentów");
                    // The bar is reset to 0 here, and Step is called once per document in each
                    // section.
                    fProgresBar1.SetValue(0);
                    // INFO opens the file. It holds the program name, program version, template
                    // version and the company's own counterparty data.
                    ListaMDGuid.Add("INFO{");
                    // The program name is the only header value written between single quotes.
                    ListaMDGuid.Add("\tNazwa programu='" + mDanePodstawowe.NazwaProgramu + "'");
                    // Application.ProductVersion is the version string of the running application.
                    ListaMDGuid.Add("\tWersja_programu=" + Application.ProductVersion);
                    // Both branches give the same template version, so the mode does not change
                    // this header line.
                    ListaMDGuid.Add("\tWersja szablonu=" + (mk ? "3.2" : "3.2"));
                    // The company's own Kontrahent sub-block sits inside INFO, one tab deeper than
                    // the per-document Kontrahent blocks that follow.
                    ListaMDGuid.Add("\tKontrahent{");
                    // The company's own id is prefixed with a minus sign as text, which keeps it
                    // apart from the 65535-based counterparty ids.
                    ListaMDGuid.Add("\t\tid=-" + KontrahentFirmy.id);
                    ListaMDGuid.Add("\t\tnazwa=" + KontrahentFirmy.nazwa);
                    ListaMDGuid.Add("\t\tmiejscowosc=" + KontrahentFirmy.miejscowosc);
                    ListaMDGuid.Add("\t\tulica=" + KontrahentFirmy.ulica);
                    ListaMDGuid.Add("\t\tkodpocz=" + KontrahentFirmy.kodPocztowy);
                    ListaMDGuid.Add("\t\tnip=" + KontrahentFirmy.nip);
                    ListaMDGuid.Add("\t}");
                    // Closes INFO. Every Kontrahent and Dokument block after this is at top level.
                    ListaMDGuid.Add("}");
                    // Sales come first, in issue date then number order. The progress bar advances
                    // once per document.
                    ZestawRekordowG = new ZestawRekordowService(pSQLSPrzedaz);
                    // Moves the cursor to the first sales row before the loop. Each pass ends with
                    // nastepnyRekord at the bottom of the loop body.
                    ZestawRekordowG.pierwszyRekord();
                    // The loop tests czyKoniec before each pass, so the first test comes before
                    // any document is loaded.
                    while (!ZestawRekordowG.czyKoniec())
                    {
                        fProgresBar1.Step();
                        // One cDok instance is reloaded by id for every row, so each field read
                        // below belongs to the current document only.
                        DokumentFirmy.CzyJestDokumentPoId(ZestawRekordowG.wartoscCalkowita("id"));
                        // typdok is built from the loaded document's type. It supplies the
                        // abbreviation Skrot and the name written as nazwa further down.
                        var typdok = new cTypDok(DokumentFirmy.typ);
                        // D8 is later compared with FVWSS, KFVWOSS, WDT and KWDT in the VAT loop
                        // to pick the OSS registers and the UE flag. It also fills NazwaKor for
                        // non-corrections.
                        string D8 = "FS";
                        // Each document is preceded by its own Kontrahent block, so a counterparty
                        // with three documents is written three times, once before each document.
                        ListaMDGuid.Add("Kontrahent{");
                        // The counterparty id is written as 65535 minus the stored id, so id 12
                        // appears as 65523. The same expression is used for khid and odid below.
                        // The Kontrahent block and the document therefore refer to the same
                        // number, and changing one without the others breaks that match.
                        ListaMDGuid.Add("\tid=" + (65535 - DokumentFirmy.idKontrahent));
                        ListaMDGuid.Add("\tkod=" + DokumentFirmy.indeksKontrahent);
                        // Only \r is replaced with a space. A name containing \n keeps it and so
                        // spans more than one output line.
                        ListaMDGuid.Add("\tnazwa=" + DokumentFirmy.nazwaKontrahent.Replace("\r", " "));
                        // The EU prefix is placed directly in front of the NIP with no separator.
                        // Prefix "DE" and NIP "123" give "DE123".
                        ListaMDGuid.Add("\tnip=" + DokumentFirmy.nipPrefixUE + DokumentFirmy.nip);
                        ListaMDGuid.Add("\tpesel=" + DokumentFirmy.pesel);
                        ListaMDGuid.Add("\tregon=" + DokumentFirmy.Regon);
                        ListaMDGuid.Add("\tmiejscowosc=" + DokumentFirmy.miasto);
                        // D9 is computed once per document and reused in the Kontrahent block, the
                        // Dokument block and Dane nabywcy. All three therefore carry the same
                        // street text.
                        string D9;
                        // With AutomatycznieUL false, the street is written exactly as stored,
                        // with no prefix added.
                        if (!mDanePodstawowe.AutomatycznieUL)
                        {
                            D9 = DokumentFirmy.ulicaPelna;
                        }
                        else
                        {
                            // The Length check guarantees the three-character Substring cannot
                            // throw. Streets shorter than three characters are written unchanged.
                            if (DokumentFirmy.ulicaPelna.Length > 2)
                            {
                                // The prefix check is case-insensitive. "Al. Jerozolimskie" stays
                                // as it is, while "Długa 5" becomes "ul. Długa 5".
                                switch (DokumentFirmy.ulicaPelna.Substring(0, 3).ToLower())
                                {
                                    case "ul.":
                                        D9 = DokumentFirmy.ulicaPelna;
                                        break;
                                    case "os.":
                                        D9 = DokumentFirmy.ulicaPelna;
                                        break;
                                    case "pl.":
                                        D9 = DokumentFirmy.ulicaPelna;
                                        break;
                                    case "al.":
                                        D9 = DokumentFirmy.ulicaPelna;
                                        break;
                                    default:
                                        D9 = "ul. " + DokumentFirmy.ulicaPelna;
                                        break;
                                }
                            }
                            else
                            {
                                D9 = DokumentFirmy.ulicaPelna;
                            }
                        }

                        ListaMDGuid.Add("\tulica=" + D9);
                        ListaMDGuid.Add("\tkodpocz=" + DokumentFirmy.kodPocztowy);
                        // Only an exact, case-sensitive "Klient detaliczny" name counts as a
                        // natural person, alongside the osobaFizyczna flag.
                        ListaMDGuid.Add("\tosfiz=" +
                                        (DokumentFirmy.osobaFizyczna ||
                                         DokumentFirmy.nazwaKontrahent == "Klient detaliczny" ? "1" : "0"));
                        // The flag is set for any non-empty prefix other than exactly "PL". The
                        // comparison is case-sensitive.
                        ListaMDGuid.Add("\tstatusUE=" +
                                        (DokumentFirmy.nipPrefixUE != "" && DokumentFirmy.nipPrefixUE != "PL" ? "1" : "0"));
                        ListaMDGuid.Add("\tkrajNazwa=" + DokumentFirmy.kraj);
                        ListaMDGuid.Add("}");
                        // The Dokument block runs in this order: type fields, Rozrachunek, names
                        // and dates, counterparty copy, amounts, correction references, JPK
                        // markers, buyer and recipient data, items, ledger entries, VAT registers
                        // and, in the full layout, the transaction tail.
                        ListaMDGuid.Add("Dokument{");
                        // The block begins with a line holding only a tab.
                        ListaMDGuid.Add("\t");
                        // The sales section writes this fixed kind, and the purchase section
                        // writes zakupu.
                        ListaMDGuid.Add("\trodzaj_dok=" + ("sprzedaży"));
                        // The initial "FS" is always replaced by the document type abbreviation
                        // before any use. All four type fields carry the same abbreviation.
                        D8 = typdok.Skrot;
                        ListaMDGuid.Add("\tsymbol FK=" + D8);
                        ListaMDGuid.Add("\tobsluguj jak=" + D8);
                        ListaMDGuid.Add("\ttyp_dk=" + D8);
                        ListaMDGuid.Add("\tseria=" + D8);
                        // The amount due is gross minus paid, so brutto 1230.00 with zaplacono
                        // 200.00 gives 1030.00. Amounts are formatted in the current culture, and
                        // the local decimal separator is then swapped for a dot: "1030,00" becomes
                        // "1030.00".
                        ListaMDGuid.Add("\tdozaplaty=" + (DokumentFirmy.brutto - DokumentFirmy.zaplacono).ToString().Replace(
                            mDanePodstawowe.Przecinek,
                            "."));
                        // The zero check keeps the division from throwing DivideByZeroException
                        // when no rate is set. With a rate of 4.00, 1030.00 due becomes 257.50 in
                        // the document currency.
                        if (DokumentFirmy.kurs != decimal.Zero)
                        {
                            // The remainder is divided by the rate without rounding. A remainder
                            // of 100.00 at rate 3.00 gives a quotient with many decimal places,
                            // all of which are written.
                            ListaMDGuid.Add("\twdozaplaty=" + ((DokumentFirmy.brutto - DokumentFirmy.zaplacono) / DokumentFirmy.kurs).ToString().Replace(
                                mDanePodstawowe.Przecinek,
                                "."));
                        }
                        else
                        {
                            // Without a rate, the domestic remainder is repeated unchanged as the
                            // currency remainder.
                            ListaMDGuid.Add("\twdozaplaty=" + (DokumentFirmy.brutto - DokumentFirmy.zaplacono).ToString().Replace(
                                mDanePodstawowe.Przecinek,
                                "."));
                        }

                        // Rozrachunek holds the full gross in domestic and document currency,
                        // followed by the currency code and the rate.
                        ListaMDGuid.Add("\tRozrachunek{");
                        // kwota is the full gross, not the unpaid remainder, even when part of the
                        // document is paid.
                        ListaMDGuid.Add("\t\tkwota=" + DokumentFirmy.brutto.ToString().Replace(mDanePodstawowe.Przecinek,
                            "."));
                        // Without a rate, the currency amount repeats the domestic gross.
                        ListaMDGuid.Add(
                            "\t\twkwota=" + (DokumentFirmy.kurs == decimal.Zero
                                ? DokumentFirmy.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".")
                                : DokumentFirmy.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                        ListaMDGuid.Add("\t\twaluta=" + DokumentFirmy.waluta);
                        // A missing rate (zero) is written as 1 so the reading side never gets a
                        // zero rate.
                        ListaMDGuid.Add(
                            "\t\tkurs=" + (DokumentFirmy.kurs == decimal.Zero
                                ? "1"
                                : DokumentFirmy.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                        ListaMDGuid.Add("\t}");
                        // The settlement lines are collected here but are appended near the end of
                        // the Dokument block. They are reset only for paid documents, and they are
                        // emitted only under the same zaplacono condition, so a value left over
                        // from an earlier document is never written.
                        if (DokumentFirmy.zaplacono != decimal.Zero)
                        {
                            kosztyfk = "";
                            // Settlement rows come from finanse_poz joined to its finanse header.
                            // A row matches when the document id is in either dok_id or koszt_id,
                            // and rows are taken in descending poz_f_id order.
                            IZestawRekordowService odbczap = new ZestawRekordowService(
                                "select finanse.id, finanse.nazwa as numer, nazwa_dok,poz_rozliczono, data, opis   from " +
                                "((finanse_poz)" +
                                "  inner join finanse" +
                                " on finanse.id=finanse_poz.poz_f_id)" +
                                "  where dok_id=" + DokumentFirmy.id + "  or koszt_id=" + DokumentFirmy.id +
                                " order by poz_f_id desc ");

                            // The do/while is entered only when czyPoczatek returns false. It then
                            // continues until czyKoniec returns true.
                            if (!odbczap.czyPoczatek())
                            {
                                do
                                {
                                    // Each settlement row becomes one Rozliczenie block. The block
                                    // is built as a string with embedded \n line breaks and ends
                                    // with a newline.
                                    kosztyfk += "\tRozliczenie{";
                                    // The sign is inverted: a negative settled amount gives 1, and
                                    // zero or positive gives -1.
                                    kosztyfk += "\n\t\tIdDlaRozliczen =" +
                                                (odbczap.wartoscDziesietna("poz_rozliczono") < decimal.Zero ? "1" : "-1");
                                    // dSymbol takes the finanse name, which the query aliases as
                                    // numer.
                                    kosztyfk += "\n\t\tdSymbol =" + odbczap.wartoscTekstowa("numer");
                                    // kwota is the settled amount of the position, with the same
                                    // separator swap as the other amounts.
                                    kosztyfk += "\n\t\tkwota=" +
                                                odbczap.wartoscDziesietna("poz_rozliczono").ToString()
                                                    .Replace(mDanePodstawowe.Przecinek, ".");
                                    kosztyfk += "\n\t}\n";
                                    odbczap.nastepnyRekord();
                                } while (!odbczap.czyKoniec());
                            }
                        }

                        // The separator inside the value is a non-breaking space (U+00A0), not an
                        // ordinary space.
                        ListaMDGuid.Add("\tNazwaRodzaju =Dokumenty\u00A0sprzedaży");
                        // For sales, FK nazwa and kod both carry the document's own name. The
                        // purchase section builds FK nazwa from the supplier number instead.
                        ListaMDGuid.Add("\tFK nazwa =" + DokumentFirmy.nazwa);
                        ListaMDGuid.Add("\tkod =" + DokumentFirmy.nazwa);
                        // kod_obcy takes nrDokDostawcy for sales as well as for purchases.
                        ListaMDGuid.Add("\tkod_obcy =" + DokumentFirmy.nrDokDostawcy);
                        ListaMDGuid.Add("\tnazwa =" + typdok.nazwa);
                        // The dates use an explicit yyyy-MM-dd pattern. The hyphen is a literal in
                        // .NET custom formats, so the output does not follow the culture's date
                        // separator.
                        ListaMDGuid.Add("\tdata =" + DokumentFirmy.wyst.ToString("yyyy-MM-dd"));
                        ListaMDGuid.Add("\tdatasp =" + DokumentFirmy.sprz.ToString("yyyy-MM-dd"));
                        // For sales the registration date is the sale date, the same value as
                        // datasp.
                        ListaMDGuid.Add("\tdatarej =" + DokumentFirmy.sprz.ToString("yyyy-MM-dd"));
                        // khid repeats the 65535-minus value, so the document points back to the
                        // Kontrahent block written just before it.
                        ListaMDGuid.Add("\tkhid=" + (65535 - DokumentFirmy.idKontrahent));
                        ListaMDGuid.Add("\tkhkod=" + DokumentFirmy.indeksKontrahent);
                        ListaMDGuid.Add("\tkhnazwa=" + DokumentFirmy.nazwaKontrahent.Replace("\r", " "));
                        ListaMDGuid.Add("\tkhnip=" + DokumentFirmy.nipPrefixUE + DokumentFirmy.nip);
                        ListaMDGuid.Add("\tkhpesel=" + DokumentFirmy.pesel);
                        ListaMDGuid.Add("\tkhregon=" + DokumentFirmy.Regon);
                        ListaMDGuid.Add("\tkhmiejscowosc=" + DokumentFirmy.miasto);
                        ListaMDGuid.Add("\tkhulica=" + D9);
                        ListaMDGuid.Add("\tkhkodpocz=" + DokumentFirmy.kodPocztowy);
                        ListaMDGuid.Add("\tkhkrajNazwa=" + DokumentFirmy.kraj);
                        // wplaty is the amount already paid. The same value decides below whether
                        // the settlement text and the transaction blocks are written.
                        ListaMDGuid.Add("\twplaty=" + DokumentFirmy.zaplacono.ToString().Replace(
                            mDanePodstawowe.Przecinek,
                            "."));
                        // The payment due date is omitted entirely for documents marked as having
                        // no term.
                        if (DokumentFirmy.bezTerminu == 0)
                        {
                            // bezTerminu equal to 0 means the document has a term. Any other value
                            // leaves out plattermin.
                            ListaMDGuid.Add("\tplattermin=" + DokumentFirmy.termin.ToString("yyyy-MM-dd"));
                        }

                        // Only a payment form equal to "gotówka", ignoring case, goes to the cash
                        // register. Every other form, including an empty one, is written as BANK.
                        ListaMDGuid.Add("\trejestr_platnosci=" + (DokumentFirmy.platnosc.ToLower() == "gotówka" ? "KASA" : "BANK"));
                        // forma_platnosci keeps the payment form text as stored. rejestr_platnosci
                        // above reduces the same text to KASA or BANK.
                        ListaMDGuid.Add("\tforma_platnosci=" + DokumentFirmy.platnosc);
                        // For sales, net and VAT are written as stored. The purchase section
                        // negates both.
                        ListaMDGuid.Add("\tnetto=" + DokumentFirmy.netto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                        ListaMDGuid.Add("\tvat=" + DokumentFirmy.vat.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                        // naliczenie_VAT and metoda_VAT are written as keys with empty values.
                        ListaMDGuid.Add("\tnaliczenie_VAT=");
                        ListaMDGuid.Add("\tmetoda_VAT=");
                        // od_brutto takes nettoCzyBrutto in whatever text form string
                        // concatenation gives it.
                        ListaMDGuid.Add("\tod_brutto=" + DokumentFirmy.nettoCzyBrutto);
                        // This top-level kurs writes the stored rate as it is, so a missing rate
                        // appears as zero here. The Rozrachunek and kursdoch fields write 1
                        // instead.
                        ListaMDGuid.Add("\tkurs=" + DokumentFirmy.kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                        ListaMDGuid.Add("\twaluta=" + DokumentFirmy.waluta);
                        ListaMDGuid.Add("\twalnetto=" + DokumentFirmy.nettoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                        ListaMDGuid.Add("\twalbrutto=" + DokumentFirmy.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                        // wartprzychod repeats the net amount.
                        ListaMDGuid.Add("\twartprzychod=" +
                                        DokumentFirmy.netto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                        // kursdoch applies the same zero-to-1 substitution as the Rozrachunek
                        // rate.
                        ListaMDGuid.Add("\tkursdoch=" + (DokumentFirmy.kurs == decimal.Zero
                            ? "1"
                            : DokumentFirmy.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                        // For a correction, the reference points at the first document of the
                        // correction chain, not at the document directly corrected. The same name
                        // fills both the corrected and the parent block.
                        if (DokumentFirmy.skorygowany > 0)
                        {
                            // A separate cDok is loaded here so that DokumentFirmy, whose fields
                            // are still read below, is not overwritten.
                            var OdbiorcaDokD = new cDok();
                            // The directly corrected id is passed to PrzeliczVatKoszty's neighbour
                            // PierwszyDokKorygowany, and the id it returns is the document loaded
                            // into OdbiorcaDokD.
                            OdbiorcaDokD.CzyJestDokumentPoId(DokumentFirmy.PierwszyDokKorygowany(DokumentFirmy
                                .skorygowany));
                            // NazwaKor and DataKor give the name and issue date of the document
                            // loaded just above.
                            ListaMDGuid.Add("\tNazwaKor=" + OdbiorcaDokD.nazwa);
                            ListaMDGuid.Add("\tDataKor=" + OdbiorcaDokD.wyst.ToString("yyyy-MM-dd"));
                            ListaMDGuid.Add("\tDokument korygowany{");
                            // Both reference blocks use typ 0 and the same kod.
                            ListaMDGuid.Add("\t\ttyp =0");
                            ListaMDGuid.Add("\t\tkod =" + OdbiorcaDokD.nazwa);
                            ListaMDGuid.Add("\t}");
                            ListaMDGuid.Add("\tDokument nadrzędny{");
                            ListaMDGuid.Add("\t\ttyp =0");
                            ListaMDGuid.Add("\t\tkod =" + OdbiorcaDokD.nazwa);
                            ListaMDGuid.Add("\t}");
                        }
                        else
                        {
                            // A non-correction carries its own type abbreviation as the correction
                            // name.
                            ListaMDGuid.Add("\tNazwaKor=" + D8);
                        }

                        // Both \r and \n are replaced in the description, so a multi-line
                        // description becomes one line.
                        ListaMDGuid.Add("\topis=" + DokumentFirmy.opis.Replace("\r", " ").Replace("\n", " "));
                        // MPP and mppFlags both mirror podzielonaPlatnosc, each written as 1 or 0.
                        ListaMDGuid.Add("\tMPP =" + (DokumentFirmy.podzielonaPlatnosc ? "1" : "0"));
                        ListaMDGuid.Add("\tmppFlags =" + (DokumentFirmy.podzielonaPlatnosc ? "1" : "0"));
                        // The markers are read by position from the decoded array. Each position
                        // is checked against "1" only.
                        string[] oznjpk = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(DokumentFirmy.oznaczenieJpkVAT);
                        // The decoded array is indexed by the jpk_ position constants. Znaczniki
                        // collects the document-level markers and Znaczniki1 the GTU markers.
                        string Znaczniki = "";
                        string Znaczniki1 = "";
                        // Markers are joined with commas in the fixed order below, for example
                        // "SW,TP,MPP". The order comes from this sequence of checks, not from the
                        // stored data.
                        if (oznjpk[mDanePodstawowe.jpk_SW] == "1")
                        {
                            // A comma is added only when the list already holds a marker. A single
                            // marker therefore gives "SW" with no leading comma.
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("SW");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_EE] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("EE");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_TP] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("TP");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_TT_WNT] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("TT_WNT");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_TT_D] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("TT_D");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_MR_T] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("MR_T");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_MR_UZ] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("MR_UZ");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_I_42] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("I_42");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_I_63] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("I_63");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_B_SPV] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("B_SPV");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_B_SPV_DOSTAWA] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("B_SPV_DOSTAWA");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_B_MPV_PROWIZJA] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("B_MPV_PROWIZJA");
                        }

                        // This MPP marker comes from the JPK array and is independent of the
                        // podzielonaPlatnosc flag written above.
                        if (oznjpk[mDanePodstawowe.jpk_MPP] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("MPP");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_WSTO_EE] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("WSTO_EE");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_IED] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("IED");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_IMP] == "1")
                        {
                            Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("IMP");
                        }

                        // The GTU markers go into a separate list. That list is written on every
                        // VAT register rather than on the document.
                        if (oznjpk[mDanePodstawowe.jpk_GTU_01] == "1")
                        {
                            // GTU_01 to GTU_13 are checked in ascending order, so the list comes
                            // out sorted, for example "GTU_02,GTU_10".
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_01");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_02] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_02");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_03] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_03");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_04] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_04");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_05] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_05");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_06] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_06");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_07] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_07");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_08] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_08");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_09] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_09");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_10] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_10");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_11] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_11");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_12] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_12");
                        }

                        if (oznjpk[mDanePodstawowe.jpk_GTU_13] == "1")
                        {
                            Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_13");
                        }

                        // Only the document-level markers are written here, and an empty list
                        // still produces the key.
                        ListaMDGuid.Add("\tJPK_V7 =" + Znaczniki);
                        // Dane nabywcy repeats the counterparty data under kh-prefixed keys. Here
                        // the town key is khmiasto, not khmiejscowosc.
                        ListaMDGuid.Add("\tDane nabywcy{");
                        ListaMDGuid.Add("\t\tkhid=" + (65535 - DokumentFirmy.idKontrahent));
                        ListaMDGuid.Add("\t\tkhkod=" + DokumentFirmy.indeksKontrahent);
                        ListaMDGuid.Add("\t\tkhnazwa=" + DokumentFirmy.nazwaKontrahent.Replace("\r", " "));
                        ListaMDGuid.Add("\t\tkhnip=" + DokumentFirmy.nipPrefixUE + DokumentFirmy.nip);
                        ListaMDGuid.Add("\t\tkhpesel=" + DokumentFirmy.pesel);
                        ListaMDGuid.Add("\t\tkhregon=" + DokumentFirmy.Regon);
                        ListaMDGuid.Add("\t\tkhmiasto=" + DokumentFirmy.miasto);
                        ListaMDGuid.Add("\t\tkhulica=" + D9);
                        ListaMDGuid.Add("\t\tkhkodpocz=" + DokumentFirmy.kodPocztowy);
                        ListaMDGuid.Add("\t\tkhkrajNazwa=" + DokumentFirmy.kraj);
                        ListaMDGuid.Add("\t}");
                        // Dane odbiorcy takes the document's recipient fields. odid still uses the
                        // counterparty's 65535-minus id.
                        ListaMDGuid.Add("\tDane odbiorcy{");
                        ListaMDGuid.Add("\t\todid=" + (65535 - DokumentFirmy.idKontrahent));
                        // As with the counterparty name, only \r is replaced in the recipient
                        // name.
                        ListaMDGuid.Add("\t\todnazwa=" + DokumentFirmy.odbiorca.Replace("\r", " "));
                        ListaMDGuid.Add("\t\todnip=" + DokumentFirmy.nipOdbiorca);
                        ListaMDGuid.Add("\t\todmiasto=" + DokumentFirmy.miejscowoscOdbiorca);
                        ListaMDGuid.Add("\t\todulica=" + DokumentFirmy.ulicaOdbiorca);
                        ListaMDGuid.Add("\t\todkodpocz=" + DokumentFirmy.kodPocztowyOdbiorca);
                        ListaMDGuid.Add("\t}");
                        // Item lines are looked up by the id of the current row of the document
                        // query.
                        pSQLSPrzedazKont =
                            "select * from dane where nrdok in (" + ZestawRekordowG.wartoscCalkowita("id") + ") ";
                        // The item loop tests czyKoniec before each pass and advances with
                        // nastepnyRekord at the end of the body.
                        IZestawRekordowService ZestawRekordowI = new ZestawRekordowService(pSQLSPrzedazKont);
                        while (!ZestawRekordowI.czyKoniec())
                        {
                            ListaMDGuid.Add("\tPozycja dokumentu{");
                            // Item ids use the same 65535-minus transform, applied to the dane row
                            // id. A row id of 40 is written as 65495.
                            ListaMDGuid.Add("\t\tidtw=" + (65535 - ZestawRekordowI.wartoscCalkowita("id")));
                            ListaMDGuid.Add("\t\tkodTW=" + ZestawRekordowI.wartoscTekstowa("indeks"));
                            ListaMDGuid.Add("\t\topis=" + ZestawRekordowI.wartoscTekstowa("nazwa").Replace("\r", " ").Replace(
                                "\n",
                                " "));
                            // Quantity, unit and VAT rate are written as the text returned by
                            // wartoscTekstowa. They do not get the separator swap applied to
                            // amounts.
                            ListaMDGuid.Add("\t\tilosc=" + ZestawRekordowI.wartoscTekstowa("ilosc"));
                            ListaMDGuid.Add("\t\tjm=" + ZestawRekordowI.wartoscTekstowa("jm"));
                            ListaMDGuid.Add("\t\twartnetto=" + ZestawRekordowI.wartoscDziesietna("netto").ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            // Item VAT is gross minus net, so brutto 123.00 with netto 100.00
                            // gives 23.00.
                            ListaMDGuid.Add("\t\twartvat=" + (ZestawRekordowI.wartoscDziesietna("brutto") - ZestawRekordowI.wartoscDziesietna("netto")).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            ListaMDGuid.Add("\t\twartbrutto=" + ZestawRekordowI.wartoscDziesietna("brutto").ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            ListaMDGuid.Add("\t\twartstvat=" + ZestawRekordowI.wartoscTekstowa("vat"));
                            ListaMDGuid.Add("\t}");
                            ZestawRekordowI.nastepnyRekord();
                        }

                        // This debit entry is written in both modes. With MalaKsiegowosc it is the
                        // only ledger entry and carries net instead of gross.
                        ListaMDGuid.Add("\tZapis{");
                        // WN is the debit side. In the full layout the MA credits that follow are
                        // net and VAT.
                        ListaMDGuid.Add("\t\tstrona =WN");
                        // Currency, rate and foreign amount are added only for a real foreign
                        // rate. Rates of 0 and 1 both count as domestic.
                        if (DokumentFirmy.kurs != decimal.One && DokumentFirmy.kurs != decimal.Zero)
                        {
                            // Inside this branch the rate is known to be neither 0 nor 1.
                            ListaMDGuid.Add("\t\tkurs =" + DokumentFirmy.kurs.ToString().Replace(
                                mDanePodstawowe.Przecinek,
                                "."));
                            ListaMDGuid.Add("\t\twaluta =" + DokumentFirmy.waluta);
                            // The currency amount follows the same net-or-gross choice as kwota
                            // below.
                            ListaMDGuid.Add("\t\twkwota =" +
                                            (mk
                                                ? DokumentFirmy.nettoWaluta.ToString().Replace(mDanePodstawowe.Przecinek,
                                                    ".")
                                                : DokumentFirmy.bruttoWaluta.ToString().Replace(
                                                    mDanePodstawowe.Przecinek, ".")));
                        }

                        // The reduced layout posts net and the full layout posts gross. With netto
                        // 1000.00 and brutto 1230.00, kwota is 1000.00 or 1230.00.
                        ListaMDGuid.Add("\t\tkwota =" + (mk
                            ? DokumentFirmy.netto.ToString().Replace(mDanePodstawowe.Przecinek, ".")
                            : DokumentFirmy.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                        // An empty country, "pl" or "polska" (ignoring case) selects the domestic
                        // account. Anything else selects the foreign account.
                        if (DokumentFirmy.kraj == "" || DokumentFirmy.kraj.ToLower() == "pl" ||
                            DokumentFirmy.kraj.ToLower() == "polska")
                        {
                            // In the reduced layout the account is the fixed number 7, whatever
                            // the country.
                            ListaMDGuid.Add("\t\tkonto =" + (mk
                                ? "7"
                                : mDanePodstawowe.kontoFKKontrahentKrajowyWplata));
                        }
                        else
                        {
                            ListaMDGuid.Add("\t\tkonto =" + (mk
                                ? "7"
                                : mDanePodstawowe.kontoFKKontrahentZagranicznyWplata));
                        }

                        // IdDlaRozliczen numbers the entries within a sales document: 1 for the
                        // debit, 2 for the net credit and 3 for the VAT credit.
                        ListaMDGuid.Add("\t\tIdDlaRozliczen =1");
                        ListaMDGuid.Add("\t\topis = ");
                        ListaMDGuid.Add("\t\tNumerDok =" + DokumentFirmy.nazwa);
                        // Pozycja and ZapisRownolegly are written as 0 in every ledger entry.
                        ListaMDGuid.Add("\t\tPozycja =0");
                        ListaMDGuid.Add("\t\tZapisRownolegly =0");
                        ListaMDGuid.Add("\t}");
                        // The full layout splits the gross debit into a net credit and, if any, a
                        // VAT credit. For example, WN 1230.00 is matched by MA 1000.00 and MA
                        // 230.00.
                        if (!mk)
                        {
                            ListaMDGuid.Add("\tZapis{");
                            ListaMDGuid.Add("\t\tstrona =MA");
                            if (DokumentFirmy.kurs != decimal.One && DokumentFirmy.kurs != decimal.Zero)
                            {
                                // The enclosing condition already excludes a zero rate, so the
                                // stored rate is what gets written here.
                                ListaMDGuid.Add(
                                    "\t\tkurs =" + (DokumentFirmy.kurs == decimal.Zero
                                        ? "1"
                                        : DokumentFirmy.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                                ListaMDGuid.Add("\t\twaluta =" + DokumentFirmy.waluta);
                                // The currency net amount pairs with the domestic net amount
                                // written as kwota below.
                                ListaMDGuid.Add("\t\twkwota =" +
                                                DokumentFirmy.nettoWaluta.ToString().Replace(mDanePodstawowe.Przecinek,
                                                    "."));
                            }

                            ListaMDGuid.Add("\t\tkwota =" + DokumentFirmy.netto.ToString()
                                .Replace(mDanePodstawowe.Przecinek, "."));
                            // The net credit goes to the configured sales account.
                            ListaMDGuid.Add("\t\tkonto =" + mDanePodstawowe.kontoFKSprzedaz);
                            ListaMDGuid.Add("\t\tIdDlaRozliczen =2");
                            ListaMDGuid.Add("\t\topis =");
                            ListaMDGuid.Add("\t\tNumerDok =" + DokumentFirmy.nazwa);
                            ListaMDGuid.Add("\t\tPozycja =0");
                            ListaMDGuid.Add("\t\tZapisRownolegly =0");
                            ListaMDGuid.Add("\t}");
                            // No VAT entry is written for zero VAT. A correction posts to the
                            // correction VAT account instead.
                            if (DokumentFirmy.vat != decimal.Zero)
                            {
                                ListaMDGuid.Add("\tZapis{");
                                ListaMDGuid.Add("\t\tstrona =MA");
                                if (DokumentFirmy.kurs != decimal.One && DokumentFirmy.kurs != decimal.Zero)
                                {
                                    ListaMDGuid.Add("\t\tkurs =" +
                                                    DokumentFirmy.kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                    ListaMDGuid.Add("\t\twaluta =" + DokumentFirmy.waluta);
                                    // vatWaluta supplies the VAT amount in document currency.
                                    ListaMDGuid.Add("\t\twkwota =" +
                                                    DokumentFirmy.vatWaluta.ToString().Replace(mDanePodstawowe.Przecinek,
                                                        "."));
                                }

                                ListaMDGuid.Add("\t\tkwota =" + DokumentFirmy.vat.ToString().Replace(
                                    mDanePodstawowe.Przecinek,
                                    "."));
                                // skorygowany equal to 0 means an ordinary document. Any other
                                // value selects the correction account.
                                if (DokumentFirmy.skorygowany == 0)
                                {
                                    ListaMDGuid.Add("\t\tkonto =" + mDanePodstawowe.kontoFKVatNalezny);
                                }
                                else
                                {
                                    ListaMDGuid.Add("\t\tkonto =" + mDanePodstawowe.kontoFKVatNaleznyKorekta);
                                }

                                ListaMDGuid.Add("\t\tIdDlaRozliczen =3");
                                ListaMDGuid.Add("\t\topis =");
                                ListaMDGuid.Add("\t\tNumerDok =" + DokumentFirmy.nazwa);
                                ListaMDGuid.Add("\t\tPozycja =0");
                                ListaMDGuid.Add("\t\tZapisRownolegly =0");
                                ListaMDGuid.Add("\t}");
                            }
                        }

                        IZestawRekordowService odbcV =
                            new ZestawRekordowService("select * from vat where iddok=" +
                                                      ZestawRekordowG.wartoscCalkowita("id"));
                        // The VAT rows come from cVat, loaded by the document id. The loop runs
                        // until czyPoczatek reports true.
                        VatDok = new cVat();
                        // CzyJest takes the document id as text. pierwszyRekord then positions the
                        // cursor on the first VAT row.
                        VatDok.CzyJest(DokumentFirmy.id.ToString());
                        VatDok.pierwszyRekord();
                        while (!VatDok.czyPoczatek())
                        {
                            // One Rejestr block is written for each VAT row of the document.
                            ListaMDGuid.Add("\tRejestr{");
                            // The rate is normalised by dropping "%" and lowercasing, so "23%"
                            // becomes "23" and "NP" becomes "np".
                            switch (VatDok.vatStawka.Replace("%", "").ToLower())
                            {
                                // The register comes from the normalised rate. Reverse charge and
                                // not-subject rates get fixed registers with Rodzaj 0. Any other
                                // rate depends on the type abbreviation and the correction status
                                // and uses Rodzaj 1.
                                case "oo":
                                    ListaMDGuid.Add("\t\tSkrot =rSOO");
                                    ListaMDGuid.Add("\t\tNazwa =Sprzedaż z odwrotnym obciązeniem");
                                    ListaMDGuid.Add("\t\tRodzaj =0");
                                    break;
                                case "np":
                                    ListaMDGuid.Add("\t\tSkrot =rSNV");
                                    ListaMDGuid.Add("\t\tNazwa =Sprzedaż Nie Podlegająca VAT");
                                    ListaMDGuid.Add("\t\tRodzaj =0");
                                    break;
                                default:
                                    // The OSS type abbreviations take their own registers. A
                                    // correction among them uses kWSTO and any other uses WSTO.
                                    if (D8 == "FVWSS" || D8 == "KFVWOSS")
                                    {
                                        if (DokumentFirmy.skorygowany > 0)
                                        {
                                            ListaMDGuid.Add("\t\tSkrot =kWSTO");
                                            ListaMDGuid.Add("\t\tNazwa =Sprzedaż Korekty VAT OSS");
                                            ListaMDGuid.Add("\t\tRodzaj =1");
                                        }
                                        else
                                        {
                                            ListaMDGuid.Add("\t\tSkrot =WSTO");
                                            ListaMDGuid.Add("\t\tNazwa =Sprzedaż VAT OSS");
                                            ListaMDGuid.Add("\t\tRodzaj =1");
                                        }
                                    }
                                    else if (DokumentFirmy.skorygowany > 0)
                                    {
                                        ListaMDGuid.Add("\t\tSkrot =rSKV");
                                        ListaMDGuid.Add("\t\tNazwa =Sprzedaż Korekty VAT");
                                        ListaMDGuid.Add("\t\tRodzaj =1");
                                    }
                                    else
                                    {
                                        ListaMDGuid.Add("\t\tSkrot =rSPV");
                                        ListaMDGuid.Add("\t\tNazwa =Sprzedaż VAT");
                                        ListaMDGuid.Add("\t\tRodzaj =1");
                                    }

                                    break;
                            }

                            // Every register of the document repeats the same GTU list.
                            ListaMDGuid.Add("\t\tJPK_V7 =" + Znaczniki1);
                            // ABC 1 and metoda_VAT 0 are fixed values.
                            ListaMDGuid.Add("\t\tABC =1");
                            ListaMDGuid.Add("\t\tmetoda_VAT =0");
                            // Register date and period both come from the sale date.
                            ListaMDGuid.Add("\t\tdatarej =" + DokumentFirmy.sprz.ToString("yyyy-MM-dd"));
                            // The period is the month of sale, with the day fixed to 01.
                            ListaMDGuid.Add("\t\tokres =" + DokumentFirmy.sprz.ToString("yyyy-MM-01"));
                            switch (VatDok.vatStawka.Replace("%", "").ToLower())
                            {
                                // Register rate codes: "oo" and "np" are written as -2.00, and
                                // "zw" or "zw." as -1.00. Any other rate is written as the number
                                // stripped of "%".
                                case "oo":
                                case "np":
                                    ListaMDGuid.Add("\t\tstawka =-2.00");
                                    break;
                                case "zw":
                                case "zw.":
                                    ListaMDGuid.Add("\t\tstawka =-1.00");
                                    break;
                                default:
                                    // A rate like "8%" is written as "8". The text is not
                                    // reformatted, so ordinary rates carry no decimals while the
                                    // special codes carry two.
                                    ListaMDGuid.Add("\t\tstawka =" + VatDok.vatStawka.Replace("%", ""));
                                    break;
                            }

                            ListaMDGuid.Add("\t\tbrutto =" + VatDok.brutto.ToString().Replace(mDanePodstawowe.Przecinek,
                                "."));
                            ListaMDGuid.Add("\t\tnetto =" + VatDok.netto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            ListaMDGuid.Add("\t\tvat =" + VatDok.vat.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            // Currency amounts appear only for a foreign rate, by the same 0-and-1
                            // rule as the ledger entries.
                            if (DokumentFirmy.kurs != decimal.One && DokumentFirmy.kurs != decimal.Zero)
                            {
                                ListaMDGuid.Add("\t\tbruttoWaluta =" +
                                                VatDok.brutto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                ListaMDGuid.Add("\t\tnettoWaluta =" +
                                                VatDok.netto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                ListaMDGuid.Add("\t\tvatWaluta =" +
                                                VatDok.vat_waluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            }

                            // Advance documents (czyZaliczka equal to 1) get no VAT position
                            // inside the register.
                            if (DokumentFirmy.czyZaliczka != 1)
                            {
                                // Pozycja VAT is nested inside Rejestr and closed before Rejestr's
                                // own closing brace.
                                ListaMDGuid.Add("\t\tPozycja VAT{");
                                switch (VatDok.vatStawka.Replace("%", "").ToLower())
                                {
                                    // In the VAT position "oo" and "zw" map to -2.00 and "np" to
                                    // -1.00. This mapping differs from the register rate codes
                                    // above.
                                    case "oo":
                                    case "zw":
                                    case "zw.":
                                        // In every case Stawka and Stawka_pl receive the same
                                        // value.
                                        ListaMDGuid.Add("\t\t\tStawka =-2.00");
                                        ListaMDGuid.Add("\t\t\tStawka_pl =-2.00");
                                        break;
                                    case "np":
                                        ListaMDGuid.Add("\t\t\tStawka =-1.00");
                                        ListaMDGuid.Add("\t\t\tStawka_pl =-1.00");
                                        break;
                                    default:
                                        ListaMDGuid.Add("\t\t\tStawka =" + VatDok.vatStawka.Replace("%", ""));
                                        ListaMDGuid.Add("\t\t\tStawka_pl =" + VatDok.vatStawka.Replace("%", ""));
                                        break;
                                }

                                // Wartosc is the net amount of the VAT row.
                                ListaMDGuid.Add("\t\t\tOpis =");
                                ListaMDGuid.Add("\t\t\tWartosc =" + VatDok.netto.ToString()
                                    .Replace(mDanePodstawowe.Przecinek, "."));
                                // Reverse charge is flagged only for "oo". "zw" points at the
                                // non-taxable register, and every other rate follows the same
                                // register choice as the Rejestr block.
                                switch (VatDok.vatStawka.Replace("%", "").ToLower())
                                {
                                    case "oo":
                                        ListaMDGuid.Add("\t\t\trejestrVat =rSOO");
                                        ListaMDGuid.Add("\t\t\todwrotneObc =1");
                                        break;
                                    case "zw":
                                    case "zw.":
                                        ListaMDGuid.Add("\t\t\trejestrVat =rSNV");
                                        ListaMDGuid.Add("\t\t\todwrotneObc =0");
                                        break;
                                    default:
                                        if (D8 == "FVWSS" || D8 == "KFVWOSS")
                                        {
                                            if (DokumentFirmy.skorygowany > 0)
                                            {
                                                ListaMDGuid.Add("\t\t\trejestrVat =kWSTO");
                                            }
                                            else
                                            {
                                                ListaMDGuid.Add("\t\t\trejestrVat =WSTO");
                                            }
                                        }
                                        else if (DokumentFirmy.skorygowany > 0)
                                        {
                                            ListaMDGuid.Add("\t\t\trejestrVat =rSKV");
                                        }
                                        else
                                        {
                                            ListaMDGuid.Add("\t\t\trejestrVat =rSPV");
                                        }

                                        ListaMDGuid.Add("\t\t\todwrotneObc =0");
                                        break;
                                }

                                // The EU flag depends only on the WDT and KWDT type abbreviations.
                                if (D8 == "WDT" || D8 == "KWDT")
                                {
                                    ListaMDGuid.Add("\t\t\tUE =1");
                                }
                                else
                                {
                                    ListaMDGuid.Add("\t\t\tUE =0");
                                }

                                ListaMDGuid.Add("\t\t}");
                            }

                            ListaMDGuid.Add("\t}");
                            VatDok.nastepnyRekord();
                        }

                        // The transaction and settlement blocks exist only in the full layout. The
                        // reduced layout ends the document after the VAT registers.
                        if (!mk)
                        {
                            // An unpaid document gets an open transaction with its due date. A
                            // negative gross gives settlement id 1, and a zero or positive gross
                            // gives -1.
                            if (DokumentFirmy.zaplacono == decimal.Zero)
                            {
                                ListaMDGuid.Add("\tTransakcja{");
                                ListaMDGuid.Add("\t\tIdDlaRozliczen =" + (DokumentFirmy.brutto < decimal.Zero ? "1" : "-1"));
                                // termin is written here even when bezTerminu left out plattermin
                                // above.
                                ListaMDGuid.Add("\t\ttermin =" + DokumentFirmy.termin.ToString("yyyy-MM-dd"));
                                ListaMDGuid.Add("\t}");
                            }

                            // A partly paid document also reports its remainder. For example,
                            // brutto 1230.00 with zaplacono 1000.00 writes kwota=230.00.
                            if (DokumentFirmy.zaplacono != decimal.Zero &&
                                DokumentFirmy.zaplacono != DokumentFirmy.brutto)
                            {
                                ListaMDGuid.Add("\tRozliczenie{");
                                // The sign rule looks at gross, so a document with a negative
                                // gross gets 1.
                                ListaMDGuid.Add("\t\tIdDlaRozliczen =" + (DokumentFirmy.brutto < decimal.Zero ? "1" : "-1"));
                                // dSymbol is the fixed word transakcja rather than a document
                                // number.
                                ListaMDGuid.Add("\t\tdSymbol =transakcja");
                                ListaMDGuid.Add("\t\tkwota=" + (DokumentFirmy.brutto - DokumentFirmy.zaplacono).ToString()
                                    .Replace(mDanePodstawowe.Przecinek, "."));
                                ListaMDGuid.Add("\t}");
                            }

                            if (DokumentFirmy.zaplacono != decimal.Zero)
                            {
                                // kosztyfk was rebuilt for this document under the same zaplacono
                                // condition. It is added as one element ending in a newline, so
                                // WriteLine leaves an empty line after it. When the finanse query
                                // yields nothing, only that empty line appears.
                                ListaMDGuid.Add(kosztyfk);
                            }
                        }

                        // Closes the sales Dokument block.
                        ListaMDGuid.Add("}");
                        // Moves to the next sales row. Nothing else from the current row is read
                        // after this call.
                        ZestawRekordowG.nastepnyRekord();
                    }

                    // Purchases follow sales in the same file and reuse the sales query object and
                    // the document instance.
                    if (Zakupowe)
                    {
                        // A new cursor replaces the sales one, which the finished sales loop no
                        // longer uses.
                        ZestawRekordowG = new ZestawRekordowService(pSQLZakup);
                        ZestawRekordowG.pierwszyRekord();
                        while (!ZestawRekordowG.czyKoniec())
                        {
                            fProgresBar1.Step();
                            DokumentFirmy.CzyJestDokumentPoId(ZestawRekordowG.wartoscCalkowita("id"));
                            var typdok = new cTypDok(DokumentFirmy.typ);
                            // As in sales, D8 starts as FS and is overwritten by the type
                            // abbreviation before any use.
                            string D8 = "FS";
                            ListaMDGuid.Add("Kontrahent{");
                            ListaMDGuid.Add("\tid=" + (65535 - DokumentFirmy.idKontrahent));
                            ListaMDGuid.Add("\tkod=" + DokumentFirmy.indeksKontrahent);
                            ListaMDGuid.Add("\tnazwa=" + DokumentFirmy.nazwaKontrahent.Replace("\r", " "));
                            ListaMDGuid.Add("\tnip=" + DokumentFirmy.nipPrefixUE + DokumentFirmy.nip);
                            ListaMDGuid.Add("\tpesel=" + DokumentFirmy.pesel);
                            ListaMDGuid.Add("\tregon=" + DokumentFirmy.Regon);
                            ListaMDGuid.Add("\tmiejscowosc=" + DokumentFirmy.miasto);
                            string D9;
                            if (!mDanePodstawowe.AutomatycznieUL)
                            {
                                D9 = DokumentFirmy.ulicaPelna;
                            }
                            else
                            {
                                // Same street prefix rule as in the sales section.
                                if (DokumentFirmy.ulicaPelna.Length > 2)
                                {
                                    switch (DokumentFirmy.ulicaPelna.Substring(0, 3).ToLower())
                                    {
                                        case "ul.":
                                            D9 = DokumentFirmy.ulicaPelna;
                                            break;
                                        case "os.":
                                            D9 = DokumentFirmy.ulicaPelna;
                                            break;
                                        case "pl.":
                                            D9 = DokumentFirmy.ulicaPelna;
                                            break;
                                        case "al.":
                                            D9 = DokumentFirmy.ulicaPelna;
                                            break;
                                        default:
                                            D9 = "ul. " + DokumentFirmy.ulicaPelna;
                                            break;
                                    }
                                }
                                else
                                {
                                    D9 = DokumentFirmy.ulicaPelna;
                                }
                            }

                            ListaMDGuid.Add("\tulica=" + D9);
                            ListaMDGuid.Add("\tkodpocz=" + DokumentFirmy.kodPocztowy);
                            // Same natural-person rule as for sales: the flag, or an exact "Klient
                            // detaliczny" name.
                            ListaMDGuid.Add("\tosfiz=" +
                                            (DokumentFirmy.osobaFizyczna ||
                                             DokumentFirmy.nazwaKontrahent == "Klient detaliczny"
                                                ? "1"
                                                : "0"));
                            ListaMDGuid.Add("\tstatusUE=" + (DokumentFirmy.nipPrefixUE != "" &&
                                                             DokumentFirmy.nipPrefixUE != "PL"
                                ? "1"
                                : "0"));
                            ListaMDGuid.Add("\tkrajNazwa=" + DokumentFirmy.kraj);
                            ListaMDGuid.Add("}");
                            ListaMDGuid.Add("Dokument{");
                            ListaMDGuid.Add("\t");
                            // Purchase documents are marked with the fixed kind zakupu.
                            ListaMDGuid.Add("\trodzaj_dok=" + ("zakupu"));
                            D8 = typdok.Skrot;
                            ListaMDGuid.Add("\tsymbol FK=" + D8);
                            ListaMDGuid.Add("\tobsluguj jak=" + D8);
                            ListaMDGuid.Add("\ttyp_dk=" + D8);
                            ListaMDGuid.Add("\tseria=" + D8);
                            // Purchase amounts are written with inverted sign. For example, brutto
                            // 1230.00 with nothing paid gives dozaplaty=-1230.00.
                            ListaMDGuid.Add("\tdozaplaty=" +
                                            (-(DokumentFirmy.brutto - DokumentFirmy.zaplacono)).ToString().Replace(
                                                mDanePodstawowe.Przecinek,
                                                "."));
                            if (DokumentFirmy.kurs != decimal.Zero)
                            {
                                // The negated remainder is divided by the rate, so a remainder of
                                // -1230.00 at rate 4.00 gives -307.5.
                                ListaMDGuid.Add("\twdozaplaty=" +
                                                (-(DokumentFirmy.brutto - DokumentFirmy.zaplacono) / DokumentFirmy.kurs).ToString().Replace(
                                                    mDanePodstawowe.Przecinek,
                                                    "."));
                            }
                            else
                            {
                                ListaMDGuid.Add("\twdozaplaty=" +
                                                (DokumentFirmy.brutto - DokumentFirmy.zaplacono).ToString().Replace(
                                                    mDanePodstawowe.Przecinek,
                                                    "."));
                            }

                            ListaMDGuid.Add("\tRozrachunek{");
                            // The Rozrachunek amounts keep the stored sign, unlike dozaplaty
                            // above.
                            ListaMDGuid.Add("\t\tkwota=" +
                                            DokumentFirmy.brutto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            ListaMDGuid.Add("\t\twkwota=" +
                                            (DokumentFirmy.kurs == decimal.Zero
                                                ? DokumentFirmy.brutto.ToString().Replace(mDanePodstawowe.Przecinek,
                                                    ".")
                                                : DokumentFirmy.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek,
                                                    ".")));
                            ListaMDGuid.Add("\t\twaluta=" + DokumentFirmy.waluta);
                            ListaMDGuid.Add("\t\tkurs=" + (DokumentFirmy.kurs == decimal.Zero
                                ? "1"
                                : DokumentFirmy.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                            ListaMDGuid.Add("\t}");
                            if (DokumentFirmy.zaplacono != decimal.Zero)
                            {
                                kosztyfk = "";
                                // Same settlement query as for sales. It refills kosztyfk for this
                                // purchase document when something is paid.
                                IZestawRekordowService odbczap = new ZestawRekordowService(
                                    "select  finanse.id, finanse.nazwa as numer,  nazwa_dok, poz_rozliczono, data, opis   from " +
                                    "((finanse_poz)" +
                                    "  inner join finanse" +
                                    " on finanse.id=finanse_poz.poz_f_id)" +
                                    "  where dok_id=" + DokumentFirmy.id + "  or koszt_id=" + DokumentFirmy.id +
                                    "  order by poz_f_id desc ");

                                if (!odbczap.czyPoczatek())
                                {
                                    do
                                    {
                                        kosztyfk += "\tRozliczenie{";
                                        kosztyfk += "\n\t\tIdDlaRozliczen =" +
                                                    (odbczap.wartoscDziesietna("poz_rozliczono") < decimal.Zero ? "1" : "-1");
                                        kosztyfk += "\n\t\tdSymbol =" + odbczap.wartoscTekstowa("numer");
                                        kosztyfk += "\n\t\tkwota=" +
                                                    odbczap.wartoscDziesietna("poz_rozliczono").ToString()
                                                        .Replace(mDanePodstawowe.Przecinek, ".");
                                        kosztyfk += "\n\t}\n";
                                        odbczap.nastepnyRekord();
                                    } while (!odbczap.czyKoniec());
                                }
                            }

                            // As in sales, the kind name uses a non-breaking space.
                            ListaMDGuid.Add("\tNazwaRodzaju =Dokumenty\u00A0zakupu");
                            // The ledger name puts the supplier's number first and the own number
                            // in brackets, for example "FV/7 [FZ/3]".
                            ListaMDGuid.Add("\tFK nazwa =" + DokumentFirmy.nrDokDostawcy + " [" + DokumentFirmy.nazwa + "]");
                            // kod is the own document number, so for purchases it differs from FK
                            // nazwa.
                            ListaMDGuid.Add("\tkod =" + DokumentFirmy.nazwa);
                            ListaMDGuid.Add("\tkod_obcy =" + DokumentFirmy.nrDokDostawcy);
                            ListaMDGuid.Add("\tnazwa =" + typdok.nazwa);
                            ListaMDGuid.Add("\tdata =" + DokumentFirmy.wyst.ToString("yyyy-MM-dd"));
                            ListaMDGuid.Add("\tdatasp =" + DokumentFirmy.sprz.ToString("yyyy-MM-dd"));
                            // Purchase payment and registration dates both use the receipt date,
                            // while sales use the sale date.
                            ListaMDGuid.Add("\tdatawpl =" +
                                            DokumentFirmy.dataOtrzymania.ToString("yyyy-MM-dd"));
                            ListaMDGuid.Add("\tdatarej =" +
                                            DokumentFirmy.dataOtrzymania.ToString("yyyy-MM-dd"));
                            // khid uses the same 65535-minus id as the Kontrahent block above.
                            ListaMDGuid.Add("\tkhid=" + (65535 - DokumentFirmy.idKontrahent));
                            ListaMDGuid.Add("\tkhkod=" + DokumentFirmy.indeksKontrahent);
                            ListaMDGuid.Add("\tkhnazwa=" + DokumentFirmy.nazwaKontrahent.Replace("\r", " "));
                            ListaMDGuid.Add("\tkhnip=" + DokumentFirmy.nipPrefixUE + DokumentFirmy.nip);
                            ListaMDGuid.Add("\tkhpesel=" + DokumentFirmy.pesel);
                            ListaMDGuid.Add("\tkhregon=" + DokumentFirmy.Regon);
                            ListaMDGuid.Add("\tkhmiejscowosc=" + DokumentFirmy.miasto);
                            ListaMDGuid.Add("\tkhulica=" + D9);
                            ListaMDGuid.Add("\tkhkodpocz=" + DokumentFirmy.kodPocztowy);
                            ListaMDGuid.Add("\tkhkrajNazwa=" + DokumentFirmy.kraj);
                            ListaMDGuid.Add("\twplaty=" + DokumentFirmy.zaplacono.ToString().Replace(
                                mDanePodstawowe.Przecinek,
                                "."));
                            if (DokumentFirmy.bezTerminu == 0)
                            {
                                ListaMDGuid.Add("\tplattermin=" + DokumentFirmy.termin.ToString("yyyy-MM-dd"));
                            }

                            // Same cash-or-bank rule as for sales.
                            ListaMDGuid.Add("\trejestr_platnosci=" + (DokumentFirmy.platnosc.ToLower() == "gotówka" ? "KASA" : "BANK"));
                            ListaMDGuid.Add("\tforma_platnosci=" + DokumentFirmy.platnosc);
                            // Net, VAT, currency amounts and income value are negated for
                            // purchases, mirroring the due amount.
                            ListaMDGuid.Add("\tnetto=" + (-DokumentFirmy.netto).ToString().Replace(
                                mDanePodstawowe.Przecinek,
                                "."));
                            ListaMDGuid.Add("\tvat=" + (-DokumentFirmy.vat).ToString().Replace(
                                mDanePodstawowe.Przecinek,
                                "."));
                            ListaMDGuid.Add("\tnaliczenie_VAT=");
                            ListaMDGuid.Add("\tmetoda_VAT=");
                            ListaMDGuid.Add("\tod_brutto=" + DokumentFirmy.nettoCzyBrutto);
                            // The rate itself is written with its stored sign, not negated.
                            ListaMDGuid.Add("\tkurs=" + DokumentFirmy.kurs.ToString().Replace(
                                mDanePodstawowe.Przecinek,
                                "."));
                            ListaMDGuid.Add("\twaluta=" + DokumentFirmy.waluta);
                            ListaMDGuid.Add("\twalnetto=" + (-DokumentFirmy.nettoWaluta).ToString().Replace(
                                mDanePodstawowe.Przecinek,
                                "."));
                            ListaMDGuid.Add("\twalbrutto=" + (-DokumentFirmy.bruttoWaluta).ToString().Replace(
                                mDanePodstawowe.Przecinek,
                                "."));
                            ListaMDGuid.Add("\twartprzychod=" + (-DokumentFirmy.netto).ToString().Replace(
                                mDanePodstawowe.Przecinek,
                                "."));
                            ListaMDGuid.Add("\tkursdoch=" + (DokumentFirmy.kurs == decimal.Zero
                                ? "1"
                                : DokumentFirmy.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                            // Correction references are built exactly as in the sales section,
                            // from the first document of the chain.
                            if (DokumentFirmy.skorygowany > 0)
                            {
                                var OdbiorcaDokD = new cDok();
                                OdbiorcaDokD.CzyJestDokumentPoId(DokumentFirmy.PierwszyDokKorygowany(DokumentFirmy
                                    .skorygowany));
                                ListaMDGuid.Add("\tNazwaKor=" + OdbiorcaDokD.nazwa);
                                ListaMDGuid.Add("\tDataKor=" + OdbiorcaDokD.wyst.ToString("yyyy-MM-dd"));
                                ListaMDGuid.Add("\tDokument korygowany{");
                                ListaMDGuid.Add("\t\ttyp =0");
                                ListaMDGuid.Add("\t\tkod =" + OdbiorcaDokD.nazwa);
                                ListaMDGuid.Add("\t}");
                                ListaMDGuid.Add("\tDokument nadrzędny{");
                                ListaMDGuid.Add("\t\ttyp =0");
                                ListaMDGuid.Add("\t\tkod =" + OdbiorcaDokD.nazwa);
                                ListaMDGuid.Add("\t}");
                            }
                            else
                            {
                                ListaMDGuid.Add("\tNazwaKor=" + D8);
                            }


                            ListaMDGuid.Add("\topis=" + DokumentFirmy.opis.Replace("\r", " ").Replace("\n", " "));
                            ListaMDGuid.Add("\tMPP =" + (DokumentFirmy.podzielonaPlatnosc ? "1" : "0"));
                            ListaMDGuid.Add("\tmppFlags =" + (DokumentFirmy.podzielonaPlatnosc ? "1" : "0"));
                            // JPK markers are decoded and joined in the same fixed order as for
                            // sales.
                            string[] oznjpk = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(DokumentFirmy.oznaczenieJpkVAT);
                            string Znaczniki = "";
                            string Znaczniki1 = "";
                            if (oznjpk[mDanePodstawowe.jpk_SW] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("SW");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_EE] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("EE");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_TP] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("TP");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_TT_WNT] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("TT_WNT");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_TT_D] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("TT_D");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_MR_T] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("MR_T");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_MR_UZ] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("MR_UZ");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_I_42] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("I_42");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_I_63] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("I_63");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_B_SPV] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("B_SPV");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_B_SPV_DOSTAWA] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("B_SPV_DOSTAWA");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_B_MPV_PROWIZJA] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("B_MPV_PROWIZJA");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_MPP] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("MPP");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_WSTO_EE] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("WSTO_EE");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_IED] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("IED");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_IMP] == "1")
                            {
                                Znaczniki = Znaczniki + (Znaczniki != "" ? "," : "") + ("IMP");
                            }

                            // GTU markers are collected the same way and later written on each
                            // purchase register.
                            if (oznjpk[mDanePodstawowe.jpk_GTU_01] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_01");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_02] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_02");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_03] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_03");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_04] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_04");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_05] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_05");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_06] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_06");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_07] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_07");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_08] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_08");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_09] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_09");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_10] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_10");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_11] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_11");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_12] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_12");
                            }

                            if (oznjpk[mDanePodstawowe.jpk_GTU_13] == "1")
                            {
                                Znaczniki1 = Znaczniki1 + (Znaczniki1 != "" ? "," : "") + ("GTU_13");
                            }

                            ListaMDGuid.Add("\tJPK_V7 =" + Znaczniki);
                            // For purchases the counterparty is written under Dane sprzedawcy.
                            ListaMDGuid.Add("\tDane sprzedawcy{");
                            ListaMDGuid.Add("\t\tkhid=" + (65535 - DokumentFirmy.idKontrahent));
                            ListaMDGuid.Add("\t\tkhkod=" + DokumentFirmy.indeksKontrahent);
                            ListaMDGuid.Add("\t\tkhnazwa=" + DokumentFirmy.nazwaKontrahent.Replace("\r", " "));
                            ListaMDGuid.Add("\t\tkhnip=" + DokumentFirmy.nipPrefixUE + DokumentFirmy.nip);
                            ListaMDGuid.Add("\t\tkhpesel=" + DokumentFirmy.pesel);
                            ListaMDGuid.Add("\t\tkhregon=" + DokumentFirmy.Regon);
                            ListaMDGuid.Add("\t\tkhmiasto=" + DokumentFirmy.miasto);
                            ListaMDGuid.Add("\t\tkhulica=" + D9);
                            ListaMDGuid.Add("\t\tkhkodpocz=" + DokumentFirmy.kodPocztowy);
                            ListaMDGuid.Add("\t\tkhkrajNazwa=" + DokumentFirmy.kraj);
                            ListaMDGuid.Add("\t}");
                            // Dane dostawcy takes the document's recipient fields, the same source
                            // as Dane odbiorcy in sales.
                            ListaMDGuid.Add("\tDane dostawcy{");
                            ListaMDGuid.Add("\t\todid=" + (65535 - DokumentFirmy.idKontrahent));
                            ListaMDGuid.Add("\t\todnazwa=" + DokumentFirmy.odbiorca.Replace("\r", " "));
                            ListaMDGuid.Add("\t\todnip=" + DokumentFirmy.nipOdbiorca);
                            ListaMDGuid.Add("\t\todmiasto=" + DokumentFirmy.miejscowoscOdbiorca);
                            ListaMDGuid.Add("\t\todulica=" + DokumentFirmy.ulicaOdbiorca);
                            ListaMDGuid.Add("\t\todkodpocz=" + DokumentFirmy.kodPocztowyOdbiorca);
                            ListaMDGuid.Add("\t}");
                            // In the full layout purchases open with a net debit on the purchase
                            // settlement account.
                            if (!mk)
                            {
                                ListaMDGuid.Add("\tZapis{");
                                ListaMDGuid.Add("\t\tstrona =WN");
                                if (DokumentFirmy.kurs != decimal.One && DokumentFirmy.kurs != decimal.Zero)
                                {
                                    ListaMDGuid.Add(
                                        "\t\tkurs =" + (DokumentFirmy.kurs == decimal.Zero
                                            ? "1"
                                            : DokumentFirmy.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                                    ListaMDGuid.Add("\t\twaluta =" + DokumentFirmy.waluta);
                                    ListaMDGuid.Add("\t\twkwota =" +
                                                    DokumentFirmy.nettoWaluta.ToString().Replace(
                                                        mDanePodstawowe.Przecinek,
                                                        "."));
                                }

                                // This debit carries the positive net amount.
                                ListaMDGuid.Add(
                                    "\t\tkwota =" + DokumentFirmy.netto.ToString().Replace(mDanePodstawowe.Przecinek,
                                        "."));
                                ListaMDGuid.Add("\t\tkonto =" + mDanePodstawowe.kontoFKRozliczenieZakupu);
                                // In purchases this net debit takes 1, the counterparty entry 2
                                // and the VAT debit 3.
                                ListaMDGuid.Add("\t\tIdDlaRozliczen =1");
                                ListaMDGuid.Add("\t\topis =");
                                ListaMDGuid.Add("\t\tNumerDok =" + DokumentFirmy.nazwa);
                                ListaMDGuid.Add("\t\tPozycja =0");
                                ListaMDGuid.Add("\t\tZapisRownolegly =0");
                                ListaMDGuid.Add("\t}");
                            }

                            // The counterparty entry is written in both layouts. It carries a
                            // negated amount on the WN side.
                            ListaMDGuid.Add("\tZapis{");
                            ListaMDGuid.Add("\t\tstrona =WN");
                            if (DokumentFirmy.kurs != decimal.One && DokumentFirmy.kurs != decimal.Zero)
                            {
                                ListaMDGuid.Add("\t\tkurs =" +
                                                DokumentFirmy.kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                ListaMDGuid.Add("\t\twaluta =" + DokumentFirmy.waluta);
                                ListaMDGuid.Add("\t\twkwota =" +
                                                (mk
                                                    ? (-DokumentFirmy.nettoWaluta).ToString().Replace(mDanePodstawowe.Przecinek,
                                                        ".")
                                                    : (-DokumentFirmy.bruttoWaluta).ToString().Replace(
                                                        mDanePodstawowe.Przecinek, ".")));
                            }

                            // The full layout writes -brutto, for example -1230.00, and the
                            // reduced layout writes -netto. With the 1000.00 net and 230.00 VAT
                            // debits, the three full-layout amounts sum to zero.
                            ListaMDGuid.Add("\t\tkwota =" + (mk
                                ? (-DokumentFirmy.netto).ToString().Replace(mDanePodstawowe.Przecinek, ".")
                                : (-DokumentFirmy.brutto).ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                            // Same domestic-country test as for sales, here choosing the payout
                            // accounts.
                            if (DokumentFirmy.kraj == "" || DokumentFirmy.kraj.ToLower() == "pl" ||
                                DokumentFirmy.kraj.ToLower() == "polska")
                            {
                                // In the reduced layout the counterparty account is the fixed
                                // number 10, whatever the country.
                                ListaMDGuid.Add("\t\tkonto =" + (mk
                                    ? "10"
                                    : mDanePodstawowe.kontoFKKontrahentKrajowyWyplata));
                            }
                            else
                            {
                                ListaMDGuid.Add("\t\tkonto =" + (mk
                                    ? "10"
                                    : mDanePodstawowe.kontoFKKontrahentZagranicznyWyplata));
                            }

                            ListaMDGuid.Add("\t\tIdDlaRozliczen =2");
                            ListaMDGuid.Add("\t\topis = ");
                            ListaMDGuid.Add("\t\tNumerDok =" + DokumentFirmy.nazwa);
                            ListaMDGuid.Add("\t\tPozycja =0");
                            ListaMDGuid.Add("\t\tZapisRownolegly =0");
                            ListaMDGuid.Add("\t}");
                            // The input VAT entry exists only in the full layout and only for
                            // non-zero VAT. A correction posts to the correction account.
                            if (!mk && DokumentFirmy.vat != decimal.Zero)
                            {
                                // The VAT debit carries the positive VAT amount.
                                ListaMDGuid.Add("\tZapis{");
                                ListaMDGuid.Add("\t\tstrona =WN");
                                if (DokumentFirmy.kurs != decimal.One && DokumentFirmy.kurs != decimal.Zero)
                                {
                                    ListaMDGuid.Add("\t\tkurs =" +
                                                    DokumentFirmy.kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                    ListaMDGuid.Add("\t\twaluta =" + DokumentFirmy.waluta);
                                    ListaMDGuid.Add("\t\twkwota =" +
                                                    DokumentFirmy.vatWaluta.ToString().Replace(mDanePodstawowe.Przecinek,
                                                        "."));
                                }

                                ListaMDGuid.Add("\t\tkwota =" + DokumentFirmy.vat.ToString().Replace(
                                    mDanePodstawowe.Przecinek,
                                    "."));
                                // skorygowany equal to 0 selects the ordinary input VAT account.
                                // Any other value selects the correction account.
                                if (DokumentFirmy.skorygowany == 0)
                                {
                                    ListaMDGuid.Add("\t\tkonto =" + mDanePodstawowe.kontoFKVatNaliczony);
                                }
                                else
                                {
                                    ListaMDGuid.Add("\t\tkonto =" + mDanePodstawowe.kontoFKVatNaliczonyKorekta);
                                }

                                ListaMDGuid.Add("\t\tIdDlaRozliczen =3");
                                ListaMDGuid.Add("\t\topis =");
                                ListaMDGuid.Add("\t\tNumerDok =" + DokumentFirmy.nazwa);
                                ListaMDGuid.Add("\t\tPozycja =0");
                                ListaMDGuid.Add("\t\tZapisRownolegly =0");
                                ListaMDGuid.Add("\t}");
                            }

                            IZestawRekordowService odbcV =
                                new ZestawRekordowService("select * from vat where iddok=" +
                                                          ZestawRekordowG.wartoscCalkowita("id"));
                            // The cVat cursor is loaded by document id and walked twice below:
                            // first to count and scan rows, then, if needed, to emit them.
                            VatDok = new cVat();
                            VatDok.CzyJest(DokumentFirmy.id.ToString());
                            VatDok.pierwszyRekord();
                            // l counts the VAT rows. m ends up holding the index of the last row
                            // whose rate is exactly "NP" or "np". If that row is the first one
                            // (index 0), m stays 0, so the half-VAT check below still runs. With
                            // rows 23%, NP, 8%, m becomes 1.
                            int l = 0, m = 0;
                            while (!VatDok.czyPoczatek())
                            {
                                // The NP check is exact and case-sensitive. "Np" or "NP%" does not
                                // count.
                                if (VatDok.vatStawka == "NP" || VatDok.vatStawka == "np")
                                {
                                    m = l;
                                }

                                VatDok.nastepnyRekord();
                                // l is incremented after the check, so during the check it equals
                                // the row index and after the loop it equals the row count.
                                l++;
                            }

                            // With no NP row found, a single document line with polowavat=true is
                            // enough to set m to the number of VAT rows. With three rows, m
                            // becomes 3. With no VAT rows at all, l is 0, so m stays 0 and the
                            // plain register branch runs.
                            if (m == 0)
                            {
                                // This query only asks whether any item line of the document has
                                // polowavat set. Grouping folds all matches into at most one row.
                                pSQLSPrzedazKont =
                                    "select polowavat from dane where nrdok in (" + DokumentFirmy.id +
                                    ") and  polowavat=true group by polowavat";
                                IZestawRekordowService ZestawRekordowI = new ZestawRekordowService(pSQLSPrzedazKont);
                                // The break limits the body to one pass. Entering it sets m to l,
                                // the VAT row count, and then increments l.
                                while (!ZestawRekordowI.czyKoniec())
                                {
                                    m = l;
                                    l++;
                                    break;
                                }
                            }

                            // A positive m replaces the stored VAT rows with the breakdown
                            // recomputed by PrzeliczVatKoszty. Otherwise, or when no half-VAT
                            // line is found, the rows from the vat table are emitted as they are.
                            bool zapisanoRejestr = false;
                            // m is positive either because an NP row sits at index 1 or later, or
                            // because the half-VAT check above found a line.
                            if (m > 0)
                            {
                                // This query uses = with no grouping, so it can return one row per
                                // matching item line. The break at the end of the loop body still
                                // limits the work to one pass.
                                pSQLSPrzedazKont =
                                    "select polowavat from dane where nrdok = (" + DokumentFirmy.id +
                                    ") and  polowavat=true ";
                                IZestawRekordowService ZestawRekordowI = new ZestawRekordowService(pSQLSPrzedazKont);
                                while (!ZestawRekordowI.czyKoniec())
                                {
                                    // The flag is set before the slots are read, so the stored-row
                                    // fallback is skipped even when no slot below has a rate.
                                    zapisanoRejestr = true;
                                    var vat = new cZapiszVat();
                                    // T is indexed by role. T[0] supplies the values written as
                                    // netto, T[1] those written as vat, and T[3] the rate texts.
                                    var T = vat.PrzeliczVatKoszty(DokumentFirmy.id);
                                    // Each working array has 11 slots, matching the copy length
                                    // below.
                                    var t_netto = new decimal[11];
                                    var t_vat = new decimal[11];
                                    var t_stawka = new string[11];
                                    var t_waluta = new decimal[11];
                                    // Each copy takes exactly 11 elements. A row of T shorter than
                                    // 11 makes Array.Copy throw, and the catch below ends the
                                    // whole export.
                                    Array.Copy(T[0], t_netto, 11);
                                    Array.Copy(T[1], t_vat, 11);
                                    Array.Copy(T[3], t_stawka, 11);
                                    Array.Copy(T[4], t_waluta, 11);
                                    // Only slots 1 to 8 are read; slots 0, 9 and 10 are never
                                    // emitted. A slot with an empty or null rate is skipped.
                                    for (int i1 = 1; i1 <= 8; i1++)
                                    {
                                        if (!string.IsNullOrEmpty(t_stawka[i1]))
                                        {
                                            ListaMDGuid.Add("\tRejestr{");
                                            // The register choice matches the stored-row branch
                                            // below: rZOO or rZNV with 2002, otherwise rZKV or
                                            // rZPV with 2000.
                                            switch (t_stawka[i1].Replace("%", "").ToLower())
                                            {
                                                case "oo":
                                                    ListaMDGuid.Add("\t\tSkrot =rZOO");
                                                    ListaMDGuid.Add("\t\tNazwa =Zakup z odwrotnym obciązeniem");
                                                    ListaMDGuid.Add("\t\tRodzaj =2002");
                                                    break;
                                                case "np":
                                                    ListaMDGuid.Add("\t\tSkrot =rZNV");
                                                    ListaMDGuid.Add("\t\tNazwa =Zakup Nie Podlegająca VAT");
                                                    ListaMDGuid.Add("\t\tRodzaj =2002");
                                                    break;
                                                default:
                                                    // A purchase correction uses the rZKV register and
                                                    // any other taxable rate uses rZPV. Both are written
                                                    // with kind 2000, while "oo" and "np" use 2002.
                                                    if (DokumentFirmy.skorygowany > 0)
                                                    {
                                                        ListaMDGuid.Add("\t\tSkrot =rZKV");
                                                        ListaMDGuid.Add("\t\tNazwa =Zakup Korekty VAT");
                                                        ListaMDGuid.Add("\t\tRodzaj =2000");
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        ListaMDGuid.Add("\t\tSkrot =rZPV");
                                                        ListaMDGuid.Add("\t\tNazwa =Zakup VAT");
                                                        ListaMDGuid.Add("\t\tRodzaj =2000");
                                                    }

                                                    break;
                                            }

                                            // Purchase registers are marked as input VAT and carry
                                            // the same GTU marker list as the document.
                                            ListaMDGuid.Add("\t\tJPK_V7 =" + Znaczniki1);
                                            // Naliczony 1 appears only on purchase registers.
                                            // Sales registers do not write this key.
                                            ListaMDGuid.Add("\t\tNaliczony =1");
                                            ListaMDGuid.Add("\t\tABC =1");
                                            ListaMDGuid.Add("\t\tmetoda_VAT =0");
                                            ListaMDGuid.Add("\t\tdatarej =" +
                                                            DokumentFirmy.sprz.ToString("yyyy-MM-dd"));
                                            // The period is the month of sale with the day fixed
                                            // to 01, as for sales.
                                            ListaMDGuid.Add("\t\tokres =" + DokumentFirmy.sprz.ToString("yyyy-MM-01"));
                                            switch (t_stawka[i1].Replace("%", "").ToLower())
                                            {
                                                case "oo":
                                                case "np":
                                                    ListaMDGuid.Add("\t\tstawka =-2.00");
                                                    break;
                                                case "zw":
                                                case "zw.":
                                                    ListaMDGuid.Add("\t\tstawka =-1.00");
                                                    break;
                                                default:
                                                    ListaMDGuid.Add("\t\tstawka =" + t_stawka[i1].Replace("%", ""));
                                                    break;
                                            }

                                            // Gross is rebuilt from the recomputed parts rather
                                            // than read from storage. For example, netto 100.00
                                            // plus vat 23.00 is written as 123.00.
                                            ListaMDGuid.Add("\t\tbrutto =" + (t_netto[i1] + t_vat[i1]).ToString().Replace(
                                                mDanePodstawowe.Przecinek,
                                                "."));
                                            ListaMDGuid.Add("\t\tnetto =" + t_netto[i1].ToString().Replace(
                                                mDanePodstawowe.Przecinek,
                                                "."));
                                            ListaMDGuid.Add("\t\tvat =" + t_vat[i1].ToString().Replace(
                                                mDanePodstawowe.Przecinek,
                                                "."));
                                            // Recomputed registers carry no currency amounts,
                                            // unlike the stored-row branch.
                                            ListaMDGuid.Add("\t}");
                                        }
                                    }

                                    // The loop body runs at most once. The break ensures one set
                                    // of registers per document, however many half-VAT lines
                                    // match.
                                    break;
                                }
                            }
                            // This branch runs whenever the recomputed branch did not write,
                            // including when m is 0.
                            if (!zapisanoRejestr)
                            {
                                // The cursor is rewound because the counting loop above has
                                // already moved it to the end.
                                VatDok.pierwszyRekord();
                                while (!VatDok.czyPoczatek())
                                {
                                    ListaMDGuid.Add("\tRejestr{");
                                    switch (VatDok.vatStawka.Replace("%", "").ToLower())
                                    {
                                        case "oo":
                                            ListaMDGuid.Add("\t\tSkrot =rZOO");
                                            ListaMDGuid.Add("\t\tNazwa =Zakup z odwrotnym obciązeniem");
                                            ListaMDGuid.Add("\t\tRodzaj =2002");
                                            break;
                                        case "np":
                                            ListaMDGuid.Add("\t\tSkrot =rZNV");
                                            ListaMDGuid.Add("\t\tNazwa =Zakup Nie Podlegająca VAT");
                                            ListaMDGuid.Add("\t\tRodzaj =2002");
                                            break;
                                        default:
                                            if (DokumentFirmy.skorygowany > 0)
                                            {
                                                ListaMDGuid.Add("\t\tSkrot =rZKV");
                                                ListaMDGuid.Add("\t\tNazwa =Zakup Korekty VAT");
                                                ListaMDGuid.Add("\t\tRodzaj =2000");
                                                break;
                                            }
                                            else
                                            {
                                                ListaMDGuid.Add("\t\tSkrot =rZPV");
                                                ListaMDGuid.Add("\t\tNazwa =Zakup VAT");
                                                ListaMDGuid.Add("\t\tRodzaj =2000");
                                            }

                                            break;
                                    }

                                    ListaMDGuid.Add("\t\tJPK_V7 =" + Znaczniki1);
                                    ListaMDGuid.Add("\t\tNaliczony =1");
                                    ListaMDGuid.Add("\t\tABC =1");
                                    ListaMDGuid.Add("\t\tmetoda_VAT =0");
                                    ListaMDGuid.Add("\t\tdatarej =" + DokumentFirmy.sprz.ToString("yyyy-MM-dd"));
                                    ListaMDGuid.Add("\t\tokres =" + DokumentFirmy.sprz.ToString("yyyy-MM-01"));
                                    switch (VatDok.vatStawka.Replace("%", "").ToLower())
                                    {
                                        case "oo":
                                        case "np":
                                            ListaMDGuid.Add("\t\tstawka =-2.00");
                                            break;
                                        case "zw":
                                        case "zw.":
                                            ListaMDGuid.Add("\t\tstawka =-1.00");
                                            break;
                                        default:
                                            ListaMDGuid.Add("\t\tstawka =" + VatDok.vatStawka.Replace("%", ""));
                                            break;
                                    }

                                    ListaMDGuid.Add("\t\tbrutto =" + VatDok.brutto.ToString().Replace(
                                        mDanePodstawowe.Przecinek,
                                        "."));
                                    ListaMDGuid.Add("\t\tnetto =" + VatDok.netto.ToString().Replace(
                                        mDanePodstawowe.Przecinek,
                                        "."));
                                    ListaMDGuid.Add("\t\tvat =" + VatDok.vat.ToString().Replace(
                                        mDanePodstawowe.Przecinek,
                                        "."));
                                    // Currency amounts follow the same rate rule as every other
                                    // block.
                                    if (DokumentFirmy.kurs != decimal.One && DokumentFirmy.kurs != decimal.Zero)
                                    {
                                        ListaMDGuid.Add("\t\tbruttoWaluta =" +
                                                        VatDok.brutto_waluta.ToString().Replace(mDanePodstawowe.Przecinek,
                                                            "."));
                                        ListaMDGuid.Add("\t\tnettoWaluta =" +
                                                        VatDok.netto_waluta.ToString().Replace(mDanePodstawowe.Przecinek,
                                                            "."));
                                        ListaMDGuid.Add("\t\tvatWaluta =" +
                                                        VatDok.vat_waluta.ToString().Replace(mDanePodstawowe.Przecinek,
                                                            "."));
                                    }

                                    ListaMDGuid.Add("\t}");
                                    VatDok.nastepnyRekord();
                                }
                            }

                            // The transaction and settlement tail matches the sales version. The
                            // sign rule tests the stored gross, not the negated amounts written
                            // above.
                            if (!mk)
                            {
                                if (DokumentFirmy.zaplacono == decimal.Zero)
                                {
                                    ListaMDGuid.Add("\tTransakcja{");
                                    ListaMDGuid.Add("\t\tIdDlaRozliczen =" +
                                                    (DokumentFirmy.brutto < decimal.Zero ? "1" : "-1"));
                                    ListaMDGuid.Add("\t\ttermin =" + DokumentFirmy.termin.ToString("yyyy-MM-dd"));
                                    ListaMDGuid.Add("\t}");
                                }

                                if (DokumentFirmy.zaplacono != decimal.Zero &&
                                    DokumentFirmy.zaplacono != DokumentFirmy.brutto)
                                {
                                    ListaMDGuid.Add("\tRozliczenie{");
                                    ListaMDGuid.Add("\t\tIdDlaRozliczen =" +
                                                    (DokumentFirmy.brutto < decimal.Zero ? "1" : "-1"));
                                    ListaMDGuid.Add("\t\tdSymbol =transakcja");
                                    ListaMDGuid.Add("\t\tkwota=" +
                                                    (DokumentFirmy.brutto - DokumentFirmy.zaplacono).ToString().Replace(
                                                        mDanePodstawowe.Przecinek,
                                                        "."));
                                    ListaMDGuid.Add("\t}");
                                }

                                if (DokumentFirmy.zaplacono != decimal.Zero)
                                {
                                    ListaMDGuid.Add(kosztyfk);
                                }
                            }

                            // Closes the purchase Dokument block.
                            ListaMDGuid.Add("}");
                            ZestawRekordowG.nastepnyRekord();
                        }
                    }

                    // Nothing reaches the file until every document has been collected. The file
                    // is therefore either complete or holds nothing from this run.
                    foreach (string wiersz in ListaMDGuid)
                    {
                        // WriteLine appends the writer's newline after each element, including
                        // elements that already end in \n.
                        pliktxt.WriteLine(wiersz);
                    }

                    // The progress window is closed before the writer. The writer is closed before
                    // the success message, so the file is flushed when the user is told it is
                    // ready.
                    fProgresBar1.Close();
                    // Closing the StreamWriter also closes the underlying FileStream, so the
                    // Dispose in finally has no further effect on this path.
                    pliktxt.Close();
                    cFunkcje.OknoWiadomosciInformacyjne("Plik w formacie 3.0 wygenerowany i zapisany w " + nazwaPliku);
                }
                catch
                {
                    // The catch takes every exception type and does not rethrow. The caller sees
                    // no exception, only the error message box.
                    fProgresBar1.Close();
                    // pliktxt is assigned before the inner try begins, so it is set whenever this
                    // catch runs.
                    pliktxt.Close();
                    cFunkcje.OknoWiadomosciBlad("Nie można wygenerować pliku w formacie 3.0.");
                }
            }
            finally
            {
                // Runs even when creating the writer fails, so the file handle is released on
                // every path.
                plik.Dispose();
            }
        }

        /// <summary>
        /// The constructor sets nothing. mk receives its value only inside Generuj.
        /// </summary>
        public cFormat3()
        {
        }
    }
}
