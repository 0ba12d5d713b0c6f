/*
 * Shows the rows of the przelew table for one transfer type in a read-only grid and lets the user
 * add, edit, delete and preview them through dialog and print-preview forms. The constructor's
 * type number picks the query, the dialog class, the column layout and the parameter keys. Load
 * restores the window, calls Odswiez (NoweDane, then one Styl method) and then MinMax, and closing
 * saves column widths and panel state per user. ds_dane is bound to Grid and carries the search
 * filter, which Szukaj rebuilds from the search box. timer1 polls the table's newest aktualizacja
 * stamp against aktualnyCzas and reloads when another client has changed data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Przelewy;

internal partial class fListaPrzelwow : Form
{
	/// <summary>
	/// Prefix for the saved window position and for every per-user parameter key used here, such as
	/// "minmax" + prefix and prefix + "_columns_p".
	/// </summary>
	private static string nazwaFormy = "LPR";
	/// <summary>
	/// The three dialogs are kept between clicks and reused until disposed. They start null, so
	/// their first use throws inside a try and the catch creates a fresh instance.
	/// </summary>
	private fPrzelew mPrzelew;
	private fPrzelewZus mPrzelewZUS;
	private fPrzelewUrzad mPrzelewUrzad;
	/// <summary>
	/// Search text built from keys typed anywhere on the form, or copied from the search box on
	/// KeyUp.
	/// </summary>
	private string mSzukana = "";
	private string mSzukana2 = "";

	/// <summary>
	/// 1 and 2 pick their own dialog, style and parameter suffix, and every other value falls to
	/// the third branch; the value also filters the query with "where typ=".
	/// </summary>
	private int typ;

	/// <summary>
	/// Table from the last NoweDane call, bound to Grid; its DefaultView.RowFilter holds the
	/// current search.
	/// </summary>
	private DataTable ds_dane;

	private int m_Id;

	/// <summary>
	/// True while the search box has focus, so the form-level KeyPress leaves typing to the box
	/// instead of appending each key a second time.
	/// </summary>
	private bool Sz;

	/// <summary>
	/// Moment the data was last queried; timer1_Tick reloads when the database's newest change
	/// stamp is later than this.
	/// </summary>
	private DateTime aktualnyCzas;

	internal fListaPrzelwow(int _typ)
	{
		typ = _typ;
		InitializeComponent();
		// With KeyPreview the form sees F2/F4/F8 and type-to-search keys before the focused grid
		// or button does.
		KeyPreview = true;
	}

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

	private void fListaPrzelwow_Load(object sender, EventArgs e)
	{
		// Restores the saved position and size before the minimum-size check, which may then
		// enlarge a window restored too small.
		ObslugaFormy obj = new ObslugaFormy(this, nazwaFormy);
		obj.OdczytaniePozycji();
		UstawMinimalnyRozmiarOkna();
		// Sets the title per type; the third branch also disables adding, though the LAN
		// permission block below can enable it again.
		switch (typ)
		{
		case 1:
			Text = "Przelewy i wpłaty";
			break;
		case 2:
			Text = "Przelewy do Urzędów Skarbowych";
			break;
		default:
			Text = "Przelewy do Zakładów Ubezpieczeń Społecznych - archiwalne";
			btDodaj.Enabled = false;
			break;
		}
		Odswiez();
		// The stored flag is 1 when the button panel was left collapsed at the last close.
		MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
		// In LAN mode for a non-admin, all three buttons are disabled and then enabled by bits of
		// p_PRZELEWY: 2 add, 4 edit, 8 delete. For example 6 enables add and edit but not delete.
		if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
		{
			btEdycja.Enabled = false;
			btUsun.Enabled = false;
			btDodaj.Enabled = false;
			if ((mDanePodstawowe.p_PRZELEWY & 2) == 2)
			{
				btDodaj.Enabled = true;
			}
			if ((mDanePodstawowe.p_PRZELEWY & 4) == 4)
			{
				btEdycja.Enabled = true;
			}
			if ((mDanePodstawowe.p_PRZELEWY & 8) == 8)
			{
				btUsun.Enabled = true;
			}
		}
	}

	/// <summary>
	/// Sizes are compared in scaled pixels. At scale 1.5 a width of 300 or less becomes 1125, and a
	/// height of 75 or less becomes 750.
	/// </summary>
	private void UstawMinimalnyRozmiarOkna()
	{
		float num = mDanePodstawowe.CalculateScaleFactor(this);
		if (base.Width <= (int)(200f * num))
		{
			base.Width = (int)(750f * num);
		}
		if (base.Height <= (int)(50f * num))
		{
			base.Height = (int)(500f * num);
		}
	}

	/// <summary>
	/// Layout for the third type: hides the id and four other columns, renames two headers and then
	/// applies saved widths.
	/// </summary>
	private void StylZUS()
	{
		if (mDanePodstawowe.KolowanieTabeli)
		{
			Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
		}
		Grid.Columns[0].Visible = false;
		Grid.Columns["colRachunek"].HeaderText = "Numer rachunku odbiorcy";
		Grid.Columns["colSymbol"].HeaderText = "Typ wpłaty";
		Grid.Columns["colOkres"].Visible = false;
		Grid.Columns["colNazwa"].Visible = false;
		Grid.Columns["colIdentyfikator"].Visible = false;
		Grid.Columns["colTytulem"].Visible = false;
		// Saved as "name:width" pairs joined by ';', e.g. "colData:80;colKwota:90", as written by
		// fListaPrzelwow_FormClosed.
		string text = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns_zus", mDanePodstawowe.idUzytkownik);
		if (text != "")
		{
			string[] array = text.Split(new char[1] { ';' });
			string[] pary = array;
			foreach (string para in pary)
			{
				string[] czesci = para.Split(new char[1] { ':' });
				// A pair with an unknown column name, a missing ':' or a non-numeric width throws
				// and is skipped, so the remaining pairs still apply.
				try
				{
					Grid.Columns[czesci[0]].Width = Convert.ToInt32(czesci[1]);
				}
				catch
				{
				}
			}
		}
		else
		{
			// When no pair string is stored, older integer keys zus1..zus7 set the widths of
			// columns 1 to 7 by index, each only when the stored value is above zero.
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus1", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[1].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus1", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus2", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[2].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus2", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus3", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[3].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus3", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus4", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[4].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus4", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus5", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[5].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus5", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus6", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[6].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus6", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus7", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[7].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "zus7", mDanePodstawowe.idUzytkownik);
			}
		}
	}

	/// <summary>
	/// Same flow as StylZUS with the "_columns_us" pairs and the us1..us7 fallback keys; here the
	/// declaration, number and title columns are hidden instead.
	/// </summary>
	private void StylUrzad()
	{
		if (mDanePodstawowe.KolowanieTabeli)
		{
			Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
		}
		Grid.Columns[0].Visible = false;
		Grid.Columns["colRachunek"].HeaderText = "Numer rachunku urzędu";
		Grid.Columns["colDeklaracja"].Visible = false;
		Grid.Columns["colNr"].Visible = false;
		Grid.Columns["colTytulem"].Visible = false;
		string text = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns_us", mDanePodstawowe.idUzytkownik);
		if (text != "")
		{
			string[] array = text.Split(new char[1] { ';' });
			string[] pary = array;
			foreach (string para in pary)
			{
				string[] czesci = para.Split(new char[1] { ':' });
				try
				{
					Grid.Columns[czesci[0]].Width = Convert.ToInt32(czesci[1]);
				}
				catch
				{
				}
			}
		}
		else
		{
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us1", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[1].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us1", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us2", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[2].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us2", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us3", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[3].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us3", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us4", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[4].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us4", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us5", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[5].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us5", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us6", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[6].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us6", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us7", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[7].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "us7", mDanePodstawowe.idUzytkownik);
			}
		}
	}

	/// <summary>
	/// Same flow as StylZUS with the "_columns_p" pairs and the p1..p7 fallback keys; it hides the
	/// tax-form columns and keeps Nazwa and Tytulem.
	/// </summary>
	private void StylPrzelew()
	{
		if (mDanePodstawowe.KolowanieTabeli)
		{
			Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
		}
		Grid.Columns[0].Visible = false;
		Grid.Columns["colRachunek"].HeaderText = "Numer rachunku odbiorcy";
		Grid.Columns["colDeklaracja"].Visible = false;
		Grid.Columns["colNr"].Visible = false;
		Grid.Columns["colSymbol"].Visible = false;
		Grid.Columns["colOkres"].Visible = false;
		Grid.Columns["colIdentyfikator"].Visible = false;
		string text = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns_p", mDanePodstawowe.idUzytkownik);
		if (text != "")
		{
			string[] array = text.Split(new char[1] { ';' });
			string[] pary = array;
			foreach (string para in pary)
			{
				string[] czesci = para.Split(new char[1] { ':' });
				try
				{
					Grid.Columns[czesci[0]].Width = Convert.ToInt32(czesci[1]);
				}
				catch
				{
				}
			}
		}
		else
		{
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p1", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[1].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p1", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p2", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[2].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p2", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p3", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[3].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p3", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p4", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[4].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p4", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p5", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[5].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p5", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p6", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[6].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p6", mDanePodstawowe.idUzytkownik);
			}
			if (mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p7", mDanePodstawowe.idUzytkownik) > 0)
			{
				Grid.Columns[7].Width = mDanePodstawowe.mParametry.CzyJestCalkowita(nazwaFormy + "p7", mDanePodstawowe.idUzytkownik);
			}
		}
	}

	public void NoweDane()
	{
		// Stamped before querying, so any change saved after this moment counts as newer at the
		// next poll.
		aktualnyCzas = DateTime.Now;
		Cursor.Current = Cursors.WaitCursor;
		// The two queries differ only in the conditional function each engine accepts; przelew2
		// supplies the label bound to colRodzaj.
		if (mDanePodstawowe.MySql == 1)
		{
			ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,data,kwota,nazwa,rachunek,if(przelew=0,'Przelew','Wpłata') as przelew2,tytulem,symbol,okres,identyfikator,nr,(rok & nr)  as deklaracja from przelew where typ=" + typ + " order by data", 0);
		}
		else
		{
			ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,data,kwota,nazwa,rachunek,iif([przelew]=0,'Przelew','Wpłata') as przelew2,tytulem,symbol,okres,identyfikator,nr,(rok & nr)  as deklaracja from przelew where typ=" + typ + " order by data", 0);
		}
		// Remembers the current row's id before rebinding. With an empty grid CurrentRow is null,
		// the exception is swallowed and id stays 0.
		int id = 0;
		try
		{
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
			{
				id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			}
		}
		catch
		{
		}
		Grid.DataSource = ds_dane;
		// The filter belongs to the old table's view, so it has to be applied again to the new
		// table.
		Szukaj();
		if (id > 0)
		{
			int rowCount = Grid.RowCount;
			// Scans only the rows that pass the filter; if the record was deleted or filtered out,
			// nothing is reselected.
			for (int num = 0; num < rowCount; num++)
			{
				if (Convert.ToInt32(Grid.Rows[num].Cells["colId"].Value) == id)
				{
					Grid.Rows[0].Selected = false;
					Grid.Rows[num].Selected = true;
					// Setting CurrentCell to a hidden cell throws, so colNazwa is used only when
					// the style left it visible; colData is never hidden.
					Grid.CurrentCell = Grid.Columns["colNazwa"].Visible ? Grid.Rows[num].Cells["colNazwa"] : Grid.Rows[num].Cells["colData"];
					Grid.FirstDisplayedScrollingRowIndex = num;
					break;
				}
			}
		}
		DataGridViewExtensions.EnableDoubleBuffering(Grid);
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// Opens the type's dialog with ID 0 for a new record and reloads the list only when the dialog
	/// reports Zapisane after closing.
	/// </summary>
	private void btDodaj_Click(object sender, EventArgs e)
	{
		switch (typ)
		{
		case 1:
			try
			{
				if (mPrzelew.IsDisposed)
				{
					mPrzelew = null;
					mPrzelew = new fPrzelew();
				}
				mPrzelew.ID = 0;
				mPrzelew.ShowDialog(this);
			}
			catch
			{
				mPrzelew = new fPrzelew();
				mPrzelew.ShowDialog(this);
			}
			if (mPrzelew.Zapisane)
			{
				NoweDane();
			}
			break;
		case 2:
			try
			{
				if (mPrzelewUrzad.IsDisposed)
				{
					mPrzelewUrzad = null;
					mPrzelewUrzad = new fPrzelewUrzad();
				}
				mPrzelewUrzad.ID = 0;
				mPrzelewUrzad.ShowDialog(this);
			}
			catch
			{
				mPrzelewUrzad = new fPrzelewUrzad();
				mPrzelewUrzad.ShowDialog(this);
			}
			if (mPrzelewUrzad.Zapisane)
			{
				NoweDane();
			}
			break;
		default:
			try
			{
				if (mPrzelewZUS.IsDisposed)
				{
					mPrzelewZUS = null;
					mPrzelewZUS = new fPrzelewZus();
				}
				mPrzelewZUS.ID = 0;
				mPrzelewZUS.ShowDialog(this);
			}
			catch
			{
				mPrzelewZUS = new fPrzelewZus();
				mPrzelewZUS.ShowDialog(this);
			}
			if (mPrzelewZUS.Zapisane)
			{
				NoweDane();
			}
			break;
		}
	}

	/// <summary>
	/// Opens the type's dialog on the current row. A reused dialog that already holds a nonzero ID
	/// keeps it; only an ID of 0 is replaced by the row's id.
	/// </summary>
	private void btEdycja_Click(object sender, EventArgs e)
	{
		// Also guards the keyboard path, since F4 calls this handler directly.
		if (Grid.Rows.Count < 1)
		{
			return;
		}
		switch (typ)
		{
		case 1:
			try
			{
				if (mPrzelew.IsDisposed)
				{
					mPrzelew = null;
					mPrzelew = new fPrzelew();
				}
				if (mPrzelew.ID == 0)
				{
					mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mPrzelew.ShowDialog(this);
			}
			catch
			{
				mPrzelew = new fPrzelew();
				if (mPrzelew.ID == 0)
				{
					mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mPrzelew.ShowDialog(this);
			}
			if (mPrzelew.Zapisane)
			{
				NoweDane();
			}
			break;
		case 2:
			try
			{
				if (mPrzelewUrzad.IsDisposed)
				{
					mPrzelewUrzad = null;
					mPrzelewUrzad = new fPrzelewUrzad();
				}
				if (mPrzelewUrzad.ID == 0)
				{
					mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mPrzelewUrzad.ShowDialog(this);
			}
			catch
			{
				mPrzelewUrzad = new fPrzelewUrzad();
				if (mPrzelewUrzad.ID == 0)
				{
					mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mPrzelewUrzad.ShowDialog(this);
			}
			if (mPrzelewUrzad.Zapisane)
			{
				NoweDane();
			}
			break;
		default:
			try
			{
				if (mPrzelewZUS.IsDisposed)
				{
					mPrzelewZUS = null;
					mPrzelewZUS = new fPrzelewZus();
				}
				if (mPrzelewZUS.ID == 0)
				{
					mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mPrzelewZUS.ShowDialog(this);
			}
			catch
			{
				mPrzelewZUS = new fPrzelewZus();
				if (mPrzelewZUS.ID == 0)
				{
					mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mPrzelewZUS.ShowDialog(this);
			}
			if (mPrzelewZUS.Zapisane)
			{
				NoweDane();
			}
			break;
		}
	}

	/// <summary>
	/// Data must be bound before styling, because the Styl methods address the grid's columns. Only
	/// Load calls this; the reload button and polling call NoweDane alone, so the layout is applied
	/// once.
	/// </summary>
	public void Odswiez()
	{
		NoweDane();
		switch (typ)
		{
		case 1:
			StylPrzelew();
			break;
		case 2:
			StylUrzad();
			break;
		default:
			StylZUS();
			break;
		}
	}

	private void Tabelka_MouseUp(object sender, MouseEventArgs e)
	{
	}

	private void btUsun_Click(object sender, EventArgs e)
	{
		if (Grid.Rows.Count < 1)
		{
			return;
		}
		// Rows with id 0 are not deleted.
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
		{
			return;
		}
		// The question names the transfer by its date and Tytulem text; for the types where
		// Tytulem is hidden, that part still reads the bound value.
		DialogResult dialogResult = cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć przelew '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colData"].Value?.ToString() + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colTytulem"].Value?.ToString() + "'?");
		if (dialogResult == DialogResult.Yes)
		{
			cPrzelew cPrzelew = new cPrzelew(typ);
			// Deletes through cPrzelew built for the same type, then reloads so the removed row
			// disappears.
			cPrzelew.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			NoweDane();
		}
	}

	/// <summary>
	/// Double-click edit applies the same LAN permission bit 4 as the edit button; without it
	/// nothing opens.
	/// </summary>
	private void Grid_DoubleClick(object sender, EventArgs e)
	{
		if (Grid.Rows.Count < 1)
		{
			return;
		}
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
		{
			return;
		}
		switch (typ)
		{
		case 1:
			// Type 1 always loads the clicked row's id into the dialog, while types 2 and 3 set it
			// only when the dialog's ID is 0.
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_PRZELEWY & 4) == 4)
				{
					try
					{
						if (mPrzelew.IsDisposed)
						{
							mPrzelew = null;
							mPrzelew = new fPrzelew();
						}
						mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						mPrzelew.ShowDialog(this);
					}
					catch
					{
						mPrzelew = new fPrzelew();
						mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						mPrzelew.ShowDialog(this);
					}
				}
			}
			else
			{
				try
				{
					if (mPrzelew.IsDisposed)
					{
						mPrzelew = null;
						mPrzelew = new fPrzelew();
					}
					mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
					mPrzelew.ShowDialog(this);
				}
				catch
				{
					mPrzelew = new fPrzelew();
					mPrzelew.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
					mPrzelew.ShowDialog(this);
				}
			}
			// The null check matters because the dialog may never have been created when
			// permission was denied.
			if (mPrzelew != null && mPrzelew.Zapisane)
			{
				NoweDane();
			}
			break;
		case 2:
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_PRZELEWY & 4) == 4)
				{
					try
					{
						if (mPrzelewUrzad.IsDisposed)
						{
							mPrzelewUrzad = null;
							mPrzelewUrzad = new fPrzelewUrzad();
						}
						if (mPrzelewUrzad.ID == 0)
						{
							mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						}
						mPrzelewUrzad.ShowDialog(this);
					}
					catch
					{
						mPrzelewUrzad = new fPrzelewUrzad();
						if (mPrzelewUrzad.ID == 0)
						{
							mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						}
						mPrzelewUrzad.ShowDialog(this);
					}
				}
			}
			else
			{
				try
				{
					if (mPrzelewUrzad.IsDisposed)
					{
						mPrzelewUrzad = null;
						mPrzelewUrzad = new fPrzelewUrzad();
					}
					if (mPrzelewUrzad.ID == 0)
					{
						mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
					}
					mPrzelewUrzad.ShowDialog(this);
				}
				catch
				{
					mPrzelewUrzad = new fPrzelewUrzad();
					if (mPrzelewUrzad.ID == 0)
					{
						mPrzelewUrzad.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
					}
					mPrzelewUrzad.ShowDialog(this);
				}
			}
			if (mPrzelewUrzad != null && mPrzelewUrzad.Zapisane)
			{
				NoweDane();
			}
			break;
		default:
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_PRZELEWY & 4) == 4)
				{
					try
					{
						if (mPrzelewZUS.IsDisposed)
						{
							mPrzelewZUS = null;
							mPrzelewZUS = new fPrzelewZus();
						}
						if (mPrzelewZUS.ID == 0)
						{
							mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						}
						mPrzelewZUS.ShowDialog(this);
					}
					catch
					{
						mPrzelewZUS = new fPrzelewZus();
						if (mPrzelewZUS.ID == 0)
						{
							mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						}
						mPrzelewZUS.ShowDialog(this);
					}
				}
			}
			else
			{
				try
				{
					if (mPrzelewZUS.IsDisposed)
					{
						mPrzelewZUS = null;
						mPrzelewZUS = new fPrzelewZus();
					}
					if (mPrzelewZUS.ID == 0)
					{
						mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
					}
					mPrzelewZUS.ShowDialog(this);
				}
				catch
				{
					mPrzelewZUS = new fPrzelewZus();
					if (mPrzelewZUS.ID == 0)
					{
						mPrzelewZUS.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
					}
					mPrzelewZUS.ShowDialog(this);
				}
			}
			if (mPrzelewZUS != null && mPrzelewZUS.Zapisane)
			{
				NoweDane();
			}
			break;
		}
	}

	/// <summary>
	/// Shortcut keys call the click handlers directly, which bypasses disabled buttons, so each
	/// branch repeats the permission bits checked in Load.
	/// </summary>
	private void fListaPrzelwow_KeyDown(object sender, KeyEventArgs e)
	{
		switch (e.KeyCode)
		{
		case Keys.F2:
			e.Handled = true;
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_PRZELEWY & 2) == 2)
				{
					btDodaj_Click(btDodaj, e);
				}
			}
			else
			{
				btDodaj_Click(btDodaj, e);
			}
			break;
		case Keys.F4:
			e.Handled = true;
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_PRZELEWY & 4) == 4)
				{
					btEdycja_Click(btEdycja, e);
				}
			}
			else
			{
				btEdycja_Click(btEdycja, e);
			}
			break;
		case Keys.F8:
			e.Handled = true;
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_PRZELEWY & 8) == 8)
				{
					btUsun_Click(btUsun, e);
				}
			}
			else
			{
				btUsun_Click(btUsun, e);
			}
			break;
		}
	}

	/// <summary>
	/// The MouseDown/MouseUp pairs below swap in the pressed icon variant and restore the normal
	/// one.
	/// </summary>
	private void btDodaj_MouseDown(object sender, MouseEventArgs e)
	{
		btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
	}

	private void btDodaj_MouseUp(object sender, MouseEventArgs e)
	{
		btDodaj.Image = cFunkcje.Icona("icon_dodaj");
	}

	private void btEdycja_MouseDown(object sender, MouseEventArgs e)
	{
		btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
	}

	private void btEdycja_MouseUp(object sender, MouseEventArgs e)
	{
		btEdycja.Image = cFunkcje.Icona("icon_edytuj");
	}

	private void btUsun_MouseDown(object sender, MouseEventArgs e)
	{
		btUsun.Image = cFunkcje.Icona("icon_usun2");
	}

	private void btUsun_MouseUp(object sender, MouseEventArgs e)
	{
		btUsun.Image = cFunkcje.Icona("icon_usun");
	}

	private void btDrukuj_MouseDown(object sender, MouseEventArgs e)
	{
		btWydruki.Image = cFunkcje.Icona("icon_drukuj2");
	}

	private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
	{
		btWydruki.Image = cFunkcje.Icona("icon_drukuj");
	}

	/// <summary>
	/// Opens a print preview of the current row as a child of the main MDI window; Drukuj with
	/// TYP_PODGLAD renders it before Show.
	/// </summary>
	private void btWydruki_Click(object sender, EventArgs e)
	{
		if (Grid.Rows.Count < 1)
		{
			return;
		}
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
		{
			return;
		}
		try
		{
			// Only typ values 1, 2 and 3 have a branch here; any other value opens nothing.
			switch (typ)
			{
			case 1:
			{
				wPrzelew wydrukPrzelewu = new wPrzelew(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "przelew")
				{
					MdiParent = (Form)mDanePodstawowe._MDI
				};
				wydrukPrzelewu.Drukuj(cWydrukTyp.TYP_PODGLAD);
				wydrukPrzelewu.Show();
				break;
			}
			case 2:
			{
				wPrzelewUrzad obj = new wPrzelewUrzad(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "przelew")
				{
					MdiParent = (Form)mDanePodstawowe._MDI
				};
				obj.Drukuj(cWydrukTyp.TYP_PODGLAD);
				obj.Show();
				break;
			}
			case 3:
			{
				wPrzelewZUS wydrukZus = new wPrzelewZUS(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "przelew")
				{
					MdiParent = (Form)mDanePodstawowe._MDI
				};
				wydrukZus.Drukuj(cWydrukTyp.TYP_PODGLAD);
				wydrukZus.Show();
				break;
			}
			}
		}
		catch (Exception ex)
		{
			cFunkcje.OknoWiadomosciBlad(ex.Message);
		}
	}

	/// <summary>
	/// Wired to Closed through a lambda that passes null event args, so the handler must not read
	/// e.
	/// </summary>
	private void fListaPrzelwow_FormClosed(object sender, FormClosedEventArgs e)
	{
		ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
		obslugaFormy.ZapiszPozycji();
		switch (typ)
		{
		case 1:
		{
			Text = "Przelewy i wpłaty";
			// Type 1 saves six pairs; types 2 and 3 also save colRodzaj. StylPrzelew reads this
			// back as "_columns_p".
			List<string> list = new List<string>
			{
				"colData:" + Grid.Columns["colData"].Width.ToString(),
				"colNazwa:" + Grid.Columns["colNazwa"].Width.ToString(),
				"colRachunek:" + Grid.Columns["colRachunek"].Width.ToString(),
				"colDeklaracja:" + Grid.Columns["colDeklaracja"].Width.ToString(),
				"colNr:" + Grid.Columns["colNr"].Width.ToString(),
				"colKwota:" + Grid.Columns["colKwota"].Width.ToString()
			};
			mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns_p", string.Join(";", list.ToArray()), mDanePodstawowe.idUzytkownik);
			break;
		}
		case 2:
		{
			Text = "Przelewy do Urzędów Skarbowych";
			List<string> list = new List<string>
			{
				"colData:" + Grid.Columns["colData"].Width.ToString(),
				"colNazwa:" + Grid.Columns["colNazwa"].Width.ToString(),
				"colRachunek:" + Grid.Columns["colRachunek"].Width.ToString(),
				"colDeklaracja:" + Grid.Columns["colDeklaracja"].Width.ToString(),
				"colNr:" + Grid.Columns["colNr"].Width.ToString(),
				"colKwota:" + Grid.Columns["colKwota"].Width.ToString(),
				"colRodzaj:" + Grid.Columns["colRodzaj"].Width.ToString()
			};
			mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns_us", string.Join(";", list.ToArray()), mDanePodstawowe.idUzytkownik);
			break;
		}
		default:
		{
			Text = "Przelewy do Zakładów Ubezpieczeń Społecznych";
			List<string> list = new List<string>
			{
				"colData:" + Grid.Columns["colData"].Width.ToString(),
				"colNazwa:" + Grid.Columns["colNazwa"].Width.ToString(),
				"colRachunek:" + Grid.Columns["colRachunek"].Width.ToString(),
				"colDeklaracja:" + Grid.Columns["colDeklaracja"].Width.ToString(),
				"colNr:" + Grid.Columns["colNr"].Width.ToString(),
				"colKwota:" + Grid.Columns["colKwota"].Width.ToString(),
				"colRodzaj:" + Grid.Columns["colRodzaj"].Width.ToString()
			};
			mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns_zus", string.Join(";", list.ToArray()), mDanePodstawowe.idUzytkownik);
			break;
		}
		}
		// The panel counts as collapsed when it is no wider than 54 scaled pixels. At scale 1.25
		// the limit is 67, so a 157-pixel panel saves 0 (expanded).
		int num = 54;
		float skala = mDanePodstawowe.CalculateScaleFactor(this);
		if (skala != 1f)
		{
			num = (int)((float)num * skala);
		}
		if (panelPrzyciski.Width > num)
		{
			mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
		}
		else
		{
			mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
		}
		mDanePodstawowe.mParametry.Odswiez();
	}

	/// <summary>
	/// 1 collapses the panel to 54 scaled pixels and clears the button labels to show icons only;
	/// any other value restores 126 pixels, the designer width, and the labels.
	/// </summary>
	private void MinMax(int min = 0)
	{
		if (min == 1)
		{
			btDodaj.Text = "";
			btEdycja.Text = "";
			btUsun.Text = "";
			btWydruki.Text = "";
			float num = mDanePodstawowe.CalculateScaleFactor(this);
			spliter.SplitterDistance = (int)(54f * num);
			btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
		}
		else
		{
			btDodaj.Text = "Dodaj (F2)";
			btEdycja.Text = "Edytuj (F4)";
			btUsun.Text = "Usuń (F8)";
			btWydruki.Text = "Wydruki (F12)";
			float num = mDanePodstawowe.CalculateScaleFactor(this);
			spliter.SplitterDistance = (int)(126f * num);
			btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
		}
	}

	/// <summary>
	/// panelPrzyciski fills the splitter's first panel, so its width follows SplitterDistance and
	/// shows the current state; a click toggles it.
	/// </summary>
	private void btMinMax_Click(object sender, EventArgs e)
	{
		int num = 54;
		float skala = mDanePodstawowe.CalculateScaleFactor(this);
		if (skala != 1f)
		{
			num = (int)((float)num * skala);
		}
		if (panelPrzyciski.Width > num)
		{
			MinMax(1);
		}
		else
		{
			MinMax();
		}
	}

	/// <summary>
	/// Shows the pressed variant of whichever icon matches the current state, using the same
	/// 54-pixel threshold as the click handler.
	/// </summary>
	private void btMinMax_MouseDown(object sender, MouseEventArgs e)
	{
		int num = 54;
		float skala = mDanePodstawowe.CalculateScaleFactor(this);
		if (skala != 1f)
		{
			num = (int)((float)num * skala);
		}
		if (panelPrzyciski.Width > num)
		{
			((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
		}
		else
		{
			((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
		}
	}

	private void btMinMax_MouseUp(object sender, MouseEventArgs e)
	{
		int num = 54;
		float skala = mDanePodstawowe.CalculateScaleFactor(this);
		if (skala != 1f)
		{
			num = (int)((float)num * skala);
		}
		if (panelPrzyciski.Width > num)
		{
			((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
		}
		else
		{
			((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
		}
	}

	/// <summary>
	/// Fires 10 seconds after the last key typed on the form. It clears the search unless the user
	/// chose to keep it, and disables itself so it fires only once.
	/// </summary>
	private void czas_Tick(object sender, EventArgs e)
	{
		if (!mDanePodstawowe.PamietajWyszukiwanie)
		{
			mSzukana = "";
			lbSzukaj.Text = "";
			Szukaj();
		}
		czas.Enabled = false;
	}

	private void fListaPrzelwow_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Toggling Enabled restarts the 10-second countdown on each key.
		czas.Enabled = false;
		czas.Enabled = true;
		if (Sz)
		{
			return;
		}
		// '.' works like backspace. E.g. with "abc" typed, '.' leaves "ab" and refilters; on empty
		// text it does nothing to the text.
		if (e.KeyChar == '.')
		{
			if (mSzukana.Length > 0)
			{
				mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
			}
			lbSzukaj.Text = mSzukana;
			Szukaj();
		}
		else if (e.KeyChar == '\b')
		{
			if (mSzukana.Length > 0)
			{
				mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
			}
			lbSzukaj.Text = mSzukana;
			Szukaj();
		}
		else if (e.KeyChar == '\u001b')
		{
		}
		else if (e.KeyChar != '\r')
		{
			// Any other control character is marked handled and not added; printable characters
			// are appended and filter at once.
			if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
			{
				e.Handled = true;
				return;
			}
			mSzukana += e.KeyChar.ToString();
			lbSzukaj.Text = mSzukana;
			Szukaj();
		}
	}

	private void lbSzukaj_Enter(object sender, EventArgs e)
	{
		Sz = true;
	}

	private void lbSzukaj_Leave(object sender, EventArgs e)
	{
		Sz = false;
	}

	/// <summary>
	/// Copies the box's text into mSzukana so later form-level typing continues from what was typed
	/// in the box; Enter is excluded.
	/// </summary>
	private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
	{
		if (e.KeyCode != Keys.Return)
		{
			mSzukana = lbSzukaj.Text;
			Szukaj();
		}
	}

	private void Szukaj()
	{
		mSzukana2 = mSzukana;
		try
		{
			// Filters on the box text, not mSzukana, so both input paths must update the box
			// first. Quotes are doubled for the filter literal, e.g. O'Brien becomes 'O''Brien'.
			string fraza = lbSzukaj.Text.Replace("'", "''");
			// Matches the text anywhere in nazwa or rachunek.
			ds_dane.DefaultView.RowFilter = "nazwa like '%" + fraza + "%' or rachunek like '%" + fraza + "%'";
		}
		catch
		{
		}
		// Each search (re)starts the polling timer.
		timer1.Start();
	}

	private void btReload_Click(object sender, EventArgs e)
	{
		NoweDane();
	}

	private void timer1_Tick(object sender, EventArgs e)
	{
		// Stopped while checking so a slow query cannot overlap the next tick; it restarts at the
		// end on every path.
		timer1.Stop();
		// Polling runs only for MySQL or LAN setups, where another client can change the table,
		// and is skipped while archiving runs.
		if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
		{
			if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
			{
				DataTable dataTable;
				if (mDanePodstawowe.MySql == 1)
				{
					dataTable = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from przelew where typ=" + typ + " limit 1 ", 0);
				}
				else
				{
					dataTable = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from przelew where typ=" + typ + "  ", 0);
				}
				try
				{
					// An empty table or a null maximum makes the conversion throw, which is
					// caught, so no reload happens.
					if (dataTable.Rows.Count > 0)
					{
						DateTime d = Convert.ToDateTime(dataTable.Rows[0].ItemArray[0].ToString());
						// E.g. loaded at 10:00:00 and another client saved at 10:00:05: the stamp
						// is later, so the list reloads.
						if (aktualnyCzas < d)
						{
							NoweDane();
						}
					}
				}
				catch
				{
				}
			}
		}
		timer1.Start();
	}

	/// <summary>
	/// Scrolling or clicking restarts the 10-second poll interval, so a reload does not move the
	/// grid while the user is using it.
	/// </summary>
	private void Grid_Scroll(object sender, ScrollEventArgs e)
	{
		timer1.Stop();
		timer1.Start();
	}

	private void Grid_MouseDown(object sender, MouseEventArgs e)
	{
		timer1.Stop();
		timer1.Start();
	}

	private void fListaPrzelwow_Activated(object sender, EventArgs e)
	{
		// Focusing the grid on activation lets the form-level key handling start from the list,
		// not the search box.
		Grid.Focus();
	}

	private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
	{
		// Down arrow moves from the search box to the grid, which keeps the filtered rows.
		if (e.KeyCode == Keys.Down)
		{
			e.Handled = true;
			Grid.Focus();
		}
	}

	/// <summary>
	/// Sizes the grid to the area right of the splitter. At scale 1.25 with an 880x576 splitter and
	/// a distance of 157 the grid becomes 697x514. Unscaled, only the width is set and the height
	/// is left to the grid's anchors.
	/// </summary>
	private void fListaPrzelwow_Paint(object sender, PaintEventArgs e)
	{
		float num = mDanePodstawowe.CalculateScaleFactor(this);
		if (num != 1f)
		{
			Size size = default(Size);
			size.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(21f * num);
			size.Height = spliter.Size.Height - (int)(50f * num);
			Grid.Size = size;
		}
		else
		{
			Size size = Grid.Size;
			size.Width = spliter.Size.Width - spliter.SplitterDistance - 21;
			Grid.Size = size;
		}
	}
}
