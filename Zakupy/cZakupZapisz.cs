/*
 * Turns a purchase invoice received from KSeF into a purchase document with item lines. Zapisz
 * loads the stored KSeF record by id, downloads and saves its XML if it is missing, and
 * deserializes it into the version-2 invoice model. It refuses invoices already recorded, advance,
 * correction and OSS invoices, and kinds other than VAT and ROZ. For accepted invoices it asks the
 * user, through modal dialogs, to match the seller and then each line's product. It then builds
 * and saves the header from the invoice totals, adds one position per line, writes the VAT summary
 * and links the KSeF record to the new document.
 */
using System;
using System.Linq;
using ZaldeVel.Towary;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Sprzedaz.Numeracja;

namespace ZaldeVel.Zakupy
{
    /// <summary>
    /// Has no fields, so each call works only through its own local objects.
    /// </summary>
    class cZakupZapisz
    {
        /// <summary>
        /// Returns true only on the VAT or ROZ path, once the KSeF link is stored. An invoice of
        /// any other kind that passes the checks falls through to the final false without a
        /// message.
        /// </summary>
        internal static bool Zapisz(Int32 idKsef)
        {
            cKsefDokument klasaKsefDokumentTemp = new cKsefDokument();

            // The lookup's result is ignored. It is used only to fill xml, ksefReferenceNumber and
            // id, which are read below.
            klasaKsefDokumentTemp.CzyJestDokumentPoId(idKsef);

            var xml = klasaKsefDokumentTemp.xml;

            // The invoice is downloaded only when no XML is stored. ZapiszXml keeps the copy, so
            // later calls for the same record skip the download.
            if (string.IsNullOrEmpty(xml))
            {
                try
                {
                    Class.Ksef.cZarzadzanieKSef api_Temp = new Class.Ksef.cZarzadzanieKSef();

                    xml = api_Temp.PobierzDokument(klasaKsefDokumentTemp.ksefReferenceNumber);

                    if (!string.IsNullOrEmpty(xml))
                    {
                        klasaKsefDokumentTemp.xml = xml;

                        klasaKsefDokumentTemp.ZapiszXml(idKsef);
                    }
                }
                catch (Exception e)
                {
                    // A download failure is shown as a warning and logged, not rethrown. xml stays
                    // empty, so the check below reports the error and returns false.
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message);
                    Class.cLogiBledow.BladKSeF(e.Message);
                }
            }

            if (string.IsNullOrEmpty(xml))
            {
                cFunkcje.OknoWiadomosciKSeFBlad("Nie można zapisać dokumentu zakupowego, ponieważ nie został wczytany z KSeF");
                return false;
            }

            // This stops a second purchase document from being created for the same KSeF record.
            if (klasaKsefDokumentTemp.CzyJestZakup())
            {
                cFunkcje.OknoWiadomosciKSeFInformacyjne("Dokument zakupowy został już zapisany w systemie");
                return false;
            }

            eFaktura2.Faktura eFaktura = new eFaktura2.Faktura();

