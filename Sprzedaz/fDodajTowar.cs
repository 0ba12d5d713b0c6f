/*
 * Collects one product line for a sales or purchase document and keeps it as pairs of net and
 * gross values: the list unit price (mCena/mCenab), the sale unit price after discount
 * (mSprzedaz/mSprzedazb) and the line total (mWartosc/mWartoscb). The caller sets the mode
 * properties (czyBrutto, typDok, czyZakup, IdTowarow, idK, DomyslnyRabat, DomyslnyCennik). When
 * editing, it also sets the line values and mId, then shows the dialog. Load either redisplays
 * those values or opens the product list and copies the chosen product in through Przepisz.
 * Leaving the quantity, sale price or discount field calls Przelicz with a field code, which
 * re-derives the dependent price pair; Przelicz() then recomputes totals, margin and markup.
 * Values are rounded by formatting with mDanePodstawowe.Mask and parsing back, and the zm flag
 * stops programmatic VAT selections from overwriting the product's rate.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Towary;
using ZaldeVel.Class;
namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// All prices and totals live in the private fields below, and the text boxes are refreshed
    /// from them. Typed values reach those fields only through the Leave handlers, the VAT and
    /// price combo handlers and btDodaj_Click, so a value typed but not yet left is not yet part of
    /// the line.
    /// </summary>
    internal class fDodajTowar : Form
    {
        private IContainer components;
        internal Button btAnuluj;
        internal Button btDodaj;
        /// <summary>
        /// Multiline name box. Its text becomes Nazwa only when the line is committed, so the name
        /// can be edited for this line alone.
        /// </summary>
        internal TextBoxPlaceholder txtNazwa;
        internal Label Label4;
        /// <summary>
        /// Disabled by the designer; it only displays the product code taken from Kod.
        /// </summary>
        public TextBoxPlaceholder txtKod;
        internal Label Label3;
        internal Label lblVat;
        internal Label Label5;
        internal Label lblCena;
        internal Label lblRabat;
        internal Label lblWartosc;
        internal Label lblWartoscBrutto;
        /// <summary>
        /// Quantity input, disabled until a product is loaded. Leaving it runs Przelicz(1).
        /// </summary>
        internal TextBoxWartosc txtIlosc;
        public Button btLista;
        /// <summary>
        /// Read-only display of the net line total, written by Przelicz().
        /// </summary>
        internal TextBoxPlaceholder txtWartosc;
        /// <summary>
        /// Sale unit price in the basis chosen by czyBrutto, or the purchase price when czyZakup is
        /// set. Leaving it runs Przelicz(2), which derives the discount from it.
        /// </summary>
        internal TextBoxWartosc txtSprzedaz;
        /// <summary>
        /// Read-only display of the gross line total, written by Przelicz().
        /// </summary>
        internal TextBoxPlaceholder txtBrutto;
        /// <summary>
        /// Discount percent. Leaving it runs Przelicz(3), which derives both sale prices from the
        /// list prices.
        /// </summary>
        internal TextBoxWartosc txtRabat;
        /// <summary>
        /// Caption above txtCena; czyBrutto and typDok both rewrite its text.
        /// </summary>
        internal Label lblCenaJednostkowa;
        /// <summary>
        /// Editable combo of the product's four price levels in the active basis. Its text is the
        /// list unit price parsed by Przelicz(int) and the txtCena handlers.
        /// </summary>
        internal ComboBoxWartosc txtCena;
        internal Label lblcenaz;
        /// <summary>
        /// Last purchase cost. When selling, Przelicz() parses this text as the cost for margin and
        /// markup.
        /// </summary>
        internal Label lblCZ;
        /// <summary>
        /// Stock figure followed by the unit, filled by Stan.
        /// </summary>
        internal Label lblStan;
        internal Label lil;
        /// <summary>
        /// Margin percent value; lbl_marza is its caption.
        /// </summary>
        internal Label lblMarza;
        internal Label lbl_marza;
        /// <summary>
        /// VAT rate picker bound in the constructor. Its display text is matched against Vat, and
        /// its selected value is converted to a dictionary id in cbVat_SelectedIndexChanged.
        /// </summary>
        internal ComboBox cbVat;
        /// <summary>
        /// In purchase mode this shows the product's sale price in the active basis.
        /// </summary>
        internal Label lblCenaSprzedazyWartosc;
        internal Label lblCenaSprzedazy;
        /// <summary>
        /// Up to six recent sale prices of the product for all customers, filled by OstatnieCeny.
        /// </summary>
        protected DataGridView GridCena;
        internal Label lblOstanieceny;
        /// <summary>
        /// Same layout as GridCena, limited to the customer given by idK.
        /// </summary>
        protected DataGridView GridCenaK;
        internal Label lblOstaniecenyK;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colIlosc;
        private DataGridViewTextBoxColumn colWartosc;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        internal Label label1;
        /// <summary>
        /// Unit box; its text is copied into JM when it loses focus.
        /// </summary>
        internal TextBoxPlaceholder txtJm;
        /// <summary>
        /// Product list dialog, created on first use in Load or btLista_Click and kept for later
        /// openings. Its mId_ carries the chosen product back.
        /// </summary>
        private fListaTowarow mListaTowarow;
        /// <summary>
        /// Product id of the line; 0 means no product is loaded. Load reads it to choose between
        /// adding and editing.
        /// </summary>
        private int m_Id;
        /// <summary>
        /// Customer id used only by the per-customer query in OstatnieCeny; it stays 0 unless idK
        /// was set.
        /// </summary>
        private int midK;
        /// <summary>
        /// Quantity used by Przelicz(). It is read from txtIlosc only by Przelicz(1).
        /// </summary>
        private decimal mIlosc;
        /// <summary>
        /// Net list unit price; mCenab is the gross one. Whenever the list price changes, both are
        /// recomputed together, one from the other through VAT.
        /// </summary>
        private decimal mCena;
        private decimal mCenab;
        /// <summary>
        /// Discount percent, for example 10 for 10%.
        /// </summary>
        private decimal mRabat;
        private string mJm;
        private string mNazwa;
        private string mKod;
        private string mEAN;
        private decimal mV;
        /// <summary>
        /// Net sale unit price after discount; mSprzedazb is the gross one. Przelicz() multiplies
        /// these by mIlosc.
        /// </summary>
        private decimal mSprzedaz;
        private decimal mSprzedazb;
        /// <summary>
        /// Net line total; mWartoscb is the gross one. Przelicz() multiplies one out and derives
        /// the other from it with VAT.
        /// </summary>
        private decimal mWartosc;
        private decimal mWartoscb;
        /// <summary>
        /// VAT rate name as displayed in cbVat; it is used to select the rate there.
        /// </summary>
        private string mVat;
        /// <summary>
        /// Becomes true only when a line is committed and is set false by Cancel. The caller reads
        /// it through Zapisane.
        /// </summary>
        private bool mZapisane;
        private string mPkwiu;
        /// <summary>
        /// Basis of the prices typed and shown. Most methods read it at call time rather than
        /// caching anything.
        /// </summary>
        private bool mczyBrutto;
        /// <summary>
        /// Purchase mode, set through czyZakup. It changes where prices come from and which labels
        /// take part in margin and markup.
        /// </summary>
        private bool mCzyZakup;
        private bool mKosztowy;
        private bool mPolowavat;
        private bool mPodzielnaPlatnosc;
        private string mtypDok;
        /// <summary>
        /// Gate read by cbVat_SelectedIndexChanged. It starts at 0, UstawVatWComboBox leaves it at
        /// 1, and the Cancel and commit paths set it back to 0.
        /// </summary>
        private int zm;
        /// <summary>
        /// Markup percent value; lbl_narzut is its caption.
        /// </summary>
        internal Label lblNarzut;
        internal Label lbl_narzut;
        /// <summary>
        /// Discount percent written into txtRabat whenever a product is loaded or the line is
        /// cleared.
        /// </summary>
        private decimal mDomyslnyRabat;
        /// <summary>
        /// Price level key from the caller: "1", "2" or "3" select levels 2 to 4. It is also handed
        /// to every product list created here.
        /// </summary>
        private string mDomyslnyCennik;
        private int mGtu;
        /// <summary>
        /// Shared by txtNazwa_KeyDown and txtNazwa_KeyPress. While it is true, the next Enter
        /// character is swallowed. It starts true.
        /// </summary>
        private bool enter = true;
        /// <summary>
        /// Ids of the products already on the document, in line order. SprawdzCzyJestTowar reports
        /// index + 1 as the line number.
        /// </summary>
        private int[] mIdTowarow; 
        /// <summary>
        /// Key under which ObslugaFormy stores this window's position. Load reads it and FormClosed
        /// writes it.
        /// </summary>
        private readonly string nazwaFormy = "DTow";

        /// <summary>
        /// Setter only. In sale mode without auto-summing it must be set before a product is
        /// loaded, because SprawdzCzyJestTowar reads the array's Length.
        /// </summary>
        public int[] IdTowarow
        {
            set
            {
                this.mIdTowarow = value;
            }
        }

        /// <summary>
        /// Setter only. Set it before the dialog loads so the per-customer grid queries the right
        /// customer.
        /// </summary>
        public int idK
        {
            set
            {
                this.midK = value;
            }
        }

        /// <summary>
        /// Loads the VAT rate dictionary into cbVat. Any failure leaves the combo empty and is
        /// ignored.
        /// </summary>
        internal fDodajTowar()
        {
            // Must run first so that cbVat exists before it is bound.
            this.InitializeComponent();
            cSlownik slownik = new cSlownik(0);
            ArrayList arrayList = new ArrayList();
            int num = 0;
            try
            {
                // Odswiez and pierwszyRekord position the reader on the first entry before the
                // loop reads kod and id.
                slownik.Odswiez();
                slownik.pierwszyRekord();
                num = 1;
                arrayList = new ArrayList();
                // Reading stops when czyPoczatek reports true after nextRecord.
                while (!slownik.czyPoczatek())
                {
                    // Each entry pairs the rate's code with its id converted to text.
                    arrayList.Add(new ListValues(slownik.kod, Convert.ToString(slownik.id)));
                    ++num;
                    slownik.nastepnyRekord();
                }
                // DisplayMember and ValueMember, set next, choose which ListValues properties are
                // shown and which is returned as SelectedValue.
                this.cbVat.DataSource = (object)arrayList;
                this.cbVat.DisplayMember = "LongName";
                this.cbVat.ValueMember = "ShortName";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Changing it only relabels the unit price; stored prices are not converted. Set it before
        /// any product is loaded.
        /// </summary>
        public bool czyBrutto
        {
            get
            {
                return this.mczyBrutto;
            }
            set
            {
                // typDok may later replace this caption with plain "Cena".
                if (value)
                    this.lblCenaJednostkowa.Text = "Cena brutto";
                else
                    this.lblCenaJednostkowa.Text = "Cena netto";
                this.mczyBrutto = value;
            }
        }

        /// <summary>
        /// Only the setter affects the form; nothing else in this form reads the stored type.
        /// </summary>
        public string typDok
        {
            get
            {
                return this.mtypDok;
            }
            set
            {
                // These document types, and companies exempt from VAT, hide the net value and VAT
                // fields and relabel gross as plain value. The setter never makes them visible
                // again.
                if (value == "RAC" || value == "KRA" || value == "RAW" || value == "KRAW" || value == "PRR" || mDanePodstawowe.ZwolnienieZVAT)
                {
                    this.txtWartosc.Visible = false;
                    this.lblWartosc.Visible = false;
                    this.lblWartoscBrutto.Text = "Wartość";
                    this.lblCenaJednostkowa.Text = "Cena";
                    this.lblVat.Visible = false;
                    this.cbVat.Visible = false;
                }
                this.mtypDok = value;
            }
        }

        /// <summary>
        /// Setter only. The flag it stores switches the price sources in Przepisz, Load and Stan,
        /// and the margin formulas in Przelicz.
        /// </summary>
        public bool czyZakup
        {
            set
            {
                // Purchase mode hides the list price and discount. It moves the price input up to
                // the list price row, scaled by the form's scale factor. The product's sale price
                // is shown for comparison.
                if (value)
                {
                    this.mCzyZakup = true;
                    this.lblCena.Text = "Cena zakupu";
                    this.lblCenaJednostkowa.Visible = false;
                    this.lblRabat.Visible = false;
                    this.txtRabat.Visible = false;
                    this.txtCena.Visible = false;
                    // Designer coordinates assume 96 DPI, and CalculateScaleFactor gives the
                    // multiplier. For example, 1.25 puts the label at (2, 117), because the int
                    // cast truncates 117.5.
                    float num = mDanePodstawowe.CalculateScaleFactor((Form)this);
                    if ((double)num != 1.0)
                    {
                        this.lblCena.Location = new Point((int)(2.0 * (double)num), (int)(94.0 * (double)num));
                        this.txtSprzedaz.Location = new Point((int)(96.0 * (double)num), (int)(94.0 * (double)num));
                    }
                    else
                    {
                        this.lblCena.Location = new Point(2, 94);
                        this.txtSprzedaz.Location = new Point(96, 94);
                    }
                    // The tab order follows the moved field: 6 in its upper position, 12 in its
                    // normal one.
                    this.txtSprzedaz.TabIndex = 6;
                    this.lblCenaSprzedazyWartosc.Visible = true;
                    this.lblCenaSprzedazy.Visible = true;
                }
                else
                {
                    // Restores the designer positions (2, 148) and (96, 147), so switching the
                    // mode back returns the controls to their original places.
                    this.mCzyZakup = false;
                    this.lblCenaJednostkowa.Visible = true;
                    this.lblRabat.Visible = true;
                    this.txtRabat.Visible = true;
                    this.txtCena.Visible = true;
                    this.lblCena.Text = "Cena sprzedaży";
                    this.txtSprzedaz.TabIndex = 12;
                    float num = mDanePodstawowe.CalculateScaleFactor((Form)this);
                    if ((double)num != 1.0)
                    {
                        this.lblCena.Location = new Point((int)(2.0 * (double)num), (int)(148.0 * (double)num));
                        this.txtSprzedaz.Location = new Point((int)(96.0 * (double)num), (int)(147.0 * (double)num));
                    }
                    else
                    {
                        this.lblCena.Location = new Point(2, 148);
                        this.txtSprzedaz.Location = new Point(96, 147);
                    }
                    this.lblCenaSprzedazyWartosc.Visible = false;
                    this.lblCenaSprzedazy.Visible = false;
                }
            }
        }

        /// <summary>
        /// Setting it changes no prices. It reaches the line through txtRabat when a product is
        /// loaded or the line is cleared, and takes effect once Przelicz(3) runs.
        /// </summary>
        public decimal DomyslnyRabat
        {
            get
            {
                return this.mDomyslnyRabat;
            }
            set
            {
                this.mDomyslnyRabat = value;
            }
        }

        /// <summary>
        /// Compared with "" before use, so an empty string disables the default level.
        /// </summary>
        public string DomyslnyCennik
        {
            get
            {
                return this.mDomyslnyCennik;
            }
            set
            {
                this.mDomyslnyCennik = value;
            }
        }

        /// <summary>
        /// Copied from the product in Przepisz and cleared by Wyczysc; the form does not use it
        /// otherwise. The same holds for EAN, Kosztowy, Polowavat, PodzielnaPlatnosc and Gtu below.
        /// </summary>
        public string Pkwiu
        {
            get
            {
                return this.mPkwiu;
            }
            set
            {
                this.mPkwiu = value;
            }
        }

        /// <summary>
        /// Also shown after the stock figure by Stan, and overwritten from txtJm when that box
        /// loses focus.
        /// </summary>
        public string JM
        {
            get
            {
                return this.mJm;
            }
            set
            {
                this.mJm = value;
            }
        }

        public string EAN
        {
            get
            {
                return this.mEAN;
            }
            set
            {
                this.mEAN = value;
            }
        }

        public bool Kosztowy
        {
            get
            {
                return this.mKosztowy;
            }
            set
            {
                this.mKosztowy = value;
            }
        }

        public bool Polowavat
        {
            get
            {
                return this.mPolowavat;
            }
            set
            {
                this.mPolowavat = value;
            }
        }

        public bool PodzielnaPlatnosc
        {
            get
            {
                return this.mPodzielnaPlatnosc;
            }
            set
            {
                this.mPodzielnaPlatnosc = value;
            }
        }

        public int Gtu
        {
            get
            {
                return this.mGtu;
            }
            set
            {
                this.mGtu = value;
            }
        }

        /// <summary>
        /// Setting the id loads the product and appends its four price levels, net or gross
        /// according to czyBrutto, to the price list. The list is not cleared here; Przepisz clears
        /// it before refilling. Set czyBrutto before this property.
        /// </summary>
        public int mId
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                // Stored before the lookup so that Przepisz, Stan and OstatnieCeny, which all read
                // mId, see the new product.
                this.m_Id = value;
                cTowary cTowary = new cTowary();
                cTowary.id = this.m_Id;
                // CzyJest fills the cTowary fields read below from the record with this id.
                cTowary.CzyJest();
                // The levels go in order, so list index 0 is the base price and index n is the
                // level that DomyslnyCennik "n" selects.
                if (this.czyBrutto)
                {
                    this.txtCena.Items.Add((object)cTowary.cenaBrutto.ToString(mDanePodstawowe.Mask));
                    this.txtCena.Items.Add((object)cTowary.cenaBrutto2.ToString(mDanePodstawowe.Mask));
                    this.txtCena.Items.Add((object)cTowary.cenaBrutto3.ToString(mDanePodstawowe.Mask));
                    this.txtCena.Items.Add((object)cTowary.cenaBrutto4.ToString(mDanePodstawowe.Mask));
                }
                else
                {
                    this.txtCena.Items.Add((object)cTowary.cena.ToString(mDanePodstawowe.Mask));
                    this.txtCena.Items.Add((object)cTowary.cena2.ToString(mDanePodstawowe.Mask));
                    this.txtCena.Items.Add((object)cTowary.cena3.ToString(mDanePodstawowe.Mask));
                    this.txtCena.Items.Add((object)cTowary.cena4.ToString(mDanePodstawowe.Mask));
                }
            }
        }

        /// <summary>
        /// Trailing zeros are removed on read, so 2.000 is returned as 2. The same applies to Rabat
        /// and V.
        /// </summary>
        public decimal Ilosc
        {
            get
            {
                return myMath.UsuwanieZerZKonca(this.mIlosc);
            }
            // The setter keeps the value as given; only the getter strips zeros.
            set
            {
                this.mIlosc = value;
            }
        }

        /// <summary>
        /// Net list unit price. The txtCena handlers and Przelicz(int) keep it paired with Cenab.
        /// </summary>
        public decimal Cena
        {
            get
            {
                return this.mCena;
            }
            set
            {
                this.mCena = value;
            }
        }

        /// <summary>
        /// Gross list unit price. Depending on czyBrutto it is either derived from Cena or is the
        /// source Cena is derived from.
        /// </summary>
        public decimal Cenab
        {
            get
            {
                return this.mCenab;
            }
            set
            {
                this.mCenab = value;
            }
        }

        /// <summary>
        /// Discount percent. Przelicz(2) derives it and Przelicz(3) applies it.
        /// </summary>
        public decimal Rabat
        {
            get
            {
                return myMath.UsuwanieZerZKonca(this.mRabat);
            }
            set
            {
                this.mRabat = value;
            }
        }

        /// <summary>
        /// btDodaj_Click replaces it with the name box text, so an edited name is what the caller
        /// receives.
        /// </summary>
        public string Nazwa
        {
            get
            {
                return this.mNazwa;
            }
            set
            {
                this.mNazwa = value;
            }
        }

        public string Kod
        {
            get
            {
                return this.mKod;
            }
            set
            {
                this.mKod = value;
            }
        }

        /// <summary>
        /// The VAT rate as a fraction. For example, 0.23 is applied as 1 + V = 1.23.
        /// </summary>
        public decimal V
        {
            get
            {
                return myMath.UsuwanieZerZKonca(this.mV);
            }
            set
            {
                this.mV = value;
            }
        }

        /// <summary>
        /// Net sale unit price after discount; Przelicz() multiplies it by the quantity for the net
        /// total.
        /// </summary>
        public decimal Sprzedaz
        {
            get
            {
                return this.mSprzedaz;
            }
            set
            {
                this.mSprzedaz = value;
            }
        }

        /// <summary>
        /// Gross sale unit price after discount.
        /// </summary>
        public decimal Sprzedazb
        {
            get
            {
                return this.mSprzedazb;
            }
            set
            {
                this.mSprzedazb = value;
            }
        }

        /// <summary>
        /// Net line total as last computed by Przelicz(), rounded to the mask.
        /// </summary>
        public decimal Wartosc
        {
            get
            {
                return this.mWartosc;
            }
            set
            {
                this.mWartosc = value;
            }
        }

        /// <summary>
        /// Gross line total as last computed by Przelicz(), rounded to the mask.
        /// </summary>
        public decimal Wartoscb
        {
            get
            {
                return this.mWartoscb;
            }
            set
            {
                this.mWartoscb = value;
            }
        }

        /// <summary>
        /// cbVat_SelectedIndexChanged sets it from the combo text, and UstawVatWComboBox looks it
        /// up there.
        /// </summary>
        public string Vat
        {
            get
            {
                return this.mVat;
            }
            set
            {
                this.mVat = value;
            }
        }

        /// <summary>
        /// Read-only. It stays false unless the line was committed.
        /// </summary>
        public bool Zapisane
        {
            get
            {
                return this.mZapisane;
            }
        }

        /// <summary>
        /// Only informs the user that the product is already on the document; the line is still
        /// allowed. There is no check when lines are auto-summed or for purchases. Otherwise
        /// IdTowarow must have been set before a product is chosen.
        /// </summary>
        private void SprawdzCzyJestTowar(int id, string nazwa)
        {
            if (mDanePodstawowe.AutoSumujTowar || this.mCzyZakup)
                return;
            // Only the first matching position is reported, because the loop breaks on it.
            for (int index = 0; index < this.mIdTowarow.Length; ++index)
            {
                if (this.mIdTowarow[index] == id)
                {
                    // The position shown is 1-based, matching the document's line numbering.
                    cFunkcje.OknoWiadomosciInformacyjne("Towar '" + nazwa + "' został już umieszczony na pozycji nr " + (index + 1).ToString() + " dokumentu.");
                    break;
                }
            }
        }

        /// <summary>
        /// Leaves Zapisane false so the line is not taken. zm 0 makes any VAT combo event raised
        /// during closing a no-op.
        /// </summary>
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.mZapisane = false;
            this.zm = 0;
            this.Close();
        }

        private void txtKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            e.Handled = true;
            // Enter acts as Tab so data entry can move through the fields from the keyboard.
            SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Re-picks the product. Only a non-zero id replaces the line and enables the inputs.
        /// Cancelling the list keeps the dialog as it was.
        /// </summary>
        private void btLista_Click(object sender, EventArgs e)
        {
            try
            {
                // Reading IsDisposed on a list that was never created throws, and the catch below
                // then builds a new list.
                if (this.mListaTowarow.IsDisposed)
                {
                    // A disposed list form cannot be shown again, so a new one is built. A live
                    // one is refreshed with NoweDane instead.
                    this.mListaTowarow = (fListaTowarow)null;
                    this.mListaTowarow = new fListaTowarow(this.DomyslnyCennik);
                }
                else
                    this.mListaTowarow.NoweDane();
                // These settings are reapplied on every opening because the list object is kept
                // between openings.
                this.mListaTowarow.Zakupy = this.mCzyZakup;
                this.mListaTowarow.DomyslnyCennik = this.DomyslnyCennik;
                this.mListaTowarow.Uzyj = true;
                // ShowDialog is modal, so the code after it runs only once the list is closed.
                this.mListaTowarow.ShowDialog((IWin32Window)this);
            }
            catch
            {
                // Fallback that shows a fresh list with the same settings.
                this.mListaTowarow = new fListaTowarow(this.DomyslnyCennik);
                this.mListaTowarow.Zakupy = this.mCzyZakup;
                this.mListaTowarow.DomyslnyCennik = this.DomyslnyCennik;
                this.mListaTowarow.Uzyj = true;
                this.mListaTowarow.ShowDialog((IWin32Window)this);
            }
            // An mId_ of 0 means nothing was picked, so the current line is left untouched.
            if (this.mListaTowarow.mId_ != 0)
            {
                // The mId setter appends four prices to txtCena; Przepisz then clears and refills
                // them, so the list ends with four levels.
                this.mId = this.mListaTowarow.mId_;
                this.Przepisz();
                this.txtRabat.Text = "0";
                // The discount box is reset to the default discount; the prices themselves are not
                // recomputed until the field is left or the line is added.
                this.txtRabat.Text = myMath.UsuwanieZerZKonca(this.mDomyslnyRabat).ToString();
                // These inputs are enabled only once a product is loaded.
                this.txtIlosc.Enabled = true;
                this.txtSprzedaz.Enabled = true;
                this.txtRabat.Enabled = true;
                this.btDodaj.Enabled = true;
            }
            // Focus returns to the name box whether or not a product was picked.
            this.txtNazwa.Focus();
        }

        /// <summary>
        /// Resets the line to an empty product with quantity 1 and the default discount. Setting
        /// mId to 0 still loads product 0 and appends its prices.
        /// </summary>
        public void Wyczysc()
        {
            new cTowary();
            this.mId = 0;
            this.Nazwa = "";
            this.Kod = "";
            this.Cena = Decimal.Zero;
            this.Cenab = Decimal.Zero;
            this.Sprzedaz = Decimal.Zero;
            this.V = Decimal.Zero;
            this.Vat = "";
            this.Pkwiu = "";
            // mIlosc becomes 0 while txtIlosc shows "1", so the Przelicz at the end gives zero
            // totals until the quantity field is left.
            this.Ilosc = Decimal.Zero;
            this.JM = "";
            this.EAN = "";
            this.Kosztowy = false;
            this.Polowavat = false;
            this.PodzielnaPlatnosc = false;
            this.Gtu = 0;
            this.txtKod.Text = this.Kod;
            this.txtNazwa.Text = this.Nazwa;
            this.txtJm.Text = this.JM;
            if (this.czyBrutto)
            {
                this.txtCena.Text = this.mCenab.ToString(mDanePodstawowe.Mask);
                this.txtSprzedaz.Text = this.mSprzedaz.ToString(mDanePodstawowe.Mask);
            }
            else
            {
                this.txtCena.Text = this.mCena.ToString(mDanePodstawowe.Mask);
                this.txtSprzedaz.Text = this.mSprzedazb.ToString(mDanePodstawowe.Mask);
            }
            this.txtIlosc.Text = "1";
            // lblCZ shows the mask text, the same placeholder Stan uses for an unknown purchase
            // cost.
            this.lblCZ.Text = mDanePodstawowe.Mask;
            this.txtRabat.Text = myMath.UsuwanieZerZKonca(this.mDomyslnyRabat).ToString();
            this.Przelicz();
        }

        /// <summary>
        /// Copies the chosen product into the dialog: name, code, VAT, unit and flags. Prices come
        /// from the product card when selling, and from the latest purchase line when buying. It
        /// then applies the default price level, fills stock, recomputes totals, warns about
        /// duplicates and loads recent prices.
        /// </summary>
        public virtual void Przepisz()
        {
            cTowary cTowary = new cTowary();
            cTowary.id = this.mId;
            cTowary.CzyJest();
            this.Nazwa = cTowary.nazwa;
            this.Kod = cTowary.indeks;
            // mV is set directly, so the line's VAT comes from the product rather than from the
            // current cbVat selection.
            this.mV = cTowary.vatStawkaWartosc;
            // In purchase mode the starting price is the one on the most recent purchase line for
            // this product, ordered by document number.
            if (!this.mCzyZakup)
            {
                // The format-and-parse round trip rounds the card price to the mask precision.
                this.mCena = Convert.ToDecimal(cTowary.cena.ToString(mDanePodstawowe.Mask));
                this.mCenab = Convert.ToDecimal(cTowary.cenaBrutto.ToString(mDanePodstawowe.Mask));
            }
            else
            {
                // Net and gross come from two separate queries with the same filter and order. The
                // product id is concatenated into the SQL text.
                this.mCena = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cena", " dane ", " where zakupowy= true and idtow=" + cTowary.id.ToString(), " order by nrdok desc"));
                this.mCenab = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cenab", " dane ", " where zakupowy= true  and idtow=" + cTowary.id.ToString(), " order by nrdok desc"));
                // Cost items have no sale price, so the sale price, margin and markup labels are
                // hidden for them.
                if (cTowary.kosztowy)
                {
                    this.lblCenaSprzedazy.Visible = false;
                    this.lblCenaSprzedazyWartosc.Visible = false;
                    this.lbl_marza.Visible = false;
                    this.lblMarza.Visible = false;
                    this.lbl_narzut.Visible = false;
                    this.lblNarzut.Visible = false;
                }
                // Przelicz() parses this label as the reference sale price for margin and markup
                // in purchase mode.
                if (this.czyBrutto)
                    this.lblCenaSprzedazyWartosc.Text = cTowary.cenaBrutto.ToString(mDanePodstawowe.Mask);
                else
                    this.lblCenaSprzedazyWartosc.Text = cTowary.cena.ToString(mDanePodstawowe.Mask);
            }
            // The sale price starts equal to the list price, which means a zero discount until the
            // default discount is applied.
            this.mSprzedazb = this.mCenab;
            this.mSprzedaz = this.mCena;
            this.Vat = cTowary.vatStawka;
            this.Pkwiu = cTowary.pkwiu;
            // Quantity starts at 1, matching the "1" written to txtIlosc further down.
            this.Ilosc = Decimal.One;
            this.JM = cTowary.jm;
            this.EAN = cTowary.ean;
            this.Kosztowy = cTowary.kosztowy;
            this.Polowavat = cTowary.PolowaVat;
            this.PodzielnaPlatnosc = cTowary.podzielnaPlatnosc;
            this.Gtu = cTowary.gtu;
            this.txtKod.Text = this.Kod;
            this.txtNazwa.Text = this.Nazwa;
            this.txtJm.Text = this.JM;
            // Clearing first keeps the list at four levels, even though the mId setter has already
            // appended four.
            this.txtCena.Items.Clear();
            this.txtRabat.Text = myMath.UsuwanieZerZKonca(this.mDomyslnyRabat).ToString();
            if (this.czyBrutto)
            {
                this.txtCena.Items.Add((object)cTowary.cenaBrutto.ToString(mDanePodstawowe.Mask));
                this.txtCena.Items.Add((object)cTowary.cenaBrutto2.ToString(mDanePodstawowe.Mask));
                this.txtCena.Items.Add((object)cTowary.cenaBrutto3.ToString(mDanePodstawowe.Mask));
                this.txtCena.Items.Add((object)cTowary.cenaBrutto4.ToString(mDanePodstawowe.Mask));
                // The combo starts on the base price; the default level below may replace it.
                this.txtCena.Text = this.mCenab.ToString(mDanePodstawowe.Mask);
            }
            else
            {
                this.txtCena.Items.Add((object)cTowary.cena.ToString(mDanePodstawowe.Mask));
                this.txtCena.Items.Add((object)cTowary.cena2.ToString(mDanePodstawowe.Mask));
                this.txtCena.Items.Add((object)cTowary.cena3.ToString(mDanePodstawowe.Mask));
                this.txtCena.Items.Add((object)cTowary.cena4.ToString(mDanePodstawowe.Mask));
                this.txtCena.Text = this.mCena.ToString(mDanePodstawowe.Mask);
            }
            // The default price level applies only when PRO is greater than 0, when selling, and
            // when a level is set. "1", "2" and "3" select the 2nd, 3rd and 4th price. Other
            // values keep the first price.
            if (mDanePodstawowe.PRO > 0)
            {
                try
                {
                    // A null DomyslnyCennik passes this test and matches no case.
                    // Convert.ToInt32(null) returns 0, so the base price is selected.
                    if (this.mDomyslnyCennik != "" && !this.mCzyZakup)
                    {
                        if (this.czyBrutto)
                        {
                            // Each case shows the gross level and stores both the net and gross
                            // prices of that same level.
                            switch (this.mDomyslnyCennik)
                            {
                                case "1":
                                    this.txtCena.Text = cTowary.cenaBrutto2.ToString(mDanePodstawowe.Mask);
                                    this.mCena = Convert.ToDecimal(cTowary.cena2.ToString(mDanePodstawowe.Mask));
                                    this.mCenab = Convert.ToDecimal(cTowary.cenaBrutto2.ToString(mDanePodstawowe.Mask));
                                    break;
                                case "2":
                                    this.txtCena.Text = cTowary.cenaBrutto3.ToString(mDanePodstawowe.Mask);
                                    this.mCena = Convert.ToDecimal(cTowary.cena3.ToString(mDanePodstawowe.Mask));
                                    this.mCenab = Convert.ToDecimal(cTowary.cenaBrutto3.ToString(mDanePodstawowe.Mask));
                                    break;
                                case "3":
                                    this.txtCena.Text = cTowary.cenaBrutto4.ToString(mDanePodstawowe.Mask);
                                    this.mCena = Convert.ToDecimal(cTowary.cena4.ToString(mDanePodstawowe.Mask));
                                    this.mCenab = Convert.ToDecimal(cTowary.cenaBrutto4.ToString(mDanePodstawowe.Mask));
                                    break;
                            }
                        }
                        else
                        {
                            // In net mode the net level is shown but both net and gross are still
                            // stored, so switching basis later stays consistent.
                            string mDomyslnyCennik = this.mDomyslnyCennik;
                            if (mDomyslnyCennik != null)
                            {
                                switch (mDomyslnyCennik)
                                {
                                    case "1":
                                        this.txtCena.Text = cTowary.cena2.ToString(mDanePodstawowe.Mask);
                                        this.mCena = Convert.ToDecimal(cTowary.cena2.ToString(mDanePodstawowe.Mask));
                                        this.mCenab = Convert.ToDecimal(cTowary.cenaBrutto2.ToString(mDanePodstawowe.Mask));
                                        break;
                                    case "2":
                                        this.txtCena.Text = cTowary.cena3.ToString(mDanePodstawowe.Mask);
                                        this.mCena = Convert.ToDecimal(cTowary.cena3.ToString(mDanePodstawowe.Mask));
                                        this.mCenab = Convert.ToDecimal(cTowary.cenaBrutto3.ToString(mDanePodstawowe.Mask));
                                        break;
                                    case "3":
                                        this.txtCena.Text = cTowary.cena4.ToString(mDanePodstawowe.Mask);
                                        this.mCena = Convert.ToDecimal(cTowary.cena4.ToString(mDanePodstawowe.Mask));
                                        this.mCenab = Convert.ToDecimal(cTowary.cenaBrutto4.ToString(mDanePodstawowe.Mask));
                                        break;
                                }
                            }
                        }
                        // The level string is also used as the list index, so "1" selects the
                        // second item. A non-numeric level throws here, and the catch leaves the
                        // prices already set.
                        this.txtCena.SelectedIndex = Convert.ToInt32(this.mDomyslnyCennik) < 0 ? 0 : Convert.ToInt32(this.mDomyslnyCennik);
                        // Changing SelectedIndex just above raises txtCena_SelectedIndexChanged
                        // when the index actually changes, and that handler may apply the discount
                        // already in txtRabat. These two assignments set the sale pair back to the
                        // undiscounted list price.
                        this.mSprzedazb = this.mCenab;
                        this.mSprzedaz = this.mCena;
                    }
                }
                catch
                {
                }
            }
            // The sale price box shows the basis chosen by czyBrutto.
            if (this.czyBrutto)
                this.txtSprzedaz.Text = this.mSprzedazb.ToString(mDanePodstawowe.Mask);
            else
                this.txtSprzedaz.Text = this.mSprzedaz.ToString(mDanePodstawowe.Mask);
            this.txtIlosc.Text = "1";
            // VAT is selected after the prices are set. UstawVatWComboBox prevents this selection
            // from overwriting mV with the combo's rate.
            this.UstawVatWComboBox();
            // Stan fills lblCZ before the Przelicz below reads it for margin and markup.
            if (mDanePodstawowe.PROPLUS == 1)
                this.Stan();
            this.Przelicz();
            // Runs after Przelicz so the totals are already shown when the duplicate notice
            // appears.
            this.SprawdzCzyJestTowar(this.mId, cTowary.nazwa);
            // Recent prices are loaded last, once mId and czyBrutto have fixed the query and the
            // price column.
            this.OstatnieCeny();
        }

        /// <summary>
        /// Selects the product's VAT rate in the combo without feeding it back. zm = 10 makes
        /// cbVat_SelectedIndexChanged return before changing mV. zm = 1 re-enables user-driven VAT
        /// changes. An unknown rate name leaves the current selection.
        /// </summary>
        private void UstawVatWComboBox()
        {
            this.zm = 10;
            // FindStringExact compares against the items' display text and ignores case.
            int num = this.cbVat.FindStringExact(this.Vat);
            if (num != -1)
                this.cbVat.SelectedIndex = num;
            this.zm = 1;
        }

        /// <summary>
        /// Fills two grids with up to six recent sales prices for this product: all customers, and
        /// the customer set through idK. The prices are net or gross according to czyBrutto, and
        /// each grid is shown only when it has rows.
        /// </summary>
        private void OstatnieCeny()
        {
            // Declared outside both blocks because the customer section uses this count to decide
            // whether to move its grid.
            int liczbaWierszy = 0;
            // A list of document types, inserted into the SQL IN clause of both queries.
            string str = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseBezWalutowychIMarzy;
            if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.PokazujOstatnieCeny)
            {
                // The column names match the DataPropertyName of the grid columns: data, ilosc and
                // wartosc.
                DataTable dataTable = new DataTable("Customers");
                DataColumn kolumnaData = new DataColumn("data");
                DataColumn kolumnaIlosc = new DataColumn("ilosc");
                DataColumn kolumnaWartosc = new DataColumn("wartosc");
                dataTable.Columns.Add(kolumnaData);
                dataTable.Columns.Add(kolumnaIlosc);
                dataTable.Columns.Add(kolumnaWartosc);
                string zapytanie = "";
                // MySQL limits the query to 6 rows. For other databases the loop's counter stops
                // after the sixth row instead.
                if (mDanePodstawowe.MySql == 1)
                    zapytanie = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + str + ") and p.idtow =" + this.mId.ToString() + "  order by p.nrdok desc   limit 6";
                else
                    zapytanie = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + str + ") and p.idtow =" + this.mId.ToString() + "  order by p.nrdok desc ";
                // The service runs the query; czyKoniec and nastepnyRekord step through its rows.
                IZestawRekordowService zestawRekordowService = (IZestawRekordowService)new ZestawRekordowService(zapytanie);
                DataRow dataRow = (DataRow)null;
                while (!zestawRekordowService.czyKoniec())
                {
                    ++liczbaWierszy;
                    dataRow = dataTable.NewRow();
                    // The date is stored as text in the current culture's short date format.
                    dataRow["data"] = (object)zestawRekordowService.wartoscData("sprz").ToShortDateString();
                    dataRow["ilosc"] = (object)zestawRekordowService.wartoscDziesietna("ilosc");
                    // The price column follows czyBrutto and is formatted with the mask.
                    if (this.czyBrutto)
                        dataRow["wartosc"] = (object)zestawRekordowService.wartoscDziesietna("cenab").ToString(mDanePodstawowe.Mask);
                    else
                        dataRow["wartosc"] = (object)zestawRekordowService.wartoscDziesietna("cena").ToString(mDanePodstawowe.Mask);
                    dataTable.Rows.Add(dataRow);
                    zestawRekordowService.nastepnyRekord();
                    // Counter 6 is reached after the sixth row is added, so at most six rows
                    // appear.
                    if (liczbaWierszy > 5)
                        break;
                }
                this.GridCena.Focus();
                // Binding a new table replaces the rows of any previously shown product.
                this.GridCena.DataSource = (object)dataTable;
                mDanePodstawowe.CalculateScaleFactor((Form)this);
                if (liczbaWierszy > 0)
                {
                    this.lblOstanieceny.Visible = true;
                    this.GridCena.Visible = true;
                }
                else
                {
                    this.lblOstanieceny.Visible = false;
                    this.GridCena.Visible = false;
                }
            }
            else
            {
                mDanePodstawowe.CalculateScaleFactor((Form)this);
                this.lblOstanieceny.Visible = false;
                this.GridCena.Visible = false;
            }
            if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.PokazujOstatnieCenyDlaKontrahenta)
            {
                DataTable dataTable = new DataTable("Customers");
                DataColumn kolumnaData = new DataColumn("data");
                DataColumn kolumnaIlosc = new DataColumn("ilosc");
                DataColumn kolumnaWartosc = new DataColumn("wartosc");
                dataTable.Columns.Add(kolumnaData);
                dataTable.Columns.Add(kolumnaIlosc);
                dataTable.Columns.Add(kolumnaWartosc);
                string zapytanie = "";
                // midK is 0 unless idK was set, and the query then filters on customer id 0.
                if (mDanePodstawowe.MySql == 1)
                    zapytanie = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + str + ") and p.idtow =" + this.mId.ToString() + " and d.idkontr=" + this.midK.ToString() + "  order by p.nrdok desc   limit 6";
                else
                    zapytanie = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + str + ") and p.idtow =" + this.mId.ToString() + " and d.idkontr=" + this.midK.ToString() + " order by p.nrdok desc ";
                IZestawRekordowService zestawRekordowService = (IZestawRekordowService)new ZestawRekordowService(zapytanie);
                // A separate counter keeps the all-customers count available for the layout choice
                // below.
                int liczbaWierszyKontrahenta = 0;
                DataRow dataRow = (DataRow)null;
                while (!zestawRekordowService.czyKoniec())
                {
                    ++liczbaWierszyKontrahenta;
                    dataRow = dataTable.NewRow();
                    dataRow["data"] = (object)zestawRekordowService.wartoscData("sprz").ToShortDateString();
                    dataRow["ilosc"] = (object)zestawRekordowService.wartoscDziesietna("ilosc");
                    if (this.czyBrutto)
                        dataRow["wartosc"] = (object)zestawRekordowService.wartoscDziesietna("cenab").ToString(mDanePodstawowe.Mask);
                    else
                        dataRow["wartosc"] = (object)zestawRekordowService.wartoscDziesietna("cena").ToString(mDanePodstawowe.Mask);
                    dataTable.Rows.Add(dataRow);
                    zestawRekordowService.nastepnyRekord();
                    if (liczbaWierszyKontrahenta > 5)
                        break;
                }
                this.GridCenaK.Focus();
                this.GridCenaK.DataSource = (object)dataTable;
                // When the all-customers grid is empty, the customer grid moves into its place so
                // no gap is left.
                if (liczbaWierszyKontrahenta > 0)
                {
                    if (liczbaWierszy == 0)
                    {
                        // Both label-and-grid pairs share their top positions in the designer, so
                        // only Left needs copying.
                        this.lblOstaniecenyK.Left = this.lblOstanieceny.Left;
                        this.GridCenaK.Left = this.GridCena.Left;
                    }
                    this.lblOstaniecenyK.Visible = true;
                    this.GridCenaK.Visible = true;
                }
                else
                {
                    this.lblOstaniecenyK.Visible = false;
                    this.GridCenaK.Visible = false;
                }
            }
            else
            {
                // The all-customers grid is hidden here only when its setting is off; otherwise it
                // keeps the state set above.
                if (!mDanePodstawowe.PokazujOstatnieCeny)
                {
                    this.lblOstanieceny.Visible = false;
                    this.GridCena.Visible = false;
                }
                this.lblOstaniecenyK.Visible = false;
                this.GridCenaK.Visible = false;
            }
        }

        /// <summary>
        /// Shows stock and, for stock items that are not cost items and when margins are enabled,
        /// the last purchase cost used in the margin calculations. Runs only at licence level
        /// PROPLUS 1.
        /// </summary>
        public void Stan()
        {
            cTowary cTowary = new cTowary();
            cTowary.id = this.mId;
            cTowary.CzyJest();
            if (mDanePodstawowe.PROPLUS != 1)
                return;
            if (cTowary.rodzaj == 0)
            {
                this.lil.Visible = true;
                this.lblStan.Visible = true;
            }
            // Cost, margin and markup require stock kind 0, PokazMarze, a non-cost product and the
            // same network permission that Load checks.
            if (cTowary.rodzaj == 0 && mDanePodstawowe.PokazMarze && !cTowary.kosztowy && !(mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 && (mDanePodstawowe.p_ZAKUPY & 1) != 1))
            {
                this.lblCZ.Visible = true;
                this.lblcenaz.Visible = true;
                this.lbl_marza.Visible = true;
                this.lblMarza.Visible = true;
                this.lbl_narzut.Visible = true;
                this.lblNarzut.Visible = true;
                // The condition reduces to "not gross": net mode shows the last net purchase
                // price, and gross mode shows the gross one.
                if (this.mCzyZakup && !this.czyBrutto || !this.mCzyZakup && !this.czyBrutto)
                {
                    try
                    {
                        // Same latest-purchase query as in Przepisz, here feeding the label. A
                        // failing query or conversion falls back to the mask text.
                        this.lblCZ.Text = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cena", " dane", " where zakupowy = true  and idtow=" + cTowary.id.ToString(), " order by nrdok desc")).ToString(mDanePodstawowe.Mask);
                        try
                        {
                            // A zero or missing cost is shown as the mask text rather than 0.
                            if (!(Convert.ToDecimal(this.lblCZ.Text) != Decimal.Zero))
                                this.lblCZ.Text = mDanePodstawowe.Mask;
                        }
                        catch
                        {
                            this.lblCZ.Text = mDanePodstawowe.Mask;
                        }
                    }
                    catch
                    {
                        this.lblCZ.Text = mDanePodstawowe.Mask;
                    }
                }
                else
                {
                    try
                    {
                        // Gross variant of the same query, with the columns qualified by the table
                        // name.
                        this.lblCZ.Text = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cenab", " dane ", " where zakupowy = true and dane.idtow=" + cTowary.id.ToString(), " order by dane.nrdok desc")).ToString(mDanePodstawowe.Mask);
                        try
                        {
                            if (!(Convert.ToDecimal(this.lblCZ.Text) != Decimal.Zero))
                                this.lblCZ.Text = mDanePodstawowe.Mask;
                        }
                        catch
                        {
                            this.lblCZ.Text = mDanePodstawowe.Mask;
                        }
                    }
                    catch
                    {
                        this.lblCZ.Text = mDanePodstawowe.Mask;
                    }
                }
            }
            else
            {
                // In every other case cost, margin and markup are hidden, for example for a cost
                // item or a user without purchase permission.
                this.lblCZ.Visible = false;
                this.lblcenaz.Visible = false;
                this.lbl_marza.Visible = false;
                this.lblMarza.Visible = false;
                this.lbl_narzut.Visible = false;
                this.lblNarzut.Visible = false;
            }
            Decimal stan = cTowary.stan;
            // Stock is shown with trailing zeros removed and followed by the unit, for example
            // 12.5 followed by the unit.
            this.lblStan.Text = myMath.UsuwanieZerZKonca(stan).ToString() + " " + this.JM;
            // Recomputes margin and markup now that lblCZ holds the cost.
            this.Przelicz();
        }

        /// <summary>
        /// Recomputes line totals from the current unit prices and quantity, then refreshes margin
        /// and markup. Exactly one of the net or gross totals is multiplied out; the other is
        /// derived from it, so the field the user sees in the chosen mode always equals price times
        /// quantity.
        /// </summary>
        public void Przelicz()
        {
            // Both totals are multiplied first. The branch below then overwrites the one that is
            // not authoritative for the current mode.
            this.mWartoscb = this.mSprzedazb * this.mIlosc;
            this.mWartosc = this.mSprzedaz * this.mIlosc;
            // Gross mode: the gross total is the multiplied one, and net is derived from it.
            if (this.czyBrutto)
            {
                this.txtBrutto.Text = this.mWartoscb.ToString(mDanePodstawowe.Mask);
                TextBoxPlaceholder txtWartosc = this.txtWartosc;
                // Net from gross at the line's VAT rate. Example: gross 123.00 at V 0.23 gives 123
                // / 1.23 = 100.00.
                Decimal nettoZBrutto = this.mWartoscb / (Decimal.One + this.V);
                // Formatting with the mask and parsing back rounds the value to the mask's
                // precision before it is stored.
                Decimal wartoscNetto = Convert.ToDecimal(nettoZBrutto.ToString(mDanePodstawowe.Mask));
                string tekstNetto = wartoscNetto.ToString(mDanePodstawowe.Mask);
                txtWartosc.Text = tekstNetto;
                fDodajTowar fDodajTowar = this;
                // Recomputed and rounded again so that the stored net total equals the text just
                // shown.
                wartoscNetto = this.mWartoscb / (Decimal.One + this.V);
                Decimal zaokraglonaNetto = Convert.ToDecimal(wartoscNetto.ToString(mDanePodstawowe.Mask));
                wartoscNetto = Convert.ToDecimal(zaokraglonaNetto.ToString(mDanePodstawowe.Mask));
                Decimal nowaWartoscNetto = wartoscNetto;
                fDodajTowar.mWartosc = nowaWartoscNetto;
            }
            else
            {
                // Net mode: the net total is shown as multiplied, and gross is built from it.
                this.txtWartosc.Text = this.mWartosc.ToString(mDanePodstawowe.Mask);
                TextBoxPlaceholder txtBrutto = this.txtBrutto;
                // The VAT amount is rounded on its own before it is added to net. Example: net
                // 100.00 at V 0.23 gives VAT 23.00 and gross 123.00.
                Decimal skladnik = this.mWartosc * this.V;
                Decimal zaokraglona = Convert.ToDecimal(skladnik.ToString(mDanePodstawowe.Mask)) + this.mWartosc;
                string tekstBrutto = zaokraglona.ToString(mDanePodstawowe.Mask);
                txtBrutto.Text = tekstBrutto;
                fDodajTowar fDodajTowar = this;
                // The stored gross total goes through the same rounding, so it equals the text in
                // txtBrutto.
                Decimal kwotaVat = this.mWartosc * this.V;
                zaokraglona = Convert.ToDecimal(kwotaVat.ToString(mDanePodstawowe.Mask));
                skladnik = this.mWartosc;
                Decimal sumaBrutto = zaokraglona + skladnik;
                zaokraglona = Convert.ToDecimal(sumaBrutto.ToString(mDanePodstawowe.Mask));
                Decimal nowaWartoscBrutto = zaokraglona;
                fDodajTowar.mWartoscb = nowaWartoscBrutto;
            }
            // Margin and markup are shown only at this licence level. Any parse failure, including
            // a non-numeric label text, resets both to zero in the catch.
            if (mDanePodstawowe.PROPLUS == 1)
            {
                try
                {
                    // An empty sale price box sets both margin and markup to zero.
                    if (!string.IsNullOrEmpty(this.txtSprzedaz.Text))
                    {
                        if (Convert.ToDecimal(this.txtSprzedaz.Text) != Decimal.Zero)
                        {
                            // The roles swap in purchase mode. When selling, lblCZ holds the last
                            // purchase cost and txtSprzedaz the sale price. When buying,
                            // txtSprzedaz holds the purchase price and lblCenaSprzedazyWartosc the
                            // product's sale price.
                            if (Convert.ToDecimal(!this.mCzyZakup ? this.lblCZ.Text : this.lblCenaSprzedazyWartosc.Text) != Decimal.Zero)
                            {
                                if (!this.mCzyZakup)
                                {
                                    Label lblMarza = this.lblMarza;
                                    // Margin as a share of the sale price. Example: cost 80, sale
                                    // 100 gives -(80/100 - 1) * 100 = 20.
                                    Decimal marza = -(Convert.ToDecimal(this.lblCZ.Text) / Convert.ToDecimal(this.txtSprzedaz.Text) - Decimal.One) * new Decimal(100);
                                    string tekstMarzy = marza.ToString(mDanePodstawowe.Mask);
                                    lblMarza.Text = tekstMarzy;
                                }
                                else
                                {
                                    Label lblMarza = this.lblMarza;
                                    // Same margin formula with cost and sale taken from the
                                    // purchase-mode fields. Example: purchase 80 against sale 100
                                    // gives 20.
                                    Decimal marza = -(Convert.ToDecimal(this.txtSprzedaz.Text) / Convert.ToDecimal(this.lblCenaSprzedazyWartosc.Text) - Decimal.One) * new Decimal(100);
                                    string tekstMarzy = marza.ToString(mDanePodstawowe.Mask);
                                    lblMarza.Text = tekstMarzy;
                                }
                            }
                            else
                                this.lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
                        }
                        else
                            this.lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
                        // A zero reference price would divide by zero, so markup is forced to zero
                        // instead.
                        if (Convert.ToDecimal(!this.mCzyZakup ? this.lblCZ.Text : this.lblCenaSprzedazyWartosc.Text) != Decimal.Zero)
                        {
                            if (!this.mCzyZakup)
                            {
                                Label lblNarzut = this.lblNarzut;
                                // Markup over cost. Example: cost 80, sale 100 gives (100/80 - 1)
                                // * 100 = 25.
                                Decimal narzut = (Convert.ToDecimal(this.txtSprzedaz.Text) / Convert.ToDecimal(this.lblCZ.Text) - Decimal.One) * new Decimal(100);
                                string tekstNarzutu = narzut.ToString(mDanePodstawowe.Mask);
                                lblNarzut.Text = tekstNarzutu;
                            }
                            else
                            {
                                Label lblNarzut = this.lblNarzut;
                                // Purchase-mode markup over the purchase price. For example, sale
                                // 100 against purchase 80 gives (100/80 - 1) * 100 = 25.
                                Decimal narzut = (Convert.ToDecimal(this.lblCenaSprzedazyWartosc.Text) / Convert.ToDecimal(this.txtSprzedaz.Text) - Decimal.One) * new Decimal(100);
                                string tekstNarzutu = narzut.ToString(mDanePodstawowe.Mask);
                                lblNarzut.Text = tekstNarzutu;
                            }
                        }
                        else
                            this.lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
                    }
                    else
                    {
                        this.lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
                        this.lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
                    }
                }
                catch
                {
                    // Any conversion failure in the block above lands here.
                    this.lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
                    this.lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
                }
            }
        }

        /// <summary>
        /// Re-derives prices after one field changed. co = 1 means quantity, 2 means sale price
        /// (discount is derived), 3 means discount (sale price is derived). Any other value only
        /// refreshes unit prices and totals.
        /// </summary>
        public void Przelicz(int co)
        {
            // Normalises the quantity text through decimal parsing. Empty text becomes "0". Text
            // that is not a number throws out of this method.
            if (!string.IsNullOrEmpty(this.txtIlosc.Text))
            {
                // Parsed with the current culture; writing it back shows the value as that culture
                // formats it.
                Decimal d = Convert.ToDecimal(this.txtIlosc.Text);
                this.txtIlosc.Text = d.ToString();
            }
            else
                this.txtIlosc.Text = "0";
            // txtCena is hidden in purchase mode. The typed purchase price then also becomes the
            // list price, so list price and sale price stay equal and the discount works out to
            // zero.
            if (!this.txtCena.Visible)
            {
                this.txtCena.Text = this.txtSprzedaz.Text;
                Decimal cenaZPola;
                try
                {
                    cenaZPola = Convert.ToDecimal(this.txtCena.Text);
                }
                catch
                {
                    cenaZPola = new Decimal();
                }
                // In net mode the typed price is net and gross is derived with the VAT amount
                // rounded separately. In gross mode net is derived by division.
                if (!this.czyBrutto)
                {
                    // Net basis example: 10.00 at V 0.23 gives VAT 2.30 and gross 12.30, and the
                    // sale pair is set to the same prices.
                    this.Cena = cenaZPola;
                    Decimal kwotaVat = this.Cena * this.V;
                    Decimal sumaBrutto = Convert.ToDecimal(kwotaVat.ToString(mDanePodstawowe.Mask)) + this.Cena;
                    this.Cenab = Convert.ToDecimal(sumaBrutto.ToString(mDanePodstawowe.Mask));
                    this.mSprzedaz = this.Cena;
                    this.mSprzedazb = this.Cenab;
                }
                else
                {
                    // Gross basis example: 12.30 / 1.23 gives net 10.00.
                    this.Cenab = cenaZPola;
                    Decimal cenaNetto = this.Cenab / (Decimal.One + this.V);
                    Decimal cenaNettoZaokr = Convert.ToDecimal(cenaNetto.ToString(mDanePodstawowe.Mask));
                    this.Cena = Convert.ToDecimal(cenaNettoZaokr.ToString(mDanePodstawowe.Mask));
                    this.mSprzedazb = this.Cenab;
                    this.mSprzedaz = this.Cena;
                }
            }
            else
            {
                // With the price list visible, only the list price pair is refreshed here. The
                // sale price pair is left for the co branch below.
                Decimal cenaZPola;
                try
                {
                    cenaZPola = Convert.ToDecimal(this.txtCena.Text);
                }
                catch
                {
                    cenaZPola = new Decimal();
                }
                if (!this.czyBrutto)
                {
                    this.Cena = cenaZPola;
                    Decimal kwotaVat = this.Cena * this.V;
                    Decimal sumaBrutto = Convert.ToDecimal(kwotaVat.ToString(mDanePodstawowe.Mask)) + this.Cena;
                    this.Cenab = Convert.ToDecimal(sumaBrutto.ToString(mDanePodstawowe.Mask));
                    // In net mode only the gross sale price follows the list price here. The net
                    // sale price keeps its old value until a co branch recomputes it.
                    this.mSprzedazb = this.Cenab;
                }
                else
                {
                    this.Cenab = cenaZPola;
                    Decimal cenaNetto = this.Cenab / (Decimal.One + this.V);
                    Decimal cenaNettoZaokr = Convert.ToDecimal(cenaNetto.ToString(mDanePodstawowe.Mask));
                    this.Cena = Convert.ToDecimal(cenaNettoZaokr.ToString(mDanePodstawowe.Mask));
                    // The mirror case: in gross mode only the net sale price is reset from the
                    // list price.
                    this.mSprzedaz = this.Cena;
                }
            }
            // When either list price is zero, the discount percentage cannot be computed. The
            // method returns without applying the edit and without recomputing totals.
            if (this.mCena == Decimal.Zero)
                return;
            if (this.mCenab == Decimal.Zero)
                return;
            // Scratch value reused by cases 2 and 3.
            Decimal wartoscPom = new Decimal();
            switch (co)
            {
                case 1:
                    // Quantity was edited.
                    if (!string.IsNullOrEmpty(this.txtIlosc.Text))
                    {
                        // Only the quantity changes. The totals are recomputed by the Przelicz()
                        // call at the end.
                        this.mIlosc = Convert.ToDecimal(this.txtIlosc.Text);
                        break;
                    }
                    this.mIlosc = Decimal.Zero;
                    break;
                // The sale price was typed. Both sale prices are rebuilt from it, and the discount
                // is derived.
                case 2:
                    if (!string.IsNullOrEmpty(this.txtSprzedaz.Text))
                    {
                        if (!this.czyBrutto)
                        {
                            // The typed price is rounded to the mask precision first. The
                            // other-basis price is then derived from the rounded value.
                            Decimal cenaWpisana = Convert.ToDecimal(this.txtSprzedaz.Text);
                            Decimal cenaPom = Convert.ToDecimal(cenaWpisana.ToString(mDanePodstawowe.Mask));
                            Decimal cenaDoZapisu = cenaPom;
                            this.Sprzedaz = cenaDoZapisu;
                            fDodajTowar fDodajTowar = this;
                            // Gross from the rounded net, for example 90.00 * 1.23 = 110.70.
                            cenaPom = this.mSprzedaz * (Decimal.One + this.V);
                            Decimal cenaBruttoZaokr = Convert.ToDecimal(cenaPom.ToString(mDanePodstawowe.Mask));
                            cenaDoZapisu = cenaBruttoZaokr;
                            fDodajTowar.mSprzedazb = cenaDoZapisu;
                        }
                        else
                        {
                            Decimal cenaWpisana = Convert.ToDecimal(this.txtSprzedaz.Text);
                            Decimal cenaPom = Convert.ToDecimal(cenaWpisana.ToString(mDanePodstawowe.Mask));
                            Decimal cenaDoZapisu = cenaPom;
                            this.Sprzedazb = cenaDoZapisu;
                            fDodajTowar fDodajTowar = this;
                            // Net from the rounded gross, for example 110.70 / 1.23 = 90.00.
                            cenaPom = this.mSprzedazb / (Decimal.One + this.V);
                            Decimal cenaNettoZaokr = Convert.ToDecimal(cenaPom.ToString(mDanePodstawowe.Mask));
                            cenaDoZapisu = cenaNettoZaokr;
                            fDodajTowar.mSprzedaz = cenaDoZapisu;
                        }
                    }
                    else
                    {
                        // An empty sale price clears both, which then yields a 100% discount: (1 -
                        // 0/100) * 100 = 100.
                        this.mSprzedaz = new Decimal();
                        this.mSprzedazb = new Decimal();
                    }
                    // Discount is derived from list and sale price on the same basis. Example:
                    // list 100, sale 90 gives (1 - 90/100) * 100 = 10. The result is rounded to 4
                    // places and trailing zeros are removed.
                    if (!this.czyBrutto)
                    {
                        // txtRabat is hidden in purchase mode, so there the discount is always 0.
                        if (this.txtRabat.Visible)
                        {
                            Decimal rabatObliczony = myMath.UsuwanieZerZKonca(Decimal.Round((Decimal.One - this.mSprzedaz / this.mCena) * new Decimal(100), 4));
                            this.Rabat = Convert.ToDecimal(rabatObliczony.ToString());
                        }
                        else
                            this.Rabat = Decimal.Zero;
                    }
                    else if (this.txtRabat.Visible)
                    {
                        Decimal rabatObliczony = myMath.UsuwanieZerZKonca(Decimal.Round((Decimal.One - this.mSprzedazb / this.mCenab) * new Decimal(100), 4));
                        this.Rabat = Convert.ToDecimal(rabatObliczony.ToString());
                    }
                    else
                        this.Rabat = Decimal.Zero;
                    // The derived discount is written back so the field shows the percentage now
                    // in effect.
                    TextBoxWartosc txtRabat = this.txtRabat;
                    wartoscPom = this.Rabat;
                    string str = wartoscPom.ToString();
                    txtRabat.Text = str;
                    break;
                // The discount was typed; both sale prices are rebuilt from the list prices.
                case 3:
                    // The discount is read only while the field is visible. Otherwise the current
                    // Rabat value is kept, and an empty field resets it to zero.
                    if (!string.IsNullOrEmpty(this.txtRabat.Text))
                    {
                        try
                        {
                            if (this.txtRabat.Visible)
                                this.Rabat = Convert.ToDecimal(this.txtRabat.Text);
                        }
                        catch
                        {
                            // On an unparsable discount the value falls back to zero and the field
                            // is rewritten so it shows what is actually applied.
                            Decimal rabatWpisany;
                            try
                            {
                                rabatWpisany = Convert.ToDecimal(this.txtRabat.Text);
                            }
                            catch
                            {
                                rabatWpisany = new Decimal();
                            }
                            this.Rabat = rabatWpisany;
                            TextBoxWartosc poleRabatu = this.txtRabat;
                            wartoscPom = this.Rabat;
                            string tekstRabatu = wartoscPom.ToString();
                            poleRabatu.Text = tekstRabatu;
                        }
                    }
                    else
                        this.Rabat = Decimal.Zero;
                    fDodajTowar formularzNetto = this;
                    // Net and gross sale prices are each discounted from their own list price and
                    // rounded separately. Example: list 100.00 net and 123.00 gross with 10%
                    // discount give 90.00 and 110.70.
                    wartoscPom = this.mCena * (Decimal.One - this.Rabat / new Decimal(100));
                    Decimal sprzedazNettoZaokr = Convert.ToDecimal(wartoscPom.ToString(mDanePodstawowe.Mask));
                    Decimal nowaSprzedazNetto = sprzedazNettoZaokr;
                    formularzNetto.mSprzedaz = nowaSprzedazNetto;
                    fDodajTowar formularzBrutto = this;
                    wartoscPom = this.mCenab * (Decimal.One - this.Rabat / new Decimal(100));
                    Decimal sprzedazBruttoZaokr = Convert.ToDecimal(wartoscPom.ToString(mDanePodstawowe.Mask));
                    Decimal nowaSprzedazBrutto = sprzedazBruttoZaokr;
                    formularzBrutto.mSprzedazb = nowaSprzedazBrutto;
                    // Only the sale price for the active basis is shown. The other basis is kept
                    // in its field.
                    if (!this.czyBrutto)
                    {
                        this.txtSprzedaz.Text = this.mSprzedaz.ToString(mDanePodstawowe.Mask);
                        break;
                    }
                    this.txtSprzedaz.Text = this.mSprzedazb.ToString(mDanePodstawowe.Mask);
                    break;
            }
            // Runs after every case that passed the zero-price check, including an unknown co, so
            // totals and margin match the new prices.
            this.Przelicz();
        }

        /// <summary>
        /// Each of the three Leave handlers passes the field code that Przelicz(int) expects.
        /// </summary>
        private void txtRabat_Leave(object sender, EventArgs e)
        {
            this.Przelicz(3);
        }

        private void txtSprzedaz_Leave(object sender, EventArgs e)
        {
            this.Przelicz(2);
        }

        private void txtIlosc_Leave(object sender, EventArgs e)
        {
            this.Przelicz(1);
        }

        /// <summary>
        /// Commits the line. The zero check below uses the net list price even when working in
        /// gross.
        /// </summary>
        private void btDodaj_Click(object sender, EventArgs e)
        {
            // The discount is reapplied from the text box first, so an unsaved edit still in that
            // field is taken into account.
            this.Przelicz(3);
            // A zero net list price is rejected. The dialog stays open and Zapisane stays false.
            if (this.Cena == Decimal.Zero)
            {
                cFunkcje.OknoWiadomosciInformacyjne("Cena towaru nie może być zerowa.");
            }
            else
            {
                // Only the name is read from its box here. The unit was taken when txtJm lost
                // focus, and the code box is disabled.
                this.Nazwa = this.txtNazwa.Text;
                // The caller reads Zapisane to decide whether to take the line. Cancel and closing
                // the window leave it false.
                this.mZapisane = true;
                // With zm at 0, any VAT combo event raised during closing is ignored.
                this.zm = 0;
                this.Close();
            }
        }

        /// <summary>
        /// Restores the saved window position and sets the title for add or edit. Editing refreshes
        /// the fields from the preset properties. Adding opens the product list at once; if the
        /// user picks nothing, the dialog closes.
        /// </summary>
        private void fDodajTowar_Load(object sender, EventArgs e)
        {
            ObslugaFormy obslugaFormy = new ObslugaFormy((Form)this, this.nazwaFormy);
            // Restores the position saved under nazwaFormy before the dialog is shown.
            obslugaFormy.OdczytaniePozycji();
            // The title and button text depend only on whether the caller preset mId.
            if (this.mId == 0)
            {
                this.Text = "Dodaj towar";
                this.btDodaj.Text = "Dodaj";
            }
            else
            {
                this.Text = "Edytuj towar";
                this.btDodaj.Text = "Zapisz";
            }
            if (this.mId != 0)
            {
                // When editing a purchase line, the list price is reloaded from the latest
                // purchase line rather than taken from the caller.
                if (this.mCzyZakup)
                {
                    this.mCena = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cena", " dane ", " where zakupowy = true and idtow=" + this.mId.ToString(), " order by nrdok desc"));
                    this.mCenab = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cenab", " dane ", " where zakupowy = true and idtow=" + this.mId.ToString(), " order by nrdok desc"));
                    cTowary cTowary = new cTowary();
                    cTowary.id = this.mId;
                    cTowary.CzyJest();
                    // Cost products hide sale price, margin and markup, as in Przepisz.
                    if (cTowary.kosztowy)
                    {
                        this.lblCenaSprzedazy.Visible = false;
                        this.lblCenaSprzedazyWartosc.Visible = false;
                        this.lbl_marza.Visible = false;
                        this.lblMarza.Visible = false;
                        this.lbl_narzut.Visible = false;
                        this.lblNarzut.Visible = false;
                    }
                    if (this.czyBrutto)
                        this.lblCenaSprzedazyWartosc.Text = cTowary.cenaBrutto.ToString(mDanePodstawowe.Mask);
                    else
                        this.lblCenaSprzedazyWartosc.Text = cTowary.cena.ToString(mDanePodstawowe.Mask);
                }
                // Przelicz runs once before the text boxes are filled and again after, so totals
                // are based on the preset prices and then on the displayed ones.
                this.Przelicz();
                this.txtNazwa.Text = this.Nazwa;
                this.txtKod.Text = this.Kod;
                // Rabat's getter strips trailing zeros, so 10.00 is shown as 10.
                this.txtRabat.Text = this.Rabat.ToString();
                this.txtJm.Text = this.JM;
                if (this.czyBrutto)
                    this.txtCena.Text = this.mCenab.ToString();
                else
                    this.txtCena.Text = this.mCena.ToString();
                this.txtIlosc.Text = this.Ilosc.ToString();
                // Selects the rate named by Vat while keeping the preset mV.
                this.UstawVatWComboBox();
                if (this.czyBrutto)
                    this.txtSprzedaz.Text = this.mSprzedazb.ToString();
                else
                    this.txtSprzedaz.Text = this.mSprzedaz.ToString();
                this.Przelicz();
                // When editing, the inputs are enabled at once because the product is already
                // known.
                this.txtIlosc.Enabled = true;
                this.txtSprzedaz.Enabled = true;
                this.txtRabat.Enabled = true;
                this.btDodaj.Enabled = true;
                // Recent prices use the preset mId and idK.
                this.OstatnieCeny();
            }
            else
            {
                try
                {
                    // The product list form is reused across openings and recreated once disposed.
                    // While the field is still null, the access throws and the catch creates the
                    // form.
                    if (this.mListaTowarow.IsDisposed)
                    {
                        this.mListaTowarow = (fListaTowarow)null;
                        this.mListaTowarow = new fListaTowarow(this.DomyslnyCennik);
                    }
                    this.mListaTowarow.DomyslnyCennik = this.DomyslnyCennik;
                    this.mListaTowarow.Uzyj = true;
                    this.mListaTowarow.Zakupy = this.mCzyZakup;
                    this.mListaTowarow.ShowDialog((IWin32Window)this);
                }
                catch
                {
                    this.mListaTowarow = new fListaTowarow(this.DomyslnyCennik);
                    this.mListaTowarow.DomyslnyCennik = this.DomyslnyCennik;
                    this.mListaTowarow.Uzyj = true;
                    this.mListaTowarow.Zakupy = this.mCzyZakup;
                    this.mListaTowarow.ShowDialog((IWin32Window)this);
                }
                // Assigning mId also loads that product and appends its prices, even when the id
                // is 0.
                this.mId = this.mListaTowarow.mId_;
                if (this.mId != 0)
                {
                    this.Przepisz();
                    this.txtIlosc.Enabled = true;
                    this.txtSprzedaz.Enabled = true;
                    this.txtRabat.Enabled = true;
                    this.btDodaj.Enabled = true;
                    // With auto-add on and selling, a chosen product is committed right away with
                    // its default discount, without user input. A zero net price only shows the
                    // notice.
                    if (mDanePodstawowe.AutoDodajTowar && !this.mCzyZakup)
                    {
                        // Applies the default discount from txtRabat before the zero-price check,
                        // as the Dodaj button does.
                        this.Przelicz(3);
                        if (this.Cena == Decimal.Zero)
                        {
                            cFunkcje.OknoWiadomosciInformacyjne("Cena towaru nie może być zerowa.");
                        }
                        else
                        {
                            this.Nazwa = this.txtNazwa.Text;
                            this.mZapisane = true;
                            this.zm = 0;
                            this.Close();
                        }
                    }
                }
                else
                {
                    // No product was chosen, so the add dialog closes with Zapisane false.
                    this.Close();
                    // Returning skips the permission hiding below, since the dialog is closing.
                    return;
                }
            }
            // On a network install, users who are not admin and lack bit 1 of p_ZAKUPY do not see
            // purchase cost, margin or markup.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 && (mDanePodstawowe.p_ZAKUPY & 1) != 1)
            {
                // Applied after the product is loaded, so these labels stay hidden even if Stan
                // showed them.
                this.lbl_marza.Visible = false;
                this.lblMarza.Visible = false;
                this.lbl_narzut.Visible = false;
                this.lblNarzut.Visible = false;
                this.lblcenaz.Visible = false;
                this.lblCZ.Visible = false;
            }
        }

        /// <summary>
        /// Picking a price level resets the sale price to that level. Przelicz(3) then reapplies
        /// the current discount.
        /// </summary>
        private void txtCena_SelectedIndexChanged(object sender, EventArgs e)
        {
            Decimal cenaZPola;
            try
            {
                cenaZPola = Convert.ToDecimal(this.txtCena.Text);
            }
            catch
            {
                cenaZPola = new Decimal();
            }
            // Net basis example: 50.00 at V 0.08 gives VAT 4.00 and gross 54.00, and the sale pair
            // is reset to these list prices.
            if (!this.czyBrutto)
            {
                this.Cena = cenaZPola;
                Decimal kwotaVat = this.Cena * this.V;
                Decimal sumaBrutto = Convert.ToDecimal(kwotaVat.ToString(mDanePodstawowe.Mask)) + this.Cena;
                this.Cenab = Convert.ToDecimal(sumaBrutto.ToString(mDanePodstawowe.Mask));
                this.mSprzedaz = this.Cena;
                this.mSprzedazb = this.Cenab;
            }
            else
            {
                // Gross basis example: 54.00 / 1.08 gives net 50.00.
                this.Cenab = cenaZPola;
                Decimal cenaNetto = this.Cenab / (Decimal.One + this.V);
                Decimal cenaNettoZaokr = Convert.ToDecimal(cenaNetto.ToString(mDanePodstawowe.Mask));
                this.Cena = Convert.ToDecimal(cenaNettoZaokr.ToString(mDanePodstawowe.Mask));
                this.mSprzedazb = this.Cenab;
                this.mSprzedaz = this.Cena;
            }
            // Przelicz(3) re-reads txtCena, recomputes the list pair, then discounts the sale pair
            // with the current txtRabat.
            this.Przelicz(3);
        }

        /// <summary>
        /// Mirrors selection: a typed list price resets the sale price and reapplies the discount.
        /// Text that cannot be parsed counts as zero.
        /// </summary>
        private void txtCena_Leave(object sender, EventArgs e)
        {
            Decimal cenaZPola;
            try
            {
                cenaZPola = Convert.ToDecimal(this.txtCena.Text);
            }
            catch
            {
                cenaZPola = new Decimal();
            }
            // Same derivation as txtCena_SelectedIndexChanged. Leaving the field after a pick runs
            // it again on the same text and gives the same prices.
            if (!this.czyBrutto)
            {
                this.Cena = cenaZPola;
                Decimal kwotaVat = this.Cena * this.V;
                Decimal sumaBrutto = Convert.ToDecimal(kwotaVat.ToString(mDanePodstawowe.Mask)) + this.Cena;
                this.Cenab = Convert.ToDecimal(sumaBrutto.ToString(mDanePodstawowe.Mask));
                this.mSprzedaz = this.Cena;
                this.mSprzedazb = this.Cenab;
            }
            else
            {
                this.Cenab = cenaZPola;
                Decimal cenaNetto = this.Cenab / (Decimal.One + this.V);
                Decimal cenaNettoZaokr = Convert.ToDecimal(cenaNetto.ToString(mDanePodstawowe.Mask));
                this.Cena = Convert.ToDecimal(cenaNettoZaokr.ToString(mDanePodstawowe.Mask));
                this.mSprzedazb = this.Cenab;
                this.mSprzedaz = this.Cena;
            }
            this.Przelicz(3);
        }

        /// <summary>
        /// Applies a VAT rate chosen by the user: mV and Vat are replaced and the totals
        /// recomputed.
        /// </summary>
        private void cbVat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Dictionary reader used to look up the selected rate by its id.
            cSlownik cslownik = new cSlownik(0);
            try
            {
                cslownik.CzyJestPoId(Convert.ToInt32(this.cbVat.SelectedValue));
                // Only user changes made while zm is 1 update the rate. During construction zm is
                // 0, and during programmatic selection it is 10.
                if (this.zm != 1)
                    return;
                // The rate comes from the dictionary entry found by id. The combo's value member
                // must therefore hold an id that converts to int; otherwise the catch ignores the
                // change.
                this.mV = cslownik.wartosc;
                // Vat takes the display text, so UstawVatWComboBox can find the same entry later.
                this.Vat = this.cbVat.Text;
                // Only totals are recomputed; unit prices stay as they are. In gross mode, for
                // example, a gross total of 123.00 under a new V of 0.08 gives a net total of
                // about 113.89.
                this.Przelicz();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the window position under the same key that Load reads.
        /// </summary>
        private void fDodajTowar_FormClosed(object sender, FormClosedEventArgs e)
        {
            new ObslugaFormy((Form)this, this.nazwaFormy).ZapiszPozycji();
        }

        /// <summary>
        /// The name box is multiline. Plain Enter moves to the next field, while Shift+Enter clears
        /// the flag so the following KeyPress is not suppressed and a new line is entered.
        /// </summary>
        private void txtNazwa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            if (e.KeyCode == Keys.Return && e.Shift)
            {
                this.enter = false;
            }
            else
            {
                // Plain Enter: the flag makes the following KeyPress swallow the Enter character.
                this.enter = true;
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter in the VAT combo also moves on to the next field.
        /// </summary>
        private void cbVat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            SendKeys.Send("{TAB}");
            e.Handled = true;
        }

        /// <summary>
        /// Focus returns to the name each time the dialog is activated, including after the product
        /// list closes.
        /// </summary>
        private void fDodajTowar_Activated(object sender, EventArgs e)
        {
            this.txtNazwa.Focus();
        }

        private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Suppresses the Enter character left over after KeyDown moved focus, so it is not
            // typed into the name.
            if ((int)e.KeyChar != 13 || !this.enter)
                return;
            // Marking the key handled stops the character from reaching the text box.
            e.Handled = true;
        }

        /// <summary>
        /// A unit typed by hand is stored only when the field loses focus.
        /// </summary>
        private void TxtJm_Leave(object sender, EventArgs e)
        {
            this.JM = this.txtJm.Text;
        }

        /// <summary>
        /// Enter moves on, and the Leave that follows stores the unit.
        /// </summary>
        private void TxtJm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar != 13)
                return;
            SendKeys.Send("{TAB}");
            e.Handled = true;
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release itself
        /// and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout at 96 DPI with AutoScaleMode.Dpi, which is why czyZakup scales its own
        /// positions with the same factor. Quantity, code, both totals and Dodaj start disabled.
        /// Cost, stock, margin, markup, the sale price reference and both recent-price grids start
        /// hidden until Stan, Przepisz or OstatnieCeny show them. It also wires the Leave handlers
        /// that drive Przelicz(int) and the Enter-to-Tab key handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle stylNaglowkaCena = new DataGridViewCellStyle();
            DataGridViewCellStyle stylIloscCena = new DataGridViewCellStyle();
            DataGridViewCellStyle stylWartoscCena = new DataGridViewCellStyle();
            DataGridViewCellStyle stylNaglowkaCenaK = new DataGridViewCellStyle();
            DataGridViewCellStyle stylIloscCenaK = new DataGridViewCellStyle();
            DataGridViewCellStyle stylWartoscCenaK = new DataGridViewCellStyle();
            this.btAnuluj = new Button();
            this.btDodaj = new Button();
            this.txtNazwa = new TextBoxPlaceholder();
            this.Label4 = new Label();
            this.txtKod = new TextBoxPlaceholder();
            this.Label3 = new Label();
            this.lblVat = new Label();
            this.Label5 = new Label();
            this.lblCena = new Label();
            this.lblRabat = new Label();
            this.lblWartosc = new Label();
            this.lblWartoscBrutto = new Label();
            this.btLista = new Button();
            this.txtWartosc = new TextBoxPlaceholder();
            this.txtBrutto = new TextBoxPlaceholder();
            this.lblCenaJednostkowa = new Label();
            this.lblcenaz = new Label();
            this.lblCZ = new Label();
            this.lblStan = new Label();
            this.lil = new Label();
            this.lblMarza = new Label();
            this.lbl_marza = new Label();
            this.cbVat = new ComboBox();
            this.lblNarzut = new Label();
            this.lbl_narzut = new Label();
            this.lblCenaSprzedazyWartosc = new Label();
            this.lblCenaSprzedazy = new Label();
            this.GridCena = new DataGridView();
            this.colData = new DataGridViewTextBoxColumn();
            this.colIlosc = new DataGridViewTextBoxColumn();
            this.colWartosc = new DataGridViewTextBoxColumn();
            this.lblOstanieceny = new Label();
            this.GridCenaK = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.lblOstaniecenyK = new Label();
            this.label1 = new Label();
            this.txtJm = new TextBoxPlaceholder();
            this.txtCena = new ComboBoxWartosc();
            this.txtRabat = new TextBoxWartosc();
            this.txtSprzedaz = new TextBoxWartosc();
            this.txtIlosc = new TextBoxWartosc();
            ((ISupportInitialize)this.GridCena).BeginInit();
            ((ISupportInitialize)this.GridCenaK).BeginInit();
            this.SuspendLayout();
            this.btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btAnuluj.Location = new System.Drawing.Point(318, 257);
            this.btAnuluj.Margin = new Padding(4);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(75, 23);
            this.btAnuluj.TabIndex = 21;
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.btDodaj.AccessibleDescription = "";
            this.btDodaj.AccessibleName = "";
            this.btDodaj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btDodaj.Enabled = false;
            this.btDodaj.Location = new System.Drawing.Point(237, 257);
            this.btDodaj.Margin = new Padding(4);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new Size(75, 23);
            this.btDodaj.TabIndex = 20;
            this.btDodaj.Tag = (object)"";
            this.btDodaj.Text = "&Dodaj";
            this.btDodaj.Click += new EventHandler(this.btDodaj_Click);
            this.txtNazwa.BorderStyle = BorderStyle.Fixed3D;
            this.txtNazwa.Location = new System.Drawing.Point(60, 38);
            this.txtNazwa.Margin = new Padding(4);
            this.txtNazwa.Mask = "";
            this.txtNazwa.MaxLength = 2000;
            this.txtNazwa.Mulitiline = true;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.ScrollBars = ScrollBars.None;
            this.txtNazwa.SelectionLength = 0;
            this.txtNazwa.SelectionStart = 0;
            this.txtNazwa.Size = new Size(338, 50);
            this.txtNazwa.TabIndex = 4;
            this.txtNazwa.Placeholder = "Nazwa Towaru";
            this.txtNazwa.TextAlign = HorizontalAlignment.Left;
            this.txtNazwa.KeyDown += new KeyEventHandler(this.txtNazwa_KeyDown);
            this.txtNazwa.KeyPress += new KeyPressEventHandler(this.txtNazwa_KeyPress);
            this.Label4.Location = new System.Drawing.Point(2, 35);
            this.Label4.Margin = new Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(52, 23);
            this.Label4.TabIndex = 3;
            this.Label4.Text = "Nazwa";
            this.Label4.TextAlign = ContentAlignment.MiddleRight;
            this.txtKod.BorderStyle = BorderStyle.Fixed3D;
            this.txtKod.Enabled = false;
            this.txtKod.Location = new System.Drawing.Point(60, 12);
            this.txtKod.Margin = new Padding(4);
            this.txtKod.Mask = "";
            this.txtKod.MaxLength = 15;
            this.txtKod.Mulitiline = false;
            this.txtKod.Name = "txtKod";
            this.txtKod.ScrollBars = ScrollBars.None;
            this.txtKod.SelectionLength = 0;
            this.txtKod.SelectionStart = 0;
            this.txtKod.Size = new Size(136, 20);
            this.txtKod.TabIndex = 1;
            this.txtKod.Placeholder = "Kod Towaru";
            this.txtKod.TextAlign = HorizontalAlignment.Left;
            this.txtKod.KeyPress += new KeyPressEventHandler(this.txtKod_KeyPress);
            this.Label3.Location = new System.Drawing.Point(2, 12);
            this.Label3.Margin = new Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(52, 18);
            this.Label3.TabIndex = 0;
            this.Label3.Text = "Kod";
            this.Label3.TextAlign = ContentAlignment.MiddleRight;
            this.lblVat.Location = new System.Drawing.Point(224, 120);
            this.lblVat.Margin = new Padding(4, 0, 4, 0);
            this.lblVat.Name = "lblVat";
            this.lblVat.Size = new Size(70, 18);
            this.lblVat.TabIndex = 13;
            this.lblVat.Text = "Stawka VAT";
            this.lblVat.TextAlign = ContentAlignment.MiddleRight;
            this.Label5.Location = new System.Drawing.Point(4, 122);
            this.Label5.Margin = new Padding(4, 0, 4, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(86, 18);
            this.Label5.TabIndex = 10;
            this.Label5.Text = "Ilość";
            this.Label5.TextAlign = ContentAlignment.MiddleRight;
            this.lblCena.Location = new System.Drawing.Point(2, 148);
            this.lblCena.Margin = new Padding(4, 0, 4, 0);
            this.lblCena.Name = "lblCena";
            this.lblCena.Size = new Size(88, 18);
            this.lblCena.TabIndex = 11;
            this.lblCena.Text = "Cena sprzedaży";
            this.lblCena.TextAlign = ContentAlignment.MiddleRight;
            this.lblRabat.Location = new System.Drawing.Point(238, 147);
            this.lblRabat.Margin = new Padding(4, 0, 4, 0);
            this.lblRabat.Name = "lblRabat";
            this.lblRabat.Size = new Size(52, 18);
            this.lblRabat.TabIndex = 15;
            this.lblRabat.Text = "Rabat";
            this.lblRabat.TextAlign = ContentAlignment.MiddleRight;
            this.lblWartosc.Location = new System.Drawing.Point(8, 173);
            this.lblWartosc.Margin = new Padding(4, 0, 4, 0);
            this.lblWartosc.Name = "lblWartosc";
            this.lblWartosc.Size = new Size(82, 18);
            this.lblWartosc.TabIndex = 16;
            this.lblWartosc.Text = "Wartość Netto";
            this.lblWartosc.TextAlign = ContentAlignment.MiddleRight;
            this.lblWartoscBrutto.Location = new System.Drawing.Point(206, 173);
            this.lblWartoscBrutto.Margin = new Padding(4, 0, 4, 0);
            this.lblWartoscBrutto.Name = "lblWartoscBrutto";
            this.lblWartoscBrutto.Size = new Size(86, 18);
            this.lblWartoscBrutto.TabIndex = 18;
            this.lblWartoscBrutto.Text = "Wartość Brutto";
            this.lblWartoscBrutto.TextAlign = ContentAlignment.MiddleRight;
            this.btLista.Location = new System.Drawing.Point(328, 10);
            this.btLista.Margin = new Padding(4);
            this.btLista.Name = "btLista";
            this.btLista.Size = new Size(70, 22);
            this.btLista.TabIndex = 2;
            this.btLista.Text = "Lista";
            this.btLista.Click += new EventHandler(this.btLista_Click);
            this.txtWartosc.BorderStyle = BorderStyle.Fixed3D;
            this.txtWartosc.Enabled = false;
            this.txtWartosc.Location = new System.Drawing.Point(96, 173);
            this.txtWartosc.Margin = new Padding(4);
            this.txtWartosc.Mask = (string)null;
            this.txtWartosc.MaxLength = (int)short.MaxValue;
            this.txtWartosc.Mulitiline = false;
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.ScrollBars = ScrollBars.None;
            this.txtWartosc.SelectionLength = 0;
            this.txtWartosc.SelectionStart = 0;
            this.txtWartosc.Size = new Size(100, 20);
            this.txtWartosc.TabIndex = 17;
            this.txtWartosc.Placeholder = "Wartość";
            this.txtWartosc.TextAlign = HorizontalAlignment.Right;
            this.txtBrutto.BorderStyle = BorderStyle.Fixed3D;
            this.txtBrutto.Enabled = false;
            this.txtBrutto.Location = new System.Drawing.Point(298, 173);
            this.txtBrutto.Margin = new Padding(4);
            this.txtBrutto.Mask = (string)null;
            this.txtBrutto.MaxLength = (int)short.MaxValue;
            this.txtBrutto.Mulitiline = false;
            this.txtBrutto.Name = "txtBrutto";
            this.txtBrutto.ScrollBars = ScrollBars.None;
            this.txtBrutto.SelectionLength = 0;
            this.txtBrutto.SelectionStart = 0;
            this.txtBrutto.Size = new Size(100, 20);
            this.txtBrutto.TabIndex = 19;
            this.txtBrutto.Placeholder = "Wartość brutto";
            this.txtBrutto.TextAlign = HorizontalAlignment.Right;
            this.lblCenaJednostkowa.Location = new System.Drawing.Point(5, 94);
            this.lblCenaJednostkowa.Margin = new Padding(4, 0, 4, 0);
            this.lblCenaJednostkowa.Name = "lblCenaJednostkowa";
            this.lblCenaJednostkowa.Size = new Size(86, 18);
            this.lblCenaJednostkowa.TabIndex = 5;
            this.lblCenaJednostkowa.Text = "Cena wyjściowa";
            this.lblCenaJednostkowa.TextAlign = ContentAlignment.MiddleRight;
            this.lblcenaz.Location = new System.Drawing.Point(-3, 213);
            this.lblcenaz.Margin = new Padding(4, 0, 4, 0);
            this.lblcenaz.Name = "lblcenaz";
            this.lblcenaz.Size = new Size(92, 16);
            this.lblcenaz.TabIndex = 21;
            this.lblcenaz.Text = "Ost. cena zakupu";
            this.lblcenaz.TextAlign = ContentAlignment.TopRight;
            this.lblcenaz.Visible = false;
            this.lblCZ.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            this.lblCZ.Location = new System.Drawing.Point(97, 213);
            this.lblCZ.Margin = new Padding(4, 0, 4, 0);
            this.lblCZ.Name = "lblCZ";
            this.lblCZ.Size = new Size(99, 16);
            this.lblCZ.TabIndex = 22;
            this.lblCZ.Text = "0";
            this.lblCZ.TextAlign = ContentAlignment.MiddleRight;
            this.lblCZ.Visible = false;
            this.lblStan.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            this.lblStan.Location = new System.Drawing.Point(97, 197);
            this.lblStan.Margin = new Padding(4, 0, 4, 0);
            this.lblStan.Name = "lblStan";
            this.lblStan.Size = new Size(99, 16);
            this.lblStan.TabIndex = 15;
            this.lblStan.TextAlign = ContentAlignment.MiddleRight;
            this.lblStan.Visible = false;
            this.lil.Location = new System.Drawing.Point(21, 199);
            this.lil.Margin = new Padding(4, 0, 4, 0);
            this.lil.Name = "lil";
            this.lil.Size = new Size(68, 16);
            this.lil.TabIndex = 15;
            this.lil.Text = "Stan";
            this.lil.TextAlign = ContentAlignment.TopRight;
            this.lil.Visible = false;
            this.lblMarza.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            this.lblMarza.Location = new System.Drawing.Point(96, 229);
            this.lblMarza.Margin = new Padding(4, 0, 4, 0);
            this.lblMarza.Name = "lblMarza";
            this.lblMarza.Size = new Size(99, 16);
            this.lblMarza.TabIndex = 26;
            this.lblMarza.TextAlign = ContentAlignment.MiddleRight;
            this.lblMarza.Visible = false;
            this.lbl_marza.Location = new System.Drawing.Point(-3, 229);
            this.lbl_marza.Margin = new Padding(4, 0, 4, 0);
            this.lbl_marza.Name = "lbl_marza";
            this.lbl_marza.Size = new Size(92, 16);
            this.lbl_marza.TabIndex = 25;
            this.lbl_marza.Text = "Marża %";
            this.lbl_marza.TextAlign = ContentAlignment.TopRight;
            this.lbl_marza.Visible = false;
            this.cbVat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbVat.Location = new System.Drawing.Point(298, 120);
            this.cbVat.Margin = new Padding(4);
            this.cbVat.Name = "cbVat";
            this.cbVat.Size = new Size(100, 21);
            this.cbVat.TabIndex = 14;
            this.cbVat.SelectedIndexChanged += new EventHandler(this.cbVat_SelectedIndexChanged);
            this.cbVat.KeyPress += new KeyPressEventHandler(this.cbVat_KeyPress);
            this.lblNarzut.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            this.lblNarzut.Location = new System.Drawing.Point(96, 245);
            this.lblNarzut.Margin = new Padding(4, 0, 4, 0);
            this.lblNarzut.Name = "lblNarzut";
            this.lblNarzut.Size = new Size(99, 16);
            this.lblNarzut.TabIndex = 28;
            this.lblNarzut.TextAlign = ContentAlignment.MiddleRight;
            this.lblNarzut.Visible = false;
            this.lbl_narzut.Location = new System.Drawing.Point(-3, 245);
            this.lbl_narzut.Margin = new Padding(4, 0, 4, 0);
            this.lbl_narzut.Name = "lbl_narzut";
            this.lbl_narzut.Size = new Size(92, 16);
            this.lbl_narzut.TabIndex = 27;
            this.lbl_narzut.Text = "Narzut %";
            this.lbl_narzut.TextAlign = ContentAlignment.TopRight;
            this.lbl_narzut.Visible = false;
            this.lblCenaSprzedazyWartosc.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            this.lblCenaSprzedazyWartosc.Location = new System.Drawing.Point(301, 215);
            this.lblCenaSprzedazyWartosc.Margin = new Padding(4, 0, 4, 0);
            this.lblCenaSprzedazyWartosc.Name = "lblCenaSprzedazyWartosc";
            this.lblCenaSprzedazyWartosc.Size = new Size(96, 16);
            this.lblCenaSprzedazyWartosc.TabIndex = 30;
            this.lblCenaSprzedazyWartosc.Text = "0";
            this.lblCenaSprzedazyWartosc.TextAlign = ContentAlignment.MiddleRight;
            this.lblCenaSprzedazyWartosc.Visible = false;
            this.lblCenaSprzedazy.Location = new System.Drawing.Point(198, 215);
            this.lblCenaSprzedazy.Margin = new Padding(4, 0, 4, 0);
            this.lblCenaSprzedazy.Name = "lblCenaSprzedazy";
            this.lblCenaSprzedazy.Size = new Size(92, 16);
            this.lblCenaSprzedazy.TabIndex = 29;
            this.lblCenaSprzedazy.Text = "Cena sprzedaży A";
            this.lblCenaSprzedazy.TextAlign = ContentAlignment.TopRight;
            this.lblCenaSprzedazy.Visible = false;
            this.GridCena.AllowUserToAddRows = false;
            this.GridCena.AllowUserToDeleteRows = false;
            this.GridCena.AllowUserToResizeRows = false;
            this.GridCena.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.GridCena.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.GridCena.BackgroundColor = SystemColors.Control;
            this.GridCena.BorderStyle = BorderStyle.None;
            this.GridCena.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            stylNaglowkaCena.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stylNaglowkaCena.BackColor = SystemColors.Control;
            stylNaglowkaCena.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            stylNaglowkaCena.ForeColor = SystemColors.WindowText;
            stylNaglowkaCena.SelectionBackColor = SystemColors.Highlight;
            stylNaglowkaCena.SelectionForeColor = SystemColors.HighlightText;
            stylNaglowkaCena.WrapMode = DataGridViewTriState.True;
            this.GridCena.ColumnHeadersDefaultCellStyle = stylNaglowkaCena;
            this.GridCena.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCena.Columns.AddRange(new DataGridViewColumn[3]
            {
        (DataGridViewColumn) this.colData,
        (DataGridViewColumn) this.colIlosc,
        (DataGridViewColumn) this.colWartosc
            });
            this.GridCena.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.GridCena.GridColor = SystemColors.ControlLight;
            this.GridCena.Location = new System.Drawing.Point(408, 38);
            this.GridCena.Margin = new Padding(4);
            this.GridCena.Name = "GridCena";
            this.GridCena.ReadOnly = true;
            this.GridCena.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.GridCena.RowHeadersVisible = false;
            this.GridCena.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.GridCena.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridCena.Size = new Size(198, 207);
            this.GridCena.TabIndex = 60;
            this.GridCena.Visible = false;
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colIlosc.DataPropertyName = "ilosc";
            stylIloscCena.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colIlosc.DefaultCellStyle = stylIloscCena;
            this.colIlosc.HeaderText = "Ilość";
            this.colIlosc.Name = "colIlosc";
            this.colIlosc.ReadOnly = true;
            this.colWartosc.DataPropertyName = "wartosc";
            stylWartoscCena.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colWartosc.DefaultCellStyle = stylWartoscCena;
            this.colWartosc.HeaderText = "Cena";
            this.colWartosc.Name = "colWartosc";
            this.colWartosc.ReadOnly = true;
            this.lblOstanieceny.Location = new System.Drawing.Point(408, 15);
            this.lblOstanieceny.Margin = new Padding(4, 0, 4, 0);
            this.lblOstanieceny.Name = "lblOstanieceny";
            this.lblOstanieceny.Size = new Size(183, 18);
            this.lblOstanieceny.TabIndex = 61;
            this.lblOstanieceny.Text = "Ost. ceny sprzedaży";
            this.lblOstanieceny.Visible = false;
            this.GridCenaK.AllowUserToAddRows = false;
            this.GridCenaK.AllowUserToDeleteRows = false;
            this.GridCenaK.AllowUserToResizeRows = false;
            this.GridCenaK.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.GridCenaK.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.GridCenaK.BackgroundColor = SystemColors.Control;
            this.GridCenaK.BorderStyle = BorderStyle.None;
            this.GridCenaK.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            stylNaglowkaCenaK.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stylNaglowkaCenaK.BackColor = SystemColors.Control;
            stylNaglowkaCenaK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            stylNaglowkaCenaK.ForeColor = SystemColors.WindowText;
            stylNaglowkaCenaK.SelectionBackColor = SystemColors.Highlight;
            stylNaglowkaCenaK.SelectionForeColor = SystemColors.HighlightText;
            stylNaglowkaCenaK.WrapMode = DataGridViewTriState.True;
            this.GridCenaK.ColumnHeadersDefaultCellStyle = stylNaglowkaCenaK;
            this.GridCenaK.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCenaK.Columns.AddRange(new DataGridViewColumn[3]
            {
        (DataGridViewColumn) this.dataGridViewTextBoxColumn1,
        (DataGridViewColumn) this.dataGridViewTextBoxColumn2,
        (DataGridViewColumn) this.dataGridViewTextBoxColumn3
            });
            this.GridCenaK.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.GridCenaK.GridColor = SystemColors.ControlLight;
            this.GridCenaK.Location = new System.Drawing.Point(612, 38);
            this.GridCenaK.Margin = new Padding(4);
            this.GridCenaK.Name = "GridCenaK";
            this.GridCenaK.ReadOnly = true;
            this.GridCenaK.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.GridCenaK.RowHeadersVisible = false;
            this.GridCenaK.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.GridCenaK.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridCenaK.Size = new Size(198, 207);
            this.GridCenaK.TabIndex = 62;
            this.GridCenaK.Visible = false;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "data";
            this.dataGridViewTextBoxColumn1.HeaderText = "Data";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "ilosc";
            stylIloscCenaK.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = stylIloscCenaK;
            this.dataGridViewTextBoxColumn2.HeaderText = "Ilosc";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "wartosc";
            stylWartoscCenaK.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = stylWartoscCenaK;
            this.dataGridViewTextBoxColumn3.HeaderText = "Cena";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.lblOstaniecenyK.Location = new System.Drawing.Point(609, 15);
            this.lblOstaniecenyK.Margin = new Padding(4, 0, 4, 0);
            this.lblOstaniecenyK.Name = "lblOstaniecenyK";
            this.lblOstaniecenyK.Size = new Size(213, 18);
            this.lblOstaniecenyK.TabIndex = 63;
            this.lblOstaniecenyK.Text = "Ost. ceny sprzedaży dla kontrahenta";
            this.lblOstaniecenyK.Visible = false;
            this.label1.Location = new System.Drawing.Point(208, 96);
            this.label1.Name = "label1";
            this.label1.Size = new Size(84, 16);
            this.label1.TabIndex = 64;
            this.label1.Text = "Jm";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.txtJm.BorderStyle = BorderStyle.Fixed3D;
            this.txtJm.Location = new System.Drawing.Point(298, 95);
            this.txtJm.Mask = "";
            this.txtJm.MaxLength = 15;
            this.txtJm.Mulitiline = false;
            this.txtJm.Name = "txtJm";
            this.txtJm.ScrollBars = ScrollBars.None;
            this.txtJm.SelectionLength = 0;
            this.txtJm.SelectionStart = 0;
            this.txtJm.Size = new Size(100, 20);
            this.txtJm.TabIndex = 13;
            this.txtJm.Placeholder = "Jednostka mary";
            this.txtJm.TextAlign = HorizontalAlignment.Left;
            this.txtJm.KeyPress += new KeyPressEventHandler(this.TxtJm_KeyPress);
            this.txtJm.Leave += new EventHandler(this.TxtJm_Leave);
            this.txtCena.Location = new System.Drawing.Point(96, 94);
            this.txtCena.Margin = new Padding(4);
            this.txtCena.Name = "txtCena";
            this.txtCena.Size = new Size(100, 21);
            this.txtCena.TabIndex = 6;
            this.txtCena.SelectedIndexChanged += new EventHandler(this.txtCena_SelectedIndexChanged);
            this.txtCena.Leave += new EventHandler(this.txtCena_Leave);
            this.txtRabat.BorderStyle = BorderStyle.Fixed3D;
            this.txtRabat.Location = new System.Drawing.Point(298, 147);
            this.txtRabat.Margin = new Padding(4);
            this.txtRabat.Mask = (string)null;
            this.txtRabat.MaxLength = (int)short.MaxValue;
            this.txtRabat.Mulitiline = false;
            this.txtRabat.Name = "txtRabat";
            this.txtRabat.ScrollBars = ScrollBars.None;
            this.txtRabat.SelectionLength = 0;
            this.txtRabat.SelectionStart = 0;
            this.txtRabat.Size = new Size(100, 20);
            this.txtRabat.TabIndex = 16;
            this.txtRabat.Placeholder = "Rabat";
            this.txtRabat.TextAlign = HorizontalAlignment.Right;
            this.txtRabat.Leave += new EventHandler(this.txtRabat_Leave);
            this.txtSprzedaz.BorderStyle = BorderStyle.Fixed3D;
            this.txtSprzedaz.Location = new System.Drawing.Point(96, 147);
            this.txtSprzedaz.Margin = new Padding(4);
            this.txtSprzedaz.Mask = (string)null;
            this.txtSprzedaz.MaxLength = (int)short.MaxValue;
            this.txtSprzedaz.Mulitiline = false;
            this.txtSprzedaz.Name = "txtSprzedaz";
            this.txtSprzedaz.ScrollBars = ScrollBars.None;
            this.txtSprzedaz.SelectionLength = 0;
            this.txtSprzedaz.SelectionStart = 0;
            this.txtSprzedaz.Size = new Size(100, 20);
            this.txtSprzedaz.TabIndex = 12;
            this.txtSprzedaz.Placeholder = "Cena sprzedaży";
            this.txtSprzedaz.TextAlign = HorizontalAlignment.Right;
            this.txtSprzedaz.Leave += new EventHandler(this.txtSprzedaz_Leave);
            this.txtIlosc.BorderStyle = BorderStyle.Fixed3D;
            this.txtIlosc.Enabled = false;
            this.txtIlosc.Location = new System.Drawing.Point(96, 121);
            this.txtIlosc.Margin = new Padding(4);
            this.txtIlosc.Mask = (string)null;
            this.txtIlosc.MaxLength = (int)short.MaxValue;
            this.txtIlosc.Mulitiline = false;
            this.txtIlosc.Name = "txtIlosc";
            this.txtIlosc.ScrollBars = ScrollBars.None;
            this.txtIlosc.SelectionLength = 0;
            this.txtIlosc.SelectionStart = 0;
            this.txtIlosc.Size = new Size(100, 20);
            this.txtIlosc.TabIndex = 10;
            this.txtIlosc.Placeholder = "";
            this.txtIlosc.TextAlign = HorizontalAlignment.Right;
            this.txtIlosc.Leave += new EventHandler(this.txtIlosc_Leave);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(406, 293);
            this.Controls.Add((Control)this.label1);
            this.Controls.Add((Control)this.txtJm);
            this.Controls.Add((Control)this.lblOstaniecenyK);
            this.Controls.Add((Control)this.GridCenaK);
            this.Controls.Add((Control)this.lblOstanieceny);
            this.Controls.Add((Control)this.GridCena);
            this.Controls.Add((Control)this.lblCenaSprzedazyWartosc);
            this.Controls.Add((Control)this.lblCenaSprzedazy);
            this.Controls.Add((Control)this.lblNarzut);
            this.Controls.Add((Control)this.lbl_narzut);
            this.Controls.Add((Control)this.cbVat);
            this.Controls.Add((Control)this.lblMarza);
            this.Controls.Add((Control)this.lbl_marza);
            this.Controls.Add((Control)this.lil);
            this.Controls.Add((Control)this.lblStan);
            this.Controls.Add((Control)this.lblCZ);
            this.Controls.Add((Control)this.lblcenaz);
            this.Controls.Add((Control)this.txtCena);
            this.Controls.Add((Control)this.lblCenaJednostkowa);
            this.Controls.Add((Control)this.txtRabat);
            this.Controls.Add((Control)this.txtBrutto);
            this.Controls.Add((Control)this.txtSprzedaz);
            this.Controls.Add((Control)this.txtWartosc);
            this.Controls.Add((Control)this.btLista);
            this.Controls.Add((Control)this.txtIlosc);
            this.Controls.Add((Control)this.lblWartoscBrutto);
            this.Controls.Add((Control)this.lblWartosc);
            this.Controls.Add((Control)this.lblRabat);
            this.Controls.Add((Control)this.lblCena);
            this.Controls.Add((Control)this.Label5);
            this.Controls.Add((Control)this.lblVat);
            this.Controls.Add((Control)this.txtNazwa);
            this.Controls.Add((Control)this.Label4);
            this.Controls.Add((Control)this.txtKod);
            this.Controls.Add((Control)this.Label3);
            this.Controls.Add((Control)this.btAnuluj);
            this.Controls.Add((Control)this.btDodaj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(fDodajTowar);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dodaj Towar";
            this.Activated += new EventHandler(this.fDodajTowar_Activated);
            this.FormClosed += new FormClosedEventHandler(this.fDodajTowar_FormClosed);
            this.Load += new EventHandler(this.fDodajTowar_Load);
            ((ISupportInitialize)this.GridCena).EndInit();
            ((ISupportInitialize)this.GridCenaK).EndInit();
            this.ResumeLayout(false);
        }
    }
}
