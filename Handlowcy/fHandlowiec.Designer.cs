using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Properties;

namespace ZaldeVel.Handlowcy;

internal class fHandlowiec : Form
{
    private IContainer components;
    private cHandlowiec Handlowiec;
    private int m_Id;
    private bool mZapisane;
    private static string nazwaFormy = "Hand";

    internal fHandlowiec()
    {
        InitializeComponent();
        Handlowiec = new cHandlowiec();
        ID = 0;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(fHandlowiec));
        lblOpis = new Label();
        btAnuluj = new Button();
        btZapisz = new Button();
        Label2 = new Label();
        Label1 = new Label();
        txtProcent = new TextBoxPlaceholder();
        txtNazwa = new TextBoxPlaceholder();
        txtSkrot = new TextBoxPlaceholder();
        Label10 = new Label();
        SuspendLayout();
        lblOpis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lblOpis.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
        lblOpis.Location = new Point(8, 88);
        lblOpis.Name = "lblOpis";
        lblOpis.Size = new Size(236, 24);
        lblOpis.TabIndex = 24;
        btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btAnuluj.Location = new Point(341, 83);
        btAnuluj.Name = "btAnuluj";
        btAnuluj.Size = new Size(75, 23);
        btAnuluj.TabIndex = 26;
        btAnuluj.Text = "Anuluj ";
        btAnuluj.Click += btAnuluj_Click;
        btZapisz.AccessibleDescription = "";
        btZapisz.AccessibleName = "";
        btZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btZapisz.Location = new Point(260, 83);
        btZapisz.Name = "btZapisz";
        btZapisz.Size = new Size(75, 23);
        btZapisz.TabIndex = 25;
        btZapisz.Tag = "";
        btZapisz.Text = "Zapisz";
        btZapisz.Click += btZapisz_Click;
        Label2.Location = new Point(0, 60);
        Label2.Name = "Label2";
        Label2.Size = new Size(104, 18);
        Label2.TabIndex = 4;
        Label2.Text = "Procent prowizji";
        Label2.TextAlign = ContentAlignment.MiddleRight;
        Label1.Location = new Point(22, 34);
        Label1.Name = "Label1";
        Label1.Size = new Size(82, 18);
        Label1.TabIndex = 2;
        Label1.Text = "Nazwa";
        Label1.TextAlign = ContentAlignment.MiddleRight;
        txtProcent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtProcent.BorderStyle = BorderStyle.Fixed3D;
        txtProcent.Location = new Point(110, 60);
        txtProcent.Mask = null;
        txtProcent.MaxLength = 70;
        txtProcent.Mulitiline = false;
        txtProcent.Name = "txtProcent";
        txtProcent.SelectionLength = 0;
        txtProcent.SelectionStart = 0;
        txtProcent.Size = new Size(108, 20);
        txtProcent.TabIndex = 5;
        txtProcent.Placeholder = "Procent";
        txtProcent.TextAlign = HorizontalAlignment.Left;
        txtProcent.KeyPress += txtProcent_KeyPress;
        txtProcent.Leave += txtProcent_Leave;
        txtNazwa.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtNazwa.BorderStyle = BorderStyle.Fixed3D;
        txtNazwa.Location = new Point(110, 34);
        txtNazwa.Mask = null;
        txtNazwa.MaxLength = 255;
        txtNazwa.Mulitiline = false;
        txtNazwa.Name = "txtNazwa";
        txtNazwa.SelectionLength = 0;
        txtNazwa.SelectionStart = 0;
        txtNazwa.Size = new Size(294, 20);
        txtNazwa.TabIndex = 3;
        txtNazwa.Tag = "";
        txtNazwa.Placeholder = "Imie i nazwisko handlowca";
        txtNazwa.TextAlign = HorizontalAlignment.Left;
        txtNazwa.KeyPress += txtNazwa_KeyPress;
        txtNazwa.Leave += txtNazwa_Leave;
        txtSkrot.BorderStyle = BorderStyle.Fixed3D;
        txtSkrot.Location = new Point(110, 8);
        txtSkrot.Mask = null;
        txtSkrot.MaxLength = 3;
        txtSkrot.Mulitiline = false;
        txtSkrot.Name = "txtSkrot";
        txtSkrot.SelectionLength = 0;
        txtSkrot.SelectionStart = 0;
        txtSkrot.Size = new Size(106, 20);
        txtSkrot.TabIndex = 0;
        txtSkrot.Placeholder = "Skrót handlowca";
        txtSkrot.TextAlign = HorizontalAlignment.Left;
        txtSkrot.KeyPress += txtKod_KeyPress;
        txtSkrot.Leave += txtKod_Leave;
        Label10.Location = new Point(22, 8);
        Label10.Name = "Label10";
        Label10.Size = new Size(82, 18);
        Label10.TabIndex = 27;
        Label10.Text = "Skrót";
        Label10.TextAlign = ContentAlignment.MiddleRight;
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ClientSize = new Size(428, 118);
        Controls.Add(Label10);
        Controls.Add(txtSkrot);
        Controls.Add(Label2);
        Controls.Add(Label1);
        Controls.Add(txtProcent);
        Controls.Add(txtNazwa);
        Controls.Add(lblOpis);
        Controls.Add(btAnuluj);
        Controls.Add(btZapisz);
        Icon = Resources.a2;
        MaximizeBox = false;
        MaximumSize = new Size(590, 410);
        MinimizeBox = false;
        Name = "fHandlowiec";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Handlowiec";
        FormClosed += fHandlowiec_FormClosed;
        Load += fHandlowiec_Load;
        ResumeLayout(false);
    }

    internal Label lblOpis;
    internal Button btAnuluj;
    internal Button btZapisz;
    internal Label Label2;
    internal Label Label1;
    internal TextBoxPlaceholder txtNazwa;
    internal Label Label10;
    internal TextBoxPlaceholder txtProcent;

    internal TextBoxPlaceholder txtSkrot;

    public bool Zapisane
    {
        get => mZapisane;
        set => mZapisane = value;
    }

    public string Skrot => txtSkrot.Text;

    public string Procent => txtProcent.Text;
    public string Nazwa => txtNazwa.Text;

    public int ID
    {
        get => m_Id;
        set
        {
            m_Id = value;
            if (value != 0)
            {
                Handlowiec.id = value;
                Handlowiec.CzyJest();
                txtNazwa.Text = Handlowiec.nazwa;
                txtSkrot.Text = Handlowiec.skrot;
                txtProcent.Text = Handlowiec.procent.ToString();
            }
        }
    }

    private void btAnuluj_Click(object sender, EventArgs e)
    {
        Zapisane = false;
        Close();
    }

    private void fHandlowiec_Load(object sender, EventArgs e)
    {
        var obslugaFormy = new ObslugaFormy(this, nazwaFormy);
        obslugaFormy.OdczytaniePozycji();
        przepiszOpis();
    }

    private void przepiszOpis()
    {
        string opisy = null;
        opisy = "";
        if (string.IsNullOrEmpty(txtSkrot.Text)) opisy = "Musisz podać skrót Handlowca! ";
        if (string.IsNullOrEmpty(txtNazwa.Text)) opisy = opisy + "Musisz podać nazwę Handlowca! ";
        if (string.IsNullOrEmpty(txtProcent.Text))
            opisy = opisy + "Musisz podać procent domyśli prowizji Handlowca! ";
        lblOpis.Text = opisy;
    }


    private void btZapisz_Click(object sender, EventArgs e)
    {
        //Sprawdz poprawnosc
        btZapisz.Enabled = false;
        if (string.IsNullOrEmpty(lblOpis.Text))
        {
            decimal procent;
            if (!decimal.TryParse(txtProcent.Text, out procent) &&
                !decimal.TryParse(txtProcent.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out procent))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny procent prowizji Handlowca!");
                txtProcent.Focus();
                btZapisz.Enabled = true;
                return;
            }
            Zapisane = true;
            Handlowiec.id = ID;
            Handlowiec.skrot = txtSkrot.Text;
            Handlowiec.nazwa = txtNazwa.Text;
            Handlowiec.procent = procent;
            if (ID != 0)
            {
                // mamy juz z bazy id
                Handlowiec.Zapisz(ID);
                Close();
            }
            else
            {
                // zapisujemy nowy rekord 
                IZestawRekordowService rekord =
                    new ZestawRekordowService("select skrot from handlowiec where skrot='" +
                                              cFunkcje.KonwersjaDoSql(txtSkrot.Text) + "'");
                if (rekord.czyKoniec())
                {
                    Handlowiec.Dodaj();
                    Close();
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Handlowiec o skrócie: '" + txtSkrot.Text +
                                                        "' istnieje w bazie. Podaj inny.");
                    txtSkrot.Focus();
                }
            }
        }
        else
        {
            cFunkcje.OknoWiadomosciOstrzezenie(lblOpis.Text);
        }

        btZapisz.Enabled = true;
    }

    private void txtKod_Leave(object sender, EventArgs e)
    {
        przepiszOpis();
    }

    private void txtNazwa_Leave(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(txtSkrot.Text)) txtSkrot.Text = cRozszerzenia.PrzytnijTekst(txtNazwa.Text, 3);

        przepiszOpis();
    }

    private void txtProcent_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '.')
            e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
        if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
            e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) || e.KeyChar == '.' || e.KeyChar == 8 ||
            e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24)
        {
            if (txtProcent.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 &&
                e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
                e.Handled = true;
        }
        else if (e.KeyChar == '\r')
        {
            e.Handled = true;
            btZapisz.Focus();
        }
        else if (!char.IsControl(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    private void txtKod_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
            e.Handled = true;
            txtNazwa.Focus();
        }
    }

    private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
            e.Handled = true;
            txtProcent.Focus();
        }
    }

    private void txtProcent_Leave(object sender, EventArgs e)
    {
        przepiszOpis();
    }

    private void fHandlowiec_FormClosed(object sender, FormClosedEventArgs e)
    {
        var obslugaFormy = new ObslugaFormy(this, nazwaFormy);
        obslugaFormy.ZapiszPozycji();
    }
}
