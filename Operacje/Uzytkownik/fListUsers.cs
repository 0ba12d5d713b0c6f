/*
 * Shows the users from the uzytkownik table in a grid, filtered by the typed text, and adds, edits
 * or deletes them through a modal fUser dialog. NoweDane reloads the table, records the load time
 * in aktualnyCzas and reapplies the filter through Szukaj, which also starts timer1. Every 10
 * seconds timer1 reads max(aktualizacja) and reloads when a row changed after the last load.
 * Keystrokes on the form build the filter text in mSzukana, and the czas timer clears it after 10
 * seconds without a key press. Window position, column widths and the collapsed state of the
 * button panel are saved per user on close and restored on load.
 */
using ZaldeVel.Class;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Operacje.Uzytkownik
{
	internal class fListUsers : Form
	{
		/// <summary>
		/// The two queries differ only in the conditional syntax (if() for MySQL, IIf() with a
		/// bracketed column otherwise); both return id, nazwa, nazwisko and czyadmin as 'Tak' or an
		/// empty string, sorted by surname. aktualnyCzas is taken before the query runs, so a
		/// change saved during the query still counts as newer on the next poll.
		/// </summary>
		public void NoweDane()
		{
			aktualnyCzas = DateTime.Now;
			if (mDanePodstawowe.MySql == 1)
			{
				ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,nazwisko,if(admin=1,'Tak','') as czyadmin from uzytkownik order by nazwisko ", 0);
			}
			else
			{
				ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,nazwisko,IIf([admin]=1,'Tak','')  as czyadmin from uzytkownik order by nazwisko ", 0);
			}
			// Binding a new table drops the old view's RowFilter, so Szukaj must run after it.
			Grid.DataSource = ds_dane;
			Szukaj();
		}

		private void btDodaj_Click(object sender, EventArgs e)
		{
			// With LAN 0 adding is refused, and the message depends on MF: 2 gets the full-version
			// text, any other value gets the Pro+ LAN text.
			if (mDanePodstawowe.LAN == 0)
			{
				if (mDanePodstawowe.MF != 2)
				{
					cFunkcje.OknoWiadomosciInformacyjne("Dodawnie wielu użytkowników dostępne jest od wersji Pro+ LAN");
					return;
				}
				cFunkcje.OknoWiadomosciInformacyjne("Dodawnie wielu użytkowników dostępne jest od pełnej wersji programu");
				return;
			}
			else
			{
				DodajC();
			}
		}

		/// <summary>
		/// On the first call mUzytkownik is null, so reading IsDisposed throws and the catch opens
		/// a new dialog. In every path the list reloads only when the dialog reports Zapisane.
		/// </summary>
		private void DodajC()
		{
			try
			{
				if (mUzytkownik.IsDisposed)
				{
					mUzytkownik = null;
					mUzytkownik = new fUser();
				}
				mUzytkownik = new fUser();
				mUzytkownik.ShowDialog(this);
			}
			catch
			{
				mUzytkownik = new fUser();
				mUzytkownik.ShowDialog(this);
			}
			if (mUzytkownik.Zapisane)
			{
				NoweDane();
			}
		}

		private void btUsun_Click(object sender, EventArgs e)
		{
			UsunC();
		}

		/// <summary>
		/// Does nothing on an empty grid or an id of 0. Because &amp;&amp; short-circuits, Usun
		/// runs only after the user answers Yes, and the list reloads only when Usun returns true.
		/// </summary>
		private void UsunC()
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć użytkownika '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwisko"].Value + "'?") == DialogResult.Yes && new cUzytkownik().Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
			{
				NoweDane();
			}
		}

		public void Odswiez()
		{
			NoweDane();
		}

		private void btEdycja_Click(object sender, EventArgs e)
		{
			EdytujC();
		}

		/// <summary>
		/// A reused dialog gets ID reset to 0 and then set to the selected row's id; a null or
		/// disposed dialog is replaced by a new one before the id is set.
		/// </summary>
		private void EdytujC()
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
				if (mUzytkownik.IsDisposed)
				{
					mUzytkownik = null;
					mUzytkownik = new fUser();
				}
				else
				{
					mUzytkownik.ID = 0;
				}
				if (mUzytkownik.ID == 0)
				{
					mUzytkownik.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mUzytkownik.ShowDialog(this);
			}
			catch
			{
				mUzytkownik = new fUser();
				if (mUzytkownik.ID == 0)
				{
					mUzytkownik.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mUzytkownik.ShowDialog(this);
			}
			if (mUzytkownik.Zapisane)
			{
				NoweDane();
			}
		}

		private void Szukaj()
		{
			// Szukaj also starts the change poll.
			mSzukana2 = mSzukana;
			try
			{
				// Doubling single quotes keeps a name such as O'Neil a valid literal in the filter
				// expression. The filter is a prefix match on either column: "Ko" keeps rows whose
				// nazwa or nazwisko starts with "Ko"; if the expression is rejected, the empty
				// catch leaves the previous filter in place.
				string szukany = lbSzukaj.Text.Replace("'", "''");
				ds_dane.DefaultView.RowFilter = "nazwa like '" + szukany + "%' or nazwisko like '" + szukany + "%'";
			}
			catch
			{
			}
			timer1.Start();
		}

		/// <summary>
		/// Opens the selected user in the dialog, like EdytujC, but always sets ID directly from
		/// the selected row.
		/// </summary>
		private void Tabelka_DoubleClick(object sender, EventArgs e)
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
				if (mUzytkownik.IsDisposed)
				{
					mUzytkownik = null;
					mUzytkownik = new fUser();
				}
				mUzytkownik.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				mUzytkownik.ShowDialog(this);
			}
			catch
			{
				mUzytkownik = new fUser();
				mUzytkownik.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				mUzytkownik.ShowDialog(this);
			}
			if (mUzytkownik.Zapisane)
			{
				NoweDane();
			}
		}

		/// <summary>
		/// Restores the saved position, then enforces the minimum size, then collapses the button
		/// panel when the saved "minmax" value is 1.
		/// </summary>
		private void fListUsers_Load(object sender, EventArgs e)
		{
			new ObslugaFormy(this, nazwaFormy).OdczytaniePozycji();
			UstawMinimalnyRozmiarOkna();
			MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
			if (mDanePodstawowe.LAN == 0)
			{
				ToolTip1.SetToolTip(btDodaj, "Dostępne od wersji Pro+ LAN");
			}
		}

		/// <summary>
		/// At scale 1.5 a width of 300 or less (200 × 1.5) becomes 900, and a height of 75 or less
		/// becomes 750.
		/// </summary>
		private void UstawMinimalnyRozmiarOkna()
		{
			float num = mDanePodstawowe.CalculateScaleFactor(this);
			if (Width <= (int)(200f * num))
			{
				Width = (int)(600f * num);
			}
			if (Height <= (int)(50f * num))
			{
				Height = (int)(500f * num);
			}
		}

		/// <summary>
		/// Reads the string written in FormClosed, such as
		/// "colNazwa:120;colNazwisko:150;colAdmin:80". An entry naming no column, with a
		/// non-numeric width or without a colon is skipped by the empty catch.
		/// </summary>
		private void StylTabeli()
		{
			if (mDanePodstawowe.KolowanieTabeli)
			{
				Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
			}
			string cfValue = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
			if (cfValue != "")
			{
				foreach (string text in cfValue.Split(new char[]
				{
					';'
				}))
				{
					string[] kolumnaSzerokosc = text.Split(new char[]
					{
						':'
					});
					try
					{
						Grid.Columns[kolumnaSzerokosc[0]].Width = Convert.ToInt32(kolumnaSzerokosc[1]);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Runs 10 seconds after the last key press, because KeyPress restarts it, then clears the
		/// filter and stays off until the next key press.
		/// </summary>
		private void czas_Tick(object sender, EventArgs e)
		{
			mSzukana = "";
			lbSzukaj.Text = "";
			Szukaj();
			czas.Enabled = false;
		}

		/// <summary>
		/// F2 calls DodajC directly, without the LAN check of btDodaj_Click. F4 and F8 are ignored
		/// when the loaded table has no rows; UsunC and EdytujC still check the filtered grid.
		/// </summary>
		private void fListUsers_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			case Keys.F2:
				DodajC();
				return;
			case Keys.F4:
				if (ds_dane.Rows.Count < 1)
				{
					return;
				}
				EdytujC();
				return;
			default:
				if (e.KeyCode != Keys.F8)
				{
					return;
				}
				if (ds_dane.Rows.Count < 1)
				{
					return;
				}
				UsunC();
				break;
			}
		}

		/// <summary>
		/// Turning czas off and on restarts its 10 second countdown. While the search box has focus
		/// (Sz), the box's own KeyUp updates the filter instead. Backspace or '.' drops the last
		/// character ("Kow" becomes "Ko"), Esc and Enter are ignored, and any other character is
		/// appended.
		/// </summary>
		private void fListUsers_KeyPress(object sender, KeyPressEventArgs e)
		{
			czas.Enabled = false;
			czas.Enabled = true;
			if (Sz)
			{
				return;
			}
			switch (e.KeyChar)
			{
			case '.':
			case '\b':
				if (mSzukana.Length > 0)
				{
					mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
				}
				lbSzukaj.Text = mSzukana;
				Szukaj();
				return;
			case '\u001b':
			case '\r':
				return;
			default:
				mSzukana += e.KeyChar.ToString();
				lbSzukaj.Text = mSzukana;
				Szukaj();
				return;
			}
		}

		private void lbSzukaj_Leave(object sender, EventArgs e)
		{
			Sz = false;
		}

		private void lbSzukaj_Enter(object sender, EventArgs e)
		{
			Sz = true;
		}

		/// <summary>
		/// Copies the box text into mSzukana so typing in the box and typing on the grid share one
		/// filter string.
		/// </summary>
		private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				mSzukana = lbSzukaj.Text;
				Szukaj();
			}
		}

		/// <summary>
		/// The panel counts as collapsed when its width is at most 54 scaled; at scale 1.25 the
		/// limit is 67 (54 × 1.25 = 67.5, truncated). Saving 1 makes Load collapse it next time.
		/// </summary>
		private void fListUsers_FormClosed(object sender, FormClosedEventArgs e)
		{
			new ObslugaFormy(this, nazwaFormy).ZapiszPozycji();
			List<string> list = new List<string>();
			list.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
			list.Add("colNazwisko:" + Grid.Columns["colNazwisko"].Width.ToString());
			list.Add("colAdmin:" + Grid.Columns["colAdmin"].Width.ToString());
			mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", list.ToArray()), mDanePodstawowe.idUzytkownik);
			int num = 54;
			float wspolczynnikSkali = mDanePodstawowe.CalculateScaleFactor(this);
			if (wspolczynnikSkali != 1f)
			{
				num = (int)(54f * wspolczynnikSkali);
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
		/// 1 hides the button labels and narrows the panel to 54 scaled pixels; any other value
		/// shows the labels at 126, e.g. 108 or 252 at scale 2.
		/// </summary>
		private void MinMax(int min = 0)
		{
			if (min == 1)
			{
				btDodaj.Text = "";
				btEdycja.Text = "";
				btUsun.Text = "";
				spliter.SplitterDistance = (int)(54f * mDanePodstawowe.CalculateScaleFactor(this));
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
				return;
			}
			btDodaj.Text = "Dodaj (F2)";
			btEdycja.Text = "Edytuj (F4)";
			btUsun.Text = "Usuń (F8)";
			spliter.SplitterDistance = (int)(126f * mDanePodstawowe.CalculateScaleFactor(this));
			btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
		}

		private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				e.Handled = true;
				Grid.Focus();
			}
		}

		/// <summary>
		/// Uses the same width limit as FormClosed, so a panel wider than 54 scaled pixels
		/// collapses and a narrower one expands.
		/// </summary>
		private void btMinMax_Click(object sender, EventArgs e)
		{
			int num = 54;
			float wspolczynnikSkali = mDanePodstawowe.CalculateScaleFactor(this);
			if (wspolczynnikSkali != 1f)
			{
				num = (int)(54f * wspolczynnikSkali);
			}
			if (panelPrzyciski.Width > num)
			{
				MinMax(1);
				return;
			}
			MinMax(0);
		}

		private void btReload_Click(object sender, EventArgs e)
		{
			NoweDane();
			Szukaj();
		}

		/// <summary>
		/// Stop followed by Start restarts the 10 second poll, so a reload does not land while the
		/// user is clicking.
		/// </summary>
		private void Grid_MouseDown(object sender, MouseEventArgs e)
		{
			timer1.Stop();
			timer1.Start();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Stopping first makes the next interval count from the end of this check.
			timer1.Stop();
			// Polls only against a MySQL or LAN database, and skips the poll while an archive is
			// running. The grid reloads only when the newest "aktualizacja" in uzytkownik is later
			// than aktualnyCzas, which NoweDane resets on every reload.
			if ((mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1) && !mDanePodstawowe.czyWykonywanaArchiwizacja)
			{
				DataTable dataTable;
				if (mDanePodstawowe.MySql == 1)
				{
					dataTable = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from uzytkownik limit 1 ", 0);
				}
				else
				{
					dataTable = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from uzytkownik  ", 0);
				}
				try
				{
					if (dataTable.Rows.Count > 0)
					{
						// An empty table makes max() yield no date, so Convert throws and the
						// empty catch skips the reload.
						if (aktualnyCzas < Convert.ToDateTime(dataTable.Rows[0].ItemArray[0].ToString()))
						{
							NoweDane();
						}
					}
				}
				catch
				{
				}
			}
			timer1.Start();
		}

		private void Grid_Scroll(object sender, ScrollEventArgs e)
		{
			timer1.Stop();
			timer1.Start();
		}

		/// <summary>
		/// Shows the pressed variant of the icon that btMinMax_Click is about to replace.
		/// </summary>
		private void btMinMax_MouseDown(object sender, MouseEventArgs e)
		{
			int num = 54;
			float wspolczynnikSkali = mDanePodstawowe.CalculateScaleFactor(this);
			if (wspolczynnikSkali != 1f)
			{
				num = (int)(54f * wspolczynnikSkali);
			}
			if (panelPrzyciski.Width > num)
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
				return;
			}
			((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
		}

		/// <summary>
		/// Restores the normal icon for the panel's current width.
		/// </summary>
		private void btMinMax_MouseUp(object sender, MouseEventArgs e)
		{
			int num = 54;
			float wspolczynnikSkali = mDanePodstawowe.CalculateScaleFactor(this);
			if (wspolczynnikSkali != 1f)
			{
				num = (int)(54f * wspolczynnikSkali);
			}
			if (panelPrzyciski.Width > num)
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
				return;
			}
			((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
		}

		private void fListUsers_Activated(object sender, EventArgs e)
		{
			Grid.Focus();
		}

		/// <summary>
		/// Fits the grid to the right-hand panel with a 21 pixel margin. At scale 1.5, a splitter
		/// width of 900 and a distance of 189 give 900 − 189 − 31 = 680; at scale 1 only the width
		/// is set.
		/// </summary>
		private void fListUsers_Paint(object sender, PaintEventArgs e)
		{
			float num = mDanePodstawowe.CalculateScaleFactor(this);
			if (num != 1f)
			{
				Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - (int)(21f * num), spliter.Size.Height - (int)(50f * num));
				return;
			}
			Size size = Grid.Size;
			size.Width = spliter.Size.Width - spliter.SplitterDistance - 21;
			Grid.Size = size;
		}

		/// <summary>
		/// Reselects the row whose id MouseUp or KeyUp recorded. Cells[1] is used because colId is
		/// hidden, and a hidden cell cannot be the current cell.
		/// </summary>
		private void Grid_Sorted(object sender, EventArgs e)
		{
			foreach (object obj in Grid.Rows)
			{
				DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
				if (Convert.ToInt32(dataGridViewRow.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
				{
					Grid.CurrentCell = dataGridViewRow.Cells[1];
					break;
				}
			}
		}

		private void Grid_MouseUp(object sender, MouseEventArgs e)
		{
			if (Grid.CurrentRow == null)
			{
				return;
			}
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
			{
				zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			}
		}

		private void Grid_KeyUp(object sender, KeyEventArgs e)
		{
			if (Grid.CurrentRow == null)
			{
				return;
			}
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
			{
				zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			}
		}

		public int mId_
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

		/// <summary>
		/// InitializeComponent must create the grid and columns before NoweDane binds data and
		/// StylTabeli sets widths; KeyPreview lets the form's KeyDown and KeyPress see keys before
		/// the grid does.
		/// </summary>
		internal fListUsers()
		{
			InitializeComponent();
			NoweDane();
			StylTabeli();
			KeyPreview = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(fListUsers));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			ToolTip1 = new ToolTip(components);
			btMinMax = new Button();
			btDodaj = new Button();
			btUsun = new Button();
			btEdycja = new Button();
			btReload = new Button();
			czas = new Timer(components);
			spliter = new SplitContainer();
			panelPrzyciski = new Panel();
			Grid = new DataGridView();
			colId = new DataGridViewTextBoxColumn();
			colNazwa = new DataGridViewTextBoxColumn();
			colNazwisko = new DataGridViewTextBoxColumn();
			colAdmin = new DataGridViewTextBoxColumn();
			Label1 = new Label();
			lbSzukaj = new TextBox();
			timer1 = new Timer(components);
			((ISupportInitialize)spliter).BeginInit();
			spliter.Panel1.SuspendLayout();
			spliter.Panel2.SuspendLayout();
			spliter.SuspendLayout();
			panelPrzyciski.SuspendLayout();
			((ISupportInitialize)Grid).BeginInit();
			SuspendLayout();
			btMinMax.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btMinMax.BackgroundImage = (Image)componentResourceManager.GetObject("btMinMax.BackgroundImage");
			btMinMax.BackgroundImageLayout = ImageLayout.Stretch;
			btMinMax.Location = new Point(96, 347);
			btMinMax.Name = "btMinMax";
			btMinMax.Size = new Size(27, 23);
			btMinMax.TabIndex = 22;
			ToolTip1.SetToolTip(btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
			btMinMax.UseVisualStyleBackColor = true;
			btMinMax.Click += this.btMinMax_Click;
			btMinMax.MouseDown += this.btMinMax_MouseDown;
			btMinMax.MouseUp += this.btMinMax_MouseUp;
			btDodaj.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			btDodaj.Image = (Image)componentResourceManager.GetObject("btDodaj.Image");
			btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
			btDodaj.Location = new Point(3, 3);
			btDodaj.Name = "btDodaj";
			btDodaj.Size = new Size(120, 45);
			btDodaj.TabIndex = 12;
			btDodaj.Text = "Dodaj (F2)";
			btDodaj.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btDodaj, "Dodaj użytkownika");
			btDodaj.Click += this.btDodaj_Click;
			btUsun.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			btUsun.Image = (Image)componentResourceManager.GetObject("btUsun.Image");
			btUsun.ImageAlign = ContentAlignment.MiddleLeft;
			btUsun.Location = new Point(3, 105);
			btUsun.Name = "btUsun";
			btUsun.Size = new Size(120, 45);
			btUsun.TabIndex = 13;
			btUsun.Text = "Usuń (F8)";
			btUsun.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btUsun, "Usuń wybranego użytkownika");
			btUsun.Click += this.btUsun_Click;
			btEdycja.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			btEdycja.Image = (Image)componentResourceManager.GetObject("btEdycja.Image");
			btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
			btEdycja.Location = new Point(3, 54);
			btEdycja.Name = "btEdycja";
			btEdycja.Size = new Size(120, 45);
			btEdycja.TabIndex = 14;
			btEdycja.Text = "Edytuj (F4)";
			btEdycja.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btEdycja, "Edytuj użytkownika");
			btEdycja.Click += this.btEdycja_Click;
			btReload.BackgroundImage = (Image)componentResourceManager.GetObject("btReload.BackgroundImage");
			btReload.BackgroundImageLayout = ImageLayout.Stretch;
			btReload.Location = new Point(274, 10);
			btReload.Name = "btReload";
			btReload.Size = new Size(22, 23);
			btReload.TabIndex = 34;
			ToolTip1.SetToolTip(btReload, "Odśwież dane");
			btReload.UseVisualStyleBackColor = true;
			btReload.Click += this.btReload_Click;
			czas.Interval = 10000;
			czas.Tick += this.czas_Tick;
			spliter.Dock = DockStyle.Fill;
			spliter.FixedPanel = FixedPanel.Panel1;
			spliter.IsSplitterFixed = true;
			spliter.Location = new Point(0, 0);
			spliter.Name = "spliter";
			spliter.Panel1.Controls.Add(panelPrzyciski);
			spliter.Panel2.Controls.Add(Grid);
			spliter.Panel2.Controls.Add(btReload);
			spliter.Panel2.Controls.Add(Label1);
			spliter.Panel2.Controls.Add(lbSzukaj);
			spliter.Size = new Size(590, 373);
			spliter.SplitterDistance = 126;
			spliter.SplitterWidth = 1;
			spliter.TabIndex = 26;
			panelPrzyciski.Controls.Add(btMinMax);
			panelPrzyciski.Controls.Add(btDodaj);
			panelPrzyciski.Controls.Add(btUsun);
			panelPrzyciski.Controls.Add(btEdycja);
			panelPrzyciski.Dock = DockStyle.Fill;
			panelPrzyciski.Location = new Point(0, 0);
			panelPrzyciski.Name = "panelPrzyciski";
			panelPrzyciski.Size = new Size(126, 373);
			panelPrzyciski.TabIndex = 23;
			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.AllowUserToResizeRows = false;
			Grid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			Grid.BackgroundColor = SystemColors.Control;
			Grid.BorderStyle = BorderStyle.None;
			Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			Grid.Columns.AddRange(new DataGridViewColumn[]
			{
				colId,
				colNazwa,
				colNazwisko,
				colAdmin
			});
			Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
			Grid.GridColor = SystemColors.ControlLight;
			Grid.Location = new Point(11, 38);
			Grid.MultiSelect = false;
			Grid.Name = "Grid";
			Grid.ReadOnly = true;
			Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			Grid.RowHeadersVisible = false;
			Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.Size = new Size(446, 323);
			Grid.TabIndex = 26;
			Grid.Scroll += this.Grid_Scroll;
			Grid.Sorted += this.Grid_Sorted;
			Grid.DoubleClick += this.Tabelka_DoubleClick;
			Grid.KeyUp += this.Grid_KeyUp;
			Grid.MouseDown += this.Grid_MouseDown;
			Grid.MouseUp += this.Grid_MouseUp;
			colId.DataPropertyName = "id";
			colId.HeaderText = "id";
			colId.MinimumWidth = 2;
			colId.Name = "colId";
			colId.ReadOnly = true;
			colId.Visible = false;
			colId.Width = 2;
			colNazwa.DataPropertyName = "nazwa";
			colNazwa.HeaderText = "Użytkownik";
			colNazwa.Name = "colNazwa";
			colNazwa.ReadOnly = true;
			colNazwisko.DataPropertyName = "nazwisko";
			colNazwisko.HeaderText = "Imię i nazwisko";
			colNazwisko.Name = "colNazwisko";
			colNazwisko.ReadOnly = true;
			colNazwisko.Width = 150;
			colAdmin.DataPropertyName = "czyadmin";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			colAdmin.DefaultCellStyle = dataGridViewCellStyle2;
			colAdmin.HeaderText = "Administrator";
			colAdmin.Name = "colAdmin";
			colAdmin.ReadOnly = true;
			colAdmin.Width = 80;
			Label1.Location = new Point(8, 15);
			Label1.Name = "Label1";
			Label1.Size = new Size(44, 16);
			Label1.TabIndex = 24;
			Label1.Text = "Szukaj";
			lbSzukaj.Location = new Point(55, 12);
			lbSzukaj.Name = "lbSzukaj";
			lbSzukaj.Size = new Size(213, 20);
			lbSzukaj.TabIndex = 23;
			lbSzukaj.Enter += this.lbSzukaj_Enter;
			lbSzukaj.KeyDown += this.lbSzukaj_KeyDown;
			lbSzukaj.KeyUp += this.lbSzukaj_KeyUp;
			lbSzukaj.Leave += this.lbSzukaj_Leave;
			timer1.Interval = 10000;
			timer1.Tick += this.timer1_Tick;
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(590, 373);
			Controls.Add(spliter);
			Icon = Properties.Resources.a2;
			Name = "fListUsers";
			Text = "Lista Użytkowników";
			Activated += this.fListUsers_Activated;
			Closed += (s, e) => this.fListUsers_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
			Load += this.fListUsers_Load;
			Paint += this.fListUsers_Paint;
			KeyDown += this.fListUsers_KeyDown;
			KeyPress += this.fListUsers_KeyPress;
			spliter.Panel1.ResumeLayout(false);
			spliter.Panel2.ResumeLayout(false);
			spliter.Panel2.PerformLayout();
			((ISupportInitialize)spliter).EndInit();
			spliter.ResumeLayout(false);
			panelPrzyciski.ResumeLayout(false);
			((ISupportInitialize)Grid).EndInit();
			ResumeLayout(false);
		}

		private DataTable ds_dane;

		/// <summary>
		/// Start time of the last load, compared against the newest aktualizacja on each poll.
		/// </summary>
		private DateTime aktualnyCzas;

		private fUser mUzytkownik;

		private string mSzukana = "";

		private string mSzukana2 = "";

		private int m_Id;

		/// <summary>
		/// True while the search box has focus; it makes KeyPress leave the filter to the box.
		/// </summary>
		private bool Sz;

		/// <summary>
		/// Prefix of the per-user settings keys "LUz_columns" and "minmaxLUz".
		/// </summary>
		private string nazwaFormy = "LUz";

		internal ToolTip ToolTip1;

		/// <summary>
		/// Id of the row last selected by mouse or key, used to restore the selection after
		/// sorting.
		/// </summary>
		private int zaznaczonyIdPrzedSortowaniem;

		private IContainer components;

		/// <summary>
		/// 10 second idle timer that clears the typed filter.
		/// </summary>
		internal Timer czas;

		private SplitContainer spliter;

		private Panel panelPrzyciski;

		private Button btMinMax;

		internal Button btDodaj;

		internal Button btUsun;

		internal Button btEdycja;

		private Button btReload;

		private DataGridView Grid;

		internal Label Label1;

		internal TextBox lbSzukaj;

		/// <summary>
		/// 10 second poll timer for changes in the uzytkownik table.
		/// </summary>
		private Timer timer1;

		private DataGridViewTextBoxColumn colId;

		private DataGridViewTextBoxColumn colNazwa;

		private DataGridViewTextBoxColumn colNazwisko;

		private DataGridViewTextBoxColumn colAdmin;
	}
}
