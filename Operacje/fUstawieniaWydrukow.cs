/*
 * Edits the print options held in mDanePodstawowe and stored through mDanePodstawowe.mParametry by
 * copying values between them and the controls. The Load handler fills each control and then
 * enables or locks the edition-dependent ones by PRO. The save handler first parses the nine
 * column widths and the font size. Only when all of them parse does it copy every control into
 * mDanePodstawowe, write each value under its own key and finish with Odswiez. The defaults button
 * only rewrites the width boxes, so nothing is stored until a save follows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Embedded settings page with no border. It loads the print options from mDanePodstawowe when
    /// shown and writes them back, both to mDanePodstawowe and to the stored parameters, when
    /// "Zapisz" is clicked.
    /// </summary>
    class fUstawieniaWydrukow : System.Windows.Forms.Form
    {

        #region "  jest_wd  " 
        /// <summary>
        /// Only used in Dispose. InitializeComponent shown here never assigns it, which is why
        /// Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label41;
        internal System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button button2;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label Label7;
        /// <summary>
        /// This is a plain TextBox rather than a masked one. Its text is stored under "kopii" as a
        /// string, with no numeric check on save.
        /// </summary>
        internal System.Windows.Forms.TextBox txtIlosc;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label30;
        internal System.Windows.Forms.CheckBox cbDataDostawy;
        internal System.Windows.Forms.CheckBox cbBezOryginal;
        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.CheckBox cbOdbiorca;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.CheckBox cbZaplacono;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.CheckBox cbSzary;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.CheckBox cbVatBezPodpisu;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.CheckBox chbQrcode;
        internal System.Windows.Forms.Label label45;
        internal System.Windows.Forms.CheckBox cbWlaczWtymPLN;
        internal System.Windows.Forms.Label label39;
        internal System.Windows.Forms.Label Label37;
        /// <summary>
        /// DropDownList style keeps the selection to one of the three items or to no selection. No
        /// selection gives SelectedIndex -1.
        /// </summary>
        internal System.Windows.Forms.ComboBox cbZaokraglanie_rabatu;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Each radio pair sits in its own panel. That makes the two buttons exclusive of each
        /// other but independent of the other pairs, so moving a button out of its panel would join
        /// it to the form-level group.
        /// </summary>
        private System.Windows.Forms.RadioButton rbPodatnikWydruk1;
        private System.Windows.Forms.RadioButton rbPodatnikWydruk2;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbPlatnikWydruku1;
        private System.Windows.Forms.RadioButton rbPlatnikWydruku2;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.CheckBox cbPozycjeKorygowane;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label6;
        /// <summary>
        /// Enabled only when PRO is 1. The value loaded from RozmiarCzcionki is still parsed and
        /// written back on every save, so in other editions the stored size passes through
        /// unchanged.
        /// </summary>
        internal TextBoxWartoscBezMinus txtRozmiarCzcionki;
        /// <summary>
        /// The nine width boxes share mask "N1". Their text is what gets parsed on save, so what
        /// the mask lets through decides which values pass.
        /// </summary>
        internal TextBoxWartoscBezMinus txtNip;
        internal TextBoxWartoscBezMinus txtData;
        internal TextBoxWartoscBezMinus txtJm;
        internal TextBoxWartoscBezMinus txtVat;
        internal TextBoxWartoscBezMinus txtWartosc;
        internal TextBoxWartoscBezMinus txtIloscs;
        internal TextBoxWartoscBezMinus txtRabat;
        internal TextBoxWartoscBezMinus txtPkwiu;
        internal TextBoxWartoscBezMinus txtLp;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbPlatnikOrbiorcaWydruku1;
        private System.Windows.Forms.RadioButton rbPlatnikOdbiorcaWydruku2;
        internal System.Windows.Forms.Label label19;
        internal System.Windows.Forms.CheckBox cbPodgladD;
        internal System.Windows.Forms.Label label20;
        internal System.Windows.Forms.CheckBox cbGtuNaWydruku;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.CheckBox cbPrzedRabatem;
        internal System.Windows.Forms.Label Label26;
        internal System.Windows.Forms.CheckBox cbWydrukParagonuImiennego;
        internal System.Windows.Forms.Label label22;

        public fUstawieniaWydrukow()
        {
            // Builds the controls and wires the Click and Load handlers. Until Load runs, just
            // before the form is first shown, the boxes hold only designer defaults.
            InitializeComponent();
        }
        #endregion

        #region  "  jest_wd  " 
        private void label1_Click(object sender, System.EventArgs e)
        {

        }
        #endregion


        #region  "  jest_wd  " 
        /// <summary>
        /// Copies every control into mDanePodstawowe and saves each value under its own parameter
        /// key. The keys must match the ones read elsewhere, including "kopii", "szary",
        /// "zaplacono" and "przedrabatem".
        /// </summary>
        private void btZapisz_Click(object sender, System.EventArgs e)
        {
            // These are assigned only through TryParse. The copies into mDanePodstawowe further
            // down therefore see only values that parsed.
            float lp, wartosc, pkwiu, vat, rabat, jm, ilosc, data, nip;
            int rozmiar;
            // Every box is parsed before any field is touched. A single bad or empty value, for
            // example "abc" in the VAT width, returns with the message and leaves both
            // mDanePodstawowe and the stored parameters as they were.
            if (!float.TryParse(txtLp.Text, out lp) || !float.TryParse(txtWartosc.Text, out wartosc)
                || !float.TryParse(txtPkwiu.Text, out pkwiu) || !float.TryParse(txtVat.Text, out vat)
                || !float.TryParse(txtRabat.Text, out rabat) || !float.TryParse(txtJm.Text, out jm)
                || !float.TryParse(txtIloscs.Text, out ilosc) || !float.TryParse(txtData.Text, out data)
                || !float.TryParse(txtNip.Text, out nip) || !int.TryParse(txtRozmiarCzcionki.Text, out rozmiar))
            {
                // The button has not been disabled yet at this point, so this early return does
                // not need to re-enable it.
                cFunkcje.OknoWiadomosciInformacyjne("Nieprawidłowa szerokość pola lub rozmiar czcionki");
                return;
            }
            // The button is disabled while the values are written, so a second click cannot start
            // another save halfway through.
            btZapisz.Enabled = false;
            // From here on the values are written one at a time with no surrounding try block. An
            // exception from a Zapisz call leaves the earlier values stored and the later ones
            // unchanged.
            mDanePodstawowe.PodgladD = cbPodgladD.Checked;
            // An empty copy count is stored as "0" rather than as an empty string. txtIlosc has
            // MaxLength 1, so the stored count is a single character.
            if (string.IsNullOrEmpty(txtIlosc.Text))
            {
                txtIlosc.Text = "0";
            }
            // Stored as text straight away. No field on mDanePodstawowe is set for the copy count
            // here, and the load handler reads it back with CzyJest("kopii").
            mDanePodstawowe.mParametry.Zapisz("kopii", txtIlosc.Text);
            mDanePodstawowe.BezOryginal = cbBezOryginal.Checked;
            mDanePodstawowe.DataDostawy = cbDataDostawy.Checked;
            mDanePodstawowe.GtuNaWydruku = cbGtuNaWydruku.Checked;
            mDanePodstawowe.VatBezPodpisu = cbVatBezPodpisu.Checked;
            // Saved ahead of the main block. The load handler takes this checkbox from the
            // parameter, not from the field set on the line above.
            mDanePodstawowe.mParametry.Zapisz("VatBezPodpisu", cbVatBezPodpisu.Checked);
            mDanePodstawowe.Szary = cbSzary.Checked;
            mDanePodstawowe.Zaplacono = cbZaplacono.Checked;
            mDanePodstawowe.Odbiorca = cbOdbiorca.Checked;
            mDanePodstawowe.WlaczWTymPLN = cbWlaczWtymPLN.Checked;
            mDanePodstawowe.WydrukParagonuImiennego = cbWydrukParagonuImiennego.Checked;
            // The widths are parsed with the current culture. The load handler writes them with
            // the current culture's ToString, so a value like 20.5 shows and reads back as "20,5"
            // under a Polish locale.
            mDanePodstawowe.szLp = lp;
            mDanePodstawowe.szWartosc = wartosc;
            mDanePodstawowe.szPkwiu = pkwiu;
            mDanePodstawowe.szVat = vat;
            mDanePodstawowe.szRabat = rabat;
            mDanePodstawowe.szJm = jm;
            mDanePodstawowe.szIlosc = ilosc;
            mDanePodstawowe.szData = data;
            mDanePodstawowe.szNip = nip;
            mDanePodstawowe.KorygowanePozycje = cbPozycjeKorygowane.Checked;
            mDanePodstawowe.PrzedRabatem = cbPrzedRabatem.Checked;
            // The font size box uses mask "N0", so it is parsed as a whole number. The column
            // widths use "N1" and are parsed as floats.
            mDanePodstawowe.RozmiarCzcionki = rozmiar;
            // Each width is saved under its field's own name, so szLp goes under "szLp". The value
            // written is the parsed float just assigned, not the box text.
            mDanePodstawowe.mParametry.Zapisz("szLp", mDanePodstawowe.szLp);
            mDanePodstawowe.mParametry.Zapisz("szWartosc", mDanePodstawowe.szWartosc);
            mDanePodstawowe.mParametry.Zapisz("szPkwiu", mDanePodstawowe.szPkwiu);
            mDanePodstawowe.mParametry.Zapisz("szVat", mDanePodstawowe.szVat);
            mDanePodstawowe.mParametry.Zapisz("szRabat", mDanePodstawowe.szRabat);
            mDanePodstawowe.mParametry.Zapisz("szJm", mDanePodstawowe.szJm);
            mDanePodstawowe.mParametry.Zapisz("szIlosc", mDanePodstawowe.szIlosc);
            mDanePodstawowe.mParametry.Zapisz("szData", mDanePodstawowe.szData);
            mDanePodstawowe.mParametry.Zapisz("szNip", mDanePodstawowe.szNip);
            mDanePodstawowe.mParametry.Zapisz("zaplacono", mDanePodstawowe.Zaplacono);
            // The QR flag is saved from the checkbox directly and only copied into mDanePodstawowe
            // afterwards.
            mDanePodstawowe.mParametry.Zapisz("qrcode", chbQrcode.Checked);
            mDanePodstawowe.mParametry.Zapisz("szary", mDanePodstawowe.Szary);
            mDanePodstawowe.mParametry.Zapisz("odbiorca", mDanePodstawowe.Odbiorca);
            mDanePodstawowe.mParametry.Zapisz("BezOryginal", mDanePodstawowe.BezOryginal);
            mDanePodstawowe.mParametry.Zapisz("DataDostawy", mDanePodstawowe.DataDostawy);
            mDanePodstawowe.mParametry.Zapisz("GtuNaWydruku", mDanePodstawowe.GtuNaWydruku);
            mDanePodstawowe.mParametry.Zapisz("WlaczWTymPLN", mDanePodstawowe.WlaczWTymPLN);
            mDanePodstawowe.mParametry.Zapisz("WydrukParagonuImiennego", mDanePodstawowe.WydrukParagonuImiennego);
            // Written in every edition, even where the box is disabled. Without PRO this is just
            // the loaded size saved again.
            mDanePodstawowe.mParametry.Zapisz("RozmiarCzcionki", mDanePodstawowe.RozmiarCzcionki);
            mDanePodstawowe.mParametry.Zapisz("PodgladD", mDanePodstawowe.PodgladD);
            mDanePodstawowe.mParametry.Zapisz("KorygowanePozycje", mDanePodstawowe.KorygowanePozycje);
            mDanePodstawowe.mParametry.Zapisz("przedrabatem", mDanePodstawowe.PrzedRabatem);
            mDanePodstawowe.QRCode = chbQrcode.Checked;
            // The stored value is the list index, not the text: 0 is "0,01", 1 is "0,1" and 2 is
            // "1,0". Reordering or inserting items in the designer changes what existing stored
            // indexes mean.
            mDanePodstawowe.mParametry.Zapisz("Zaokraglenie_rabatu", cbZaokraglanie_rabatu.SelectedIndex);
            // Set only after the save so the held and stored values agree. If nothing is selected,
            // -1 is stored and held.
            mDanePodstawowe.Zaokraglenie_rabatu = cbZaokraglanie_rabatu.SelectedIndex;
            // Each pair of radio buttons is stored as a single bool. True means the second button,
            // the "/płatnik" or "/podatnik" variant, was chosen. The load handler maps it back the
            // same way.
            mDanePodstawowe.PlatnikWydruku = rbPlatnikWydruku2.Checked;
            mDanePodstawowe.mParametry.Zapisz("PlatnikWydruku", mDanePodstawowe.PlatnikWydruku);
            mDanePodstawowe.PlatnikOdbiorcaWydruku = rbPlatnikOdbiorcaWydruku2.Checked;
            mDanePodstawowe.mParametry.Zapisz("PlatnikOdbiorcaWydruku", mDanePodstawowe.PlatnikOdbiorcaWydruku);
            mDanePodstawowe.PodatnikWydruk = rbPodatnikWydruk2.Checked;
            mDanePodstawowe.mParametry.Zapisz("PodatnikWydruk", mDanePodstawowe.PodatnikWydruk);
            btZapisz.Enabled = true;
            // The confirmation is shown before the stored parameters are refreshed.
            cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
            // Refreshing after all writes lets later reads through mParametry see the values just
            // saved.
            mDanePodstawowe.mParametry.Odswiez();
        }
        #endregion

        #region  "  jest_wd  " 
        /// <summary>
        /// Fills every control from the current settings, then enables or locks the
        /// professional-edition options according to PRO.
        /// </summary>
        private void fUstawieniaDokumentow_Load(object sender, System.EventArgs e)
        {
            // Nothing in this handler writes to mParametry. Changes made here affect only what is
            // on screen until Zapisz is clicked.
            cbPodgladD.Checked = mDanePodstawowe.PodgladD;
            // The stored text goes into the box unparsed. MaxLength limits typing only, so a
            // longer stored string would still be shown in full.
            txtIlosc.Text = mDanePodstawowe.mParametry.CzyJest("kopii");
            cbBezOryginal.Checked = mDanePodstawowe.BezOryginal;
            cbDataDostawy.Checked = mDanePodstawowe.DataDostawy;
            cbGtuNaWydruku.Checked = mDanePodstawowe.GtuNaWydruku;
            // These checkboxes are read straight from the stored parameters, while the others come
            // from the values held in mDanePodstawowe. Both sources are written on save.
            cbVatBezPodpisu.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("VatBezPodpisu");
            cbSzary.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("szary");
            cbZaplacono.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("zaplacono");
            cbOdbiorca.Checked = mDanePodstawowe.Odbiorca;
            chbQrcode.Checked = mDanePodstawowe.QRCode;
            cbPozycjeKorygowane.Checked = mDanePodstawowe.KorygowanePozycje;
            // Formatted as a whole number, so 10 shows as "10" and int.TryParse reads it back as
            // 10 on save.
            txtRozmiarCzcionki.Text = mDanePodstawowe.RozmiarCzcionki.ToString();
            cbPrzedRabatem.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("przedrabatem");
            cbWlaczWtymPLN.Checked = mDanePodstawowe.WlaczWTymPLN;
            cbWydrukParagonuImiennego.Checked = mDanePodstawowe.WydrukParagonuImiennego;
            // These options are only editable in the professional edition. Their checked state is
            // still loaded and saved in every edition, so a value set earlier is kept, though it
            // cannot be changed here.
            if (mDanePodstawowe.PRO == 1)
            {
                cbWlaczWtymPLN.Enabled = true;
                chbQrcode.Enabled = true;
                cbPozycjeKorygowane.Enabled = true;
                txtRozmiarCzcionki.Enabled = true;
                cbOdbiorca.Enabled = true;
                cbGtuNaWydruku.Enabled = true;
                cbWydrukParagonuImiennego.Enabled = true;
            }
            else
            {
                cbWlaczWtymPLN.Enabled = false;
                chbQrcode.Enabled = false;
                cbPozycjeKorygowane.Enabled = false;
                txtRozmiarCzcionki.Enabled = false;
                cbOdbiorca.Enabled = false;
                cbGtuNaWydruku.Enabled = false;
                cbWydrukParagonuImiennego.Enabled = false;
            }
            // A false or unset flag selects the first button, so exactly one button in each panel
            // ends up checked.
            if (mDanePodstawowe.PlatnikWydruku == true)
            {
                rbPlatnikWydruku2.Checked = true;
            }
            else
            {
                rbPlatnikWydruku1.Checked = true;
            }
            if (mDanePodstawowe.PlatnikOdbiorcaWydruku == true)
            {
                rbPlatnikOdbiorcaWydruku2.Checked = true;
            }
            else
            {
                rbPlatnikOrbiorcaWydruku1.Checked = true;
            }
            if (mDanePodstawowe.PodatnikWydruk == true)
            {
                rbPodatnikWydruk2.Checked = true;
            }
            else
            {
                rbPodatnikWydruk1.Checked = true;
            }
            // These values replace the empty designer text. A save made straight after opening
            // therefore re-parses the numbers shown here rather than failing on empty boxes.
            txtLp.Text = mDanePodstawowe.szLp.ToString();
            txtWartosc.Text = mDanePodstawowe.szWartosc.ToString();
            txtPkwiu.Text = mDanePodstawowe.szPkwiu.ToString();
            txtVat.Text = mDanePodstawowe.szVat.ToString();
            txtRabat.Text = mDanePodstawowe.szRabat.ToString();
            txtJm.Text = mDanePodstawowe.szJm.ToString();
            txtIloscs.Text = mDanePodstawowe.szIlosc.ToString();
            txtData.Text = mDanePodstawowe.szData.ToString();
            txtNip.Text = mDanePodstawowe.szNip.ToString();
            // The stored value must be between -1 and 2. Any other index makes the ComboBox throw
            // ArgumentOutOfRangeException here, before the edition check below runs.
            cbZaokraglanie_rabatu.SelectedIndex = mDanePodstawowe.Zaokraglenie_rabatu;
            // This second PRO check must come after the index is loaded. If it ran first, the
            // loaded index would overwrite the reset to 0.
            if (mDanePodstawowe.PRO == 1)
            {
                cbZaokraglanie_rabatu.Enabled = true;
            }
            else
            {
                cbZaokraglanie_rabatu.Enabled = false;
                // Outside the professional edition the rounding list is reset to index 0 ("0,01")
                // on screen. The next save therefore stores 0, whatever value was stored before.
                cbZaokraglanie_rabatu.SelectedIndex = 0;
            }
        }
        #endregion

        #region  "  jest_wd  " 
        /// <summary>
        /// This restores only the column widths in millimetres. The copy count, the checkboxes and
        /// the font size stay as they are. The defaults are only applied to the stored parameters
        /// when the user saves.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            // After this click the boxes read 8, 27, 20, 18, 20, 9, 12, 25 and 25 for Lp, Pkwiu,
            // Rabat, Ilość, Wartość, VAT, Jm, Data and Nip. Whole numbers like "27" parse as 27.0
            // on save.
            txtLp.Text = "8";
            txtPkwiu.Text = "27";
            txtRabat.Text = "20";
            txtIloscs.Text = "18";
            txtWartosc.Text = "20";
            txtVat.Text = "9";
            txtJm.Text = "12";
            txtData.Text = "25";
            txtNip.Text = "25";
        }
        #endregion

        #region  "  jest_wd  " 
        /// <summary>
        /// Releases the designer container's components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components are released only when disposing is true. On a finalizer call
            // (false), managed components are left to their own finalization and only the base
            // form runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region  "  jest_wd  " 
        /// <summary>
        /// Suspends layout on the three radio panels and on the form while properties are set, then
        /// resumes it. Six edition-dependent controls start disabled here, while cbOdbiorca and
        /// cbZaokraglanie_rabatu start enabled. The Load handler sets the final state of all of
        /// them by PRO.
        /// </summary>
        private void InitializeComponent()
        {
            btZapisz = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            button2 = new System.Windows.Forms.Button();
            Label13 = new System.Windows.Forms.Label();
            Label14 = new System.Windows.Forms.Label();
            Label15 = new System.Windows.Forms.Label();
            Label11 = new System.Windows.Forms.Label();
            Label10 = new System.Windows.Forms.Label();
            Label9 = new System.Windows.Forms.Label();
            Label8 = new System.Windows.Forms.Label();
            Label7 = new System.Windows.Forms.Label();
            txtIlosc = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            Label30 = new System.Windows.Forms.Label();
            cbDataDostawy = new System.Windows.Forms.CheckBox();
            cbBezOryginal = new System.Windows.Forms.CheckBox();
            Label28 = new System.Windows.Forms.Label();
            cbOdbiorca = new System.Windows.Forms.CheckBox();
            Label18 = new System.Windows.Forms.Label();
            cbZaplacono = new System.Windows.Forms.CheckBox();
            Label17 = new System.Windows.Forms.Label();
            cbSzary = new System.Windows.Forms.CheckBox();
            Label16 = new System.Windows.Forms.Label();
            cbVatBezPodpisu = new System.Windows.Forms.CheckBox();
            Label12 = new System.Windows.Forms.Label();
            chbQrcode = new System.Windows.Forms.CheckBox();
            label45 = new System.Windows.Forms.Label();
            cbWlaczWtymPLN = new System.Windows.Forms.CheckBox();
            label39 = new System.Windows.Forms.Label();
            Label37 = new System.Windows.Forms.Label();
            cbZaokraglanie_rabatu = new System.Windows.Forms.ComboBox();
            panel1 = new System.Windows.Forms.Panel();
            rbPodatnikWydruk1 = new System.Windows.Forms.RadioButton();
            rbPodatnikWydruk2 = new System.Windows.Forms.RadioButton();
            label2 = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            rbPlatnikWydruku1 = new System.Windows.Forms.RadioButton();
            rbPlatnikWydruku2 = new System.Windows.Forms.RadioButton();
            label3 = new System.Windows.Forms.Label();
            cbPozycjeKorygowane = new System.Windows.Forms.CheckBox();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            txtRozmiarCzcionki = new TextBoxWartoscBezMinus();
            panel3 = new System.Windows.Forms.Panel();
            rbPlatnikOrbiorcaWydruku1 = new System.Windows.Forms.RadioButton();
            rbPlatnikOdbiorcaWydruku2 = new System.Windows.Forms.RadioButton();
            label19 = new System.Windows.Forms.Label();
            cbPodgladD = new System.Windows.Forms.CheckBox();
            label20 = new System.Windows.Forms.Label();
            cbGtuNaWydruku = new System.Windows.Forms.CheckBox();
            label21 = new System.Windows.Forms.Label();
            cbPrzedRabatem = new System.Windows.Forms.CheckBox();
            Label26 = new System.Windows.Forms.Label();
            cbWydrukParagonuImiennego = new System.Windows.Forms.CheckBox();
            label22 = new System.Windows.Forms.Label();
            txtNip = new TextBoxWartoscBezMinus();
            txtData = new TextBoxWartoscBezMinus();
            txtJm = new TextBoxWartoscBezMinus();
            txtVat = new TextBoxWartoscBezMinus();
            txtWartosc = new TextBoxWartoscBezMinus();
            txtIloscs = new TextBoxWartoscBezMinus();
            txtRabat = new TextBoxWartoscBezMinus();
            txtPkwiu = new TextBoxWartoscBezMinus();
            txtLp = new TextBoxWartoscBezMinus();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // btZapisz
            // 
            btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btZapisz.Location = new System.Drawing.Point(380, 12);
            btZapisz.Name = "btZapisz";
            btZapisz.Size = new System.Drawing.Size(75, 23);
            btZapisz.TabIndex = 100;
            btZapisz.Text = "Zapisz";
            btZapisz.UseVisualStyleBackColor = true;
            btZapisz.Click += new System.EventHandler(btZapisz_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(149, 16);
            label1.TabIndex = 103;
            label1.Text = "Parametry wydruków";
            label1.Click += new System.EventHandler(label1_Click);
            // 
            // label41
            // 
            label41.Location = new System.Drawing.Point(16, 800);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(118, 18);
            label41.TabIndex = 124;
            label41.Text = "Pole \"Nip\"";
            // 
            // label40
            // 
            label40.Location = new System.Drawing.Point(16, 774);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(118, 18);
            label40.TabIndex = 122;
            label40.Text = "Pole \"Data\"";
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(19, 821);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(164, 23);
            button2.TabIndex = 60;
            button2.Text = "Przywróć domyślne szerokości";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            // 
            // Label13
            // 
            Label13.Location = new System.Drawing.Point(16, 748);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(118, 18);
            Label13.TabIndex = 118;
            Label13.Text = "Pole \"Jm\"";
            // 
            // Label14
            // 
            Label14.Location = new System.Drawing.Point(16, 722);
            Label14.Name = "Label14";
            Label14.Size = new System.Drawing.Size(118, 18);
            Label14.TabIndex = 116;
            Label14.Text = "Pole \"VAT\"";
            // 
            // Label15
            // 
            Label15.Location = new System.Drawing.Point(16, 696);
            Label15.Name = "Label15";
            Label15.Size = new System.Drawing.Size(118, 18);
            Label15.TabIndex = 114;
            Label15.Text = "Pole \"Wartości\"";
            // 
            // Label11
            // 
            Label11.Location = new System.Drawing.Point(16, 670);
            Label11.Name = "Label11";
            Label11.Size = new System.Drawing.Size(118, 18);
            Label11.TabIndex = 112;
            Label11.Text = "Pole \"Ilość\"";
            // 
            // Label10
            // 
            Label10.Location = new System.Drawing.Point(16, 644);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(118, 18);
            Label10.TabIndex = 110;
            Label10.Text = "Pole \"Rabat\"";
            // 
            // Label9
            // 
            Label9.Location = new System.Drawing.Point(16, 618);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(118, 18);
            Label9.TabIndex = 108;
            Label9.Text = "Pole \"Pkwiu\"";
            // 
            // Label8
            // 
            Label8.Location = new System.Drawing.Point(16, 573);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(246, 16);
            Label8.TabIndex = 105;
            Label8.Text = "Szerokości pól na wydruku dokumentów w mm";
            // 
            // Label7
            // 
            Label7.Location = new System.Drawing.Point(16, 592);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(118, 18);
            Label7.TabIndex = 0;
            Label7.Text = "Pole \"Lp\"";
            // 
            // txtIlosc
            // 
            txtIlosc.Location = new System.Drawing.Point(282, 67);
            txtIlosc.MaxLength = 1;
            txtIlosc.Name = "txtIlosc";
            txtIlosc.Size = new System.Drawing.Size(44, 20);
            txtIlosc.TabIndex = 4;
            txtIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label4
            // 
            Label4.Location = new System.Drawing.Point(14, 70);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(138, 20);
            Label4.TabIndex = 0;
            Label4.Text = "Ilość kopii wydruku";
            // 
            // Label30
            // 
            Label30.Location = new System.Drawing.Point(12, 128);
            Label30.Name = "Label30";
            Label30.Size = new System.Drawing.Size(160, 23);
            Label30.TabIndex = 4;
            Label30.Text = "Zawsze drukuj datę dostawy";
            // 
            // cbDataDostawy
            // 
            cbDataDostawy.Location = new System.Drawing.Point(283, 123);
            cbDataDostawy.Name = "cbDataDostawy";
            cbDataDostawy.Size = new System.Drawing.Size(56, 24);
            cbDataDostawy.TabIndex = 8;
            cbDataDostawy.Text = "tak";
            // 
            // cbBezOryginal
            // 
            cbBezOryginal.Location = new System.Drawing.Point(283, 93);
            cbBezOryginal.Name = "cbBezOryginal";
            cbBezOryginal.Size = new System.Drawing.Size(56, 24);
            cbBezOryginal.TabIndex = 6;
            cbBezOryginal.Text = "tak";
            // 
            // Label28
            // 
            Label28.Location = new System.Drawing.Point(14, 98);
            Label28.Name = "Label28";
            Label28.Size = new System.Drawing.Size(244, 23);
            Label28.TabIndex = 2;
            Label28.Text = "Wydruk bez oryginał, kopia";
            // 
            // cbOdbiorca
            // 
            cbOdbiorca.Location = new System.Drawing.Point(283, 273);
            cbOdbiorca.Name = "cbOdbiorca";
            cbOdbiorca.Size = new System.Drawing.Size(52, 24);
            cbOdbiorca.TabIndex = 16;
            cbOdbiorca.Text = "tak";
            // 
            // Label18
            // 
            Label18.Location = new System.Drawing.Point(12, 278);
            Label18.Name = "Label18";
            Label18.Size = new System.Drawing.Size(172, 16);
            Label18.TabIndex = 12;
            Label18.Text = "Odbiorca na dokumentach";
            // 
            // cbZaplacono
            // 
            cbZaplacono.Location = new System.Drawing.Point(283, 243);
            cbZaplacono.Name = "cbZaplacono";
            cbZaplacono.Size = new System.Drawing.Size(56, 24);
            cbZaplacono.TabIndex = 14;
            cbZaplacono.Text = "tak";
            // 
            // Label17
            // 
            Label17.Location = new System.Drawing.Point(12, 248);
            Label17.Name = "Label17";
            Label17.Size = new System.Drawing.Size(172, 16);
            Label17.TabIndex = 10;
            Label17.Text = "Wyłącz napis \"Zapłacono\"";
            // 
            // cbSzary
            // 
            cbSzary.Location = new System.Drawing.Point(283, 213);
            cbSzary.Name = "cbSzary";
            cbSzary.Size = new System.Drawing.Size(56, 24);
            cbSzary.TabIndex = 12;
            cbSzary.Text = "tak";
            // 
            // Label16
            // 
            Label16.Location = new System.Drawing.Point(12, 218);
            Label16.Name = "Label16";
            Label16.Size = new System.Drawing.Size(246, 23);
            Label16.TabIndex = 8;
            Label16.Text = "Wyłącz szary kolor na wydrukach";
            // 
            // cbVatBezPodpisu
            // 
            cbVatBezPodpisu.Location = new System.Drawing.Point(283, 153);
            cbVatBezPodpisu.Name = "cbVatBezPodpisu";
            cbVatBezPodpisu.Size = new System.Drawing.Size(56, 24);
            cbVatBezPodpisu.TabIndex = 10;
            cbVatBezPodpisu.Text = "tak";
            // 
            // Label12
            // 
            Label12.Location = new System.Drawing.Point(12, 158);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(140, 23);
            Label12.TabIndex = 6;
            Label12.Text = "Faktura bez podpisu";
            // 
            // chbQrcode
            // 
            chbQrcode.Enabled = false;
            chbQrcode.Location = new System.Drawing.Point(282, 456);
            chbQrcode.Name = "chbQrcode";
            chbQrcode.Size = new System.Drawing.Size(44, 24);
            chbQrcode.TabIndex = 26;
            chbQrcode.Text = "tak";
            // 
            // label45
            // 
            label45.Location = new System.Drawing.Point(11, 461);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(160, 20);
            label45.TabIndex = 16;
            label45.Text = "Włącz drukowanie QR Code";
            // 
            // cbWlaczWtymPLN
            // 
            cbWlaczWtymPLN.Enabled = false;
            cbWlaczWtymPLN.Location = new System.Drawing.Point(282, 426);
            cbWlaczWtymPLN.Name = "cbWlaczWtymPLN";
            cbWlaczWtymPLN.Size = new System.Drawing.Size(44, 24);
            cbWlaczWtymPLN.TabIndex = 24;
            cbWlaczWtymPLN.Text = "tak";
            // 
            // label39
            // 
            label39.Location = new System.Drawing.Point(11, 431);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(263, 30);
            label39.TabIndex = 14;
            label39.Text = "Włącz Razem w PLN  na wydruku faktury walutowej";
            // 
            // Label37
            // 
            Label37.Location = new System.Drawing.Point(12, 489);
            Label37.Name = "Label37";
            Label37.Size = new System.Drawing.Size(252, 18);
            Label37.TabIndex = 18;
            Label37.Text = "Zaokrąglanie rabatu na wydruku";
            // 
            // cbZaokraglanie_rabatu
            // 
            cbZaokraglanie_rabatu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbZaokraglanie_rabatu.ForeColor = System.Drawing.SystemColors.WindowText;
            cbZaokraglanie_rabatu.Items.AddRange(new object[] {
            "0,01",
            "0,1",
            "1,0"});
            cbZaokraglanie_rabatu.Location = new System.Drawing.Point(281, 486);
            cbZaokraglanie_rabatu.Name = "cbZaokraglanie_rabatu";
            cbZaokraglanie_rabatu.Size = new System.Drawing.Size(72, 21);
            cbZaokraglanie_rabatu.TabIndex = 28;
            // 
            // panel1
            // 
            panel1.Controls.Add(rbPodatnikWydruk1);
            panel1.Controls.Add(rbPodatnikWydruk2);
            panel1.Controls.Add(label2);
            panel1.Location = new System.Drawing.Point(12, 303);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(451, 26);
            panel1.TabIndex = 18;
            // 
            // rbPodatnikWydruk1
            // 
            rbPodatnikWydruk1.AutoSize = true;
            rbPodatnikWydruk1.Location = new System.Drawing.Point(167, 0);
            rbPodatnikWydruk1.Name = "rbPodatnikWydruk1";
            rbPodatnikWydruk1.Size = new System.Drawing.Size(84, 17);
            rbPodatnikWydruk1.TabIndex = 28;
            rbPodatnikWydruk1.TabStop = true;
            rbPodatnikWydruk1.Text = "Sprzedawca";
            rbPodatnikWydruk1.UseVisualStyleBackColor = true;
            // 
            // rbPodatnikWydruk2
            // 
            rbPodatnikWydruk2.AutoSize = true;
            rbPodatnikWydruk2.Location = new System.Drawing.Point(270, 0);
            rbPodatnikWydruk2.Name = "rbPodatnikWydruk2";
            rbPodatnikWydruk2.Size = new System.Drawing.Size(130, 17);
            rbPodatnikWydruk2.TabIndex = 30;
            rbPodatnikWydruk2.TabStop = true;
            rbPodatnikWydruk2.Text = "Sprzedawca/podatnik";
            rbPodatnikWydruk2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(0, 1);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(160, 20);
            label2.TabIndex = 17;
            label2.Text = "Opis sprzedawcy na wydruku";
            // 
            // panel2
            // 
            panel2.Controls.Add(rbPlatnikWydruku1);
            panel2.Controls.Add(rbPlatnikWydruku2);
            panel2.Controls.Add(label3);
            panel2.Location = new System.Drawing.Point(12, 335);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(451, 26);
            panel2.TabIndex = 20;
            // 
            // rbPlatnikWydruku1
            // 
            rbPlatnikWydruku1.AutoSize = true;
            rbPlatnikWydruku1.Location = new System.Drawing.Point(167, 0);
            rbPlatnikWydruku1.Name = "rbPlatnikWydruku1";
            rbPlatnikWydruku1.Size = new System.Drawing.Size(70, 17);
            rbPlatnikWydruku1.TabIndex = 32;
            rbPlatnikWydruku1.TabStop = true;
            rbPlatnikWydruku1.Text = "Nabywca";
            rbPlatnikWydruku1.UseVisualStyleBackColor = true;
            // 
            // rbPlatnikWydruku2
            // 
            rbPlatnikWydruku2.AutoSize = true;
            rbPlatnikWydruku2.Location = new System.Drawing.Point(270, 0);
            rbPlatnikWydruku2.Name = "rbPlatnikWydruku2";
            rbPlatnikWydruku2.Size = new System.Drawing.Size(108, 17);
            rbPlatnikWydruku2.TabIndex = 34;
            rbPlatnikWydruku2.TabStop = true;
            rbPlatnikWydruku2.Text = "Nabywca/płatnik";
            rbPlatnikWydruku2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(0, 1);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(160, 20);
            label3.TabIndex = 17;
            label3.Text = "Opis nabywcy na wydruku";
            // 
            // cbPozycjeKorygowane
            // 
            cbPozycjeKorygowane.Enabled = false;
            cbPozycjeKorygowane.Location = new System.Drawing.Point(285, 511);
            cbPozycjeKorygowane.Name = "cbPozycjeKorygowane";
            cbPozycjeKorygowane.Size = new System.Drawing.Size(44, 24);
            cbPozycjeKorygowane.TabIndex = 30;
            cbPozycjeKorygowane.Text = "tak";
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(14, 516);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(254, 20);
            label5.TabIndex = 127;
            label5.Text = "Drukuj tylko pozycje korygowane";
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(16, 852);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(251, 32);
            label6.TabIndex = 128;
            label6.Text = "Rozmiar czcionki na wydruku faktury (domyśle 10pt)";
            // 
            // txtRozmiarCzcionki
            // 
            txtRozmiarCzcionki.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtRozmiarCzcionki.Enabled = false;
            txtRozmiarCzcionki.FontPlaceholder = null;
            txtRozmiarCzcionki.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtRozmiarCzcionki.Location = new System.Drawing.Point(284, 850);
            txtRozmiarCzcionki.Mask = "N0";
            txtRozmiarCzcionki.MaxLength = 32767;
            txtRozmiarCzcionki.Mulitiline = false;
            txtRozmiarCzcionki.Name = "txtRozmiarCzcionki";
            txtRozmiarCzcionki.Placeholder = "";
            txtRozmiarCzcionki.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtRozmiarCzcionki.SelectionLength = 0;
            txtRozmiarCzcionki.SelectionStart = 0;
            txtRozmiarCzcionki.Size = new System.Drawing.Size(72, 20);
            txtRozmiarCzcionki.TabIndex = 62;
            txtRozmiarCzcionki.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel3
            // 
            panel3.Controls.Add(rbPlatnikOrbiorcaWydruku1);
            panel3.Controls.Add(rbPlatnikOdbiorcaWydruku2);
            panel3.Controls.Add(label19);
            panel3.Location = new System.Drawing.Point(12, 363);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(451, 26);
            panel3.TabIndex = 22;
            // 
            // rbPlatnikOrbiorcaWydruku1
            // 
            rbPlatnikOrbiorcaWydruku1.AutoSize = true;
            rbPlatnikOrbiorcaWydruku1.Location = new System.Drawing.Point(167, 0);
            rbPlatnikOrbiorcaWydruku1.Name = "rbPlatnikOrbiorcaWydruku1";
            rbPlatnikOrbiorcaWydruku1.Size = new System.Drawing.Size(68, 17);
            rbPlatnikOrbiorcaWydruku1.TabIndex = 36;
            rbPlatnikOrbiorcaWydruku1.TabStop = true;
            rbPlatnikOrbiorcaWydruku1.Text = "Odbiorca";
            rbPlatnikOrbiorcaWydruku1.UseVisualStyleBackColor = true;
            // 
            // rbPlatnikOdbiorcaWydruku2
            // 
            rbPlatnikOdbiorcaWydruku2.AutoSize = true;
            rbPlatnikOdbiorcaWydruku2.Location = new System.Drawing.Point(270, 0);
            rbPlatnikOdbiorcaWydruku2.Name = "rbPlatnikOdbiorcaWydruku2";
            rbPlatnikOdbiorcaWydruku2.Size = new System.Drawing.Size(106, 17);
            rbPlatnikOdbiorcaWydruku2.TabIndex = 38;
            rbPlatnikOdbiorcaWydruku2.TabStop = true;
            rbPlatnikOdbiorcaWydruku2.Text = "Odbiorca/płatnik";
            rbPlatnikOdbiorcaWydruku2.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            label19.Location = new System.Drawing.Point(0, 1);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(160, 20);
            label19.TabIndex = 17;
            label19.Text = "Opis odbiorcy na wydruku";
            // 
            // cbPodgladD
            // 
            cbPodgladD.Location = new System.Drawing.Point(281, 37);
            cbPodgladD.Name = "cbPodgladD";
            cbPodgladD.Size = new System.Drawing.Size(44, 24);
            cbPodgladD.TabIndex = 2;
            cbPodgladD.Text = "tak";
            // 
            // label20
            // 
            label20.Location = new System.Drawing.Point(12, 42);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(249, 20);
            label20.TabIndex = 130;
            label20.Text = "Wydruk bez podglądu";
            // 
            // cbGtuNaWydruku
            // 
            cbGtuNaWydruku.Enabled = false;
            cbGtuNaWydruku.Location = new System.Drawing.Point(285, 541);
            cbGtuNaWydruku.Name = "cbGtuNaWydruku";
            cbGtuNaWydruku.Size = new System.Drawing.Size(44, 24);
            cbGtuNaWydruku.TabIndex = 32;
            cbGtuNaWydruku.Text = "tak";
            // 
            // label21
            // 
            label21.Location = new System.Drawing.Point(14, 546);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(254, 20);
            label21.TabIndex = 147;
            label21.Text = "Drukuj kody GTU i procedur na fakturze";
            // 
            // cbPrzedRabatem
            // 
            cbPrzedRabatem.Location = new System.Drawing.Point(283, 183);
            cbPrzedRabatem.Name = "cbPrzedRabatem";
            cbPrzedRabatem.Size = new System.Drawing.Size(44, 24);
            cbPrzedRabatem.TabIndex = 11;
            cbPrzedRabatem.Text = "tak";
            // 
            // Label26
            // 
            Label26.Location = new System.Drawing.Point(14, 188);
            Label26.Name = "Label26";
            Label26.Size = new System.Drawing.Size(116, 16);
            Label26.TabIndex = 149;
            Label26.Text = "Cena przed rabatem";
            // 
            // cbWydrukParagonuImiennego
            // 
            cbWydrukParagonuImiennego.Enabled = false;
            cbWydrukParagonuImiennego.Location = new System.Drawing.Point(283, 396);
            cbWydrukParagonuImiennego.Name = "cbWydrukParagonuImiennego";
            cbWydrukParagonuImiennego.Size = new System.Drawing.Size(44, 24);
            cbWydrukParagonuImiennego.TabIndex = 21;
            cbWydrukParagonuImiennego.Text = "tak";
            // 
            // label22
            // 
            label22.Location = new System.Drawing.Point(10, 401);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(263, 30);
            label22.TabIndex = 150;
            label22.Text = "Włącz drukowanie danych nabywcy na paragonie";
            // 
            // txtNip
            // 
            txtNip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtNip.FontPlaceholder = null;
            txtNip.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtNip.Location = new System.Drawing.Point(284, 798);
            txtNip.Mask = "N1";
            txtNip.MaxLength = 32767;
            txtNip.Mulitiline = false;
            txtNip.Name = "txtNip";
            txtNip.Placeholder = "";
            txtNip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtNip.SelectionLength = 0;
            txtNip.SelectionStart = 0;
            txtNip.Size = new System.Drawing.Size(72, 20);
            txtNip.TabIndex = 58;
            txtNip.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtData
            // 
            txtData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtData.FontPlaceholder = null;
            txtData.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtData.Location = new System.Drawing.Point(284, 772);
            txtData.Mask = "N1";
            txtData.MaxLength = 32767;
            txtData.Mulitiline = false;
            txtData.Name = "txtData";
            txtData.Placeholder = "";
            txtData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtData.SelectionLength = 0;
            txtData.SelectionStart = 0;
            txtData.Size = new System.Drawing.Size(72, 20);
            txtData.TabIndex = 56;
            txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtJm
            // 
            txtJm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtJm.FontPlaceholder = null;
            txtJm.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtJm.Location = new System.Drawing.Point(284, 746);
            txtJm.Mask = "N1";
            txtJm.MaxLength = 32767;
            txtJm.Mulitiline = false;
            txtJm.Name = "txtJm";
            txtJm.Placeholder = "";
            txtJm.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtJm.SelectionLength = 0;
            txtJm.SelectionStart = 0;
            txtJm.Size = new System.Drawing.Size(72, 20);
            txtJm.TabIndex = 54;
            txtJm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtVat
            // 
            txtVat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtVat.FontPlaceholder = null;
            txtVat.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtVat.Location = new System.Drawing.Point(284, 720);
            txtVat.Mask = "N1";
            txtVat.MaxLength = 32767;
            txtVat.Mulitiline = false;
            txtVat.Name = "txtVat";
            txtVat.Placeholder = "";
            txtVat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtVat.SelectionLength = 0;
            txtVat.SelectionStart = 0;
            txtVat.Size = new System.Drawing.Size(72, 20);
            txtVat.TabIndex = 52;
            txtVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtWartosc
            // 
            txtWartosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtWartosc.FontPlaceholder = null;
            txtWartosc.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtWartosc.Location = new System.Drawing.Point(284, 694);
            txtWartosc.Mask = "N1";
            txtWartosc.MaxLength = 32767;
            txtWartosc.Mulitiline = false;
            txtWartosc.Name = "txtWartosc";
            txtWartosc.Placeholder = "";
            txtWartosc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtWartosc.SelectionLength = 0;
            txtWartosc.SelectionStart = 0;
            txtWartosc.Size = new System.Drawing.Size(72, 20);
            txtWartosc.TabIndex = 50;
            txtWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtIloscs
            // 
            txtIloscs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtIloscs.FontPlaceholder = null;
            txtIloscs.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtIloscs.Location = new System.Drawing.Point(284, 668);
            txtIloscs.Mask = "N1";
            txtIloscs.MaxLength = 32767;
            txtIloscs.Mulitiline = false;
            txtIloscs.Name = "txtIloscs";
            txtIloscs.Placeholder = "";
            txtIloscs.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtIloscs.SelectionLength = 0;
            txtIloscs.SelectionStart = 0;
            txtIloscs.Size = new System.Drawing.Size(72, 20);
            txtIloscs.TabIndex = 48;
            txtIloscs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRabat
            // 
            txtRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtRabat.FontPlaceholder = null;
            txtRabat.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtRabat.Location = new System.Drawing.Point(284, 642);
            txtRabat.Mask = "N1";
            txtRabat.MaxLength = 32767;
            txtRabat.Mulitiline = false;
            txtRabat.Name = "txtRabat";
            txtRabat.Placeholder = "";
            txtRabat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtRabat.SelectionLength = 0;
            txtRabat.SelectionStart = 0;
            txtRabat.Size = new System.Drawing.Size(72, 20);
            txtRabat.TabIndex = 46;
            txtRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPkwiu
            // 
            txtPkwiu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtPkwiu.FontPlaceholder = null;
            txtPkwiu.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtPkwiu.Location = new System.Drawing.Point(284, 616);
            txtPkwiu.Mask = "N1";
            txtPkwiu.MaxLength = 32767;
            txtPkwiu.Mulitiline = false;
            txtPkwiu.Name = "txtPkwiu";
            txtPkwiu.Placeholder = "";
            txtPkwiu.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtPkwiu.SelectionLength = 0;
            txtPkwiu.SelectionStart = 0;
            txtPkwiu.Size = new System.Drawing.Size(72, 20);
            txtPkwiu.TabIndex = 44;
            txtPkwiu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLp
            // 
            txtLp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtLp.FontPlaceholder = null;
            txtLp.ForeColorPlaceholder = System.Drawing.Color.Empty;
            txtLp.Location = new System.Drawing.Point(284, 590);
            txtLp.Mask = "N1";
            txtLp.MaxLength = 32767;
            txtLp.Mulitiline = false;
            txtLp.Name = "txtLp";
            txtLp.Placeholder = "";
            txtLp.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtLp.SelectionLength = 0;
            txtLp.SelectionStart = 0;
            txtLp.Size = new System.Drawing.Size(72, 20);
            txtLp.TabIndex = 42;
            txtLp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fUstawieniaWydrukow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(467, 882);
            Controls.Add(cbWydrukParagonuImiennego);
            Controls.Add(label22);
            Controls.Add(cbPrzedRabatem);
            Controls.Add(Label26);
            Controls.Add(cbGtuNaWydruku);
            Controls.Add(label21);
            Controls.Add(cbPodgladD);
            Controls.Add(label20);
            Controls.Add(panel3);
            Controls.Add(label6);
            Controls.Add(txtRozmiarCzcionki);
            Controls.Add(cbPozycjeKorygowane);
            Controls.Add(label5);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(Label37);
            Controls.Add(cbZaokraglanie_rabatu);
            Controls.Add(chbQrcode);
            Controls.Add(label45);
            Controls.Add(cbWlaczWtymPLN);
            Controls.Add(label39);
            Controls.Add(cbOdbiorca);
            Controls.Add(Label18);
            Controls.Add(cbZaplacono);
            Controls.Add(Label17);
            Controls.Add(cbSzary);
            Controls.Add(Label16);
            Controls.Add(cbVatBezPodpisu);
            Controls.Add(Label12);
            Controls.Add(Label30);
            Controls.Add(cbDataDostawy);
            Controls.Add(cbBezOryginal);
            Controls.Add(Label28);
            Controls.Add(txtIlosc);
            Controls.Add(Label4);
            Controls.Add(label41);
            Controls.Add(label40);
            Controls.Add(button2);
            Controls.Add(Label13);
            Controls.Add(Label14);
            Controls.Add(Label15);
            Controls.Add(Label11);
            Controls.Add(Label10);
            Controls.Add(Label9);
            Controls.Add(Label8);
            Controls.Add(Label7);
            Controls.Add(txtNip);
            Controls.Add(txtData);
            Controls.Add(txtJm);
            Controls.Add(txtVat);
            Controls.Add(txtWartosc);
            Controls.Add(txtIloscs);
            Controls.Add(txtRabat);
            Controls.Add(txtPkwiu);
            Controls.Add(txtLp);
            Controls.Add(btZapisz);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "fUstawieniaWydrukow";
            Text = "fUstawieniaDokumentow";
            Load += new System.EventHandler(fUstawieniaDokumentow_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}
