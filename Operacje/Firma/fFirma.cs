/*
 * Edits the single company record through cFirma and the bank accounts through cBanki. On load,
 * every cFirma value is copied into text boxes; the two country ids have no control, so they are
 * kept in fields and written back unchanged. On save, the name and NIP are checked, all values go
 * onto a new cFirma, and it is added when czyKoniec is true or updated otherwise. Bank buttons
 * write to the database at once and reload the grid, independent of Zapisz and Anuluj. The logo is
 * stored only as a file path, and all controls are laid out in code by Pole.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZaldeVel.Operacje.Firma
{
    /// <summary>
    /// Dane firmy (tabela firma przez cFirma): dane wystawcy, sprzedawca, poczta e-mail, logo oraz
    /// rachunki bankowe (tabela banki przez cBanki, zapisywane od razu). Bez zapisanej firmy Zapisz ją dodaje.
    /// </summary>
    internal class fFirma : Form
    {
        internal TabControl Zakladki;
        internal TabPage tabDane;
        internal TabPage tabSprzedawca;
        internal TabPage tabBanki;
        internal TabPage tabPoczta;
        internal TabPage tabLogo;
        internal TextBox txtNazwa, txtUlica, txtNrDomu, txtNrLokalu, txtKodPocztowy, txtMiejscowosc, txtKraj, txtNip, txtNipPrefixUE, txtRegon, txtBdo, txtKrs;
        internal TextBox txtEUPLVATID, txtIMPLVATID, txtOsoba, txtTel1, txtTel2, txtFax, txtEmail, txtWww, txtWystawienie, txtGwarancja, txtOpis, txtOpisDluga, txtPodstawaZwolnienia;
        internal CheckBox cbZwolnienieVat;
        internal TextBox txtNazwaSp, txtUlicaSp, txtNrDomuSp, txtNrLokaluSp, txtKodPocztowySp, txtMiejscowoscSp, txtKrajSp, txtNipSp, txtNipPrefixUESp, txtRegonSp, txtBdoSp, txtKrsSp;
        internal TextBox txtEmailFrom, txtEmailUDW, txtEmailSubject, txtEmailBody, txtSmtpServer, txtSmtpPort, txtSmtpUser, txtSmtpPass;
        internal CheckBox cbSmtpSsl;
        internal DataGridView GridBanki;
        internal TextBox txtBankNazwa, txtBankNr;
        internal Button btBankDodaj, btBankZmien, btBankUsun;
        internal PictureBox picLogo;
        internal Button btLogo, btLogoUsun;
        internal OpenFileDialog openLogo;
        internal Button btZapisz;
        internal Button btAnuluj;

        /// <summary>
        /// Not shown or edited anywhere on the form; loaded in fFirma_Load and copied back in
        /// btZapisz_Click so saving keeps the stored country ids.
        /// </summary>
        private int krajId;
        private int krajIdSprzedawcy;
        /// <summary>
        /// Path saved as firma.logo; changed only through PokazLogo, and an empty string means no
        /// logo.
        /// </summary>
        private string sciezkaLogo = "";

        public fFirma()
        {
            this.InitializeComponent();
        }

        private void fFirma_Load(object sender, EventArgs e)
        {
            cFirma firma = new cFirma();
            this.txtNazwa.Text = firma.nazwa;
            this.txtUlica.Text = firma.ulica;
            this.txtNrDomu.Text = firma.nrDomu;
            this.txtNrLokalu.Text = firma.nrLokalu;
            this.txtKodPocztowy.Text = firma.kodPocztowy;
            this.txtMiejscowosc.Text = firma.miejscowosc;
            this.txtKraj.Text = firma.kraj;
            this.krajId = firma.kraj_id;
            this.txtNip.Text = firma.nip;
            this.txtNipPrefixUE.Text = firma.nipPrefixUE;
            this.txtRegon.Text = firma.regon;
            this.txtBdo.Text = firma.bdo;
            this.txtKrs.Text = firma.krs;
            this.txtEUPLVATID.Text = firma.EUPLVATID;
            this.txtIMPLVATID.Text = firma.IMPLVATID;
            this.txtOsoba.Text = firma.osoba;
            this.txtTel1.Text = firma.tel1;
            this.txtTel2.Text = firma.tel2;
            this.txtFax.Text = firma.fax;
            this.txtEmail.Text = firma.email;
            this.txtWww.Text = firma.www;
            this.txtWystawienie.Text = firma.wystawienie;
            this.txtGwarancja.Text = firma.gwarancja;
            this.txtOpis.Text = firma.opis;
            this.txtOpisDluga.Text = firma.opis_dluga;
            this.cbZwolnienieVat.Checked = firma.zwolnieVat;
            this.txtPodstawaZwolnienia.Text = firma.podstawaZwolnienia;
            this.txtNazwaSp.Text = firma.nazwaSprzedawcy;
            this.txtUlicaSp.Text = firma.ulicaSprzedawcy;
            this.txtNrDomuSp.Text = firma.nrDomuSp;
            this.txtNrLokaluSp.Text = firma.nrLokaluSp;
            this.txtKodPocztowySp.Text = firma.kodPocztowySprzedawcy;
            this.txtMiejscowoscSp.Text = firma.miejscowoscSprzedawcy;
            this.txtKrajSp.Text = firma.krajSprzedawcy;
            this.krajIdSprzedawcy = firma.krajIdSprzedawcy;
            this.txtNipSp.Text = firma.nipSp;
            this.txtNipPrefixUESp.Text = firma.nipPrefixUESprzedawcy;
            this.txtRegonSp.Text = firma.regonSprzedawcy;
            this.txtBdoSp.Text = firma.bdoSprzedawcy;
            this.txtKrsSp.Text = firma.krsSprzedawcy;
            this.txtEmailFrom.Text = firma.emailFrom;
            this.txtEmailUDW.Text = firma.emailUDW;
            this.txtEmailSubject.Text = firma.emailSubject;
            this.txtEmailBody.Text = firma.emailBody;
            this.txtSmtpServer.Text = firma.emailSmtpServer;
            this.txtSmtpPort.Text = firma.emailSmtpPort;
            this.txtSmtpUser.Text = firma.emailSmtpUser;
            this.txtSmtpPass.Text = firma.emailSmtpPass;
            this.cbSmtpSsl.Checked = firma.emailSmtpSsl;
            // PokazLogo stores the path even when the file no longer exists, so saving without
            // touching the logo keeps the old path while the picture box stays empty.
            PokazLogo(firma.logo);
            OdswiezBanki();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Whitespace-only names count as empty; the form stays open.
            if (this.txtNazwa.Text.Trim() == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Podaj nazwę firmy.");
                return;
            }
            // cFirma.PoprawnoscNip is called only when a NIP is given and the EU prefix is empty;
            // with a prefix such as DE, any NIP text passes.
            if (this.txtNip.Text.Trim() != "" && this.txtNipPrefixUE.Text.Trim() == "" && !cFirma.PoprawnoscNip(this.txtNip.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Numer NIP jest nieprawidłowy.");
                return;
            }
            cFirma firma = new cFirma();
            // czyKoniec is read before any value is assigned and decides further down between
            // Dodaj and Zapisz.
            bool nowa = firma.czyKoniec();
            // Most values are trimmed. gwarancja, opis, opis_dluga, the e-mail subject and body,
            // and the SMTP password keep their exact text, including leading spaces and line
            // breaks.
            firma.nazwa = this.txtNazwa.Text.Trim();
            firma.ulica = this.txtUlica.Text.Trim();
            firma.nrDomu = this.txtNrDomu.Text.Trim();
            firma.nrLokalu = this.txtNrLokalu.Text.Trim();
            firma.kodPocztowy = this.txtKodPocztowy.Text.Trim();
            firma.miejscowosc = this.txtMiejscowosc.Text.Trim();
            firma.kraj = this.txtKraj.Text.Trim();
            firma.kraj_id = this.krajId;
            firma.nip = this.txtNip.Text.Trim();
            firma.nipPrefixUE = this.txtNipPrefixUE.Text.Trim();
            firma.regon = this.txtRegon.Text.Trim();
            firma.bdo = this.txtBdo.Text.Trim();
            firma.krs = this.txtKrs.Text.Trim();
            firma.EUPLVATID = this.txtEUPLVATID.Text.Trim();
            firma.IMPLVATID = this.txtIMPLVATID.Text.Trim();
            firma.osoba = this.txtOsoba.Text.Trim();
            firma.tel1 = this.txtTel1.Text.Trim();
            firma.tel2 = this.txtTel2.Text.Trim();
            firma.fax = this.txtFax.Text.Trim();
            firma.email = this.txtEmail.Text.Trim();
            firma.www = this.txtWww.Text.Trim();
            firma.wystawienie = this.txtWystawienie.Text.Trim();
            firma.gwarancja = this.txtGwarancja.Text;
            firma.opis = this.txtOpis.Text;
            firma.opis_dluga = this.txtOpisDluga.Text;
            firma.zwolnieVat = this.cbZwolnienieVat.Checked;
            firma.podstawaZwolnienia = this.txtPodstawaZwolnienia.Text.Trim();
            firma.nazwaSprzedawcy = this.txtNazwaSp.Text.Trim();
            firma.ulicaSprzedawcy = this.txtUlicaSp.Text.Trim();
            firma.nrDomuSp = this.txtNrDomuSp.Text.Trim();
            firma.nrLokaluSp = this.txtNrLokaluSp.Text.Trim();
            firma.kodPocztowySprzedawcy = this.txtKodPocztowySp.Text.Trim();
            firma.miejscowoscSprzedawcy = this.txtMiejscowoscSp.Text.Trim();
            firma.krajSprzedawcy = this.txtKrajSp.Text.Trim();
            firma.krajIdSprzedawcy = this.krajIdSprzedawcy;
            firma.nipSp = this.txtNipSp.Text.Trim();
            firma.nipPrefixUESprzedawcy = this.txtNipPrefixUESp.Text.Trim();
            firma.regonSprzedawcy = this.txtRegonSp.Text.Trim();
            firma.bdoSprzedawcy = this.txtBdoSp.Text.Trim();
            firma.krsSprzedawcy = this.txtKrsSp.Text.Trim();
            firma.emailFrom = this.txtEmailFrom.Text.Trim();
            firma.emailUDW = this.txtEmailUDW.Text.Trim();
            firma.emailSubject = this.txtEmailSubject.Text;
            firma.emailBody = this.txtEmailBody.Text;
            firma.emailSmtpServer = this.txtSmtpServer.Text.Trim();
            firma.emailSmtpPort = this.txtSmtpPort.Text.Trim();
            firma.emailSmtpUser = this.txtSmtpUser.Text.Trim();
            firma.emailSmtpPass = this.txtSmtpPass.Text;
            firma.emailSmtpSsl = this.cbSmtpSsl.Checked;
            firma.logo = this.sciezkaLogo;
            if (nowa)
            {
                // vtt is set, to an empty string, only when adding; on update this form leaves it
                // as cFirma holds it.
                firma.vtt = "";
                firma.Dodaj();
            }
            else
            {
                firma.Zapisz();
            }
            cFunkcje.OknoWiadomosciInformacyjne("Dane firmy zostały zapisane.");
            // OK tells the caller that data was saved; Anuluj just closes the form, but bank
            // changes already written remain.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Rachunki bankowe

        /// <summary>
        /// Rebuilds the grid from a new DataTable whose id, nazwa and nr columns are the names read
        /// by WybranyBank, GridBanki_CurrentCellChanged and btBankUsun_Click. Rows are added while
        /// czyPoczatek is false, advancing with nastepnyRekord after each one.
        /// </summary>
        private void OdswiezBanki()
        {
            DataTable banki = new DataTable();
            banki.Columns.Add("id", typeof(int));
            banki.Columns.Add("nazwa");
            banki.Columns.Add("nr");
            cBanki bank = new cBanki();
            bank.Odswiez();
            while (!bank.czyPoczatek())
            {
                banki.Rows.Add(bank.id, bank.nazwa, bank.nrKonta);
                bank.nastepnyRekord();
            }
            this.GridBanki.DataSource = banki;
        }

        private int WybranyBank()
        {
            // Returns 0 when no row is current; the change and delete handlers treat only ids
            // above 0 as a selection.
            return this.GridBanki.CurrentRow == null ? 0 : Convert.ToInt32(this.GridBanki.CurrentRow.Cells["id"].Value);
        }

        /// <summary>
        /// Copies the selected row into the edit boxes so Zmień starts from that account's current
        /// values.
        /// </summary>
        private void GridBanki_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.GridBanki.CurrentRow != null)
            {
                this.txtBankNazwa.Text = Convert.ToString(this.GridBanki.CurrentRow.Cells["nazwa"].Value);
                this.txtBankNr.Text = Convert.ToString(this.GridBanki.CurrentRow.Cells["nr"].Value);
            }
        }

        private void btBankDodaj_Click(object sender, EventArgs e)
        {
            if (this.txtBankNazwa.Text.Trim() == "" || this.txtBankNr.Text.Trim() == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Podaj nazwę banku i numer rachunku.");
                return;
            }
            // Inserted into the database immediately; the grid is then reloaded to show the new
            // row.
            new cBanki { nazwa = this.txtBankNazwa.Text.Trim(), nrKonta = this.txtBankNr.Text.Trim() }.Dodaj();
            OdswiezBanki();
        }

        private void btBankZmien_Click(object sender, EventArgs e)
        {
            int id = WybranyBank();
            if (id > 0)
            {
                // Overwrites the selected account with whatever is in the two boxes at the moment
                // of the click.
                new cBanki { nazwa = this.txtBankNazwa.Text.Trim(), nrKonta = this.txtBankNr.Text.Trim() }.Zapisz(id);
                OdswiezBanki();
            }
        }

        private void btBankUsun_Click(object sender, EventArgs e)
        {
            int id = WybranyBank();
            // id > 0 is tested first, so CurrentRow is known to exist before its name is read for
            // the confirmation question.
            if (id > 0 && cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć rachunek '" + this.GridBanki.CurrentRow.Cells["nazwa"].Value + "'?") == DialogResult.Yes)
            {
                new cBanki().Usun(id);
                OdswiezBanki();
            }
        }

        #endregion

        #region Logo

        /// <summary>
        /// Sets the path first, then disposes the previous image to free its resources.
        /// Image.FromFile keeps the file locked until disposed, so the picture is copied into a new
        /// Bitmap and the loaded image is released by using, leaving the file free to move or
        /// replace.
        /// </summary>
        private void PokazLogo(string plik)
        {
            this.sciezkaLogo = plik ?? "";
            if (this.picLogo.Image != null)
            {
                this.picLogo.Image.Dispose();
                this.picLogo.Image = null;
            }
            if (this.sciezkaLogo != "" && File.Exists(this.sciezkaLogo))
            {
                using (Image obraz = Image.FromFile(this.sciezkaLogo))
                {
                    this.picLogo.Image = new Bitmap(obraz);
                }
            }
        }

        private void btLogo_Click(object sender, EventArgs e)
        {
            if (this.openLogo.ShowDialog() == DialogResult.OK)
            {
                PokazLogo(this.openLogo.FileName);
            }
        }

        private void btLogoUsun_Click(object sender, EventArgs e)
        {
            // An empty path clears the picture, and the next save stores an empty logo path.
            PokazLogo("");
        }

        #endregion

        /// <summary>Etykieta i pole tekstowe w wierszu i kolumnie zakładki.</summary>
        private static TextBox Pole(TabPage strona, string etykieta, int wiersz, int kolumna = 0)
        {
            // Columns are 300 px apart and rows 26 px apart; the label takes 110 px and the box
            // starts 112 px to its right. For example, row 2, column 1 puts the label at (308, 65)
            // and the box at (420, 62).
            int x = 8 + kolumna * 300;
            int y = 10 + wiersz * 26;
            strona.Controls.Add(new Label { Text = etykieta, Location = new Point(x, y + 3), Size = new Size(110, 20) });
            TextBox pole = new TextBox { Location = new Point(x + 112, y), Size = new Size(175, 20) };
            strona.Controls.Add(pole);
            return pole;
        }

        /// <summary>
        /// The text-box fields exist only after the Pole calls here run, so this must run before
        /// fFirma_Load, which is attached last. Both check boxes are placed at x 420, the text-box
        /// slot of column 1, on rows 10 and 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.Zakladki = new TabControl();
            this.tabDane = new TabPage("Dane firmy");
            this.tabSprzedawca = new TabPage("Sprzedawca");
            this.tabBanki = new TabPage("Rachunki bankowe");
            this.tabPoczta = new TabPage("Poczta e-mail");
            this.tabLogo = new TabPage("Logo");
            this.GridBanki = new DataGridView();
            this.picLogo = new PictureBox();
            this.openLogo = new OpenFileDialog();
            this.btZapisz = new Button();
            this.btAnuluj = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.GridBanki)).BeginInit();
            this.SuspendLayout();
            // 
            // tabDane
            // 
            this.txtNazwa = Pole(this.tabDane, "Nazwa:", 0);
            this.txtUlica = Pole(this.tabDane, "Ulica:", 1);
            this.txtNrDomu = Pole(this.tabDane, "Nr domu:", 2);
            this.txtNrLokalu = Pole(this.tabDane, "Nr lokalu:", 3);
            this.txtKodPocztowy = Pole(this.tabDane, "Kod pocztowy:", 4);
            this.txtMiejscowosc = Pole(this.tabDane, "Miejscowość:", 5);
            this.txtKraj = Pole(this.tabDane, "Kraj:", 6);
            this.txtNip = Pole(this.tabDane, "NIP:", 7);
            this.txtNipPrefixUE = Pole(this.tabDane, "Prefiks UE:", 8);
            this.txtRegon = Pole(this.tabDane, "REGON:", 9);
            this.txtBdo = Pole(this.tabDane, "BDO:", 10);
            this.txtKrs = Pole(this.tabDane, "KRS:", 11);
            this.txtEUPLVATID = Pole(this.tabDane, "EU PL VAT ID:", 12);
            this.txtOsoba = Pole(this.tabDane, "Wystawcy:", 0, 1);
            this.txtTel1 = Pole(this.tabDane, "Telefon:", 1, 1);
            this.txtTel2 = Pole(this.tabDane, "Telefon 2:", 2, 1);
            this.txtFax = Pole(this.tabDane, "Faks:", 3, 1);
            this.txtEmail = Pole(this.tabDane, "E-mail:", 4, 1);
            this.txtWww = Pole(this.tabDane, "WWW:", 5, 1);
            this.txtWystawienie = Pole(this.tabDane, "Miejsce wyst.:", 6, 1);
            this.txtGwarancja = Pole(this.tabDane, "Gwarancja:", 7, 1);
            this.txtOpis = Pole(this.tabDane, "Opis:", 8, 1);
            this.txtOpisDluga = Pole(this.tabDane, "Opis długi:", 9, 1);
            this.txtPodstawaZwolnienia = Pole(this.tabDane, "Podst. zwoln.:", 11, 1);
            this.txtIMPLVATID = Pole(this.tabDane, "IM PL VAT ID:", 12, 1);
            this.cbZwolnienieVat = new CheckBox { Text = "Zwolnienie z VAT", Location = new Point(420, 10 + 10 * 26), Size = new Size(175, 22) };
            this.tabDane.Controls.Add(this.cbZwolnienieVat);
            // 
            // tabSprzedawca
            // 
            this.txtNazwaSp = Pole(this.tabSprzedawca, "Nazwa:", 0);
            this.txtUlicaSp = Pole(this.tabSprzedawca, "Ulica:", 1);
            this.txtNrDomuSp = Pole(this.tabSprzedawca, "Nr domu:", 2);
            this.txtNrLokaluSp = Pole(this.tabSprzedawca, "Nr lokalu:", 3);
            this.txtKodPocztowySp = Pole(this.tabSprzedawca, "Kod pocztowy:", 4);
            this.txtMiejscowoscSp = Pole(this.tabSprzedawca, "Miejscowość:", 5);
            this.txtKrajSp = Pole(this.tabSprzedawca, "Kraj:", 6);
            this.txtNipSp = Pole(this.tabSprzedawca, "NIP:", 0, 1);
            this.txtNipPrefixUESp = Pole(this.tabSprzedawca, "Prefiks UE:", 1, 1);
            this.txtRegonSp = Pole(this.tabSprzedawca, "REGON:", 2, 1);
            this.txtBdoSp = Pole(this.tabSprzedawca, "BDO:", 3, 1);
            this.txtKrsSp = Pole(this.tabSprzedawca, "KRS:", 4, 1);
            // 
            // tabBanki
            // 
            this.GridBanki.AllowUserToAddRows = false;
            this.GridBanki.AllowUserToDeleteRows = false;
            this.GridBanki.ReadOnly = true;
            this.GridBanki.RowHeadersVisible = false;
            this.GridBanki.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridBanki.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.GridBanki.Location = new Point(8, 8);
            this.GridBanki.Name = "GridBanki";
            this.GridBanki.Size = new Size(580, 230);
            this.GridBanki.CurrentCellChanged += new EventHandler(this.GridBanki_CurrentCellChanged);
            this.tabBanki.Controls.Add(this.GridBanki);
            this.txtBankNazwa = Pole(this.tabBanki, "Bank:", 9);
            this.txtBankNr = Pole(this.tabBanki, "Nr rachunku:", 10);
            this.txtBankNr.Width = 350;
            this.btBankDodaj = new Button { Text = "Dodaj", Location = new Point(120, 300), Size = new Size(85, 26) };
            this.btBankDodaj.Click += new EventHandler(this.btBankDodaj_Click);
            this.btBankZmien = new Button { Text = "Zmień", Location = new Point(211, 300), Size = new Size(85, 26) };
            this.btBankZmien.Click += new EventHandler(this.btBankZmien_Click);
            this.btBankUsun = new Button { Text = "Usuń", Location = new Point(302, 300), Size = new Size(85, 26) };
            this.btBankUsun.Click += new EventHandler(this.btBankUsun_Click);
            this.tabBanki.Controls.AddRange(new Control[] { this.btBankDodaj, this.btBankZmien, this.btBankUsun });
            // 
            // tabPoczta
            // 
            this.txtEmailFrom = Pole(this.tabPoczta, "Nadawca:", 0);
            this.txtEmailUDW = Pole(this.tabPoczta, "UDW:", 1);
            this.txtEmailSubject = Pole(this.tabPoczta, "Temat:", 2);
            this.txtSmtpServer = Pole(this.tabPoczta, "Serwer SMTP:", 0, 1);
            this.txtSmtpPort = Pole(this.tabPoczta, "Port:", 1, 1);
            this.txtSmtpUser = Pole(this.tabPoczta, "Użytkownik:", 2, 1);
            this.txtSmtpPass = Pole(this.tabPoczta, "Hasło:", 3, 1);
            this.txtSmtpPass.PasswordChar = '*';
            this.cbSmtpSsl = new CheckBox { Text = "SSL/TLS", Location = new Point(420, 10 + 4 * 26), Size = new Size(175, 22) };
            this.txtEmailBody = Pole(this.tabPoczta, "Treść:", 5);
            this.txtEmailBody.Multiline = true;
            this.txtEmailBody.Size = new Size(470, 150);
            this.tabPoczta.Controls.Add(this.cbSmtpSsl);
            // 
            // tabLogo
            // 
            this.picLogo.BorderStyle = BorderStyle.FixedSingle;
            this.picLogo.Location = new Point(8, 8);
            this.picLogo.Size = new Size(300, 200);
            this.picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.btLogo = new Button { Text = "Wybierz...", Location = new Point(320, 8), Size = new Size(100, 26) };
            this.btLogo.Click += new EventHandler(this.btLogo_Click);
            this.btLogoUsun = new Button { Text = "Usuń logo", Location = new Point(320, 40), Size = new Size(100, 26) };
            this.btLogoUsun.Click += new EventHandler(this.btLogoUsun_Click);
            this.tabLogo.Controls.AddRange(new Control[] { this.picLogo, this.btLogo, this.btLogoUsun });
            this.openLogo.Filter = "Obrazy|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
            // 
            // Zakladki
            // 
            this.Zakladki.Controls.AddRange(new Control[] { this.tabDane, this.tabSprzedawca, this.tabBanki, this.tabPoczta, this.tabLogo });
            this.Zakladki.Location = new Point(8, 8);
            this.Zakladki.Size = new Size(610, 380);
            // 
            // btZapisz
            // 
            this.btZapisz.Location = new Point(442, 396);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new Size(85, 28);
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new Point(533, 396);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(85, 28);
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            // 
            // fFirma
            // 
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new Size(626, 434);
            this.Controls.AddRange(new Control[] { this.Zakladki, this.btZapisz, this.btAnuluj });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fFirma";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dane firmy";
            this.Load += new EventHandler(this.fFirma_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridBanki)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
