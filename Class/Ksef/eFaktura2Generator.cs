using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ZaldeVel.eFaktura2;

namespace ZaldeVel.Class.Ksef
{
    /// <summary>
    /// Builds the structured e-invoice FA(2) of one sales document from the document row, its
    /// lines (dane), its VAT summary (vat), the company (firma) and the company's bank accounts.
    /// Amounts are written in the document currency with two decimals and a dot.
    /// </summary>
    internal class eFaktura2Generator
    {
        private readonly int idDokumentu;

        public eFaktura2Generator(int idDokumentu)
        {
            this.idDokumentu = idDokumentu;
        }

        /// <summary>
        /// Returns the invoice XML (UTF-8 declaration). Throws when the document is missing or
        /// holds a VAT rate that FA(2) has no field for.
        /// </summary>
        public string Generuj()
        {
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(idDokumentu);
            if (dok.czyKoniec())
            {
                throw new InvalidOperationException("Nie znaleziono dokumentu o id " + idDokumentu.ToString());
            }
            cTypDok typDok = new cTypDok(dok.typ);
            cFirma firma = new cFirma();

            // A foreign currency document has a currency other than PLN and a rate (cZapiszVat then
            // keeps its currency sums beside the PLN ones).
            decimal kurs = dok.kurs;
            string waluta = dok.waluta;
            bool walutowy = kurs != 0 && waluta != "" && waluta != "PLN";
            bool brutto = dok.nettoCzyBrutto == 1;
            bool marza = dok.marza == 1;

            Faktura faktura = new Faktura
            {
                Naglowek = new Naglowek
                {
                    KodFormularza = new KodFormularza { KodSystemowy = "FA (2)", WersjaSchemy = "1-0E", Wartosc = "FA" },
                    WariantFormularza = 2,
                    DataWytworzeniaFa = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture),
                    SystemInfo = "ZaldeVel"
                },
                Podmiot1 = Sprzedawca(firma),
                Podmiot2 = Nabywca(dok)
            };

            Fa fa = new Fa
            {
                KodWaluty = walutowy ? waluta : "PLN",
                P_1 = Data(dok.wyst),
                P_1M = Pusty(dok.miejsce),
                P_2 = dok.nazwa,
                P_6 = dok.sprz > DateTime.MinValue ? Data(dok.sprz) : null,
                P_15 = Kwota(walutowy ? dok.bruttoWaluta : dok.brutto)
            };
            faktura.Fa = fa;

            // Sums per rate group from the document's VAT summary.
            bool zwolnienie = mDanePodstawowe.ZwolnienieZVAT;
            bool odwrotneObciazenie = false;
            Dictionary<string, decimal[]> sumy = new Dictionary<string, decimal[]>();
            cVat vat = new cVat();
            vat.CzyJest(idDokumentu.ToString());
            while (!vat.czyPoczatek())
            {
                string stawka = Stawka(vat.vatStawka);
                zwolnienie |= stawka == "zw";
                odwrotneObciazenie |= stawka == "oo";
                string grupa = Grupa(stawka, typDok.Skrot, marza);
                if (!sumy.ContainsKey(grupa))
                {
                    sumy[grupa] = new decimal[4];
                }
                decimal[] suma = sumy[grupa];
                suma[0] += walutowy ? vat.netto_waluta : vat.netto;
                suma[1] += walutowy ? vat.vat_waluta : vat.vat;
                suma[2] += vat.vat;
                suma[3] += walutowy ? vat.brutto_waluta : vat.brutto;
                vat.nastepnyRekord();
            }
            foreach (KeyValuePair<string, decimal[]> s in sumy)
            {
                UstawSume(fa, s.Key, s.Value, walutowy);
            }

            fa.Adnotacje = new Adnotacje
            {
                P_16 = "2",
                P_17 = "2",
                P_18 = odwrotneObciazenie ? "1" : "2",
                P_18A = dok.podzielonaPlatnosc ? "1" : "2",
                Zwolnienie = zwolnienie
                    ? new Zwolnienie { P_19 = "1", P_19A = firma.podstawaZwolnienia }
                    : new Zwolnienie { P_19N = "1" },
                NoweSrodkiTransportu = new NoweSrodkiTransportu { P_22N = "1" },
                P_23 = "2",
                PMarzy = marza ? new PMarzy { P_PMarzy = "1", P_PMarzy_3_1 = "1" } : new PMarzy { P_PMarzyN = "1" }
            };

