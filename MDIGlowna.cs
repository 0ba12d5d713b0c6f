/*
 * Declares the application's main window as a Windows Forms form. Its fields hold the menus,
 * context menus, buttons, panel, dialogs, rate grid, timer and tooltip it shows, plus references
 * to many child list and detail forms, a few date and program-type values, and a company object.
 * The only behaviour here is disposal: Dispose releases the components container when called
 * explicitly, then lets the base Form release its window handle and controls. Every field starts
 * at its type default (null, 0 or false) until something assigns it.
 */
using System.ComponentModel;
using System.Security;
using System.Windows.Forms;

using Devart.Data.MySql;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Threading;
using System.Net.NetworkInformation;

using Newtonsoft.Json;
using System.Security.Cryptography;

namespace ZaldeVel {
    #region MDIGlowna
    internal partial class MDIGlowna : System.Windows.Forms.Form {

        #region Zmienne
        /// <summary>
        /// Container for non-control components, disposed as a whole in Dispose, so anything added
        /// to it is released with the form. It stays null if nothing assigns it, which is why
        /// Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel panelMenuTop;
        /// <summary>
        /// A MenuStrip separate from mnuGlowne, so it carries its own item collection and is laid
        /// out independently of the main menu.
        /// </summary>
        private System.Windows.Forms.MenuStrip mnuIconsChildMDI;
        private System.Windows.Forms.Button btNoty;
        private System.Windows.Forms.Button btKasa;
        private System.Windows.Forms.Button btKilometrowka;

        /// <summary>
        /// Like conPrzelewy and conKSeF, this ContextMenuStrip only appears when shown or attached
        /// to a control; the field just keeps the reference so its items can be reached by name.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip conKilometrowka;
        private System.Windows.Forms.ToolStripMenuItem mnuPojazdyP;
        private System.Windows.Forms.ToolStripMenuItem mnuTrasyP;
        private System.Windows.Forms.ToolStripMenuItem mnuKosztyP;
        private System.Windows.Forms.ToolStripMenuItem mnuKilometrowkaP;

        private System.Windows.Forms.Label lblWersja;
        private System.Windows.Forms.ToolStripMenuItem mnuZamianaHasla;
        private System.Windows.Forms.ToolStripMenuItem mnuUzytkownicy;
        private System.Windows.Forms.ToolStripMenuItem mnuZnajdzBaze;

        private System.Windows.Forms.ToolStripMenuItem mnuDeaktywacja;
        private System.Windows.Forms.ToolStripMenuItem mnuListaZakupow;
        private System.Windows.Forms.ToolStripMenuItem mnuNowyZakup;

        private System.Windows.Forms.ToolStripSeparator MenuItem19;
        private System.Windows.Forms.ToolStripMenuItem mnuOkno;
        private System.Windows.Forms.ToolStripMenuItem MenuKaskada;
        private System.Windows.Forms.ToolStripMenuItem menuSasiadujaco;
        private System.Windows.Forms.ToolStripMenuItem mnuListaKP;

        private System.Windows.Forms.ToolStripMenuItem mnuProformawWalucie;
        private System.Windows.Forms.ToolStripMenuItem mnuProformaRachunek;
        private System.Windows.Forms.ToolStripMenuItem mnuRachunekWWalucie;
        private System.Windows.Forms.ToolStripMenuItem mnuZmian;
        private System.Windows.Forms.ToolStripMenuItem mnuZamowienie;

        private System.Windows.Forms.MenuStrip mnuGlowne;
        private System.Windows.Forms.ToolStripMenuItem MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuDane;
        private System.Windows.Forms.ToolStripMenuItem mnuUstawieniaDrukarki;
        private System.Windows.Forms.ToolStripMenuItem mnuArchiwizacja;
        private System.Windows.Forms.ToolStripMenuItem mnuWyjscie;
        private System.Windows.Forms.ToolStripMenuItem mnuSprzedaz;
        private System.Windows.Forms.ToolStripMenuItem mnuFaktura;

