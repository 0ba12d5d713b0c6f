using System;
using System.Windows.Forms;
using Devart.Data.MySql;
using System.Data.Common;
using System.Drawing;

namespace ZaldeVel
{
    internal partial class MDIGlowna :
#region Base Class
global::System.Windows.Forms.Form
#endregion
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIGlowna));
            this.mnuGlowne = new global::System.Windows.Forms.MenuStrip();
            this.MenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuDane = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuParametryNew = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuDruk = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuUstawieniaDrukarki = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukarkaFiskalna = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuArchiwizacja = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuItem6 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuJPK = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuJpkFA3 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuJpkFa2 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuJPKV7 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuJpk_V7M = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuJpkv7m = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuJPK_VAT = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuEpp = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuFormat3 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuPasek1 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuZamianaHasla = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuUzytkownicy = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuZnajdzBaze = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuZmian = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuNaprawaBazy = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuZdalnySql = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuPasekEx = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuEksport = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuEksportTowary = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuEksportKontrahenci = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuImport = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportTowary = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportKontrahenci = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuItem25 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuWyjscie = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuSprzedaz = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuFaktura = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuProforma = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuParagon = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuZamowienie = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuZaliczka = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarza = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuFaktwwalucie = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuFaktwwalucieOSS = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuProformawWalucie = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuWDT = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuRachunekUproszczony = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem34 = new global::System.Windows.Forms.ToolStripSeparator();
            this.menuRachunek = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuRachunekWWalucie = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuProformaRachunek = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem5 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuListaDok = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem15 = new global::System.Windows.Forms.ToolStripSeparator();
            this.menuGw = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuZakupy = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuNowyZakup = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem19 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuListaZakupow = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuKSeF = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuListaFakturZakupowychKSeF = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuListaFakturPodmiotuInnegoKSeF = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuListaFakturSprzedazowychKSeF = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuWz = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuNowaWZ = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuItem20 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuListaWZ = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuCMR = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuNowaCMR = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuNowePotwierdzenieWywozu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuItem22 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuListaCMR = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuListaPotwierdzenWywozu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuOferty = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuOferta = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuItem13 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuListaOfert = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuTowary = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuTowar = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem10 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuListaTow = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuInwentaryzacja = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuKonrtahenci = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuKontrahent = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem16 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuListaKon = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuKasa = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuListaFinanse = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuListaKP = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuNoty = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuListaNot = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuHandlowcy = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuListaHandlowcow = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuKilometrowka = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuKlKilometrowka = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuKlKoszty = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuKlTrasy = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuKlPojazdy = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrzelewy = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrzelew = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuUrzad = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuZUS = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlowniki = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuStawkiVat = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuFormyPlatnosci = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuOkno = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuKaskada = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuSasiadujaco = new global::System.Windows.Forms.ToolStripMenuItem();
            this.menuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuPolecamyChmura = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuPolecamyWZ = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuPolecamyCMR = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuPolecamyEsticknotes = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem18 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuPomoc = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuPomocZdalna = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem31 = new global::System.Windows.Forms.ToolStripSeparator();
            this.MenuItem7 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem9 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuAktualizacja = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem32 = new global::System.Windows.Forms.ToolStripSeparator();
            this.menuZakup = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuAktywacja = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeaktywacja = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mnuAktywujModuly = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem11 = new global::System.Windows.Forms.ToolStripSeparator();
            this.mnuOProg = new global::System.Windows.Forms.ToolStripMenuItem();
            this.conMenuListaFakturSprzedazowychKSeF = new global::System.Windows.Forms.ToolStripMenuItem();
            this.timerPoUruchomieniuProgramu = new System.Windows.Forms.Timer(this.components);
            this.conPrzelewy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCPrzelewy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCUS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCZUS = new System.Windows.Forms.ToolStripMenuItem();
            this.btDokumenty = new System.Windows.Forms.Button();
            this.btTowary = new System.Windows.Forms.Button();
            this.btKontrahenci = new System.Windows.Forms.Button();
            this.btPrzelewy = new System.Windows.Forms.Button();
            this.btZakupy = new System.Windows.Forms.Button();
            this.openMDB = new System.Windows.Forms.OpenFileDialog();
            this.btNoty = new System.Windows.Forms.Button();
            this.btKasa = new System.Windows.Forms.Button();
            this.btKilometrowka = new System.Windows.Forms.Button();
            this.conKilometrowka = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuKilometrowkaP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKosztyP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTrasyP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPojazdyP = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMenuTop = new System.Windows.Forms.TableLayoutPanel();
            this.mnuIconsChildMDI = new System.Windows.Forms.MenuStrip();
            this.PanelDF = new global::System.Windows.Forms.Panel();
            this.btKSeF = new System.Windows.Forms.Button();
            this.btMinMax = new System.Windows.Forms.Button();
            this.lblKurs = new System.Windows.Forms.Label();
            this.gridKurs = new global::System.Windows.Forms.DataGridView();
            this.colWaluta = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKurs = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblWersja = new global::System.Windows.Forms.Label();
            this.openFileDialogImportEksport = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogImportEksport = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.conKSeF = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.conMenuListaFakturZakupowychKSeF = new System.Windows.Forms.ToolStripMenuItem();
            this.conMenuListaFakturPodmiotuInnegoKSeF = new System.Windows.Forms.ToolStripMenuItem();
            mnuGlowne.SuspendLayout();
            this.conPrzelewy.SuspendLayout();
            this.conKilometrowka.SuspendLayout();
            this.panelMenuTop.SuspendLayout();
            this.PanelDF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKurs)).BeginInit();
            this.conKSeF.SuspendLayout();
            this.SuspendLayout();
            //
            // mnuGlowne
            //
            this.mnuGlowne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mnuGlowne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mnuGlowne.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem1,
            this.mnuSprzedaz,
            this.mnuZakupy,
            this.mnuKSeF,
            this.mnuWz,
            this.mnuCMR,
            this.mnuOferty,
            this.mnuTowary,
            this.mnuKonrtahenci,
            this.mnuKasa,
            this.mnuNoty,
            this.mnuHandlowcy,
            this.mnuKilometrowka,
            this.mnuPrzelewy,
            this.mnuSlowniki,
            this.mnuOkno,
            this.menuItem2,
            this.MenuItem18});
            this.mnuGlowne.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.mnuGlowne.Location = new System.Drawing.Point(0, 0);
            this.mnuGlowne.MdiWindowListItem = this.mnuOkno;
            this.mnuGlowne.Name = "mnuGlowne";
            this.mnuGlowne.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.mnuGlowne.Size = new System.Drawing.Size(1200, 42);
            this.mnuGlowne.Stretch = false;
            this.mnuGlowne.TabIndex = 16;
            //
            // MenuItem1
            //
            this.MenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDane,
            this.mnuParametryNew,
            this.mnuDruk,
            this.mnuArchiwizacja,
            this.menuItem6,
            this.mnuJPK,
            this.mnuJPKV7,
            this.mnuJPK_VAT,
            this.mnuEpp,
            this.mnuFormat3,
            this.mnuPasek1,
            this.mnuZamianaHasla,
            this.mnuUzytkownicy,
            this.mnuZnajdzBaze,
            this.mnuZmian,
            this.mnuNaprawaBazy,
            this.mnuZdalnySql,
            this.mnuPasekEx,
            this.mnuEksport,
            this.mnuImport,
            this.menuItem25,
            this.mnuWyjscie});
            this.MenuItem1.Name = "MenuItem1";

            this.MenuItem1.Size = new System.Drawing.Size(66, 19);
            this.MenuItem1.Text = "&Operacje";
            //
            // mnuDane
            //
            this.mnuDane.Name = "mnuDane";
            this.mnuDane.Size = new System.Drawing.Size(319, 22);
            this.mnuDane.Text = "Dane firmy";
            this.mnuDane.Click += new System.EventHandler(this.mnuDane_Click);
            //
            // mnuParametryNew
            //
            this.mnuParametryNew.Name = "mnuParametryNew";
            this.mnuParametryNew.Size = new System.Drawing.Size(319, 22);
            this.mnuParametryNew.Text = "Ustawienia";
            this.mnuParametryNew.Click += new System.EventHandler(this.mnuParametryNew_Click);
            //
            // mnuDruk
            //
            this.mnuDruk.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUstawieniaDrukarki,
            this.mnuDrukarkaFiskalna});
            this.mnuDruk.Name = "mnuDruk";
            this.mnuDruk.Size = new System.Drawing.Size(319, 22);
            this.mnuDruk.Text = "Drukarki";
            //
            // mnuUstawieniaDrukarki
            //
            this.mnuUstawieniaDrukarki.Name = "mnuUstawieniaDrukarki";
            this.mnuUstawieniaDrukarki.Size = new System.Drawing.Size(164, 22);
            this.mnuUstawieniaDrukarki.Text = "Drukarki";
            this.mnuUstawieniaDrukarki.Click += new System.EventHandler(this.mnuUstawieniaDrukarki_Click);
            //
            // mnuDrukarkaFiskalna
            //
            this.mnuDrukarkaFiskalna.Enabled = false;
            this.mnuDrukarkaFiskalna.Name = "mnuDrukarkaFiskalna";
            this.mnuDrukarkaFiskalna.Size = new System.Drawing.Size(164, 22);
            this.mnuDrukarkaFiskalna.Text = "Drukarka fiskalna";
            this.mnuDrukarkaFiskalna.Click += new System.EventHandler(this.mnuDrukarkaFiskalna_Click);
            //
            // mnuArchiwizacja
            //
            this.mnuArchiwizacja.Name = "mnuArchiwizacja";
            this.mnuArchiwizacja.Size = new System.Drawing.Size(319, 22);
            this.mnuArchiwizacja.Text = "Archiwizacja";
            this.mnuArchiwizacja.Click += new System.EventHandler(this.mnuArchiwizacja_Click);
            //
            // menuItem6
            //
            this.menuItem6.Name = "menuItem6";
            this.menuItem6.Size = new System.Drawing.Size(316, 6);
            //
            // mnuJPK
            //
            this.mnuJPK.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuJpkFA3,
            this.mnuJpkFa2});
            this.mnuJPK.Enabled = false;
            this.mnuJPK.Name = "mnuJPK";
            this.mnuJPK.Size = new System.Drawing.Size(319, 22);
            this.mnuJPK.Text = "Generuj plik xml JPK_FA";
            //
            // mnuJpkFA3
            //
            this.mnuJpkFA3.Name = "mnuJpkFA3";
            this.mnuJpkFA3.Size = new System.Drawing.Size(142, 22);
            this.mnuJpkFA3.Text = "JPK_FA (3 i 4)";
            this.mnuJpkFA3.Click += new System.EventHandler(this.mnuJpkFA3_Click);
            //
            // mnuJpkFa2
            //
            this.mnuJpkFa2.Name = "mnuJpkFa2";
            this.mnuJpkFa2.Size = new System.Drawing.Size(142, 22);
            this.mnuJpkFa2.Text = "JPK_FA (2)";
            this.mnuJpkFa2.Click += new System.EventHandler(this.mnuJpkFa2_Click);
            //
            // mnuJPKV7
            //
            this.mnuJPKV7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuJpk_V7M,
            this.mnuJpkv7m});
            this.mnuJPKV7.Enabled = false;
            this.mnuJPKV7.Name = "mnuJPKV7";
            this.mnuJPKV7.Size = new System.Drawing.Size(319, 22);
            this.mnuJPKV7.Text = "Generuj plik xml JPK_V7";
            //
            // mnuJpk_V7M
            //
            this.mnuJpk_V7M.Name = "mnuJpk_V7M";
            this.mnuJpk_V7M.Size = new System.Drawing.Size(210, 22);
            this.mnuJpk_V7M.Text = "Generuj plik xml JPK_V7M";
            this.mnuJpk_V7M.Click += new System.EventHandler(this.mnuJpk_V7M_Click);
            //
            // mnuJpkv7m
            //
            this.mnuJpkv7m.Name = "mnuJpkv7m";
            this.mnuJpkv7m.Size = new System.Drawing.Size(210, 22);
            this.mnuJpkv7m.Text = "Generuj plik xml JPK_V7K";
            this.mnuJpkv7m.Click += new System.EventHandler(this.mnuJpkv7m_Click);
            //
            // mnuJPK_VAT
            //
            this.mnuJPK_VAT.Enabled = false;
            this.mnuJPK_VAT.Name = "mnuJPK_VAT";
            this.mnuJPK_VAT.Size = new System.Drawing.Size(319, 22);
            this.mnuJPK_VAT.Text = "Generuj plik xml JPK_VAT";
            this.mnuJPK_VAT.Click += new System.EventHandler(this.mnuJPK_VAT_Click);
            //
            // mnuEpp
            //
            this.mnuEpp.Enabled = false;
            this.mnuEpp.Name = "mnuEpp";
            this.mnuEpp.Size = new System.Drawing.Size(319, 22);
            this.mnuEpp.Text = "Eksport dokumentów w formacie EDI++ (.epp)";
            this.mnuEpp.Click += new System.EventHandler(this.mnuEpp_Click);
            //
            // mnuFormat3
            //
            this.mnuFormat3.Enabled = false;
            this.mnuFormat3.Name = "mnuFormat3";
            this.mnuFormat3.Size = new System.Drawing.Size(319, 22);
            this.mnuFormat3.Text = "Eksport dokumentów w Formacie 3.0";
            this.mnuFormat3.Click += new System.EventHandler(this.mnuFormat3_Click);
            //
            // mnuPasek1
            //
            this.mnuPasek1.Name = "mnuPasek1";
            this.mnuPasek1.Size = new System.Drawing.Size(316, 6);
            this.mnuPasek1.Visible = false;
            //
            // mnuZamianaHasla
            //
            this.mnuZamianaHasla.Name = "mnuZamianaHasla";
            this.mnuZamianaHasla.Size = new System.Drawing.Size(319, 22);
            this.mnuZamianaHasla.Text = "Zmiana hasła";
            this.mnuZamianaHasla.Visible = false;
            this.mnuZamianaHasla.Click += new System.EventHandler(this.mnuZamianaHasla_Click);
            //
            // mnuUzytkownicy
            //
            this.mnuUzytkownicy.Name = "mnuUzytkownicy";
            this.mnuUzytkownicy.Size = new System.Drawing.Size(319, 22);
            this.mnuUzytkownicy.Text = "Użytkownicy";
            this.mnuUzytkownicy.Visible = false;
            this.mnuUzytkownicy.Click += new System.EventHandler(this.mnuUzytkownicy_Click);
            //
            // mnuZnajdzBaze
            //
            this.mnuZnajdzBaze.Name = "mnuZnajdzBaze";
            this.mnuZnajdzBaze.Size = new System.Drawing.Size(319, 22);
            this.mnuZnajdzBaze.Text = "Znajdz bazę danych";
            this.mnuZnajdzBaze.Visible = false;
            this.mnuZnajdzBaze.Click += new System.EventHandler(this.mnuZnajdzBaze_Click);
            //
            // mnuZmian
            //
            this.mnuZmian.Name = "mnuZmian";
            this.mnuZmian.Size = new System.Drawing.Size(319, 22);
            this.mnuZmian.Text = "Zmień klient/serwer";
            this.mnuZmian.Visible = false;
            this.mnuZmian.Click += new System.EventHandler(this.mnuZmian_Click);
            //
            // mnuNaprawaBazy
            //
            this.mnuNaprawaBazy.Name = "mnuNaprawaBazy";
            this.mnuNaprawaBazy.Size = new System.Drawing.Size(319, 22);
            this.mnuNaprawaBazy.Text = "Naprawa bazy";
            this.mnuNaprawaBazy.Visible = false;
            this.mnuNaprawaBazy.Click += new System.EventHandler(this.mnuNaprawaBazy_Click);
            //
            // mnuZdalnySql
            //
            this.mnuZdalnySql.Enabled = false;
            this.mnuZdalnySql.Name = "mnuZdalnySql";
            this.mnuZdalnySql.Size = new System.Drawing.Size(319, 22);
            this.mnuZdalnySql.Text = "Praca w Chmurze";
            this.mnuZdalnySql.Click += new System.EventHandler(this.mnuZdalnySql_Click);
            //
            // mnuPasekEx
            //
            this.mnuPasekEx.Name = "mnuPasekEx";
            this.mnuPasekEx.Size = new System.Drawing.Size(316, 6);
            //
            // mnuEksport
            //
            this.mnuEksport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEksportTowary,
            this.mnuEksportKontrahenci});
            this.mnuEksport.Name = "mnuEksport";
            this.mnuEksport.Size = new System.Drawing.Size(319, 22);
            this.mnuEksport.Text = "Eksport danych";
            //
            // mnuEksportTowary
            //
            this.mnuEksportTowary.Name = "mnuEksportTowary";
            this.mnuEksportTowary.Size = new System.Drawing.Size(138, 22);
            this.mnuEksportTowary.Text = "Towary";
            this.mnuEksportTowary.Click += new System.EventHandler(this.mnuEksportTowary_Click);
            //
            // mnuEksportKontrahenci
            //
            this.mnuEksportKontrahenci.Name = "mnuEksportKontrahenci";
            this.mnuEksportKontrahenci.Size = new System.Drawing.Size(138, 22);
            this.mnuEksportKontrahenci.Text = "Kontrahenci";
            this.mnuEksportKontrahenci.Click += new System.EventHandler(this.mnuEksportKontrahenci_Click);
            //
            // mnuImport
            //
            this.mnuImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImportTowary,
            this.mnuImportKontrahenci});
            this.mnuImport.Name = "mnuImport";
            this.mnuImport.Size = new System.Drawing.Size(319, 22);
            this.mnuImport.Text = "Import danych";
            //
            // mnuImportTowary
            //
            this.mnuImportTowary.Name = "mnuImportTowary";
            this.mnuImportTowary.Size = new System.Drawing.Size(138, 22);
            this.mnuImportTowary.Text = "Towary";
            this.mnuImportTowary.Click += new System.EventHandler(this.mnuImportTowary_Click);
            //
            // mnuImportKontrahenci
            //
            this.mnuImportKontrahenci.Name = "mnuImportKontrahenci";
            this.mnuImportKontrahenci.Size = new System.Drawing.Size(138, 22);
            this.mnuImportKontrahenci.Text = "Kontrahenci";
            this.mnuImportKontrahenci.Click += new System.EventHandler(this.mnuImportKontrahenci_Click);
            //
            // menuItem25
            //
            this.menuItem25.Name = "menuItem25";
            this.menuItem25.Size = new System.Drawing.Size(316, 6);
            //
            // mnuWyjscie
            //
            this.mnuWyjscie.Name = "mnuWyjscie";
            this.mnuWyjscie.Size = new System.Drawing.Size(319, 22);
            this.mnuWyjscie.Text = "&Wyjście";
            this.mnuWyjscie.Click += new System.EventHandler(this.mnuWyjscie_Click);
            //
            // mnuSprzedaz
            //
            this.mnuSprzedaz.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFaktura,
            this.mnuProforma,
            this.menuParagon,
            this.mnuZamowienie,
            this.mnuZaliczka,
            this.mnuMarza,
            this.mnuFaktwwalucie,
            this.mnuFaktwwalucieOSS,
            this.mnuProformawWalucie,
            this.mnuWDT,
            this.menuRachunekUproszczony,
            this.MenuItem34,
            this.menuRachunek,
            this.mnuRachunekWWalucie,
            this.mnuProformaRachunek,
            this.MenuItem5,
            this.mnuListaDok,
            this.MenuItem15,
            this.menuGw});
            this.mnuSprzedaz.Name = "mnuSprzedaz";
            this.mnuSprzedaz.Size = new System.Drawing.Size(65, 19);
            this.mnuSprzedaz.Text = "Sprzedaż";
            //
            // mnuFaktura
            //
            this.mnuFaktura.Name = "mnuFaktura";
            this.mnuFaktura.ShortcutKeyDisplayString = "";
            this.mnuFaktura.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Shift)));
            this.mnuFaktura.Size = new System.Drawing.Size(284, 22);
            this.mnuFaktura.Text = "&Faktura";
            this.mnuFaktura.Click += new System.EventHandler(this.mnuFaktura_Click);
            //
            // mnuProforma
            //
            this.mnuProforma.Enabled = false;
            this.mnuProforma.Name = "mnuProforma";
            this.mnuProforma.Size = new System.Drawing.Size(284, 22);
            this.mnuProforma.Text = "Proforma";
            this.mnuProforma.Click += new System.EventHandler(this.mnuProforma_Click);
            //
            // menuParagon
            //
            this.menuParagon.Enabled = false;
            this.menuParagon.Name = "menuParagon";
            this.menuParagon.Size = new System.Drawing.Size(284, 22);
            this.menuParagon.Text = "Paragon";
            this.menuParagon.Click += new System.EventHandler(this.mnuParagon_Click);
            //
            // mnuZamowienie
            //
            this.mnuZamowienie.Enabled = false;
            this.mnuZamowienie.Name = "mnuZamowienie";
            this.mnuZamowienie.Size = new System.Drawing.Size(284, 22);
            this.mnuZamowienie.Text = "Zamówienie";
            this.mnuZamowienie.Click += new System.EventHandler(this.mnuZamowienie_Click);
            //
            // mnuZaliczka
            //
            this.mnuZaliczka.Enabled = false;
            this.mnuZaliczka.Name = "mnuZaliczka";
            this.mnuZaliczka.Size = new System.Drawing.Size(284, 22);
            this.mnuZaliczka.Text = "Faktura zaliczkowa";
            this.mnuZaliczka.Click += new System.EventHandler(this.mnuZaliczka_Click);
            //
            // mnuMarza
            //
            this.mnuMarza.Enabled = false;
            this.mnuMarza.Name = "mnuMarza";
            this.mnuMarza.Size = new System.Drawing.Size(284, 22);
            this.mnuMarza.Text = "Faktura marża";
            this.mnuMarza.Click += new System.EventHandler(this.mnuMarza_Click);
            //
            // mnuFaktwwalucie
            //
            this.mnuFaktwwalucie.Enabled = false;
            this.mnuFaktwwalucie.Name = "mnuFaktwwalucie";
            this.mnuFaktwwalucie.Size = new System.Drawing.Size(284, 22);
            this.mnuFaktwwalucie.Text = "Faktura walutowa";
            this.mnuFaktwwalucie.Click += new System.EventHandler(this.mnuFaktwwalucie_Click);
            //
            // mnuFaktwwalucieOSS
            //
            this.mnuFaktwwalucieOSS.Name = "mnuFaktwwalucieOSS";
            this.mnuFaktwwalucieOSS.Size = new System.Drawing.Size(284, 22);
            this.mnuFaktwwalucieOSS.Text = "Faktura walutowa OSS";
            this.mnuFaktwwalucieOSS.Click += new System.EventHandler(this.mnuFaktwwalucieOSS_Click);
            //
            // mnuProformawWalucie
            //
            this.mnuProformawWalucie.Enabled = false;
            this.mnuProformawWalucie.Name = "mnuProformawWalucie";
            this.mnuProformawWalucie.Size = new System.Drawing.Size(284, 22);
            this.mnuProformawWalucie.Text = "Proforma walutowa";
            this.mnuProformawWalucie.Click += new System.EventHandler(this.mnuProformawWalucie_Click);
            //
            // mnuWDT
            //
            this.mnuWDT.Enabled = false;
            this.mnuWDT.Name = "mnuWDT";
            this.mnuWDT.Size = new System.Drawing.Size(284, 22);
            this.mnuWDT.Text = "Wewnątrzwspólnotowa dostawa towaru";
            this.mnuWDT.Click += new System.EventHandler(this.mnuWDT_Click);
            //
            // menuRachunekUproszczony
            //
            this.menuRachunekUproszczony.Enabled = false;
            this.menuRachunekUproszczony.Name = "menuRachunekUproszczony";
            this.menuRachunekUproszczony.Size = new System.Drawing.Size(284, 22);
            this.menuRachunekUproszczony.Text = "Rachunek uproszczony";
            this.menuRachunekUproszczony.Click += new System.EventHandler(this.menuRachunekUproszczony_Click);
            //
            // MenuItem34
            //
            this.MenuItem34.Name = "MenuItem34";
            this.MenuItem34.Size = new System.Drawing.Size(281, 6);
            //
            // menuRachunek
            //
            this.menuRachunek.Enabled = false;
            this.menuRachunek.Name = "menuRachunek";
            this.menuRachunek.Size = new System.Drawing.Size(284, 22);
            this.menuRachunek.Text = "Faktura bez VAT";
            this.menuRachunek.Click += new System.EventHandler(this.menuRachunek_Click);
            //
            // mnuRachunekWWalucie
            //
            this.mnuRachunekWWalucie.Enabled = false;
            this.mnuRachunekWWalucie.Name = "mnuRachunekWWalucie";
            this.mnuRachunekWWalucie.Size = new System.Drawing.Size(284, 22);
            this.mnuRachunekWWalucie.Text = "Faktura walutowa bez VAT";
            this.mnuRachunekWWalucie.Click += new System.EventHandler(this.mnuRachunekWWalucie_Click);
            //
            // mnuProformaRachunek
            //
            this.mnuProformaRachunek.Enabled = false;
            this.mnuProformaRachunek.Name = "mnuProformaRachunek";
            this.mnuProformaRachunek.Size = new System.Drawing.Size(284, 22);
            this.mnuProformaRachunek.Text = "Proforma bez VAT";
            this.mnuProformaRachunek.Click += new System.EventHandler(this.mnuProformaRachunek_Click);
            //
            // MenuItem5
            //
            this.MenuItem5.Name = "MenuItem5";
            this.MenuItem5.Size = new System.Drawing.Size(281, 6);
            //
            // mnuListaDok
            //
            this.mnuListaDok.Name = "mnuListaDok";

            this.mnuListaDok.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift)));
            this.mnuListaDok.Size = new System.Drawing.Size(284, 22);
            this.mnuListaDok.Text = "Lista dokumentów";
            this.mnuListaDok.Click += new System.EventHandler(this.mnuListaDok_Click);
            //
            // MenuItem15
            //
            this.MenuItem15.Name = "MenuItem15";
            this.MenuItem15.Size = new System.Drawing.Size(281, 6);
            //
            // menuGw
            //
            this.menuGw.Enabled = false;
            this.menuGw.Name = "menuGw";
            this.menuGw.Size = new System.Drawing.Size(284, 22);
            this.menuGw.Text = "Lista gwarancji";
            this.menuGw.Click += new System.EventHandler(this.menuGw_Click);
            //
            // mnuZakupy
            //
            this.mnuZakupy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNowyZakup,
            this.MenuItem19,
            this.mnuListaZakupow});
            this.mnuZakupy.Name = "mnuZakupy";
            this.mnuZakupy.Size = new System.Drawing.Size(58, 19);
            this.mnuZakupy.Text = "Zakupy";
            //
            // mnuNowyZakup
            //
            this.mnuNowyZakup.Name = "mnuNowyZakup";
            this.mnuNowyZakup.Size = new System.Drawing.Size(199, 22);
            this.mnuNowyZakup.Text = "Nowy zakup";
            this.mnuNowyZakup.Click += new System.EventHandler(this.mnuNowyZakup_Click);
            //
            // MenuItem19
            //
            this.MenuItem19.Name = "MenuItem19";
            this.MenuItem19.Size = new System.Drawing.Size(196, 6);
            //
            // mnuListaZakupow
            //
            this.mnuListaZakupow.Name = "mnuListaZakupow";
            this.mnuListaZakupow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift)));
            this.mnuListaZakupow.Size = new System.Drawing.Size(199, 22);
            this.mnuListaZakupow.Text = "Lista zakupów";
            this.mnuListaZakupow.Click += new System.EventHandler(this.mnuListaZakupow_Click);
            //
            // mnuKSeF
            //
            this.mnuKSeF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuListaFakturZakupowychKSeF,
            this.mnuListaFakturPodmiotuInnegoKSeF,
            this.mnuListaFakturSprzedazowychKSeF});
            this.mnuKSeF.Name = "mnuKSeF";
            this.mnuKSeF.Size = new System.Drawing.Size(44, 19);
            this.mnuKSeF.Text = "KSeF";
            //
            // mnuListaFakturZakupowychKSeF
            //
            this.mnuListaFakturZakupowychKSeF.Enabled = false;
            this.mnuListaFakturZakupowychKSeF.Name = "mnuListaFakturZakupowychKSeF";
            this.mnuListaFakturZakupowychKSeF.Size = new System.Drawing.Size(271, 22);
            this.mnuListaFakturZakupowychKSeF.Text = "Lista faktur zakupowych w KSeF";
            this.mnuListaFakturZakupowychKSeF.Click += new System.EventHandler(this.mnuListaFakturZakupowychKSeF_Click);
            //
            // mnuListaFakturPodmiotuInnegoKSeF
            //
            this.mnuListaFakturPodmiotuInnegoKSeF.Enabled = false;
            this.mnuListaFakturPodmiotuInnegoKSeF.Name = "mnuListaFakturPodmiotuInnegoKSeF";
            this.mnuListaFakturPodmiotuInnegoKSeF.Size = new System.Drawing.Size(271, 22);
            this.mnuListaFakturPodmiotuInnegoKSeF.Text = "Lista faktur podmiotu innego  w KSeF";
            this.mnuListaFakturPodmiotuInnegoKSeF.Click += new System.EventHandler(this.mnuListaFakturPodmiotuInnegoKSeF_Click);
            //
            // mnuListaFakturSprzedazowychKSeF
            //
            this.mnuListaFakturSprzedazowychKSeF.Enabled = false;
            this.mnuListaFakturSprzedazowychKSeF.Name = "mnuListaFakturSprzedazowychKSeF";
            this.mnuListaFakturSprzedazowychKSeF.Size = new System.Drawing.Size(271, 22);
            this.mnuListaFakturSprzedazowychKSeF.Text = "Lista faktur sprzedażowych  w KSeF";
            this.mnuListaFakturSprzedazowychKSeF.Click += new System.EventHandler(this.mnuListaFakturSprzedazowychKSeF_Click);
            //
            // mnuWz
            //
            this.mnuWz.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNowaWZ,
            this.menuItem20,
            this.mnuListaWZ});
            this.mnuWz.Name = "mnuWz";
            this.mnuWz.Size = new System.Drawing.Size(37, 19);
            this.mnuWz.Text = "WZ";
            //
            // mnuNowaWZ
            //
            this.mnuNowaWZ.Name = "mnuNowaWZ";
            this.mnuNowaWZ.Size = new System.Drawing.Size(126, 22);
            this.mnuNowaWZ.Text = "Nowa WZ";
            this.mnuNowaWZ.Click += new System.EventHandler(this.mnuNowaWZ_Click);
            //
            // menuItem20
            //
            this.menuItem20.Name = "menuItem20";
            this.menuItem20.Size = new System.Drawing.Size(123, 6);
            //
            // mnuListaWZ
            //
            this.mnuListaWZ.Name = "mnuListaWZ";
            this.mnuListaWZ.Size = new System.Drawing.Size(126, 22);
            this.mnuListaWZ.Text = "Lista WZ";
            this.mnuListaWZ.Click += new System.EventHandler(this.mnuListaWZ_Click);
            //
            // mnuCMR
            //
            this.mnuCMR.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNowaCMR,
            this.mnuNowePotwierdzenieWywozu,
            this.menuItem22,
            this.mnuListaCMR,
            this.mnuListaPotwierdzenWywozu});
            this.mnuCMR.Name = "mnuCMR";
            this.mnuCMR.Size = new System.Drawing.Size(45, 19);
            this.mnuCMR.Text = "CMR";
            //
            // mnuNowaCMR
            //
            this.mnuNowaCMR.Name = "mnuNowaCMR";
            this.mnuNowaCMR.Size = new System.Drawing.Size(228, 22);
            this.mnuNowaCMR.Text = "Nowa CMR";
            this.mnuNowaCMR.Click += new System.EventHandler(this.mnuNowaCMR_Click);
            //
            // mnuNowePotwierdzenieWywozu
            //
            this.mnuNowePotwierdzenieWywozu.Name = "mnuNowePotwierdzenieWywozu";
            this.mnuNowePotwierdzenieWywozu.Size = new System.Drawing.Size(228, 22);
            this.mnuNowePotwierdzenieWywozu.Text = "Nowe Potwierdzenie wywozu";
            this.mnuNowePotwierdzenieWywozu.Click += new System.EventHandler(this.mnuNowePowierdzenieWywozu_Click);
            //
            // menuItem22
            //
            this.menuItem22.Name = "menuItem22";
            this.menuItem22.Size = new System.Drawing.Size(225, 6);
            //
            // mnuListaCMR
            //
            this.mnuListaCMR.Name = "mnuListaCMR";
            this.mnuListaCMR.Size = new System.Drawing.Size(228, 22);
            this.mnuListaCMR.Text = "Lista CMR";
            this.mnuListaCMR.Click += new System.EventHandler(this.mnuListaCMR_Click);
            //
            // mnuListaPotwierdzenWywozu
            //
            this.mnuListaPotwierdzenWywozu.Name = "mnuListaPotwierdzenWywozu";
            this.mnuListaPotwierdzenWywozu.Size = new System.Drawing.Size(228, 22);
            this.mnuListaPotwierdzenWywozu.Text = "Lista Potwierdzeń wywozu";
            this.mnuListaPotwierdzenWywozu.Click += new System.EventHandler(this.mnuListaPotwierdzenWywozu_Click);
            //
            // mnuOferty
            //
            this.mnuOferty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOferta,
            this.menuItem13,
            this.mnuListaOfert});
            this.mnuOferty.Name = "mnuOferty";
            this.mnuOferty.Size = new System.Drawing.Size(52, 19);
            this.mnuOferty.Text = "Oferty";
            //
            // mnuOferta
            //
            this.mnuOferta.Name = "mnuOferta";
            this.mnuOferta.Size = new System.Drawing.Size(141, 22);
            this.mnuOferta.Text = "Nowa Oferta";
            this.mnuOferta.Click += new System.EventHandler(this.mnuOferta_Click);
            //
            // menuItem13
            //
            this.menuItem13.Name = "menuItem13";
            this.menuItem13.Size = new System.Drawing.Size(138, 6);
            //
            // mnuListaOfert
            //
            this.mnuListaOfert.Name = "mnuListaOfert";
            this.mnuListaOfert.Size = new System.Drawing.Size(141, 22);
            this.mnuListaOfert.Text = "Lista ofert";
            this.mnuListaOfert.Click += new System.EventHandler(this.menuItem12_Click);
            //
            // mnuTowary
            //
            this.mnuTowary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTowar,
            this.MenuItem10,
            this.mnuListaTow,
            this.mnuInwentaryzacja});
            this.mnuTowary.Name = "mnuTowary";
            this.mnuTowary.Size = new System.Drawing.Size(56, 19);
            this.mnuTowary.Text = "Towary";
            //
            // mnuTowar
            //
            this.mnuTowar.Name = "mnuTowar";
            this.mnuTowar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Shift)));
            this.mnuTowar.Size = new System.Drawing.Size(198, 22);
            this.mnuTowar.Text = "Nowy towar";
            this.mnuTowar.Click += new System.EventHandler(this.mnuTowar_Click);
            //
            // MenuItem10
            //
            this.MenuItem10.Name = "MenuItem10";
            this.MenuItem10.Size = new System.Drawing.Size(195, 6);
            //
            // mnuListaTow
            //
            this.mnuListaTow.Name = "mnuListaTow";
            this.mnuListaTow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift)));
            this.mnuListaTow.Size = new System.Drawing.Size(198, 22);
            this.mnuListaTow.Text = "Lista towarów";
            this.mnuListaTow.Click += new System.EventHandler(this.mnuListaTow_Click);
            //
            // mnuInwentaryzacja
            //
            this.mnuInwentaryzacja.Enabled = false;
            this.mnuInwentaryzacja.Name = "mnuInwentaryzacja";
            this.mnuInwentaryzacja.Size = new System.Drawing.Size(198, 22);
            this.mnuInwentaryzacja.Text = "Inwentaryzacja";
            this.mnuInwentaryzacja.Click += new System.EventHandler(this.mnuInwentaryzacja_Click);
            //
            // mnuKonrtahenci
            //
            this.mnuKonrtahenci.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuKontrahent,
            this.MenuItem16,
            this.mnuListaKon});
            this.mnuKonrtahenci.Name = "mnuKonrtahenci";
            this.mnuKonrtahenci.Size = new System.Drawing.Size(83, 19);
            this.mnuKonrtahenci.Text = "Kontrahenci";
            //
            // mnuKontrahent
            //
            this.mnuKontrahent.Name = "mnuKontrahent";
            this.mnuKontrahent.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Shift)));
            this.mnuKontrahent.Size = new System.Drawing.Size(227, 22);
            this.mnuKontrahent.Text = "Nowy Kontrahent";
            this.mnuKontrahent.Click += new System.EventHandler(this.mnuKontrahent_Click);
            //
            // MenuItem16
            //
            this.MenuItem16.Name = "MenuItem16";
            this.MenuItem16.Size = new System.Drawing.Size(224, 6);
            //
            // mnuListaKon
            //
            this.mnuListaKon.Name = "mnuListaKon";
            this.mnuListaKon.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift)));
            this.mnuListaKon.Size = new System.Drawing.Size(227, 22);
            this.mnuListaKon.Text = "Lista Kontrahentów";
            this.mnuListaKon.Click += new System.EventHandler(this.mnuListaKon_Click);
            //
            // mnuKasa
            //
            this.mnuKasa.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuListaFinanse,
            this.mnuListaKP});
            this.mnuKasa.Name = "mnuKasa";
            this.mnuKasa.Size = new System.Drawing.Size(59, 19);
            this.mnuKasa.Text = "Finanse";
            //
            // mnuListaFinanse
            //
            this.mnuListaFinanse.Name = "mnuListaFinanse";
            this.mnuListaFinanse.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Shift)));
            this.mnuListaFinanse.Size = new System.Drawing.Size(293, 22);
            this.mnuListaFinanse.Text = "Lista dokumentów finansowych";
            this.mnuListaFinanse.Click += new System.EventHandler(this.MenuItem24_Click);
            //
            // mnuListaKP
            //
            this.mnuListaKP.Name = "mnuListaKP";
            this.mnuListaKP.Size = new System.Drawing.Size(293, 22);
            this.mnuListaKP.Text = "Lista wpłat nie powiązanych";
            this.mnuListaKP.Visible = false;
            this.mnuListaKP.Click += new System.EventHandler(this.MenuItem20_Click_1);
            //
            // mnuNoty
            //
            this.mnuNoty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuListaNot});
            this.mnuNoty.Name = "mnuNoty";
            this.mnuNoty.Size = new System.Drawing.Size(45, 19);
            this.mnuNoty.Text = "Noty";
            //
            // mnuListaNot
            //
            this.mnuListaNot.Name = "mnuListaNot";
            this.mnuListaNot.Size = new System.Drawing.Size(193, 22);
            this.mnuListaNot.Text = "Lista not korygujących";
            this.mnuListaNot.Click += new System.EventHandler(this.MenuItem29_Click);
            //
            // mnuHandlowcy
            //
            this.mnuHandlowcy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuListaHandlowcow});
            this.mnuHandlowcy.Name = "mnuHandlowcy";
            this.mnuHandlowcy.Size = new System.Drawing.Size(79, 19);
            this.mnuHandlowcy.Text = "Handlowcy";
            //
            // mnuListaHandlowcow
            //
            this.mnuListaHandlowcow.Name = "mnuListaHandlowcow";
            this.mnuListaHandlowcow.Size = new System.Drawing.Size(169, 22);
            this.mnuListaHandlowcow.Text = "Lista handlowców";
            this.mnuListaHandlowcow.Click += new System.EventHandler(this.MenuItem17_Click);
            //
            // mnuKilometrowka
            //
            this.mnuKilometrowka.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuKlKilometrowka,
            this.menuKlKoszty,
            this.menuKlTrasy,
            this.menuKlPojazdy});
            this.mnuKilometrowka.Name = "mnuKilometrowka";
            this.mnuKilometrowka.Size = new System.Drawing.Size(92, 19);
            this.mnuKilometrowka.Text = "Kilometrówka";
            //
            // menuKlKilometrowka
            //
            this.menuKlKilometrowka.Enabled = false;
            this.menuKlKilometrowka.Name = "menuKlKilometrowka";
            this.menuKlKilometrowka.Size = new System.Drawing.Size(189, 22);
            this.menuKlKilometrowka.Text = "Ewidencja przebiegu";
            this.menuKlKilometrowka.Click += new System.EventHandler(this.MenuItem22_Click);
            //
            // menuKlKoszty
            //
            this.menuKlKoszty.Enabled = false;
            this.menuKlKoszty.Name = "menuKlKoszty";
            this.menuKlKoszty.Size = new System.Drawing.Size(189, 22);
            this.menuKlKoszty.Text = "Koszty eksploatacyjne";
            this.menuKlKoszty.Click += new System.EventHandler(this.MenuItem21_Click);
            //
            // menuKlTrasy
            //
            this.menuKlTrasy.Enabled = false;
            this.menuKlTrasy.Name = "menuKlTrasy";
            this.menuKlTrasy.Size = new System.Drawing.Size(189, 22);
            this.menuKlTrasy.Text = "Zdefiniowane trasy";
            this.menuKlTrasy.Click += new System.EventHandler(this.MenuItem20_Click);
            //
            // menuKlPojazdy
            //
            this.menuKlPojazdy.Enabled = false;
            this.menuKlPojazdy.Name = "menuKlPojazdy";
            this.menuKlPojazdy.Size = new System.Drawing.Size(189, 22);
            this.menuKlPojazdy.Text = "Pojazdy";
            this.menuKlPojazdy.Click += new System.EventHandler(this.MenuItem19_Click);
            //
            // mnuPrzelewy
            //
            this.mnuPrzelewy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrzelew,
            this.mnuUrzad,
            this.mnuZUS});
            this.mnuPrzelewy.Name = "mnuPrzelewy";
            this.mnuPrzelewy.Size = new System.Drawing.Size(65, 19);
            this.mnuPrzelewy.Text = "Przelewy";
            //
            // mnuPrzelew
            //
            this.mnuPrzelew.Name = "mnuPrzelew";
            this.mnuPrzelew.Size = new System.Drawing.Size(329, 22);
            this.mnuPrzelew.Text = "Przelewy i wpłaty";
            this.mnuPrzelew.Click += new System.EventHandler(this.mnuPrzelew_Click);
            //
            // mnuUrzad
            //
            this.mnuUrzad.Name = "mnuUrzad";
            this.mnuUrzad.Size = new System.Drawing.Size(329, 22);
            this.mnuUrzad.Text = "Przelewy do Urzędów Skarbowych";
            this.mnuUrzad.Click += new System.EventHandler(this.mnuUrzad_Click);
            //
            // mnuZUS
            //
            this.mnuZUS.Name = "mnuZUS";
            this.mnuZUS.Size = new System.Drawing.Size(329, 22);
            this.mnuZUS.Text = "Przelewy do Zakładów Ubezpieczeń Społecznych";
            this.mnuZUS.Click += new System.EventHandler(this.mnuZUS_Click);
            //
            // mnuSlowniki
            //
            this.mnuSlowniki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStawkiVat,
            this.mnuFormyPlatnosci});
            this.mnuSlowniki.Name = "mnuSlowniki";
            this.mnuSlowniki.Size = new System.Drawing.Size(63, 19);
            this.mnuSlowniki.Text = "Słowniki";
            this.mnuSlowniki.Visible = false;
            //
            // mnuStawkiVat
            //
            this.mnuStawkiVat.Name = "mnuStawkiVat";
            this.mnuStawkiVat.Size = new System.Drawing.Size(159, 22);
            this.mnuStawkiVat.Text = "Stawki VAT";
            this.mnuStawkiVat.Click += new System.EventHandler(this.mnuStawkiVat_Click);
            //
            // mnuFormyPlatnosci
            //
            this.mnuFormyPlatnosci.Name = "mnuFormyPlatnosci";
            this.mnuFormyPlatnosci.Size = new System.Drawing.Size(159, 22);
            this.mnuFormyPlatnosci.Text = "Formy płatności";
            this.mnuFormyPlatnosci.Click += new System.EventHandler(this.mnuFormyPlatnosci_Click);
            //
            // mnuOkno
            //
            this.mnuOkno.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuKaskada,
            this.menuSasiadujaco});
            this.mnuOkno.Name = "mnuOkno";
            this.mnuOkno.Size = new System.Drawing.Size(48, 19);
            this.mnuOkno.Text = "Okno";
            //
            // MenuKaskada
            //
            this.MenuKaskada.Name = "MenuKaskada";
            this.MenuKaskada.Size = new System.Drawing.Size(136, 22);
            this.MenuKaskada.Text = "Kaskada";
            this.MenuKaskada.Click += new System.EventHandler(this.MenuKaskada_Click);
            //
            // menuSasiadujaco
            //
            this.menuSasiadujaco.Name = "menuSasiadujaco";
            this.menuSasiadujaco.Size = new System.Drawing.Size(136, 22);
            this.menuSasiadujaco.Text = "Sąsiadująco";
            this.menuSasiadujaco.Click += new System.EventHandler(this.menuSasiadujaco_Click);
            //
            // menuItem2
            //
            this.menuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPolecamyChmura,
            this.mnuPolecamyWZ,
            this.mnuPolecamyCMR,
            this.mnuPolecamyEsticknotes});
            this.menuItem2.Name = "menuItem2";
            this.menuItem2.Size = new System.Drawing.Size(71, 19);
            this.menuItem2.Text = "Polecamy";
            //
            // mnuPolecamyChmura
            //
            this.mnuPolecamyChmura.Name = "mnuPolecamyChmura";
            this.mnuPolecamyChmura.Size = new System.Drawing.Size(160, 22);
            this.mnuPolecamyChmura.Text = "Baza w chmurze";
            this.mnuPolecamyChmura.Click += new System.EventHandler(this.mnuPolecamyChmura_Click);
            //
            // mnuPolecamyWZ
            //
            this.mnuPolecamyWZ.Name = "mnuPolecamyWZ";
            this.mnuPolecamyWZ.Size = new System.Drawing.Size(160, 22);
            this.mnuPolecamyWZ.Text = "Moduł WZ";
            this.mnuPolecamyWZ.Click += new System.EventHandler(this.mnuPolecamyWZ_Click);
            //
            // mnuPolecamyCMR
            //
            this.mnuPolecamyCMR.Name = "mnuPolecamyCMR";
            this.mnuPolecamyCMR.Size = new System.Drawing.Size(160, 22);
            this.mnuPolecamyCMR.Text = "Moduł CMR";
            this.mnuPolecamyCMR.Click += new System.EventHandler(this.mnuPolecamyCMR_Click);
            //
            // mnuPolecamyEsticknotes
            //
            this.mnuPolecamyEsticknotes.Name = "mnuPolecamyEsticknotes";
            this.mnuPolecamyEsticknotes.Size = new System.Drawing.Size(160, 22);
            this.mnuPolecamyEsticknotes.Text = "Menadżer zadań";
            this.mnuPolecamyEsticknotes.Click += new System.EventHandler(this.menuItem3_Click);
            //
            // MenuItem18
            //
            this.MenuItem18.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPomoc,
            this.mnuPomocZdalna,
            this.MenuItem31,
            this.MenuItem7,
            this.MenuItem9,
            this.mnuAktualizacja,
            this.MenuItem32,
            this.menuZakup,
            this.mnuAktywacja,
            this.mnuDeaktywacja,
            this.mnuAktywujModuly,
            this.MenuItem11,
            this.mnuOProg});
            this.MenuItem18.Name = "MenuItem18";
            this.MenuItem18.Size = new System.Drawing.Size(86, 19);
            this.MenuItem18.Text = "O programie";
            //
            // mnuPomoc
            //
            this.mnuPomoc.Name = "mnuPomoc";
            this.mnuPomoc.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1)));
            this.mnuPomoc.Size = new System.Drawing.Size(267, 22);
            this.mnuPomoc.Text = "Pomoc";
            this.mnuPomoc.Click += new System.EventHandler(this.mnuPomoc_Click);
            //
            // mnuPomocZdalna
            //
            this.mnuPomocZdalna.Enabled = false;
            this.mnuPomocZdalna.Name = "mnuPomocZdalna";
            this.mnuPomocZdalna.Size = new System.Drawing.Size(267, 22);
            this.mnuPomocZdalna.Text = "Pomoc zdalna";
            this.mnuPomocZdalna.Click += new System.EventHandler(this.menuItem6_Click);
            //
            // MenuItem31
            //
            this.MenuItem31.Name = "MenuItem31";
            this.MenuItem31.Size = new System.Drawing.Size(264, 6);
            //
            // MenuItem7
            //
            this.MenuItem7.Name = "MenuItem7";
            this.MenuItem7.Size = new System.Drawing.Size(267, 22);
            this.MenuItem7.Text = "Co nowego";
            this.MenuItem7.Click += new System.EventHandler(this.MenuItem7_Click);
            //
            // MenuItem9
            //
            this.MenuItem9.Name = "MenuItem9";
            this.MenuItem9.Size = new System.Drawing.Size(264, 6);
            //
            // mnuAktualizacja
            //
            this.mnuAktualizacja.Name = "mnuAktualizacja";
            this.mnuAktualizacja.Size = new System.Drawing.Size(267, 22);
            this.mnuAktualizacja.Text = "Aktualizacja programu przez internet";
            this.mnuAktualizacja.Click += new System.EventHandler(this.mnuAktualizacja_Click);
            //
            // MenuItem32
            //
            this.MenuItem32.Name = "MenuItem32";
            this.MenuItem32.Size = new System.Drawing.Size(264, 6);
            //
            // menuZakup
            //
            this.menuZakup.Name = "menuZakup";
            this.menuZakup.Size = new System.Drawing.Size(267, 22);
            this.menuZakup.Text = "Dokonaj zakupu licencji";
            this.menuZakup.Click += new System.EventHandler(this.menuZakup_Click);
            //
            // mnuAktywacja
            //
            this.mnuAktywacja.Name = "mnuAktywacja";
            this.mnuAktywacja.Size = new System.Drawing.Size(267, 22);
            this.mnuAktywacja.Text = "Aktywacja programu";
            this.mnuAktywacja.Click += new System.EventHandler(this.mnuAktywacja_Click);
            //
            // mnuDeaktywacja
            //
            this.mnuDeaktywacja.Name = "mnuDeaktywacja";
            this.mnuDeaktywacja.Size = new System.Drawing.Size(267, 22);
            this.mnuDeaktywacja.Text = "Deaktywacja licencji";
            this.mnuDeaktywacja.Visible = false;
            this.mnuDeaktywacja.Click += new System.EventHandler(this.mnuDeaktywacja_Click);
            //
            // mnuAktywujModuly
            //
            this.mnuAktywujModuly.Name = "mnuAktywujModuly";
            this.mnuAktywujModuly.Size = new System.Drawing.Size(267, 22);
            this.mnuAktywujModuly.Text = "Aktywuj moduły dodatkowe";
            this.mnuAktywujModuly.Visible = false;
            this.mnuAktywujModuly.Click += new System.EventHandler(this.mnuAktywujModuly_Click);
            //
            // MenuItem11
            //
            this.MenuItem11.Name = "MenuItem11";
            this.MenuItem11.Size = new System.Drawing.Size(264, 6);
            //
            // mnuOProg
            //
            this.mnuOProg.Name = "mnuOProg";
            this.mnuOProg.Size = new System.Drawing.Size(267, 22);
            this.mnuOProg.Text = "O Programie";
            this.mnuOProg.Click += new System.EventHandler(this.mnuOProg_Click);
            //
            // conMenuListaFakturSprzedazowychKSeF
            //
            this.conMenuListaFakturSprzedazowychKSeF.Enabled = false;
            this.conMenuListaFakturSprzedazowychKSeF.Name = "conMenuListaFakturSprzedazowychKSeF";
            this.conMenuListaFakturSprzedazowychKSeF.Size = new System.Drawing.Size(271, 22);
            this.conMenuListaFakturSprzedazowychKSeF.Text = "Lista faktur sprzedażowych w KSeF";
            this.conMenuListaFakturSprzedazowychKSeF.Click += new System.EventHandler(this.conMenuListaFakturSprzedazowychKSeF_Click);
            //
            // timerPoUruchomieniuProgramu
            //
            this.timerPoUruchomieniuProgramu.Tick += new System.EventHandler(this.timerPoUruchomieniuProgramu_Tick);
            //
            // conPrzelewy
            //
            this.conPrzelewy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCPrzelewy,
            this.mnuCUS,
            this.mnuCZUS});
            this.conPrzelewy.Name = "conPrzelewy";
            this.conPrzelewy.Size = new System.Drawing.Size(162, 70);
            //
            // mnuCPrzelewy
            //
            this.mnuCPrzelewy.Name = "mnuCPrzelewy";
            this.mnuCPrzelewy.Size = new System.Drawing.Size(161, 22);
            this.mnuCPrzelewy.Text = "Przelewy";
            this.mnuCPrzelewy.Click += new System.EventHandler(this.mnuCPrzelewy_Click);
            //
            // mnuCUS
            //
            this.mnuCUS.Name = "mnuCUS";
            this.mnuCUS.Size = new System.Drawing.Size(161, 22);
            this.mnuCUS.Text = "Przelewy do US";
            this.mnuCUS.Click += new System.EventHandler(this.mnuCUS_Click);
            //
            // mnuCZUS
            //
            this.mnuCZUS.Name = "mnuCZUS";
            this.mnuCZUS.Size = new System.Drawing.Size(161, 22);
            this.mnuCZUS.Text = "Przelewy do ZUS";
            this.mnuCZUS.Visible = false;
            this.mnuCZUS.Click += new System.EventHandler(this.mnuCZUS_Click);
            //
            // btDokumenty
            //
            this.btDokumenty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btDokumenty.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btDokumenty.Image = ((System.Drawing.Image)(resources.GetObject("btDokumenty.Image")));
            this.btDokumenty.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDokumenty.Location = new System.Drawing.Point(3, 3);
            this.btDokumenty.Name = "btDokumenty";
            this.btDokumenty.Size = new System.Drawing.Size(120, 45);
            this.btDokumenty.TabIndex = 6;
            this.btDokumenty.Tag = "Lista dokumentów sprzedażowych";
            this.btDokumenty.Text = "Sprzedaż";
            this.btDokumenty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btDokumenty, "Lista dokumentów sprzedażowych");
            this.btDokumenty.UseVisualStyleBackColor = false;
            this.btDokumenty.Click += new System.EventHandler(this.btDokumenty_Click);
            this.btDokumenty.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDokumenty_MouseDown);
            this.btDokumenty.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDokumenty_MouseUp);
            //
            // btTowary
            //
            this.btTowary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btTowary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btTowary.FlatAppearance.BorderSize = 0;
            this.btTowary.Image = ((System.Drawing.Image)(resources.GetObject("btTowary.Image")));
            this.btTowary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btTowary.Location = new System.Drawing.Point(3, 156);
            this.btTowary.Name = "btTowary";
            this.btTowary.Size = new System.Drawing.Size(120, 45);
            this.btTowary.TabIndex = 8;
            this.btTowary.Tag = "Lista towarów";
            this.btTowary.Text = "Towary";
            this.btTowary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btTowary, "Lista towarów i usług");
            this.btTowary.Click += new System.EventHandler(this.btTowary_Click);
            this.btTowary.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btTowary_MouseDown);
            this.btTowary.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btTowary_MouseUp);
            //
            // btKontrahenci
            //
            this.btKontrahenci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btKontrahenci.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btKontrahenci.FlatAppearance.BorderSize = 0;
            this.btKontrahenci.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btKontrahenci.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btKontrahenci.Image = ((System.Drawing.Image)(resources.GetObject("btKontrahenci.Image")));
            this.btKontrahenci.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btKontrahenci.Location = new System.Drawing.Point(3, 207);
            this.btKontrahenci.Name = "btKontrahenci";
            this.btKontrahenci.Size = new System.Drawing.Size(120, 45);
            this.btKontrahenci.TabIndex = 8;
            this.btKontrahenci.Tag = "Lista kontrahentów";
            this.btKontrahenci.Text = "Kontrahenci";
            this.btKontrahenci.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btKontrahenci, "Lista kontrahentów");
            this.btKontrahenci.Click += new System.EventHandler(this.btKontrahenci_Click);
            this.btKontrahenci.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btKontrahenci_MouseDown);
            this.btKontrahenci.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btKontrahenci_MouseUp);
            //
            // btPrzelewy
            //
            this.btPrzelewy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrzelewy.ContextMenuStrip = this.conPrzelewy;
            this.btPrzelewy.FlatAppearance.BorderSize = 0;
            this.btPrzelewy.Image = ((System.Drawing.Image)(resources.GetObject("btPrzelewy.Image")));
            this.btPrzelewy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btPrzelewy.Location = new System.Drawing.Point(3, 411);
            this.btPrzelewy.Name = "btPrzelewy";
            this.btPrzelewy.Size = new System.Drawing.Size(120, 45);
            this.btPrzelewy.TabIndex = 12;
            this.btPrzelewy.Tag = "Lista przelewów";
            this.btPrzelewy.Text = "Przelewy";
            this.btPrzelewy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btPrzelewy, "Lista przelewów");
            this.btPrzelewy.Click += new System.EventHandler(this.Button3_Click);
            this.btPrzelewy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btPrzelewy_MouseDown);
            this.btPrzelewy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btPrzelewy_MouseUp);
            //
            // btZakupy
            //
            this.btZakupy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btZakupy.Enabled = false;
            this.btZakupy.FlatAppearance.BorderSize = 0;
            this.btZakupy.Image = ((System.Drawing.Image)(resources.GetObject("btZakupy.Image")));
            this.btZakupy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btZakupy.Location = new System.Drawing.Point(3, 54);
            this.btZakupy.Name = "btZakupy";
            this.btZakupy.Size = new System.Drawing.Size(120, 45);
            this.btZakupy.TabIndex = 7;
            this.btZakupy.Tag = "Lista dokumentów zakupowych";
            this.btZakupy.Text = "Zakupy";
            this.btZakupy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btZakupy, "Lista dokumentów zakupowych");
            this.btZakupy.Click += new System.EventHandler(this.btZakupy_Click);
            this.btZakupy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btZakupy_MouseDown);
            this.btZakupy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btZakupy_MouseUp);
            //
            // btNoty
            //
            this.btNoty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btNoty.ContextMenuStrip = this.conPrzelewy;
            this.btNoty.Enabled = false;
            this.btNoty.FlatAppearance.BorderSize = 0;
            this.btNoty.Image = ((System.Drawing.Image)(resources.GetObject("btNoty.Image")));
            this.btNoty.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btNoty.Location = new System.Drawing.Point(3, 309);
            this.btNoty.Name = "btNoty";
            this.btNoty.Size = new System.Drawing.Size(120, 45);
            this.btNoty.TabIndex = 10;
            this.btNoty.Tag = "Lista not korygujących";
            this.btNoty.Text = "Noty";
            this.btNoty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btNoty, "Lista not korygujących");
            this.btNoty.Click += new System.EventHandler(this.BtNoty_Click);
            this.btNoty.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtNoty_MouseDown);
            this.btNoty.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtNoty_MouseUp);
            //
            // btKasa
            //
            this.btKasa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btKasa.ContextMenuStrip = this.conPrzelewy;
            this.btKasa.Enabled = false;
            this.btKasa.FlatAppearance.BorderSize = 0;
            this.btKasa.Image = ((System.Drawing.Image)(resources.GetObject("btKasa.Image")));
            this.btKasa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btKasa.Location = new System.Drawing.Point(3, 258);
            this.btKasa.Name = "btKasa";
            this.btKasa.Size = new System.Drawing.Size(120, 45);
            this.btKasa.TabIndex = 9;
            this.btKasa.Tag = "Lista wpłat i wypłat";
            this.btKasa.Text = "Finanse";
            this.btKasa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btKasa, "Lista wpłat i wypłat");
            this.btKasa.Click += new System.EventHandler(this.btKasa_Click);
            this.btKasa.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btKasa_MouseDown);
            this.btKasa.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btKasa_MouseUp);
            //
            // btKilometrowka
            //
            this.btKilometrowka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btKilometrowka.ContextMenuStrip = this.conPrzelewy;
            this.btKilometrowka.Enabled = false;
            this.btKilometrowka.FlatAppearance.BorderSize = 0;
            this.btKilometrowka.Image = ((System.Drawing.Image)(resources.GetObject("btKilometrowka.Image")));
            this.btKilometrowka.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btKilometrowka.Location = new System.Drawing.Point(3, 360);
            this.btKilometrowka.Name = "btKilometrowka";
            this.btKilometrowka.Size = new System.Drawing.Size(120, 45);
            this.btKilometrowka.TabIndex = 11;
            this.btKilometrowka.Tag = "Kilometrówka";
            this.btKilometrowka.Text = "Kilometrówka";
            this.btKilometrowka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btKilometrowka, "Kilometrówka");
            this.btKilometrowka.Click += new System.EventHandler(this.btKilometrowka_Click);
            this.btKilometrowka.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btKilometrowka_MouseDown);
            this.btKilometrowka.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btKilometrowka_MouseUp);
            //
            // conKilometrowka
            //
            this.conKilometrowka.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuKilometrowkaP,
            this.mnuKosztyP,
            this.mnuTrasyP,
            this.mnuPojazdyP});
            this.conKilometrowka.Name = "conKilometrowka";
            this.conKilometrowka.Size = new System.Drawing.Size(190, 92);
            //
            // mnuKilometrowkaP
            //
            this.mnuKilometrowkaP.Name = "mnuKilometrowkaP";
            this.mnuKilometrowkaP.Size = new System.Drawing.Size(189, 22);
            this.mnuKilometrowkaP.Text = "Ewidencja przebiegu";
            this.mnuKilometrowkaP.Click += new System.EventHandler(this.mnuKilometrowkaP_Click);
            //
            // mnuKosztyP
            //
            this.mnuKosztyP.Name = "mnuKosztyP";
            this.mnuKosztyP.Size = new System.Drawing.Size(189, 22);
            this.mnuKosztyP.Text = "Koszty eksploatacyjne";
            this.mnuKosztyP.Click += new System.EventHandler(this.mnuKosztyP_Click);
            //
            // mnuTrasyP
            //
            this.mnuTrasyP.Name = "mnuTrasyP";
            this.mnuTrasyP.Size = new System.Drawing.Size(189, 22);
            this.mnuTrasyP.Text = "Zdefiniowane trasy";
            this.mnuTrasyP.Click += new System.EventHandler(this.mnuTrasyP_Click);
            //
            // mnuPojazdyP
            //
            this.mnuPojazdyP.Name = "mnuPojazdyP";
            this.mnuPojazdyP.Size = new System.Drawing.Size(189, 22);
            this.mnuPojazdyP.Text = "Pojazdy";
            this.mnuPojazdyP.Click += new System.EventHandler(this.mnuPojazdyP_Click);
            //
            // panelMenuTop
            //
            this.panelMenuTop.AutoSize = true;
            this.panelMenuTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelMenuTop.ColumnCount = 2;
            this.panelMenuTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelMenuTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.panelMenuTop.Controls.Add(this.mnuGlowne, 0, 0);
            this.panelMenuTop.Controls.Add(this.mnuIconsChildMDI, 1, 0);
            this.panelMenuTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMenuTop.Location = new System.Drawing.Point(0, 20);
            this.panelMenuTop.Name = "panelMenuTop";
            this.panelMenuTop.RowCount = 1;
            this.panelMenuTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelMenuTop.Size = new System.Drawing.Size(1280, 42);
            this.panelMenuTop.TabIndex = 1;
            //
            // mnuIconsChildMDI
            //
            this.mnuIconsChildMDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mnuIconsChildMDI.Location = new System.Drawing.Point(1200, 0);
            this.mnuIconsChildMDI.Name = "mnuIconsChildMDI";
            this.mnuIconsChildMDI.Size = new System.Drawing.Size(80, 42);
            this.mnuIconsChildMDI.TabIndex = 16;
            this.mnuIconsChildMDI.Text = "menuStrip1";
            this.mnuIconsChildMDI.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.mnuIconsChildMDI_ItemAdded);
            //
            // PanelDF
            //
            this.PanelDF.BackColor = System.Drawing.SystemColors.Control;
            this.PanelDF.Controls.Add(this.btKSeF);
            this.PanelDF.Controls.Add(this.btMinMax);
            this.PanelDF.Controls.Add(this.btPrzelewy);
            this.PanelDF.Controls.Add(this.btNoty);
            this.PanelDF.Controls.Add(this.btZakupy);
            this.PanelDF.Controls.Add(this.btKilometrowka);
            this.PanelDF.Controls.Add(this.lblKurs);
            this.PanelDF.Controls.Add(this.btDokumenty);
            this.PanelDF.Controls.Add(this.gridKurs);
            this.PanelDF.Controls.Add(this.btKasa);
            this.PanelDF.Controls.Add(this.btKontrahenci);
            this.PanelDF.Controls.Add(this.btTowary);
            this.PanelDF.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelDF.Location = new System.Drawing.Point(0, 62);
            this.PanelDF.Name = "PanelDF";
            this.PanelDF.Size = new System.Drawing.Size(126, 581);
            this.PanelDF.TabIndex = 17;
            //
            // btKSeF
            //
            this.btKSeF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btKSeF.ContextMenuStrip = this.conPrzelewy;
            this.btKSeF.FlatAppearance.BorderSize = 0;
            this.btKSeF.Image = global::ZaldeVel.Properties.Resources.icon_ksef;
            this.btKSeF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btKSeF.Location = new System.Drawing.Point(4, 105);
            this.btKSeF.Name = "btKSeF";
            this.btKSeF.Size = new System.Drawing.Size(120, 45);
            this.btKSeF.TabIndex = 38;
            this.btKSeF.Tag = "Listy dokumentów w KSeF";
            this.btKSeF.Text = "KSeF";
            this.btKSeF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btKSeF, "Listy dokumentów w KSeF");
            this.btKSeF.Click += new System.EventHandler(this.btKSeF_Click);
            this.btKSeF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btKSeF_MouseDown);
            this.btKSeF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btKSeF_MouseUp);
            //
            // btMinMax
            //
            this.btMinMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btMinMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btMinMax.BackgroundImage")));
            this.btMinMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btMinMax.Location = new System.Drawing.Point(96, 555);
            this.btMinMax.Name = "btMinMax";
            this.btMinMax.Size = new System.Drawing.Size(27, 23);
            this.btMinMax.TabIndex = 23;
            this.btMinMax.UseVisualStyleBackColor = true;
            this.btMinMax.Click += new System.EventHandler(this.btMinMax_Click);
            //
            // lblKurs
            //
            this.lblKurs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKurs.AutoSize = true;
            this.lblKurs.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblKurs.Location = new System.Drawing.Point(3, 459);
            this.lblKurs.Name = "lblKurs";
            this.lblKurs.Size = new System.Drawing.Size(43, 13);
            this.lblKurs.TabIndex = 37;
            this.lblKurs.Text = "Z dnia: ";
            this.lblKurs.Visible = false;
            //
            // gridKurs
            //
            this.gridKurs.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.gridKurs.AllowUserToAddRows = false;
            this.gridKurs.AllowUserToDeleteRows = false;
            this.gridKurs.AllowUserToResizeColumns = false;
            this.gridKurs.AllowUserToResizeRows = false;
            this.gridKurs.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left));
            this.gridKurs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridKurs.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.gridKurs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridKurs.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridKurs.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridKurs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridKurs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridKurs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWaluta,
            this.colKurs});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridKurs.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridKurs.GridColor = System.Drawing.SystemColors.Control;
            this.gridKurs.Location = new System.Drawing.Point(3, 475);
            this.gridKurs.MultiSelect = false;
            this.gridKurs.Name = "gridKurs";
            this.gridKurs.ReadOnly = true;
            this.gridKurs.RowHeadersVisible = false;
            this.gridKurs.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.gridKurs.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridKurs.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.gridKurs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridKurs.ShowCellErrors = false;
            this.gridKurs.ShowCellToolTips = false;
            this.gridKurs.ShowEditingIcon = false;
            this.gridKurs.ShowRowErrors = false;
            this.gridKurs.Size = new System.Drawing.Size(120, 82);
            this.gridKurs.TabIndex = 36;
            this.gridKurs.VirtualMode = true;
            this.gridKurs.Visible = false;
            //
            // colWaluta
            //
            this.colWaluta.DataPropertyName = "waluta";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.Control;
            this.colWaluta.DefaultCellStyle = dataGridViewCellStyle4;
            this.colWaluta.HeaderText = "Waluta";
            this.colWaluta.Name = "colWaluta";
            this.colWaluta.ReadOnly = true;
            //
            // colKurs
            //
            this.colKurs.DataPropertyName = "kurs";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.Control;
            this.colKurs.DefaultCellStyle = dataGridViewCellStyle5;
            this.colKurs.HeaderText = "Kurs";
            this.colKurs.Name = "colKurs";
            this.colKurs.ReadOnly = true;
            //
            // lblWersja
            //
            this.lblWersja.BackColor = System.Drawing.Color.Transparent;
            this.lblWersja.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWersja.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWersja.ForeColor = System.Drawing.Color.White;
            this.lblWersja.Location = new System.Drawing.Point(0, 0);
            this.lblWersja.Name = "lblWersja";
            this.lblWersja.Size = new System.Drawing.Size(1280, 20);
            this.lblWersja.TabIndex = 14;
            this.lblWersja.Text = "Dostępna jest nowa wersja 1.5.0.0";
            this.lblWersja.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblWersja.Visible = false;
            //
            // openFileDialogImportEksport
            //
            this.openFileDialogImportEksport.Filter = "Tekst (rozdzielany średnikiem)  |*.csv"; 
            //
            // saveFileDialogImportEksport
            //
            this.saveFileDialogImportEksport.Filter = "Tekst (rozdzielany średnikiem)  |*.csv"; 
            //
            // conKSeF
            //
            this.conKSeF.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.conMenuListaFakturZakupowychKSeF,
            this.conMenuListaFakturPodmiotuInnegoKSeF,
            this.conMenuListaFakturSprzedazowychKSeF});
            this.conKSeF.Name = "conPrzelewy";
            this.conKSeF.Size = new System.Drawing.Size(272, 70);
            //
            // conMenuListaFakturZakupowychKSeF
            //
            this.conMenuListaFakturZakupowychKSeF.Enabled = false;
            this.conMenuListaFakturZakupowychKSeF.Name = "conMenuListaFakturZakupowychKSeF";
            this.conMenuListaFakturZakupowychKSeF.Size = new System.Drawing.Size(271, 22);
            this.conMenuListaFakturZakupowychKSeF.Text = "Lista faktur zakupowych w KSeF";
            this.conMenuListaFakturZakupowychKSeF.Click += new System.EventHandler(this.conMenuListaFakturZakupowychKSeF_Click);
            
            //
            // conMenuListaFakturPodmiotuInnegoKSeF
            //
            this.conMenuListaFakturPodmiotuInnegoKSeF.Enabled = false;
            this.conMenuListaFakturPodmiotuInnegoKSeF.Name = "conMenuListaFakturPodmiotuInnegoKSeF";
            this.conMenuListaFakturPodmiotuInnegoKSeF.Size = new System.Drawing.Size(271, 22);
            this.conMenuListaFakturPodmiotuInnegoKSeF.Text = "Lista faktur podmiotu innego  w KSeF";
            this.conMenuListaFakturPodmiotuInnegoKSeF.Click += new System.EventHandler(this.conMenuListaFakturPodmiotuInnegoKSeF_Click);
            //
            // MDIGlowna
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1280, 643);
            this.Controls.Add(this.PanelDF);
            this.Controls.Add(this.panelMenuTop);
            this.Controls.Add(this.lblWersja);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnuIconsChildMDI;
            this.Name = "MDIGlowna";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MDIGlowna_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MDIGlowna_FormClosed);
            this.Load += new System.EventHandler(this.MDIGlowna_Load);
            this.MdiChildActivate += new System.EventHandler(this.MDIGlowna_MdiChildActivate);
            this.mnuGlowne.ResumeLayout(false);
            this.mnuGlowne.PerformLayout();
            this.conPrzelewy.ResumeLayout(false);
            this.conKilometrowka.ResumeLayout(false);
            this.panelMenuTop.ResumeLayout(false);
            this.panelMenuTop.PerformLayout();
            this.PanelDF.ResumeLayout(false);
            this.PanelDF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKurs)).EndInit();
            this.conKSeF.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
