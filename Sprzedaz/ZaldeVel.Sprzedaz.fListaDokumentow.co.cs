/*
 * Declares the controls, working state and lifecycle of a Windows Forms window built around a
 * document grid, with action buttons, several context menus, filter combo boxes, a checkbox, a
 * totals grid, timers and a save dialog. The constructor creates the controls, shows a wait cursor
 * and runs four setup calls in a fixed order. Only then does it turn on the search flag and
 * keyboard preview. Disposal releases the component container before handing over to the base
 * form. The state fields below the controls are shared by every method of the class.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

using ZaldeVel.Handlowcy;
using ADOX;
using ZaldeVel.Zakupy;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fListaDokumentow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container released in Dispose; it is null-checked there, so the form still disposes
        /// cleanly when nothing was ever placed in it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Controls marked internal can be reached by any type in the same assembly, while the
        /// private ones further down are reachable only from this class.
        /// </summary>
        internal ToolStripMenuItem mnuNadanie;
        internal ToolStripMenuItem menuNieProformy;
        internal ToolStripMenuItem mnuFaktura;
        internal ToolStripMenuItem mnuWplataBank;
        internal ToolStripSeparator mnuPasek;
        internal ToolStripMenuItem mnuOplac;
        internal ToolStripMenuItem mnuZamowienie;
        internal ToolStripMenuItem mnuZamowienienaPostawie;
        internal Button btDrukuj;
        internal Button btEdycja;
        internal Button btDodaj;
        internal Button btUsun;
        internal ToolStripSeparator MenuItem6;
        internal ToolStripMenuItem mnuDrukujDokument;
        internal ToolStripMenuItem mnuDrukujDuplikat;
        internal Button btKorekta;
        internal ToolStripMenuItem mnuDrukujOK;
        internal ToolStripSeparator MenuItem11;
        internal ToolStripMenuItem mnuWydrukNaPaczki;
        internal ContextMenuStrip mnuKontekstowe;
        internal ToolStripMenuItem mnuWplataKasa;
        internal ToolStripMenuItem mnuDoPdf;
        /// <summary>
        /// czas and timer1 are two separate Windows Forms timers; such a timer raises Tick only
        /// while enabled, so declaring it starts nothing on its own.
        /// </summary>
        internal Timer czas;
        internal Button btWiecej;
        internal ContextMenuStrip menuDokumenty;
        internal ToolStripMenuItem mnuProforma;
        internal ToolStripMenuItem mnuWyslij;
        internal ToolStripSeparator MenuItem20;
        internal ToolStripMenuItem mnuGwarancja;
        internal ToolStripSeparator MenuItem21;
        internal ToolStripMenuItem mnuNadruknakoperte;
        internal ToolStripMenuItem mnuProwizje;
        internal ToolStripMenuItem mnuWDT;
        internal TextBox lblSzukaj;
        internal Label Label1;
        internal ToolStripMenuItem mnuEtykieta;
        internal ToolStripMenuItem mnuDrukowanieSeryjne;
        internal ToolStripMenuItem mnuKopertySer;
        /// <summary>
        /// A DataView sorts and filters rows of a DataTable for display without changing the rows
        /// stored in the table.
        /// </summary>
        internal DataView DataView1;
        internal ToolStripMenuItem mnuFVW;
        internal ToolStripMenuItem mnuFVWOSS;
        internal ToolStripMenuItem menuProformaNaPodstawie;
        internal ToolStripMenuItem mnuParagon;
        internal ToolStripMenuItem menuRachunekUproszczony;
        internal ToolStripMenuItem menuRachunek;
        internal ToolStripSeparator MenuItem19;
        internal ToolStripMenuItem menuMarza;
        internal ToolStripMenuItem menuKopia;
        internal ToolStripMenuItem menuZestawieniProform;
        internal ToolStripMenuItem menuRachuneknapodstawie;
        internal ToolStripMenuItem menuWDTnaPodstawie;
        internal ToolStripMenuItem menuRUPnaPodstawie;
        internal ToolStripMenuItem menuFVWnaPodstawie;
        internal ToolStripMenuItem menuFMnaPodstawie;
        internal ToolStripMenuItem mnuNierozliczoneDokumenty;
        internal ToolStripSeparator MenuItem4;
        internal ToolStripMenuItem mnuSprzedazZaOkres;
        internal ToolStripSeparator MenuItem2;
        internal ToolStripMenuItem mnuPodglad;
        internal ContextMenuStrip menuWydruki;
        internal ToolTip ToolTip1;
        private Panel panelPrzyciski;
        private SplitContainer spliter;
        private Button btMinMax;
        /// <summary>
        /// A private grid that other types cannot reach directly, unlike the internal totals grid
        /// gridRazem.
        /// </summary>
        private DataGridView Grid;
        private ComboBox cbTypyDokomentow;
        private ComboBox cbOkresy;
        private CheckBox cbNieRozliczone;
        private Panel panelSumowania;
        private ToolStripMenuItem mnuFakturaKoncowa;
        private Button btReload;
        private ToolStripMenuItem mnuZestawienieParagonow;
        internal ToolStripMenuItem mnuRejestry;
        private ToolStripMenuItem mnuRejestParagonow;
        private ToolStripSeparator menuItem3;
        private ToolStripMenuItem mnuKonPodgladwydruku;
        private ToolStripMenuItem mnuFakturaZaliczkowa;
        private Timer timer1;
        private ToolStripMenuItem mnuWezwanieDoZaplaty;
        private ToolStripMenuItem mnuPonaglenie;
        private ToolStripMenuItem mnuWezwanie;
        private ToolStripMenuItem mnuNotaOdsetkowa;
        private ToolStripMenuItem mnuWZnapostawie;
        private ToolStripSeparator mnuWzPasek;
        private ToolStripMenuItem mnuNotatka;
        internal DataGridView gridRazem;
        private DataGridViewTextBoxColumn rcolRazem;
        private DataGridViewTextBoxColumn rcolNetto;
        private DataGridViewTextBoxColumn rcolVat;
        private DataGridViewTextBoxColumn rcolBrutto;
        private DataGridViewTextBoxColumn rcolDozaplaty;
        private ToolStripMenuItem mnuKonDrukuj;
        private ToolStripMenuItem mnuKonWyslij;
        private ToolStripMenuItem mnuProfromawWalucie;
        private ToolStripMenuItem mnuProWalnapodstawie;
        private ToolStripMenuItem mnuFiskalizuj;
        private ToolStripMenuItem menuItem1;
        private ToolStripSeparator menuItem8;
        private ToolStripSeparator menuItem5;
        private ToolStripMenuItem mnuRachunekwWalucienapostawie;
        private ToolStripMenuItem mnuProformaRachuneknapodstawie;
        private ToolStripMenuItem mnuRachunekwWalucie;
        private ToolStripMenuItem mnuProformaRachunek;
        private ToolStripSeparator mnuWZ_ofe;
        private ToolStripMenuItem mnuWznapostawie2;
        private ToolStripMenuItem mnuOfertanapodstawie;
        private ToolStripMenuItem mnuCMR;
        private ToolStripMenuItem menuFakturaVatNaPodstawie;
        private ToolStripMenuItem mnuParagonNaPodstawie;
        private ToolStripMenuItem mnuFaktKoncowa;
        private ToolStripMenuItem mnuRejestrOss;
        private ToolStripMenuItem mnuFVWOSSnaPodstawie;
        private ToolStripMenuItem mnuWyslijDoKSeF;
        private ToolStripSeparator mnuPasekKSeF;
        private ToolStripMenuItem mnueFaktura;
        private ToolStripMenuItem mnuEfakturaWproawdzNrKsef;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem mnuPotwierdzenieWywozuNaPodstawie;
        private ToolStripSeparator mnuPasekSprawdzVat;
        private ToolStripMenuItem mnuSprawdzPodatnikaVIES;
        private ToolStripMenuItem mnueFakturaWlacz;
        private ToolStripMenuItem mnuFaktZaliczkowa;
        private Button btSprawdzWKSeF;
        internal Button btWyslijDoKsef;
        /// <summary>
        /// A column field only refers to a column object; the grid shows it only after it has been
        /// added to that grid's Columns collection.
        /// </summary>
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colCzyKSeF;
        private DataGridViewTextBoxColumn colOpisKSeF;
        private DataGridViewTextBoxColumn colCzykorekta;
        private DataGridViewImageColumn colCzyDok;
        private DataGridViewImageColumn colCzyDruk;
        private DataGridViewImageColumn colCzyEmail;
        private DataGridViewImageColumn colCzyNota;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colTermin;
        private DataGridViewTextBoxColumn colIndeks;
        private DataGridViewTextBoxColumn colKontrahent;
        private DataGridViewTextBoxColumn colNip;
        private DataGridViewTextBoxColumn colNetto;
        private DataGridViewTextBoxColumn colWaluta;
        private DataGridViewTextBoxColumn colKorekta;
        private DataGridViewTextBoxColumn colSkorygowany;
        private DataGridViewTextBoxColumn colPozostalo;
        private DataGridViewTextBoxColumn colPesel;
        private DataGridViewTextBoxColumn colBrutto;
        private DataGridViewTextBoxColumn colTyp;
        private DataGridViewTextBoxColumn colSkrot;
        private DataGridViewTextBoxColumn colCzyDoKSeF;
        private DataGridViewTextBoxColumn colDataDruk;
        private DataGridViewTextBoxColumn colDataEmail;
        private DataGridViewTextBoxColumn colIsKoncowa;
        private DataGridViewTextBoxColumn netto_r;
        private DataGridViewTextBoxColumn brutto_r;
        private DataGridViewTextBoxColumn vat_r;
        private DataGridViewTextBoxColumn nrfiskalny;
        private DataGridViewTextBoxColumn coldataDok;
        private DataGridViewTextBoxColumn colNrKsef;
        private DataGridViewTextBoxColumn colDataWysylkiKSeF;
        private DataGridViewTextBoxColumn colDrataPotwierdzeniaKSeF;
        private DataGridViewTextBoxColumn colReferenceNumberKSeF;
        private DataGridViewTextBoxColumn colCzyNotatka;
        private DataGridViewTextBoxColumn colIdZam;

        /// <summary>
        /// Working state shared across the form's events; apart from mSzukana, each field starts at
        /// its type's default (null, false, 0 or DateTime.MinValue) until something assigns it.
        /// </summary>
        private fDokHand mDokHand;
        private bool Sz;
        private DataTable ds_dane;
        private cTypDok typyDokumentow;
        private fKorekta korekta;
        private fwNadrukNaPaczke Przelew;
        private DataTable tTabela;
        /// <summary>
        /// Stays false through the whole constructor and becomes true only after the initial load,
        /// so any code that checks it during those setup calls sees false.
        /// </summary>
        private bool czyMoznaSzukaj;
        /// <summary>
        /// Starts at 0 until assigned, so any code that reads it before then gets 0.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;
        private DateTime aktualnyCzas;
        private string mSzukana = "";

        /// <summary>
        /// Internal, so only code in the same assembly can create this window.
        /// </summary>
        internal fListaDokumentow ()
        {
            // Runs first because the later setup calls work with the form's controls, and this
            // call creates those controls.
            this.InitializeComponent ();
            // Loading runs synchronously on the UI thread, so the wait cursor tells the user the
            // window is busy until the calls below return.
            Cursor.Current = Cursors.WaitCursor;
            WczytanieTypodDokumentowDoCombobox ();
            WczytanieOkresowDoComboBox ();
            StylTabeli ();
            // The initial refresh runs last of the four setup calls, with 0 as its argument, after
            // both combo boxes have been filled and the table style has been set.
            Odswiez (0);
            Cursor.Current = Cursors.WaitCursor;
            // Turned on only after the first load has finished, as the final step before keyboard
            // preview.
            this.czyMoznaSzukaj = true;
            // With KeyPreview on, the form receives KeyDown, KeyPress and KeyUp before the control
            // that has focus, so form-level key handling works wherever the focus is.
            this.KeyPreview = true;
        }

        /// <summary>
        /// Standard dispose pattern: disposing is true when called through Dispose() and false when
        /// called from a finalizer, when managed objects must not be touched.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // The container is released only on an explicit dispose; during finalization it is
            // left alone, and a null container is skipped.
            if (disposing && components != null) {
                components.Dispose ();
            }
            // Always called, whatever the branch above did, so the base form releases its own
            // window handle and child controls.
            base.Dispose (disposing);
        }
    }
}