        private System.Windows.Forms.ToolStripSeparator MenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mnuListaDok;
        private System.Windows.Forms.ToolStripMenuItem mnuTowary;
        private System.Windows.Forms.ToolStripMenuItem mnuTowar;
        private System.Windows.Forms.ToolStripSeparator MenuItem10;
        private System.Windows.Forms.ToolStripMenuItem mnuListaTow;
        private System.Windows.Forms.ToolStripMenuItem mnuKonrtahenci;
        private System.Windows.Forms.ToolStripMenuItem mnuKontrahent;
        private System.Windows.Forms.ToolStripSeparator MenuItem16;
        private System.Windows.Forms.ToolStripMenuItem mnuListaKon;
        private System.Windows.Forms.ToolStripMenuItem MenuItem18;
        private System.Windows.Forms.ToolStripMenuItem mnuOProg;
        private System.Windows.Forms.ToolStripMenuItem mnuPrzelewy;
        private System.Windows.Forms.ToolStripMenuItem mnuPrzelew;
        private System.Windows.Forms.ToolStripMenuItem mnuUrzad;
        private System.Windows.Forms.ToolStripMenuItem mnuZUS;
        private System.Windows.Forms.ToolStripMenuItem mnuCPrzelewy;
        private System.Windows.Forms.ToolStripMenuItem mnuCUS;
        private System.Windows.Forms.ToolStripMenuItem mnuCZUS;
        private System.Windows.Forms.ContextMenuStrip conPrzelewy;
        private System.Windows.Forms.ToolStripMenuItem MenuItem7;
        private System.Windows.Forms.ToolStripSeparator MenuItem9;
        private System.Windows.Forms.ToolStripSeparator MenuItem11;
        private System.Windows.Forms.ToolStripMenuItem mnuAktualizacja;
        private System.Windows.Forms.Button btDokumenty;
        private System.Windows.Forms.Button btTowary;
        private System.Windows.Forms.Button btKontrahenci;
        private System.Windows.Forms.Button btPrzelewy;
        private System.Windows.Forms.Button btZakupy;
        private System.Windows.Forms.ToolStripSeparator MenuItem15;
        private System.Windows.Forms.ToolStripMenuItem menuGw;
        private System.Windows.Forms.ToolStripMenuItem mnuKilometrowka;
        private System.Windows.Forms.ToolStripMenuItem mnuHandlowcy;
        private System.Windows.Forms.ToolStripMenuItem mnuListaHandlowcow;
        private System.Windows.Forms.ToolStripSeparator mnuPasek1;
        /// <summary>
        /// File dialog objects kept as fields, like the two import/export dialogs below, are reused
        /// across calls, and a FileDialog instance keeps its last FileName and filter settings
        /// between ShowDialog calls.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openMDB;
        /// <summary>
        /// Internal rather than private, so any class in the same assembly can read or change this
        /// menu item directly, not only this form.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem menuZakup;
        private System.Windows.Forms.ToolStripMenuItem mnuProforma;
        private System.Windows.Forms.ToolStripMenuItem mnuWDT;
        private System.Windows.Forms.ToolStripMenuItem mnuSlowniki;
        private System.Windows.Forms.ToolStripMenuItem mnuStawkiVat;
        private System.Windows.Forms.ToolStripMenuItem mnuFormyPlatnosci;
        private System.Windows.Forms.ToolStripMenuItem mnuNoty;
        private System.Windows.Forms.ToolStripMenuItem mnuListaNot;

