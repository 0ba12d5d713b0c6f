using System;
using System.Windows.Forms;
using System.Data;
using ZaldeVel;
using ZaldeVel.Sprzedaz.Numeracja;
namespace ZaldeVel.Sprzedaz
{
    // Form name "fKorekta". From the fDokument form
    internal class fKorekta : fDokument
    {
        /// <summary>
        /// Runs the designer setup first, because it creates lblZmiana and txtZmiana and attaches
        /// the Load handler. The contractor NIP, name and code fields are then disabled, so the
        /// contractor identity cannot be typed in on a correction. The delete button is hidden and
        /// the list button gets a new caption.
        /// </summary>
        internal fKorekta()
        {
            InitializeComponent();
            txtNip.Enabled = false;
            txtNazwa.Enabled = false;
            txtKod.Enabled = false;
            btUsun.Visible = false;
            btLista.Text = "Popraw";
        }

        #region " Metody systemowe !NIE EDYTOWAĆ! "

        //Form zastępuje metodę Dispose, aby wyczyścić listę składników.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Wymagane przez projektanta formularzy Windows Form.
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Caption for the correction reason. The designer leaves it at the form origin with a
        /// default size, and poPrzepisaniu later moves and sizes it, either next to the supplier
        /// document number or at a fixed x position.
        /// </summary>
        protected System.Windows.Forms.Label lblZmiana;
        /// <summary>
        /// Correction reason. ZapiszKlik saves nothing while it is empty, and both save paths store
        /// it as przyczyna. WpiszDokument fills it only when an existing correction is reopened and
        /// clears it in every other case, so a new correction always starts without a reason.
        /// </summary>
        protected System.Windows.Forms.TextBox txtZmiana;
        /// <summary>
        /// Baseline net that the correction is measured against. It is the loaded document's net,
        /// the chain sum from SumujKorekty, or the sum of the loaded lines for a correction of a
        /// correction. Przelicz rebuilds it from saved lines per VAT rate when that pass runs;
        /// otherwise it subtracts it for display. Currency documents keep it in the currency.
        /// </summary>
        private decimal korNetto = 0M;
        /// <summary>
        /// Baseline VAT paired with korNetto. It is in PLN, except when a loaded currency document
        /// keeps its VAT in the currency; in that case WpiszDokument takes the document's currency
        /// VAT instead.
        /// </summary>
        private decimal korVat = 0M;
        /// <summary>
        /// Baseline gross paired with korNetto, kept in the currency for currency documents. In
        /// gross mode the per-rate pass in Przelicz sums it from the saved lines and then derives
        /// korNetto from it and the VAT.
        /// </summary>
        private decimal korBrutto = 0M;

        /// <summary>
        /// Id of the document that the loaded one corrects, taken from its skorygowany. A value of
        /// 0 means the loaded document is an original and a new correction is being made. A
        /// positive value with mK_K false sends ZapiszKlik to Zapisz instead of ZapiszNowy, keeps
        /// the number when the issue date changes, and makes Przelicz and the order pass read that
        /// document's lines instead of the loaded one's.
        /// </summary>
        private int idKorekta = 0;
        /// <summary>
        /// True for a correction of a correction; only Odpalk sets it. The loaded correction then
        /// acts as the source: it gets a new number, its lines link to their own line ids, its line
        /// sums become the baseline, and saving always inserts a new document even when idKorekta
        /// is positive.
        /// </summary>
        private bool mK_K = false;
        /// <summary>
        /// Type id under which the correction is saved, chosen in WpiszDokument from the source
        /// type. A source type with no mapping leaves it at 0, and txtNr_Leave then does no
        /// renumbering. Przelicz classifies rows and runs the order pass by this type, and the
        /// numbering helpers number within it.
        /// </summary>
        private int Typ_korekty = 0;
        /// <summary>
        /// Exchange rate of the loaded document, or 1 for non-currency types. ZmienKlik and
        /// Przelicz compare it with the rate field. While they match, Przelicz runs the per-rate
        /// comparison. Once they differ, line edits on currency documents are refused and only the
        /// display subtraction is used. SumujKorekty overwrites it with the rate of the oldest
        /// document in the chain.
        /// </summary>
        private decimal moldKurs = 0;

        //UWAGA: Następująca procedura jest wymagana przez Projektanta formularzy Windows Form
        //Modyfikować można ją używając Projektanta formularzy Windows Form.  
        //Nie należy modyfikować tego za pomocą edytora kodu.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fKorekta));
            this.lblZmiana = new System.Windows.Forms.Label();
            this.txtZmiana = new System.Windows.Forms.TextBox();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbWystawiajacy
            // 
            this.cbWystawiajacy.DataSource = resources.GetObject("cbWystawiajacy.DataSource");
            this.cbWystawiajacy.DisplayMember = "ShortName";
            // 
            // cbMarza
            // 
            this.cbMarza.DisplayMember = "LongName";
            this.cbMarza.ValueMember = "ShortName";
            // 
            // btNotatka
            // 
            this.btNotatka.FlatAppearance.BorderSize = 0;
            this.btNotatka.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // lblZmiana
            // 
            this.lblZmiana.Location = new System.Drawing.Point(0, 0);
            this.lblZmiana.Name = "lblZmiana";
            this.lblZmiana.Size = new System.Drawing.Size(100, 23);
            this.lblZmiana.TabIndex = 16;
            this.lblZmiana.Text = "Przyczyna";
            this.lblZmiana.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZmiana
            // 
            this.txtZmiana.Location = new System.Drawing.Point(490, 32);
            this.txtZmiana.Name = "txtZmiana";
            this.txtZmiana.Size = new System.Drawing.Size(100, 20);
            this.txtZmiana.TabIndex = 16;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtZmiana);
            this.Controls.Add(this.lblZmiana);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.Name = "fKorekta";
            this.Load += new System.EventHandler(this.fKorekta_Load);
            this.Controls.SetChildIndex(this.cbMarza, 0);
            this.Controls.SetChildIndex(this.lblMarza, 0);
            this.Controls.SetChildIndex(this.btZaliczki, 0);
            this.Controls.SetChildIndex(this.lblZmiana, 0);
            this.Controls.SetChildIndex(this.txtZmiana, 0);
            this.Controls.SetChildIndex(this.txtZdnia, 0);
            this.Controls.SetChildIndex(this.txtWplyw, 0);
            this.Controls.SetChildIndex(this.lblZDnia, 0);
            this.Controls.SetChildIndex(this.txtKurs, 0);
            this.Controls.SetChildIndex(this.lblkurs, 0);
            this.Controls.SetChildIndex(this.lblWaluta, 0);
            this.Controls.SetChildIndex(this.ldataWplywu, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.lSprzedazy, 0);
            this.Controls.SetChildIndex(this.Label6, 0);
            this.Controls.SetChildIndex(this.lblPlatnosc, 0);
            this.Controls.SetChildIndex(this.cbPlatnosc, 0);
            this.Controls.SetChildIndex(this.lblTermin, 0);
            this.Controls.SetChildIndex(this.txtOsoba, 0);
            this.Controls.SetChildIndex(this.btZapisz, 0);
            this.Controls.SetChildIndex(this.btAnuluj, 0);
            this.Controls.SetChildIndex(this.txtOpis, 0);
            this.Controls.SetChildIndex(this.Label9, 0);
            this.Controls.SetChildIndex(this.cbZaplacone, 0);
            this.Controls.SetChildIndex(this.lblNetto, 0);
            this.Controls.SetChildIndex(this.txtNetto, 0);
            this.Controls.SetChildIndex(this.lblVat, 0);
            this.Controls.SetChildIndex(this.lblBrutto, 0);
            this.Controls.SetChildIndex(this.txtBrutto, 0);
            this.Controls.SetChildIndex(this.btDodaj, 0);
            this.Controls.SetChildIndex(this.btZmien, 0);
            this.Controls.SetChildIndex(this.btUsun, 0);
            this.Controls.SetChildIndex(this.Label13, 0);
            this.Controls.SetChildIndex(this.cbWystawiajacy, 0);
            this.Controls.SetChildIndex(this.txtZaplacono, 0);
            this.Controls.SetChildIndex(this.lblBank, 0);
            this.Controls.SetChildIndex(this.ccBanki, 0);
            this.Controls.SetChildIndex(this.txtDataSp, 0);
            this.Controls.SetChildIndex(this.txtDataWy, 0);
            this.Controls.SetChildIndex(this.txtTermin, 0);
            this.Controls.SetChildIndex(this.txtNrDok, 0);
            this.Controls.SetChildIndex(this.txtVat, 0);
            this.Controls.SetChildIndex(this.txtNr, 0);
            this.Controls.SetChildIndex(this.btRabatCalosciowy, 0);
            this.Controls.SetChildIndex(this.btNotatka, 0);
            this.Controls.SetChildIndex(this.cbWaluta, 0);
            this.Controls.SetChildIndex(this.btKurs, 0);
            this.Controls.SetChildIndex(this.lblOdbiorca, 0);
            this.Controls.SetChildIndex(this.btPlatnosci, 0);
            this.Controls.SetChildIndex(this.GroupBox1, 0);
            this.Controls.SetChildIndex(this.cbPodzielonaPlat, 0);
            this.Controls.SetChildIndex(this.cbDokumentFiskalny, 0);
            this.Controls.SetChildIndex(this.cbIMP, 0);
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region "DODATKOWE PROCEDURY - DODANE RĘCZNIE"

        /// <summary>
        /// Places the reason label and field in the top row. They go after the supplier document
        /// number when it is visible, otherwise at x = 380, scaled for HighDPI. Example: at a scale
        /// of 1.5 the default x is 570 and y is 48.
        /// </summary>
        public void poPrzepisaniu()
        {
            // Anchoring the payment combo to the top and left edges only keeps it from moving with
            // the right or bottom edge when the form is resized.
            cbPlatnosc.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            //========Skalowanie ekranu dla HighDPI
            float fSkala = mDanePodstawowe.CalculateScaleFactor(this);
            // rx and ry hold the position being computed. They are filled for the label first and
            // then reused for the text box.
            int rx = 0;
            int ry = 0;
            //========
            //wylicz pozycję i wymiary kontrolek
            if (fSkala != 1)
            {
                if (txtDokDostawcy.Visible == true)
                {
                    // The label starts 6 pixels, scaled, past the right edge of the supplier
                    // document field. The cast truncates, so at a scale of 1.25 the gap is
                    // (int)7.5 = 7 pixels rather than 8.
                    rx = txtDokDostawcy.Location.X + txtDokDostawcy.Width + (int)(fSkala * 6);
                }
                else
                {
                    rx = (int)(fSkala * 380);
                }

                // The top row is at y = 32 at 100 %. At a scale of 1.25 it becomes (int)40.0 = 40,
                // and the text box below uses the same value, so label and field stay on one line.
                ry = (int)(fSkala * 32);
            }
            else
            {
                if (txtDokDostawcy.Visible == true)
                {
                    // Unscaled, the gap is exactly 6 pixels. For example, a supplier field at x =
                    // 300 that is 120 wide puts the label at 300 + 120 + 6 = 426.
                    rx = txtDokDostawcy.Location.X + txtDokDostawcy.Width + 6;
                }
                else
                {
                    rx = 380;
                }

                ry = 32;
            }

            lblZmiana.Location = new System.Drawing.Point(rx, ry);
            lblZmiana.Name = "lblZmiana";
            if (fSkala != 1)
            {
                // The 64 by 23 label is scaled with truncation. At a scale of 1.5 it becomes 96 by
                // (int)34.5 = 34 pixels.
                lblZmiana.Size = new System.Drawing.Size((int)(fSkala * 64), (int)(fSkala * 23));
            }
            else
            {
                lblZmiana.Size = new System.Drawing.Size(64, 23);
            }

            // Anchoring to the right as well as the top and left lets the reason field grow and
            // shrink with the form width after it is sized below.
            txtZmiana.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            if (fSkala != 1)
            {
                // The field begins 6 pixels, scaled, after the label's right edge. Example at 1.5
                // with no supplier field: the label is at 570 and 96 wide, so the field starts at
                // 570 + 96 + 9 = 675.
                rx = lblZmiana.Location.X + lblZmiana.Width + (int)(fSkala * 6);
                ry = (int)(fSkala * 32);
            }
            else
            {
                // Unscaled example with no supplier field: the label is at 380 and 64 wide, so the
                // field starts at 380 + 64 + 6 = 450.
                rx = lblZmiana.Location.X + lblZmiana.Width + 6;
                ry = 32;
            }

            txtZmiana.Location = new System.Drawing.Point(rx, ry);
            txtZmiana.Name = "txtZmiana";
            if (fSkala != 1)
            {
                // The field stretches to the right edge of the form, less a 30-pixel margin
                // (scaled).
                txtZmiana.Size = new System.Drawing.Size(this.Size.Width - txtZmiana.Location.X - (int)(fSkala * 30), (int)(fSkala * 20));
            }
            else
            {
                // Example: a form 900 pixels wide with the field at x = 450 gives a width of 900 −
                // 450 − 30 = 420. The height stays at the designer's 20.
                txtZmiana.Size = new System.Drawing.Size(this.Size.Width - txtZmiana.Location.X - 30, 20);
            }

            btZmien.Text = "Korekta";
            // The reason field is made visible only after it has its final position and size.
            txtZmiana.Visible = true;
        }

        /// <summary>
        /// Entry point of the form. tak marks a correction of a correction. The base setup runs
        /// first, and then currency and fiscal controls are locked or hidden, and the reason field
        /// is placed.
        /// </summary>
        public void Odpalk(bool tak)
        {
            // mK_K is assigned before any loading step runs. WpiszDokument reads it to pick the
            // correction type, the baseline totals and the way loaded lines are linked to original
            // lines.
            if (tak)
                mK_K = true;
            else
                mK_K = false;

            // Base setup. The control changes below are applied after it, so they take precedence
            // over anything it set for those same controls.
            Odpal();
            // The margin selector is hidden and the currency is locked. The correction therefore
            // keeps the margin kind and currency that WpiszDokument loaded from the document, and
            // the fiscal-document option is not offered.
            cbMarza.Visible = false;
            lblMarza.Visible = false;
            cbWaluta.Enabled = false;
            cbDokumentFiskalny.Visible = false;
            // Saving starts enabled. The check below switches it off again when the loaded
            // document already has a correction.
            btZapisz.Enabled = true;

            // Layout of the reason field runs after the base setup, so it sees the final
            // visibility of the supplier document field, which decides where the label starts.
            poPrzepisaniu();

            //jeżeli dokument ma już korektę, nie można go ponownie korygować
            if (m_Id > 0)
            {
                cDok cZalogowanyDokument = new cDok();
                cZalogowanyDokument.CzyJestDokumentPoId(m_Id);
                // ZapiszNowy writes the id of each new correction into the korekta column of the
                // document it corrects. A positive value here therefore means a correction of this
                // document already exists, and the form stays open for viewing without a save
                // button.
                if (cZalogowanyDokument.korekta > 0)
                {
                    btZapisz.Enabled = false;
                }
            }
        }

        #region " Dodawanie pozycji "
        /// <summary>
        /// Opens the contractor form modally on the document's contractor, midK. When that form
        /// reports a save, the header is refreshed through Przepisz.
        /// </summary>
        protected override void WybierzKontrahenta_v()
        {
            ZaldeVel.Kontrahenci.fKontrahent f;
            // If opening the contractor form fails, it is retried once with a new instance.
            try
            {
                f = null;
                f = new ZaldeVel.Kontrahenci.fKontrahent();
                f.ID = midK;
                f.ShowDialog(this);
            }
            catch
            {
                // The retry repeats the same steps on a new form instance. An exception during
                // this second attempt is not caught here and reaches the caller.
                f = new ZaldeVel.Kontrahenci.fKontrahent();
                if (f.ID == 0)
                    f.ID = midK;
                f.ShowDialog(this);
            }

            // A saved contractor reloads the header from the data.
            if (f.Zapisane == true)
            {
                Przepisz();
            }
        }
        /// <summary>
        /// Edits the selected line in a dialog that matches the document kind: margin first, then
        /// PLN, then currency. The dialog is filled from the row's cells, with the item picker and
        /// code locked. On save every cell is written back and Przelicz recomputes the totals and
        /// JPK flags. A cancelled dialog leaves the row as it was.
        /// </summary>
        protected override void ZmienKlik()
        {
            // An empty rate field is compared as 0. On a currency document with a cleared rate,
            // the edit is therefore refused unless the stored rate is also 0. Example: a stored
            // rate of 4.3000 and a field showing 4.35 give a warning, and no dialog opens.
            if (mCzyWalutowy == true)
            {
                //żeby nie zmieniali kursu (korekta wartościowa w walutach):
                if (moldKurs != Convert.ToDecimal(txtKurs.Text == "" ? "0" : txtKurs.Text))
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Nie można wykonać korekty pozycji. Nastąpiła zmiana kursu waluty.");
                    return;
                }
            }