            int skorygowany = dok.skorygowany;
            bool zaliczka = dok.czyZaliczka == 1;
            bool koncowa = dok.czyKoncowa == 1;
            if (skorygowany > 0)
            {
                fa.RodzajFaktury = zaliczka ? "KOR_ZAL" : koncowa ? "KOR_ROZ" : "KOR";
                fa.PrzyczynaKorekty = Pusty(dok.przyczyna);
                fa.DaneFaKorygowanej.Add(FakturaKorygowana(skorygowany));
            }
            else
            {
                fa.RodzajFaktury = zaliczka ? "ZAL" : koncowa ? "ROZ" : typDok.Skrot == "RUP" ? "UPR" : "VAT";
            }

            string opis = dok.opis;
            if (opis != "")
            {
                fa.DodatkowyOpis.Add(new TKluczWartosc { Klucz = "Opis", Wartosc = opis.PrzytnijTekst(256) });
            }

            cPozycja pozycja = new cPozycja { nrDok = idDokumentu };
            pozycja.CzyJest();
            int nr = 0;
            while (!pozycja.czyPoczatek())
            {
                nr++;
                string stawka = Stawka(pozycja.vatStawka);
                FaWiersz wiersz = new FaWiersz
                {
                    NrWierszaFa = nr.ToString(),
                    P_7 = pozycja.nazwa,
                    Indeks = Pusty(pozycja.indeks),
                    GTIN = Pusty(pozycja.ean),
                    PKWiU = Pusty(pozycja.pkwiu),
                    P_8A = Pusty(pozycja.jm),
                    P_8B = pozycja.ilosc.ToString("0.######", CultureInfo.InvariantCulture),
                    GTU = pozycja.gtu > 0 ? "GTU_" + pozycja.gtu.ToString("00") : null,
                    KursWaluty = walutowy ? kurs.ToString("0.######", CultureInfo.InvariantCulture) : null
                };
                // Gross documents carry gross prices and values, net documents net ones.
                if (brutto)
                {
                    wiersz.P_9B = Cena(walutowy ? pozycja.cenaBrutto_waluta : pozycja.cenaBrutto);
                    wiersz.P_11A = Kwota(walutowy ? pozycja.brutto_waluta : pozycja.brutto);
                }
                else
                {
                    wiersz.P_9A = Cena(walutowy ? pozycja.cena_waluta : pozycja.cena);
                    wiersz.P_11 = Kwota(walutowy ? pozycja.netto_waluta : pozycja.netto);
                }
                // A margin line has no rate; an OSS line gives its foreign rate in P_12_XII.
                if (Grupa(stawka, typDok.Skrot, marza) == "5")
                {
                    wiersz.P_12_XII = stawka;
                }
                else if (!marza)
                {
                    wiersz.P_12 = stawka;
                }
                fa.FaWiersz.Add(wiersz);
                pozycja.nastepnyRekord();
            }

            fa.Platnosc = Platnosc(dok);

            return Zapisz(faktura);
        }

        private static Podmiot1 Sprzedawca(cFirma firma)
        {
            Podmiot1 podmiot = new Podmiot1
            {
                PrefiksPodatnika = Pusty(firma.nipPrefixUE),
                DaneIdentyfikacyjne = new DaneIdentyfikacyjne
                {
                    // The same cleaning as the KSeF session uses for the company NIP.
                    NIP = firma.nip.Trim().Replace(" ", "").Replace("-", "").Replace("PL", "").PrzytnijTekst(10),
                    Nazwa = firma.nazwa
                },
                Adres = Adres(firma.kraj_id, firma.ulicaPelna.Trim(), firma.kodPocztowy, firma.miejscowosc)
            };
            if (firma.email != "" || firma.tel1 != "")
            {
                podmiot.DaneKontaktowe.Add(new DaneKontaktowe { Email = Pusty(firma.email), Telefon = Pusty(firma.tel1) });
            }
            return podmiot;
        }

