/*
 * Edits the fiscal printer configuration kept in static fields of mDanePodstawowe and persists
 * each value through mParametry.Zapisz. Load copies those fields into the controls, binds the
 * printer-type and COM-port lists, and reselects the saved codes by stepping through
 * SelectedIndex. It then sets which buttons are enabled and which connection fields are visible.
 * Save checks the drawer delay, copies every control back to both the field and the store, warns
 * about conflicting document settings and then calls Odswiez. The test and daily-report actions
 * each create a cWykonajFiskalizacje, call Otwarcie, do their work, and call Zamkniecie in that
 * order.
 */
using ZaldeVel.Class;
using ZaldeVel.Sprzedaz;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Settings window for the fiscal printer. It loads values from mDanePodstawowe, writes them
    /// back through mParametry under keys named "...KasyFiskalnej", and runs the connection test
    /// and the reports.
    /// </summary>
    internal class fUstawieniaDrukarkaFiskalna : Form
    {
        /// <summary>
        /// Only builds the controls and wires their events. Values are filled in later by the Load
        /// handler, so constructing the form reads nothing from mDanePodstawowe.
        /// </summary>
        public fUstawieniaDrukarkaFiskalna()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each setting is written in two places: the static field on mDanePodstawowe and the
        /// parameter store. The payment-acceptance flag is the one key that keeps the
        /// "DrukarkiFiskalnej" ending. Every Zapisz call passes 0 as its third argument.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            short opoznienie;
            // An empty box fails the parse too, so the delay cannot be left blank. For example
            // "250" becomes 250, while "40000" or "abc" shows the error and nothing is saved.
            if (!short.TryParse(this.txtOpoznienieKasyFiskalnej.Text, out opoznienie))
            {
                cFunkcje.OknoWiadomosciBlad("Nieprawidłowa wartość opóźnienia otwarcia szuflady.");
                return;
            }
            // The button stays disabled while the settings are written, so a second click cannot
            // start an overlapping save.
            this.btZapisz.Enabled = false;
            // Each check box is copied into its boolean field first, and then that field, not the
            // control, is passed to Zapisz, so the stored value and the in-memory value are the
            // same.
            mDanePodstawowe.CzyPARDrukarkiFiskalnej = this.cbCzyPARDrukarkiFiskalnej.Checked;
            mDanePodstawowe.mParametry.Zapisz("CzyPARKasyFiskalnej", mDanePodstawowe.CzyPARDrukarkiFiskalnej, 0);
            mDanePodstawowe.CzyFaktDrukarkiFiskalnej = this.cbCzyFaktDrukarkiFiskalnej.Checked;
            mDanePodstawowe.mParametry.Zapisz("CzyFaktKasyFiskalnej", mDanePodstawowe.CzyFaktDrukarkiFiskalnej, 0);
            mDanePodstawowe.AkceptacjaFormyPlatnosciDrukarkiFiskalnej = this.cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Checked;
            mDanePodstawowe.mParametry.Zapisz("AkceptacjaFormyPlatnosciDrukarkiFiskalnej", mDanePodstawowe.AkceptacjaFormyPlatnosciDrukarkiFiskalnej, 0);
            mDanePodstawowe.NrDokumentuDrukarkiFiskalnej = this.cbNrDokumentuDrukarkiFiskalnej.Checked;
            mDanePodstawowe.mParametry.Zapisz("NrDokumentuKasyFiskalnej", mDanePodstawowe.NrDokumentuDrukarkiFiskalnej, 0);
            mDanePodstawowe.SzufladaDrukarkiFiskalnej = this.cbSzufladaDrukarkiFiskalnej.Checked;
            mDanePodstawowe.mParametry.Zapisz("SzufladaKasyFiskalnej", mDanePodstawowe.SzufladaDrukarkiFiskalnej, 0);
            // The delay text must parse as a 16-bit integer (-32768..32767). It is checked before
            // any setting is written.
            mDanePodstawowe.OpoznienieDrukarkiFiskalnej = opoznienie;
            mDanePodstawowe.mParametry.Zapisz("OpoznienieKasyFiskalnej", mDanePodstawowe.OpoznienieDrukarkiFiskalnej, 0);
            // The raw SelectedValue is stored first. The in-memory copy below takes its string
            // form, and an empty string means no printer is chosen.
            mDanePodstawowe.mParametry.Zapisz("TypKasyFiskalnej", this.cbTypDrukarkiFiskalnej.SelectedValue, 0);
            // ToString on the bound code gives "" for the empty first entry and, for example,
            // "Elzab3" for Elzab Mera. Polacznie switches on this string, and the warning block
            // below tests it against "".
            mDanePodstawowe.TypDrukarkiFiskalnej = this.cbTypDrukarkiFiskalnej.SelectedValue.ToString();
            mDanePodstawowe.mParametry.Zapisz("PortKasyFiskalnej", this.cbPortKasyFiskalnej.SelectedValue, 0);
            // The serial port is saved even when TCP/IP is chosen, so switching back to serial
            // later restores the last COM selection.
            mDanePodstawowe.PortDrukarkiFiskalnej = this.cbPortKasyFiskalnej.SelectedValue.ToString();
            // The connection type is stored as a combo index: 0 is serial port, 1 is TCP/IP. Load
            // relies on the same numbering.
            mDanePodstawowe.PolaczeniDrukarkiFiskalnej = this.cbPolaczenie.SelectedIndex;
            mDanePodstawowe.mParametry.Zapisz("PolaczeniKasyFiskalnej", mDanePodstawowe.PolaczeniDrukarkiFiskalnej, 0);
            // Host and TCP port are kept as plain strings exactly as typed. They are saved
            // whatever connection type is selected, just like the COM port above.
            mDanePodstawowe.IPDrukarkiFiskalnej = this.txtIP.Text;
            mDanePodstawowe.mParametry.Zapisz("IPKasyFiskalnej", mDanePodstawowe.IPDrukarkiFiskalnej, 0);
            mDanePodstawowe.PortIPDrukarkiFiskalnej = this.txtIPPort.Text;
            mDanePodstawowe.mParametry.Zapisz("PortIPKasyFiskalnej", mDanePodstawowe.PortIPDrukarkiFiskalnej, 0);
            // The confirmation appears before the conflict check, so a single save can show two
            // message boxes in a row.
            cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
            // The conflict warnings only matter when a printer is configured, so they are skipped
            // for the empty type.
            if (mDanePodstawowe.TypDrukarkiFiskalnej != "")
            {
                string dane = "";

                // Receipts fiscalise correctly only when VAT totals are not taken from document
                // lines. This message warns about that conflicting document setting.
                if (mDanePodstawowe.SumowanieVAT)
                {
                    dane += "Aby poprawnie fiskalizować Paragony należy w zakładce Paramtery dokumentów odznaczyć Sumy VAT w stawkach pobierz z pozycji dokumentów.";
                }

                // Fiscalising invoices needs gross-price selling. The warning is raised only when
                // invoice receipts are enabled and prices are net.
                if(!mDanePodstawowe.Brutto && mDanePodstawowe.CzyFaktDrukarkiFiskalnej)
                {
                    dane += "Aby poprawnie fiskalizować Faktury należy w zakładce Paramtery dokumentów zaznaczyć Sprzedaż w cenach brutto.";
                }

                // Both messages can be concatenated into one box, with no separator between them.
                if (dane != "")
                {
                    cFunkcje.OknoWiadomosciInformacyjne(dane);
                }
            }
            // The only early return happens before the button is disabled, so every path that
            // reaches the end leaves it enabled again.
            this.btZapisz.Enabled = true;
            // The parameter store is refreshed after all writes, so other readers see the new
            // values.
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// The order of steps matters. Each list's DataSource is bound before its saved code is
        /// searched for, and the button states and the connection visibility are set last, from the
        /// final selections.
        /// </summary>
        private void fUstawieniaDrukarkaFiskalna_Load(object sender, EventArgs e)
        {
            // Restores the window position saved under nazwaFormy. FormClosed writes it back under
            // the same key.
            ObslugaFormy obslugaFormy = new ObslugaFormy(this, this.nazwaFormy);
            obslugaFormy.OdczytaniePozycji();
            // Holds the printer-type entries. Each ListValues pairs a display name with the short
            // code that is persisted and later switched on in Polacznie.
            ArrayList arrayList = new ArrayList();
            this.cbCzyPARDrukarkiFiskalnej.Checked = mDanePodstawowe.CzyPARDrukarkiFiskalnej;
            this.cbCzyFaktDrukarkiFiskalnej.Checked = mDanePodstawowe.CzyFaktDrukarkiFiskalnej;
            this.cbNrDokumentuDrukarkiFiskalnej.Checked = mDanePodstawowe.NrDokumentuDrukarkiFiskalnej;
            this.cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Checked = mDanePodstawowe.AkceptacjaFormyPlatnosciDrukarkiFiskalnej;
            this.cbSzufladaDrukarkiFiskalnej.Checked = mDanePodstawowe.SzufladaDrukarkiFiskalnej;
            // The delay is shown as its plain number, so a saved 250 appears as "250" and parses
            // back unchanged on the next save.
            this.txtOpoznienieKasyFiskalnej.Text = mDanePodstawowe.OpoznienieDrukarkiFiskalnej.ToString();
            this.txtIP.Text = mDanePodstawowe.IPDrukarkiFiskalnej;
            this.txtIPPort.Text = mDanePodstawowe.PortIPDrukarkiFiskalnej;
            // The first entry has an empty code. Selecting it means no fiscal printer, and the
            // test and report buttons are disabled.
            arrayList.Add(new ListValues("", ""));
            arrayList.Add(new ListValues("Elzab FP-600A", "Elzab1"));
            arrayList.Add(new ListValues("Elzab Omega I / II", "Elzab2"));
            arrayList.Add(new ListValues("Elzab Mera", "Elzab3"));
            arrayList.Add(new ListValues("Elzab Mera E", "Elzab4"));
            arrayList.Add(new ListValues("Elzab Mera EFV", "Elzab5"));
            arrayList.Add(new ListValues("Elzab Mera TE", "Elzab6"));
            arrayList.Add(new ListValues("Elzab D10", "Elzab7"));
            arrayList.Add(new ListValues("Elzab Zeta", "Elzab8"));
            arrayList.Add(new ListValues("Elzab Cube Online", "Elzab9"));

            // The Novitus codes are not in display order ("novitus5" comes before "novitus4").
            // Only the codes are persisted, so the list order can change without affecting saved
            // settings.
            arrayList.Add(new ListValues("Novitus BONO", "novitus1"));
            arrayList.Add(new ListValues("Novitus DELIO", "novitus2"));
            arrayList.Add(new ListValues("Novitus DEON", "novitus3"));
            arrayList.Add(new ListValues("Novitus DEON Online", "novitus5"));
            arrayList.Add(new ListValues("Novitus HDe", "novitus4"));


            // ValueMember and DisplayMember are set before DataSource, so that SelectedValue
            // yields the short code as soon as binding happens.
            this.cbTypDrukarkiFiskalnej.ValueMember = "ShortName";
            this.cbTypDrukarkiFiskalnej.DisplayMember = "LongName";
            this.cbTypDrukarkiFiskalnej.DataSource = arrayList;
            // With no saved type the search is skipped, and the combo keeps whatever item binding
            // selected. The first item is the empty entry.
            if (mDanePodstawowe.TypDrukarkiFiskalnej != "")
            {
                int i = 0;
                // Walks the items by setting SelectedIndex until the saved code matches. Each step
                // fires TypKasyFiskalnej_SelectedIndexChanged. If no code matches, the last item
                // stays selected.
                while (i <= this.cbTypDrukarkiFiskalnej.Items.Count - 1)
                {
                    this.cbTypDrukarkiFiskalnej.SelectedIndex = i;
                    // The comparison is exact and case-sensitive, so a stored "Novitus1" would not
                    // match the code "novitus1".
                    if (this.cbTypDrukarkiFiskalnej.SelectedValue.ToString() == mDanePodstawowe.TypDrukarkiFiskalnej)
                    {
                        break;
                    }
                    i++;
                }
            }
            // Port entries use the same ListValues shape as the type list, so the same
            // ShortName/LongName binding works for both.
            ArrayList listaPortow = new ArrayList();
            // Offers COM 1 to COM 255. The stored value is the bare number as text, for example
            // "3" for "COM 3".
            int j = 1;
            while (j <= 255)
            {
                listaPortow.Add(new ListValues("COM " + j.ToString(), j.ToString()));
                j++;
            }
            this.cbPortKasyFiskalnej.ValueMember = "ShortName";
            this.cbPortKasyFiskalnej.DisplayMember = "LongName";
            this.cbPortKasyFiskalnej.DataSource = listaPortow;
            if (mDanePodstawowe.PortDrukarkiFiskalnej != "")
            {
                // This is the same linear search as for the printer type. A saved "255" steps
                // through all 255 entries before it matches. An unmatched value leaves COM 255
                // selected.
                int i = 0;
                while (i <= this.cbPortKasyFiskalnej.Items.Count - 1)
                {
                    this.cbPortKasyFiskalnej.SelectedIndex = i;
                    if (this.cbPortKasyFiskalnej.SelectedValue.ToString() == mDanePodstawowe.PortDrukarkiFiskalnej)
                    {
                        break;
                    }
                    i++;
                }
            }
            // Sets the button state directly, because the selection-changed handler may not have
            // run for the final selection.
            if (this.cbTypDrukarkiFiskalnej.SelectedValue.ToString() != "")
            {
                this.cbSprawdz.Enabled = true;
                this.btRaportDzienny.Enabled = true;
                this.btRaporOkresowy.Enabled = true;
            }
            else
            {
                this.cbSprawdz.Enabled = false;
                this.btRaportDzienny.Enabled = false;
                this.btRaporOkresowy.Enabled = false;
            }
            // A stored connection index outside the two items throws here, and the selection falls
            // back to serial.
            try
            {
                // For example, a stored 1 selects TCP/IP, while a stored 2 raises
                // ArgumentOutOfRangeException and the catch picks index 0.
                this.cbPolaczenie.SelectedIndex = mDanePodstawowe.PolaczeniDrukarkiFiskalnej;
            }
            catch
            {
                this.cbPolaczenie.SelectedIndex = 0;
            }
            // Setting SelectedIndex to its current value does not raise SelectedIndexChanged, so
            // the visibility is set here as well.
            if (this.cbPolaczenie.SelectedIndex == 0)
            {
                this.lblSerial.Visible = true;
                this.cbPortKasyFiskalnej.Visible = true;
                this.lblportip.Visible = false;
                this.lblIP.Visible = false;
                this.txtIP.Visible = false;
                this.txtIPPort.Visible = false;
                return;
            }
            // Any index other than 0 ends here, showing the host and port fields in place of the
            // COM list.
            this.lblSerial.Visible = false;
            this.cbPortKasyFiskalnej.Visible = false;
            this.lblportip.Visible = true;
            this.lblIP.Visible = true;
            this.txtIP.Visible = true;
            this.txtIPPort.Visible = true;
        }

        /// <summary>
        /// Runs on every change of the type selection, including data-source binding and each step
        /// of Load's search loop. It only toggles the three printer-action buttons.
        /// </summary>
        private void TypKasyFiskalnej_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 while the data source is being bound. The surrounding catch
                // also absorbs a null SelectedValue during binding.
                if (this.cbTypDrukarkiFiskalnej.SelectedIndex != -1)
                {
                    // The empty first entry disables testing and both reports. Any real printer
                    // code enables all three together.
                    if (this.cbTypDrukarkiFiskalnej.SelectedValue.ToString() != "")
                    {
                        this.cbSprawdz.Enabled = true;
                        this.btRaportDzienny.Enabled = true;
                        this.btRaporOkresowy.Enabled = true;
                    }
                    else
                    {
                        this.cbSprawdz.Enabled = false;
                        this.btRaportDzienny.Enabled = false;
                        this.btRaporOkresowy.Enabled = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the printer, then writes its name, version, serial number and VAT rate table into
        /// txtOpis. An error box is shown only when the connection cannot be opened.
        /// </summary>
        private void Polacznie()
        {
            // A new instance is created for each test, so nothing from an earlier click is reused.
            cWykonajFiskalizacje cWykonajFiskalizacje = new cWykonajFiskalizacje();
            if (cWykonajFiskalizacje.Otwarcie())
            {
                string text = cWykonajFiskalizacje.Nazwa();
                int[] array = cWykonajFiskalizacje.StawkiVat();
                string opisDrukarki = "";
                // Each header line ends with NewLine and each rate line below starts with one, so
                // a blank line separates the header from the rate list.
                opisDrukarki = "Nazwa drukarki: " + text + Environment.NewLine;
                opisDrukarki = opisDrukarki + "Wersja: " + cWykonajFiskalizacje.Wersja() + Environment.NewLine;
                opisDrukarki = opisDrukarki + "Numer seryjny drukarki: " + cWykonajFiskalizacje.Numer() + Environment.NewLine;
                // Letter i is paired with array[i + 1]. On an Elzab, array = {3, 2300, 800, 10000}
                // yields "Stawka A: 23%", "Stawka B: 8%" and "Stawka C: zw".
                string[] literyStawek = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };
                try
                {
                    // array[0] holds the number of VAT rates the printer reported, and the rates
                    // themselves start at array[1]. Rate i is labelled with letter literyStawek[i], so
                    // only ten letters, A to J, are available. Any exception in this loop,
                    // including a rate past J, is swallowed by the empty catch, and whatever text
                    // was built so far is still shown.
                    for (int i = 0; i < array[0]; i++)
                    {
                        // The branch follows the saved printer type, not the current combo
                        // selection. A change that has not been saved is tested against the old
                        // model's rate encoding.
                        string typDrukarkiFiskalnej = mDanePodstawowe.TypDrukarkiFiskalnej;
                        // A type that is in neither case list adds no rate lines at all. The name,
                        // version and serial number are still shown.
                        switch (typDrukarkiFiskalnej)
                        {
                            case "Elzab1":
                            case "Elzab2":
                            case "Elzab3":
                            case "Elzab4":
                            case "Elzab5":
                            case "Elzab6":
                            case "Elzab7":
                            case "Elzab8":
                            case "Elzab9":
                                // Elzab models encode a reserved rate as 25500 and an exempt rate
                                // as 10000. Any other value is hundredths of a percent.
                                if (array[i + 1] == 25500)
                                {
                                    opisDrukarki = opisDrukarki + Environment.NewLine + "Stawka " + literyStawek[i] + ": rezerwowa";
                                }
                                else if (array[i + 1] == 10000)
                                {
                                    opisDrukarki = opisDrukarki + Environment.NewLine + "Stawka " + literyStawek[i] + ": zw";
                                }
                                else
                                {
                                    // Integer division drops the fraction, so 2300 shows as "23%"
                                    // but 550 shows as "5%".
                                    opisDrukarki = string.Concat(new string[]
                                    {
                                    opisDrukarki,
                                    Environment.NewLine,
                                    "Stawka ",
                                    literyStawek[i],
                                    ": ",
                                    (array[i + 1] / 100).ToString(),
                                    "%"
                                    });
                                }
                                break;
                            case "novitus1":
                            case "novitus2":
                            case "novitus3":
                            case "novitus4":
                            case "novitus5":
                            case "termal1":
                                // Novitus models, and the "termal1" type, use -100 for a reserved
                                // rate and -200 for an exempt one. Other values are hundredths of
                                // a percent, as for Elzab.
                                if (array[i + 1] == -100)
                                {
                                    opisDrukarki = opisDrukarki + Environment.NewLine + "Stawka " + literyStawek[i] + ": rezerwowa";
                                }
                                else if (array[i + 1] == -200)
                                {
                                    opisDrukarki = opisDrukarki + Environment.NewLine + "Stawka " + literyStawek[i] + ": zw";
                                }
                                else
                                {
                                    opisDrukarki = string.Concat(new string[]
                                    {
                                    opisDrukarki,
                                    Environment.NewLine,
                                    "Stawka ",
                                    literyStawek[i],
                                    ": ",
                                    (array[i + 1] / 100).ToString(),
                                    "%"
                                    });
                                }
                                break;
                        }
                    }
                }
                catch
                {
                }
                this.txtOpis.Text = opisDrukarki;
            }
            else
            {
                cFunkcje.OknoWiadomosciBlad("Nie można ustanowić połączenia z drukarką.\nSprawdź port i typ drukarki.");
            }
            // Zamkniecie is called whether or not Otwarcie succeeded, so the printer channel is
            // released on both paths.
            cWykonajFiskalizacje.Zamkniecie();
        }

        private void cbSprawdz_Click(object sender, EventArgs e)
        {
            this.Polacznie();
        }

        /// <summary>
        /// Follows the same open, act, close order as Polacznie, with a new cWykonajFiskalizacje
        /// for each click.
        /// </summary>
        private void btRaportDzienny_Click(object sender, EventArgs e)
        {
            cWykonajFiskalizacje cWykonajFiskalizacje = new cWykonajFiskalizacje();
            cWykonajFiskalizacje.Otwarcie();
            cWykonajFiskalizacje.RaportDzienny();
            cWykonajFiskalizacje.Zamkniecie();
        }

        /// <summary>
        /// The periodic report has its own window, opened as a child of the main MDI window.
        /// </summary>
        private void btRaporOkresowy_Click(object sender, EventArgs e)
        {
            // Shown modeless as an MDI child, so this settings dialog stays usable while the
            // report window is open.
            new fwRaportFiskalny
            {
                MdiParent = mDanePodstawowe._MDI
            }.Show();
        }

        /// <summary>
        /// Index 0 is the serial port and shows the COM list. Any other index is TCP/IP and shows
        /// the host and port fields, which share the same screen position.
        /// </summary>
        private void cbPolaczenie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the visibility block at the end of Load. The two must stay in step when
            // connection controls are added or renamed.
            if (this.cbPolaczenie.SelectedIndex == 0)
            {
                this.lblSerial.Visible = true;
                this.cbPortKasyFiskalnej.Visible = true;
                this.lblportip.Visible = false;
                this.lblIP.Visible = false;
                this.txtIP.Visible = false;
                this.txtIPPort.Visible = false;
                return;
            }
            this.lblSerial.Visible = false;
            this.cbPortKasyFiskalnej.Visible = false;
            this.lblportip.Visible = true;
            this.lblIP.Visible = true;
            this.txtIP.Visible = true;
            this.txtIPPort.Visible = true;
        }

        /// <summary>
        /// Tied to FormClosed rather than to a button, so the position is saved however the window
        /// is closed.
        /// </summary>
        private void fUstawieniaDrukarkaFiskalna_FormClosed(object sender, FormClosedEventArgs e)
        {
            new ObslugaFormy(this, this.nazwaFormy).ZapiszPozycji();
        }

        /// <summary>
        /// Standard designer disposal. It releases the components container when disposing, then
        /// lets Form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and attaches every event handler, including Load and
        /// FormClosed. The three action buttons start disabled and the TCP/IP fields start hidden,
        /// which matches an empty printer type and a serial connection until Load sets the real
        /// state.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbCzyPARDrukarkiFiskalnej = new CheckBox();
            this.Label29 = new Label();
            this.cbTypDrukarkiFiskalnej = new ComboBox();
            this.Label22 = new Label();
            this.btZapisz = new Button();
            this.label1 = new Label();
            this.cbNrDokumentuDrukarkiFiskalnej = new CheckBox();
            this.label2 = new Label();
            this.cbPortKasyFiskalnej = new ComboBox();
            this.lblSerial = new Label();
            this.cbSzufladaDrukarkiFiskalnej = new CheckBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.cbSprawdz = new System.Windows.Forms.Button();
            this.txtOpis = new TextBox();
            this.btRaportDzienny = new System.Windows.Forms.Button();
            this.btRaporOkresowy = new System.Windows.Forms.Button();
            this.cbCzyFaktDrukarkiFiskalnej = new CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPolaczenie = new ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new TextBoxPlaceholder();
            this.txtIPPort = new TextBoxPlaceholder();
            this.lblportip = new System.Windows.Forms.Label();
            this.cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej = new CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOpoznienieKasyFiskalnej = new TextBoxInteger();
            base.SuspendLayout();
            this.cbCzyPARDrukarkiFiskalnej.Location = new Point(333, 150);
            this.cbCzyPARDrukarkiFiskalnej.Name = "cbCzyPARDrukarkiFiskalnej";
            this.cbCzyPARDrukarkiFiskalnej.Size = new Size(56, 24);
            this.cbCzyPARDrukarkiFiskalnej.TabIndex = 6;
            this.cbCzyPARDrukarkiFiskalnej.Text = "tak";
            this.Label29.Location = new Point(12, 155);
            this.Label29.Name = "Label29";
            this.Label29.Size = new Size(315, 19);
            this.Label29.TabIndex = 18;
            this.Label29.Text = "Automatycznie rejestruj Paragony na drukarce fiskalnej";
            this.cbTypDrukarkiFiskalnej.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTypDrukarkiFiskalnej.Location = new Point(108, 47);
            this.cbTypDrukarkiFiskalnej.Name = "cbTypDrukarkiFiskalnej";
            this.cbTypDrukarkiFiskalnej.Size = new Size(281, 21);
            this.cbTypDrukarkiFiskalnej.TabIndex = 1;
            this.cbTypDrukarkiFiskalnej.SelectedIndexChanged += this.TypKasyFiskalnej_SelectedIndexChanged;
            this.Label22.Location = new Point(12, 49);
            this.Label22.Name = "Label22";
            this.Label22.Size = new Size(80, 16);
            this.Label22.TabIndex = 12;
            this.Label22.Text = "Typ drukarki";
            this.btZapisz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btZapisz.Location = new Point(395, 12);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new Size(75, 23);
            this.btZapisz.TabIndex = 102;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += this.btZapisz_Click;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0xEE);
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(128, 16);
            this.label1.TabIndex = 101;
            this.label1.Text = "Drukarka fiskalna";
            this.cbNrDokumentuDrukarkiFiskalnej.Location = new Point(333, 210);
            this.cbNrDokumentuDrukarkiFiskalnej.Name = "cbNrDokumentuDrukarkiFiskalnej";
            this.cbNrDokumentuDrukarkiFiskalnej.Size = new Size(56, 24);
            this.cbNrDokumentuDrukarkiFiskalnej.TabIndex = 8;
            this.cbNrDokumentuDrukarkiFiskalnej.Text = "tak";
            this.label2.Location = new Point(12, 215);
            this.label2.Name = "label2";
            this.label2.Size = new Size(315, 23);
            this.label2.TabIndex = 104;
            this.label2.Text = "Drukuj numer dokumentu sprzedaży";
            this.cbPortKasyFiskalnej.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPortKasyFiskalnej.Location = new Point(108, 101);
            this.cbPortKasyFiskalnej.Name = "cbPortKasyFiskalnej";
            this.cbPortKasyFiskalnej.Size = new Size(123, 21);
            this.cbPortKasyFiskalnej.TabIndex = 3;
            this.lblSerial.Location = new Point(12, 103);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new Size(80, 16);
            this.lblSerial.TabIndex = 106;
            this.lblSerial.Text = "Port";
            this.cbSzufladaDrukarkiFiskalnej.Location = new Point(333, 270);
            this.cbSzufladaDrukarkiFiskalnej.Name = "cbSzufladaDrukarkiFiskalnej";
            this.cbSzufladaDrukarkiFiskalnej.Size = new Size(56, 24);
            this.cbSzufladaDrukarkiFiskalnej.TabIndex = 10;
            this.cbSzufladaDrukarkiFiskalnej.Text = "tak";
            this.label5.Location = new Point(12, 275);
            this.label5.Name = "label5";
            this.label5.Size = new Size(315, 30);
            this.label5.TabIndex = 110;
            this.label5.Text = "Automatycznie otwórz szufladę (opcja tylko dla kas z szuflada)";
            this.label6.Location = new Point(12, 305);
            this.label6.Name = "label6";
            this.label6.Size = new Size(289, 23);
            this.label6.TabIndex = 111;
            this.label6.Text = "Opóźnienie otwarcia szuflady w msek.";
            this.cbSprawdz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbSprawdz.Enabled = false;
            this.cbSprawdz.Location = new Point(15, 329);
            this.cbSprawdz.Name = "cbSprawdz";
            this.cbSprawdz.Size = new Size(123, 23);
            this.cbSprawdz.TabIndex = 20;
            this.cbSprawdz.Text = "Sprawdz połącznie";
            this.cbSprawdz.UseVisualStyleBackColor = true;
            this.cbSprawdz.Click += this.cbSprawdz_Click;
            this.txtOpis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtOpis.BorderStyle = BorderStyle.None;
            this.txtOpis.Location = new Point(15, 382);
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.ReadOnly = true;
            this.txtOpis.Size = new Size(455, 157);
            this.txtOpis.TabIndex = 114;
            this.btRaportDzienny.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btRaportDzienny.Enabled = false;
            this.btRaportDzienny.Location = new Point(144, 329);
            this.btRaportDzienny.Name = "btRaportDzienny";
            this.btRaportDzienny.Size = new Size(147, 23);
            this.btRaportDzienny.TabIndex = 21;
            this.btRaportDzienny.Text = "Drukuj raport dobowy";
            this.btRaportDzienny.UseVisualStyleBackColor = true;
            this.btRaportDzienny.Click += this.btRaportDzienny_Click;
            this.btRaporOkresowy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btRaporOkresowy.Enabled = false;
            this.btRaporOkresowy.Location = new Point(297, 329);
            this.btRaporOkresowy.Name = "btRaporOkresowy";
            this.btRaporOkresowy.Size = new Size(147, 23);
            this.btRaporOkresowy.TabIndex = 22;
            this.btRaporOkresowy.Text = "Drukuj raport okresowy";
            this.btRaporOkresowy.UseVisualStyleBackColor = true;
            this.btRaporOkresowy.Click += this.btRaporOkresowy_Click;
            this.cbCzyFaktDrukarkiFiskalnej.Location = new Point(333, 180);
            this.cbCzyFaktDrukarkiFiskalnej.Name = "cbCzyFaktDrukarkiFiskalnej";
            this.cbCzyFaktDrukarkiFiskalnej.Size = new Size(56, 24);
            this.cbCzyFaktDrukarkiFiskalnej.TabIndex = 7;
            this.cbCzyFaktDrukarkiFiskalnej.Text = "tak";
            this.label4.Location = new Point(12, 185);
            this.label4.Name = "label4";
            this.label4.Size = new Size(315, 19);
            this.label4.TabIndex = 118;
            this.label4.Text = "Drukuj paragon fiskalny do Faktury VAT";
            this.cbPolaczenie.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPolaczenie.Items.AddRange(new object[] { "Serial port", "TCP/IP" });
            this.cbPolaczenie.Location = new Point(108, 74);
            this.cbPolaczenie.Name = "cbPolaczenie";
            this.cbPolaczenie.Size = new Size(123, 21);
            this.cbPolaczenie.TabIndex = 2;
            this.cbPolaczenie.SelectedIndexChanged += this.cbPolaczenie_SelectedIndexChanged;
            this.label7.Location = new Point(12, 76);
            this.label7.Name = "label7";
            this.label7.Size = new Size(80, 16);
            this.label7.TabIndex = 120;
            this.label7.Text = "Połączenie";
            this.lblIP.Location = new Point(12, 104);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new Size(80, 16);
            this.lblIP.TabIndex = 121;
            this.lblIP.Text = "Host";
            this.lblIP.Visible = false;
            this.txtIP.BorderStyle = BorderStyle.Fixed3D;
            this.txtIP.Location = new Point(108, 100);
            this.txtIP.Mask = "";
            this.txtIP.MaxLength = 0x7fff;
            this.txtIP.Mulitiline = false;
            this.txtIP.Name = "txtIP";
            this.txtIP.ScrollBars = ScrollBars.None;
            this.txtIP.SelectionLength = 0;
            this.txtIP.SelectionStart = 0;
            this.txtIP.Size = new Size(123, 20);
            this.txtIP.TabIndex = 4;
            this.txtIP.Placeholder = "adres IP";
            this.txtIP.TextAlign = HorizontalAlignment.Left;
            this.txtIP.Visible = false;
            this.txtIPPort.BorderStyle = BorderStyle.Fixed3D;
            this.txtIPPort.Location = new Point(108, 126);
            this.txtIPPort.Mask = "";
            this.txtIPPort.MaxLength = 0x7fff;
            this.txtIPPort.Mulitiline = false;
            this.txtIPPort.Name = "txtIPPort";
            this.txtIPPort.ScrollBars = ScrollBars.None;
            this.txtIPPort.SelectionLength = 0;
            this.txtIPPort.SelectionStart = 0;
            this.txtIPPort.Size = new Size(123, 20);
            this.txtIPPort.TabIndex = 5;
            this.txtIPPort.Placeholder = "port";
            this.txtIPPort.TextAlign = HorizontalAlignment.Left;
            this.txtIPPort.Visible = false;
            this.lblportip.Location = new Point(12, 130);
            this.lblportip.Name = "lblportip";
            this.lblportip.Size = new Size(80, 16);
            this.lblportip.TabIndex = 124;
            this.lblportip.Text = "Port";
            this.lblportip.Visible = false;
            this.cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Location = new Point(333, 240);
            this.cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Name = "cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej";
            this.cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Size = new Size(56, 24);
            this.cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.TabIndex = 9;
            this.cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej.Text = "tak";
            this.label3.Location = new Point(12, 245);
            this.label3.Name = "label3";
            this.label3.Size = new Size(315, 19);
            this.label3.TabIndex = 126;
            this.label3.Text = "Akceptacja z formami płatności";
            this.txtOpoznienieKasyFiskalnej.Location = new Point(333, 300);
            this.txtOpoznienieKasyFiskalnej.Mask = null;
            this.txtOpoznienieKasyFiskalnej.MaxLength = 0x7fff;
            this.txtOpoznienieKasyFiskalnej.Mulitiline = false;
            this.txtOpoznienieKasyFiskalnej.Name = "txtOpoznienieKasyFiskalnej";
            this.txtOpoznienieKasyFiskalnej.ScrollBars = ScrollBars.None;
            this.txtOpoznienieKasyFiskalnej.SelectionLength = 0;
            this.txtOpoznienieKasyFiskalnej.SelectionStart = 0;
            this.txtOpoznienieKasyFiskalnej.Size = new Size(56, 20);
            this.txtOpoznienieKasyFiskalnej.TabIndex = 11;
            this.txtOpoznienieKasyFiskalnej.Placeholder = "";
            this.txtOpoznienieKasyFiskalnej.TextAlign = HorizontalAlignment.Left;
            base.AutoScaleDimensions = new SizeF(96F, 96F);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(482, 567);
            base.Controls.Add(this.cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.lblportip);
            base.Controls.Add(this.txtIPPort);
            base.Controls.Add(this.txtIP);
            base.Controls.Add(this.lblIP);
            base.Controls.Add(this.cbPolaczenie);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.cbCzyFaktDrukarkiFiskalnej);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.btRaporOkresowy);
            base.Controls.Add(this.btRaportDzienny);
            base.Controls.Add(this.txtOpis);
            base.Controls.Add(this.cbSprawdz);
            base.Controls.Add(this.txtOpoznienieKasyFiskalnej);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.cbSzufladaDrukarkiFiskalnej);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.cbPortKasyFiskalnej);
            base.Controls.Add(this.lblSerial);
            base.Controls.Add(this.cbNrDokumentuDrukarkiFiskalnej);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.btZapisz);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cbCzyPARDrukarkiFiskalnej);
            base.Controls.Add(this.Label29);
            base.Controls.Add(this.cbTypDrukarkiFiskalnej);
            base.Controls.Add(this.Label22);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "fUstawieniaDrukarkaFiskalna";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ustawienia drukarki fiskalnej";
            base.FormClosed += this.fUstawieniaDrukarkaFiskalna_FormClosed;
            base.Load += this.fUstawieniaDrukarkaFiskalna_Load;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private IContainer components;

        internal CheckBox cbCzyPARDrukarkiFiskalnej;

        internal Label Label29;

        /// <summary>
        /// Bound to ListValues items. LongName is what the user sees, and ShortName, the printer
        /// code, is what SelectedValue returns.
        /// </summary>
        internal ComboBox cbTypDrukarkiFiskalnej;

        internal Label Label22;

        private Button btZapisz;

        private Label label1;

        internal CheckBox cbNrDokumentuDrukarkiFiskalnej;

        internal Label label2;
        internal Label lblSerial;
        /// <summary>
        /// Bound to the COM 1 to COM 255 list. Its SelectedValue is the port number as text.
        /// </summary>
        internal ComboBox cbPortKasyFiskalnej;
        internal CheckBox cbSzufladaDrukarkiFiskalnej;
        internal Label label5;
        internal Label label6;

        /// <summary>
        /// Holds the drawer-open delay in milliseconds. btZapisz still checks its text with
        /// short.TryParse before saving.
        /// </summary>
        private TextBoxInteger txtOpoznienieKasyFiskalnej;

        private Button cbSprawdz;
        /// <summary>
        /// Read-only, borderless multiline box that shows the printer description built by
        /// Polacznie.
        /// </summary>
        private TextBox txtOpis;
        private Button btRaportDzienny;
        private Button btRaporOkresowy;
        internal CheckBox cbCzyFaktDrukarkiFiskalnej;
        internal Label label4;
        /// <summary>
        /// Has exactly two fixed items, "Serial port" at 0 and "TCP/IP" at 1. The index, not the
        /// text, is what gets stored.
        /// </summary>
        internal ComboBox cbPolaczenie;
        internal Label label7;
        internal Label lblIP;
        /// <summary>
        /// Sits at almost the same position as the COM list, and only one of the two is visible at
        /// a time.
        /// </summary>
        protected TextBoxPlaceholder txtIP;
        protected TextBoxPlaceholder txtIPPort;
        internal Label lblportip;
        internal CheckBox cbAkceptacjaFormyPlatnosciDrukarkiFiskalnej;
        internal Label label3;
        /// <summary>
        /// Key under which ObslugaFormy reads this window's position on Load and saves it on
        /// FormClosed.
        /// </summary>
        private readonly string nazwaFormy = "DrukarkiFis";
    }
}