            // With no rows, Grid.CurrentRow would be null and the reads below would fail.
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            // Margin documents use the margin dialog even when mCzyWalutowy is set. The PLN and
            // currency dialogs are reached only for documents without a margin.
            if (mCzyMarza == true)
            {
                // Each cell is read through Convert, so numeric columns must hold parseable
                // values. Convert.ToDecimal throws on an empty string and on a DBNull cell, and
                // text columns such as the name pass through Convert.ToString.
                fDodajTowar_marza frm = new fDodajTowar_marza() {
                    mId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value),
                    V = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value),
                    Nazwa = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value),
                    Kod = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value),
                    Ilosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value),
                    JM = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value),
                    Cena = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value),
                    Cenab = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value),
                    Vat = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value),
                    Rabat = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value),
                    Sprzedaz = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value),
                    Sprzedazb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value),
                    Wartosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value),
                    Wartoscb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value),
                    Pkwiu = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value)
                };
                // An empty GTU cell means no code. Any other value must parse as a short number.
                if (Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value.ToString() != "")
                {
                    // Convert.ToInt16 accepts whole numbers in the short range, such as 5 or "5".
                    // Text that is not a whole number throws FormatException before the dialog
                    // opens.
                    frm.Gtu = Convert.ToInt16(Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value);
                }
                else
                {
                    frm.Gtu = 0;
                }

                //marża
                frm.Cenab_zakup = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCenab_zakup"].Value);
                // Przelicz sums colBrutto_zakup over all rows for the document's purchase totals,
                // so these two cells must stay numeric after the dialog returns.
                frm.Brutto_zakup = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colBrutto_zakup"].Value);

                // The item picker and code field are locked, so an edit can change only the values
                // of the same product and not replace it.
                frm.btLista.Visible = false;
                frm.txtKod.Enabled = false;
                // Selected index 1 of _nettoczybrutto means gross mode and 0 means net mode
                // throughout this form.
                frm.czyBrutto = _nettoczybrutto.SelectedIndex == 0 ? false : true;
                // ShowDialog blocks until the dialog closes. Only its Zapisane flag decides
                // whether anything is written back.
                frm.ShowDialog(this);
                if (frm.Zapisane == true)
                {
                    int Rz = Grid.CurrentRow.Index;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value = frm.mId;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value = frm.V;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value = frm.Nazwa;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value = frm.Kod;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value = myMath.UsuwanieZerZKonca(frm.Ilosc);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value = frm.JM;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value = frm.Cena;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value = frm.Cenab;
                    // The discount is rounded to 4 decimals and trailing zeros are stripped before
                    // it is stored as text.
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value = myMath.UsuwanieZerZKonca(decimal.Round(frm.Rabat, 4)).ToString();
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value = frm.Vat;
                    // Prices and values are written back as text formatted with
                    // mDanePodstawowe.Mask. Przelicz reads them again with Convert.ToDecimal, so
                    // the mask must produce text that parses in the current culture.
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value = frm.Sprzedaz.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value = frm.Sprzedazb.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value = frm.Wartosc.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value = frm.Wartoscb.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value = frm.Pkwiu;
                    // GTU is written back as a number. Przelicz raises a JPK flag only for codes 1
                    // to 13.
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value = frm.Gtu;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colCenab_zakup"].Value = frm.Cenab_zakup.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colBrutto_zakup"].Value = frm.Brutto_zakup.ToString(mDanePodstawowe.Mask);
                    // Each accepted edit recalculates all totals and the JPK flags at once.
                    Przelicz();
                }
            }
            else if (mCzyWalutowy == false)
            {
                // The dialog receives the abbreviation of Typ. While the form is open this is
                // still the loaded document's type; ZapiszKlik swaps in Typ_korekty only when
                // saving.
                cTypDok typDok = new cTypDok(Typ);
                // Unlike the margin branch, the net/gross flag and type are set in the
                // initializer. The dialog starts from the row's price, discount, VAT text and
                // values.
                fDodajTowar frm = new fDodajTowar() { czyBrutto = _nettoczybrutto.SelectedIndex == 0 ? false : true, typDok = typDok.Skrot, mId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), V = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value), Nazwa = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value), Kod = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value), Ilosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value), JM = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value), Cena = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value), Cenab = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value), Vat = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value), Rabat = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value), Sprzedaz = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value), Sprzedazb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value), Wartosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value), Wartoscb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value), Pkwiu = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value) };
                if (Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value.ToString() != "")
                {
                    frm.Gtu = Convert.ToInt16(Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value);
                }
                else
                {
                    frm.Gtu = 0;
                }

                frm.btLista.Visible = false;
                frm.txtKod.Enabled = false;
                frm.ShowDialog(this);
                // After a cancelled dialog there is no recalculation, so the totals shown remain
                // those of the last Przelicz.
                if (frm.Zapisane == true)
                {
                    int Rz = Grid.CurrentRow.Index;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value = frm.mId;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value = frm.V;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value = frm.Nazwa;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value = frm.Kod;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value = myMath.UsuwanieZerZKonca(frm.Ilosc);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value = frm.JM;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value = frm.Cena;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value = frm.Cenab;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value = myMath.UsuwanieZerZKonca(decimal.Round(frm.Rabat, 4)).ToString();
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value = frm.Vat;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value = frm.Sprzedaz.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value = frm.Sprzedazb.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value = frm.Wartosc.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value = frm.Wartoscb.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value = frm.Pkwiu;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value = frm.Gtu;
                    Przelicz();
                }

            }
            else
            {
                //walutowy
                cTypDok typDok = new cTypDok(Typ);
                // The currency dialog also receives the current rate from txtKurs. On this path it
                // has passed the rate check on entry, so it equals the stored rate whenever the
                // field is not empty.
                fDodajTowar_waluta frm = new fDodajTowar_waluta() { czyBrutto = _nettoczybrutto.SelectedIndex == 0 ? false : true, typDok = typDok.Skrot, Kurs = Convert.ToDecimal(txtKurs.Text), mId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), V = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value), Nazwa = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value), Kod = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value), Ilosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value), JM = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value), Cena = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value), Cenab = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value), Vat = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value), Rabat = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value), Sprzedaz = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value), Sprzedazb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value), Wartosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value), Wartoscb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value), Pkwiu = Convert.ToString(Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value) };
                if (Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value.ToString() != "")
                {
                    frm.Gtu = Convert.ToInt16(Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value);
                }
                else
                {
                    frm.Gtu = 0;
                }

                frm.btLista.Visible = false;
                frm.txtKod.Enabled = false;
                frm.ShowDialog(this);

                // Same write-back as the other branches. Prices and values stay in the currency,
                // and Przelicz applies the rate to VAT where needed.
                if (frm.Zapisane == true)
                {
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value = frm.mId;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value = frm.V;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value = frm.Nazwa;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value = frm.Kod;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value = myMath.UsuwanieZerZKonca(frm.Ilosc);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value = frm.JM;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value = frm.Cena;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value = frm.Cenab;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value = myMath.UsuwanieZerZKonca(decimal.Round(frm.Rabat, 4)).ToString();
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value = frm.Vat;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value = frm.Sprzedaz.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value = frm.Sprzedazb.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value = frm.Wartosc.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value = frm.Wartoscb.ToString(mDanePodstawowe.Mask);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value = frm.Pkwiu;
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value = frm.Gtu;
                    Przelicz();
                }

            }

        }


        #endregion
        /// <summary>
        /// Recomputes every row value and the document totals in several passes. A row pass raises
        /// JPK GTU flags, numbers corrected rows and rounds row values for the current mode. A
        /// per-rate pass runs while the rate is unchanged and VAT is not summed globally; it
        /// replaces the totals with differences against the saved lines. An order pass covers final
        /// invoices. A display step writes the fields, locks or unlocks the rate and computes the
        /// amount still due.
        /// </summary>
        protected override void Przelicz()
        {
            // Running sums for the row pass. The per-rate pass and the order pass later overwrite
            // or extend them.
            decimal totalNetto = 0M;
            decimal totalVat = 0M;
            decimal totalBrutto = 0M;
            // tempnetto and tempbrutto collect purchase values for margin documents only.
            decimal tempnetto = 0M;
            decimal tempbrutto = 0M;
            // wiersz walks the rows. wierszGrid first counts corrected rows for numbering and is
            // later reused as a one-based slot index in the per-rate pass.
            int wiersz = 0;
            int wierszGrid = 0;

            // Rows are classified by the correction's own type, not the source document's type.
            cTypDok typDok = new cTypDok(Typ_korekty);

            // The masks only change the suffix shown in the total fields. Later steps strip
            // exactly this suffix, " zł" or a space and the currency code, before parsing the
            // text.
            if (mCzyWalutowy == true)
            {
                txtNetto.Mask = "0.00 " + cbWaluta.Text;
                txtBrutto.Mask = "0.00 " + cbWaluta.Text;
            }
            else
            {
                txtNetto.Mask = "0.00 zł";
                txtBrutto.Mask = "0.00 zł";
            }

            // Each data-table position is used as a Grid.Rows index, so the grid must list the
            // ds_dane rows in the same order and number.
            for (wiersz = 0; wiersz <= ds_dane.Rows.Count - 1; wiersz++)
            {
                // GTU flags are collected for the JPK marking from every row with a positive code.
                // Purchase types FZ and KFZ are excluded. Flags are only set to "1" here, never
                // cleared, so removing a line does not reset a flag already raised.
                if (Grid.Rows[wiersz].Cells["colGtu"].Value != DBNull.Value && Convert.ToInt32(Grid.Rows[wiersz].Cells["colGtu"].Value) > 0 && typDok.Skrot != "FZ" && typDok.Skrot != "KFZ")
                {
                    switch (Convert.ToInt32(Grid.Rows[wiersz].Cells["colGtu"].Value))
                    {
                        // Codes 1 to 13 each raise their own flag. Any other positive code, for
                        // example 14, matches no case and raises nothing.
                        case 1:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_01] = "1";
                                break;
                            }

                        case 2:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_02] = "1";
                                break;
                            }

                        case 3:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_03] = "1";
                                break;
                            }

                        case 4:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_04] = "1";
                                break;
                            }

                        case 5:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_05] = "1";
                                break;
                            }

                        case 6:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_06] = "1";
                                break;
                            }

                        case 7:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_07] = "1";
                                break;
                            }

                        case 8:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_08] = "1";
                                break;
                            }

                        case 9:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_09] = "1";
                                break;
                            }

                        case 10:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_10] = "1";
                                break;
                            }

                        case 11:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_11] = "1";
                                break;
                            }

                        case 12:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_12] = "1";
                                break;
                            }

                        case 13:
                            {
                                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_13] = "1";
                                break;
                            }
                    }
                }

                //pozycje korygowane są numerowane, pozostałe mają pustą liczbę porządkową
                if (Convert.ToInt32(Grid.Rows[wiersz].Cells["colKorekta"].Value) > 0)
                {
                    // Only corrected rows get running numbers. Example: rows that are corrected,
                    // added, corrected are numbered 1, blank, 2.
                    Grid.Rows[wiersz].Cells["colLp"].Value = wierszGrid + 1;
                    wierszGrid = wierszGrid + 1;

                    if (mCzyWalutowy == true)
                    {
                        // For currency documents, mCzyVATwWalucie decides where VAT is calculated.
                        // False means VAT is computed in PLN through txtKurs. True means it stays
                        // in the currency and no rate is applied.
                        if (mCzyVATwWalucie == false)
                        {
                            if (_nettoczybrutto.SelectedIndex == 1)
                            {
                                // Gross-mode row in a currency with VAT in PLN. The gross in the
                                // currency is price × quantity rounded to 0.01. The VAT is
                                // computed in PLN on the converted gross and rounded. The net in
                                // the currency is the gross minus that VAT converted back and
                                // rounded. Example: 123.00 EUR at 4.30 and 23 % gives VAT 98.90
                                // PLN, and net 123.00 − 23.00 = 100.00 EUR.
                                Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                                totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                                totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
                                // The row's net is stored in the currency. It is derived from the
                                // PLN VAT converted back and rounded, so net plus converted VAT
                                // equals the gross exactly on every row.
                                Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            }
                            else
                            {
                                // Net-mode row in a currency with VAT in PLN. VAT = round(net ×
                                // rate × exchange rate) in PLN, while gross stays in the currency.
                                // Example: 100.00 EUR × 0.23 × 4.30 = 98.90 PLN, so gross is
                                // 100.00 + 23.00 = 123.00 EUR.
                                Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                                // VAT is rounded once in PLN and once more after it is converted
                                // back for the gross. Example: 99.99 EUR at 23 % and 4.3012 gives
                                // 98.92 PLN of VAT and 23.00 EUR, so the gross is 122.99 EUR.
                                totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
                                totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            }
                        }
                        else if (_nettoczybrutto.SelectedIndex == 1)
                        {
                            Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                            totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                            totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                            totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
                            Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                        }
                        else
                        {
                            // VAT kept in the currency: the same formulas as for PLN documents,
                            // without the exchange rate.
                            Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                            totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                            totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
                            totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                            Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                        }
                    }
                    else if (_nettoczybrutto.SelectedIndex == 1)
                    {
                        // Gross mode, PLN: VAT = round(gross − gross / (1 + rate)) and net = gross
                        // − VAT. Example: 123.00 at 23 % gives VAT 23.00 and net 100.00.
                        Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                        // VAT is rounded per row before it is added, and the row net is gross
                        // minus that rounded VAT. Example: 10.00 gross at 8 % gives 10.00 / 1.08 =
                        // 9.259…, so VAT is 0.74 and net is 9.26.
                        totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                        totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                        totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
                        Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                    }
                    else
                    {
                        // Net mode, PLN: value = round(price × quantity), VAT = round(value ×
                        // rate) and gross = value + VAT. Each row is rounded separately, so the
                        // totals are sums of rounded row amounts.
                        Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                        // Example: 3 × 10.00 = 30.00 net, 30.00 × 0.23 = 6.90 VAT, and a gross of
                        // 36.90 is written to colWartoscB. A 0 % row adds its net to both totals
                        // and nothing to VAT.
                        totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                        totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
                        totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                        Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                    }
                }
                else
                {
                    // Rows with no original line are calculated exactly like corrected rows. Only
                    // the number column differs.
                    Grid.Rows[wiersz].Cells["colLp"].Value = " ";
                    if (mCzyWalutowy == true)
                    {
                        if (mCzyVATwWalucie == false)
                        {
                            if (_nettoczybrutto.SelectedIndex == 1)
                            {
                                Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                                totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                                totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                                totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
                                Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                            }
                            else
                            {
                                Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                                totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
                                totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                                Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            }
                        }
                        else if (_nettoczybrutto.SelectedIndex == 1)
                        {
                            Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                            totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                            totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                            totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
                            Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                        }
                        else
                        {
                            Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                            totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                            totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
                            totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                            Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                        }
                    }
                    else if (_nettoczybrutto.SelectedIndex == 1)
                    {
                        Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                        totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                        totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                        totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
                        Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                    }
                    else
                    {
                        Grid.Rows[wiersz].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colIlosc"].Value)).ToString("0.00"));
                        totalVat = totalVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                        totalNetto = totalNetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
                        totalBrutto = totalBrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                        Grid.Rows[wiersz].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value)).ToString("0.00"));
                    }
                }

                // For margin documents, purchase totals are summed over all rows. The purchase net
                // is the purchase gross minus the VAT contained in it, rounded per row. Both save
                // paths store these totals.
                if (mCzyMarza == true)
                {
                    tempbrutto = tempbrutto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colBrutto_zakup"].Value);
                    // Example: a purchase gross of 61.50 at 23 % gives 61.50 − round(61.50 −
                    // 50.00) = 61.50 − 11.50 = 50.00 of purchase net.
                    tempnetto = tempnetto + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colBrutto_zakup"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[wiersz].Cells["colBrutto_zakup"].Value) - Convert.ToDecimal(Grid.Rows[wiersz].Cells["colBrutto_zakup"].Value) / (1M + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value))).ToString("0.00"));
                }
            }

            // These fields are assigned only for margin documents. Otherwise they keep earlier
            // values, and both save paths store 0 instead of reading them.
            if (mCzyMarza == true)
            {
                mBrutto_zakup = tempbrutto;
                mNetto_zakup = tempnetto;
            }

            // The VAT sum is rounded again, and then the missing side is derived from the side the
            // user works in. This keeps net + VAT = gross on the summed values.
            totalVat = Convert.ToDecimal(totalVat.ToString("0.00"));

            // Gross mode keeps the summed gross and derives the net from it. Net mode keeps the
            // summed net and derives the gross.
            if (_nettoczybrutto.SelectedIndex == 1)
            {
                if (mCzyWalutowy == true)
                {
                    if (mCzyVATwWalucie == false)
                    {
                        // Example: a gross of 123.00 EUR and VAT of 98.90 PLN at 4.30 give 98.90 /
                        // 4.30 = 23.00, so the net is 100.00 EUR.
                        totalNetto = totalBrutto - Convert.ToDecimal((totalVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                    }
                    else
                    {
                        totalNetto = totalBrutto - totalVat;
                    }
                }
                else
                {
                    totalNetto = totalBrutto - totalVat;
                }
                // The derived side is rounded to two decimals. The other side is already a sum of
                // rounded row values.
                totalNetto = Convert.ToDecimal(totalNetto.ToString("0.00"));
            }
            else
            {
                if (mCzyWalutowy == true)
                {
                    if (mCzyVATwWalucie == false)
                    {
                        // Example: a net of 100.00 EUR with VAT of 98.90 PLN at 4.30 gives a gross
                        // of 100.00 + 23.00 = 123.00 EUR.
                        totalBrutto = totalNetto + Convert.ToDecimal((totalVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                    }
                    else
                    {
                        totalBrutto = totalNetto + totalVat;
                    }
                }
                else
                {
                    totalBrutto = totalNetto + totalVat;
                }

                totalBrutto = Convert.ToDecimal(totalBrutto.ToString("0.00"));
            }

            //wyliczanie vatu i wartości w podziale na stawki vat
            decimal[] baseVatTwPLN, baseVatStawkaDoOdjecia, baseVatWartoscSprzedaz, baseVatNettoWaluta, baseVatBruttoWaluta, baseVatStawka;

            // Set when the current row has matched an existing rate slot. If it is still false
            // after the search, the rate is new and the arrays grow.
            bool Grid_czyDodacVatDoSuma;
            // Both rate slots start at zero. Row 0 fills slot 0 with its rate, and slot 1 keeps
            // rate 0 until it is matched. A row taxed at 0 therefore lands in slot 1 without a
            // resize. Any other new rate grows all six arrays by one slot.
            baseVatTwPLN = new decimal[2];
            baseVatStawkaDoOdjecia = new decimal[2];
            baseVatWartoscSprzedaz = new decimal[2];
            baseVatNettoWaluta = new decimal[2];
            baseVatBruttoWaluta = new decimal[2];
            baseVatStawka = new decimal[2];
            Grid_czyDodacVatDoSuma = false;

            //Przeliczanie vatu dla korekt tylko z jednego kursu.
            if (mDanePodstawowe.SumowanieVAT == false && moldKurs == Convert.ToDecimal(txtKurs.Text == "" ? "0" : txtKurs.Text))
            {
                // The row-pass totals are dropped here. From this point they become per-rate
                // differences between this correction and the saved lines.
                totalBrutto = 0M;
                totalNetto = 0M;
                totalVat = 0M;
                // cPozycja serves as a cursor over saved lines. nrDok selects which document's
                // lines it reads.
                cPozycja kor = new cPozycja();
                // A new correction, or a correction of a correction, compares itself against the
                // lines of the loaded document (m_Id). Editing an existing correction compares
                // against the document it corrects (idKorekta).
                if (idKorekta == 0 || mK_K == true)
                {
                    kor.nrDok = m_Id;
                }
                else
                {
                    kor.nrDok = idKorekta;
                }

                // kor is a cursor over the saved lines of that document. It is advanced once per
                // grid row at the end of the loop. This relies on the grid rows being in the same
                // order as the saved lines. A grid row with no saved counterpart reads whatever
                // the cursor then holds.
                kor.CzyJest();
                // The baseline is rebuilt from the saved lines and replaces what WpiszDokument or
                // SumujKorekty set. After this block these fields hold the previous values summed
                // over all rates.
                korNetto = 0;
                korVat = 0;
                korBrutto = 0;

                for (wiersz = 0; wiersz <= ds_dane.Rows.Count - 1; wiersz++)
                {
                    // Cleared for each row, so that a match on the previous row does not suppress
                    // the resize for a new rate.
                    Grid_czyDodacVatDoSuma = false;
                    // Slot 0 takes the first row's rate before the search, so the first row always
                    // matches it.
                    if (wiersz == 0)
                    {
                        baseVatStawka[0] = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value);
                    }

                    // Looks for the row's VAT rate among the slots collected so far. On a match it
                    // adds the row value and the previous correction's values to that slot and
                    // leaves the loop. If nothing matches, wierszGrid ends at Length + 1, which is
                    // exactly the new size used by the resize below.
                    for (wierszGrid = 1; wierszGrid <= baseVatTwPLN.Length; wierszGrid++)
                    {
                        // Rates are compared as decimals. 0.23 and 0.230 are equal, so trailing
                        // zeros in stored rates do not split a slot.
                        if (Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value) == baseVatStawka[wierszGrid - 1])
                        {
                            if (_nettoczybrutto.SelectedIndex == 1)
                            {
                                // In gross mode the slot collects gross row values, otherwise net
                                // ones. The VAT formulas below assume the matching mode.
                                baseVatTwPLN[wierszGrid - 1] = baseVatTwPLN[wierszGrid - 1] + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
                            }
                            else
                            {
                                baseVatTwPLN[wierszGrid - 1] = baseVatTwPLN[wierszGrid - 1] + Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
                            }

                            // The previous values are kept in the slot arrays under reused names.
                            // baseVatWartoscSprzedaz holds the previous net (currency net for
                            // foreign documents). baseVatNettoWaluta holds the previous VAT: in
                            // PLN unless VAT is kept in the currency. baseVatBruttoWaluta holds
                            // the previous gross.
                            if (mCzyWalutowy == true)
                            {
                                baseVatWartoscSprzedaz[wierszGrid - 1] = baseVatWartoscSprzedaz[wierszGrid - 1] + kor.netto_waluta;
                                if (mCzyVATwWalucie == false)
                                    baseVatNettoWaluta[wierszGrid - 1] = baseVatNettoWaluta[wierszGrid - 1] + kor.brutto - kor.netto;
                                else
                                    baseVatNettoWaluta[wierszGrid - 1] = baseVatNettoWaluta[wierszGrid - 1] + kor.brutto_waluta - kor.netto_waluta;
                                baseVatBruttoWaluta[wierszGrid - 1] = baseVatBruttoWaluta[wierszGrid - 1] + kor.brutto_waluta;
                            }
                            else
                            {
                                baseVatWartoscSprzedaz[wierszGrid - 1] = baseVatWartoscSprzedaz[wierszGrid - 1] + kor.netto;
                                baseVatNettoWaluta[wierszGrid - 1] = baseVatNettoWaluta[wierszGrid - 1] + kor.brutto - kor.netto;
                                baseVatBruttoWaluta[wierszGrid - 1] = baseVatBruttoWaluta[wierszGrid - 1] + kor.brutto;
                            }

                            Grid_czyDodacVatDoSuma = true;
                            break;
                        }
                    }

                    // New VAT rate: every parallel array must be resized together. Otherwise the
                    // shared index wierszGrid - 1 would point past the end of a shorter array.
                    if (Grid_czyDodacVatDoSuma == false)
                    {
                        // nowa stawka vat - powiększ tablice
                        Array.Resize(ref baseVatTwPLN, wierszGrid);
                        Array.Resize(ref baseVatStawkaDoOdjecia, wierszGrid);
                        Array.Resize(ref baseVatWartoscSprzedaz, wierszGrid);
                        Array.Resize(ref baseVatBruttoWaluta, wierszGrid);
                        Array.Resize(ref baseVatNettoWaluta, wierszGrid);
                        Array.Resize(ref baseVatStawka, wierszGrid);
                        // Example: rates 0.23, 0.23 and 0.08 give the slots [0.23, 0, 0.08]. The
                        // third row fails both slots, the search leaves wierszGrid at 3, and all
                        // arrays grow to 3 with the new rate in the last slot. The middle slot
                        // keeps rate 0 and zero sums.
                        baseVatStawka[wierszGrid - 1] = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colV"].Value);

                        if (_nettoczybrutto.SelectedIndex == 1)
                        {
                            baseVatTwPLN[wierszGrid - 1] = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartoscB"].Value);
                        }
                        else
                        {
                            baseVatTwPLN[wierszGrid - 1] = Convert.ToDecimal(Grid.Rows[wiersz].Cells["colWartosc"].Value);
                        }

                        if (mCzyWalutowy == true)
                        {
                            // A new slot starts from this row's previous net and gross. The VAT
                            // line adds to an element that the resize has just created with the
                            // value 0.
                            baseVatWartoscSprzedaz[wierszGrid - 1] = kor.netto_waluta;
                            baseVatBruttoWaluta[wierszGrid - 1] = kor.brutto_waluta;
                            if (mCzyVATwWalucie == false)
                                baseVatNettoWaluta[wierszGrid - 1] = baseVatNettoWaluta[wierszGrid - 1] + kor.brutto - kor.netto;
                            else
                                baseVatNettoWaluta[wierszGrid - 1] = baseVatNettoWaluta[wierszGrid - 1] + kor.brutto_waluta - kor.netto_waluta;
                        }
                        else
                        {
                            baseVatWartoscSprzedaz[wierszGrid - 1] = kor.netto;
                            baseVatBruttoWaluta[wierszGrid - 1] = kor.brutto;
                            baseVatNettoWaluta[wierszGrid - 1] = baseVatNettoWaluta[wierszGrid - 1] + kor.brutto - kor.netto;
                        }
                    }

                    // The saved-line cursor moves one step per grid row, whether the row matched a
                    // slot or not. Row k is therefore always paired with the k-th saved line.
                    kor.nastepnyRekord();
                }

                //Kasowanie korekty w tablicy vatu i liczenie wartosci netto i vat

                for (wierszGrid = 1; wierszGrid <= baseVatTwPLN.Length; wierszGrid++)
                {
                    if (_nettoczybrutto.SelectedIndex == 1)
                    {
                        // In gross mode only the gross difference is accumulated here. The net is
                        // derived afterwards as gross minus VAT.
                        totalBrutto = totalBrutto + baseVatTwPLN[wierszGrid - 1] - baseVatBruttoWaluta[wierszGrid - 1];
                        korBrutto = korBrutto + baseVatBruttoWaluta[wierszGrid - 1];
                    }
                    else
                    {
                        // Example in net mode: a slot now worth 300.00 against a previous 350.00
                        // adds −50.00 to totalNetto and 350.00 to korNetto.
                        totalNetto = totalNetto + baseVatTwPLN[wierszGrid - 1] - baseVatWartoscSprzedaz[wierszGrid - 1];
                        korNetto = korNetto + baseVatWartoscSprzedaz[wierszGrid - 1];
                    }

                    if (mCzyWalutowy == true)
                    {
                        // For foreign-currency documents with VAT in PLN, the VAT is converted at
                        // the current rate and rounded to grosze before the previous PLN VAT is
                        // subtracted. Example: 100.00 EUR at 4.30 and 23 % gives 98.90 PLN of VAT.
                        if (mCzyVATwWalucie == false)
                        {
                            if (_nettoczybrutto.SelectedIndex == 1)
                            {
                                // Gross mode in PLN: VAT = round(gross × rate) − round(gross ×
                                // rate / (1 + VAT)). Example: 123.00 EUR at 4.30 gives 528.90 −
                                // 430.00 = 98.90.
                                totalVat = totalVat + Convert.ToDecimal((baseVatTwPLN[wierszGrid - 1] * Convert.ToDecimal(txtKurs.Text)).ToString("0.00")) - Convert.ToDecimal((baseVatTwPLN[wierszGrid - 1] * Convert.ToDecimal(txtKurs.Text) / (1M + baseVatStawka[wierszGrid - 1])).ToString("0.00")) - baseVatNettoWaluta[wierszGrid - 1];
                                korVat = korVat + baseVatNettoWaluta[wierszGrid - 1];
                            }
                            else
                            {
                                // Net mode with VAT in PLN: VAT = round(net × exchange rate × VAT
                                // rate) minus the previous PLN VAT. Example: 100.00 EUR × 4.30 ×
                                // 0.23 = 98.90, less a previous 86.00, gives 12.90.
                                totalVat = totalVat + Convert.ToDecimal((baseVatTwPLN[wierszGrid - 1] * Convert.ToDecimal(txtKurs.Text) * baseVatStawka[wierszGrid - 1]).ToString("0.00")) - baseVatNettoWaluta[wierszGrid - 1];
                                korVat = korVat + baseVatNettoWaluta[wierszGrid - 1];
                            }
                        }
                        else if (_nettoczybrutto.SelectedIndex == 1)
                        {
                            // VAT kept in the currency, gross mode: round(gross) − round(gross /
                            // (1 + VAT rate)) − previous VAT. Example: 123.00 − 100.00 − 20.00 =
                            // 3.00.
                            totalVat = totalVat + Convert.ToDecimal(baseVatTwPLN[wierszGrid - 1].ToString("0.00")) - Convert.ToDecimal((baseVatTwPLN[wierszGrid - 1] / (1M + baseVatStawka[wierszGrid - 1])).ToString("0.00")) - baseVatNettoWaluta[wierszGrid - 1];
                            korVat = korVat + baseVatNettoWaluta[wierszGrid - 1];
                        }
                        else
                        {
                            // VAT kept in the currency, net mode: round(net × VAT rate) − previous
                            // VAT. Example: 100.00 × 0.23 = 23.00, less 20.00, gives 3.00.
                            totalVat = totalVat + Convert.ToDecimal((baseVatTwPLN[wierszGrid - 1] * baseVatStawka[wierszGrid - 1]).ToString("0.00")) - baseVatNettoWaluta[wierszGrid - 1];
                            korVat = korVat + baseVatNettoWaluta[wierszGrid - 1];
                        }
                    }
                    else if (_nettoczybrutto.SelectedIndex == 1)
                    {
                        // PLN gross mode: the slot gross is already a sum of rounded row values,
                        // so only the net part is rounded. Example: 246.00 − round(246.00 / 1.23)
                        // − 40.00 = 246.00 − 200.00 − 40.00 = 6.00.
                        totalVat = totalVat + baseVatTwPLN[wierszGrid - 1] - Convert.ToDecimal((baseVatTwPLN[wierszGrid - 1] / (1M + baseVatStawka[wierszGrid - 1])).ToString("0.00")) - baseVatNettoWaluta[wierszGrid - 1];
                        korVat = korVat + baseVatNettoWaluta[wierszGrid - 1];
                    }
                    else
                    {
                        // PLN net mode: round(slot net × rate) − previous VAT. Example: 200.00 ×
                        // 0.23 = 46.00, less 40.00, gives 6.00. A rate-0 slot adds nothing but
                        // still subtracts its previous VAT.
                        totalVat = totalVat + Convert.ToDecimal((baseVatTwPLN[wierszGrid - 1] * baseVatStawka[wierszGrid - 1]).ToString("0.00")) - baseVatNettoWaluta[wierszGrid - 1];
                        korVat = korVat + baseVatNettoWaluta[wierszGrid - 1];
                    }
                }

                // Closes the per-rate block by deriving the missing side from VAT. With PLN VAT on
                // a currency document, the VAT is converted back into the currency before it is
                // combined with currency totals. Example: 98.90 / 4.30 = 23.00, so net 100.00 EUR
                // gives gross 123.00 EUR.
                if (_nettoczybrutto.SelectedIndex == 1)
                {
                    if (mCzyWalutowy == true)
                    {
                        if (mCzyVATwWalucie == false)
                        {
                            // Both the difference and the baseline get their net as gross minus
                            // converted VAT. Example: korBrutto 123.00 EUR and korVat 98.90 PLN at
                            // 4.30 give korNetto 123.00 − 23.00 = 100.00 EUR.
                            totalNetto = totalBrutto - Convert.ToDecimal((totalVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            korNetto = korBrutto - Convert.ToDecimal((korVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        }
                        else
                        {
                            totalNetto = totalBrutto - totalVat;
                            korNetto = korBrutto - korVat;
                        }
                    }
                    else
                    {
                        totalNetto = totalBrutto - totalVat;
                        korNetto = korBrutto - korVat;
                    }
                }
                else if (mCzyWalutowy == true)
                {
                    if (mCzyVATwWalucie == false)
                    {
                        totalBrutto = totalNetto + Convert.ToDecimal((totalVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        korBrutto = korNetto + Convert.ToDecimal((korVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                    }
                    else
                    {
                        totalBrutto = totalNetto + totalVat;
                        korBrutto = korNetto + korVat;
                    }
                }
                else
                {
                    totalBrutto = totalNetto + totalVat;
                    korBrutto = korNetto + korVat;
                }
            }

            // typDok is rebuilt for Typ_korekty. The FM test inside the order pass reads its
            // abbreviation.
            typDok = new cTypDok(Typ_korekty);
            // Extra pass for a final invoice tied to an order (IdZamowienie set) whose correction
            // type has stan 1. The values of every line of the reference document are subtracted
            // per VAT text, and the previous correction totals are added back.
            if (IdZamowienie > 0 && typDok.stan == 1)
            {
                int idDok;
                idDok = 0;
                // The reference document is chosen as for the saved-line cursor: the loaded
                // document for a new correction or a correction of a correction, otherwise the
                // document being corrected.
                if ((idKorekta == 0 || mK_K == true))
                    idDok = m_Id;
                else
                    idDok = idKorekta;
                // Reads the distinct pairs of VAT text and rate from that document's lines,
                // highest rate first. Slots are keyed by the text, and the rate is stored
                // alongside it.
                IZestawRekordowService korektaVat = new ZestawRekordowService("select vat,vatw from dane where nrdok =" + idDok.ToString() + " group by vat,vatw order by vatw desc  ");
                int l;
                int lLicznik;
                lLicznik = 0;
                // Slots are used only at indices 1 to 8, so at most eight different VAT texts are
                // collected. Index 0 and indices 9 and 10 stay empty. A ninth VAT text is not
                // collected, and its lines are not subtracted.
                string[] bazaKorektaVat = new string[11];
                decimal[] bazaKorektaVatStawka = new decimal[11];
                decimal[] bazaKorektaVatNetto = new decimal[11];
                decimal[] bazaKorektaVatNettoWaluta = new decimal[11];
                decimal[] bazaKorektaVatVat = new decimal[11];
                decimal[] bazaKorektaVatBrutto = new decimal[11];
                decimal[] bazaKorektaVatBruttoWaluta = new decimal[11];
                decimal korektaVatStawka = 0M;
                // The query is walked with czyKoniec and nastepnyRekord. When it returns no rows,
                // every slot stays empty and the order pass only adds the baseline back.
                while (korektaVat.czyKoniec() == false)
                {
                    // Each query row either takes the first empty slot or stops at the slot that
                    // already holds its VAT text. The query groups by vat and vatw, so one text
                    // normally arrives once. The l = l + 1 before break has no effect, because l
                    // is reset by the next loop.
                    for (l = 1; l <= 8; l++)
                    {
                        if (string.IsNullOrEmpty(bazaKorektaVat[l]))
                        {
                            lLicznik = lLicznik + 1;
                            bazaKorektaVat[l] = korektaVat.wartoscTekstowa("vat");
                            bazaKorektaVatStawka[l] = korektaVat.wartoscDziesietna("vatw");
                            l = l + 1;
                            break;
                        }
                        else if (bazaKorektaVat[l] == korektaVat.wartoscTekstowa("vat"))
                        {
                            break;
                        }
                    }

                    korektaVat.nastepnyRekord();
                }

                // Each filled slot is processed on its own: its lines are read again and their
                // values subtracted, so for a positive document the slot sums end up negative.
                for (l = 1; l <= 8; l++)
                {
                    if (!string.IsNullOrEmpty(bazaKorektaVat[l]))
                    {
                        // The VAT text is embedded between single quotes, with each quote doubled
                        // and each backslash doubled, so a text such as a'b is sent as a''b.
                        korektaVat = new ZestawRekordowService("select (netto),(brutto),netto_waluta,brutto_waluta,brutto_zakup,vatw  from dane where nrdok=" + idDok.ToString() + " and vat='" + bazaKorektaVat[l].Replace("\\", "\\\\").Replace("'", "''") + "'");
                        // Reset for each slot. Inside the loop it takes each line's vatw, and the
                        // recomputation just below uses it.
                        korektaVatStawka = 0;
                        // The document header is read once per slot and used for every line of
                        // that slot. Its kurs and waluta decide the currency branch.
                        IZestawRekordowService dok = new ZestawRekordowService("select kurs,waluta from  dok where id = " + idDok.ToString());

                        while (korektaVat.czyKoniec() == false)
                        {
                            // The document counts as foreign-currency when its rate differs from 1
                            // or it has a currency code, and the rate is not zero. Its lines are
                            // then taken from the currency columns and converted at the stored
                            // rate.
                            if ((dok.wartoscDziesietna("kurs") != 1M || dok.wartoscTekstowa("waluta") != "") && dok.wartoscDziesietna("kurs") != 0)
                            {
                                //walutowy
                                if (_nettoczybrutto.SelectedIndex == 0)
                                {
                                    // Net mode, currency document: each line's currency net and
                                    // gross are subtracted, and the PLN amounts are rounded per
                                    // line. Example: 100.00 EUR at 4.00 and 23 % subtracts 400.00
                                    // net, 92.00 VAT and 492.00 gross.
                                    bazaKorektaVatNettoWaluta[l] -= korektaVat.wartoscDziesietna("netto_waluta");
                                    bazaKorektaVatBruttoWaluta[l] -= korektaVat.wartoscDziesietna("netto_waluta") * (1M + bazaKorektaVatStawka[l]);
                                    bazaKorektaVatNetto[l] -= Convert.ToDecimal((korektaVat.wartoscDziesietna("netto_waluta") * dok.wartoscDziesietna("kurs")).ToString("0.00"));
                                    bazaKorektaVatVat[l] -= Convert.ToDecimal((korektaVat.wartoscDziesietna("netto_waluta") * dok.wartoscDziesietna("kurs") * bazaKorektaVatStawka[l]).ToString("0.00"));
                                    bazaKorektaVatBrutto[l] -= Convert.ToDecimal((korektaVat.wartoscDziesietna("netto_waluta") * (1M + bazaKorektaVatStawka[l]) * dok.wartoscDziesietna("kurs")).ToString("0.00"));
                                }
                                else
                                {
                                    // Gross mode, currency document: the net comes from gross / (1
                                    // + VAT rate). Example: 123.00 EUR at 4.00 and 23 % subtracts
                                    // 400.00 net, 92.00 VAT and 492.00 gross.
                                    bazaKorektaVatNettoWaluta[l] -= Convert.ToDecimal((korektaVat.wartoscDziesietna("brutto_waluta") / (1M + bazaKorektaVatStawka[l])).ToString("0.00"));
                                    bazaKorektaVatBruttoWaluta[l] -= korektaVat.wartoscDziesietna("brutto_waluta");
                                    bazaKorektaVatNetto[l] -= Convert.ToDecimal((korektaVat.wartoscDziesietna("brutto_waluta") / (1M + bazaKorektaVatStawka[l]) * dok.wartoscDziesietna("kurs")).ToString("0.00"));
                                    bazaKorektaVatVat[l] -= Convert.ToDecimal((-(-korektaVat.wartoscDziesietna("brutto_waluta") + korektaVat.wartoscDziesietna("brutto_waluta") / (1M + bazaKorektaVatStawka[l])) * dok.wartoscDziesietna("kurs")).ToString("0.00"));
                                    bazaKorektaVatBrutto[l] -= Convert.ToDecimal((korektaVat.wartoscDziesietna("brutto_waluta") * dok.wartoscDziesietna("kurs")).ToString("0.00"));
                                }
                            }
                            else if (_nettoczybrutto.SelectedIndex == 0)
                            {
                                // For a document of type FM, the margin part is removed before VAT
                                // is applied. The purchase net (gross divided by (1 + VAT),
                                // rounded) is taken off the net, its VAT off the VAT, and the
                                // purchase gross off the gross.
                                bazaKorektaVatNetto[l] -= Convert.ToDecimal((korektaVat.wartoscDziesietna("netto") - (typDok.Skrot == "FM" ? Convert.ToDecimal((korektaVat.wartoscDziesietna("brutto_zakup") / (1M + bazaKorektaVatStawka[l])).ToString("0.00")) : 0M)).ToString("0.00"));
                                // Example for FM in net mode: a net of 100.00 with a purchase
                                // gross of 61.50 at 23 % has a purchase net of 50.00. So 50.00
                                // net, 23.00 − 11.50 = 11.50 VAT and 123.00 − 61.50 = 61.50 gross
                                // are subtracted. Other types subtract 100.00, 23.00 and 123.00.
                                bazaKorektaVatVat[l] -= Convert.ToDecimal((korektaVat.wartoscDziesietna("netto") * bazaKorektaVatStawka[l] - (typDok.Skrot == "FM" ? Convert.ToDecimal((Convert.ToDecimal((korektaVat.wartoscDziesietna("brutto_zakup") / (1M + bazaKorektaVatStawka[l])).ToString("0.00")) * bazaKorektaVatStawka[l]).ToString("0.00")) : 0M)).ToString("0.00"));
                                bazaKorektaVatBrutto[l] -= Convert.ToDecimal((korektaVat.wartoscDziesietna("netto") * (1M + bazaKorektaVatStawka[l]) - (typDok.Skrot == "FM" ? korektaVat.wartoscDziesietna("brutto_zakup") : 0M)).ToString("0.00"));
                            }
                            else
                            {
                                // Gross mode in PLN: the margin part is the purchase gross itself.
                                // Example: a gross of 123.00 with a purchase of 61.50 at 23 %
                                // subtracts 61.50 / 1.23 = 50.00 net, 11.50 VAT and 61.50 gross.
                                bazaKorektaVatNetto[l] -= Convert.ToDecimal(((korektaVat.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? korektaVat.wartoscDziesietna("brutto_zakup") : 0M)) / (1M + bazaKorektaVatStawka[l])).ToString("0.00"));
                                bazaKorektaVatVat[l] -= Convert.ToDecimal((-(-(korektaVat.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? korektaVat.wartoscDziesietna("brutto_zakup") : 0M)) + (korektaVat.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? korektaVat.wartoscDziesietna("brutto_zakup") : 0M)) / (1M + bazaKorektaVatStawka[l]))).ToString("0.00"));
                                bazaKorektaVatBrutto[l] -= Convert.ToDecimal((korektaVat.wartoscDziesietna("brutto") - (typDok.Skrot == "FM" ? korektaVat.wartoscDziesietna("brutto_zakup") : 0M)).ToString("0.00"));
                            }

                            korektaVatStawka = korektaVat.wartoscDziesietna("vatw");


                            // Without global VAT summing, each slot's pair is recomputed from the
                            // accumulated side after every line, at that line's vatw. Gross mode:
                            // net = round(gross / (1 + rate)) and VAT = gross − net. Net mode: VAT
                            // = round(net × rate).
                            if (mDanePodstawowe.SumowanieVAT == false)
                            {
                                if (_nettoczybrutto.SelectedIndex != 0)
                                {
                                    // Example in gross mode: an accumulated gross of −246.00 at
                                    // 0.23 gives a net of −200.00 and VAT of −46.00.
                                    bazaKorektaVatNetto[l] = Convert.ToDecimal((bazaKorektaVatBrutto[l] / (1M + korektaVatStawka)).ToString("0.00"));
                                    bazaKorektaVatVat[l] = bazaKorektaVatBrutto[l] - Convert.ToDecimal((bazaKorektaVatBrutto[l] / (1M + korektaVatStawka)).ToString("0.00"));
                                }
                                else
                                {
                                    // Example in net mode: a net of −200.00 at 0.23 gives VAT of
                                    // −46.00 and a gross of −246.00.
                                    bazaKorektaVatVat[l] = Convert.ToDecimal((bazaKorektaVatNetto[l] * korektaVatStawka).ToString("0.00"));
                                    bazaKorektaVatBrutto[l] = bazaKorektaVatVat[l] + bazaKorektaVatNetto[l];
                                }
                            }

                            korektaVat.nastepnyRekord();

                        }


                    }
                }

                // The slot sums are added to the totals left by the earlier passes.
                for (l = 1; l <= 8; l++)
                {
                    if (!string.IsNullOrEmpty(bazaKorektaVat[l]))
                    {
                        totalNetto += bazaKorektaVatNetto[l];
                        totalVat += bazaKorektaVatVat[l];
                        totalBrutto += bazaKorektaVatBrutto[l];
                    }

                }

                // The previous correction totals are added back, so the result stays relative to
                // the state before this correction.
                totalNetto += korNetto;
                totalVat += korVat;
                totalBrutto += korBrutto;

            }
            // mNetto_cal, mVat_cal and mBrutto_cal keep the full totals before any display
            // adjustment below. Both save paths write them to the document as total net and total
            // gross.
            mNetto_cal = totalNetto;
            mVat_cal = totalVat;
            mBrutto_cal = totalBrutto;

            // The fields receive plain decimal text in the current culture. Later steps still
            // strip the mask suffix before they parse the text again.
            txtNetto.Text = totalNetto.ToString();
            txtVat.Text = totalVat.ToString();
            txtBrutto.Text = totalBrutto.ToString();

            // When VAT is summed globally or the rate has changed, the per-rate block above did
            // not run. The previous correction totals are subtracted here instead, so the fields
            // show only the difference. For currency documents the VAT field is still read as PLN,
            // since only " zł" is stripped from it.
            if (mDanePodstawowe.SumowanieVAT == true || moldKurs != Convert.ToDecimal(txtKurs.Text == "" ? "0" : txtKurs.Text))
            {
                if (mCzyWalutowy == true)
                {
                    // Example: a total net of 500.00 EUR with a korNetto of 450.00 shows 50.00. On
                    // this path the saved document takes the difference shown, while mNetto_cal
                    // keeps 500.00.
                    txtNetto.Text = (Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, "")) - korNetto).ToString();
                    txtVat.Text = (Convert.ToDecimal(txtVat.Text.Replace(" zł", "")) - korVat).ToString();
                    txtBrutto.Text = (Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, "")) - korBrutto).ToString();
                }
                else
                {
                    txtNetto.Text = (Convert.ToDecimal(txtNetto.Text.Replace(" zł", "")) - korNetto).ToString();
                    txtVat.Text = (Convert.ToDecimal(txtVat.Text.Replace(" zł", "")) - korVat).ToString();
                    txtBrutto.Text = (Convert.ToDecimal(txtBrutto.Text.Replace(" zł", "")) - korBrutto).ToString();
                }
            }

            // As long as the rate is unchanged, it stays editable only while the correction
            // difference is zero. Once a value has changed, it is locked so that values and rate
            // stay consistent (see also the check in ZmienKlik).
            if (moldKurs == Convert.ToDecimal(txtKurs.Text == "" ? "0" : txtKurs.Text))
            {
                if (mCzyWalutowy == true)
                {
                    // Example: the stored rate is 4.3000, the field is unchanged and the net
                    // difference is 12.50, so the rate field is disabled. With a difference of
                    // 0.00 it is enabled again.
                    if (Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, "")) != 0)
                    {
                        txtKurs.Enabled = false;
                    }
                    else
                    {
                        txtKurs.Enabled = true;
                    }
                }
                else if (Convert.ToDecimal(txtNetto.Text.Replace(" zł", "")) != 0)
                {
                    txtKurs.Enabled = false;
                }
                else
                {
                    txtKurs.Enabled = true;
                }
            }

            // The amount still due is the corrected gross minus what has already been paid.
            // Unreadable text in either field counts as 0 rather than throwing.
            decimal beforePayment = 0M;
            decimal afterPayment = 0M;

            try
            {
                // txtZaplacono holds the amount as entered, which for currency documents is in the
                // currency.
                beforePayment = Convert.ToDecimal(txtZaplacono.Text);
            }
            catch
            {
                beforePayment = 0;
            }

            try
            {
                // Both the PLN suffix and the currency suffix are removed, so the same line works
                // for either kind of document.
                afterPayment = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", "").Replace(" " + cbWaluta.Text, ""));
            }
            catch
            {
                afterPayment = 0;
            }

            // Example: a corrected gross of 123.00 with 100.00 paid leaves 23.00. A negative
            // correction can give a negative amount due.
            txtPozostalo.Text = Convert.ToDecimal(afterPayment - beforePayment).ToString("0.00");
            // Must run after the GTU loop at the top, so the flags set there are written into
            // mOznaczenie_jpk_vat.
            Oznaczenie_jpk_vat_zapis();
        }
        /// <summary>
        /// Save entry point. It requires a reason, switches Typ to the correction type, checks the
        /// issue date, and then either updates the existing correction or inserts a new one. New
        /// corrections also get a preview. Finally it closes the form and refreshes the list it
        /// came from.
        /// </summary>
        protected override void ZapiszKlik()
        {
            // A correction of a correction must always be stored as a new document. Clearing
            // idKorekta forces the ZapiszNowy path and the preview after saving.
            if (mK_K == true)
            {
                idKorekta = 0;
            }

            // A correction reason is required. Without one nothing is saved, and only a warning is
            // shown.
            if (!string.IsNullOrEmpty(txtZmiana.Text))
            {
                // The document is saved under the correction type chosen in WpiszDokument, not
                // under the source type.
                Typ = Typ_korekty;
                // After the clearing above, a positive idKorekta means the loaded document is
                // itself a correction, and not one being corrected again, so it is rewritten in
                // place. Otherwise a new document is inserted.
                if (idKorekta > 0)
                {
                    // If the too-many-documents check for the issue date fails, saving stops and
                    // the button is enabled again for another attempt.
                    if (mDanePodstawowe.CzyJestZaDuzoDokumentow(m_Id, Convert.ToDateTime(txtDataWy.Text)))
                    {
                        btZapisz.Enabled = true;
                        return;
                    }

                    // Zapisz updates the loaded correction under m_Id and rewrites its lines.
                    Zapisz();
                }
                else

                {
                    if (mDanePodstawowe.CzyJestZaDuzoDokumentow(m_Id, Convert.ToDateTime(txtDataWy.Text)))
                    {
                        btZapisz.Enabled = true;
                        return;
                    }

                    // ZapiszNowy sets idD, which the preview below opens.
                    ZapiszNowy();
                }
                Strony = 0;

                // Only a newly created correction opens a preview, or prints directly when
                // PodgladD is set. Purchase corrections (KFZ) are skipped. Errors while opening it
                // are swallowed, so the save still counts as done.
                if (idKorekta == 0)
                {
                    try
                    {
                        // The comparison is by type id. Every other correction type gets a preview
                        // or a printout.
                        cTypDok typDok = new cTypDok("KFZ");
                        if (Typ != typDok.id)
                        {
                            if (mDanePodstawowe.PodgladD == false)
                            {
                                wDokument wyd = new wDokument(idD, "dok", false);
                                wyd.MdiParent = mDanePodstawowe._MDI;
                                // The preview window is shown only when Podglad returns true.
                                if (wyd.Podglad() == true)
                                {
                                    wyd.Show();
                                }
                            }
                            else
                            {
                                wDokument wyd = new wDokument(idD, "dok", false) { MdiParent = mDanePodstawowe._MDI };
                                // With PodgladD set, the document is printed through the same
                                // window class instead of being shown.
                                wyd.Drukuj();
                            }

                        }
                    }

                    catch
                    {
                    }

                }

                // The form is closed first, and then the list it was opened from is refreshed.
                // mWywolanie 0 means the sales list and any other value the purchase list.
                Close();
                if (mWywolanie == 0)
                {
                    mWywolanie_dok.Odswiez(0);
                }
                else
                {
                    mWywolanie_dokzak.Odswiez(0);
                }
            }
            else
            {
                // Nothing is saved and the form stays open, so the user can enter a reason and
                // save again.
                cFunkcje.OknoWiadomosciOstrzezenie("Podaj przyczyne korekty.");
            }

            // Re-enabled on every path, including the missing-reason path.
            btZapisz.Enabled = true;
        }
        /// <summary>
        /// Inserts a new correction document built from the form and returns its id. The header is
        /// filled from the fields and shared state, inserted with Dodaj and reloaded to obtain the
        /// key. The original document is then marked as corrected, each grid row is written as a
        /// line linked to its original line, and the VAT summary is rebuilt.
        /// </summary>
        protected override int ZapiszNowy()
        {
            cDok data = null;
            cTypDok typDok;
            cPozycja pozycje = new cPozycja();
            cFirma firma = new cFirma();

            data = new cDok();
            // txtNr must hold an integer here, or the conversion throws before anything is
            // written.
            data.Nr = Convert.ToInt32(txtNr.Text);
            data.nazwa = txtNrDok.Text;
            if (mCzyWalutowy == true)
            {
                // For currency documents, the PLN gross and net are the currency totals times the
                // current rate, stored without rounding. The currency amounts are stored
                // alongside.
                data.brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
                data.bruttoWaluta = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
            }
            else
            {
                data.brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
            }

            // The new correction points back to the document it corrects.
            data.skorygowany = m_Id;
            data.idKontrahent = idK;
            data.indeksKontrahent = txtKod.Text;
            data.kodPocztowy = _kodPocztowy;
            data.miasto = _miejscowosc;
            // The place of issue is the company's issue place, or its town when that is empty.
            if (string.IsNullOrEmpty(firma.wystawienie))
            {
                data.miejsce = firma.miejscowosc;
            }
            else
            {
                data.miejsce = firma.wystawienie;
            }

            // ZapiszKlik has already set Typ to the correction type, so the type checks below test
            // correction abbreviations such as KFV.
            typDok = new cTypDok(Typ);
            // Currency, rate and rate date are stored only for currency correction types.
            if (typDok.Skrot == "KWDT" | typDok.Skrot == "KFVW" | typDok.Skrot == "KFVWOSS" | typDok.Skrot == "KRAW")
            {
                data.waluta = cbWaluta.Text;
                data.kurs = Convert.ToDecimal(txtKurs.Text);
                data.zDnia = Convert.ToDateTime(txtZdnia.Text);
            }

            data.nazwaKontrahent = txtNazwa.Text;

            if (mCzyWalutowy == true)
            {
                data.netto = Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
                data.nettoWaluta = Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, ""));

            } else
            {
                data.netto = Convert.ToDecimal(txtNetto.Text.Replace(" zł", ""));
            }

            // Contractor identifiers come from the form's contractor fields, which WpiszDokument
            // filled from the loaded document.
            data.nip = txtNip.Text;
            data.nipPrefixUE = _nipPrefixUE;
            data.pesel = _pesel;
            data.Regon = _regon;
            data.krs = _krs;

            //UWAGA: tutaj wjeżdża tylko to co na ekranie
            data.odbiorca = _odbiorca;
            data.odbiorca2 = _odbiorca2;
            data.ulicaOdbiorca = _ulicaOdbiorca;
            data.nrDomuOdbiorca = _nrDomuOdbiorca;
            data.nrLokaluOdbiorca = _nrLokaluOdbiorca;
            data.kodPocztowyOdbiorca = _kodPocztowyOdbiorca;
            data.miejscowoscOdbiorca = _miejscowoscOdbiorca;
            data.krajOdbiorca = _krajOdbiorca;
            data.krajIdOdbiorca = _krajOdbiorcaId;

            //UWAGA: tutaj wjeżdża zawsze wartość kontrahenta
            data.kraj = _kraj;
            data.kraj_id = _kraj_id;
            data.opis = txtOpis.Text;
            data.osoba = txtOsoba.Text;
            data.platnosc = cbPlatnosc.Text;
            data.sprz = Convert.ToDateTime(txtDataSp.Text);
            data.przyczyna = txtZmiana.Text;
            data.termin = Convert.ToDateTime(txtTermin.Text);
            data.typ = Typ;
            data.ulica = _ulica;
            data.nrDomu = _nrDomu;
            data.nrLokalu = _nrLokalu;
            // An empty VAT field is stored as 0.
            data.vat = txtVat.Text.Replace(" zł", "") == "" ? 0M : Convert.ToDecimal(txtVat.Text.Replace(" zł", ""));
            data.wyst = Convert.ToDateTime(txtDataWy.Text);
            data.wystawil = cbWystawiajacy.Text;
            data.notatka = mNotatka;

            //---JPK_VAT 2.08---
            if (typDok.Skrot == "FV" | typDok.Skrot == "KFV" | typDok.Skrot == "FVW" | typDok.Skrot == "KFVW" | typDok.Skrot == "ZAL" | typDok.Skrot == "KZAL" | typDok.Skrot == "FM" | typDok.Skrot == "KFM" | typDok.Skrot == "WDT" | typDok.Skrot == "KWDT" | typDok.Skrot == "KRU" | typDok.Skrot == "RUP" | typDok.Skrot == "FZ" | typDok.Skrot == "KFZ")
            {
                data.oznaczenieJpkVAT = mOznaczenie_jpk_vat;
            }

            // Split payment is kept only for FV, FVW, ZAL and FZ and their corrections. Every
            // other type stores false.
            if (typDok.Skrot == "FV" | typDok.Skrot == "KFV" | typDok.Skrot == "FVW" | typDok.Skrot == "KFVW" | typDok.Skrot == "ZAL" | typDok.Skrot == "KZAL" | typDok.Skrot == "FZ" | typDok.Skrot == "KFZ")
            {
                data.podzielonaPlatnosc = cbPodzielonaPlat.Checked;
            }
            else
            {
                data.podzielonaPlatnosc = false;
            }

            if (mCzyWalutowy == true)
            {
                // The amount paid is entered in the currency and stored in PLN, rounded to 0.01.
                data.zaplacono = Convert.ToDecimal((Convert.ToDecimal(txtZaplacono.Text) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
            }
            else
            {
                // Convert.ToDecimal throws on an empty or non-numeric paid field, so the field
                // must hold a number before saving.
                data.zaplacono = Convert.ToDecimal(txtZaplacono.Text);
            }

            data.zaplacony = cbZaplacone.Checked;
            // Check boxes are stored as 0 or 1.
            data.bezTerminu = Convert.ToInt32(chbBezTerminu.Checked);
            data.bezKursu = Convert.ToInt32(cbBezKursu.Checked);
            data.bank = BankiZFormy();

            //---JPK_VAT 2.08---
            if (typDok.Skrot == "FV" | typDok.Skrot == "KFV" | typDok.Skrot == "FVW" | typDok.Skrot == "KFVW" | typDok.Skrot == "ZAL" | typDok.Skrot == "KZAL" | typDok.Skrot == "FZ" | typDok.Skrot == "KFZ")
            {
                data.podzielonaPlatnosc = cbPodzielonaPlat.Checked;
            }
            else
            {
                data.podzielonaPlatnosc = false;
            }

            if (mCzyMarza == true)
            {
                // Combo index 0 is stored as margin kind 1. WpiszDokument subtracts 1 again when
                // loading.
                data.marza = cbMarza.SelectedIndex + 1;
            }

            if (mCzyMarza == true)
            {
                data.bruttoZakup = mBrutto_zakup;
                data.nettoZakup = mNetto_zakup;
            }
            else
            {
                data.bruttoZakup = 0;
                data.nettoZakup = 0;
            }

            data.miesieczna = Convert.ToInt32(cbxMc.Checked);
            // 0 for net mode and 1 for gross mode; WpiszDokument reads this back into
            // _nettoczybrutto.
            data.nettoCzyBrutto = _nettoczybrutto.SelectedIndex;

            // Types with rodzaj 1 also store the receipt date and the supplier's document number,
            // so txtWplyw must then hold a valid date.
            if (typDok.rodzaj == 1)
            {
                data.dataOtrzymania = Convert.ToDateTime(txtWplyw.Text);
                data.nrDokDostawcy = txtDokDostawcy.Text;
            }

            // A correction of a final invoice stays marked as final and linked to the same order.
            if (IdZamowienie > 0)
            {
                data.czyKoncowa = 1;
                data.idZam = IdZamowienie;
            }

            // The full totals from the last Przelicz are stored next to the net and gross taken
            // from the fields.
            data.nettoCalkowite = mNetto_cal;
            data.bruttoCalkowiete = mBrutto_cal;
            data.Dodaj();

            // The document is reloaded by its insert id, so data.id holds the new key used below.
            data.CzyJestDokumentPoId(data.id_insert);

            string query = null;
            // Marks the original as corrected. Odpalk disables saving for any document whose
            // korekta is set, so a document can be corrected only once.
            query = "update dok set korekta='" + data.id + "' ";
            query = query + " where id=" + m_Id;
            mDanePodstawowe.mDB.querySql(query);
            idD = data.id;

            // Lines are written only when the insert returned a positive id.
            if (idD > 0)
            {
                int i = 0;
                // One line per grid row, indexed as in Przelicz, so the grid and ds_dane must be
                // in the same order.
                for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
                {
                    pozycje.idTow = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
                    pozycje.vatStawkaWartosc = Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value);
                    pozycje.nazwa = Grid.Rows[i].Cells["colNazwa"].Value.ToString();
                    pozycje.indeks = Grid.Rows[i].Cells["colKod"].Value.ToString();
                    pozycje.ilosc = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value);
                    pozycje.jm = Grid.Rows[i].Cells["colJm"].Value.ToString();
                    pozycje.ean = Grid.Rows[i].Cells["colEAN"].Value.ToString();

                    // pozycje is one object reused for every row. Properties not assigned in an
                    // iteration, such as these two when PROPLUS is 0, keep the values of the
                    // previous row or the object's initial values.
                    if (mDanePodstawowe.PROPLUS > 0)
                    {
                        pozycje.kosztowy = Convert.ToBoolean(Grid.Rows[i].Cells["colKosztowy"].Value);
                        pozycje.polowaVat = Convert.ToBoolean(Grid.Rows[i].Cells["colPolowavat"].Value);
                    }

                    pozycje.rabat = Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value);
                    pozycje.vatStawka = Grid.Rows[i].Cells["colVat"].Value.ToString();
                    if (mCzyWalutowy == true)
                    {
                        // Net mode stores currency amounts unrounded and PLN amounts rounded after
                        // conversion. Gross mode derives net from gross and rounds both.
                        if (_nettoczybrutto.SelectedIndex == 0)
                        {
                            //waluta
                            pozycje.cena_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                            pozycje.netto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                            pozycje.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                            pozycje.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                            //walutowe na PLN
                            pozycje.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        }
                        else
                        {
                            //waluta
                            pozycje.cena_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                            // Example in gross mode: a gross of 123.00 EUR at 23 % gives a net of
                            // 100.00 EUR. At 4.30 the PLN net is 430.00 and the PLN gross 528.90.
                            pozycje.netto_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                            pozycje.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                            pozycje.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                            //walutowe na PLN
                            pozycje.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));

                        }
                    }
                    else
                    {
                        // PLN documents store zeros in the currency columns.
                        pozycje.cena_waluta = 0M;
                        pozycje.netto_waluta = 0M;
                        pozycje.cenaBrutto_waluta = 0M;
                        pozycje.brutto_waluta = 0M;
                        if (_nettoczybrutto.SelectedIndex == 0)
                        {
                            //PLN
                            pozycje.cena = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                            pozycje.netto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                            // In net mode the gross price and gross value are stored unrounded,
                            // for example 10.00 × 1.23 = 12.3000.
                            pozycje.cenaBrutto = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                            pozycje.brutto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                        }
                        else
                        {
                            // In gross mode the net is derived and rounded, for example 12.30 /
                            // 1.23 = 10.00.
                            pozycje.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                            pozycje.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                            pozycje.cenaBrutto = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                            pozycje.brutto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                        }

                        // Purchase values are set only in this PLN branch.
                        if (mCzyMarza == true)
                        {
                            pozycje.brutto_zakup = Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto_zakup"].Value);
                            pozycje.cenaBrutto_zakup = Convert.ToDecimal(Grid.Rows[i].Cells["colCenab_zakup"].Value);
                            // Example: a purchase gross price of 61.50 at 23 % gives a purchase
                            // net price of 50.00.
                            pozycje.cena_zakup = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenab_zakup"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        }
                        else
                        {
                            pozycje.brutto_zakup = 0M;
                            pozycje.cenaBrutto_zakup = 0M;
                            pozycje.cena_zakup = 0M;
                        }
                    }

                    // The lines belong to the newly inserted document.
                    pozycje.nrDok = idD;
                    pozycje.pkwiu = Grid.Rows[i].Cells["colPkwiu"].Value.ToString();
                    // korekta links the line to the original line id. ilosc_old keeps the original
                    // quantity. Both are 0 for lines added in the correction.
                    pozycje.korekta = Convert.ToInt32(Grid.Rows[i].Cells["colKorekta"].Value);
                    pozycje.ilosc_old = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc_old"].Value);
                    // An empty GTU cell is saved as 0.
                    if (Grid.Rows[i].Cells["colGtu"].Value.ToString() != "")
                    {
                        pozycje.gtu = Convert.ToInt16(Grid.Rows[i].Cells["colGtu"].Value);
                    }
                    else
                    {
                        pozycje.gtu = 0;
                    }

                    // Dodaj receives the type's rodzaj and stan together with the id of the
                    // document being corrected.
                    pozycje.Dodaj(typDok.rodzaj, typDok.stan, m_Id);
                }
            }

            // The VAT summary is rebuilt from the saved lines of the new document.
            cZapiszVat ttt = new cZapiszVat();
            // Runs after every line has been written, with the new id, the correction type and the
            // row count.
            ttt.ZapiszVat(idD, Typ, ds_dane.Rows.Count);
            return idD;
        }
        /// <summary>
        /// Rewrites an existing correction under m_Id. The header is rebuilt from the form and
        /// saved first; then every line is deleted and re-inserted from the grid, and the VAT
        /// summary is rebuilt. Unlike ZapiszNowy, it leaves the original's korekta untouched and
        /// has its own branch for VAT kept in the currency.
        /// </summary>
        protected override void Zapisz()
        {
            cDok data;
            cPozycja pozycje = new cPozycja();

            data = new cDok();
            // Updates the existing correction in place under its own id.
            data.id = m_Id;
            //---JPK_VAT 2.08---
            data.Nr = Convert.ToInt32(mNumeracja);
            data.nazwa = txtNrDok.Text;
            if (mCzyWalutowy == true)
            {
                data.brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
                data.bruttoWaluta = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
            }
            else
            {
                data.brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
            }

            data.idKontrahent = idK;
            data.indeksKontrahent = txtKod.Text;
            data.kodPocztowy = _kodPocztowy;
            data.miasto = _miejscowosc;
            // The place of issue keeps the value loaded from the document instead of the company
            // settings that ZapiszNowy reads.
            data.miejsce = mFirmaMiejscowosc;
            data.nazwaKontrahent = txtNazwa.Text;
            if (mCzyWalutowy == true)
            {
                data.netto = Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
                data.nettoWaluta = Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, ""));
            }
            else
            {
                data.netto = Convert.ToDecimal(txtNetto.Text.Replace(" zł", ""));
            }

            data.nip = txtNip.Text;
            data.nipPrefixUE = _nipPrefixUE;
            data.pesel = _pesel;
            data.Regon = _regon;
            data.krs = _krs;
            data.odbiorca = _odbiorca;
            data.odbiorca2 = _odbiorca2;
            data.ulicaOdbiorca = _ulicaOdbiorca;
            data.nrDomuOdbiorca = _nrDomuOdbiorca;
            data.nrLokaluOdbiorca = _nrLokaluOdbiorca;
            data.kodPocztowyOdbiorca = _kodPocztowyOdbiorca;
            data.miejscowoscOdbiorca = _miejscowoscOdbiorca;
            data.krajOdbiorca = _krajOdbiorca;
            data.krajIdOdbiorca = _krajOdbiorcaId;
            data.kraj = _kraj;
            data.kraj_id = _kraj_id;
            data.opis = txtOpis.Text;
            data.osoba = txtOsoba.Text;
            data.platnosc = cbPlatnosc.Text;
            data.sprz = Convert.ToDateTime(txtDataSp.Text);
            data.termin = Convert.ToDateTime(txtTermin.Text);
            data.typ = Typ;
            data.przyczyna = txtZmiana.Text;
            data.ulica = _ulica;
            data.nrDomu = _nrDomu;
            data.nrLokalu = _nrLokalu;
            // Unlike ZapiszNowy, an empty VAT field is not treated as 0 here, and the conversion
            // throws.
            data.vat = Convert.ToDecimal(txtVat.Text.Replace(" zł", ""));
            data.wyst = Convert.ToDateTime(txtDataWy.Text);
            data.wystawil = cbWystawiajacy.Text;
            data.notatka = mNotatka;
            cTypDok typDok = new cTypDok(Typ);

            //---JPK_VAT 2.08---
            if (typDok.Skrot == "FV" | typDok.Skrot == "KFV" | typDok.Skrot == "FVW" | typDok.Skrot == "KFVW" | typDok.Skrot == "FVWOSS" | typDok.Skrot == "KFVWOSS" | typDok.Skrot == "ZAL" | typDok.Skrot == "KZAL" | typDok.Skrot == "FM" | typDok.Skrot == "KFM" | typDok.Skrot == "WDT" | typDok.Skrot == "KWDT" | typDok.Skrot == "KRU" | typDok.Skrot == "RUP" | typDok.Skrot == "FZ" | typDok.Skrot == "KFZ")
            {
                data.oznaczenieJpkVAT = mOznaczenie_jpk_vat;
            }

            if (typDok.Skrot == "FV" | typDok.Skrot == "KFV" | typDok.Skrot == "FVW" | typDok.Skrot == "KFVW" | typDok.Skrot == "ZAL" | typDok.Skrot == "KZAL" | typDok.Skrot == "FZ" | typDok.Skrot == "KFZ")
            {
                data.podzielonaPlatnosc = cbPodzielonaPlat.Checked;
            }
            else
            {
                data.podzielonaPlatnosc = false;
            }

            // Currency, rate and rate date are written for the same four correction types as in
            // ZapiszNowy.
            if (typDok.Skrot == "KWDT" | typDok.Skrot == "KFVW" | typDok.Skrot == "KFVWOSS" | typDok.Skrot == "KRAW")
            {
                data.kurs = Convert.ToDecimal(txtKurs.Text);
                data.zDnia = Convert.ToDateTime(txtZdnia.Text);
                data.waluta = cbWaluta.Text;
            }

            if (mCzyWalutowy == true)
            {
                data.zaplacono = Convert.ToDecimal((Convert.ToDecimal(txtZaplacono.Text) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
            }
            else
            {
                data.zaplacono = Convert.ToDecimal(txtZaplacono.Text);
            }

            data.zaplacony = cbZaplacone.Checked;
            // Keeps the link to the corrected document unchanged.
            data.skorygowany = idKorekta;
            data.bezTerminu = Convert.ToInt32(chbBezTerminu.Checked);
            data.bezKursu = Convert.ToInt32(cbBezKursu.Checked);
            data.bank = BankiZFormy();

            if (typDok.Skrot == "FV" | typDok.Skrot == "KFV" | typDok.Skrot == "FVW" | typDok.Skrot == "KFVW" | typDok.Skrot == "ZAL" | typDok.Skrot == "KZAL" | typDok.Skrot == "FZ" | typDok.Skrot == "KFZ")
            {
                data.podzielonaPlatnosc = cbPodzielonaPlat.Checked;
            }
            else
            {
                data.podzielonaPlatnosc = false;
            }

            if (mCzyMarza == true)
            {
                data.marza = cbMarza.SelectedIndex + 1;
            }

            if (mCzyMarza == true)
            {
                data.bruttoZakup = mBrutto_zakup;
                data.nettoZakup = mNetto_zakup;
            }
            else
            {
                data.bruttoZakup = 0;
                data.nettoZakup = 0;
            }

            if (typDok.rodzaj == 1)
            {
                data.dataOtrzymania = Convert.ToDateTime(txtWplyw.Text);
                data.nrDokDostawcy = txtDokDostawcy.Text;
            }

            data.miesieczna = Convert.ToInt32(cbxMc.Checked);
            data.nettoCzyBrutto = _nettoczybrutto.SelectedIndex;
            data.nettoCalkowite = mNetto_cal;
            data.bruttoCalkowiete = mBrutto_cal;
            if (IdZamowienie > 0)
            {
                data.czyKoncowa = 1;
                data.idZam = IdZamowienie;
            }

            // The header is written under m_Id before the lines are replaced.
            data.Zapisz(m_Id);

            // All existing lines are deleted and rewritten from the grid. A failure in between
            // leaves the document without lines.
            pozycje.Usun(m_Id);
            int i = 0;
            for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
            {
                pozycje.idTow = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
                pozycje.vatStawkaWartosc = Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value);
                pozycje.nazwa = Grid.Rows[i].Cells["colNazwa"].Value.ToString();
                pozycje.indeks = Grid.Rows[i].Cells["colKod"].Value.ToString();
                pozycje.ilosc = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value);
                pozycje.jm = Grid.Rows[i].Cells["colJm"].Value.ToString();
                pozycje.ean = Grid.Rows[i].Cells["colEAN"].Value.ToString();

                if (mDanePodstawowe.PROPLUS > 0)
                {
                    pozycje.kosztowy = Convert.ToBoolean(Grid.Rows[i].Cells["colKosztowy"].Value);
                    pozycje.polowaVat = Convert.ToBoolean(Grid.Rows[i].Cells["colPolowavat"].Value);
                }

                pozycje.rabat = Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value);
                pozycje.vatStawka = Grid.Rows[i].Cells["colVat"].Value.ToString();
                if (mCzyWalutowy == true)
                {
                    // This path also covers VAT kept in the currency. There the PLN columns
                    // receive the currency values unconverted and only rounded.
                    if (mCzyVATwWalucie == false)
                    {
                        if (_nettoczybrutto.SelectedIndex == 0)
                        {
                            //waluta
                            pozycje.cena_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                            pozycje.netto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                            pozycje.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                            pozycje.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                            //walutowe na PLN
                            pozycje.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        }
                        else
                        {
                            //waluta
                            pozycje.cena_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                            pozycje.netto_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                            pozycje.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                            pozycje.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                            //walutowe na PLN
                            pozycje.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            pozycje.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));

                        }
                    }
                    else if (_nettoczybrutto.SelectedIndex == 0)
                    {
                        //VAT w walucie
                        pozycje.cena_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                        pozycje.netto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                        pozycje.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                        pozycje.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                        // VAT kept in the currency, net mode: the PLN columns take the currency
                        // values rounded to two decimals. Example: a value of 30.00 at 23 % stores
                        // 30.00 net and 36.90 gross in both sets of columns.
                        pozycje.cena = Convert.ToDecimal(Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value).ToString("0.00"));
                        pozycje.netto = Convert.ToDecimal(Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value).ToString("0.00"));
                        pozycje.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        pozycje.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                    }
                    else
                    {
                        //VAT w walucie
                        pozycje.cena_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        pozycje.netto_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        pozycje.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                        pozycje.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                        // VAT kept in the currency, gross mode: a gross of 123.00 at 23 % stores a
                        // net of 100.00 in both sets of columns.
                        pozycje.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        pozycje.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        pozycje.cenaBrutto = Convert.ToDecimal(Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value).ToString("0.00"));
                        pozycje.brutto = Convert.ToDecimal(Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value).ToString("0.00"));
                    }
                }
                else
                {
                    pozycje.cena_waluta = 0M;
                    pozycje.netto_waluta = 0M;
                    pozycje.cenaBrutto_waluta = 0M;
                    pozycje.brutto_waluta = 0M;
                    if (_nettoczybrutto.SelectedIndex == 0)
                    {
                        //PLN
                        pozycje.cena = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                        pozycje.netto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                        pozycje.cenaBrutto = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                        pozycje.brutto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                    }
                    else
                    {
                        pozycje.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        pozycje.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        pozycje.cenaBrutto = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                        pozycje.brutto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                    }

                    if (mCzyMarza == true)
                    {
                        pozycje.brutto_zakup = Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto_zakup"].Value);
                        pozycje.cenaBrutto_zakup = Convert.ToDecimal(Grid.Rows[i].Cells["colCenab_zakup"].Value);
                        pozycje.cena_zakup = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenab_zakup"].Value) / (1M + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                    }
                    else
                    {
                        pozycje.brutto_zakup = 0M;
                        pozycje.cenaBrutto_zakup = 0M;
                        pozycje.cena_zakup = 0M;
                    }
                }

                // The lines are re-created under the same document id.
                pozycje.nrDok = m_Id;
                pozycje.pkwiu = Grid.Rows[i].Cells["colPkwiu"].Value.ToString();
                pozycje.korekta = Convert.ToInt32(Grid.Rows[i].Cells["colKorekta"].Value);
                pozycje.ilosc_old = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc_old"].Value);
                // The GTU code is written only when PRO is positive. Otherwise the property keeps
                // its value from the previous row.
                if (mDanePodstawowe.PRO > 0)
                {
                    if (Grid.Rows[i].Cells["colGtu"].Value.ToString() != "")
                    {
                        pozycje.gtu = Convert.ToInt16(Grid.Rows[i].Cells["colGtu"].Value);
                    }
                    else
                    {
                        pozycje.gtu = 0;
                    }
                }

                pozycje.Dodaj(typDok.rodzaj, typDok.stan, m_Id);
            }

            cZapiszVat ttt = new cZapiszVat();
            // The VAT summary is rebuilt for the updated document.
            ttt.ZapiszVat(m_Id, Typ, ds_dane.Rows.Count);
        }

        /// <summary>
        /// Walks the chain of earlier corrections through skorygowany and adds up their totals.
        /// Each level adds its net, gross and VAT to the running sums and then recurses into the
        /// document it corrected. The recursion stops at the first document whose skorygowany is 0.
        /// moldKurs is overwritten at every level, so it ends up holding the rate of the last
        /// document visited, which is the oldest one in the chain. For domestic documents it is
        /// forced to 1.
        /// </summary>
        private void SumujKorekty(int id, ref decimal korNetto, ref decimal korBrutto, ref decimal korVat, ref decimal moldKurs)
        {
            cDok wrt = new cDok();
            wrt.CzyJestDokumentPoId(id);

            // Domestic documents add the PLN net and gross. Currency documents add the currency
            // net and gross.
            if (mCzyWalutowy == false)
            {
                korNetto = korNetto + wrt.netto;
                korBrutto = korBrutto + wrt.brutto;
                moldKurs = 1M;
            }
            else
            {
                korNetto = korNetto + wrt.nettoWaluta;
                korBrutto = korBrutto + wrt.bruttoWaluta;
                moldKurs = wrt.kurs;
            }

            // VAT is added from the PLN vat column at every level, for currency documents as well.
            korVat = korVat + wrt.vat;
            // Example: editing correction C2, which corrects C1, which corrects invoice F with
            // skorygowany 0. The call with C1 adds C1, recurses into F, adds F and stops, so the
            // baseline is C1 + F and C2 itself is not counted.
            if (wrt.skorygowany > 0)
            {
                // The recursion depth equals the length of the correction chain. A chain that
                // pointed back to itself would never end.
                SumujKorekty(wrt.skorygowany, ref korNetto, ref korBrutto, ref korVat, ref moldKurs);
            }
        }
        /// <summary>
        /// Renumbers after the user leaves the number field. The typed sequence becomes a full
        /// number for the issue date, and a number that is already taken is replaced by the next
        /// free one.
        /// </summary>
        protected override void txtNr_Leave(object sender, EventArgs e)
        {
            // Numbering is skipped while the form is still being filled, or before a correction
            // type is known.
            if (CzyDanePrzepisane == false || Typ_korekty == 0)
                return;

            // A non-numeric entry gives 0, which NowyNumerDokumemtu treats as a request for the
            // next free number.
            int NumerDokumentu = NumerZPolaTeksowego();

            // txtDataWy must hold a valid date here, or Convert.ToDateTime throws.
            NowyNumerDokumemtu(Convert.ToDateTime(txtDataWy.Text), NumerDokumentu);

            SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego();
        }

        /// <summary>
        /// Builds the next number for the correction type from the issue date and fills both the
        /// full number and the sequence number. A nowyNr of 0 asks for the next free number.
        /// </summary>
        private void NowyNumerDokumemtu(DateTime dataWystawienia, int nowyNr = 0)
        {
            //tworzenie nowego numeru na podstawie daty wystawienia
            ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerDokumentu numeracja = new ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerDokumentu(Typ_korekty, dataWystawienia);
            numeracja.NowyNumerDokumentu(nowyNr);

            // The full number goes to txtNrDok and the sequence to txtNr. mNumeracja is not
            // changed here.
            txtNrDok.Text = numeracja.NumerDokumentu;
            txtNr.Text = numeracja.NumerBierzacy;
        }
        /// <summary>
        /// Checks whether the full number is already taken. If it is, the user is warned and the
        /// next number after the entered one is assigned.
        /// </summary>
        private void SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego()
        {
            int NumerDokumentu = NumerZPolaTeksowego();

            cDok baza = new cDok();
            // A non-zero id means another document already uses this full number.
            if (baza.CzyJestIdPoNumerze(txtNrDok.Text) != 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokument o numerze " + txtNrDok.Text + " już istnieje. Podaj inny numer.");
                // The number the user typed is the starting point for the next one.
                KolejnyNumerDokumentu(NumerDokumentu);
            }
        }

        /// <summary>
        /// Asks the numbering helper for the number after numerDokumentu, within Typ_korekty and
        /// the issue date, and shows it in both number fields.
        /// </summary>
        private void KolejnyNumerDokumentu(int numerDokumentu)
        {
            ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerDokumentu numeracja = new ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerDokumentu(Typ_korekty, Convert.ToDateTime(txtDataWy.Text));
            numeracja.KolejnyNumer(numerDokumentu);

            txtNrDok.Text = numeracja.NumerDokumentu;
            txtNr.Text = numeracja.NumerBierzacy;
            // Only this path updates mNumeracja, which Zapisz stores as the number.
            mNumeracja = numeracja.NumerBierzacy;
        }

        /// <summary>
        /// Returns 0 when the field is empty or not an integer.
        /// </summary>
        private int NumerZPolaTeksowego()
        {
            int nr = 0;
            try
            {
                nr = Convert.ToInt32(txtNr.Text);

            }
            catch { }
            return nr;
        }

        //procedures
        protected override void txtDataWy_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the issue date. An unreadable date becomes today, a new
            // correction is renumbered for that date, and the due date is recomputed from the
            // payment method.
            DateTime data_wystawienia;
            data_wystawienia = new DateTime();
            try
            {
                data_wystawienia = Convert.ToDateTime(txtDataWy.Text);
            }

            catch
            {
                // An unreadable issue date is replaced with today's date.
                txtDataWy.Text = DateTime.Now.Date.ToShortDateString();
                // The replacement is today's short date string, which is produced in the current
                // culture and so parses again.
                data_wystawienia = Convert.ToDateTime(txtDataWy.Text);
            }

            // Only a new correction or a correction of a correction gets a new number when the
            // date changes. An existing correction keeps its number.
            if ((idKorekta == 0 || mK_K == true))
                NowyNumerDokumemtu(data_wystawienia);
            try
            {
                // The due date is the issue date plus the day count of the payment method in the
                // dictionary. Any failure leaves the due date unchanged.
                Slownik.CzyJestPoId(Convert.ToInt32(cbPlatnosc.SelectedValue));
                // Example: a 14-day payment method puts the due date 14 days after the issue date.
                // A day count of 0 makes the two dates equal.
                DateTime newData = data_wystawienia.AddDays(Convert.ToInt32(Slownik.wartosc));
                txtTermin.Text = newData.ToShortDateString();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads document m_Id into the form: header fields, correction type, currency and JPK
        /// state, and every saved line as a grid row. It then sets the baseline totals and runs
        /// Przelicz. The order matters: the rate must be in txtKurs before the lines are summed,
        /// and Przelicz must run before CzyDanePrzepisane is set.
        /// </summary>
        protected override void WpiszDokument()
        {
            StylTabeli();
            //czyść wszystkie pola/komórki
            NoweDane();
            string skrot = "";
            decimal brutto = 0M;
            decimal vat = 0M;
            decimal netto = 0M;
            cDok zobacz = new cDok();
            // zobacz holds the loaded document. Its values fill the form and decide the mode.
            zobacz.CzyJestDokumentPoId(m_Id);
            txtNrDok.Text = zobacz.nazwa;

            txtNr.Text = zobacz.Nr.ToString();
            // mNumeracja starts as the loaded document's sequence, which Zapisz stores when an
            // existing correction is updated.
            mNumeracja = zobacz.Nr.ToString();
            // While the form is open, Typ holds the loaded document's type. ZapiszKlik swaps in
            // Typ_korekty only when saving.
            Typ = zobacz.typ;

            // For a correction of a correction, idKorekta stays 0, so the loaded document is
            // treated as the source.
            if (mK_K == false)
                idKorekta = zobacz.skorygowany;

            cTypDok typ = new cTypDok(zobacz.typ);
            skrot = typ.Skrot;
            // OSS documents keep their VAT in the currency.
            if (typ.Skrot == "FVWOSS" || typ.Skrot == "KFVWOSS")
            {
                mCzyVATwWalucie = true;
            }
            // Maps each source type to its correction type. Types not listed leave Typ_korekty at
            // 0, and txtNr_Leave then does not renumber. An existing correction, or a correction
            // of a correction, keeps its own type.
            if (idKorekta == 0)
            {
                if (mK_K == false)
                {
                    // Each source abbreviation is resolved to an id and compared with Typ.
                    // Example: a document of type FV sets Typ_korekty to the id of KFV and skrot
                    // to "KFV", which names the window below.
                    typ = new cTypDok("FV");
                    if (Typ == typ.id)
                    {
                        typ = new cTypDok("KFV");
                        Typ_korekty = typ.id;
                        skrot = typ.Skrot;
                    }

                    typ = new cTypDok("FM");
                    if (Typ == typ.id)
                    {
                        typ = new cTypDok("KFM");
                        Typ_korekty = typ.id;
                        skrot = typ.Skrot;
                    }

                    typ = new cTypDok("WDT");
                    if (Typ == typ.id)
                    {
                        typ = new cTypDok("KWDT");
                        Typ_korekty = typ.id;
                        skrot = typ.Skrot;
                    }

                    typ = new cTypDok("FZ");
                    if (Typ == typ.id)
                    {
                        typ = new cTypDok("KFZ");
                        Typ_korekty = typ.id;
                        skrot = typ.Skrot;
                    }

                    typ = new cTypDok("FVW");
                    if (Typ == typ.id)
                    {
                        typ = new cTypDok("KFVW");
                        Typ_korekty = typ.id;
                        skrot = typ.Skrot;
                    }
                    typ = new cTypDok("FVWOSS");
                    if (Typ == typ.id)
                    {
                        typ = new cTypDok("KFVWOSS");
                        Typ_korekty = typ.id;
                        skrot = typ.Skrot;
                    }
                    typ = new cTypDok("RAW");
                    if (Typ == typ.id)
                    {
                        typ = new cTypDok("KRAW");
                        Typ_korekty = typ.id;
                        skrot = typ.Skrot;
                    }

                    typ = new cTypDok("RUP");
                    if (Typ == typ.id)
                    {
                        typ = new cTypDok("KRU");
                        Typ_korekty = typ.id;
                        skrot = typ.Skrot;
                    }

                    typ = new cTypDok("RAC");
                    if (Typ == typ.id)
                    {
                        typ = new cTypDok("KRA");
                        Typ_korekty = typ.id;
                        skrot = typ.Skrot;
                    }

                    typ = new cTypDok("PAR");
                    if (Typ == typ.id)
                    {
                        typ = new cTypDok("KPA");
                        Typ_korekty = typ.id;
                        skrot = typ.Skrot;
                    }
                }
                else
                {
                    // A correction of a correction is saved under the loaded correction's own
                    // type, for example KFV again.
                    Typ_korekty = Typ;
                }
            }
            else
            {
                Typ_korekty = Typ;
            }

            if (idKorekta == 0)
            {
                // skrot is the correction's abbreviation when the type was mapped, and otherwise
                // the loaded type's own abbreviation.
                NadajOpisOkna(skrot);

                // A new correction is numbered and given a due date as of today.
                NowyNumerDokumemtu(Convert.ToDateTime(DateTime.Now.Date.ToShortDateString()));

                // The payment method's day count from the dictionary gives the due date, counted
                // from today.
                Slownik.CzyJestPoId(Convert.ToInt32(cbPlatnosc.SelectedValue));
                DateTime newData = Convert.ToDateTime(DateTime.Now.Date.ToShortDateString());
                newData = newData.AddDays(Convert.ToInt32(Slownik.wartosc));
                txtTermin.Text = newData.ToShortDateString();
                // Only a new correction may have its number typed in. An existing correction keeps
                // its number fixed.
                txtNr.Enabled = true;
            }
            else
            {
                txtNr.Enabled = false;
            }

            typ = new cTypDok(Typ);
            // Visibility here depends on the loaded type, so a KFV document shows the
            // split-payment box just as an FV does.
            if (typ.Skrot == "FV" || typ.Skrot == "KFV" || typ.Skrot == "FVW" || typ.Skrot == "KFVW" || typ.Skrot == "ZAL" || typ.Skrot == "KZAL" || typ.Skrot == "FZ" || typ.Skrot == "KFZ")
            {
                cbPodzielonaPlat.Visible = true;
            }
            else
            {
                cbPodzielonaPlat.Visible = false;
            }

            // FZ and KFZ also show the import box. Its state is read from the JPK marking further
            // down.
            if (typ.Skrot == "FZ" || typ.Skrot == "KFZ")
            {
                cbPodzielonaPlat.Visible = true;
                cbIMP.Visible = true;
            }
            else
            {
                cbIMP.Visible = false;
            }

            // mCzyWalutowy is set to true only further down, for currency types, so these amounts
            // use whatever value it held on entry.
            if (mCzyWalutowy == false)
            {
                txtBrutto.Text = zobacz.brutto.ToString();
            }
            else
            {
                txtBrutto.Text = zobacz.bruttoWaluta.ToString();
            }

            // The contractor and recipient details are copied into the base fields that the save
            // methods write back.
            idK = zobacz.idKontrahent;
            txtKod.Text = zobacz.indeksKontrahent;
            _kodPocztowy = zobacz.kodPocztowy;
            _miejscowosc = zobacz.miasto;
            _kraj = zobacz.kraj;
            _kraj_id = zobacz.kraj_id;
            mFirmaMiejscowosc = zobacz.miejsce;
            _odbiorca = zobacz.odbiorca;
            _odbiorca2 = zobacz.odbiorca2;
            _ulicaOdbiorca = zobacz.ulicaOdbiorca;
            _nrDomuOdbiorca = zobacz.nrDomuOdbiorca;
            _nrLokaluOdbiorca = zobacz.nrLokaluOdbiorca;
            _kodPocztowyOdbiorca = zobacz.kodPocztowyOdbiorca;
            _miejscowoscOdbiorca = zobacz.miejscowoscOdbiorca;
            _krajOdbiorca = zobacz.krajOdbiorca;
            _krajOdbiorcaId = zobacz.krajIdOdbiorca;
            mFirmaMiejscowosc = zobacz.miejsce;
            txtNazwa.Text = zobacz.nazwaKontrahent;
            if (mCzyWalutowy == false)
            {
                txtNetto.Text = zobacz.netto.ToString();
            }
            else
            {
                txtNetto.Text = zobacz.nettoWaluta.ToString();
            }

            txtNip.Text = zobacz.nip;
            _nipPrefixUE = zobacz.nipPrefixUE;
            _pesel = zobacz.pesel;
            _regon = zobacz.Regon;
            _krs = zobacz.krs;
            txtOpis.Text = zobacz.opis;
            txtOsoba.Text = zobacz.osoba;
            cbxMc.Checked = Convert.ToBoolean(zobacz.miesieczna);
            // When an existing correction is being edited, its dates, payment and reason are
            // shown. Otherwise dates are set to today, the reason is cleared and the document is
            // not paid.
            if (zobacz.skorygowany != 0 && mK_K == false)
            {
                cbPlatnosc.Text = zobacz.platnosc;
                try
                {
                    txtDataSp.Text = zobacz.sprz.ToShortDateString();
                    txtTermin.Text = zobacz.termin.ToShortDateString();
                    txtDataWy.Text = zobacz.wyst.ToShortDateString();

                    if (typ.rodzaj == 1)
                    {
                        txtWplyw.Text = zobacz.dataOtrzymania.ToShortDateString();
                    }
                }
                catch
                {
                }
                cbZaplacone.Checked = zobacz.zaplacony;
                txtZmiana.Text = zobacz.przyczyna;
            }
            else
            {
                // A new correction starts with sale, issue and due dates of today. This replaces
                // the due date computed from the payment method a few steps earlier.
                txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
                txtDataWy.Text = DateTime.Now.Date.ToShortDateString();
                txtTermin.Text = DateTime.Now.Date.ToShortDateString();
                if (typ.rodzaj == 1)
                {
                    txtWplyw.Text = DateTime.Now.Date.ToShortDateString();
                }

                cbPlatnosc.Text = zobacz.platnosc;
                cbZaplacone.Checked = false;
                txtZmiana.Text = "";
            }

            // The net/gross mode of the source is fixed for the correction, so the control is
            // disabled below.
            _nettoczybrutto.SelectedIndex = zobacz.nettoCzyBrutto;
            // Gross mode hides the net sale price column and net mode hides the gross one. Prices
            // and both value columns stay visible.
            if (_nettoczybrutto.SelectedIndex == 1)
            {
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colCenaB"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = false;
                Grid.Columns["colSprzedazB"].Visible = true;
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colWartoscB"].Visible = true;
            }
            else
            {
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colCenaB"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = true;
                Grid.Columns["colSprzedazB"].Visible = false;
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colWartoscB"].Visible = true;
            }

            _nettoczybrutto.Enabled = false;

            Typ = zobacz.typ;
            typ = new cTypDok(Typ);
            // Types with rodzaj 1 show the supplier document number and hide the rate controls.
            // Currency types show the rate controls again below.
            if (typ.rodzaj == 1)
            {
                txtDokDostawcy.Text = zobacz.nrDokDostawcy;
                lblkurs.Visible = false;
                txtKurs.Visible = false;
                lblZDnia.Visible = false;
                txtZdnia.Visible = false;

                if (Typ == JakiTyp("FZ"))
                {
                    cbPlatnosc.Anchor = (AnchorStyles.Top | AnchorStyles.Left);

                    mDanePodstawowe.CalculateScaleFactor(this);
                }
            }

            // The rate defaults to 1. It is overwritten only for currency types, and this value is
            // what Przelicz compares against to detect a rate change.
            moldKurs = 1;
            txtKurs.Text = "1";
            // The document's note is carried over to the correction.
            mNotatka = zobacz.notatka;

            cbPodzielonaPlat.Checked = zobacz.podzielonaPlatnosc;
            // The split-payment flag must be in the JPK array before reading and writing the
            // marking, or the stored marking would lose it.
            if (cbPodzielonaPlat.Checked == true)
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "1";
            }
            else
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "0";
            }

            mOznaczenie_jpk_vat = zobacz.oznaczenieJpkVAT;

            Oznaczenie_jpk_vat_odczyt();
            Oznaczenie_jpk_vat_zapis();

            if (typ.Skrot == "FZ" || typ.Skrot == "KFZ")
            {
                // The import box mirrors the IMP flag of the loaded marking.
                if (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_IMP] == "1")
                {
                    cbIMP.Checked = true;
                }
                else
                {
                    cbIMP.Checked = false;
                }
            }

            // Currency types take the currency, rate, rate date and moldKurs from the document and
            // switch mCzyWalutowy on. Example: a stored rate of 4.3 is shown as 4.3000.
            if (typ.Skrot == "WDT" || typ.Skrot == "KWDT" || typ.Skrot == "FVW" || typ.Skrot == "KFVW" || typ.Skrot == "FVWOSS" || typ.Skrot == "KFVWOSS" || typ.Skrot == "KRAW" || typ.Skrot == "RAW")
            {
                cbWaluta.Text = zobacz.waluta;
                txtKurs.Text = zobacz.kurs.ToString("#,####0.0000");
                moldKurs = zobacz.kurs;
                txtZdnia.Text = zobacz.zDnia.ToShortDateString();
                mCzyWalutowy = true;

                lblkurs.Visible = true;
                txtKurs.Visible = true;
                lblZDnia.Visible = true;
                txtZdnia.Visible = true;
            }

            // korekty marży
            if (mCzyMarza == true)
            {
                try
                {
                    // The stored margin kind is 1-based, while the combo index is 0-based (the
                    // save paths add 1). An invalid value is ignored.
                    cbMarza.SelectedIndex = zobacz.marza - 1;
                    Oznacznie_jpk_marza();
                }
                catch
                {
                }
                lblMarza.Visible = false;
                cbMarza.Visible = false;
            }

            cbBezKursu.Visible = false;

            _ulica = zobacz.ulica;
            _nrDomu = zobacz.nrDomu;
            _nrLokalu = zobacz.nrLokalu;
            // The header VAT is shown first, and Przelicz below replaces it.
            txtVat.Text = zobacz.vat.ToString();
            cFirma rs = new cFirma();
            cbWystawiajacy.Text = zobacz.wystawil;
            chbBezTerminu.Checked = Convert.ToBoolean(zobacz.bezTerminu);
            cbBezKursu.Checked = Convert.ToBoolean(zobacz.bezKursu);
            cbPodzielonaPlat.Checked = zobacz.podzielonaPlatnosc;
            // From here on idKorekta holds the loaded document's skorygowany, whatever mK_K is.
            // Later checks test mK_K alongside it, and ZapiszKlik clears it again for a correction
            // of a correction.
            idKorekta = zobacz.skorygowany;
            // The amount paid is carried over only when editing an existing correction. For
            // currency documents it is converted back into the currency at the stored rate. A new
            // correction starts at 0.
            if (idKorekta != 0 && mK_K == false)
            {
                if (mCzyWalutowy == true)
                {
                    // Example: 430.00 PLN paid at a rate of 4.30 is shown as 100.00.
                    txtZaplacono.Text = (zobacz.zaplacono / zobacz.kurs).ToString("0.00");
                }
                else
                {
                    txtZaplacono.Text = zobacz.zaplacono.ToString();
                }
            }
            else
            {
                txtZaplacono.Text = "0";
            }

            BankiDoFormy();
            // The banks stored on the document are ticked after the bank list has been filled.
            cRozszerzenia.ZaznaczWybraneBanki(ccBanki, zobacz.bank, false);
            // Only a final invoice keeps the order link, which enables the order pass in Przelicz.
            if (zobacz.czyKoncowa == 1)
            {
                IdZamowienie = zobacz.idZam;
            }

            // Lines of the loaded document in cursor order. Each one becomes one grid row.
            cPozycja pozycje = new cPozycja() { nrDok = m_Id };

            pozycje.CzyJest();
            int licznik = 0;
            licznik = 1;
            DataRow row;
            // The line cursor is read until czyPoczatek turns true, one grid row per saved line.
            while (pozycje.czyPoczatek() == false)
            {
                row = ds_dane.NewRow();
                // Temporary 1-based numbers. Przelicz renumbers them so that only corrected rows
                // keep a number.
                row["lp"] = licznik;
                row["id"] = pozycje.idTow;
                row["v"] = pozycje.vatStawkaWartosc;
                row["nazwa"] = pozycje.nazwa;
                row["kod"] = pozycje.indeks;
                row["ilosc"] = myMath.UsuwanieZerZKonca(pozycje.ilosc);
                row["ean"] = pozycje.ean;
                row["kosztowy"] = pozycje.kosztowy;
                row["polowavat"] = pozycje.polowaVat;
                // Each line looks up its product to copy the split-payment flag, so there is one
                // lookup per line.
                Towary.cTowary towary = new Towary.cTowary();
                towary.CzyJestPoId(pozycje.idTow);

                row["podzielnaplatnosc"] = towary.podzielnaPlatnosc;

                if (_nettoczybrutto.SelectedIndex == 0)
                {
                    if (mCzyWalutowy == false)
                    {
                        row["cena"] = pozycje.cena.ToString(mDanePodstawowe.Mask);
                        row["cenab"] = pozycje.cenaBrutto.ToString(mDanePodstawowe.Mask);
                    }
                    else
                    {
                        row["cena"] = pozycje.cena_waluta.ToString(mDanePodstawowe.Mask);
                        row["cenab"] = pozycje.cenaBrutto_waluta.ToString(mDanePodstawowe.Mask);
                    }
                    row["jm"] = pozycje.jm;
                    row["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(pozycje.rabat, 4)).ToString();
                    row["vat"] = pozycje.vatStawka;
                    // Sale price = price × (1 − discount / 100). Example: 200.00 with a 15 %
                    // discount gives 170.00.
                    if (pozycje.rabat != 0)
                    {
                        if (mCzyWalutowy == false)
                        {
                            row["sprz"] = (pozycje.cena * (1M - pozycje.rabat / 100M)).ToString(mDanePodstawowe.Mask);
                            row["sprzb"] = (pozycje.cenaBrutto * (1M - pozycje.rabat / 100M)).ToString(mDanePodstawowe.Mask);
                        }
                        else
                        {
                            row["sprz"] = (pozycje.cena_waluta * (1M - pozycje.rabat / 100M)).ToString(mDanePodstawowe.Mask);
                            row["sprzb"] = (pozycje.cenaBrutto_waluta * (1M - pozycje.rabat / 100M)).ToString(mDanePodstawowe.Mask);
                        }
                    }
                    else
                    {
                        if (mCzyWalutowy == false)
                        {
                            row["sprz"] = (pozycje.cena).ToString(mDanePodstawowe.Mask);
                            row["sprzb"] = (pozycje.cenaBrutto).ToString(mDanePodstawowe.Mask);
                        }
                        else
                        {
                            row["sprz"] = (pozycje.cena_waluta).ToString(mDanePodstawowe.Mask);
                            row["sprzb"] = (pozycje.cenaBrutto_waluta).ToString(mDanePodstawowe.Mask);
                        }
                    }

                    if (mCzyWalutowy == false)
                    {
                        row["cena"] = pozycje.cena.ToString(mDanePodstawowe.Mask);
                        row["cenab"] = pozycje.cenaBrutto.ToString(mDanePodstawowe.Mask);
                    }
                    else
                    {
                        row["cena"] = pozycje.cena_waluta.ToString(mDanePodstawowe.Mask);
                        row["cenab"] = pozycje.cenaBrutto_waluta.ToString(mDanePodstawowe.Mask);
                    }
                }
                else
                {
                    // Gross mode loads the same prices and sale prices, and also the stored net
                    // and gross values of the line.
                    if (mCzyWalutowy == false)
                    {
                        row["cena"] = pozycje.cena.ToString(mDanePodstawowe.Mask);
                        row["cenab"] = pozycje.cenaBrutto.ToString(mDanePodstawowe.Mask);
                    }
                    else
                    {
                        row["cena"] = pozycje.cena_waluta.ToString(mDanePodstawowe.Mask);
                        row["cenab"] = pozycje.cenaBrutto_waluta.ToString(mDanePodstawowe.Mask);
                    }
                    row["jm"] = pozycje.jm;
                    row["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(pozycje.rabat, 4)).ToString();
                    row["vat"] = pozycje.vatStawka;
                    row["gtu"] = pozycje.gtu;
                    if (pozycje.rabat != 0)
                    {
                        if (mCzyWalutowy == false)
                        {
                            row["sprzb"] = (pozycje.cenaBrutto * (1M - pozycje.rabat / 100M)).ToString(mDanePodstawowe.Mask);
                            row["sprz"] = (pozycje.cena * (1M - pozycje.rabat / 100M)).ToString(mDanePodstawowe.Mask);
                        }
                        else
                        {
                            row["sprz"] = (pozycje.cena_waluta * (1M - pozycje.rabat / 100M)).ToString(mDanePodstawowe.Mask);
                            row["sprzb"] = (pozycje.cenaBrutto_waluta * (1M - pozycje.rabat / 100M)).ToString(mDanePodstawowe.Mask);
                        }
                    }
                    else
                    {
                        if (mCzyWalutowy == false)
                        {
                            row["sprzb"] = (pozycje.cenaBrutto).ToString(mDanePodstawowe.Mask);
                            row["sprz"] = (pozycje.cena).ToString(mDanePodstawowe.Mask);
                        }
                        else
                        {
                            row["sprzb"] = (pozycje.cenaBrutto_waluta).ToString(mDanePodstawowe.Mask);
                            row["sprz"] = (pozycje.cena_waluta).ToString(mDanePodstawowe.Mask);
                        }
                    }

                    // Row values are loaded only in gross mode. In net mode they are filled by
                    // Przelicz.
                    if (mCzyWalutowy == false)
                    {
                        row["wartosc"] = pozycje.netto.ToString(mDanePodstawowe.Mask);
                        row["wartoscb"] = pozycje.brutto.ToString(mDanePodstawowe.Mask);
                    }
                    else
                    {
                        row["wartosc"] = pozycje.netto_waluta.ToString(mDanePodstawowe.Mask);
                        row["wartoscb"] = pozycje.brutto_waluta.ToString(mDanePodstawowe.Mask);
                    }
                }

                // Totals of the loaded lines, rounded per line. For currency documents with VAT in
                // PLN, the VAT is recomputed at the current rate.
                if (mCzyWalutowy == false)
                {
                    brutto = brutto + Convert.ToDecimal(pozycje.brutto.ToString("0.00"));
                    netto = netto + Convert.ToDecimal(pozycje.netto.ToString("0.00"));
                    // Example: a gross of 36.90 and a net of 30.00 give VAT of 6.90. Each amount
                    // is rounded before it is added.
                    vat = vat + Convert.ToDecimal((pozycje.brutto - pozycje.netto).ToString("0.00"));
                }
                else
                {
                    brutto = brutto + Convert.ToDecimal(pozycje.brutto_waluta.ToString("0.00"));
                    netto = netto + Convert.ToDecimal(pozycje.netto_waluta.ToString("0.00"));
                    if (mCzyVATwWalucie == false)
                    {
                        // txtKurs already holds the document's rate here, because currency types
                        // set it above. Example: 100.00 EUR × 4.30 × 0.23 = 98.90.
                        vat = vat + Convert.ToDecimal((pozycje.netto_waluta * Convert.ToDecimal(txtKurs.Text) * pozycje.vatStawkaWartosc).ToString("0.00"));
                    }
                    else
                    {
                        vat = vat + Convert.ToDecimal((pozycje.netto_waluta * pozycje.vatStawkaWartosc).ToString("0.00"));
                    }
                }

                row["pkwiu"] = pozycje.pkwiu;
                row["gtu"] = pozycje.gtu;
                // When editing a correction, its stored links are kept. For a new correction, each
                // line points to the original line id, and its quantity becomes the old quantity.
                if (zobacz.skorygowany != 0 && mK_K == false)
                {
                    row["korekta"] = pozycje.korekta;
                    row["ilosc_old"] = pozycje.ilosc_old;
                }
                else
                {
                    // Example: an original line with id 57 and quantity 3 gets korekta 57 and
                    // ilosc_old 3, so Przelicz treats it as a corrected row and numbers it.
                    row["korekta"] = pozycje.id;
                    row["ilosc_old"] = pozycje.ilosc;
                }

                if (mCzyMarza == true)
                {
                    row["cenab_zakup"] = pozycje.cenaBrutto_zakup.ToString(mDanePodstawowe.Mask);
                    row["brutto_zakup"] = pozycje.brutto_zakup.ToString(mDanePodstawowe.Mask);
                }
                else
                {
                    row["cenab_zakup"] = 0;
                    row["brutto_zakup"] = 0;
                }

                ds_dane.Rows.Add(row);
                pozycje.nastepnyRekord();
                licznik++;
            }

            // Editing, dates and payment are enabled, and the add button is hidden.
            btUsun.Enabled = true;
            btZmien.Enabled = true;
            txtDataSp.Enabled = true;
            txtDataWy.Enabled = true;
            txtTermin.Enabled = true;
            cbPlatnosc.Enabled = true;
            btDodaj.Visible = false;
            // Values of the loaded document that the correction is measured against.
            if (mCzyWalutowy == false)
            {
                // The loaded document's own totals are the default baseline.
                korNetto = zobacz.netto;
                korBrutto = zobacz.brutto;
                korVat = zobacz.vat;
            }
            else
            {
                korNetto = zobacz.nettoWaluta;
                korBrutto = zobacz.bruttoWaluta;
                // With VAT kept in the currency, the baseline VAT is the currency VAT.
                if (mCzyVATwWalucie == false)
                {
                    korVat = zobacz.vat;
                }
                else
                {
                    korVat = zobacz.vatWaluta;
                }
            }

            if (mK_K == false)
            {
                // When the loaded document is itself a correction, the totals of the whole chain
                // replace that baseline.
                if (zobacz.skorygowany > 0)
                {
                    //sumowanie wcześniejszych korekt w łańcuchu dokumentów
                    brutto = 0M;
                    netto = 0M;
                    vat = 0M;
                    if (zobacz.skorygowany > 0)
                    {
                        // moldKurs is passed by reference, so walking the chain also replaces the
                        // rate read above.
                        SumujKorekty(zobacz.skorygowany, ref netto, ref brutto, ref vat, ref moldKurs);
                    }

                    korNetto = netto;
                    korBrutto = brutto;
                    korVat = vat;
                }
            }
            else
            {
                // A correction of a correction is measured against the sums of its own lines as
                // loaded above, rounded per line. Example: lines of 30.00/36.90 and 20.00/24.60
                // give a baseline of 50.00 net, 11.50 VAT and 61.50 gross.
                korNetto = netto;
                korBrutto = brutto;
                korVat = vat;
            }

            // Recalculation must run before CzyDanePrzepisane is set, so leaving the number field
            // during loading does not renumber.
            Przelicz();
            CzyDanePrzepisane = true;
            txtDataSp.Focus();
            // The product id column stays hidden.
            Grid.Columns["colId"].Visible = false;
        }
        /// <summary>
        /// Adds a product line through the dialog that matches the document kind. The ids already
        /// on the grid are passed to the dialog as IdTowarow. An accepted product becomes a new row
        /// with no original line, or, with auto-summing, raises the quantity of a matching row.
        /// Przelicz runs after each addition.
        /// </summary>
        protected override void DodajC()
        {
            int[] tab;
            tab = new int[Grid.Rows.Count];
            //utwórz tablicę z id pozycji już dodanych, i odpal okno dodawania
            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                // Convert.ToInt32 throws on an empty id cell, so every row must carry a product
                // id.
                tab[i] = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
            }

            if (mCzyMarza == true)
            {
                fDodajTowar_marza frm = new fDodajTowar_marza();
                // When the supplier document label is hidden, the contractor's default discount is
                // passed and Zakupy is false. When it is visible, Zakupy is true and no default
                // discount is passed.
                if (lDokDostawcy.Visible == false)
                {
                    frm.DomyslnyRabat = _rabat;
                    frm.Zakupy = false;
                }
                else
                {
                    frm.Zakupy = true;
                }

                frm.IdTowarow = tab;
                frm.czyBrutto = _nettoczybrutto.SelectedIndex == 0 ? false : true;
                frm.idK = idK;
                frm.ShowDialog(this);
                frm.Focus();
                if (frm.Zapisane == true)
                {
                    int iloscRzedow = 0;

                    // With auto-summing, a product with the same code, price and discount only
                    // increases the quantity of the existing row. iloscRzedow is the 1-based index
                    // of that row, and 0 means none was found.
                    if (mDanePodstawowe.AutoSumujTowar == true)
                    {
                        for (int i = 0; i < Grid.Rows.Count; i++)
                        {
                            if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == frm.Kod)
                            {
                                if (Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == frm.Cena)
                                {
                                    if (Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == frm.Rabat)
                                    {
                                        iloscRzedow = i + 1;
                                        break;
                                    }
                                }
                            }

                        }
                    }

                    // A new row is added when auto-summing is off or found no match. Otherwise
                    // only the quantity of the matched row changes.
                    if (mDanePodstawowe.AutoSumujTowar == false || iloscRzedow == 0)
                    {
                        DataRow row;
                        row = null;
                        row = ds_dane.NewRow();
                        row["id"] = frm.mId;
                        // The type is read from Typ, which is the loaded document's type.
                        cTypDok t = new cTypDok(Typ);

                        // For these flat-rate and not-taxed types, rows get rate 0 and VAT text
                        // "NP", whatever was picked.
                        if (t.Skrot == "RAC" || t.Skrot == "PRR" || t.Skrot == "RAW" || t.Skrot == "KRAW")
                        {
                            row["v"] = 0;
                        }
                        else
                        {
                            row["v"] = frm.V;
                        }

                        row["nazwa"] = frm.Nazwa;
                        row["kod"] = frm.Kod;
                        row["ilosc"] = myMath.UsuwanieZerZKonca(frm.Ilosc);
                        // Margin lines are added without split payment.
                        row["podzielnaplatnosc"] = false;
                        row["cena"] = frm.Cena;
                        row["cenab"] = frm.Cenab;
                        row["jm"] = frm.JM;
                        row["ean"] = frm.EAN;
                        row["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(frm.Rabat, 4)).ToString();
                        if (t.Skrot == "RAC" || t.Skrot == "PRR" || t.Skrot == "RAW" || t.Skrot == "KRAW")
                        {
                            row["vat"] = "NP";
                        }
                        else
                        {
                            row["vat"] = frm.Vat;
                        }

                        row["sprz"] = frm.Sprzedaz.ToString(mDanePodstawowe.Mask);
                        row["sprzb"] = frm.Sprzedazb.ToString(mDanePodstawowe.Mask);
                        row["wartosc"] = frm.Wartosc.ToString(mDanePodstawowe.Mask);
                        row["wartoscb"] = frm.Wartoscb.ToString(mDanePodstawowe.Mask);
                        //marża
                        if (mCzyMarza == true)
                        {
                            row["cenab_zakup"] = frm.Cenab_zakup.ToString(mDanePodstawowe.Mask);
                            // Margin purchase values feed the purchase totals in Przelicz.
                            row["brutto_zakup"] = frm.Brutto_zakup.ToString(mDanePodstawowe.Mask);
                        }

                        row["pkwiu"] = frm.Pkwiu;
                        row["gtu"] = frm.Gtu;
                        // Added lines have no original line: korekta 0 and old quantity 0, so they
                        // get no running number.
                        row["korekta"] = 0;
                        row["ilosc_old"] = 0;
                        ds_dane.Rows.Add(row);
                    }
                    else
                    {
                        // Example: the matched row holds 2 and the dialog returns 3, so the row
                        // shows 5. The other cells of that row are not updated, and Przelicz
                        // recomputes its value from the new quantity.
                        Grid.Rows[iloscRzedow - 1].Cells["colIlosc"].Value = frm.Ilosc + Convert.ToDecimal(Grid.Rows[iloscRzedow - 1].Cells["colIlosc"].Value);
                    }

                    Przelicz();

                    btUsun.Enabled = true;
                    btZmien.Enabled = true;

                    // With the setting on, the picker reopens after each added line. The recursion
                    // ends when the user cancels.
                    if (mDanePodstawowe.AutoOtworzDadajTowar == true)
                    {
                        DodajC();
                    }
                }
            }
            else if (mCzyWalutowy == false)
            {
                fDodajTowar frm = new fDodajTowar();
                if (lDokDostawcy.Visible == false)
                {
                    frm.DomyslnyRabat = _rabat;
                }

                cTypDok t = new cTypDok(Typ);
                // FZ and KFZ open the dialog in purchase mode.
                if(t.Skrot =="KFZ" || t.Skrot =="FZ")
                {
                    frm.czyZakup = true;
                }
                else
                {
                    frm.czyZakup = false;
                }
                frm.typDok = t.Skrot;
                frm.IdTowarow = tab;
                frm.idK = idK;
                frm.czyBrutto = _nettoczybrutto.SelectedIndex == 0 ? false : true;
                frm.Focus();
                frm.ShowDialog(this);
                if (frm.Zapisane == true)
                {
                    int iloscRzedow = 0;

                    if (mDanePodstawowe.AutoSumujTowar == true)
                    {
                        for (int i = 0; i < Grid.Rows.Count; i++)
                        {
                            if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == frm.Kod)
                            {
                                if (Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == frm.Cena)
                                {
                                    if (Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == frm.Rabat)
                                    {
                                        iloscRzedow = i + 1;
                                        break;
                                    }
                                }

                            }

                        }
                    }

                    if (mDanePodstawowe.AutoSumujTowar == false || iloscRzedow == 0)
                    {
                        DataRow row;
                        row = null;
                        row = ds_dane.NewRow();
                        row["id"] = frm.mId;
                        if (t.Skrot == "RAC" || t.Skrot == "PRR" || t.Skrot == "RAW" || t.Skrot == "KRAW")
                        {
                            row["v"] = 0;
                        }
                        else
                        {
                            row["v"] = frm.V;
                        }

                        row["nazwa"] = frm.Nazwa;
                        row["kod"] = frm.Kod;
                        row["ilosc"] = myMath.UsuwanieZerZKonca(frm.Ilosc);
                        // The PLN and currency dialogs also supply the split-payment, half-VAT and
                        // cost flags. The save paths write the last two only when PROPLUS is
                        // positive.
                        row["podzielnaplatnosc"] = frm.PodzielnaPlatnosc;
                        row["cena"] = frm.Cena;
                        row["cenab"] = frm.Cenab;
                        row["jm"] = frm.JM;
                        row["ean"] = frm.EAN;
                        row["polowavat"] = frm.Polowavat;
                        row["kosztowy"] = frm.Kosztowy;
                        row["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(frm.Rabat, 4)).ToString();
                        if (t.Skrot == "RAC" || t.Skrot == "PRR" || t.Skrot == "RAW" || t.Skrot == "KRAW")
                        {
                            row["vat"] = "NP";
                        }
                        else
                        {
                            row["vat"] = frm.Vat;
                        }

                        row["sprz"] = frm.Sprzedaz.ToString(mDanePodstawowe.Mask);
                        row["sprzb"] = frm.Sprzedazb.ToString(mDanePodstawowe.Mask);
                        row["wartosc"] = frm.Wartosc.ToString(mDanePodstawowe.Mask);
                        row["wartoscb"] = frm.Wartoscb.ToString(mDanePodstawowe.Mask);
                        row["pkwiu"] = frm.Pkwiu;
                        row["gtu"] = frm.Gtu;
                        row["korekta"] = 0;
                        row["ilosc_old"] = 0;

                        ds_dane.Rows.Add(row);
                    }
                    else
                    {
                        Grid.Rows[iloscRzedow - 1].Cells["colIlosc"].Value = frm.Ilosc + Convert.ToDecimal(Grid.Rows[iloscRzedow - 1].Cells["colIlosc"].Value);
                    }

                    Przelicz();

                    btUsun.Enabled = true;
                    btZmien.Enabled = true;

                    if (mDanePodstawowe.AutoOtworzDadajTowar == true)
                    {
                        DodajC();
                    }
                }
            }
            else
            {
                // Adding to a currency document needs a rate. An empty field only moves focus
                // there.
                if (txtKurs.Text == "")
                {
                    txtKurs.Focus();
                    return;
                }
                // The dialog is created with the rate from txtKurs.
                fDodajTowar_waluta frm = new fDodajTowar_waluta() { Kurs = Convert.ToDecimal(txtKurs.Text) };
                if (lDokDostawcy.Visible == false)
                {
                    frm.DomyslnyRabat = _rabat;
                    frm.Zakupy = false;
                }
                else
                {
                    frm.Zakupy = true;
                }

                frm.IdTowarow = tab;
                frm.czyBrutto = _nettoczybrutto.SelectedIndex == 0 ? false : true;
                frm.idK = idK;
                frm.ShowDialog(this);
                frm.Focus();
                if (frm.Zapisane == true)
                {
                    int iloscRzedow = 0;

                    if (mDanePodstawowe.AutoSumujTowar == true)
                    {
                        for (int i = 0; i < Grid.Rows.Count; i++)
                        {
                            if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == frm.Kod)
                            {
                                if (Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == frm.Cena)
                                {
                                    if (Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == frm.Rabat)
                                    {
                                        iloscRzedow = i + 1;
                                        break;
                                    }
                                }

                            }

                        }
                    }
                    if (mDanePodstawowe.AutoSumujTowar == false || iloscRzedow == 0)
                    {
                        DataRow row;
                        row = null;
                        row = ds_dane.NewRow();
                        row["id"] = frm.mId;
                        cTypDok t = new cTypDok(Typ);
                        if (t.Skrot == "RAC" || t.Skrot == "PRR" || t.Skrot == "RAW" || t.Skrot == "KRAW")
                        {
                            row["v"] = 0;
                        }
                        else
                        {
                            row["v"] = frm.V;
                        }

                        row["nazwa"] = frm.Nazwa;
                        row["kod"] = frm.Kod;
                        row["ilosc"] = myMath.UsuwanieZerZKonca(frm.Ilosc);
                        row["podzielnaplatnosc"] = frm.PodzielnaPlatnosc;
                        row["cena"] = frm.Cena;
                        row["cenab"] = frm.Cenab;
                        row["jm"] = frm.JM;
                        row["ean"] = frm.EAN;
                        row["polowavat"] = frm.Polowavat;
                        row["kosztowy"] = frm.Kosztowy;
                        row["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(frm.Rabat, 4)).ToString();
                        if (t.Skrot == "RAC" || t.Skrot == "PRR" || t.Skrot == "RAW" || t.Skrot == "KRAW")
                        {
                            row["vat"] = "NP";
                        }
                        else
                        {
                            row["vat"] = frm.Vat;
                        }
                        row["sprz"] = frm.Sprzedaz.ToString(mDanePodstawowe.Mask);
                        row["sprzb"] = frm.Sprzedazb.ToString(mDanePodstawowe.Mask);
                        row["wartosc"] = frm.Wartosc.ToString(mDanePodstawowe.Mask);
                        row["wartoscb"] = frm.Wartoscb.ToString(mDanePodstawowe.Mask);
                        row["pkwiu"] = frm.Pkwiu;
                        row["gtu"] = frm.Gtu;
                        row["korekta"] = 0;
                        row["ilosc_old"] = 0;
                        ds_dane.Rows.Add(row);
                    }
                    else
                    {
                        Grid.Rows[iloscRzedow - 1].Cells["colIlosc"].Value = frm.Ilosc + Convert.ToDecimal(Grid.Rows[iloscRzedow - 1].Cells["colIlosc"].Value);
                    }

                    Przelicz();

                    btUsun.Enabled = true;
                    btZmien.Enabled = true;

                    if (mDanePodstawowe.AutoOtworzDadajTowar == true)
                    {
                        DodajC();
                    }

                }
            }
        }


        #region " Dodawanie pozycji "

        protected override void fDokument_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F4:
                    {
                        // F4 edits the current line, but only when there are rows.
                        if (ds_dane.Rows.Count < 1)
                            return;
                        ZmienKlik();
                        break;
                    }

                // F12 goes through ZapiszKlik, so the reason check and the document-count check
                // apply as they do for the save button.
                case Keys.F12:
                    {
                        ZapiszKlik();
                        break;
                    }
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Empty handler attached to Load in InitializeComponent. Removing it also requires
        /// removing that subscription.
        /// </summary>
        private void fKorekta_Load(object sender, EventArgs e)
        {
        }
    }
}
