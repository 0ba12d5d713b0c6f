namespace ZaldeVel.Sprzedaz
{
    using Class;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Kontrahenci;

    partial class fDokument : Form
    {
        //Component overrides dispose to clean up the component list
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                {
                    components.Dispose();
                }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private IContainer components;

        protected TextBox txtNrDok;
        protected GroupBox GroupBox1;
        protected TextBoxPlaceholder txtNazwa;
        protected Label Label4;
        protected TextBoxPlaceholder txtKod;
        protected TextBoxPlaceholder txtNip;
        protected Label Label2;
        protected Label Label6;
        protected Label lblPlatnosc;
        protected ComboBox cbPlatnosc;
        protected Label lblTermin;
        protected TextBoxPlaceholder txtOsoba;
        protected Label Label1;
        protected Button btAnuluj;
        protected Button btZapisz;
        protected TextBox txtOpis;
        protected Label Label9;
        protected CheckBox cbZaplacone;
        protected Label lblNetto;
        public TextBoxPlaceholder txtNetto;
        public TextBoxPlaceholder txtVat;
        protected Label lblVat;
        public TextBoxPlaceholder txtBrutto;
        protected Label lblBrutto;
        protected Button btDodaj;
        protected Button btZmien;
        protected Button btUsun;
        protected Button btLista;
        protected Label Label13;
        protected ComboBox cbWystawiajacy;
        internal Label Zapłacono;
        internal Label lblPozostalo;
        internal TextBox txtPozostalo;
        public TextBoxWartosc txtZaplacono;
        internal TextBox txtDokDostawcy;
        protected Label lSprzedazy;
        protected Label ldataWplywu;
        internal Label lDokDostawcy;
        internal Label lblHandlowiec;
        protected Label lblWaluta;
        protected Label lblkurs;
        protected Label lblZDnia;
        protected TextBoxWartosc txtKurs;
        protected Label lblBank;
        internal CheckBox chbBezTerminu;
        internal CheckBox cbBezKursu;
        internal CheckBox cbxMc;
        protected DateTimePicker txtDataSp;
        protected DateTimePicker txtDataWy;
        protected DateTimePicker txtWplyw;
        protected DateTimePicker txtTermin;
        protected DateTimePicker txtZdnia;
        protected ComboBox cbMarza;
        protected Label lblMarza;
        internal ComboBox _nettoczybrutto;
        protected TextBoxIntegerBezMinus txtNr;
        protected DataGridView Grid;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem poprawZapłaconoToolStripMenuItem;
        protected Button btRabatCalosciowy;
        protected Label Label3;
        protected Button btNotatka;
        private ToolTip toolTip1;
        protected ComboBox cbWaluta;
        protected Button btKurs;
        protected Label lblOdbiorca;
        protected Button btPlatnosci;
        private Panel panelPlatnosci;
        private Label label8;
        internal DataGridView tabelkaPlatnosci;
        protected Button btSprawdzVat;
        protected CheckBox cbPodzielonaPlat;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colV;
        private DataGridViewTextBoxColumn colLp;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colKod;
        private DataGridViewTextBoxColumn colIlosc;
        private DataGridViewTextBoxColumn colJm;
        private DataGridViewTextBoxColumn colCena;
        private DataGridViewTextBoxColumn colCenaB;
        private DataGridViewTextBoxColumn colVat;
        private DataGridViewTextBoxColumn colRabat;
        private DataGridViewTextBoxColumn colSprzedaz;
        private DataGridViewTextBoxColumn colSprzedazB;
        private DataGridViewTextBoxColumn colWartosc;
        private DataGridViewTextBoxColumn colWartoscB;
        private DataGridViewTextBoxColumn colPkwiu;
        private DataGridViewTextBoxColumn colKorekta;
        private DataGridViewTextBoxColumn colCenab_zakup;
        private DataGridViewTextBoxColumn colBrutto_zakup;
        private DataGridViewTextBoxColumn colIlosc_old;
        private DataGridViewTextBoxColumn colEAN;
        private DataGridViewTextBoxColumn colKosztowy;
        private DataGridViewTextBoxColumn colPolowavat;
        private DataGridViewTextBoxColumn colPodzielnaplatnosc;
        private DataGridViewTextBoxColumn colGtu;
        protected CheckBox cbDokumentFiskalny;
        private LinkLabel lblOznacznieJPK;
        protected CheckBox cbIMP;
        protected Button btZaliczki;
        private Panel panelZaliczki;
        private Label label10;
        internal DataGridView tabelkaZaliczki;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn numer;
        private DataGridViewTextBoxColumn data;
        private DataGridViewTextBoxColumn kwota;
        private DataGridViewTextBoxColumn opis;
        private DataGridViewTextBoxColumn rejestr;
        private DataGridViewTextBoxColumn idZaliczka;
        private DataGridViewTextBoxColumn numerZaliczka;
        private DataGridViewTextBoxColumn dataZaliczka;
        private DataGridViewTextBoxColumn terminZaliczka;
        private DataGridViewTextBoxColumn nettoZaliczka;
        private DataGridViewTextBoxColumn bruttoZaliczka;
        private DataGridViewTextBoxColumn walutaZaliczka;
        protected CheckedComboBox ccBanki;

        public const int Wywolanie_SPRZEDAZ = 0;
        public const int Wywolanie_WZ = 3;
        public const int Wywolanie_ZAKUPY = 1;
        public const int Wywolanie_OFERTA = 2;
        cTypDok typyDokumentow;
        System.Data.DataTable tTabelap;
        bool czyBrutto = false;

        // 2012-07-11 mofifikacja aby można wykorzystać dialog 
        // w dokumentach niesprzedażowych
        protected bool _czyNowyDokumentNaPodstawie = false;
        protected int m_Id; // póki co - brak

        // do poprawnego zamykania 
        protected bool zapisane;

        protected Kontrahenci.fListKontrahentow Lista;
        protected System.Data.DataTable ds_dane;
        protected cSlownik Slownik;
        protected bool CzyDanePrzepisane = false;
        protected int midK; // id kontrahenta
        protected int mTyp; // sprzedaż lub zakup
        protected string nazwaFormy = "Dok";
        protected string mNotatka = "";
        protected string mDOKzDOKZ = "";
        protected int idD; // id dokumentu
        protected byte Strony; // 0=tylko lista dokumentów; 1=lewa strona; 3=tylko prawa strona;
        protected int mWywolanie; // 0=Sprzedaż 1=Zakupy 2=Oferta 3=Wz
        protected fListaDokumentow mWywolanie_dok;
        protected Oferty.fListaOfert mWywolanie_ofert;
        protected Wz.fListaWZ mWywolanie_wz;
        protected Zakupy.fListaDokumentowZakupowych mWywolanie_dokzak;
        protected fListaDokumentowGwarancje mWywolanie_gw;

        protected string _nipPrefixUE;
        protected string _pesel; //01-12-06
        bool _osobaFizyczna;
        protected string _nrDowodu;
        protected string _regon;
        protected string mNumeracja;
        protected string _kodPocztowy;
        protected string _miejscowosc;
        protected string _kraj;
        protected int _kraj_id;
        protected string _kodPocztowyOdbiorca;
        protected string _miejscowoscOdbiorca;
        protected string _krajOdbiorca;
        protected int _krajOdbiorcaId;
        protected string _nipOdbiorcy;
        protected string _regonOdbiorcy;
        protected string _odbiorca;
        protected string _odbiorca2;
        protected string _ulicaOdbiorca;
        protected string _nrDomuOdbiorca;
        protected string _nrLokaluOdbiorca;
        protected string mFirmaMiejscowosc;
        protected string _ulica;
        protected string _nrDomu;
        protected string _nrLokalu;
        // 2014-01-23
        // id WZ dla pozycji, z jakich zrobiona WZ bądź Zamówienie
        // używane potem do określenia pozycji do skoryguwania
        protected int IdZamowienie;
        protected string IdyWzetek;
        protected string nrFiskalny;

        protected bool mCzyWalutowy;
        protected bool mCzyVATwWalucie; // czy VAT jest liczony w walucie

        protected bool mCzyMarza; // 2010-06-19
        protected decimal mKursPoprzedni;

        protected decimal mBrutto_zakup; // 2009
        protected decimal mNetto_zakup; // 2009
        protected decimal _rabat; // 2010
        // podsumowanie dla całego dokumentu - moze nie z pozycji
        protected decimal mNetto_cal;
        protected decimal mVat_cal;
        protected decimal mBrutto_cal;
        protected string _cennik;

        protected string _krs; // KRS klienta - 2015-12-23

        // WZ
        cTypDok typ_Dok;

        bool enter = true; // dodatkowy przycisk ENETR w tabelce

        // 2016-10-27
        protected string mOznaczenie_jpk_vat = "";
        protected string[] aOznaczenie_jpk_vat = new string[29];

        internal fDokument()
        {
            InitializeComponent();

            /// --słownik------------

            Slownik = new cSlownik(2);
            cSlownik streamslownik = new cSlownik(2);
            ArrayList listatypow = new ArrayList();
            int liczpin = 0;
            try
            {
                streamslownik.Odswiez();
                streamslownik.pierwszyRekord();
                liczpin = 1;

                listatypow = new ArrayList();
                while (!streamslownik.czyPoczatek())
                {
                    listatypow.Add(new ListValues(streamslownik.nazwa, streamslownik.id.ToString()));
                    liczpin++;

                    streamslownik.nastepnyRekord();
                }
                // przypisanie powyższego do cbPlatnosc
                cbPlatnosc.DataSource = listatypow;
                cbPlatnosc.DisplayMember = "LongName";
                cbPlatnosc.ValueMember = "ShortName";
            }
            catch
            { }



            streamslownik = new cSlownik(4);
            listatypow = new ArrayList();
            liczpin = 0;
            try
            {
                streamslownik.Odswiez();
                streamslownik.pierwszyRekord();
                liczpin = 1;

                listatypow = new ArrayList();
                while (!streamslownik.czyPoczatek())
                {
                    listatypow.Add(new ListValues(streamslownik.kod, streamslownik.id.ToString()));
                    liczpin++;

                    streamslownik.nastepnyRekord();
                }
                // przypisanie powyższego do cbWaluta
                cbWaluta.DataSource = listatypow;
                cbWaluta.DisplayMember = "LongName";
                cbWaluta.ValueMember = "ShortName";
            }
            catch
            { }
            KeyPreview = true;
            
        }

        ~fDokument()
        {
            ZaldeVel.Class.ObslugaFormy ob = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);

            ob.ZapiszPozycji();
        }
    }
}