            try
            {
                // Any deserialization failure, including malformed XML, ends with an error message
                // that includes the exception text.
                System.Xml.Serialization.XmlSerializer deserializer = new System.Xml.Serialization.XmlSerializer(typeof(eFaktura2.Faktura));

                using (System.IO.TextReader reader = new System.IO.StringReader(xml))
                {
                    eFaktura = (eFaktura2.Faktura)deserializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciKSeFBlad("Nie można zapisać dokumentu zakupowego, ponieważ wystąpił błąd podczas odczytu dokumentu z KSeF " + ex.Message);
                return false;
            }

            // The check runs after deserialization. A document of another form variant that still
            // deserialized into this model is refused here.
            if (eFaktura.Naglowek.WariantFormularza != 2)
            {
                cFunkcje.OknoWiadomosciKSeFInformacyjne("Nie można zapisać dokumentu zakupowego, ponieważ dokument nie jest w formacie wersji 2");
                return false;
            }

            // Advance and correction kinds are refused one by one. KOR and KOR_ROZ show the same
            // text, which asks for manual entry.
            if (eFaktura.Fa.RodzajFaktury == "ZAL")
            {
                cFunkcje.OknoWiadomosciKSeFInformacyjne("Nie można dodawać faktury zaliczkowej do zakupów");
                return false;
            }

            if (eFaktura.Fa.RodzajFaktury == "KOR_ZAL")
            {
                cFunkcje.OknoWiadomosciKSeFInformacyjne("Nie można dodawać faktury korygującej zaliczkowej do zakupów");
                return false;
            }

            if (eFaktura.Fa.RodzajFaktury == "KOR")
            {
                cFunkcje.OknoWiadomosciKSeFInformacyjne("Nie można dodawać faktury korygującej do zakupów. Wprowadź ją ręcznie.");
                return false;
            }

            if (eFaktura.Fa.RodzajFaktury == "KOR_ROZ")
            {
                cFunkcje.OknoWiadomosciKSeFInformacyjne("Nie można dodawać faktury korygującej do zakupów. Wprowadź ją ręcznie.");
                return false;
            }

            // A single line with a P_12_XII value refuses the whole invoice, before any dialog is
            // opened.
            foreach (var faWiersz in eFaktura.Fa.FaWiersz)
            {
                if (!string.IsNullOrEmpty(faWiersz.P_12_XII))
                {
                    cFunkcje.OknoWiadomosciKSeFInformacyjne("Nie można dodawać faktury OSS do zakupów");
                    return false;
                }
            }

            if (eFaktura.Fa.RodzajFaktury == "VAT" || eFaktura.Fa.RodzajFaktury == "ROZ")
            {
                // The seller is chosen in a dialog, and 0 means none was picked. Nothing has been
                // written yet, so returning here leaves no partial data.
                int idFirma = WybierzKontrahenta_v(eFaktura);

                if (idFirma == 0)
                {
                    cFunkcje.OknoWiadomosciKSeFInformacyjne("Nie można dodawać faktury nie wybrano klienta");
                    return false;
                }

                // iloscT maps each invoice line index to the product id chosen for that line. The
                // second loop reads it by the same index, so both loops must walk FaWiersz in the
                // same order.
                int[] iloscT = new int[eFaktura.Fa.FaWiersz.Count];

                string kodWaluty = eFaktura.Fa.KodWaluty;
                string P_18A = eFaktura.Fa.Adnotacje.P_18A;

                // This default is overwritten on every line. kursWaluty ends up holding the last
                // line's rate, or 0 when that line has no KursWaluty, and that value converts the
                // header totals below.
                decimal kursWaluty = Convert.ToDecimal("1");

                Int32 iTemp = 0;
                // nettoCzyBrutto becomes 1 as soon as any line has a gross unit price above zero,
                // and it never resets. One gross line switches every position of the document to
                // gross pricing.
                Int32 nettoCzyBrutto = 0;

                foreach (eFaktura2.FaWiersz faWiersz in eFaktura.Fa.FaWiersz)
                {
                    string nazwaTowaru = faWiersz.P_7;
                    string idxT = string.IsNullOrEmpty(faWiersz.Indeks) ? "" : faWiersz.Indeks;
                    string pkwiu = faWiersz.PKWiU;
                    string ean = faWiersz.GTIN;
                    string jm = faWiersz.P_8A;
                    // Amounts arrive with a dot separator, which is replaced by
                    // mDanePodstawowe.Przecinek before Convert.ToDecimal parses them under the
                    // current culture. For example, "12.50" becomes "12,50" when that setting is a
                    // comma. P_8B is not defaulted like the fields below, so a line without a
                    // quantity throws here.
                    decimal ilosc = Convert.ToDecimal(faWiersz.P_8B.Replace(".", mDanePodstawowe.Przecinek));
                    decimal netto = Convert.ToDecimal((string.IsNullOrEmpty(faWiersz.P_9A) ? "0" : faWiersz.P_9A).Replace(".", mDanePodstawowe.Przecinek));
                    decimal brutto = Convert.ToDecimal((string.IsNullOrEmpty(faWiersz.P_9B) ? "0" : faWiersz.P_9B).Replace(".", mDanePodstawowe.Przecinek));
                    decimal rabat = Convert.ToDecimal((string.IsNullOrEmpty(faWiersz.P_10) ? "0" : faWiersz.P_10).Replace(".", mDanePodstawowe.Przecinek));
                    decimal nettoWaluta = Convert.ToDecimal((string.IsNullOrEmpty(faWiersz.P_11) ? "0" : faWiersz.P_11).Replace(".", mDanePodstawowe.Przecinek));
                    decimal bruttoWaluta = Convert.ToDecimal((string.IsNullOrEmpty(faWiersz.P_11A) ? "0" : faWiersz.P_11A).Replace(".", mDanePodstawowe.Przecinek));
                    string stawkaVat = string.IsNullOrEmpty(faWiersz.P_12) ? "" : faWiersz.P_12;
                    kursWaluty = Convert.ToDecimal((string.IsNullOrEmpty(faWiersz.KursWaluty) ? "0" : faWiersz.KursWaluty).Replace(".", mDanePodstawowe.Przecinek));
                    string gtu = faWiersz.GTU;

                    if (brutto > 0)
                    {
                        nettoCzyBrutto = 1;
                    }

                    // Each line opens a product dialog. A result of 0 aborts the save before any
                    // document exists, and the products already chosen are not kept.
                    int IdTowar = WybierzTowar(nazwaTowaru, idxT, pkwiu, ean, jm, netto, brutto, stawkaVat, kodWaluty, kursWaluty, gtu);

                    if(IdTowar == 0)
                    {
                        cFunkcje.OknoWiadomosciKSeFInformacyjne("Nie można dodawać faktury nie wybrano towaru");
                        return false;
                    }

                    iloscT[iTemp] = IdTowar;

                    iTemp++;
                }

                // The FZ document type supplies the id used for numbering and the document type,
                // plus the rodzaj and stan later passed to each position.
                cTypDok klasaTypDok = new cTypDok("FZ");

                int idTyp = klasaTypDok.id;

                DateTime dateTemp = DateTime.Now;

                // The next number is computed for this type and the current date. NumerBierzacy
                // and NumerDokumentu are read only after NowyNumerDokumentu has run.
                KolejnyNumerDokumentu kolejnyNumerDokumentu = new KolejnyNumerDokumentu(idTyp, dateTemp);

                kolejnyNumerDokumentu.NowyNumerDokumentu(0);

                cKontrahent klasaFirma = new cKontrahent();

                cDok klasaDok = new cDok();

                klasaDok.Nr = Convert.ToInt32(kolejnyNumerDokumentu.NumerBierzacy);
                klasaDok.nazwa = kolejnyNumerDokumentu.NumerDokumentu;

                decimal brutto_temp = 0;

                // brutto_temp is the header gross in PLN. For another currency P_15 is multiplied
                // by kursWaluty: "100.00" at a rate of 4.25 gives 425.00, and bruttoWaluta keeps
                // the 100.00.
                if (eFaktura.Fa.KodWaluty != "PLN")
                {
                    brutto_temp = Convert.ToDecimal(eFaktura.Fa.P_15.Replace(".", mDanePodstawowe.Przecinek)) * kursWaluty;
                    klasaDok.bruttoWaluta = Convert.ToDecimal(eFaktura.Fa.P_15.Replace(".", mDanePodstawowe.Przecinek));
                }
                else
                {
                    brutto_temp = Convert.ToDecimal(eFaktura.Fa.P_15.Replace(".", mDanePodstawowe.Przecinek));
                }

                klasaDok.brutto = brutto_temp;

                klasaDok.idKontrahent = idFirma;

                klasaFirma.id = idFirma;

                // This loads the chosen contractor so that its address and identifiers can be
                // copied into the document here and further below.
                klasaFirma.CzyJest();

                klasaDok.indeksKontrahent = klasaFirma.indeks;
                klasaDok.kodPocztowy = klasaFirma.KodPocztowy;
                klasaDok.miasto = klasaFirma.miejscowosc;
                klasaDok.kraj = klasaFirma.kraj;
                klasaDok.kraj_id = klasaFirma.kraj_id;
                klasaDok.nazwaKontrahent = klasaFirma.nazwa;

                cFirma klasaFirma2 = new cFirma();

                // The place of issue comes from the own company data: wystawienie when it is set,
                // otherwise the town.
                if (string.IsNullOrEmpty(klasaFirma2.wystawienie))
                {
                    klasaDok.miejsce = klasaFirma2.miejscowosc;
                }
                else
                {
                    klasaDok.miejsce = klasaFirma2.wystawienie;
                }

                klasaDok.dataOtrzymania = DateTime.Now;
                klasaDok.nrDokDostawcy = eFaktura.Fa.P_2;

                if (eFaktura.Fa.KodWaluty != "PLN")
                {
                    klasaDok.waluta = eFaktura.Fa.KodWaluty;
                    klasaDok.kurs = kursWaluty;
                }

                // result sums every net field from P_13_1 to P_13_11 that is present, and missing
                // fields count as 0. For example, P_13_1 "100.00" and P_13_2 "50.00" give 150.00.
                decimal result = 0;

                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_1) ? Convert.ToDecimal(eFaktura.Fa.P_13_1.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_2) ? Convert.ToDecimal(eFaktura.Fa.P_13_2.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_3) ? Convert.ToDecimal(eFaktura.Fa.P_13_3.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_4) ? Convert.ToDecimal(eFaktura.Fa.P_13_4.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_5) ? Convert.ToDecimal(eFaktura.Fa.P_13_5.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_6_1) ? Convert.ToDecimal(eFaktura.Fa.P_13_6_1.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_6_2) ? Convert.ToDecimal(eFaktura.Fa.P_13_6_2.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_6_3) ? Convert.ToDecimal(eFaktura.Fa.P_13_6_3.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_7) ? Convert.ToDecimal(eFaktura.Fa.P_13_7.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_8) ? Convert.ToDecimal(eFaktura.Fa.P_13_8.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_9) ? Convert.ToDecimal(eFaktura.Fa.P_13_9.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_10) ? Convert.ToDecimal(eFaktura.Fa.P_13_10.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                result += !string.IsNullOrEmpty(eFaktura.Fa.P_13_11) ? Convert.ToDecimal(eFaktura.Fa.P_13_11.Replace(".", mDanePodstawowe.Przecinek)) : 0;

                // For another currency the summed net is converted with the header rate: 150.00 at
                // 4.00 gives netto 600.00 and nettoWaluta 150.00.
                if (eFaktura.Fa.KodWaluty != "PLN")
                {
                    klasaDok.netto = Convert.ToDecimal(result) * kursWaluty;
                    klasaDok.nettoWaluta = result;
                }
                else
                {
                    klasaDok.netto = result;
                }

                klasaDok.nip = klasaFirma.nip;
                klasaDok.pesel = klasaFirma.pesel;
                klasaDok.nrDowodu = klasaFirma.nrDowodu;
                klasaDok.Regon = klasaFirma.regon;

                string opisDodatkowy = "";

                // Each key and value pair becomes a "key: value" line joined by newlines, with no
                // newline before the first pair. No pairs leave an empty description.
                foreach (eFaktura2.TKluczWartosc dodatkowyOpis in eFaktura.Fa.DodatkowyOpis)
                {
                    opisDodatkowy = opisDodatkowy + (opisDodatkowy != "" ? "\n" : "") + dodatkowyOpis.Klucz + ": " + dodatkowyOpis.Wartosc;
                }

                klasaDok.opis = opisDodatkowy;

                DateTime wyst_temp = DateTime.Now;

                // The issue date is the second dash-separated part of the KSeF reference number,
                // read as yyyyMMdd. If that part does not parse, TryParseExact sets wyst_temp to
                // DateTime.MinValue. If there is no dash, wyst[1] throws before parsing, the catch
                // swallows it, and DateTime.Now stays.
                string[] wyst = klasaKsefDokumentTemp.ksefReferenceNumber.Split('-');

                string[] formats = { "yyyyMMdd" };

                try
                {
                    DateTime.TryParseExact(wyst[1], formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out wyst_temp);
                }
                catch
                {

                }

                klasaDok.wyst = wyst_temp;

                // The sale date is P_6 when present, otherwise the issue date P_1. Both are parsed
                // with the current culture.
                if (!string.IsNullOrEmpty(eFaktura.Fa.P_6))
                {
                    klasaDok.sprz = Convert.ToDateTime(eFaktura.Fa.P_6);
                }
                else
                {
                    klasaDok.sprz = Convert.ToDateTime(eFaktura.Fa.P_1);
                }

                // A PlatnoscInna of "1" takes the free text OpisPlatnosci. Otherwise
                // FormaPlatnosci codes "1" to "7" map to labels, and any other code leaves
                // platnosc unset.
                if (!string.IsNullOrEmpty(eFaktura.Fa.Platnosc.PlatnoscInna) && eFaktura.Fa.Platnosc.PlatnoscInna == "1")
                {
                    klasaDok.platnosc = eFaktura.Fa.Platnosc.OpisPlatnosci;
                }
                else if (!string.IsNullOrEmpty(eFaktura.Fa.Platnosc.FormaPlatnosci))
                {
                    switch (eFaktura.Fa.Platnosc.FormaPlatnosci)
                    {
                        case "1":
                            klasaDok.platnosc = "gotówka";
                            break;

                        case "2":
                            klasaDok.platnosc = "karta";
                            break;

                        case "3":
                            klasaDok.platnosc = "bon";
                            break;

                        case "4":
                            klasaDok.platnosc = "czek";
                            break;

                        case "5":
                            klasaDok.platnosc = "kredyt";
                            break;

                        case "6":
                            klasaDok.platnosc = "przelew";
                            break;

                        case "7":
                            klasaDok.platnosc = "płatność mobilna";
                            break;
                    }
                }

                // Only the first payment term is used. With no terms, or an empty first one, the
                // document is marked as having no due date.
                if (eFaktura.Fa.Platnosc.TerminPlatnosci.Count > 0 && !string.IsNullOrEmpty(eFaktura.Fa.Platnosc.TerminPlatnosci[0].Termin))
                {
                    klasaDok.termin = Convert.ToDateTime(eFaktura.Fa.Platnosc.TerminPlatnosci[0].Termin);
                }
                else
                {
                    klasaDok.bezTerminu = 1;
                }

                klasaDok.typ = idTyp;

                klasaDok.ulica = klasaFirma.ulica;
                klasaDok.nrDomu = klasaFirma.nrDomu;
                klasaDok.nrLokalu = klasaFirma.nrLokalu;
                klasaDok.nipPrefixUE = klasaFirma.nipPrefixUE;

                decimal vat_temp = 0;

                // PLN invoices sum P_14_1 to P_14_5. Other currencies sum P_14_1W to P_14_4W, and
                // that total is stored without the rate conversion applied to netto and brutto.
                if (eFaktura.Fa.KodWaluty == "PLN")
                {
                    vat_temp += !string.IsNullOrEmpty(eFaktura.Fa.P_14_1) ? Convert.ToDecimal(eFaktura.Fa.P_14_1.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                    vat_temp += !string.IsNullOrEmpty(eFaktura.Fa.P_14_2) ? Convert.ToDecimal(eFaktura.Fa.P_14_2.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                    vat_temp += !string.IsNullOrEmpty(eFaktura.Fa.P_14_3) ? Convert.ToDecimal(eFaktura.Fa.P_14_3.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                    vat_temp += !string.IsNullOrEmpty(eFaktura.Fa.P_14_4) ? Convert.ToDecimal(eFaktura.Fa.P_14_4.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                    vat_temp += !string.IsNullOrEmpty(eFaktura.Fa.P_14_5) ? Convert.ToDecimal(eFaktura.Fa.P_14_5.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                }
                else
                {
                    vat_temp += !string.IsNullOrEmpty(eFaktura.Fa.P_14_1W) ? Convert.ToDecimal(eFaktura.Fa.P_14_1W.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                    vat_temp += !string.IsNullOrEmpty(eFaktura.Fa.P_14_2W) ? Convert.ToDecimal(eFaktura.Fa.P_14_2W.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                    vat_temp += !string.IsNullOrEmpty(eFaktura.Fa.P_14_3W) ? Convert.ToDecimal(eFaktura.Fa.P_14_3W.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                    vat_temp += !string.IsNullOrEmpty(eFaktura.Fa.P_14_4W) ? Convert.ToDecimal(eFaktura.Fa.P_14_4W.Replace(".", mDanePodstawowe.Przecinek)) : 0;
                }

                klasaDok.vat = vat_temp;

                klasaDok.wystawil = mDanePodstawowe.nUzytkownik;

                // Split payment is set only when P_18A equals "1".
                klasaDok.podzielonaPlatnosc = eFaktura.Fa.Adnotacje.P_18A == "1" ? true : false;
                klasaDok.bezKursu = 1;

                klasaDok.nettoCzyBrutto = nettoCzyBrutto;
                // nettoCalkowite takes the summed net as written on the invoice, while
                // bruttoCalkowiete takes the PLN gross computed above.
                klasaDok.nettoCalkowite = result;
                klasaDok.bruttoCalkowiete = brutto_temp;

                klasaDok.Dodaj();

                // After the insert, the document is reloaded by id_insert so that id holds the
                // stored key. If id is 0, no positions or VAT summary are written, yet the KSeF
                // link below still runs.
                klasaDok.CzyJestDokumentPoId(klasaDok.id_insert);

                int idDok = klasaDok.id;

                if (idDok != 0)
                {
                    // Resetting the index pairs each line again with the product id chosen for it
                    // in the first loop.
                    iTemp = 0;

                    foreach (var faWiersz in eFaktura.Fa.FaWiersz)
                    {
                        cPozycja pozycja = new cPozycja();

                        pozycja.idTow = iloscT[iTemp];

                        cTowary towary = new cTowary();
                        // The position's indeks comes from the stored product, while its name,
                        // quantity, unit and EAN come from the invoice line.
                        towary.CzyJestPoId(iloscT[iTemp]);

                        pozycja.indeks = towary.indeks;
                        pozycja.nazwa = faWiersz.P_7;
                        pozycja.ilosc = Convert.ToDecimal(faWiersz.P_8B.Replace(".", mDanePodstawowe.Przecinek));
                        pozycja.jm = !string.IsNullOrEmpty(faWiersz.P_8A) ? faWiersz.P_8A : "";
                        pozycja.ean = !string.IsNullOrEmpty(faWiersz.GTIN) ? faWiersz.GTIN : "";
                        pozycja.zakupowy = true;

                        decimal netto = Convert.ToDecimal((string.IsNullOrEmpty(faWiersz.P_9A) ? "0" : faWiersz.P_9A).Replace(".", mDanePodstawowe.Przecinek));
                        decimal brutto = Convert.ToDecimal((string.IsNullOrEmpty(faWiersz.P_9B) ? "0" : faWiersz.P_9B).Replace(".", mDanePodstawowe.Przecinek));
                        decimal rabat = Convert.ToDecimal((string.IsNullOrEmpty(faWiersz.P_10) ? "0" : faWiersz.P_10).Replace(".", mDanePodstawowe.Przecinek));
                        decimal nettoWaluta = Convert.ToDecimal((string.IsNullOrEmpty(faWiersz.P_11) ? "0" : faWiersz.P_11).Replace(".", mDanePodstawowe.Przecinek));
                        decimal bruttoWaluta = Convert.ToDecimal((string.IsNullOrEmpty(faWiersz.P_11A) ? "0" : faWiersz.P_11A).Replace(".", mDanePodstawowe.Przecinek));

                        decimal rabat_temp = 0;

                        // P_10 is taken as an amount and turned into a percentage of the unit
                        // price. Net 200 with a discount of 20 gives ((200-20)/200-1)*-100 = 10. A
                        // present P_10 with a zero unit price divides by zero and throws.
                        if (!string.IsNullOrEmpty(faWiersz.P_10))
                        {
                            if (nettoCzyBrutto == 0)
                            {
                                rabat_temp = ((netto - rabat) / netto - 1) * -100;
                            }
                            else
                            {
                                rabat_temp = ((brutto - rabat) / brutto - 1) * -100;
                            }
                        }

                        pozycja.rabat = rabat_temp;

                        string stawkaVat = string.IsNullOrEmpty(faWiersz.P_12) ? "" : faWiersz.P_12;

                        // A rate text such as "23" becomes 0.23 after rounding through "0.00". A
                        // non-numeric P_12 makes Convert.ToDecimal throw.
                        decimal stawkaVatWartosc_temp = !string.IsNullOrEmpty(stawkaVat) ? Convert.ToDecimal((Convert.ToDecimal(stawkaVat) / 100).ToString("0.00")) : 0;

                        // An empty rate gets the label marża with a value of 0. "%" is appended
                        // only when the rate is above zero, so "0" stays "0".
                        if (stawkaVat == "")
                        {
                            stawkaVat = "marża";
                        }

                        pozycja.vatStawka = stawkaVatWartosc_temp > 0 ? stawkaVat + "%" : stawkaVat;
                        pozycja.vatStawkaWartosc = stawkaVatWartosc_temp;

                        // Foreign amounts are converted with this line's own KursWaluty, not the
                        // header rate, and rounded to two decimals. With net 10.00, a rate of 0.23
                        // and KursWaluty 4.00: cena is 40.00, cenaBrutto is 49.20 and
                        // cenaBrutto_waluta is 12.30. A line without KursWaluty throws here.
                        if (eFaktura.Fa.KodWaluty != "PLN")
                        {
                            if (nettoCzyBrutto == 0)
                            {
                                pozycja.cena_waluta = netto;
                                pozycja.netto_waluta = nettoWaluta;

                                pozycja.cenaBrutto = Convert.ToDecimal((netto * (1 + stawkaVatWartosc_temp) * Convert.ToDecimal(faWiersz.KursWaluty.Replace(".", mDanePodstawowe.Przecinek))).ToString("0.00"));
                                pozycja.brutto = Convert.ToDecimal((nettoWaluta * (1 + stawkaVatWartosc_temp) * Convert.ToDecimal(faWiersz.KursWaluty.Replace(".", mDanePodstawowe.Przecinek))).ToString("0.00"));

                                pozycja.cena = Convert.ToDecimal((netto * Convert.ToDecimal(faWiersz.KursWaluty.Replace(".", mDanePodstawowe.Przecinek))).ToString("0.00"));
                                pozycja.netto = Convert.ToDecimal((nettoWaluta * Convert.ToDecimal(faWiersz.KursWaluty.Replace(".", mDanePodstawowe.Przecinek))).ToString("0.00"));

                                pozycja.cenaBrutto_waluta = Convert.ToDecimal((netto * (1 + stawkaVatWartosc_temp)).ToString("0.00"));
                                pozycja.brutto_waluta = Convert.ToDecimal((nettoWaluta * (1 + stawkaVatWartosc_temp)).ToString("0.00"));
                            }
                            else
                            {
                                // For gross pricing, net is derived by dividing by 1 plus the
                                // rate: a gross of 123.00 at 0.23 gives cena_waluta 100.00.
                                pozycja.cena_waluta = Convert.ToDecimal((brutto / (1 + stawkaVatWartosc_temp)).ToString("0.00"));
                                pozycja.netto_waluta = Convert.ToDecimal((bruttoWaluta / (1 + stawkaVatWartosc_temp)).ToString("0.00"));

                                pozycja.cenaBrutto_waluta = brutto;
                                pozycja.brutto_waluta = bruttoWaluta;

                                pozycja.cena = Convert.ToDecimal((brutto / (1 + stawkaVatWartosc_temp) * Convert.ToDecimal(faWiersz.KursWaluty.Replace(".", mDanePodstawowe.Przecinek))).ToString("0.00"));
                                pozycja.netto = Convert.ToDecimal((bruttoWaluta / (1 + stawkaVatWartosc_temp) * Convert.ToDecimal(faWiersz.KursWaluty.Replace(".", mDanePodstawowe.Przecinek))).ToString("0.00"));

                                pozycja.cenaBrutto = Convert.ToDecimal((brutto * Convert.ToDecimal(faWiersz.KursWaluty.Replace(".", mDanePodstawowe.Przecinek))).ToString("0.00"));
                                pozycja.brutto = Convert.ToDecimal((bruttoWaluta * Convert.ToDecimal(faWiersz.KursWaluty.Replace(".", mDanePodstawowe.Przecinek))).ToString("0.00"));
                            }
                        }
                        else
                        {
                            // PLN positions carry zero currency amounts. In net pricing the gross
                            // values are not rounded, while gross pricing rounds the derived net
                            // to two decimals.
                            pozycja.cena_waluta = 0;
                            pozycja.netto_waluta = 0;

                            pozycja.cenaBrutto_waluta = 0;
                            pozycja.brutto_waluta = 0;

                            if (nettoCzyBrutto == 0)
                            {
                                pozycja.cena = netto;
                                pozycja.netto = nettoWaluta;

                                pozycja.cenaBrutto = netto * (1 + stawkaVatWartosc_temp);
                                pozycja.brutto = nettoWaluta * (1 + stawkaVatWartosc_temp);
                            }
                            else
                            {
                                pozycja.cena = Convert.ToDecimal((brutto / (1 + stawkaVatWartosc_temp)).ToString("0.00"));
                                pozycja.netto = Convert.ToDecimal((bruttoWaluta / (1 + stawkaVatWartosc_temp)).ToString("0.00"));

                                pozycja.cenaBrutto = brutto;
                                pozycja.brutto = bruttoWaluta;
                            }

                            // The purchase price fields are zeroed only in the PLN branch.
                            pozycja.brutto_zakup = 0;
                            pozycja.cenaBrutto_zakup = 0;
                            pozycja.cena_zakup = 0;
                        }

                        pozycja.nrDok = idDok;
                        pozycja.pkwiu = faWiersz.PKWiU;

                        // A GTU value such as "GTU_06" yields 6 from the part after the
                        // underscore. A value without an underscore throws on index 1.
                        if (!string.IsNullOrEmpty(faWiersz.GTU))
                        {
                            string[] gtu_temp = faWiersz.GTU.Split('_');
                            pozycja.gtu = Convert.ToInt32(gtu_temp[1]);
                        }

                        // Each position is stored with the FZ type's rodzaj and stan.
                        pozycja.Dodaj(klasaTypDok.rodzaj, klasaTypDok.stan, 0);

                        ++iTemp;
                    }

                    cZapiszVat zapiszVat = new cZapiszVat();

                    // The VAT summary is written only after every position exists, and it is given
                    // the number of invoice lines.
                    zapiszVat.ZapiszVat(idDok, idTyp, eFaktura.Fa.FaWiersz.Count);
                }

                // The link is stored even when the reload above gave an id of 0, in which case
                // klasaDok.id is 0.
                cKsefDokument.ZapiszIdDokumentZakupowy(klasaKsefDokumentTemp.id, klasaDok.id, klasaDok.nazwa);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the product dialog modally, pre-filled with the line's data, and reads mId_ after
        /// it closes. It returns 0 when nothing was chosen, and the caller treats that as
        /// cancellation. Focus runs only after the dialog has already closed.
        /// </summary>
        private static int WybierzTowar(string nazwaTowaru, string kodTowaru, string pkwiu, string ean, string jm, decimal cena, decimal cenaBrutto, string stawkaVat, string waluta, decimal kursWaluty, string gtu)
        {
            fListaTowarowKSeF listaTowarowTemp;
            listaTowarowTemp = new fListaTowarowKSeF();
            
            listaTowarowTemp = new fListaTowarowKSeF
            {
                nazwa = nazwaTowaru,
                index = kodTowaru,
                pkwiu = pkwiu,
                ean = ean,
                jm = jm,
                cenaNetto = cena,
                cenaBrutto = cenaBrutto,
                vat = stawkaVat,
                waluta = waluta,
                kursWaluty = kursWaluty,
                gtu = gtu,
                Uzyj = true,
                Zakupy = true
            };

            listaTowarowTemp.ShowDialog();
            listaTowarowTemp.Focus();
            int id_temp = listaTowarowTemp.mId_;

            if (id_temp != 0)
            {
                return id_temp;
            }

            return 0;
        }

        /// <summary>
        /// Opens the contractor dialog modally with the whole invoice and returns the chosen id, or
        /// 0 when none was picked.
        /// </summary>
        private static int WybierzKontrahenta_v(eFaktura2.Faktura eFaktura)
        {
            fListaKontrahentowPowiazKSeF listaTemp;
            listaTemp = new fListaKontrahentowPowiazKSeF();

            listaTemp = new fListaKontrahentowPowiazKSeF
            {
                eFaktura = eFaktura,
                Uzyj = true,
                TypKlienta = 2
            };

            listaTemp.ShowDialog();
            listaTemp.Focus();
            int id_temp = listaTemp.mId_;

            if (id_temp != 0)
            {
                return id_temp;
            }

            return 0;
        }
    }
}