        /// <summary>
        /// Buyer from the fields stored on the document: no tax number gives BrakID, an EU prefix
        /// other than PL gives the EU VAT number, a country other than PL gives NrID, else NIP.
        /// </summary>
        private static Podmiot2 Nabywca(cDok dok)
        {
            string nip = dok.nip.Trim().Replace(" ", "").Replace("-", "");
            string prefiks = dok.nipPrefixUE.Trim().ToUpper();
            TAdres adres = Adres(dok.kraj_id, dok.ulicaPelna.Trim(), dok.kodPocztowy, dok.miasto);

            DaneIdentyfikacyjne dane = new DaneIdentyfikacyjne { Nazwa = dok.nazwaKontrahent };
            if (nip == "")
            {
                dane.BrakID = "1";
            }
            else if (prefiks != "" && prefiks != "PL")
            {
                dane.KodUE = prefiks;
                dane.NrVatUE = nip.StartsWith(prefiks) ? nip.Substring(prefiks.Length) : nip;
            }
            else if (adres.KodKraju != "PL")
            {
                dane.KodKraju = adres.KodKraju;
                dane.NrID = nip;
            }
            else
            {
                dane.NIP = nip.Replace("PL", "").PrzytnijTekst(10);
            }
            // The buyer's address is optional and left out when the document holds none.
            return new Podmiot2 { DaneIdentyfikacyjne = dane, Adres = adres.AdresL1 != "" ? adres : null };
        }

        /// <summary>
        /// Country code from the country dictionary entry (PL when there is none), street line and
        /// "postcode town" line.
        /// </summary>
        private static TAdres Adres(int krajId, string ulica, string kod, string miejscowosc)
        {
            string kodKraju = "";
            if (krajId > 0)
            {
                cSlownik kraj = new cSlownik((int)cSlownik.enTyp.panstwo);
                kraj.CzyJestPoId(krajId);
                kodKraju = kraj.kod.Trim().ToUpper();
            }
            string linia2 = (kod + " " + miejscowosc).Trim();
            return new TAdres
            {
                KodKraju = kodKraju == "" ? "PL" : kodKraju,
                AdresL1 = ulica != "" ? ulica : linia2,
                AdresL2 = ulica != "" ? Pusty(linia2) : null
            };
        }

        private static DaneFaKorygowanej FakturaKorygowana(int id)
        {
            cDok korygowana = new cDok();
            korygowana.CzyJestDokumentPoId(id);
            string nrKSeF = korygowana.nrKSeF;

            DaneFaKorygowanej dane = new DaneFaKorygowanej
            {
                DataWystFaKorygowanej = Data(korygowana.wyst),
                NrFaKorygowanej = korygowana.nazwa
            };
            if (nrKSeF != "")
            {
                dane.NrKSeF = "1";
                dane.NrKSeFFaKorygowanej = nrKSeF;
            }
            else
            {
                dane.NrKSeFN = "1";
            }
            return dane;
        }

        /// <summary>
        /// Payment form by its name in the dictionary, due date unless the document has none, and
        /// the company accounts chosen on the document (dok.bank holds their ids, comma separated).
        /// </summary>
        private static Platnosc Platnosc(cDok dok)
        {
            Platnosc platnosc = new Platnosc();
            if (dok.bezTerminu != 1 && dok.termin > DateTime.MinValue)
            {
                platnosc.TerminPlatnosci.Add(new TerminPlatnosci { Termin = Data(dok.termin) });
            }

            string forma = dok.platnosc.Trim();
            string[] formy = { "gotówka", "karta", "bon", "czek", "kredyt", "przelew", "płatność mobilna" };
            int kod = Array.IndexOf(formy, forma.ToLower()) + 1;
            if (kod > 0)
            {
                platnosc.FormaPlatnosci = kod.ToString();
            }
            else if (forma != "")
            {
                platnosc.PlatnoscInna = "1";
                platnosc.OpisPlatnosci = forma.PrzytnijTekst(256);
            }

            string[] banki = dok.bank.Split(',').Select(b => b.Trim()).ToArray();
            cBanki bank = new cBanki();
            bank.Odswiez();
            while (!bank.czyPoczatek())
            {
                string nrRB = new string(bank.nrKonta.Where(char.IsLetterOrDigit).ToArray());
                if (banki.Contains(bank.id.ToString()) && nrRB != "")
                {
                    platnosc.RachunekBankowy.Add(new RachunekBankowy { NrRB = nrRB, NazwaBanku = Pusty(bank.nazwa) });
                }
                bank.nastepnyRekord();
            }
            return platnosc;
        }

