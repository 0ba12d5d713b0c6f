/*
 * Edits program-wide settings that live on mDanePodstawowe, using a borderless WinForms form. The
 * constructor reads the document-type records and builds the default-document list, keeping only
 * the types that the VAT exemption and the PRO and PROPLUS licence flags allow. The Load handler
 * copies stored values into the checkboxes, fills the KSeF environment combo, and enables or hides
 * controls by licence and module flags. The save handler copies the controls back onto
 * mDanePodstawowe, writes each key through mParametry.Zapisz, and then reloads the parameters.
 * Keys that the save handler guards with a licence test are skipped, not overwritten, when the
 * test fails.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// The form keeps no settings of its own. Every field except components is a control, and the
    /// values it shows and saves are read from and written to mDanePodstawowe.
    /// </summary>
    internal class fUstawieniaProgramy : Form
    {
        private IContainer components;
        private Label label1;
        private Button btZapisz;
        internal System.Windows.Forms.CheckBox cbCzyArchiwizowac;
        internal System.Windows.Forms.Label label43;
        internal System.Windows.Forms.CheckBox cbAutomatycznieUL;
        internal System.Windows.Forms.Label Label35;
        internal System.Windows.Forms.CheckBox cbWlaczFinanse;
        internal System.Windows.Forms.Label label42;
        internal System.Windows.Forms.CheckBox cbMetodaKasowa;
        internal System.Windows.Forms.Label Label27;
        internal System.Windows.Forms.Label Label37;
        /// <summary>
        /// Its ValueMember values are compared with DomyslnyDokument when the form is built, and
        /// the selected one is saved as DomyslnyDokument.
        /// </summary>
        internal System.Windows.Forms.ComboBox cbDomyslnyDokument;
        internal System.Windows.Forms.CheckBox cbPamietajWyszukiwanie;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.CheckBox cbCzyNBP;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.CheckBox cbSprzedwca;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.CheckBox cbStanyZWZ;
        internal System.Windows.Forms.Label lblStanyZWZ;
        internal System.Windows.Forms.CheckBox cbDokumentyOSS;
        internal System.Windows.Forms.Label lblDokumentyOSS;
        internal System.Windows.Forms.CheckBox cbCzyKursAutomatycznieDoFaktury;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblSrodowiskoKSeF;
        /// <summary>
        /// This combo is filled only in the Load handler, not in the constructor. Its selected
        /// value is converted to an int and stored as SrodowiskoKSeF.
        /// </summary>
        internal System.Windows.Forms.ComboBox cbSrodowiskoKSeF;
        internal System.Windows.Forms.Label lblCzyKSeF;
        /// <summary>
        /// The on-screen state of this checkbox, not the stored flag, decides whether KSeF sessions
        /// are closed when the environment changes on save.
        /// </summary>
        internal System.Windows.Forms.CheckBox cbCzyKSeF;
        internal System.Windows.Forms.CheckBox CbCzyeFaktura;
        internal System.Windows.Forms.Label lblCzyeFaktura;
        /// <summary>
        /// The KSeF checkboxes, labels and environment combo are children of this group, so hiding
        /// the group hides all of them at once.
        /// </summary>
        private System.Windows.Forms.GroupBox groupKSeF;
        internal System.Windows.Forms.Label lblOpisKsef;

        /// <summary>
        /// Fills the default-document combo and preselects the stored default. This runs before
        /// Load, so this combo is ready at construction while the other controls are filled later.
        /// </summary>
        public fUstawieniaProgramy()
        {
            InitializeComponent();
            cTypDok oTypDok = new cTypDok(0);
            ArrayList pDokumenty = new ArrayList();
            ArrayList list = new ArrayList();
            oTypDok.Odswiez();
            oTypDok.pierwszyRekord();
            string text = null;
            // The cursor is moved to the first record before the loop, and the loop runs until
            // czyPoczatek reports true. Each case adds an entry only when the licence flags allow
            // it. The default case adds any unknown type under its stored name.
            while (!oTypDok.czyPoczatek())
            {
                string skrot = oTypDok.Skrot;
                // The switch matches Skrot exactly and is case-sensitive, so a code such as "fv"
                // falls to the default case. For example, if the FV and RAC records exist, a
                // VAT-exempt firm on the lowest licence (PRO not 1, PROPLUS 0) gets only RAC in
                // pDokumenty, shown as "Faktura". A non-exempt firm gets FV "Faktura" and RAC
                // "Faktura bez VAT".
                switch (skrot)
                {
                    case "FV":
                        // Types with a VAT rate are hidden when the firm is VAT-exempt
                        // (ZwolnienieZVAT). Most other types need PRO == 1, and some need PROPLUS
                        // > 0.
                        if (!mDanePodstawowe.ZwolnienieZVAT)
                        {
                            text = "Faktura";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    case "FM":
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                        {
                            text = "Faktura marża";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    case "FZ":
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            text = "Faktura zakupu";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "GW":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            text = "Gwarancja";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "KP":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            text = "Kasa przyjmie";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "KFV":
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                        {
                            text = "Faktura korygująca";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "FPV":
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                        {
                            text = "Proforma";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    case "KFM":
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                        {
                            text = "Faktura korygująca marża";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "ZAM":
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            text = "Zamówienie";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    case "WDT":
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                        {
                            text = "Wewnątrzwspólnotowa dostawa towaru";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    // NOT has neither a licence check nor a VAT check. It always goes into list
                    // and never into pDokumenty, so it can never be chosen as the default type.
                    case "NOT":
                        text = "Nota korygująca";
                        list.Add(new ListValues(text, oTypDok.id.ToString()));
                        break;
                    case "OFE":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            text = "Oferta";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "OFW":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            text = "Oferta walutowa";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "FVW":
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                        {
                            text = "Faktura walutowa";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    case "PFW":
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                        {
                            text = "Proforma walutowa";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    case "RAW":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            text = "Faktura walutowy";
                            // The suffix " bez VAT" is added only when the firm is not VAT-exempt.
                            // This keeps these types apart from the VAT-bearing types with the
                            // same base name.
                            if (!mDanePodstawowe.ZwolnienieZVAT)
                            {
                                text += " bez VAT";
                            }

                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    case "PAR":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            text = "Paragon";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    case "PRR":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            text = "Proforma";
                            // Worked example: for a non-exempt firm, FPV shows "Proforma" and PRR
                            // shows "Proforma bez VAT". For an exempt firm, FPV is skipped, so PRR
                            // alone shows "Proforma".
                            if (!mDanePodstawowe.ZwolnienieZVAT)
                            {
                                text += " bez VAT";
                            }

                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    case "ZAL":
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            text = "Faktura zaliczkowa";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "KFZ":
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            text = "Korekta faktury zakupu";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "RUP":
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                        {
                            text = "Rachunek uproszczony";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    case "RAC":
                        // The RAC case has no licence check, so it is always offered as a default
                        // type. This gives a choice even on the lowest licence.
                        text = "Faktura";
                        // Worked example: when exempt, the text stays "Faktura", which is the
                        // label FV would have used, since FV is skipped for exempt firms. When not
                        // exempt, it becomes "Faktura bez VAT" next to FV's "Faktura".
                        if (!mDanePodstawowe.ZwolnienieZVAT)
                        {
                            text += " bez VAT";
                        }

                        list.Add(new ListValues(text, oTypDok.id.ToString()));
                        pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        break;
                    case "KRU":
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                        {
                            text = "Korekta rachunku uproszczonego";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "KRA":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            text = "Korekta faktury";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "KWDT":
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                        {
                            text = "Wewnątrzwspólnotowa korekta dostawy towaru";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "KFVW":
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                        {
                            text = "Korekta faktury walutowej";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "KZAL":
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            text = "Faktura zaliczkowa korygująca";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "KRAW":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            text = "Korekta faktury walutowej";
                            // Same naming pattern as KFVW: for a non-exempt firm, KFVW shows
                            // "Korekta faktury walutowej" and KRAW adds " bez VAT". For an exempt
                            // firm, KFVW is skipped.
                            if (!mDanePodstawowe.ZwolnienieZVAT)
                            {
                                text += " bez VAT";
                            }

                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                        }
                        break;
                    case "FVWOSS":
                        // Unlike the other PROPLUS checks, which use > 0, this one needs PROPLUS
                        // to equal exactly 1.
                        if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PROPLUS == 1)
                        {
                            text = "Faktura walutowa OSS";
                            list.Add(new ListValues(text, oTypDok.id.ToString()));
                            pDokumenty.Add(new ListValues(text, oTypDok.Skrot));
                        }
                        break;
                    // Unknown codes reach list only and never pDokumenty, so they cannot appear in
                    // the default-document combo.
                    default:
                        text = oTypDok.nazwa;
                        list.Add(new ListValues(text, oTypDok.id.ToString()));
                        break;
                }

                // The loop's exit depends only on czyPoczatek, so every pass, including the
                // default case, must reach this call to move the cursor.
                oTypDok.nastepnyRekord();
            }

            // The list bound here offers only the document types added to pDokumenty, a subset of
            // those read. The list named list collects id-keyed entries for every accepted type
            // but is never bound on this form.
            cbDomyslnyDokument.DataSource = pDokumenty;
            // The combo displays LongName and returns ShortName as SelectedValue. ShortName is
            // what the loop below compares to DomyslnyDokument and what the save handler stores.
            cbDomyslnyDokument.DisplayMember = "LongName";
            cbDomyslnyDokument.ValueMember = "ShortName";
            try
            {
                int num;
                // The loop selects each item in turn and stops on the stored default type. With no
                // match, the last entry stays selected. With an empty list, SelectedValue is null
                // and the exception is swallowed, leaving nothing selected.
                for (num = 0; num <= cbDomyslnyDokument.Items.Count - 1; num++)
                {
                    cbDomyslnyDokument.SelectedIndex = num;
                    // The comparison is an exact string match against the stored default. A stored
                    // type that the filters above dropped never matches.
                    if (cbDomyslnyDokument.SelectedValue.ToString() == mDanePodstawowe.DomyslnyDokument)
                    {
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This handler is wired to the title label's Click event in InitializeComponent. Clicking
        /// the label has no effect.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the on-screen values to mDanePodstawowe, persists them key by key through
        /// mParametry.Zapisz, shows a confirmation, and reloads the parameters.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the keys are written and is re-enabled just before
            // the confirmation message.
            btZapisz.Enabled = false;
            // A KSeF environment change while KSeF is on closes user sessions first, so none stays
            // open against the old environment. Failures here are ignored so the save still goes
            // ahead.
            if (mDanePodstawowe.SrodowiskoKSeF.ToString() != cbSrodowiskoKSeF.SelectedValue.ToString() && cbCzyKSeF.Checked)
            {
                // Because the condition reads the checkbox as currently shown, switching KSeF on
                // together with an environment change closes sessions, while switching it off in
                // the same save skips the close.
                try
                {
                    ZaldeVel.Class.Ksef.cZarzadzanieKSef ksefManager = new ZaldeVel.Class.Ksef.cZarzadzanieKSef();
                    ksefManager.ZamknijSesjeUzytkownikow();
                }
                catch { }
            }

            // KSeF and e-invoice settings are stored only for PRO == 1. For other licences,
            // checkbox changes in the KSeF group are not saved.
            if (mDanePodstawowe.PRO == 1)
            {
                mDanePodstawowe.czyWlaczonyKSeF = cbCzyKSeF.Checked;
                mDanePodstawowe.CzyeFaktura = CbCzyeFaktura.Checked;
                mDanePodstawowe.mParametry.Zapisz("CzyKSeF", mDanePodstawowe.czyWlaczonyKSeF);
                mDanePodstawowe.mParametry.Zapisz("CzyeFaktura", mDanePodstawowe.CzyeFaktura);
                // SrodowiskoKSeF is overwritten only here, after the session check above has
                // compared the old stored value. Moving this assignment earlier would make that
                // comparison see the new value and never close sessions.
                mDanePodstawowe.SrodowiskoKSeF = Convert.ToInt32(cbSrodowiskoKSeF.SelectedValue);
                mDanePodstawowe.mParametry.Zapisz("SrodowiskoKSeF", mDanePodstawowe.SrodowiskoKSeF);
            }

            // Each value assigned here has a matching Zapisz call further down, under the same
            // licence test where one applies. Adding a setting means adding both the assignment
            // and the Zapisz call.
            mDanePodstawowe.Sprzedawca = cbSprzedwca.Checked;
            mDanePodstawowe.AutomatycznieUL = cbAutomatycznieUL.Checked;
            mDanePodstawowe.CzyArchiwizowac = cbCzyArchiwizowac.Checked;
            mDanePodstawowe.WlaczFinanse = cbWlaczFinanse.Checked;
            mDanePodstawowe.MetodaKasowa = cbMetodaKasowa.Checked;
            mDanePodstawowe.PamietajWyszukiwanie = cbPamietajWyszukiwanie.Checked;
            mDanePodstawowe.czyKursNBP = cbCzyNBP.Checked;
            mDanePodstawowe.czyKursAutomatycznieDoFaktury = cbCzyKursAutomatycznieDoFaktury.Checked;
            // StanyZWZ and dokumentyOSS are written only under the same licence conditions that
            // enable their checkboxes. Otherwise the stored values stay unchanged.
            if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.modulWZ == 1)
            {
                mDanePodstawowe.StanyZWZ = cbStanyZWZ.Checked;
            }

            if (mDanePodstawowe.PROPLUS == 1)
            {
                mDanePodstawowe.dokumentyOSS = cbDokumentyOSS.Checked;
            }

            // With no selection in the default-document combo, for example when no type passed the
            // filters, the stored default stays.
            mDanePodstawowe.DomyslnyDokument = (cbDomyslnyDokument.SelectedValue ?? mDanePodstawowe.DomyslnyDokument).ToString();
            mDanePodstawowe.mParametry.Zapisz("DomyslnyDokument", mDanePodstawowe.DomyslnyDokument);
            mDanePodstawowe.mParametry.Zapisz("MetodaKasowa", mDanePodstawowe.MetodaKasowa);
            mDanePodstawowe.mParametry.Zapisz("PamietajWyszukiwanie", mDanePodstawowe.PamietajWyszukiwanie);
            mDanePodstawowe.mParametry.Zapisz("czyKursNBP", mDanePodstawowe.czyKursNBP);
            mDanePodstawowe.mParametry.Zapisz("czyKursAutomatycznieDoFaktury", mDanePodstawowe.czyKursAutomatycznieDoFaktury);
            mDanePodstawowe.mParametry.Zapisz("CzyArchiwizowac", mDanePodstawowe.CzyArchiwizowac);
            mDanePodstawowe.mParametry.Zapisz("AutomatycznieUL", mDanePodstawowe.AutomatycznieUL);
            mDanePodstawowe.mParametry.Zapisz("WlaczFinanse", mDanePodstawowe.WlaczFinanse);
            mDanePodstawowe.mParametry.Zapisz("Sprzedawca", mDanePodstawowe.Sprzedawca);
            // This repeats the StanyZWZ test used for the assignment above and in the Load
            // handler. A change to that licence rule has to be made in all three places together.
            if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.modulWZ == 1)
            {
                mDanePodstawowe.mParametry.Zapisz("StanyZWZ", mDanePodstawowe.StanyZWZ);
            }

            if (mDanePodstawowe.PROPLUS == 1)
            {
                mDanePodstawowe.mParametry.Zapisz("dokumentyOSS", mDanePodstawowe.dokumentyOSS);
            }

            // Worked example: with PRO 1, PROPLUS 0 and modulWZ 1, the KSeF keys and all the plain
            // keys are written, while StanyZWZ and dokumentyOSS keep their stored values.
            btZapisz.Enabled = true;
            cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
            // Parameters are reloaded after every key is saved, so the rest of the program reads
            // the new values.
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Copies the stored settings into the controls and sets the controls' Enabled and Visible
        /// states from the licence, module, VAT and firm tax-number checks. Most of these controls
        /// start disabled in the designer.
        /// </summary>
        private void fUstawieniaProgramy_Load(object sender, EventArgs e)
        {
            // Only the KSeF checkbox and its description depend on modulKSeF. The e-invoice and
            // environment controls are enabled for every licence.
            if (mDanePodstawowe.modulKSeF == 1)
            {
                lblCzyKSeF.Enabled = true;
                cbCzyKSeF.Enabled = true;
                lblOpisKsef.Visible = true;
            }

            lblCzyeFaktura.Enabled = true;
            CbCzyeFaktura.Enabled = true;
            lblSrodowiskoKSeF.Enabled = true;
            cbSrodowiskoKSeF.Enabled = true;
            // The checkbox states are loaded before the environment combo is filled. The save
            // handler compares the stored environment against this combo's value.
            cbCzyKSeF.Checked = mDanePodstawowe.czyWlaczonyKSeF;
            CbCzyeFaktura.Checked = mDanePodstawowe.CzyeFaktura;
            // The environment combo is filled here rather than in the constructor, after the KSeF
            // checkboxes are set and before the group's visibility is decided.
            UstawTestowyKSeFWComboBox();
            cFirma oFirma = new cFirma();
            // With no firm tax number, the whole KSeF group is hidden. Its stored values are still
            // written back on save for PRO == 1.
            if (string.IsNullOrEmpty(oFirma.nip))
            {
                groupKSeF.Visible = false;
            }
            // When the firm is VAT-exempt, the OSS checkbox is hidden but still loaded below when
            // PROPLUS is 1. The save handler then writes that loaded value back unchanged.
            if (mDanePodstawowe.ZwolnienieZVAT)
            {
                cbDokumentyOSS.Visible = false;
                lblDokumentyOSS.Visible = false;
            }

            cbSprzedwca.Checked = mDanePodstawowe.Sprzedawca;
            cbAutomatycznieUL.Checked = mDanePodstawowe.AutomatycznieUL;
            cbCzyArchiwizowac.Checked = mDanePodstawowe.CzyArchiwizowac;
            cbWlaczFinanse.Checked = mDanePodstawowe.WlaczFinanse;
            cbMetodaKasowa.Checked = mDanePodstawowe.MetodaKasowa;
            cbPamietajWyszukiwanie.Checked = mDanePodstawowe.PamietajWyszukiwanie;
            // When this test fails, the checkbox keeps its designer state, which is unchecked. The
            // save handler skips StanyZWZ under the same test, so that unchecked state is never
            // stored.
            if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.modulWZ == 1)
            {
                cbStanyZWZ.Checked = mDanePodstawowe.StanyZWZ;
            }

            if (mDanePodstawowe.PROPLUS == 1)
            {
                cbDokumentyOSS.Checked = mDanePodstawowe.dokumentyOSS;
            }

            cbCzyNBP.Checked = mDanePodstawowe.czyKursNBP;
            cbCzyKursAutomatycznieDoFaktury.Checked = mDanePodstawowe.czyKursAutomatycznieDoFaktury;
            // Each control is enabled to match its licence tier. The save handler copies every
            // checkbox value back regardless, so disabled controls resave the loaded values.
            if (mDanePodstawowe.PRO == 1)
            {
                cbCzyArchiwizowac.Enabled = true;
                cbMetodaKasowa.Enabled = true;
                cbPamietajWyszukiwanie.Enabled = true;
                cbCzyNBP.Enabled = true;
                cbCzyKursAutomatycznieDoFaktury.Enabled = true;
                cbSprzedwca.Enabled = true;
            }
            else
            {
                // cbAutomatycznieUL appears in neither branch and is not disabled in the designer,
                // so it stays editable on every licence.
                cbCzyArchiwizowac.Enabled = false;
                cbMetodaKasowa.Enabled = false;
                cbPamietajWyszukiwanie.Enabled = false;
                cbCzyNBP.Enabled = false;
                cbCzyKursAutomatycznieDoFaktury.Enabled = false;
                cbSprzedwca.Enabled = false;
            }

            if (mDanePodstawowe.PROPLUS == 1)
            {
                cbWlaczFinanse.Enabled = true;
                cbDokumentyOSS.Enabled = true;
            }
            else
            {
                cbWlaczFinanse.Enabled = false;
                cbDokumentyOSS.Enabled = false;
            }

            if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.modulWZ == 1)
            {
                cbStanyZWZ.Enabled = true;
            }
            else
            {
                cbStanyZWZ.Enabled = false;
            }
        }

        /// <summary>
        /// Binds the environment combo to two fixed entries and selects the one matching the stored
        /// SrodowiskoKSeF. The method is called from the Load handler.
        /// </summary>
        private void UstawTestowyKSeFWComboBox()
        {
            try
            {
                ArrayList pSrodowisko = new ArrayList();
                // The ShortName values "0" and "2" are stored as SrodowiskoKSeF through
                // Convert.ToInt32 on save. The value -1 means no environment has been chosen, so
                // the first item is left selected.
                pSrodowisko.Add(new ListValues("Środowisko produkcyjne", "0"));
                pSrodowisko.Add(new ListValues("Środowisko demonstracyjne", "2"));

                // Items can be cleared here because the combo has no DataSource yet on the first
                // call. WinForms rejects Items changes on a combo that is already bound, which
                // would send control to the catch block.
                cbSrodowiskoKSeF.Items.Clear();
                cbSrodowiskoKSeF.DataSource = pSrodowisko;
                cbSrodowiskoKSeF.DisplayMember = "LongName";
                cbSrodowiskoKSeF.ValueMember = "ShortName";
                if (mDanePodstawowe.SrodowiskoKSeF != -1)
                {
                    // Setting SelectedValue alone may leave the selection unchanged if the string
                    // has no match. The loop below walks every item and stops on the matching one.
                    // If nothing matches, it ends on the last item.
                    cbSrodowiskoKSeF.SelectedValue = Convert.ToString(mDanePodstawowe.SrodowiskoKSeF);
                    // Worked example: with a stored value of 2, index 0 ("0") does not match and
                    // index 1 ("2") matches, so the loop breaks there. With a stored value of 1,
                    // neither item matches and the loop ends on index 1.
                    for (int i = 0; i <= cbSrodowiskoKSeF.Items.Count - 1; i++)
                    {
                        cbSrodowiskoKSeF.SelectedIndex = i;
                        if (cbSrodowiskoKSeF.SelectedValue.ToString() == Convert.ToString(mDanePodstawowe.SrodowiskoKSeF))
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                // If binding or selection fails, the code falls back to the value 0. Being an int
                // rather than the string "0", it may not match the string ValueMember items.
                cbSrodowiskoKSeF.SelectedValue = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Designer components are released only on an explicit dispose, and never from the
            // finalizer path.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their layout, and wires the Click and Load handlers. Without
        /// the Load wiring, none of the stored values would reach the checkboxes. No checkbox has
        /// Checked set, so all of them start unchecked. Several checkboxes, the KSeF checkbox and
        /// its label, and the environment combo start disabled, and the KSeF description starts
        /// hidden. The Load handler changes these states. The form has no border, and the KSeF
        /// controls sit inside groupKSeF rather than directly on the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btZapisz = new System.Windows.Forms.Button();
            this.cbCzyArchiwizowac = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cbAutomatycznieUL = new System.Windows.Forms.CheckBox();
            this.Label35 = new System.Windows.Forms.Label();
            this.cbWlaczFinanse = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cbMetodaKasowa = new System.Windows.Forms.CheckBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.Label37 = new System.Windows.Forms.Label();
            this.cbDomyslnyDokument = new System.Windows.Forms.ComboBox();
            this.cbPamietajWyszukiwanie = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCzyNBP = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSprzedwca = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStanyZWZ = new System.Windows.Forms.CheckBox();
            this.lblStanyZWZ = new System.Windows.Forms.Label();
            this.cbDokumentyOSS = new System.Windows.Forms.CheckBox();
            this.lblDokumentyOSS = new System.Windows.Forms.Label();
            this.cbCzyKursAutomatycznieDoFaktury = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSrodowiskoKSeF = new System.Windows.Forms.Label();
            this.cbSrodowiskoKSeF = new System.Windows.Forms.ComboBox();
            this.lblCzyKSeF = new System.Windows.Forms.Label();
            this.cbCzyKSeF = new System.Windows.Forms.CheckBox();
            this.CbCzyeFaktura = new System.Windows.Forms.CheckBox();
            this.lblCzyeFaktura = new System.Windows.Forms.Label();
            this.groupKSeF = new System.Windows.Forms.GroupBox();
            this.lblOpisKsef = new System.Windows.Forms.Label();
            this.groupKSeF.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Parametry programu";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(395, 12);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 100;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // cbCzyArchiwizowac
            // 
            this.cbCzyArchiwizowac.Enabled = false;
            this.cbCzyArchiwizowac.Location = new System.Drawing.Point(281, 131);
            this.cbCzyArchiwizowac.Name = "cbCzyArchiwizowac";
            this.cbCzyArchiwizowac.Size = new System.Drawing.Size(44, 24);
            this.cbCzyArchiwizowac.TabIndex = 6;
            this.cbCzyArchiwizowac.Text = "tak";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(12, 136);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(242, 20);
            this.label43.TabIndex = 46;
            this.label43.Text = "Włącz przypominanie o archiwizacji";
            // 
            // cbAutomatycznieUL
            // 
            this.cbAutomatycznieUL.Location = new System.Drawing.Point(281, 101);
            this.cbAutomatycznieUL.Name = "cbAutomatycznieUL";
            this.cbAutomatycznieUL.Size = new System.Drawing.Size(44, 24);
            this.cbAutomatycznieUL.TabIndex = 4;
            this.cbAutomatycznieUL.Text = "tak";
            // 
            // Label35
            // 
            this.Label35.Location = new System.Drawing.Point(12, 106);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(180, 12);
            this.Label35.TabIndex = 42;
            this.Label35.Text = "Dodawanie ul. do adresu";
            // 
            // cbWlaczFinanse
            // 
            this.cbWlaczFinanse.Enabled = false;
            this.cbWlaczFinanse.Location = new System.Drawing.Point(281, 161);
            this.cbWlaczFinanse.Name = "cbWlaczFinanse";
            this.cbWlaczFinanse.Size = new System.Drawing.Size(44, 24);
            this.cbWlaczFinanse.TabIndex = 8;
            this.cbWlaczFinanse.Text = "tak";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(12, 166);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(160, 20);
            this.label42.TabIndex = 137;
            this.label42.Text = "Włącz moduł finansowy";
            // 
            // cbMetodaKasowa
            // 
            this.cbMetodaKasowa.Enabled = false;
            this.cbMetodaKasowa.Location = new System.Drawing.Point(281, 191);
            this.cbMetodaKasowa.Name = "cbMetodaKasowa";
            this.cbMetodaKasowa.Size = new System.Drawing.Size(56, 24);
            this.cbMetodaKasowa.TabIndex = 10;
            this.cbMetodaKasowa.Text = "tak";
            // 
            // Label27
            // 
            this.Label27.Location = new System.Drawing.Point(12, 196);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(140, 23);
            this.Label27.TabIndex = 139;
            this.Label27.Text = "Metoda kasowa";
            // 
            // Label37
            // 
            this.Label37.Location = new System.Drawing.Point(12, 47);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(252, 18);
            this.Label37.TabIndex = 141;
            this.Label37.Text = "Podstawowy  typ dokumentu";
            // 
            // cbDomyslnyDokument
            // 
            this.cbDomyslnyDokument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDomyslnyDokument.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDomyslnyDokument.Location = new System.Drawing.Point(281, 44);
            this.cbDomyslnyDokument.Name = "cbDomyslnyDokument";
            this.cbDomyslnyDokument.Size = new System.Drawing.Size(189, 21);
            this.cbDomyslnyDokument.TabIndex = 0;
            // 
            // cbPamietajWyszukiwanie
            // 
            this.cbPamietajWyszukiwanie.Location = new System.Drawing.Point(281, 221);
            this.cbPamietajWyszukiwanie.Name = "cbPamietajWyszukiwanie";
            this.cbPamietajWyszukiwanie.Size = new System.Drawing.Size(56, 24);
            this.cbPamietajWyszukiwanie.TabIndex = 12;
            this.cbPamietajWyszukiwanie.Text = "tak";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(242, 23);
            this.label2.TabIndex = 145;
            this.label2.Text = "Zapamiętaj wyszukiwanie na listach";
            // 
            // cbCzyNBP
            // 
            this.cbCzyNBP.Enabled = false;
            this.cbCzyNBP.Location = new System.Drawing.Point(281, 251);
            this.cbCzyNBP.Name = "cbCzyNBP";
            this.cbCzyNBP.Size = new System.Drawing.Size(179, 24);
            this.cbCzyNBP.TabIndex = 14;
            this.cbCzyNBP.Text = "tak";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 256);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(252, 32);
            this.label3.TabIndex = 147;
            this.label3.Text = "Pobieraj średnie kursy walut z NBP  (wymagane połączenie z internetem)";
            // 
            // cbSprzedwca
            // 
            this.cbSprzedwca.Enabled = false;
            this.cbSprzedwca.Location = new System.Drawing.Point(281, 71);
            this.cbSprzedwca.Name = "cbSprzedwca";
            this.cbSprzedwca.Size = new System.Drawing.Size(44, 24);
            this.cbSprzedwca.TabIndex = 1;
            this.cbSprzedwca.Text = "tak";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(263, 22);
            this.label5.TabIndex = 151;
            this.label5.Text = "Inny sprzedawca niż wystawca dokumentu";
            // 
            // cbStanyZWZ
            // 
            this.cbStanyZWZ.Enabled = false;
            this.cbStanyZWZ.Location = new System.Drawing.Point(281, 308);
            this.cbStanyZWZ.Name = "cbStanyZWZ";
            this.cbStanyZWZ.Size = new System.Drawing.Size(44, 24);
            this.cbStanyZWZ.TabIndex = 18;
            this.cbStanyZWZ.Text = "tak";
            // 
            // lblStanyZWZ
            // 
            this.lblStanyZWZ.Location = new System.Drawing.Point(12, 313);
            this.lblStanyZWZ.Name = "lblStanyZWZ";
            this.lblStanyZWZ.Size = new System.Drawing.Size(263, 26);
            this.lblStanyZWZ.TabIndex = 163;
            this.lblStanyZWZ.Text = "Włącz rozliczanie stanów towarowych z WZ";
            // 
            // cbDokumentyOSS
            // 
            this.cbDokumentyOSS.Enabled = false;
            this.cbDokumentyOSS.Location = new System.Drawing.Point(281, 338);
            this.cbDokumentyOSS.Name = "cbDokumentyOSS";
            this.cbDokumentyOSS.Size = new System.Drawing.Size(44, 24);
            this.cbDokumentyOSS.TabIndex = 20;
            this.cbDokumentyOSS.Text = "tak";
            // 
            // lblDokumentyOSS
            // 
            this.lblDokumentyOSS.Location = new System.Drawing.Point(12, 343);
            this.lblDokumentyOSS.Name = "lblDokumentyOSS";
            this.lblDokumentyOSS.Size = new System.Drawing.Size(263, 26);
            this.lblDokumentyOSS.TabIndex = 165;
            this.lblDokumentyOSS.Text = "Włącz faktury walutowe OSS";
            // 
            // cbCzyKursAutomatycznieDoFaktury
            // 
            this.cbCzyKursAutomatycznieDoFaktury.Enabled = false;
            this.cbCzyKursAutomatycznieDoFaktury.Location = new System.Drawing.Point(281, 278);
            this.cbCzyKursAutomatycznieDoFaktury.Name = "cbCzyKursAutomatycznieDoFaktury";
            this.cbCzyKursAutomatycznieDoFaktury.Size = new System.Drawing.Size(179, 24);
            this.cbCzyKursAutomatycznieDoFaktury.TabIndex = 16;
            this.cbCzyKursAutomatycznieDoFaktury.Text = "tak";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 283);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(252, 32);
            this.label4.TabIndex = 167;
            this.label4.Text = "Włącz automatyczne wprowadzanie aktualnego kursu waluty do dokumentu";
            // 
            // lblSrodowiskoKSeF
            // 
            this.lblSrodowiskoKSeF.Location = new System.Drawing.Point(6, 68);
            this.lblSrodowiskoKSeF.Name = "lblSrodowiskoKSeF";
            this.lblSrodowiskoKSeF.Size = new System.Drawing.Size(252, 18);
            this.lblSrodowiskoKSeF.TabIndex = 171;
            this.lblSrodowiskoKSeF.Text = "Typ środowiska KSeF";
            // 
            // cbSrodowiskoKSeF
            // 
            this.cbSrodowiskoKSeF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSrodowiskoKSeF.Enabled = false;
            this.cbSrodowiskoKSeF.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSrodowiskoKSeF.Location = new System.Drawing.Point(275, 68);
            this.cbSrodowiskoKSeF.Name = "cbSrodowiskoKSeF";
            this.cbSrodowiskoKSeF.Size = new System.Drawing.Size(190, 21);
            this.cbSrodowiskoKSeF.TabIndex = 23;
            // 
            // lblCzyKSeF
            // 
            this.lblCzyKSeF.Enabled = false;
            this.lblCzyKSeF.Location = new System.Drawing.Point(6, 43);
            this.lblCzyKSeF.Name = "lblCzyKSeF";
            this.lblCzyKSeF.Size = new System.Drawing.Size(263, 26);
            this.lblCzyKSeF.TabIndex = 169;
            this.lblCzyKSeF.Text = "Włącz automatyczną komunikacje z KSeF";
            // 
            // cbCzyKSeF
            // 
            this.cbCzyKSeF.Enabled = false;
            this.cbCzyKSeF.Location = new System.Drawing.Point(275, 38);
            this.cbCzyKSeF.Name = "cbCzyKSeF";
            this.cbCzyKSeF.Size = new System.Drawing.Size(44, 24);
            this.cbCzyKSeF.TabIndex = 22;
            this.cbCzyKSeF.Text = "tak";
            // 
            // CbCzyeFaktura
            // 
            this.CbCzyeFaktura.Location = new System.Drawing.Point(275, 11);
            this.CbCzyeFaktura.Name = "CbCzyeFaktura";
            this.CbCzyeFaktura.Size = new System.Drawing.Size(44, 24);
            this.CbCzyeFaktura.TabIndex = 21;
            this.CbCzyeFaktura.Text = "tak";
            // 
            // lblCzyeFaktura
            // 
            this.lblCzyeFaktura.Location = new System.Drawing.Point(7, 16);
            this.lblCzyeFaktura.Name = "lblCzyeFaktura";
            this.lblCzyeFaktura.Size = new System.Drawing.Size(263, 26);
            this.lblCzyeFaktura.TabIndex = 173;
            this.lblCzyeFaktura.Text = "Włącz ręczne generowanie eFaktury";
            // 
            // groupKSeF
            // 
            this.groupKSeF.Controls.Add(this.lblOpisKsef);
            this.groupKSeF.Controls.Add(this.lblCzyeFaktura);
            this.groupKSeF.Controls.Add(this.CbCzyeFaktura);
            this.groupKSeF.Controls.Add(this.lblCzyKSeF);
            this.groupKSeF.Controls.Add(this.cbCzyKSeF);
            this.groupKSeF.Controls.Add(this.lblSrodowiskoKSeF);
            this.groupKSeF.Controls.Add(this.cbSrodowiskoKSeF);
            this.groupKSeF.Location = new System.Drawing.Point(5, 372);
            this.groupKSeF.Name = "groupKSeF";
            this.groupKSeF.Size = new System.Drawing.Size(474, 165);
            this.groupKSeF.TabIndex = 174;
            this.groupKSeF.TabStop = false;
            this.groupKSeF.Text = "KSeF";
            // 
            // lblOpisKsef
            // 
            this.lblOpisKsef.Location = new System.Drawing.Point(7, 96);
            this.lblOpisKsef.Name = "lblOpisKsef";
            this.lblOpisKsef.Size = new System.Drawing.Size(458, 66);
            this.lblOpisKsef.TabIndex = 174;
            this.lblOpisKsef.Text = "Do komunikacji z KSeF wymagane jest założenie Tokenu i przypisanie go dla danego użytkownika.\r\nPrzejdź do eycji użytkownika i w zakładce Ksef wpisz wygenerowany w KSeF odpowieni Token.";
            this.lblOpisKsef.Visible = false;
            // 
            // fUstawieniaProgramy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(482, 592);
            this.Controls.Add(this.groupKSeF);
            this.Controls.Add(this.cbCzyKursAutomatycznieDoFaktury);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbDokumentyOSS);
            this.Controls.Add(this.lblDokumentyOSS);
            this.Controls.Add(this.cbStanyZWZ);
            this.Controls.Add(this.lblStanyZWZ);
            this.Controls.Add(this.cbSprzedwca);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbCzyNBP);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbPamietajWyszukiwanie);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Label37);
            this.Controls.Add(this.cbDomyslnyDokument);
            this.Controls.Add(this.cbMetodaKasowa);
            this.Controls.Add(this.Label27);
            this.Controls.Add(this.cbWlaczFinanse);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.cbCzyArchiwizowac);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.cbAutomatycznieUL);
            this.Controls.Add(this.Label35);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fUstawieniaProgramy";
            this.Text = "fUstawieniaProgramy";
            this.Load += new System.EventHandler(this.fUstawieniaProgramy_Load);
            this.groupKSeF.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
