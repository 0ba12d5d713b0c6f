/*
 * A dialog for entering or editing one assortment line: name, quantity, packaging, kind,
 * statistical number, weight and volume. The caller leaves mId at 0 for an add, or sets mId and
 * the properties for an edit. It then shows the form modally, checks Zapisane and reads the
 * properties back. For an add, Load opens the fListaTowarow catalogue at once. The id that
 * catalogue returns is passed to Przepisz, which loads the name through cTowary. btDodaj checks
 * the quantity and copies every box into the properties, and the window position is saved and
 * restored through ObslugaFormy under a fixed key.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Properties;
using ZaldeVel.Towary;

namespace ZaldeVel.CMR;

internal class fDodajAsortyment : Form
{
	/// <summary>
	/// Catalogue picker kept between picks. It stays null in edit mode until Lista is first
	/// pressed, and it is recreated once it has been disposed.
	/// </summary>
	private fListaTowarow mListaTowarow;

	/// <summary>
	/// Zero means an add. Load treats any other value as an edit, and after a pick it holds the
	/// catalogue id that Przepisz loads.
	/// </summary>
	private int m_Id;

	private decimal mIlosc;

	private string mNazwa;

	private string mOpakowanie;

	private string mRodzaj;

	private string mNumer_stat;

	/// <summary>
	/// Weight and volume are kept as the raw box text, never parsed.
	/// </summary>
	private string mWaga;

	private string mObjetosc;

	/// <summary>
	/// Read by callers through Zapisane. It is set true only when the line is accepted.
	/// </summary>
	private bool mZapisane;

	/// <summary>
	/// Shared by txtNazwa_KeyDown and txtNazwa_KeyPress. It decides whether the following '\r' is
	/// swallowed.
	/// </summary>
	private bool enter = true;

	/// <summary>
	/// Key under which ObslugaFormy stores and reads the window position.
	/// </summary>
	private readonly string nazwaFormy = "DTowCMR";

	private System.ComponentModel.IContainer components;

	internal Button btAnuluj;

	internal Button btDodaj;

	internal TextBoxPlaceholder txtNazwa;

	internal Label Label4;

	internal Label Label3;

	internal Label Label5;

	internal TextBoxWartosc txtIlosc;

	public Button btLista;

	protected DataGridView GridCena;

	internal Label lblOstanieceny;

	protected DataGridView GridCenaK;

	internal Label lblOstaniecenyK;

	private DataGridViewTextBoxColumn colData;

	private DataGridViewTextBoxColumn colIlosc;

	private DataGridViewTextBoxColumn colWartosc;

	private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

	private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

	private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

	public TextBoxPlaceholder txtRodzaj;

	internal Label label1;

	public TextBoxPlaceholder txtNumer_stat;

	internal Label label2;

	internal Label label6;

	internal Label label7;

	internal TextBoxWartosc txtWaga;

	internal TextBoxWartosc txtObjetosc;

	protected ComboBox txtOpakowanie;

	public int mId
	{
		get
		{
			return m_Id;
		}
		set
		{
			m_Id = value;
		}
	}

	public string Nazwa
	{
		get
		{
			return mNazwa;
		}
		set
		{
			mNazwa = value;
		}
	}

	public string Opakowanie
	{
		get
		{
			return mOpakowanie;
		}
		set
		{
			mOpakowanie = value;
		}
	}

	public string Rodzaj
	{
		get
		{
			return mRodzaj;
		}
		set
		{
			mRodzaj = value;
		}
	}

	public string Numer_stat
	{
		get
		{
			return mNumer_stat;
		}
		set
		{
			mNumer_stat = value;
		}
	}

	public string Waga
	{
		get
		{
			return mWaga;
		}
		set
		{
			mWaga = value;
		}
	}

	public string Objetosc
	{
		get
		{
			return mObjetosc;
		}
		set
		{
			mObjetosc = value;
		}
	}

	public decimal Ilosc
	{
		get
		{
			return mIlosc;
		}
		set
		{
			mIlosc = value;
		}
	}

	public bool Zapisane => mZapisane;

	private void btAnuluj_Click(object sender, EventArgs e)
	{
		// Przepisz may already have overwritten Nazwa and Ilosc after a pick, so the false flag is
		// the only sign that nothing was accepted.
		mZapisane = false;
		Close();
	}

	private void btLista_Click(object sender, EventArgs e)
	{
		try
		{
			// In edit mode Load never creates the list, so the first press here hits a null
			// reference and the catch builds a fresh one. A live list is refreshed with NoweDane
			// before it is shown again.
			if (mListaTowarow.IsDisposed)
			{
				mListaTowarow = null;
				mListaTowarow = new fListaTowarow();
			}
			else
			{
				mListaTowarow.NoweDane();
			}
			mListaTowarow.Uzyj = true;
			mListaTowarow.ShowDialog(this);
		}
		catch
		{
			mListaTowarow = new fListaTowarow();
			mListaTowarow.Uzyj = true;
			mListaTowarow.ShowDialog(this);
		}
		// mId_ stays 0 when the catalogue is closed without a choice, so the current line is kept.
		mId = mListaTowarow.mId_;
		if (mId != 0)
		{
			// A new pick replaces the name and resets the quantity to 1. Packaging, kind, number,
			// weight and volume keep what was typed.
			Przepisz();
			txtIlosc.Enabled = true;
			btDodaj.Enabled = true;
		}
		txtNazwa.Focus();
	}

	/// <summary>
	/// Resets the properties to an empty add; the quantity box shows 1 while Ilosc is 0 until
	/// saved.
	/// </summary>
	public void Wyczysc()
	{
		new cTowary();
		mId = 0;
		Nazwa = "";
		Ilosc = 0m;
		Rodzaj = "";
		Opakowanie = "";
		Numer_stat = "";
		Waga = "";
		Objetosc = "";
		txtNazwa.Text = Nazwa;
		txtIlosc.Text = "1";
	}

	/// <summary>
	/// Loads the catalogue item mId and resets the quantity to 1, so quantity is always re-entered
	/// after a new pick.
	/// </summary>
	public void Przepisz()
	{
		cTowary cTowary = new cTowary();
		cTowary.id = mId;
		cTowary.CzyJest();
		Nazwa = cTowary.nazwa;
		Ilosc = 1m;
		txtNazwa.Text = Nazwa;
		txtIlosc.Text = "1";
	}

	/// <summary>
	/// Zapisane becomes true only here or on auto-add; callers should read the properties only when
	/// it is set.
	/// </summary>
	private void btDodaj_Click(object sender, EventArgs e)
	{
		// Only unparsable text and zero are rejected. For example, "abc" or an empty box fails
		// here, while "-3" is accepted.
		if (!decimal.TryParse(txtIlosc.Text, out decimal ilosc))
		{
			cFunkcje.OknoWiadomosciInformacyjne("Nieprawidłowa ilość asortymentu.");
			return;
		}
		Ilosc = ilosc;
		// A zero quantity keeps the dialog open so the user can correct it.
		if (Ilosc == 0m)
		{
			cFunkcje.OknoWiadomosciInformacyjne("Ilość asortymentu nie może być zerowa.");
			return;
		}
		// The name is taken from the box, so any manual edit after a pick is kept.
		Nazwa = txtNazwa.Text;
		Opakowanie = txtOpakowanie.Text;
		Rodzaj = txtRodzaj.Text;
		Numer_stat = txtNumer_stat.Text;
		Waga = txtWaga.Text;
		Objetosc = txtObjetosc.Text;
		mZapisane = true;
		Close();
	}

	/// <summary>
	/// Runs before the dialog is shown. With mId 0 it is an add: the catalogue opens at once, and
	/// if nothing is picked the dialog closes with Zapisane false. With mId set it is an edit: the
	/// fields are filled from the properties the caller set and the catalogue is skipped.
	/// </summary>
	private void fDodajTowar_Load(object sender, EventArgs e)
	{
		// The saved position is restored before the mode is chosen, so both add and edit windows
		// open where the last one closed.
		new ObslugaFormy(this, nazwaFormy).OdczytaniePozycji();
		if (mId == 0)
		{
			Text = "Dodaj asortyment";
			btDodaj.Text = "Dodaj";
		}
		else
		{
			Text = "Edytuj asortyment";
			btDodaj.Text = "Zapisz";
		}
		// Packaging choices come from dictionary 5. Any failure leaves the list empty, and the
		// combo box still accepts typed text.
		cSlownik cSlownik = new cSlownik(5);
		ArrayList arrayList = new ArrayList();
		try
		{
			cSlownik.Odswiez();
			cSlownik.pierwszyRekord();
			arrayList = new ArrayList();
			while (!cSlownik.czyPoczatek())
			{
				// Each entry carries the dictionary name and its id as text. The binding shows
				// LongName and uses ShortName as the value.
				arrayList.Add(new ListValues(cSlownik.nazwa, cSlownik.id.ToString()));
				cSlownik.nastepnyRekord();
			}
			// Binding a non-empty list selects its first entry. In add mode Opakowanie therefore
			// defaults to that entry's text unless the user changes it.
			txtOpakowanie.DataSource = arrayList;
			txtOpakowanie.DisplayMember = "LongName";
			txtOpakowanie.ValueMember = "ShortName";
		}
		catch
		{
		}
		if (mId != 0)
		{
			txtNazwa.Text = Nazwa;
			txtIlosc.Text = Ilosc.ToString();
			// Opakowanie holds the displayed name, not the dictionary id, so it is restored
			// through Text.
			txtOpakowanie.Text = Opakowanie;
			txtWaga.Text = Waga;
			txtRodzaj.Text = Rodzaj;
			txtNumer_stat.Text = Numer_stat;
			txtObjetosc.Text = Objetosc;
			txtIlosc.Enabled = true;
			btDodaj.Enabled = true;
			return;
		}
		// On first use mListaTowarow is null, so the IsDisposed access throws and the catch
		// creates a new list. A disposed list from an earlier pick is also replaced.
		try
		{
			if (mListaTowarow.IsDisposed)
			{
				mListaTowarow = null;
				mListaTowarow = new fListaTowarow();
			}
			mListaTowarow.Uzyj = true;
			mListaTowarow.ShowDialog(this);
		}
		catch
		{
			mListaTowarow = new fListaTowarow();
			mListaTowarow.Uzyj = true;
			mListaTowarow.ShowDialog(this);
		}
		// A zero here means the catalogue closed without a choice, and the else branch below then
		// closes this dialog unsaved.
		mId = mListaTowarow.mId_;
		if (mId != 0)
		{
			Przepisz();
			txtIlosc.Enabled = true;
			btDodaj.Enabled = true;
			// With automatic adding on, the line is saved straight after the pick, with quantity 1
			// from Przepisz and no other fields filled.
			if (mDanePodstawowe.AutoDodajTowar)
			{
				if (Ilosc == 0m)
				{
					cFunkcje.OknoWiadomosciInformacyjne("Ilość asortymentu nie może być zerowa.");
					return;
				}
				Nazwa = txtNazwa.Text;
				mZapisane = true;
				Close();
			}
		}
		else
		{
			Close();
		}
	}

	/// <summary>
	/// The window position is saved under nazwaFormy and read back on Load.
	/// </summary>
	private void fDodajTowar_FormClosed(object sender, FormClosedEventArgs e)
	{
		new ObslugaFormy(this, nazwaFormy).ZapiszPozycji();
	}

	/// <summary>
	/// KeyDown fires before KeyPress. Plain Enter moves to the next field and sets enter so
	/// txtNazwa_KeyPress swallows the '\r'. Shift+Enter clears enter so the '\r' reaches the
	/// multiline box as a new line.
	/// </summary>
	private void txtNazwa_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			if (e.KeyCode == Keys.Return && e.Shift)
			{
				enter = false;
				return;
			}
			enter = true;
			// The Tab keystroke moves focus by TabIndex, from the name box on to the quantity box.
			SendKeys.Send("{TAB}");
			e.Handled = true;
		}
	}

	private void fDodajTowar_Activated(object sender, EventArgs e)
	{
		// Focus returns to the name each time the form is activated again, including after the
		// catalogue dialog closes.
		txtNazwa.Focus();
	}

	private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
	{
		// After Shift+Enter the flag stays false until the next plain Enter, so only that one '\r'
		// gets through as a line break.
		if (e.KeyChar == '\r' && enter)
		{
			e.Handled = true;
		}
	}

	/// <summary>
	/// Enter moves on through SendKeys instead of being typed or triggering a default button.
	/// </summary>
	private void txtOpakowanie_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			e.Handled = true;
			SendKeys.Send("{TAB}");
		}
	}

	private void txtRodzaj_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Same Enter-to-next-field handling as the packaging box.
		if (e.KeyChar == '\r')
		{
			e.Handled = true;
			SendKeys.Send("{TAB}");
		}
	}

	private void txtNumer_stat_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			e.Handled = true;
			SendKeys.Send("{TAB}");
		}
	}

	/// <summary>
	/// Only the controls are built here. Whether the dialog is an add or an edit is decided in Load
	/// from the mId set before ShowDialog.
	/// </summary>
	internal fDodajAsortyment()
	{
		InitializeComponent();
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
	/// btDodaj and txtIlosc start disabled and are enabled only after a pick or in edit mode. Both
	/// price grids and their labels start hidden.
	/// </summary>
	private void InitializeComponent()
	{
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ZaldeVel.CMR.fDodajAsortyment));
		this.btAnuluj = new System.Windows.Forms.Button();
		this.btDodaj = new System.Windows.Forms.Button();
		this.txtNazwa = new TextBoxPlaceholder();
		this.Label4 = new System.Windows.Forms.Label();
		this.Label3 = new System.Windows.Forms.Label();
		this.Label5 = new System.Windows.Forms.Label();
		this.btLista = new System.Windows.Forms.Button();
		this.txtIlosc = new TextBoxWartosc();
		this.GridCena = new System.Windows.Forms.DataGridView();
		this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.lblOstanieceny = new System.Windows.Forms.Label();
		this.GridCenaK = new System.Windows.Forms.DataGridView();
		this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.lblOstaniecenyK = new System.Windows.Forms.Label();
		this.txtRodzaj = new TextBoxPlaceholder();
		this.label1 = new System.Windows.Forms.Label();
		this.txtNumer_stat = new TextBoxPlaceholder();
		this.label2 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.txtWaga = new TextBoxWartosc();
		this.txtObjetosc = new TextBoxWartosc();
		this.txtOpakowanie = new System.Windows.Forms.ComboBox();
		((System.ComponentModel.ISupportInitialize)this.GridCena).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.GridCenaK).BeginInit();
		base.SuspendLayout();
		this.btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
		this.btAnuluj.Location = new System.Drawing.Point(321, 275);
		this.btAnuluj.Margin = new System.Windows.Forms.Padding(4);
		this.btAnuluj.Name = "btAnuluj";
		this.btAnuluj.Size = new System.Drawing.Size(75, 23);
		this.btAnuluj.TabIndex = 101;
		this.btAnuluj.Text = "&Anuluj";
		this.btAnuluj.Click += new System.EventHandler(btAnuluj_Click);
		this.btDodaj.AccessibleDescription = "";
		this.btDodaj.AccessibleName = "";
		this.btDodaj.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
		this.btDodaj.Enabled = false;
		this.btDodaj.Location = new System.Drawing.Point(240, 275);
		this.btDodaj.Margin = new System.Windows.Forms.Padding(4);
		this.btDodaj.Name = "btDodaj";
		this.btDodaj.Size = new System.Drawing.Size(75, 23);
		this.btDodaj.TabIndex = 100;
		this.btDodaj.Tag = "";
		this.btDodaj.Text = "&Dodaj";
		this.btDodaj.Click += new System.EventHandler(btDodaj_Click);
		this.txtNazwa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.txtNazwa.Location = new System.Drawing.Point(115, 38);
		this.txtNazwa.Margin = new System.Windows.Forms.Padding(4);
		this.txtNazwa.Mask = "";
		this.txtNazwa.MaxLength = 2000;
		this.txtNazwa.Mulitiline = true;
		this.txtNazwa.Name = "txtNazwa";
		this.txtNazwa.Placeholder = "Cechy i  numery";
		this.txtNazwa.SelectionLength = 0;
		this.txtNazwa.SelectionStart = 0;
		this.txtNazwa.Size = new System.Drawing.Size(279, 50);
		this.txtNazwa.TabIndex = 1;
		this.txtNazwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.txtNazwa.KeyDown += new System.Windows.Forms.KeyEventHandler(txtNazwa_KeyDown);
		this.txtNazwa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtNazwa_KeyPress);
		this.Label4.Location = new System.Drawing.Point(-32, 35);
		this.Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.Label4.Name = "Label4";
		this.Label4.Size = new System.Drawing.Size(139, 23);
		this.Label4.TabIndex = 3;
		this.Label4.Text = "Cechy i numery";
		this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.Label3.Location = new System.Drawing.Point(-32, 124);
		this.Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.Label3.Name = "Label3";
		this.Label3.Size = new System.Drawing.Size(139, 18);
		this.Label3.TabIndex = 0;
		this.Label3.Text = "Sposób opakowania";
		this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.Label5.Location = new System.Drawing.Point(-9, 96);
		this.Label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.Label5.Name = "Label5";
		this.Label5.Size = new System.Drawing.Size(116, 18);
		this.Label5.TabIndex = 9;
		this.Label5.Text = "Ilość sztuk";
		this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btLista.Location = new System.Drawing.Point(324, 8);
		this.btLista.Margin = new System.Windows.Forms.Padding(4);
		this.btLista.Name = "btLista";
		this.btLista.Size = new System.Drawing.Size(70, 22);
		this.btLista.TabIndex = 2;
		this.btLista.Text = "Lista";
		this.btLista.Click += new System.EventHandler(btLista_Click);
		this.txtIlosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.txtIlosc.Enabled = false;
		this.txtIlosc.Location = new System.Drawing.Point(115, 96);
		this.txtIlosc.Margin = new System.Windows.Forms.Padding(4);
		this.txtIlosc.Mask = null;
		this.txtIlosc.MaxLength = 32767;
		this.txtIlosc.Mulitiline = false;
		this.txtIlosc.Name = "txtIlosc";
		this.txtIlosc.Placeholder = "";
		this.txtIlosc.SelectionLength = 0;
		this.txtIlosc.SelectionStart = 0;
		this.txtIlosc.Size = new System.Drawing.Size(100, 20);
		this.txtIlosc.TabIndex = 2;
		this.txtIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.GridCena.AllowUserToAddRows = false;
		this.GridCena.AllowUserToDeleteRows = false;
		this.GridCena.AllowUserToResizeRows = false;
		this.GridCena.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
		this.GridCena.BackgroundColor = System.Drawing.SystemColors.Control;
		this.GridCena.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.GridCena.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
		this.GridCena.Columns.AddRange(this.colData, this.colIlosc, this.colWartosc);
		this.GridCena.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		this.GridCena.GridColor = System.Drawing.SystemColors.ControlLight;
		this.GridCena.Location = new System.Drawing.Point(408, 38);
		this.GridCena.Margin = new System.Windows.Forms.Padding(4);
		this.GridCena.Name = "GridCena";
		this.GridCena.ReadOnly = true;
		this.GridCena.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		this.GridCena.RowHeadersVisible = false;
		this.GridCena.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		this.GridCena.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.GridCena.Size = new System.Drawing.Size(198, 225);
		this.GridCena.TabIndex = 60;
		this.GridCena.Visible = false;
		this.colData.DataPropertyName = "data";
		this.colData.HeaderText = "Data";
		this.colData.Name = "colData";
		this.colData.ReadOnly = true;
		this.colData.Width = 75;
		this.colIlosc.DataPropertyName = "ilosc";
		dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.colIlosc.DefaultCellStyle = dataGridViewCellStyle;
		this.colIlosc.HeaderText = "Ilość";
		this.colIlosc.Name = "colIlosc";
		this.colIlosc.ReadOnly = true;
		this.colIlosc.Width = 40;
		this.colWartosc.DataPropertyName = "wartosc";
		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.colWartosc.DefaultCellStyle = dataGridViewCellStyle2;
		this.colWartosc.HeaderText = "Cena";
		this.colWartosc.Name = "colWartosc";
		this.colWartosc.ReadOnly = true;
		this.colWartosc.Width = 80;
		this.lblOstanieceny.Location = new System.Drawing.Point(408, 15);
		this.lblOstanieceny.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lblOstanieceny.Name = "lblOstanieceny";
		this.lblOstanieceny.Size = new System.Drawing.Size(160, 18);
		this.lblOstanieceny.TabIndex = 61;
		this.lblOstanieceny.Text = "Ost. ceny sprzedaży";
		this.lblOstanieceny.Visible = false;
		this.GridCenaK.AllowUserToAddRows = false;
		this.GridCenaK.AllowUserToDeleteRows = false;
		this.GridCenaK.AllowUserToResizeRows = false;
		this.GridCenaK.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
		this.GridCenaK.BackgroundColor = System.Drawing.SystemColors.Control;
		this.GridCenaK.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.GridCenaK.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
		this.GridCenaK.Columns.AddRange(this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3);
		this.GridCenaK.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		this.GridCenaK.GridColor = System.Drawing.SystemColors.ControlLight;
		this.GridCenaK.Location = new System.Drawing.Point(612, 38);
		this.GridCenaK.Margin = new System.Windows.Forms.Padding(4);
		this.GridCenaK.Name = "GridCenaK";
		this.GridCenaK.ReadOnly = true;
		this.GridCenaK.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		this.GridCenaK.RowHeadersVisible = false;
		this.GridCenaK.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		this.GridCenaK.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.GridCenaK.Size = new System.Drawing.Size(198, 225);
		this.GridCenaK.TabIndex = 62;
		this.GridCenaK.Visible = false;
		this.dataGridViewTextBoxColumn1.DataPropertyName = "data";
		this.dataGridViewTextBoxColumn1.HeaderText = "Data";
		this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
		this.dataGridViewTextBoxColumn1.ReadOnly = true;
		this.dataGridViewTextBoxColumn1.Width = 75;
		this.dataGridViewTextBoxColumn2.DataPropertyName = "ilość";
		dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
		this.dataGridViewTextBoxColumn2.HeaderText = "Ilosc";
		this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
		this.dataGridViewTextBoxColumn2.ReadOnly = true;
		this.dataGridViewTextBoxColumn2.Width = 40;
		this.dataGridViewTextBoxColumn3.DataPropertyName = "wartosc";
		dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
		this.dataGridViewTextBoxColumn3.HeaderText = "Cena";
		this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
		this.dataGridViewTextBoxColumn3.ReadOnly = true;
		this.dataGridViewTextBoxColumn3.Width = 80;
		this.lblOstaniecenyK.Location = new System.Drawing.Point(609, 15);
		this.lblOstaniecenyK.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lblOstaniecenyK.Name = "lblOstaniecenyK";
		this.lblOstaniecenyK.Size = new System.Drawing.Size(160, 18);
		this.lblOstaniecenyK.TabIndex = 63;
		this.lblOstaniecenyK.Text = "Ost. ceny sprzedaży dla kontrahenta";
		this.lblOstaniecenyK.Visible = false;
		this.txtRodzaj.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.txtRodzaj.Location = new System.Drawing.Point(115, 152);
		this.txtRodzaj.Margin = new System.Windows.Forms.Padding(4);
		this.txtRodzaj.Mask = "";
		this.txtRodzaj.MaxLength = 15;
		this.txtRodzaj.Mulitiline = false;
		this.txtRodzaj.Name = "txtRodzaj";
		this.txtRodzaj.Placeholder = "";
		this.txtRodzaj.SelectionLength = 0;
		this.txtRodzaj.SelectionStart = 0;
		this.txtRodzaj.Size = new System.Drawing.Size(100, 20);
		this.txtRodzaj.TabIndex = 4;
		this.txtRodzaj.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.txtRodzaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtRodzaj_KeyPress);
		this.label1.Location = new System.Drawing.Point(-32, 152);
		this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(139, 18);
		this.label1.TabIndex = 64;
		this.label1.Text = "Rodzaj towaru";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.txtNumer_stat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.txtNumer_stat.Location = new System.Drawing.Point(115, 180);
		this.txtNumer_stat.Margin = new System.Windows.Forms.Padding(4);
		this.txtNumer_stat.Mask = "";
		this.txtNumer_stat.MaxLength = 15;
		this.txtNumer_stat.Mulitiline = false;
		this.txtNumer_stat.Name = "txtNumer_stat";
		this.txtNumer_stat.Placeholder = "";
		this.txtNumer_stat.SelectionLength = 0;
		this.txtNumer_stat.SelectionStart = 0;
		this.txtNumer_stat.Size = new System.Drawing.Size(100, 20);
		this.txtNumer_stat.TabIndex = 5;
		this.txtNumer_stat.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.txtNumer_stat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtNumer_stat_KeyPress);
		this.label2.Location = new System.Drawing.Point(-32, 180);
		this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(139, 18);
		this.label2.TabIndex = 66;
		this.label2.Text = "Numer statystyczny";
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.label6.Location = new System.Drawing.Point(-32, 208);
		this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(139, 18);
		this.label6.TabIndex = 68;
		this.label6.Text = "Waga brutto w kg";
		this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.label7.Location = new System.Drawing.Point(-32, 236);
		this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(139, 18);
		this.label7.TabIndex = 70;
		this.label7.Text = "Objetość w m3";
		this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.txtWaga.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.txtWaga.Location = new System.Drawing.Point(115, 208);
		this.txtWaga.Margin = new System.Windows.Forms.Padding(4);
		this.txtWaga.Mask = null;
		this.txtWaga.MaxLength = 32767;
		this.txtWaga.Mulitiline = false;
		this.txtWaga.Name = "txtWaga";
		this.txtWaga.Placeholder = "";
		this.txtWaga.SelectionLength = 0;
		this.txtWaga.SelectionStart = 0;
		this.txtWaga.Size = new System.Drawing.Size(100, 20);
		this.txtWaga.TabIndex = 6;
		this.txtWaga.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.txtObjetosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.txtObjetosc.Location = new System.Drawing.Point(115, 236);
		this.txtObjetosc.Margin = new System.Windows.Forms.Padding(4);
		this.txtObjetosc.Mask = null;
		this.txtObjetosc.MaxLength = 32767;
		this.txtObjetosc.Mulitiline = false;
		this.txtObjetosc.Name = "txtObjetosc";
		this.txtObjetosc.Placeholder = "";
		this.txtObjetosc.SelectionLength = 0;
		this.txtObjetosc.SelectionStart = 0;
		this.txtObjetosc.Size = new System.Drawing.Size(100, 20);
		this.txtObjetosc.TabIndex = 7;
		this.txtObjetosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.txtOpakowanie.Location = new System.Drawing.Point(114, 123);
		this.txtOpakowanie.Name = "txtOpakowanie";
		this.txtOpakowanie.Size = new System.Drawing.Size(101, 21);
		this.txtOpakowanie.TabIndex = 3;
		this.txtOpakowanie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtOpakowanie_KeyPress);
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.AutoSize = true;
		base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		base.ClientSize = new System.Drawing.Size(407, 311);
		base.Controls.Add(this.txtOpakowanie);
		base.Controls.Add(this.txtObjetosc);
		base.Controls.Add(this.txtWaga);
		base.Controls.Add(this.label7);
		base.Controls.Add(this.label6);
		base.Controls.Add(this.txtNumer_stat);
		base.Controls.Add(this.label2);
		base.Controls.Add(this.txtRodzaj);
		base.Controls.Add(this.label1);
		base.Controls.Add(this.lblOstaniecenyK);
		base.Controls.Add(this.GridCenaK);
		base.Controls.Add(this.lblOstanieceny);
		base.Controls.Add(this.GridCena);
		base.Controls.Add(this.btLista);
		base.Controls.Add(this.txtIlosc);
		base.Controls.Add(this.Label5);
		base.Controls.Add(this.txtNazwa);
		base.Controls.Add(this.Label4);
		base.Controls.Add(this.Label3);
		base.Controls.Add(this.btAnuluj);
		base.Controls.Add(this.btDodaj);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.Icon = ZaldeVel.Properties.Resources.a2;
		base.Margin = new System.Windows.Forms.Padding(4);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "fDodajAsortyment";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Dodaj Towar";
		base.Activated += new System.EventHandler(fDodajTowar_Activated);
		base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(fDodajTowar_FormClosed);
		base.Load += new System.EventHandler(fDodajTowar_Load);
		((System.ComponentModel.ISupportInitialize)this.GridCena).EndInit();
		((System.ComponentModel.ISupportInitialize)this.GridCenaK).EndInit();
		base.ResumeLayout(false);
	}
}
