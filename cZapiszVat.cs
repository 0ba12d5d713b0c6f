/*
 * Builds totals for each VAT rate of a document from its lines in table dane. ZapiszVat and
 * PoprawVat store their results, while PrzeliczVatKoszty only returns arrays. ZapiszVat rewrites a
 * document's rows in table vat and its totals in dok. PoprawVat recomputes idDokZaliczki from the
 * vat rows of idDokZamowienie and of documents linked to it. Each method groups lines into rate
 * slots, which are parallel arrays indexed by slot, and rounds amounts to two places by formatting
 * with "0.00" and parsing back. mDanePodstawowe.SumowanieVAT decides whether per-line VAT is
 * summed or recomputed from a slot's total.
 */
using System;
using System.Linq;


namespace ZaldeVel
{
    /// <summary>
    /// Declares no fields, so an instance carries nothing between calls. Every method works from
    /// its arguments, fresh database queries and static settings on mDanePodstawowe.
    /// </summary>
    class cZapiszVat
    {

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal. Null becomes an empty string
        /// and every quote is doubled. When mDanePodstawowe.MySql is 1, each backslash is doubled
        /// first. Example: O'B becomes O''B.
        /// </summary>
        private static string LiteralSql(string wartosc)
        {
            string wynik = wartosc ?? "";
            if (mDanePodstawowe.MySql == 1)
            {
                // MySQL by default reads a backslash inside a string literal as an escape
                // character, so doubling it makes it arrive as a single backslash.
                wynik = wynik.Replace("\\", "\\\\");
            }
            return wynik.Replace("'", "''");
        }

