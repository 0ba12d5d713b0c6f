/*
 * Two borderless settings panels: one edits a document type's numbering and the other imports a
 * print template file. The numbering panel loads a cTypDok record in Ustaw, fills its controls
 * from it, and in btZapisz_Click copies the edited values back onto that same record and saves it
 * under m_id. The template panel copies a chosen .frx file into the program's data folder. Both
 * panels read the licence flags in mDanePodstawowe (PRO, PROPLUS, ZwolnienieZVAT) to decide what
 * is visible or enabled. Both show a confirmation after saving and then call
 * mDanePodstawowe.mParametry.Odswiez.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel
{
    namespace Operacje
    {
        /// <summary>
        /// Numbering settings for one document type. Ustaw must be called before saving, because
        /// btZapisz_Click writes through mTypDok.
        /// </summary>
        class fUstawieniaNumeracja : Form
        {
            /// <summary>
            /// Record created by Ustaw and edited in place by btZapisz_Click before Zapisz is
            /// called. It stays null until the cTypDok constructor in Ustaw returns.
            /// </summary>
            private cTypDok mTypDok;

            /// <summary>
            /// Keeps the int default of 0 until Ustaw reaches its assignment.
            /// </summary>
            private int m_id;

            private System.ComponentModel.IContainer components;
            private Button btZapisz;
            private Label lblDokument;
            internal CheckBox cbMc;
            internal TextBox txtNazwa;
            internal Label Label21;
            internal TextBox txtFormula;
            internal TextBoxIntegerBezMinus txtNumer;
            internal Label Label1;
            internal Label Label3;
            /// <summary>
            /// Holds fixed help lines describing the formula tokens. It is disabled in the
            /// designer, so it only displays text.
            /// </summary>
            internal ListBox ListBox1;
            /// <summary>
            /// Header text, set once at the end of Ustaw from the switch result.
            /// </summary>
            internal Label lblNazwa;
            protected TextBox txtOpis;
            internal Label lblOpis;
            internal CheckBox cbPokazKod;
            internal CheckBox cbPokazEAN;


            public fUstawieniaNumeracja()
            {
                InitializeComponent();

            }


            /// <summary>
            /// Loads document type id into the fields. Visibility of the description and
            /// product-code options depends on rodzaj and typ_Dok, and the header label depends on
            /// Skrot and the licence flags.
            /// </summary>
            public void Ustaw(int id)
            {
                // Stays empty unless a switch branch assigns it, and is then copied to lblNazwa.
                string opis = "";

                // The empty catch swallows any exception, including one from the cTypDok
                // constructor. Controls filled before the failure keep their new values, later
                // ones keep their previous values, and lblNazwa is not updated.
                try
                {
                    // Each call builds a new record object, so calling Ustaw again switches the
                    // form to another document type.
                    mTypDok = new cTypDok(id);
                    txtNazwa.Text = mTypDok.nazwa;

                    txtFormula.Text = mTypDok.format;
                    // nr is shown as plain decimal text, which btZapisz_Click parses back with
                    // int.TryParse.
                    txtNumer.Text = mTypDok.nr.ToString();
                    txtOpis.Text = mTypDok.Opis;

                    // The default description is offered only for rodzaj 0, 6 and 2.
                    if (mTypDok.rodzaj == 0 || mTypDok.rodzaj == 6 || mTypDok.rodzaj == 2)
                    {
                        txtOpis.Visible = true;
                        lblOpis.Visible = true;
                    }
                    else
                    {
                        txtOpis.Visible = false;
                        lblOpis.Visible = false;
                    }


                    // The product-code and EAN options are hidden for typ_Dok 4, 5 and 6.
                    if (mTypDok.typ_Dok != 4 && mTypDok.typ_Dok != 5 && mTypDok.typ_Dok!=6)
                    {
                        cbPokazKod.Visible = true;
                        cbPokazEAN.Visible = true;
                    }
                    else
                    {
                        cbPokazKod.Visible = false;
                        cbPokazEAN.Visible = false;
                    }


                    // m_id is assigned only once loading has reached this point. btZapisz_Click
                    // saves under m_id, not under the id held by mTypDok.
                    m_id = id;

                    // Without PRO the three checkboxes keep their unchecked designer state,
                    // whatever values are stored. A later save then writes what the boxes show.
                    if (mDanePodstawowe.PRO > 0)
                    {
                        // Only the stored value 1 checks a box. Any other value, for example 0 or
                        // 2, leaves it unchecked, and a later save then writes 0.
                        cbMc.Checked = mTypDok.mc == 1 ? true : false;
                        cbPokazKod.Checked = mTypDok.pokazKod == 1 ? true : false;
                        cbPokazEAN.Checked = mTypDok.pokazEAN == 1 ? true : false;
                    }

                    // A null Skrot falls to the default branch, which shows the document's own
                    // name. A known code whose licence condition fails leaves opis empty, so the
                    // label is blank rather than showing the name. NOT, RAC, OFE and OFW are shown
                    // without any condition.
                    switch (mTypDok.Skrot ?? "")
                    {
                        // In each guarded case the inner break runs when the condition holds. The
                        // outer break runs when it fails and leaves opis unchanged. Example: Skrot
                        // "FV" with ZwolnienieZVAT true gives an empty label.
                        case "FV":
                            if (!mDanePodstawowe.ZwolnienieZVAT)
                            {
                                opis = "Faktura";
                                break;
                            }

                            break;
                        case "KFV":
                            if (!mDanePodstawowe.ZwolnienieZVAT)
                            {
                                opis = "Faktura korygująca";
                                break;
                            }

                            break;
                        case "FM":
                            if (!mDanePodstawowe.ZwolnienieZVAT)
                            {
                                opis = "Faktura marża";
                                break;
                            }

                            break;
                        case "KFM":
                            if (!mDanePodstawowe.ZwolnienieZVAT)
                            {
                                opis = "Faktura korygująca marża";
                                break;
                            }

                            break;
                        case "FZ":
                            // The purchase and order cases test PROPLUS > 0, while the OSS cases
                            // test PROPLUS == 1. Example: PROPLUS 2 shows "Dokument zakupu" for FZ
                            // but leaves FVWOSS blank.
                            if (mDanePodstawowe.PROPLUS > 0)
                            {
                                opis = "Dokument zakupu";
                                break;
                            }

                            break;
                        case "KFZ":
                            if (mDanePodstawowe.PROPLUS > 0)
                            {
                                opis = "Korekta dokumentu zakupu";
                                break;
                            }

                            break;
                        case "FPV":
                            if (!mDanePodstawowe.ZwolnienieZVAT)
                            {
                                opis = "Proforma";
                                break;
                            }

                            break;
                        case "PFW":
                            // PRO == 1 is stricter than the PRO > 0 test used for the checkboxes
                            // above. Example: with PRO 2 the stored flags are loaded, but PFW gets
                            // an empty label.
                            if (mDanePodstawowe.PRO == 1)
                            {
                                opis = "Proforma walutowa";
                                break;
                            }

                            break;
                        case "GW":
                            if (mDanePodstawowe.PRO == 1)
                            {
                                opis = "Gwarancja";
                                break;
                            }

                            break;
                        case "KP":
                            if (mDanePodstawowe.PRO == 1)
                            {
                                opis = "Kasa przyjmie";
                                break;
                            }

                            break;
                        case "FVWOSS":
                            if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PROPLUS == 1)
                            {
                                opis = "Faktura walutowa OSS";
                                break;
                            }

                            break;
                        case "KFVWOSS":
                            if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PROPLUS == 1)
                            {
                                opis = "Korekta faktury walutowej OSS";
                                break;
                            }

                            break;
                        case "FVW":
                            if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                            {
                                opis = "Faktura walutowa";
                                break;
                            }

                            break;
                        case "KFVW":
                            if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                            {
                                opis = "Korekta faktury walutowej";
                                break;
                            }

                            break;
                        case "ZAM":
                            if (mDanePodstawowe.PROPLUS > 0)
                            {
                                opis = "Zamówienie";
                                break;
                            }

                            break;
                        case "ZAL":
                            if (mDanePodstawowe.PROPLUS > 0)
                            {
                                opis = "Faktura zaliczkowa";
                                break;
                            }

                            break;
                        case "KZAL":
                            if (mDanePodstawowe.PROPLUS > 0)
                            {
                                opis = "Faktura zaliczkowa korygująca";
                                break;
                            }

                            break;
                        case "WDT":
                            if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO==1)
                            {
                                opis = "Wewnątrzwspólnotowa dostawa towaru";
                                break;
                            }

                            break;
                        case "KWDT":
                            if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                            {
                                opis = "Wewnątrzwspólnotowa korekta dostawy towaru";
                                break;
                            }

                            break;
                        case "NOT":
                            opis = "Nota korygująca";
                            break;
                        case "RUP":
                            if (mDanePodstawowe.PRO == 1)
                            {
                                opis = "Rachunek uproszczony";
                                break;
                            }

                            break;
                        case "KRU":
                            if (mDanePodstawowe.PRO == 1)
                            {
                                opis = "Korekta rachunku uproszczonego";
                                break;
                            }

                            break;
                        case "PRR":
                            if (mDanePodstawowe.PRO == 1)
                            {
                                opis = "Proforma bez VAT";
                                break;
                            }

                            break;
                        case "RAC":
                            opis = "Faktura bez VAT";
                            break;
                        case "RAW":
                            if (mDanePodstawowe.PRO == 1)
                            {
                                opis = "Faktura walutowa bez VAT";
                                break;
                            }

                            break;
                        case "KRA":
                            if (mDanePodstawowe.PRO == 1)
                            {
                                opis = "Korekta faktury bez VAT";
                                break;
                            }

                            break;
                        case "KRAW":
                            if (mDanePodstawowe.PRO == 1)
                            {
                                opis = "Korekta faktury walutowej bez VAT";
                                break;
                            }

                            break;
                        case "PAR":
                            if (mDanePodstawowe.PRO == 1)
                            {
                                opis = "Paragon";
                                break;
                            }

                            break;
                        case "OFE":
                            opis = "Oferta";
                            break;
                        case "OFW":
                            opis = "Oferta walutowa";
                            break;
                        default:
                            opis = mTypDok.nazwa;
                            break;
                    }


                    // When every switch condition fails, this clears any header left from an
                    // earlier Ustaw call.
                    lblNazwa.Text = opis;
                }
                catch

                {
                }
            }


            private void fUstawieniaNumeracja_Load(object sender, EventArgs e)
            {
                // In the non-PRO branch, this sets txtOpis and the code checkboxes regardless of
                // rodzaj and typ_Dok. It replaces whatever Ustaw set whenever Load runs after
                // Ustaw.
                if (mDanePodstawowe.PRO > 0)
                {
                    // Without PRO, cbMc stays disabled and, because Ustaw skips loading the flags,
                    // unchecked. A save then stores mc as 0 and appends no #m.
                    cbMc.Enabled = true;
                }
                else
                {
                    txtOpis.Visible = false;
                    lblOpis.Visible = false;
                    cbMc.Enabled = false;
                    cbPokazKod.Visible = true;
                    cbPokazEAN.Visible = true;
                 }
            }

            /// <summary>
            /// Save is disabled while the values are written and enabled again after the
            /// confirmation. The parameters are refreshed last.
            /// </summary>
            private void btZapisz_Click(object sender, EventArgs e)
            {
                // The button is re-enabled on both exits: the invalid-number return and the end of
                // a completed save.
                btZapisz.Enabled = false;
                // This is the last number used, taken from the integer-only box.
                int nr;
                // Parsing fails on empty text or on a value beyond the int range. Example: an
                // empty box shows the prompt and returns before anything on mTypDok is changed.
                if (!int.TryParse(txtNumer.Text, out nr))
                {
                    cFunkcje.OknoWiadomosciInformacyjne("Wprowadź ostatni numer");
                    btZapisz.Enabled = true;
                    return;
                }
                // The stored value is the last number used. Per the help list, entering 4 makes
                // the next document number 5.
                mTypDok.nr = nr;
                // A formula with none of the counter tokens #n, #N, #2N, #3N or #5N gets "/#n"
                // appended, so every saved formula carries a counter. Example: "F/#R" is saved as
                // "F/#R/#n". #5N counts as a counter here although the help list does not show it.
                if (txtFormula.Text.IndexOf("#n") < 0 && txtFormula.Text.IndexOf("#N") < 0 && txtFormula.Text.IndexOf("#2N") < 0 && txtFormula.Text.IndexOf("#3N") < 0 && txtFormula.Text.IndexOf("#5N") < 0)
                {
                    txtFormula.Text = txtFormula.Text + "/#n";
                }

                // This runs after the counter check, so both tokens can be appended in one save.
                // Example: "F" with monthly numbering checked becomes "F/#n/#m". An existing #m or
                // #M is left alone, and nothing is appended when the box is unchecked.
                if (txtFormula.Text.IndexOf("#m") < 0 && txtFormula.Text.IndexOf("#M") < 0)
                {
                    if (cbMc.Checked)
                    {
                        txtFormula.Text = txtFormula.Text + "/#m";
                    }
                }

                // Backslashes become slashes and every "[" is removed only in the stored format.
                // The text box keeps the appended tokens but not this conversion. Example: "F\#n"
                // is stored as "F/#n".
                mTypDok.format = txtFormula.Text.Replace("\\", "/").Replace("[", "");
                // The name and description are stored as typed, including txtOpis when it is
                // hidden.
                mTypDok.nazwa = txtNazwa.Text;
                mTypDok.Opis = txtOpis.Text;
                // The three options are stored as byte flags, 1 for checked and 0 otherwise.
                mTypDok.mc = cbMc.Checked ? (byte)1 : (byte)0;
                mTypDok.pokazKod = cbPokazKod.Checked ? (byte)1 : (byte)0;
                mTypDok.pokazEAN = cbPokazEAN.Checked ? (byte)1 : (byte)0;
                // Saves under the id given to Ustaw rather than under any id held inside the
                // record.
                mTypDok.Zapisz(m_id);
                cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
                btZapisz.Enabled = true;
                // Parameters are refreshed only after the confirmation box has been closed.
                mDanePodstawowe.mParametry.Odswiez();
            }

            private void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
            {

            }

            /// <summary>
            /// Disposes the components container when disposing managed resources, then lets the
            /// base Form release the controls.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }

            /// <summary>
            /// Designer layout. txtOpis and lblOpis start hidden and every checkbox starts
            /// unchecked, and Ustaw and the Load handler then adjust them. It also wires the Click
            /// and Load handlers.
            /// </summary>
            private void InitializeComponent()
            {
                this.btZapisz = new Button();
                this.lblDokument = new Label();
                this.cbMc = new CheckBox();
                this.txtNazwa = new TextBox();
                this.Label21 = new Label();
                this.txtFormula = new TextBox();
                this.Label1 = new Label();
                this.Label3 = new Label();
                this.ListBox1 = new ListBox();
                this.lblNazwa = new Label();
                this.txtOpis = new TextBox();
                this.lblOpis = new Label();
                this.cbPokazKod = new CheckBox();
                this.txtNumer = new TextBoxIntegerBezMinus();
                this.cbPokazEAN = new CheckBox();
                this.SuspendLayout();
                // 
                // btZapisz
                // 
                this.btZapisz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                this.btZapisz.Location = new Point(395, 12);
                this.btZapisz.Name = "btZapisz";
                this.btZapisz.Size = new Size(75, 23);
                this.btZapisz.TabIndex = 104;
                this.btZapisz.Text = "Zapisz";
                this.btZapisz.UseVisualStyleBackColor = true;
                this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
                // 
                // lblDokument
                // 
                this.lblDokument.AutoSize = true;
                this.lblDokument.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
                this.lblDokument.Location = new Point(12, 15);
                this.lblDokument.Name = "lblDokument";
                this.lblDokument.Size = new Size(165, 16);
                this.lblDokument.TabIndex = 105;
                this.lblDokument.Text = "Numeracja dokumentu ";
                // 
                // cbMc
                // 
                this.cbMc.Location = new Point(242, 140);
                this.cbMc.Name = "cbMc";
                this.cbMc.Size = new Size(202, 23);
                this.cbMc.TabIndex = 4;
                this.cbMc.Text = "włącz miesięczną numerację";
                // 
                // txtNazwa
                // 
                this.txtNazwa.Location = new Point(242, 61);
                this.txtNazwa.MaxLength = 250;
                this.txtNazwa.Name = "txtNazwa";
                this.txtNazwa.Size = new Size(228, 20);
                this.txtNazwa.TabIndex = 1;
                // 
                // Label21
                // 
                this.Label21.Location = new Point(0, 61);
                this.Label21.Name = "Label21";
                this.Label21.Size = new Size(236, 28);
                this.Label21.TabIndex = 0;
                this.Label21.Text = "Nazwa dokumentu widoczna na wydrukach";
                this.Label21.TextAlign = ContentAlignment.TopRight;
                // 
                // txtFormula
                // 
                this.txtFormula.Location = new Point(242, 87);
                this.txtFormula.MaxLength = 50;
                this.txtFormula.Name = "txtFormula";
                this.txtFormula.Size = new Size(228, 20);
                this.txtFormula.TabIndex = 2;
                // 
                // Label1
                // 
                this.Label1.Location = new Point(77, 89);
                this.Label1.Name = "Label1";
                this.Label1.Size = new Size(159, 18);
                this.Label1.TabIndex = 107;
                this.Label1.Text = "Formuła";
                this.Label1.TextAlign = ContentAlignment.TopRight;
                // 
                // Label3
                // 
                this.Label3.Location = new Point(120, 113);
                this.Label3.Name = "Label3";
                this.Label3.Size = new Size(116, 20);
                this.Label3.TabIndex = 110;
                this.Label3.Text = "Ostatni numer";
                this.Label3.TextAlign = ContentAlignment.TopRight;
                // 
                // ListBox1
                // 
                this.ListBox1.BackColor = SystemColors.Control;
                this.ListBox1.BorderStyle = BorderStyle.None;
                this.ListBox1.Enabled = false;
                this.ListBox1.Items.AddRange(new object[] {
                    "Przykład typowej formuły F/#n/#R. ",
                    "która generuje numer  F/5/2021 w przypadku wprowadzonego numeru 4 w polu \"Ostatni numer\".",
                    "",
                    "Oznaczenia interpretowane przez program w formule numeracji:",
                    "\"#n\" - kolejny numer dokumentu",
                    "\"#N\" - kolejny numer dokumentu formatu czterocyfrowego np: 0001",
                    "\"#2N\" - kolejny numer dokumentu formatu dwucyfrowego np: 01",
                    "\"#3N\" - kolejny numer dokumentu formatu trzycyfrowego np: 001",
                    "\"#r\" - rok bieżący dwucyfrowy np: 03",
                    "\"#R\" - rok bieżący czterocyfrowy np: 2021",
                    "\"#m\" - bieżący miesiac np: 9",
                    "\"#M\" - bieżący miesiac format dwu cyfrowy np: 09"});
                this.ListBox1.Location = new Point(15, 169);
                this.ListBox1.Name = "ListBox1";
                this.ListBox1.Size = new Size(455, 169);
                this.ListBox1.TabIndex = 113;
                this.ListBox1.SelectedIndexChanged += new EventHandler(this.ListBox1_SelectedIndexChanged);
                // 
                // lblNazwa
                // 
                this.lblNazwa.Location = new Point(12, 40);
                this.lblNazwa.Name = "lblNazwa";
                this.lblNazwa.Size = new Size(458, 18);
                this.lblNazwa.TabIndex = 114;
                // 
                // txtOpis
                // 
                this.txtOpis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.txtOpis.Location = new Point(12, 357);
                this.txtOpis.Multiline = true;
                this.txtOpis.Name = "txtOpis";
                this.txtOpis.Size = new Size(458, 106);
                this.txtOpis.TabIndex = 5;
                this.txtOpis.Visible = false;
                // 
                // lblOpis
                // 
                this.lblOpis.Location = new Point(9, 336);
                this.lblOpis.Name = "lblOpis";
                this.lblOpis.Size = new Size(342, 18);
                this.lblOpis.TabIndex = 116;
                this.lblOpis.Text = "Opis automatycznie dodawany do nowego dokumentu";
                this.lblOpis.Visible = false;
                // 
                // cbPokazKod
                // 
                this.cbPokazKod.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.cbPokazKod.Location = new Point(232, 469);
                this.cbPokazKod.Name = "cbPokazKod";
                this.cbPokazKod.Size = new Size(238, 24);
                this.cbPokazKod.TabIndex = 117;
                this.cbPokazKod.Text = "włącz drukowanie  kodu towaru";
                // 
                // txtNumer
                // 
                this.txtNumer.Location = new Point(242, 113);
                this.txtNumer.Mask = null;
                this.txtNumer.MaxLength = 32767;
                this.txtNumer.Mulitiline = false;
                this.txtNumer.Name = "txtNumer";
                this.txtNumer.ScrollBars = ScrollBars.None;
                this.txtNumer.SelectionLength = 0;
                this.txtNumer.SelectionStart = 0;
                this.txtNumer.Size = new Size(68, 20);
                this.txtNumer.TabIndex = 3;
                this.txtNumer.Placeholder = "";
                this.txtNumer.TextAlign = HorizontalAlignment.Right;
                // 
                // cbPokazEAN
                // 
                this.cbPokazEAN.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.cbPokazEAN.Location = new Point(232, 499);
                this.cbPokazEAN.Name = "cbPokazEAN";
                this.cbPokazEAN.Size = new Size(238, 26);
                this.cbPokazEAN.TabIndex = 118;
                this.cbPokazEAN.Text = "włącz drukowanie kodu EAN ";
                // 
                // fUstawieniaNumeracja
                // 
                this.AutoScaleDimensions = new SizeF(96F, 96F);
                this.AutoScaleMode = AutoScaleMode.Dpi;
                this.ClientSize = new Size(482, 548);
                this.Controls.Add(this.cbPokazEAN);
                this.Controls.Add(this.cbPokazKod);
                this.Controls.Add(this.lblOpis);
                this.Controls.Add(this.txtOpis);
                this.Controls.Add(this.lblNazwa);
                this.Controls.Add(this.cbMc);
                this.Controls.Add(this.txtNazwa);
                this.Controls.Add(this.Label21);
                this.Controls.Add(this.txtFormula);
                this.Controls.Add(this.txtNumer);
                this.Controls.Add(this.Label1);
                this.Controls.Add(this.Label3);
                this.Controls.Add(this.ListBox1);
                this.Controls.Add(this.btZapisz);
                this.Controls.Add(this.lblDokument);
                this.FormBorderStyle = FormBorderStyle.None;
                this.Name = "fUstawieniaNumeracja";
                this.Text = "fUstawieniaNumeracja";
                this.Load += new EventHandler(this.fUstawieniaNumeracja_Load);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// Imports a .frx print template by copying it into the raporty/faktury folder under the
        /// program's data path.
        /// </summary>
        class fUstawieniaSzablon : Form
        {
            private System.ComponentModel.IContainer components;
            private Button btZapisz;
            private Label label1;
            internal Label lblOpis;
            internal Button btSzablon;
            /// <summary>
            /// Holds the source path of the template. It is cleared on each Load and read by
            /// btZapisz_Click.
            /// </summary>
            internal TextBox txtSzablonFaktury;
            internal Label Label24;
            /// <summary>
            /// The filter limits the picker to .frx files.
            /// </summary>
            internal OpenFileDialog openSzablon;


            public fUstawieniaSzablon()
            {
                InitializeComponent();
            }


            private void btZapisz_Click(object sender, EventArgs e)
            {
                // Unlike the numbering form, this one re-enables the button before the
                // confirmation is shown.
                btZapisz.Enabled = false;
                // A file is copied only with PRO equal to 1 and an existing source path. The
                // confirmation and the refresh run either way.
                if (mDanePodstawowe.PRO == 1 && File.Exists(txtSzablonFaktury.Text))
                {
                    // The target folder is created on first use.
                    if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury"))
                    {
                        // The folder name is built by joining strings with "/", and Windows path
                        // APIs accept it alongside backslashes.
                        Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury");
                    }

                    // The copy keeps the source file name and overwrites a template of the same
                    // name. Example: C:\wzory\faktura.frx becomes <data
                    // path>/raporty/faktury/faktura.frx.
                    File.Copy(txtSzablonFaktury.Text, mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury/" + Path.GetFileName(txtSzablonFaktury.Text), true);
                }

                btZapisz.Enabled = true;
                cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
                // The refresh runs even when nothing was copied.
                mDanePodstawowe.mParametry.Odswiez();
            }

            private void fUstawieniaSzablon_Load(object sender, EventArgs e)
            {
                // The path starts empty on every load, so a template is copied only after one is
                // picked in this session.
                txtSzablonFaktury.Text = "";
                // Picking a template is allowed under the same PRO equal to 1 condition that
                // btZapisz_Click checks.
                if (mDanePodstawowe.PRO == 1)
                {
                    txtSzablonFaktury.Enabled = true;
                    btSzablon.Enabled = true;
                }
                else
                {
                    txtSzablonFaktury.Enabled = false;
                    btSzablon.Enabled = false;
                }

                // This runtime text replaces the resource text set in InitializeComponent and
                // includes StronaWWW.
                lblOpis.Text = "Potrzebują Państwo własnego wyglądu wydruku dokumentów? \nIstnieje możliwość przygotowania specjalnego szablonu wg Państwa oczekiwań.\nKoszt wykonania takiego szablonu to 150 - 450 zł netto. \nW celu wyceny i złożenia zamówienia proszę pisać na email pomoc@" + mDanePodstawowe.StronaWWW + ".";
            }

            /// <summary>
            /// btSzablon is enabled only when PRO equals 1, so this picker can only be opened under
            /// that licence.
            /// </summary>
            private void btSzablon_Click(object sender, EventArgs e)
            {
                // The dialog opens on the currently entered path. Cancelling leaves the field
                // unchanged.
                openSzablon.FileName = txtSzablonFaktury.Text;
                if (openSzablon.ShowDialog() == DialogResult.OK)
                {
                    // FileName is already a string, so ToString returns the same text.
                    txtSzablonFaktury.Text = openSzablon.FileName.ToString();
                }
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }

            /// <summary>
            /// Designer layout. The resource manager supplies the initial lblOpis text, which the
            /// Load handler later replaces. The path box and the search button start disabled until
            /// Load checks PRO.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fUstawieniaSzablon));
                this.btZapisz = new Button();
                this.label1 = new Label();
                this.lblOpis = new Label();
                this.btSzablon = new Button();
                this.txtSzablonFaktury = new TextBox();
                this.Label24 = new Label();
                this.openSzablon = new OpenFileDialog();
                this.SuspendLayout();
                // 
                // btZapisz
                // 
                this.btZapisz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                this.btZapisz.Location = new Point(395, 12);
                this.btZapisz.Name = "btZapisz";
                this.btZapisz.Size = new Size(75, 23);
                this.btZapisz.TabIndex = 102;
                this.btZapisz.Text = "Zapisz";
                this.btZapisz.UseVisualStyleBackColor = true;
                this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
                // 
                // label1
                // 
                this.label1.AutoSize = true;
                this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
                this.label1.Location = new Point(12, 15);
                this.label1.Name = "label1";
                this.label1.Size = new Size(143, 16);
                this.label1.TabIndex = 103;
                this.label1.Text = "Szablony wydruków";
                // 
                // lblOpis
                // 
                this.lblOpis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
                this.lblOpis.Location = new Point(12, 140);
                this.lblOpis.Name = "lblOpis";
                this.lblOpis.Size = new Size(458, 119);
                this.lblOpis.TabIndex = 107;
                this.lblOpis.Text = resources.GetString("lblOpis.Text");
                // 
                // btSzablon
                // 
                this.btSzablon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                this.btSzablon.Enabled = false;
                this.btSzablon.Location = new Point(395, 62);
                this.btSzablon.Name = "btSzablon";
                this.btSzablon.Size = new Size(75, 23);
                this.btSzablon.TabIndex = 2;
                this.btSzablon.Text = "Szukaj";
                this.btSzablon.Click += new EventHandler(this.btSzablon_Click);
                // 
                // txtSzablonFaktury
                // 
                this.txtSzablonFaktury.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.txtSzablonFaktury.Enabled = false;
                this.txtSzablonFaktury.Location = new Point(12, 64);
                this.txtSzablonFaktury.Name = "txtSzablonFaktury";
                this.txtSzablonFaktury.Size = new Size(377, 20);
                this.txtSzablonFaktury.TabIndex = 1;
                // 
                // Label24
                // 
                this.Label24.Location = new Point(12, 41);
                this.Label24.Name = "Label24";
                this.Label24.Size = new Size(289, 16);
                this.Label24.TabIndex = 104;
                this.Label24.Text = "Wczytaj dodatkowy szablon wydruku dokumentów";
                // 
                // openSzablon
                // 
                this.openSzablon.Filter = "szablon (*.frx) | *.frx";
                // 
                // fUstawieniaSzablon
                // 
                this.AutoScaleDimensions = new SizeF(96F, 96F);
                this.AutoScaleMode = AutoScaleMode.Dpi;
                this.ClientSize = new Size(482, 333);
                this.Controls.Add(this.lblOpis);
                this.Controls.Add(this.btSzablon);
                this.Controls.Add(this.txtSzablonFaktury);
                this.Controls.Add(this.Label24);
                this.Controls.Add(this.btZapisz);
                this.Controls.Add(this.label1);
                this.FormBorderStyle = FormBorderStyle.None;
                this.Name = "fUstawieniaSzablon";
                this.Text = "fUstawieniaSzablon";
                this.Load += new EventHandler(this.fUstawieniaSzablon_Load);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }
    }
}