        private System.Windows.Forms.ToolStripSeparator MenuItem32;
        private System.Windows.Forms.ToolStripMenuItem mnuAktywacja;
        private System.Windows.Forms.ToolStripSeparator MenuItem31;
        private System.Windows.Forms.ToolStripMenuItem mnuPomoc;
        private System.Windows.Forms.ToolStripMenuItem mnuFaktwwalucie;
        private System.Windows.Forms.ToolStripMenuItem mnuFaktwwalucieOSS;
        private System.Windows.Forms.ToolStripMenuItem menuParagon;
        private System.Windows.Forms.ToolStripMenuItem menuRachunekUproszczony;
        private System.Windows.Forms.ToolStripSeparator MenuItem34;
        private System.Windows.Forms.ToolStripMenuItem menuRachunek;
        private System.Windows.Forms.ToolStripMenuItem menuKlPojazdy;
        private System.Windows.Forms.ToolStripMenuItem menuKlKoszty;
        private System.Windows.Forms.ToolStripMenuItem menuKlKilometrowka;
        private System.Windows.Forms.ToolStripMenuItem menuKlTrasy;
        private System.Windows.Forms.ToolStripMenuItem mnuMarza;
        private System.Windows.Forms.Panel PanelDF;
        private System.Windows.Forms.Button btMinMax;
        private System.Windows.Forms.ToolStripMenuItem mnuZdalnySql;
        private System.Windows.Forms.ToolStripSeparator mnuPasekEx;
        private System.Windows.Forms.ToolStripMenuItem mnuEksport;
        private System.Windows.Forms.ToolStripMenuItem mnuEksportTowary;
        private System.Windows.Forms.ToolStripMenuItem mnuEksportKontrahenci;
        private System.Windows.Forms.ToolStripMenuItem mnuImport;
        private System.Windows.Forms.ToolStripMenuItem mnuImportTowary;
        private System.Windows.Forms.ToolStripMenuItem mnuImportKontrahenci;
        private System.Windows.Forms.ToolStripSeparator menuItem25;
        private OpenFileDialog openFileDialogImportEksport;
        private System.Windows.Forms.SaveFileDialog saveFileDialogImportEksport;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem mnuPomocZdalna;
        private System.Windows.Forms.ToolStripMenuItem mnuInwentaryzacja;
        private System.Windows.Forms.ToolStripMenuItem mnuParametryNew;
        private System.Windows.Forms.ToolStripMenuItem mnuOferta;
        private System.Windows.Forms.ToolStripMenuItem mnuOferty;
        private System.Windows.Forms.ToolStripSeparator menuItem13;
        private System.Windows.Forms.ToolStripMenuItem mnuListaOfert;
        private System.Windows.Forms.ToolStripMenuItem mnuWz;
        private System.Windows.Forms.ToolStripMenuItem mnuNowaWZ;
        private System.Windows.Forms.ToolStripSeparator menuItem20;
        private System.Windows.Forms.ToolStripMenuItem mnuListaWZ;
        private System.Windows.Forms.ToolStripMenuItem mnuZaliczka;
        /// <summary>
        /// lblKurs and gridKurs are internal as well, so code elsewhere in the assembly can update
        /// the label and the grid rows; the grid's two text columns are the colWaluta and colKurs
        /// fields below.
        /// </summary>
        internal System.Windows.Forms.Label lblKurs;
        internal System.Windows.Forms.DataGridView gridKurs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWaluta;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKurs;
        private System.Windows.Forms.ToolStripMenuItem mnuJPK;
        private System.Windows.Forms.ToolStripSeparator menuItem6;
        private System.Windows.Forms.ToolStripMenuItem mnuEpp;
        private System.Windows.Forms.ToolStripMenuItem mnuFormat3;
        private System.Windows.Forms.ToolStripMenuItem mnuCMR;
        private System.Windows.Forms.ToolStripMenuItem mnuNowaCMR;
        private System.Windows.Forms.ToolStripSeparator menuItem22;
        private System.Windows.Forms.ToolStripMenuItem mnuListaCMR;
        private System.Windows.Forms.ToolStripMenuItem mnuAktywujModuly;
        private System.Windows.Forms.ToolStripMenuItem menuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuJpkFA3;
        private System.Windows.Forms.ToolStripMenuItem mnuJpkFa2;
        private System.Windows.Forms.ToolStripMenuItem mnuJPK_VAT;
        private System.Windows.Forms.ToolStripMenuItem mnuJpk_V7M;
        private System.Windows.Forms.ToolStripMenuItem mnuJPKV7;
        private System.Windows.Forms.ToolStripMenuItem mnuJpkv7m;
        private System.Windows.Forms.ToolStripMenuItem mnuDruk;
        private System.Windows.Forms.ToolStripMenuItem mnuDrukarkaFiskalna;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread, so its handler may touch the
        /// controls above without Invoke; it raises nothing until Enabled is set to true or Start
        /// is called.
        /// </summary>
        private System.Windows.Forms.Timer timerPoUruchomieniuProgramu;
        private ToolStripMenuItem mnuNowePotwierdzenieWywozu;
        private ToolStripMenuItem mnuListaPotwierdzenWywozu;
        private ToolStripMenuItem mnuPolecamyEsticknotes;
        private ToolStripMenuItem mnuPolecamyChmura;
        private ToolStripMenuItem mnuPolecamyWZ;
        private ToolStripMenuItem mnuPolecamyCMR;
        private ToolStripMenuItem mnuListaFakturZakupowychKSeF;
        private ToolStripMenuItem mnuKSeF;
        private ToolStripMenuItem mnuListaFakturPodmiotuInnegoKSeF;
        private ToolStripMenuItem mnuListaFakturSprzedazowychKSeF;
        private ToolStripMenuItem mnuListaFinanse;
        private ToolStripMenuItem mnuKasa;
        private ToolStripMenuItem mnuZakupy;
        private Button btKSeF;
        /// <summary>
        /// Context menu for the btKSeF button area, with its three items held in the conMenu fields
        /// that follow so they can be enabled or handled individually.
        /// </summary>
        private ContextMenuStrip conKSeF;
        private ToolStripMenuItem conMenuListaFakturSprzedazowychKSeF;
        private ToolStripMenuItem conMenuListaFakturZakupowychKSeF;
        private ToolStripMenuItem conMenuListaFakturPodmiotuInnegoKSeF;
        private ToolStripMenuItem mnuNaprawaBazy;
        /// <summary>
        /// The only public child-form reference; the other list-form fields are private. Each holds
        /// at most one instance of its form type and stays null until assigned; after that form is
        /// closed and disposed the field still points at the disposed object, so code reusing it
        /// has to check IsDisposed or assign a new instance.
        /// </summary>
        public Sprzedaz.fListaDokumentow mListaDok;
        private Oferty.fListaOfert mListaOfert;
        private Kilometrowka.fListaTrasy mListaTrasy;
        private Kilometrowka.fListaPojazdow mListaPojazdow;
        private Sprzedaz.fListaDokumentowGwarancje mListaDokGw;
        private Finanse.fListaFinanse mListaDokFinsnowe;
        private Finanse.fListKP mListaDokKp;
        private Zakupy.fListaDokumentowZakupowych mListaDokZak;
        private Towary.fListaTowarow mListaTowarow;
        private Towary.fListaInwentaryzacyjne mListaInwentaryzacyjne;
        private Handlowcy.fListaHandlowcow mListaHandlowcow;
        private Kontrahenci.fListKontrahentow mListaKontrahentow;
        private Wz.fListaWZ mListaWZ;
        private CMR.fListaCMR mListaCMR;
        private CMR.fListaPotwiedzenWywozu mListaPotwierdzenWywozu;
        private Operacje.fUstawienia mParametrynew;
        private Kilometrowka.fListaEwidencjaPrzebiegu mListaKilometry;
        private Noty.fListaNot mListaNot;
        private Kilometrowka.fListaKosztyEksploatacyjne mListaPaliwo;
        private Operacje.Uzytkownik.fListUsers mListaUytkownikow;
        /// <summary>
        /// rok and rok2, like miesiac and miesiac2, are plain ints starting at 0, so 0 means not
        /// yet set; nothing in this form keeps them inside a calendar range.
        /// </summary>
        private int rok;
        private int rok2;
        private int miesiac;
        private int miesiac2;
        /// <summary>
        /// Public field, so any code holding the form can change TypProgramu at any time without
        /// the form being notified; it starts at 0.
        /// </summary>
        public int TypProgramu;
        /// <summary>
        /// Defaults to null, not an empty string, until something assigns it, so readers must
        /// handle null.
        /// </summary>
        private string KodProgramu;
        /// <summary>
        /// mDane holds a form of type Operacje.Firma.fFirma while Firma holds a cFirma object; they
        /// are separate fields and nothing in this form links one to the other.
        /// </summary>
        private Operacje.Firma.fFirma mDane;
        private cFirma Firma;
        /// <summary>
        /// Public bool starting at false; only an explicit assignment from outside or inside the
        /// form makes it true.
        /// </summary>
        public bool wylaczPytanieOArchiwum;
        /// <summary>
        /// Three KSeFListy list-form references, each null until a form of that type is assigned,
        /// following the same single-instance pattern as the list fields above.
        /// </summary>
        private KSeFListy.fListaFakturZakupowychKSeF mListaFakturZakupowychKSeF;
        private KSeFListy.fListaFakturPodmiotuInnegoKSeF mListaFakturPodmiotuInnegoKSeF;
        private KSeFListy.fListaFakturSprzedazowychKSeF mListaFakturSprzedazowychKSeF;
        /// <summary>
        /// Reference to an Operacje.fFlash form, null until assigned; as a field it outlives any
        /// single method that creates or shows it.
        /// </summary>
        private Operacje.fFlash flashWindow;

        #endregion  
        #region Dispose
        /// <summary>
        /// Overrides Form.Dispose(bool): disposing is true when called through Dispose() or when a
        /// modeless form is closed, and false from the finalizer, where other managed objects must
        /// not be touched.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed cleanup runs only on the explicit path; on the finalizer path the container
            // may already have been finalized itself.
            if (disposing) {
                // If components was never created, calling Dispose on it would throw a
                // NullReferenceException during form teardown, so the check is required.
                if (components != null) {
                    // Disposes each component added to the container, such as timers or tooltips
                    // created with it, before the form's own handle is released.
                    components.Dispose();
                }
            }
            // Runs on both paths and last, so the base Form releases its window handle and child
            // controls after the container is gone; skipping it would leave the handle and
            // controls undisposed.
            base.Dispose(disposing);
        }
        #endregion
    }
    #endregion
}