        //metoda suma i dzieli wartości vat
        public void ZapiszVat(int id, int TypDokumentu, int iloscPozycjiTowarowych)
        {

            // Parallel arrays indexed by rate slot. vat holds the rate name and vatw its fraction
            // (0.23 for 23%). suma, vatSuma and brutto accumulate net, VAT and gross after
            // conversion by kurs. suma_w, vatsumaw and brutto_w hold the same in the waluta
            // amounts. Slots start at 1, and only slots 1 to 8 are read later.
            string[] vat = new string[11];
            decimal[] vatw = new decimal[11];
            decimal[] suma = new decimal[11];
            decimal[] vatSuma = new decimal[11];
            decimal[] suma_w = new decimal[11];
            decimal[] brutto = new decimal[11];
            decimal[] brutto_w = new decimal[11];
            decimal[] vatsumaw = new decimal[11];


            int jest_vat_wartosc = 0;
            decimal vat_w = 0;

            IZestawRekordowService Zest;
            IZestawRekordowService Zpom;


            cTypDok TypD = new cTypDok(TypDokumentu);

            // When a line count is given, the count of dane rows for the document is queried again
            // and again until it equals iloscPozycjiTowarowych, so totals are built only once that
            // many lines are visible. There is no pause or limit, and the loop exits only on an
            // exact match.
            if (iloscPozycjiTowarowych > 0)
            {


                do
                {
                    Zpom = new ZestawRekordowService("select count(1) as l from dane where nrdok =" + id.ToString() + "  ");


                } while (Zpom.wartoscCalkowita("l") != iloscPozycjiTowarowych);
            }


            // Returns one row per distinct vat/vatw pair in the document's lines, highest rate
            // first, and these rows decide which slots exist. Example: lines at 23%, 8% and again
            // 23% give slot 1 = 23% and slot 2 = 8%.
            IZestawRekordowService Zvat = new ZestawRekordowService("select vat,vatw from dane where nrdok =" + id.ToString() + " group by vat,vatw order by vatw desc  ");

            int i = 1;

            // Fills slots from 1 in query order, with no gaps.
            while (!Zvat.czyKoniec())
            {


                jest_vat_wartosc++;

                vat[i] = Zvat.wartoscTekstowa("vat");
                vatw[i] = Zvat.wartoscDziesietna("vatw");
                Zvat.nastepnyRekord();
                i++;

            }



            // Everything that follows runs only when the dok row exists, including deleting and
            // rewriting the vat rows and the dok totals. Otherwise the method returns without
            // writing anything.
            Zest = new ZestawRekordowService("SELECT * FROM  dok where id = " + id.ToString());
            int istnieje = 0;
            if (!Zest.czyKoniec())
            {

                istnieje++;
                i = 1;
                while (i <= 8)
                {
                    if (!string.IsNullOrEmpty(vat[i]))
                    {

                        // Lines are selected by rate name alone, with one query per filled slot.
                        // The rate used in the arithmetic comes from the slot, not from each line.
                        Zvat = new ZestawRekordowService("select netto , brutto, netto_waluta,brutto_waluta,brutto_zakup,vatw from dane where nrdok=" + Zest.wartoscCalkowita("id").ToString() + " and vat='" + LiteralSql(vat[i]) + "'");
                        vat_w = 0;
                        while (!Zvat.czyKoniec())
                        {
                            // Takes the converted branch when kurs is non-zero and it is not the
                            // case that kurs is 1 with an empty waluta. Example: kurs 4.30 with
                            // waluta EUR is converted. kurs 1 with an empty waluta, or kurs 0,
                            // falls to the direct branch.
                            if (!(Zest.wartoscDziesietna("kurs") == 1 & Zest.wartoscTekstowa("waluta") == "") && Zest.wartoscDziesietna("kurs") != 0)
                            {

                                // For net-entered converted lines, waluta amounts are added
                                // unrounded, while each converted amount is rounded per line.
                                // Example: netto_waluta 10, kurs 4.3217 and rate 0.23 add 43.22 to
                                // suma, 9.94 to vatSuma and 53.16 to brutto.
                                if (Zest.wartoscCalkowita("nettoczybrutto") == 0)
                                {

                                    suma_w[i] += Zvat.wartoscDziesietna("netto_waluta");  //netto waluta

                                    // The waluta gross and VAT are derived from netto_waluta and
                                    // the slot rate, not read from brutto_waluta.
                                    brutto_w[i] += Zvat.wartoscDziesietna("netto_waluta") * (1 + vatw[i]);

                                    vatsumaw[i] += (Zvat.wartoscDziesietna("netto_waluta") * (1 + vatw[i]) - Zvat.wartoscDziesietna("netto_waluta"));

                                    suma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto_waluta") * Zest.wartoscDziesietna("kurs")  ).ToString("0.00"));//obliczona wartosc w pln

                                    vatSuma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto_waluta") * Zest.wartoscDziesietna("kurs") * vatw[i]).ToString("0.00"));

                                    brutto[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto_waluta") * (1 + vatw[i]) * Zest.wartoscDziesietna("kurs")).ToString("0.00"));


                                }
                                else
                                {

                                    // The waluta net is the gross divided by 1 plus the rate, then
                                    // rounded. The waluta VAT is the gross minus that same rounded
                                    // net, so per line the two add back exactly to brutto_waluta.
                                    suma_w[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_waluta") / (1 + vatw[i])).ToString("0.00"));

                                    brutto_w[i] += Zvat.wartoscDziesietna("brutto_waluta");

                                    vatsumaw[i] += Zvat.wartoscDziesietna("brutto_waluta") - (Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_waluta") / (1 + vatw[i])).ToString("0.00")));

                                    suma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_waluta") / (1 + vatw[i]) * Zest.wartoscDziesietna("kurs")).ToString("0.00"));

                                    vatSuma[i] += Convert.ToDecimal(((Zvat.wartoscDziesietna("brutto_waluta") - Zvat.wartoscDziesietna("brutto_waluta") / (1 + vatw[i])) * Zest.wartoscDziesietna("kurs")).ToString("0.00"));

                                    brutto[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_waluta")  * Zest.wartoscDziesietna("kurs")).ToString("0.00"));



                                }
                            }
                            else
                            {

                                if (Zest.wartoscCalkowita("nettoczybrutto") == 0)
                                {

                                    // A margin invoice (Skrot FM) takes the purchase price off
                                    // each line. In net mode, the amount subtracted from suma is
                                    // the net part of brutto_zakup. Example: brutto_zakup 123 at
                                    // 0.23 gives 100.00 net, so 100.00 is subtracted.
                                    suma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto") - ((TypD.Skrot == "FM") ? Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_zakup") / (1 + vatw[i])).ToString("0.00")) : 0)).ToString("0.00"));

                                    // The FM part of the VAT is taken from the already rounded
                                    // purchase net, so it matches the net subtracted from suma.
                                    // Example: 100.00 × 0.23 gives 23.00.
                                    vatSuma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * vatw[i] - ((TypD.Skrot == "FM") ? Convert.ToDecimal((Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_zakup") / (1 + vatw[i])).ToString("0.00")) * vatw[i]).ToString("0.00")) : 0)).ToString("0.00"));

                                    brutto[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * (1 + vatw[i]) - ((TypD.Skrot == "FM") ? Zvat.wartoscDziesietna("brutto_zakup") : 0)).ToString("0.00"));


                                }
                                else
                                {

                                    // In gross mode on an FM document, the gross less brutto_zakup
                                    // is divided by 1 plus the rate. Example: brutto 246,
                                    // brutto_zakup 123 and rate 0.23 leave 123, giving 100.00 net,
                                    // 23.00 VAT and 123.00 gross.
                                    suma[i] += Convert.ToDecimal(((Zvat.wartoscDziesietna("brutto") - ((TypD.Skrot == "FM") ? Zvat.wartoscDziesietna("brutto_zakup"): 0)) / (1 + vatw[i])).ToString("0.00"));

                                    vatSuma[i] += Convert.ToDecimal(((Zvat.wartoscDziesietna("brutto") - ((TypD.Skrot == "FM") ? Zvat.wartoscDziesietna("brutto_zakup") : 0))  - ((Zvat.wartoscDziesietna("brutto") - ((TypD.Skrot == "FM") ? Zvat.wartoscDziesietna("brutto_zakup") : 0))  / (1 + vatw[i]))).ToString("0.00"));

                                    brutto[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") - ((TypD.Skrot == "FM") ? Zvat.wartoscDziesietna("brutto_zakup") : 0)).ToString("0.00"));



                                }
                            }

                            vat_w = Zvat.wartoscDziesietna("vatw");
                            // When SumowanieVAT is false, the slot is rederived from its running
                            // total after each line instead of keeping the sum of per-line rounded
                            // VAT. The values left after the slot's last line therefore come from
                            // the whole total. Example: three net lines of 0.10 at 0.23 give 0.02
                            // each (0.06 summed), but 0.30 × 0.23 = 0.069 gives 0.07.
                            if (!mDanePodstawowe.SumowanieVAT)
                            {
                                // Gross mode keeps the accumulated gross (brutto or brutto_w) and
                                // rederives net and VAT from it. Net mode keeps suma and rederives
                                // VAT and gross.
                                if (Zest.wartoscCalkowita("nettoczybrutto") != 0)
                                {

                                    if (!(Zest.wartoscDziesietna("kurs") == 1 & Zest.wartoscTekstowa("waluta") == "") && Zest.wartoscDziesietna("kurs") != 0)
                                    {

                                        // In the converted gross case, net and VAT are derived
                                        // from the waluta gross total and then multiplied by kurs.
                                        // The VAT expression -(-x + x/(1+v)) equals x - x/(1+v).
                                        // brutto itself stays the sum of per-line converted gross
                                        // amounts.
                                        suma[i] = Convert.ToDecimal((brutto_w[i] / (1 + vat_w) * Zest.wartoscDziesietna("kurs")).ToString("0.00"));
                                        vatSuma[i] = Convert.ToDecimal((-(-brutto_w[i] + brutto_w[i] / (1 + vat_w)) * Zest.wartoscDziesietna("kurs")).ToString("0.00"));
                                    }
                                    else
                                    {
                                        suma[i] = Convert.ToDecimal((brutto[i] / (1 + vat_w)).ToString("0.00"));
                                        vatSuma[i] = brutto[i] - (Convert.ToDecimal((brutto[i] / (1 + vat_w)).ToString("0.00")));
                                    }

                                }
                                else
                                {
                                    if (!(Zest.wartoscDziesietna("kurs") == 1 & Zest.wartoscTekstowa("waluta") == "") && Zest.wartoscDziesietna("kurs") != 0)
                                    {

                                        // In the converted net case, VAT is the waluta net total
                                        // times kurs times the rate. brutto becomes that VAT plus
                                        // the converted net already held in suma.
                                        vatSuma[i] = Convert.ToDecimal((suma_w[i] * Zest.wartoscDziesietna("kurs") * vat_w).ToString("0.00"));

                                        brutto[i] = vatSuma[i] + suma[i];
                                    }
                                    else
                                    {
                                        vatSuma[i] = Convert.ToDecimal((suma[i] * vat_w ).ToString("0.00"));
                                        brutto[i] = vatSuma[i] + suma[i];
                                    }

                                }

                            }

                            Zvat.nastepnyRekord();
                        }
                    }
                    i += 1;
                }

              



                // A positive skorygowany holds a dok id whose lines are subtracted, so each slot
                // ends as this document's lines minus that document's. Example: 100.00 net at 23%
                // there and 80.00 net here leave suma at -20.00. With SumowanieVAT false, vatSuma
                // ends at -4.60 and brutto at -24.60.
                if (Zest.wartoscCalkowita("skorygowany") > 0)
                {


                    // wyliczam te same stawki co w korygowanej fakturze czasami brak stawki 23%
                    if (Zest.wartoscCalkowita("skorygowany") > 0)
                    {
                        // Merges that document's rate names into the slots. Each name is looked up
                        // in slots 1 to 8 and the search stops at a match. Otherwise the name
                        // fills the first empty slot, which sits right after the last filled one.
                        // A name that finds all eight slots full and no match is dropped.
                        Zvat = new ZestawRekordowService("select vat,vatw from dane where nrdok =" + Zest.wartoscCalkowita("skorygowany") + " group by vat,vatw order by vatw desc  ");
                        while (!Zvat.czyKoniec())
                        {
                            i = 1;
                            while (i <= 8)
                            {
                                if ((string.IsNullOrEmpty(vat[i])))
                                {

                                    jest_vat_wartosc++;

                                    vat[i] = Zvat.wartoscTekstowa("vat");
                                    vatw[i] = Zvat.wartoscDziesietna("vatw");
                                    i++;
                                    break;

                                }
                                else if ((vat[i] == Zvat.wartoscTekstowa("vat")))
                                {
                                    break;
                                }
                                i++;
                            }
                            Zvat.nastepnyRekord();
                        }

                    }


                    i = 1;
                    while (i <= 8)
                    {
                        if (!string.IsNullOrEmpty(vat[i]))
                        {

                            // Each slot is reduced by that document's lines with the same name,
                            // using the same formulas as above with the signs reversed. The
                            // converted test and kurs come from ZestDokKor. nettoczybrutto and the
                            // FM check still come from this document.
                            Zvat = new ZestawRekordowService("select (netto),(brutto),netto_waluta,brutto_waluta,brutto_zakup,vatw  from dane where nrdok=" + Zest.wartoscCalkowita("skorygowany").ToString() + " and vat='" + LiteralSql(vat[i]) + "'");
                            vat_w = 0;
                            IZestawRekordowService ZestDokKor = new ZestawRekordowService("select kurs,waluta from  dok where id = " + Zest.wartoscCalkowita("skorygowany").ToString());
                            while (!Zvat.czyKoniec())
                            {
                                if (!(ZestDokKor.wartoscDziesietna("kurs") == 1 & ZestDokKor.wartoscTekstowa("waluta") == "") && ZestDokKor.wartoscDziesietna("kurs") != 0)
                                {

                                    if (Zest.wartoscCalkowita("nettoczybrutto") == 0)
                                    {

                                        suma_w[i] -= Zvat.wartoscDziesietna("netto_waluta");  //netto waluta

                                        brutto_w[i] -= Zvat.wartoscDziesietna("netto_waluta") * (1 + vatw[i]);

                                        vatsumaw[i] -= (Zvat.wartoscDziesietna("netto_waluta") * (1 + vatw[i]) - Zvat.wartoscDziesietna("netto_waluta"));

                                        suma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto_waluta") * ZestDokKor.wartoscDziesietna("kurs")  ).ToString("0.00"));//obliczona wartosc w pln

                                        vatSuma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto_waluta") * ZestDokKor.wartoscDziesietna("kurs") * vatw[i]).ToString("0.00"));

                                        brutto[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto_waluta") * (1 + vatw[i]) * ZestDokKor.wartoscDziesietna("kurs")).ToString("0.00"));


                                    }
                                    else
                                    {

                                        suma_w[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_waluta") / (1 + vatw[i])).ToString("0.00"));

                                        brutto_w[i] -= Zvat.wartoscDziesietna("brutto_waluta");

                                        vatsumaw[i] -= Zvat.wartoscDziesietna("brutto_waluta") - (Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_waluta") / (1 + vatw[i])).ToString("0.00")));

                                        suma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_waluta") / (1 + vatw[i]) * ZestDokKor.wartoscDziesietna("kurs")).ToString("0.00"));

                                        vatSuma[i] -= Convert.ToDecimal(((Zvat.wartoscDziesietna("brutto_waluta") - Zvat.wartoscDziesietna("brutto_waluta") / (1 + vatw[i])) * ZestDokKor.wartoscDziesietna("kurs")).ToString("0.00"));

                                        brutto[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_waluta")  * ZestDokKor.wartoscDziesietna("kurs")).ToString("0.00"));



                                    }
                                }
                                else
                                {

                                    if (Zest.wartoscCalkowita("nettoczybrutto") == 0)
                                    {

                                        suma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto") - ((TypD.Skrot == "FM") ? Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_zakup") / (1 + vatw[i])).ToString("0.00")) : 0)).ToString("0.00"));

                                        vatSuma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * vatw[i] - ((TypD.Skrot == "FM") ? Convert.ToDecimal((Convert.ToDecimal((Zvat.wartoscDziesietna("brutto_zakup") / (1 + vatw[i])).ToString("0.00")) * vatw[i]).ToString("0.00")) : 0)).ToString("0.00"));

                                        brutto[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * (1 + vatw[i]) - ((TypD.Skrot == "FM") ? Zvat.wartoscDziesietna("brutto_zakup") : 0)).ToString("0.00"));


                                    }
                                    else
                                    {

                                        suma[i] -= Convert.ToDecimal(((Zvat.wartoscDziesietna("brutto") - ((TypD.Skrot == "FM") ? Zvat.wartoscDziesietna("brutto_zakup"): 0)) / (1 + vatw[i])).ToString("0.00"));

                                        vatSuma[i] -= Convert.ToDecimal(((Zvat.wartoscDziesietna("brutto") - ((TypD.Skrot == "FM") ? Zvat.wartoscDziesietna("brutto_zakup") : 0))  - ((Zvat.wartoscDziesietna("brutto") - ((TypD.Skrot == "FM") ? Zvat.wartoscDziesietna("brutto_zakup") : 0))  / (1 + vatw[i]))).ToString("0.00"));

                                        brutto[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") - ((TypD.Skrot == "FM") ? Zvat.wartoscDziesietna("brutto_zakup") : 0)).ToString("0.00"));



                                    }
                                }
                                vat_w = Zvat.wartoscDziesietna("vatw");

                                // Without SumowanieVAT the slot is rederived from the remaining
                                // difference. Gross mode splits brutto by the rate and net mode
                                // adds VAT on suma. Both use the direct totals whatever the kurs.
                                if (!mDanePodstawowe.SumowanieVAT)
                                {
                                    if (Zest.wartoscCalkowita("nettoczybrutto") != 0)
                                    {
                                       suma[i] = Convert.ToDecimal((brutto[i] / (1 + vat_w)).ToString("0.00"));
                                       vatSuma[i] = brutto[i] - (Convert.ToDecimal((brutto[i] / (1 + vat_w)).ToString("0.00")));
                                    }
                                    else
                                    {
                                        vatSuma[i] = Convert.ToDecimal((suma[i] * vat_w ).ToString("0.00"));
                                        brutto[i] = vatSuma[i] + suma[i]; 

                                    }

                                }
                                Zvat.nastepnyRekord();
                            }
                        }
                        i += 1;
                    }

                }