        /// <summary>
        /// Rate as FA(2) writes it: "23%" gives "23", "ZW" gives "zw".
        /// </summary>
        private static string Stawka(string stawka)
        {
            return stawka.Replace("%", "").Trim().ToLower();
        }

        /// <summary>
        /// Field suffix of P_13_x/P_14_x for a rate: margin documents sum into 11, OSS documents
        /// into 5, 0% into 6_2 on intra-community supplies and 6_1 otherwise.
        /// </summary>
        private static string Grupa(string stawka, string skrot, bool marza)
        {
            if (marza)
                return "11";
            if (skrot == "FVWOSS" || skrot == "KFVWOSS")
                return "5";
            switch (stawka)
            {
                case "23":
                case "22":
                    return "1";
                case "8":
                case "7":
                    return "2";
                case "5":
                    return "3";
                case "4":
                case "3":
                    return "4";
                case "0":
                    return skrot == "WDT" || skrot == "KWDT" ? "6_2" : "6_1";
                case "zw":
                    return "7";
                case "np":
                    return "8";
                case "oo":
                    return "10";
            }
            throw new InvalidOperationException("Stawka VAT \"" + stawka + "\" nie może być zapisana w eFakturze");
        }

        /// <summary>
        /// suma: net, VAT, VAT in PLN, gross. Only groups 1-5 carry VAT, and only 1-4 the VAT in PLN;
        /// the margin group carries the gross amount.
        /// </summary>
        private static void UstawSume(Fa fa, string grupa, decimal[] suma, bool walutowy)
        {
            string netto = Kwota(suma[0]);
            string podatek = Kwota(suma[1]);
            string podatekPLN = walutowy ? Kwota(suma[2]) : null;
            switch (grupa)
            {
                case "1": fa.P_13_1 = netto; fa.P_14_1 = podatek; fa.P_14_1W = podatekPLN; break;
                case "2": fa.P_13_2 = netto; fa.P_14_2 = podatek; fa.P_14_2W = podatekPLN; break;
                case "3": fa.P_13_3 = netto; fa.P_14_3 = podatek; fa.P_14_3W = podatekPLN; break;
                case "4": fa.P_13_4 = netto; fa.P_14_4 = podatek; fa.P_14_4W = podatekPLN; break;
                case "5": fa.P_13_5 = netto; fa.P_14_5 = podatek; break;
                case "6_1": fa.P_13_6_1 = netto; break;
                case "6_2": fa.P_13_6_2 = netto; break;
                case "7": fa.P_13_7 = netto; break;
                case "8": fa.P_13_8 = netto; break;
                case "10": fa.P_13_10 = netto; break;
                case "11": fa.P_13_11 = Kwota(suma[3]); break;
            }
        }

        private static string Zapisz(Faktura faktura)
        {
            XmlSerializerNamespaces przestrzenie = new XmlSerializerNamespaces();
            przestrzenie.Add("", Faktura.Przestrzen);
            UTF8Encoding utf8 = new UTF8Encoding(false);
            using (MemoryStream strumien = new MemoryStream())
            {
                using (XmlWriter pisz = XmlWriter.Create(strumien, new XmlWriterSettings { Encoding = utf8, Indent = true }))
                {
                    new XmlSerializer(typeof(Faktura)).Serialize(pisz, faktura, przestrzenie);
                }
                return utf8.GetString(strumien.ToArray());
            }
        }

        private static string Kwota(decimal kwota)
        {
            return kwota.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static string Cena(decimal cena)
        {
            return cena.ToString("0.00######", CultureInfo.InvariantCulture);
        }

        private static string Data(DateTime data)
        {
            return data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Empty text becomes null, so that the optional element is left out.
        /// </summary>
        private static string Pusty(string tekst)
        {
            return string.IsNullOrEmpty(tekst) ? null : tekst;
        }
    }
}