                decimal vat0 = 0;
                decimal netto_w0 = 0;
                decimal brutto0 = 0;
                decimal brutto_w0 = 0;
                decimal vat_w0 = 0;
                decimal vat_w1 = 0;


                // Clears this document's rows in table vat before any cVat is added for it.
                mDanePodstawowe.mDB.querySql("delete from vat where iddok=" + id.ToString());
                i = 1;

                // Only slots 1 to 8 with a rate name produce a cVat record, in slot order. The
                // document's own rates come first, highest first, followed by names merged from
                // skorygowany.
                for (int x = 1; x <= 8; x++)
                {
                    if (!string.IsNullOrEmpty(vat[x]))
                    {

                        cVat vat_pom = new cVat();

                        vat_pom.idDok = id;
                        vat_pom.vatStawkaWartosc = vatw[x];
                        vat_pom.vatStawka = vat[x];

                        vat_pom.netto = suma[x];
                        vat_pom.brutto = brutto[x];
                        vat_pom.netto_waluta = suma_w[x];
                        vat_pom.brutto_waluta = brutto_w[x];
                        vat_pom.vat_waluta = vatsumaw[x];
                        vat_pom.vat = vatSuma[x];

                        vat_pom.Dodaj();
                    
                        // vat0 collects the net total, vat_w0 the VAT, and vat_w1 the waluta VAT.
                        vat0 += suma[x];
                        brutto0 += brutto[x];
                        vat_w0 += vatSuma[x];
                        netto_w0 += suma_w[x];
                        brutto_w0 += brutto_w[x];
                        vat_w1 += vatsumaw[x];
                    }
                }
               // For types FM and KFM, the netto, brutto and vat columns of dok are left
               // untouched. Only the waluta totals below and the vat rows are written.
               if (TypD.Skrot != "FM" & TypD.Skrot != "KFM")
                {
                    // Each column is written by its own ZapiszDoBazy call filtered by id. When
                    // mDanePodstawowe.MySql is 1, mDanePodstawowe.Przecinek in the text is
                    // replaced by a dot. Example: if Przecinek is a comma, 123,45 becomes 123.45.
                    mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "netto", mDanePodstawowe.MySql == 1 ? vat0.ToString().Replace(mDanePodstawowe.Przecinek, ".") : vat0.ToString() } }, "id=" + id.ToString());
                    mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "brutto", mDanePodstawowe.MySql == 1 ? brutto0.ToString().Replace(mDanePodstawowe.Przecinek, ".") : brutto0.ToString() } }, "id=" + id.ToString());
                    mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "vat", mDanePodstawowe.MySql == 1 ? vat_w0.ToString().Replace(mDanePodstawowe.Przecinek, ".") : vat_w0.ToString() } }, "id=" + id.ToString());
                }

                mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "netto_waluta", mDanePodstawowe.MySql == 1 ? netto_w0.ToString().Replace(mDanePodstawowe.Przecinek, ".") : netto_w0.ToString() } }, "id=" + id.ToString());
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "brutto_waluta", mDanePodstawowe.MySql == 1 ? brutto_w0.ToString().Replace(mDanePodstawowe.Przecinek, ".") : brutto_w0.ToString() } }, "id=" + id.ToString());
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "vat_waluta", mDanePodstawowe.MySql == 1 ? vat_w1.ToString().Replace(mDanePodstawowe.Przecinek, ".") : vat_w1.ToString() } }, "id=" + id.ToString());

            }
        }



        /// <summary>
        /// Recomputes the rate breakdown of idDokZaliczki, then writes its dok netto, vat and
        /// brutto and fresh vat rows. With CzyFakturaKoncowa 0, the starting amounts are the vat
        /// rows of idDokZamowienie less those of its other linked non-FV documents, and Zaliczka is
        /// spread over them. Otherwise the start is idDokZaliczki's own rows less every other
        /// linked document.
        /// </summary>
        public void PoprawVat(int idDokZaliczki, int idDokZamowienie, decimal Zaliczka, int iloscPozycjiTowarowych , int CzyFakturaKoncowa = 0)
        {


            // Slots here start at 0 and j counts the filled ones. Later loops run to vatw.Length
            // and skip empty names.
            string[] vat = new string[11];
            decimal[] vatw = new decimal[11];
            decimal[] suma = new decimal[11];
            decimal[] vatSuma = new decimal[11];
            decimal[] netto_w = new decimal[11];
            decimal[] brutto_w = new decimal[11];
            decimal[] brutto_waluta = new decimal[11];
            decimal[] vatSuma_w = new decimal[11];
            decimal[] udzial = new decimal[11];


            decimal bruttoOgol = 0;
            decimal vat0 = 0;
            decimal brutto0 = 0;
            decimal vat_w;
            vat_w = 0;

            IZestawRekordowService _Zpom;

            int i = 0;

            // Waits, as in ZapiszVat, until idDokZaliczki has exactly iloscPozycjiTowarowych
            // lines.
            if(iloscPozycjiTowarowych > 0)
            {

                do
                {
                    _Zpom = new ZestawRekordowService("select count(1) as l from dane where nrdok =" + idDokZaliczki.ToString() + "  ");


                } while (_Zpom.wartoscCalkowita("l") != iloscPozycjiTowarowych);

            }
            int j = 0;


            // Rates are gathered from the lines of both documents, so a rate present in only one
            // still gets a slot. Slots are ordered by rate, highest first.
            IZestawRekordowService Zest2 = new ZestawRekordowService("select vat,vatw from dane where nrdok =" + idDokZamowienie.ToString() + " or nrdok =" + idDokZaliczki.ToString() + " group by vat,vatw order by vatw desc  ");
            while (!Zest2.czyKoniec())
            {

                vat[j] = Zest2.wartoscTekstowa("vat");
                vatw[j] = Zest2.wartoscDziesietna("vatw");

                Zest2.nastepnyRekord();
                j++;
            }

            int ii = 0;

            if (CzyFakturaKoncowa == 0)
            {

            for (ii = 0; ii < j; ii++)
            {
                if (!string.IsNullOrEmpty(vat[ii]))
                {
                    // Sums the vat rows of idDokZamowienie for this rate name. brutto_w here holds
                    // the brutto column and brutto_waluta the waluta one.
                    Zest2 = new ZestawRekordowService("select * from vat where iddok=" + idDokZamowienie.ToString() + " and vatnazwa='" + LiteralSql(vat[ii]) + "' ");
                    while (!Zest2.czyKoniec())
                    {
                        vatSuma[ii] += Zest2.wartoscDziesietna("vat");
                        brutto_w[ii] += Zest2.wartoscDziesietna("brutto");
                        suma[ii] += Zest2.wartoscDziesietna("netto");
                        netto_w[ii] += Zest2.wartoscDziesietna("netto_waluta");
                        brutto_waluta[ii] += Zest2.wartoscDziesietna("brutto_waluta");

                        vatSuma_w[ii] += Zest2.wartoscDziesietna("vat_waluta");
                        Zest2.nastepnyRekord();
                    }
                    cTypDok fz = new cTypDok("FV");

                    // Subtracts this rate's vat rows of every dok whose idzam is idDokZamowienie.
                    // It skips documents of the type looked up as FV and idDokZaliczki itself.
                    // bruttoOgol then sums the remainders over all rates.
                    Zest2 = new ZestawRekordowService("select * from vat where iddok in (select id from dok where idzam=" + idDokZamowienie.ToString() + " and typ<> " + fz.id.ToString() + " )  and iddok<>" + idDokZaliczki.ToString() + " and vatnazwa='" + LiteralSql(vat[ii]) + "'  ");

                    while (!Zest2.czyKoniec())
                    {
                        vatSuma[ii] -= Zest2.wartoscDziesietna("vat");
                        brutto_w[ii] -= Zest2.wartoscDziesietna("brutto");
                        suma[ii] -= Zest2.wartoscDziesietna("netto");
                            netto_w[ii] -= Zest2.wartoscDziesietna("netto_waluta");
                        brutto_waluta[ii] -= Zest2.wartoscDziesietna("brutto_waluta");

                        vatSuma_w[ii] -= Zest2.wartoscDziesietna("vat_waluta");
                        Zest2.nastepnyRekord();
                    }

                    bruttoOgol += brutto_w[ii];
                }
            }


            }
else
            {

                // Starts from idDokZaliczki's own vat rows and subtracts every other document
                // linked through idzam, with no type filter.
                for (ii = 0; ii < j; ii++)
                {
                    if (!string.IsNullOrEmpty(vat[ii]))
                    {
                        Zest2 = new ZestawRekordowService("select * from vat where iddok=" + idDokZaliczki.ToString() + " and vatnazwa='" + LiteralSql(vat[ii]) + "' ");
                        while (!Zest2.czyKoniec())
                        {
                            vatSuma[ii] += Zest2.wartoscDziesietna("vat");
                            brutto_w[ii] += Zest2.wartoscDziesietna("brutto");
                            suma[ii] += Zest2.wartoscDziesietna("netto");
                            netto_w[ii] += Zest2.wartoscDziesietna("netto_waluta");
                            brutto_waluta[ii] += Zest2.wartoscDziesietna("brutto_waluta");

                            vatSuma_w[ii] += Zest2.wartoscDziesietna("vat_waluta");
                            Zest2.nastepnyRekord();
                        }

                        Zest2 = new ZestawRekordowService("select * from vat where iddok in (select id from dok where idzam=" + idDokZamowienie.ToString() + "  )  and iddok<>" + idDokZaliczki.ToString() + " and vatnazwa='" + LiteralSql(vat[ii]) + "'  ");

                        while (!Zest2.czyKoniec())
                        {
                            vatSuma[ii] -= Zest2.wartoscDziesietna("vat");
                            brutto_w[ii] -= Zest2.wartoscDziesietna("brutto");
                            suma[ii] -= Zest2.wartoscDziesietna("netto");
                            netto_w[ii] -= Zest2.wartoscDziesietna("netto_waluta");
                            brutto_waluta[ii] -= Zest2.wartoscDziesietna("brutto_waluta");

                            vatSuma_w[ii] -= Zest2.wartoscDziesietna("vat_waluta");
                            Zest2.nastepnyRekord();
                        }

                        bruttoOgol += brutto_w[ii];
                    }
                }

            }





            // Gives each rate's share of the remaining gross, and a share stays 0 when the total
            // is 0. Example: remainders of 123.00 at 23% and 107.00 at 7% give shares of about
            // 0.5348 and 0.4652.
            for (ii = 0; ii < vatw.Length; ii++)
            {
               if (!string.IsNullOrEmpty(vat[ii]) & bruttoOgol !=0)
                {

                    udzial[ii] = brutto_w[ii]  / bruttoOgol ;
                }
            }


            // Reset so that in case 0 it sums the rounded split amounts, which the shortfall check
            // compares with Zaliczka.
            bruttoOgol = 0;

            
            // Only CzyFakturaKoncowa 0 has a case. Any other value writes the remainders computed
            // above unchanged.
            switch (CzyFakturaKoncowa)
            {

                case 0:

                    for (ii = 0; ii < vatw.Length; ii++)
                    {
                        if (!string.IsNullOrEmpty(vat[ii]))
                        {

                            // Zaliczka is split by share and rounded with Math.Round, which rounds
                            // halves to even. Net is the gross divided by 1 plus the rate, and VAT
                            // is the rest. Example: Zaliczka 100.00 with the shares above gives
                            // 53.48 and 46.52, and the first splits into 43.48 net and 10.00 VAT.
                            brutto_w[ii] = Math.Round(Zaliczka * udzial[ii], 2);

                            vatSuma[ii] = brutto_w[ii] - Math.Round((brutto_w[ii] / (1 + vatw[ii])), 2);
                            suma[ii] = Math.Round((brutto_w[ii] / (1 + vatw[ii])), 2);

                            // Waluta amounts are scaled by the same share without rounding, so
                            // they follow the remaining waluta amounts, not Zaliczka.
                            netto_w[ii] = netto_w[ii] * udzial[ii];
                            vatSuma_w[ii] = vatSuma_w[ii] * udzial[ii];
                            brutto_waluta[ii] = brutto_waluta[ii] * udzial[ii];

                            bruttoOgol += brutto_w[ii];


                        }

                    }



                    // Rounding can leave the split short, and the missing cents go to slot 0, the
                    // highest rate, whose net and VAT are rederived. Example: three equal shares
                    // of 100.00 give 33.33 each (99.99), so slot 0 becomes 33.34, which at 23% is
                    // 27.11 net and 6.23 VAT. A split that rounds above Zaliczka is left as it is.
                    if (Zaliczka > bruttoOgol)
                    {

                        brutto_w[0] = brutto_w[0] + Zaliczka - bruttoOgol;

                        vatSuma[0] = brutto_w[0] - Math.Round((brutto_w[0] / (1 + vatw[0])), 2);
                        suma[0] = Math.Round((brutto_w[0] / (1 + vatw[0])), 2);

                    }
                    break;
            }


            // Totals count only named slots: vat0 gets net, vat_w VAT and brutto0 gross.
            for (i = 0; i < vatw.Length; i++)
            {

                if (!(string.IsNullOrEmpty(vat[i])))
                {
                    vat0 += suma[i];
                    vat_w += vatSuma[i];
                    brutto0 += brutto_w[i];
                }
            }


            mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "netto", mDanePodstawowe.MySql == 1 ? vat0.ToString().Replace(mDanePodstawowe.Przecinek, ".") : vat0.ToString() } }, "id=" + idDokZaliczki.ToString());
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "vat", mDanePodstawowe.MySql == 1 ? vat_w.ToString().Replace(mDanePodstawowe.Przecinek, ".") : vat_w.ToString() } }, "id=" + idDokZaliczki.ToString());
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "brutto", mDanePodstawowe.MySql == 1 ? brutto0.ToString().Replace(mDanePodstawowe.Przecinek, ".") : brutto0.ToString() } }, "id=" + idDokZaliczki.ToString());


            // The delete comes after the reads above. When CzyFakturaKoncowa is not 0, the
            // starting amounts are idDokZaliczki's own vat rows, which would be gone if the delete
            // ran first.
            mDanePodstawowe.mDB.querySql("delete from vat  where iddok=" + idDokZaliczki.ToString());
         
            for (i = 0; i < vatw.Length; i++)
            {
                if (!string.IsNullOrEmpty(vat[i]))
                {

                    cVat vat_pom = new cVat();

                    vat_pom.idDok = idDokZaliczki;
                    vat_pom.vatStawkaWartosc = vatw[i];
                    vat_pom.vatStawka = vat[i];

                    vat_pom.netto = suma[i];
                    vat_pom.brutto = brutto_w[i];
                    vat_pom.netto_waluta = netto_w[i];
                    vat_pom.brutto_waluta = brutto_waluta[i];
                    vat_pom.vat_waluta = vatSuma_w[i];
                    vat_pom.vat = vatSuma[i];

                    vat_pom.Dodaj();

                }
            }


        }





        /// <summary>
        /// Returns rate results for document id without writing anything. Index 0 holds suma, 1
        /// vatSuma, 2 netto_w, 3 the vat names and 4 vatw, and each array's slots start at 1. A
        /// line with polowavat set puts half its net and VAT in its own slot. Its other half, net
        /// plus VAT, goes into the net of the NP slot.
        /// </summary>
        public Array[] PrzeliczVatKoszty(int id)
        {


            string[] vat = new string[11];
            decimal[] vatw = new decimal[11];
            decimal[] suma = new decimal[11];
            decimal[] vatSuma = new decimal[11];
            decimal[] netto_w = new decimal[11];
            decimal[] brutto_w = new decimal[11];



            int jest_vat_wartosc = 0;
            decimal vat_w = 0;

            Array[] tablica_wynikow = new Array[5];




            jest_vat_wartosc = 0;
            IZestawRekordowService Zvat = new ZestawRekordowService("select vat,vatw from dane where nrdok =" + id.ToString() + " group by vat,vatw order by vatw desc  ");

            int i = 1;
            int ss = 0;
            while (!Zvat.czyKoniec())
            {


                jest_vat_wartosc++;
                // Remembers the slot of a rate named NP or np in ss, so polowavat lines have a
                // target.
                if (Zvat.wartoscTekstowa("vat") == "NP" | Zvat.wartoscTekstowa("vat") == "np")
                {
                    ss = i;
                }
                vat[i] = Zvat.wartoscTekstowa("vat");
                vatw[i] = Zvat.wartoscDziesietna("vatw");
                Zvat.nastepnyRekord();
                i++;           

            }

            // With no NP rate but at least one polowavat line, a zero-rate NP slot is appended
            // after the last filled slot. The break makes the body run at most once.
            if(ss == 0) 
            {
                Zvat = new ZestawRekordowService("select polowavat from dane where nrdok in (" + id.ToString() + ") and  polowavat=true group by polowavat");
                while (!Zvat.czyKoniec())
                {

                    vat[i] = "NP";
                    vatw[i] = 0;
                    ss = i;
                    i++;
                    break;

                }
            }




            // When the dok row is missing, nothing past the rate list is computed, and the
            // returned arrays carry names and rates with zero amounts.
            IZestawRekordowService Zest = new ZestawRekordowService("SELECT * FROM  dok where id = " + id.ToString());
            int istnieje = 0;
            if (!Zest.czyKoniec())
            {
                istnieje++;
                i = 1;
                while (i <= 8)
                {
                    if (!string.IsNullOrEmpty(vat[i]))
                    {

                        // polowavat is selected with each line so that both the split and the
                        // recompute below can test it.
                        Zvat = new ZestawRekordowService("select netto , brutto, netto_waluta,brutto_waluta,brutto_zakup,vatw,polowavat from dane where nrdok=" + Zest.wartoscCalkowita("id").ToString() + " and vat='" + LiteralSql(vat[i]) + "' ");
                        vat_w = 0;
                        while (!Zvat.czyKoniec())
                        {
                            if(Zest.wartoscCalkowita("nettoczybrutto") == 0)
                            {

                                // Example for a net line with polowavat set: netto 100.00 at 0.23
                                // adds 50.00 to suma and netto_w and 11.50 to vatSuma. It adds
                                // 61.50 (50.00 + 11.50) to suma[ss].
                                if (Zvat.wartoscLogiczna("polowavat"))
                                {
                                    suma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto") / 2).ToString("0.00"));

                                    netto_w[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto") / 2).ToString("0.00"));

                                    vatSuma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * vatw[i] / 2).ToString("0.00"));

                                    suma[ss] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto") / 2).ToString("0.00")) + Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * vatw[i] / 2).ToString("0.00"));

                                }
                                else
                                {

                                    suma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto")).ToString("0.00"));

                                    // In this method netto_w mirrors suma from the netto column,
                                    // and no waluta columns are used.
                                    netto_w[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto")).ToString("0.00"));

                                    vatSuma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * vatw[i]).ToString("0.00"));

                                }

                                // brutto_w always receives the line's full gross, flagged or not,
                                // and the recompute below starts from it.
                                brutto_w[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * (1 + vatw[i])).ToString("0.00"));


                            }
                            else
                            {

                                // Gross example: brutto 123.00 at 0.23 with polowavat set adds
                                // 50.00 net, 11.50 VAT and 61.50 to suma[ss].
                                if (Zvat.wartoscLogiczna("polowavat"))
                                {

                                    suma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") / (1 + vatw[i]) / 2).ToString("0.00"));

                                    netto_w[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") / (1 + vatw[i]) / 2).ToString("0.00"));

                                    vatSuma[i] += Convert.ToDecimal(((Zvat.wartoscDziesietna("brutto") - Zvat.wartoscDziesietna("brutto") / (1 + vatw[i])) / 2).ToString("0.00"));


                                    suma[ss] += Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") / (1 + vatw[i]) / 2).ToString("0.00")) + Convert.ToDecimal(((Zvat.wartoscDziesietna("brutto") - Zvat.wartoscDziesietna("brutto") / (1 + vatw[i])) / 2).ToString("0.00"));

                                }
                                else
                                {

                                    suma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") / (1 + vatw[i])).ToString("0.00"));


                                    netto_w[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") / (1 + vatw[i])).ToString("0.00"));

                                    vatSuma[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") - Zvat.wartoscDziesietna("brutto") / (1 + vatw[i])).ToString("0.00"));

                                }

                                brutto_w[i] += Convert.ToDecimal((Zvat.wartoscDziesietna("brutto")).ToString("0.00"));

                            }

                            vat_w = Zvat.wartoscDziesietna("vatw");
                            // When SumowanieVAT is false the slot is rederived after each line.
                            // The polowavat test reads the current line, so the last line's flag
                            // decides whether the slot total is halved.
                            if (!mDanePodstawowe.SumowanieVAT)
                            {

                                if (Zest.wartoscCalkowita("nettoczybrutto") != 0)
                                {

                                    // For a half-deductible line, the net and VAT worked out
                                    // from the full gross are halved. The NP slot is left as it is.
                                    if (Zvat.wartoscLogiczna("polowavat"))
                                    {
                                        suma[i] = Convert.ToDecimal((brutto_w[i] / (1 + vat_w) / 2).ToString("0.00"));

                                        netto_w[i] = Convert.ToDecimal((brutto_w[i] / (1 + vat_w) / 2).ToString("0.00"));

                                        vatSuma[i] = Convert.ToDecimal(((brutto_w[i] - Convert.ToDecimal((brutto_w[i] / (1 + vat_w)).ToString("0.00"))) / 2).ToString("0.00"));
                                    }
                                    else
                                    {
                                    suma[i] = Convert.ToDecimal((brutto_w[i] / (1 + vat_w)).ToString("0.00"));


                                    netto_w[i] = Convert.ToDecimal((brutto_w[i] / (1 + vat_w)).ToString("0.00"));

                                    vatSuma[i] = brutto_w[i] - Convert.ToDecimal((brutto_w[i] / (1 + vat_w)).ToString("0.00"));
                                    }


                                }
                                else
                                {
                                    // Net mode recomputes VAT from the accumulated suma, which for
                                    // flagged lines already holds halved amounts. brutto_w becomes
                                    // that net plus VAT.
                                    vatSuma[i] = Convert.ToDecimal((suma[i] * vat_w).ToString("0.00"));

                                    brutto_w[i] = vatSuma[i] + suma[i];
                                }

                            }

                            Zvat.nastepnyRekord();
                        }
                    }
                    i += 1;
                }


                // As in ZapiszVat, the rate names of the skorygowany document are merged into the
                // slots and its lines are subtracted. The polowavat split is reversed, including
                // the part taken off suma[ss].
                if (Zest.wartoscCalkowita("skorygowany") > 0)
                {


                    // wyliczam te same stawki co w korygowanej fakturze czasami brak stawki 23%
                    if (Zest.wartoscCalkowita("skorygowany") > 0)
                    {
                        Zvat = new ZestawRekordowService("select vat,vatw from dane where nrdok =" + Zest.wartoscCalkowita("skorygowany") + " group by vat,vatw order by vatw desc  ");
                        while (!Zvat.czyKoniec())
                        {
                            i = 1;
                            while (i <= 8)
                            {
                                if ((string.IsNullOrEmpty(vat[i])))
                                {

                                    jest_vat_wartosc++;

                                    vat[i] = Zvat.wartoscTekstowa("vat");
                                    vatw[i] = Zvat.wartoscDziesietna("vatw");
                                    i++;
                                    break;

                                }
                                else if ((vat[i] == Zvat.wartoscTekstowa("vat")))
                                {
                                    break;
                                }
                                i++;
                            }
                            Zvat.nastepnyRekord();
                        }

                    }


                    i = 1;
                    while (i <= 8)
                    {
                        if (!string.IsNullOrEmpty(vat[i]))
                        {

                            Zvat = new ZestawRekordowService("select (netto),(brutto),netto_waluta,brutto_waluta,brutto_zakup,vatw,polowavat  from dane where nrdok=" + Zest.wartoscCalkowita("skorygowany").ToString() + " and vat='" + LiteralSql(vat[i]) + "'");
                            vat_w = 0;
                            IZestawRekordowService ZestDokKor = new ZestawRekordowService("select kurs,waluta from  dok where id = " + Zest.wartoscCalkowita("skorygowany").ToString());
                            while (!Zvat.czyKoniec())
                            {
                                // kurs is not used here. The netto or brutto column, chosen by
                                // this document's nettoczybrutto, decides the branch.
                                if (Zest.wartoscCalkowita("nettoczybrutto") == 0)
                                {

                                    if (Zvat.wartoscLogiczna("polowavat"))
                                    {
                                        suma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto") / 2).ToString("0.00"));

                                        netto_w[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto") / 2).ToString("0.00"));

                                        vatSuma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * vatw[i] / 2).ToString("0.00"));

                                        suma[ss] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto") / 2).ToString("0.00")) + Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * vatw[i] / 2).ToString("0.00"));

                                    }
                                    else
                                    {

                                        suma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto")).ToString("0.00"));

                                        netto_w[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto")).ToString("0.00"));

                                        vatSuma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * vatw[i]).ToString("0.00"));

                                    }

                                    brutto_w[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("netto") * (1 + vatw[i])).ToString("0.00"));


                                }
                                else
                                {

                                    if (Zvat.wartoscLogiczna("polowavat"))
                                    {

                                        suma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") / (1 + vatw[i]) / 2).ToString("0.00"));

                                        netto_w[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") / (1 + vatw[i]) / 2).ToString("0.00"));

                                        vatSuma[i] -= Convert.ToDecimal(((Zvat.wartoscDziesietna("brutto") - Zvat.wartoscDziesietna("brutto") / (1 + vatw[i])) / 2).ToString("0.00"));


                                        suma[ss] -= Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") / (1 + vatw[i]) / 2).ToString("0.00")) + Convert.ToDecimal(((Zvat.wartoscDziesietna("brutto") - Zvat.wartoscDziesietna("brutto") / (1 + vatw[i])) / 2).ToString("0.00"));

                                    }
                                    else
                                    {

                                        suma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") / (1 + vatw[i])).ToString("0.00"));


                                        netto_w[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") / (1 + vatw[i])).ToString("0.00"));

                                        vatSuma[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("brutto") - Zvat.wartoscDziesietna("brutto") / (1 + vatw[i])).ToString("0.00"));

                                    }

                                    brutto_w[i] -= Convert.ToDecimal((Zvat.wartoscDziesietna("brutto")).ToString("0.00"));

                                }

                                vat_w = Zvat.wartoscDziesietna("vatw");

                                if (!mDanePodstawowe.SumowanieVAT)
                                {

                                    if (Zest.wartoscCalkowita("nettoczybrutto") != 0)
                                    {

                                        if (Zvat.wartoscLogiczna("polowavat"))
                                        {
                                            suma[i] = Convert.ToDecimal((brutto_w[i] / (1 + vat_w) / 2).ToString("0.00"));


                                            netto_w[i] = Convert.ToDecimal((brutto_w[i] / (1 + vat_w) / 2).ToString("0.00"));

                                            vatSuma[i] = Convert.ToDecimal(((brutto_w[i] - Convert.ToDecimal((brutto_w[i] / (1 + vat_w)).ToString("0.00"))) / 2).ToString("0.00"));

                                            // Here suma[ss] is assigned rather than added to,
                                            // taking the halves of this slot's remaining gross.
                                            suma[ss] = Convert.ToDecimal((brutto_w[i] / (1 + vat_w) / 2).ToString("0.00")) + Convert.ToDecimal(((brutto_w[i] - Convert.ToDecimal((brutto_w[i] / (1 + vat_w)).ToString("0.00"))) / 2).ToString("0.00"));

                                        }
                                        else
                                        {
                                            suma[i] = Convert.ToDecimal((brutto_w[i] / (1 + vat_w)).ToString("0.00"));


                                            netto_w[i] = Convert.ToDecimal((brutto_w[i] / (1 + vat_w)).ToString("0.00"));

                                            vatSuma[i] = brutto_w[i] - Convert.ToDecimal((brutto_w[i] / (1 + vat_w)).ToString("0.00"));

                                        }


                                    }
                                    else
                                    {
                                        if (Zvat.wartoscLogiczna("polowavat"))
                                        {
                                            vatSuma[i] = Convert.ToDecimal((suma[i] * vat_w / 2).ToString("0.00"));


                                            // The net is halved after the VAT is calculated from
                                            // the full net, so the VAT is half of the full
                                            // amount's VAT. suma[ss] then takes the halved net
                                            // plus that VAT.
                                            suma[i] = Convert.ToDecimal((suma[i] / 2).ToString("0.00"));
                                            netto_w[i] = Convert.ToDecimal((netto_w[i] / 2).ToString("0.00"));
                                            suma[ss] = suma[i] + vatSuma[i];

                                            brutto_w[i] = vatSuma[i] + suma[i];
                                        }
                                        else
                                        {
                                            vatSuma[i] = Convert.ToDecimal((suma[i] * vat_w).ToString("0.00"));


                                            brutto_w[i] = vatSuma[i] + suma[i];

                                        }

                                    }

                                }

                                Zvat.nastepnyRekord();
                            }
                        }
                        i += 1;
                    }

                }

            }

            // The arrays are stored as Array, so callers cast each entry back. Entries 0 to 2 and
            // 4 are decimal[] and entry 3 is string[].
            tablica_wynikow[0] = suma;
            tablica_wynikow[1] = vatSuma;
            tablica_wynikow[2] = netto_w;
            tablica_wynikow[3] = vat;
            tablica_wynikow[4] = vatw;

            return tablica_wynikow;
        


        } // public

    }//class
}//namesapce
