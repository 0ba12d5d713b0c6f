/*
 * Lists the contractors whose klienci status is 0 in a grid. The user can filter, add, edit,
 * delete, annotate and print them, or, in pick mode, choose one whose id the caller reads from
 * mId_. NoweDane loads the rows into ds_dane and binds the grid; Szukaj then narrows its
 * DefaultView with a LIKE filter built from the search box and the type combo, and both keep the
 * current contractor selected by id. Two 10 s timers run alongside: czas clears an idle typed
 * search, and timer1 polls the newest aktualizacja stamp and reloads when it is later than the
 * last load. Load applies the saved layout, then edition and LAN rights, then the data and column
 * widths, and the Closed handler writes position, bar state and widths back under keys prefixed
 * with nazwaFormy.
 */
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
	/// <summary>
	/// Derived forms can build on it, because the controls, handlers and state are protected and
	/// btDodaj_Click is virtual. The class is not partial, so the whole layout lives in
	/// InitializeComponent further down.
	/// </summary>
	internal class fListKontrahentow : Form
	{
		/// <summary>
		/// Container for the components created with it (tooltip, both context menus, both timers),
		/// so Dispose releases them together.
		/// </summary>
		private IContainer components;

		protected ToolStripMenuItem mnuNadanie;

		protected ToolStripSeparator MenuItem4;

		protected ToolStripMenuItem menuWykresObrotowKontahenta;

		protected ToolStripMenuItem menuWykreskolowyobrotow;

		protected ToolStripMenuItem mnuNieRozliczonaSprzedazDlaKontrahenta;

		protected Button btEdycja;

		protected Button btDodaj;

		protected Button btUsun;

		protected Button btUzyj;

		protected Button btWydruki;

		protected ToolTip ToolTip1;

		protected ContextMenuStrip mnuWydruki;

		protected ToolStripMenuItem mnuSprzedaz;

		protected ToolStripSeparator MenuItem1;

		protected ToolStripMenuItem mnuNieRozliczonaSprzedaz;

		protected ToolStripSeparator MenuItem3;

		protected ToolStripMenuItem mnuKoperty;

		/// <summary>
		/// Idle timer with a 10 000 ms interval. KeyPress restarts it on every key, and its tick
		/// may clear the typed search.
		/// </summary>
		protected System.Windows.Forms.Timer czas;

		protected Label lblSzukaj;

		protected TextBox txtSzukaj;

		protected ToolStripMenuItem mnuEtykieta;

		protected ToolStripMenuItem mnuKopertySer;

		protected ToolStripMenuItem menuSprzedazKontrahenta;

		protected ToolStripMenuItem mnuSprzedazTowarow;

		protected ToolStripMenuItem mnuZakupTowarow;

		protected ToolStripMenuItem mnuNieRozliczoneZakupy;

		protected ToolStripMenuItem mnuNieRozliczoneZakupyOdDostawcy;

		protected SplitContainer spliter;

		protected Panel panelPrzyciski;

		protected Button btMinMax;

		protected DataGridView Grid;

		protected Button btReload;

		/// <summary>
		/// Polling timer with a 10 000 ms interval. Szukaj starts it, and grid clicks and scrolls
		/// restart it so a reload does not happen under the user's hand.
		/// </summary>
		protected System.Windows.Forms.Timer timer1;

		protected Button btZestawienie;

		protected Button btZestawienieZakupow;

		protected ContextMenuStrip mnuKontekstowe;

		protected ToolStripMenuItem mnuNotatka;

		protected ComboBox cbTypKlienta;

		protected ToolStripSeparator mnuPasekSpawdz;

		protected ToolStripMenuItem mnuSprawdzPodatnikaVAT;

		protected ToolStripMenuItem mnuSprawdzPodatnikaVIES;

		/// <summary>
		/// Hidden id column. Every action reads the contractor id from this cell of the current or
		/// selected row, and an id of 0 is treated as "no contractor".
		/// </summary>
		private DataGridViewTextBoxColumn colId;

		private DataGridViewTextBoxColumn coliddok;

		private DataGridViewTextBoxColumn colKod;

		private DataGridViewTextBoxColumn colNazwa;

		/// <summary>
		/// Image column bound to the extra czynota table column. It shows the note icon and, in its
		/// header, a painted icon instead of text.
		/// </summary>
		private DataGridViewImageColumn colCzyNota;

		private DataGridViewTextBoxColumn colUlica;

		private DataGridViewTextBoxColumn colKodPoczt;

		private DataGridViewTextBoxColumn colMiejscowosc;

		private DataGridViewTextBoxColumn colNip;

		private DataGridViewTextBoxColumn colPesel;

		private DataGridViewTextBoxColumn colTel;

		private DataGridViewTextBoxColumn colEmail;

		private DataGridViewTextBoxColumn colKrs;

		/// <summary>
		/// Hidden copies of the type flags. The filter tests the table columns typ_odbiorca and
		/// typ_dostawca, not these grid columns.
		/// </summary>
		private DataGridViewTextBoxColumn colTyp_odbiorca;

		private DataGridViewTextBoxColumn colTyp_dostawca;

		/// <summary>
		/// Hidden flag column bound to czynotatka. 'N' means the contractor has a note, and the
		/// formatting, painting and tooltip handlers test it.
		/// </summary>
		private DataGridViewTextBoxColumn colCzyNotatka;

		/// <summary>
		/// Static and set to "LK" in the constructor. It prefixes the saved "minmax" and "_columns"
		/// parameters and names the saved window position, so every instance shares the same stored
		/// layout.
		/// </summary>
		protected static string nazwaFormy;

		/// <summary>
		/// Contractor editor dialog, reused between calls while it is not disposed. It stays null
		/// until DodajC or EdytujC first creates it.
		/// </summary>
		protected fKontrahent mKontrahent;

		/// <summary>
		/// Table from the last NoweDane call. Its DefaultView carries the current filter. It stays
		/// null until the first load, and Szukaj does nothing while it is null.
		/// </summary>
		protected DataTable ds_dane;

		/// <summary>
		/// Text typed while focus is outside the search box. It is also passed by reference to the
		/// search input dialog.
		/// </summary>
		protected string mSzukana = "";

		/// <summary>
		/// Raw text of the search box as of the last Szukaj. The sales and unsettled report windows
		/// receive it unescaped.
		/// </summary>
		protected string mSzukana2 = "";

		/// <summary>
		/// Moment of the last load. timer1_Tick compares it with the newest aktualizacja in klienci
		/// to decide whether to reload.
		/// </summary>
		protected DateTime aktualnyCzas;

		/// <summary>
		/// Backing field for mId_. It holds 0 until a contractor is picked or added.
		/// </summary>
		protected int m_Id;

		/// <summary>
		/// Backing field for Uzyj. When true, the form works as a picker that returns an id and
		/// closes.
		/// </summary>
		protected bool mUzyj;

		/// <summary>
		/// True while txtSzukaj has focus. It keeps the form-level KeyPress from adding characters
		/// the text box already receives.
		/// </summary>
		protected bool Sz;

        /// <summary>
        /// Id remembered from the last mouse-up or key-up in the grid. It stays 0 until then, and
        /// Grid_Sorted looks for it.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;

		/// <summary>
		/// The wait cursor set here stays until NoweDane, run from Load, restores the default
		/// cursor.
		/// </summary>
		internal fListKontrahentow()
		{
			// The filter options use ShortName values "0", "1" and "2", which match the
			// SelectedIndex values that Szukaj tests.
			Cursor.Current = Cursors.WaitCursor;
			fListKontrahentow.nazwaFormy = "LK";
			InitializeComponent();
			try
			{
				ArrayList arrayLists = new ArrayList();
				arrayLists = new ArrayList();
				arrayLists.Add(new ListValues("Wszyscy", "0"));
				arrayLists.Add(new ListValues("Odbiorcy", "1"));
				arrayLists.Add(new ListValues("Dostawcy", "2"));
				// Binding the list replaces the designer's plain items. Any SelectedIndexChanged
				// raised here reaches Szukaj while ds_dane is still null, so no filter is applied
				// yet.
				cbTypKlienta.DataSource = arrayLists;
				cbTypKlienta.DisplayMember = "LongName";
				cbTypKlienta.ValueMember = "ShortName";
				cbTypKlienta.SelectedIndex = 0;
			}
			catch
			{
			}
			// With KeyPreview on, the form's KeyDown and KeyPress run before the focused control's
			// handlers, so the function keys and type-to-search work while the grid has focus.
			base.KeyPreview = true;
			Cursor.Current = Cursors.WaitCursor;
		}

		/// <summary>
		/// Disposes the components container only on an explicit dispose, not from the finalizer
		/// path, and then lets the base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ((!disposing ? false : this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// colCzyNotatka holds 'N' when the contractor has a note. Only those rows get the note
			// icon.
			if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
			{
				// Only the displayed value is replaced. The bound czynota cell stays empty, so
				// sorting or reading that cell never sees an image.
				e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");
			}
		}

		private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// RowIndex -1 is the header row. Only the note column's header is drawn by hand.
			if (Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && e.RowIndex == -1)
			{
				// The background is painted first, without selection highlighting, so the icon
				// drawn next sits on a clean header cell.
				e.PaintBackground(e.ClipBounds, false);
				cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_notatka_edit", e);
				// Setting Handled stops the grid from painting the default header over the icon.
				e.Handled = true;
			}
		}

		protected void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{
			if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
			{
				e.ToolTipText = "Notatka";
			}
			// The tooltip loads the note text from the database each time it is requested for a
			// row that has one.
			if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
			{
				// A new contractor object is built on each tooltip request, so the text reflects
				// the stored note even if it changed since the last reload.
				cKontrahent _cKontrahent = new cKontrahent()
				{
					id = Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value)
				};
				_cKontrahent.CzyJest();
				e.ToolTipText = _cKontrahent.notatka;
			}
		}

		protected virtual void btDodaj_Click(object sender, EventArgs e)
		{
			DodajC();
		}

		/// <summary>
		/// MouseDown shows the pressed "…2" icon variant and MouseUp restores the normal one. The
		/// other buttons use the same pair of handlers.
		/// </summary>
		protected void btDodaj_MouseDown(object sender, MouseEventArgs e)
		{
			btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
		}

		protected void btDodaj_MouseUp(object sender, MouseEventArgs e)
		{
			btDodaj.Image = cFunkcje.Icona("icon_dodaj");
		}

		protected void btEdycja_Click(object sender, EventArgs e)
		{
			EdytujC();
		}

		protected void btEdycja_MouseDown(object sender, MouseEventArgs e)
		{
			btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
		}

		protected void btEdycja_MouseUp(object sender, MouseEventArgs e)
		{
			btEdycja.Image = cFunkcje.Icona("icon_edytuj");
		}

		/// <summary>
		/// Width threshold 54 px at 96 DPI, scaled for DPI. For example, at 150% it is
		/// (int)(54*1.5)=81. A panel at or below it counts as collapsed, so a click expands and
		/// otherwise collapses. The mouse handlers use the same test to pick the icon.
		/// </summary>
		protected void btMinMax_Click(object sender, EventArgs e)
		{
            int num = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                num = (int)(54f * scaleFactor);
            }
            // Panel width at or below the threshold means collapsed. MinMax(0) expands and
            // MinMax(1) collapses.
            if (panelPrzyciski.Width <= num)
			{
				MinMax(0);
				return;
			}
			MinMax(1);
		}

		protected void btMinMax_MouseDown(object sender, MouseEventArgs e)
		{
            int num = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                num = (int)(54f * scaleFactor);
            }
            // Same threshold test as the click handler. While collapsed, the pressed icon shows
            // "max" because the click will expand.
            if (panelPrzyciski.Width <= num)
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
				return;
			}
			((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
		}

		protected void btMinMax_MouseUp(object sender, MouseEventArgs e)
		{
            int num = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                num = (int)(54f * scaleFactor);
            }
            // Restores the unpressed icon that matches the current bar state, using the same
            // threshold.
            if (panelPrzyciski.Width <= num)
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
				return;
			}
			((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
		}

		protected void btReload_Click(object sender, EventArgs e)
		{
			// NoweDane already reapplies the filter. Calling Szukaj again refilters on the current
			// box text and keeps timer1 running.
			NoweDane();
			Szukaj();
		}

		protected void btSzukaj_Click(object sender, EventArgs e)
		{
			// Opens the search input dialog through SzukajP.
			SzukajP();
		}

		protected void btUsun_Click(object sender, EventArgs e)
		{
			UsunC();
		}

		protected void btUsun_MouseDown(object sender, MouseEventArgs e)
		{
			btUsun.Image = cFunkcje.Icona("icon_usun2");
		}

		protected void btUsun_MouseUp(object sender, MouseEventArgs e)
		{
			btUsun.Image = cFunkcje.Icona("icon_usun");
		}

		protected void btUzyj_Click(object sender, EventArgs e)
		{
			UzyjC();
		}

		protected void btUzyj_MouseDown(object sender, MouseEventArgs e)
		{
			btUzyj.Image = cFunkcje.Icona("icon_uzyj2");
		}

		protected void btUzyj_MouseUp(object sender, MouseEventArgs e)
		{
			btUzyj.Image = cFunkcje.Icona("icon_uzyj");
		}

		/// <summary>
		/// Shows the print menu just below the button.
		/// </summary>
		protected void btWydruki_Click(object sender, EventArgs e)
		{
			Point point = new Point(-20, 42);
			// The sender must be a Control to anchor the menu. The F12 path in KeyDown passes
			// btWydruki itself for this reason.
			mnuWydruki.Show((Control)sender, point);
		}

		protected void btWydruki_MouseDown(object sender, MouseEventArgs e)
		{
			btWydruki.Image = cFunkcje.Icona("icon_drukuj2");
		}

		protected void btWydruki_MouseUp(object sender, MouseEventArgs e)
		{
			btWydruki.Image = cFunkcje.Icona("icon_drukuj");
		}

		protected void btZestawienie_Click(object sender, EventArgs e)
		{
			fListKontrahentSprzedaz _fListKontrahentSprzedaz;
			// Needs at least one row and a non-zero id in the current row. The summary opens as a
			// non-modal MDI child, so several can be open at once.
			if (Grid.Rows.Count >= 1)
			{
				if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
				{
					_fListKontrahentSprzedaz = new fListKontrahentSprzedaz(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value))
					{
						MdiParent = mDanePodstawowe._MDI
					};
					_fListKontrahentSprzedaz.Show();
				}
			}
		}

		protected void btZestawienie_MouseDown(object sender, MouseEventArgs e)
		{
			btZestawienie.Image = cFunkcje.Icona("icon_raport2");
		}

		protected void btZestawienie_MouseUp(object sender, MouseEventArgs e)
		{
			btZestawienie.Image = cFunkcje.Icona("icon_raport");
		}

		protected void btZestawienieZakupow_Click(object sender, EventArgs e)
		{
			fListKontrahentZakup _fListKontrahentZakup;
			// Same guards as the sales summary, but it opens the purchase summary for the current
			// contractor.
			if (Grid.Rows.Count >= 1)
			{
				if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
				{
					_fListKontrahentZakup = new fListKontrahentZakup(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value))
					{
						MdiParent = mDanePodstawowe._MDI
					};
					_fListKontrahentZakup.Show();
				}
			}
		}

		protected void btZestawienieZakupow_MouseDown(object sender, MouseEventArgs e)
		{
			btZestawienieZakupow.Image = cFunkcje.Icona("icon_raport2");
		}

		protected void btZestawienieZakupow_MouseUp(object sender, MouseEventArgs e)
		{
			btZestawienieZakupow.Image = cFunkcje.Icona("icon_raport");
		}

		protected void cbTypKlienta_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Refilters at once so the combo choice adds or drops the typ_odbiorca or typ_dostawca
			// condition.
			Szukaj();
		}

		/// <summary>
		/// Fires 10 s after the last keystroke. Unless remembering the search is switched on, it
		/// clears the typed text and the filter.
		/// </summary>
		protected void czas_Tick(object sender, EventArgs e)
		{
			if (!mDanePodstawowe.PamietajWyszukiwanie)
			{
				mSzukana = "";
				txtSzukaj.Text = "";
				Szukaj();
			}
			// Disabled after one tick, so it fires once per idle period until KeyPress enables it
			// again.
			czas.Enabled = false;
		}

		/// <summary>
		/// Opens a fresh contractor editor for a new record. After a save in pick mode (btUzyj
		/// visible), the new id is returned and the window closes. Otherwise the list reloads and
		/// the new contractor is selected and scrolled into view.
		/// </summary>
		protected void DodajC()
		{
			checked
			{
				try
				{
					// mKontrahent is never assigned before its first use, so this throws, and the
					// catch opens the editor instead.
					if (mKontrahent.IsDisposed)
					{
						mKontrahent = null;
						mKontrahent = new fKontrahent();
					}
					mKontrahent = new fKontrahent();
					mKontrahent.ShowDialog(this);
				}
				catch
				{
					mKontrahent = new fKontrahent();
					mKontrahent.ShowDialog(this);
				}
				// Zapisane is read after the modal dialog has closed. Cancelling leaves the list
				// untouched.
				if (mKontrahent.Zapisane)
				{
					if (mKontrahent.ID > 0 && btUzyj.Visible)
					{
						// The caller reads mId_ after the picker closes, so a newly added
						// contractor is returned directly.
						mId_ = mKontrahent.ID;
						Close();
					}
					else
					{
						// mId_ is set in normal mode as well. NoweDane first restores the
						// previously current row, and the loop below then moves the selection to
						// the new contractor.
						mId_ = mKontrahent.ID;
						NoweDane();
						if (mId_ > 0)
						{
							int rowCount = Grid.RowCount;
							int num = 0;
							num = rowCount - 1;
							for (int i = 0; i <= num; i++)
							{
								if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == mId_)
								{
									// Row 0 is cleared so that only the new contractor's row stays
									// selected after the rebind.
									Grid.Rows[0].Selected = false;
									Grid.Rows[i].Selected = true;
									Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
									try
									{
                                        // Scrolling can fail while the grid is not laid out, so
                                        // the selection is kept even if the scroll is lost.
                                        Grid.FirstDisplayedScrollingRowIndex = i;
									}
									catch
									{
									}
									break;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Opens the editor for the current row's id and reloads the list only when the dialog
		/// reports a save. An id of 0 or an empty grid does nothing.
		/// </summary>
		protected void EdytujC()
		{
			checked
			{
				// An empty grid or an id of 0 leaves the editor closed.
				if (Grid.Rows.Count >= 1)
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						try
						{
							if (mKontrahent.IsDisposed)
							{
								mKontrahent = null;
								mKontrahent = new fKontrahent();
							}
							else
							{
								// Resetting ID to 0 forces the next check to load the current row
								// even if the form was used before.
								mKontrahent.ID = 0;
							}
							if (mKontrahent.ID == 0)
							{
								// The editor receives the id before ShowDialog, so it opens on
								// that contractor.
								mKontrahent.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
							}
							mKontrahent.ShowDialog(this);
						}
						catch
						{
							// Reached when the try fails, including while mKontrahent is still
							// null before any editor exists. A fresh editor is given the current
							// row's id.
							mKontrahent = new fKontrahent();
							if (mKontrahent.ID == 0)
							{
								mKontrahent.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
							}
							mKontrahent.ShowDialog(this);
						}
						if (mKontrahent.Zapisane)
						{
							// Reloading keeps the edited contractor selected, because NoweDane
							// restores the current row by id.
							NoweDane();
						}
					}
				}
			}
		}

		protected void fListKontrahentow_Activated(object sender, EventArgs e)
		{
			// Focusing the grid keeps focus out of txtSzukaj, so Sz stays false and typed
			// characters feed the form-level search.
			Grid.Focus();
		}

		/// <summary>
		/// Saves the window position and the bar state: minmax is 0 when expanded and 1 when
		/// collapsed. Column widths are saved as "colName:width;..." per user, in the form
		/// StylTabeli reads back.
		/// </summary>
		protected void fListKontrahentow_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The window position is stored under the nazwaFormy key and read back by
			// OdczytaniePozycjiListy in Load.
			ObslugaFormy obslugaFormy = new ObslugaFormy(this, fListKontrahentow.nazwaFormy);
			obslugaFormy.ZapisaniePozycjiListy();
			// Same DPI-scaled 54 px threshold as btMinMax. A width above it is saved as expanded
			// (0), otherwise as collapsed (1).
			int num = 54;
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
			checked
			{
				if (scaleFactor != 1f)
				{
					num = (int)(54f * scaleFactor);
				}
				if (panelPrzyciski.Width > num)
				{
					mDanePodstawowe.mParametry.Zapisz("minmax" + fListKontrahentow.nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
				}
				else
				{
					mDanePodstawowe.mParametry.Zapisz("minmax" + fListKontrahentow.nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
				}
				// Only these ten visible columns are saved. With the designer widths the string
				// starts "colKod:100;colNazwa:250;colUlica:100;colKodPoczt:70;…".
				List<string> strs = new List<string>()
				{
					string.Concat("colKod:", Grid.Columns["colKod"].Width.ToString()),
					string.Concat("colNazwa:", Grid.Columns["colNazwa"].Width.ToString()),
					string.Concat("colUlica:", Grid.Columns["colUlica"].Width.ToString()),
					string.Concat("colKodPoczt:", Grid.Columns["colKodPoczt"].Width.ToString()),
					string.Concat("colMiejscowosc:", Grid.Columns["colMiejscowosc"].Width.ToString()),
					string.Concat("colNip:", Grid.Columns["colNip"].Width.ToString()),
					string.Concat("colPesel:", Grid.Columns["colPesel"].Width.ToString()),
					string.Concat("colTel:", Grid.Columns["colTel"].Width.ToString()),
					string.Concat("colEmail:", Grid.Columns["colEmail"].Width.ToString()),
					string.Concat("colCzyNota:", Grid.Columns["colCzyNota"].Width.ToString())
				};
				mDanePodstawowe.mParametry.Zapisz(fListKontrahentow.nazwaFormy + "_columns", string.Join(";", strs.ToArray()), mDanePodstawowe.idUzytkownik);
				mDanePodstawowe.mParametry.Odswiez();
			}
		}

		/// <summary>
		/// Function-key shortcuts. In LAN mode, non-admin users need the matching bit of
		/// p_KONTRAHENCI: 2 to add, 4 to edit, 8 to delete. F3, F4 and F8 return early on an empty
		/// table. Outside LAN, or for admins, everything is allowed.
		/// </summary>
		protected void fListKontrahentow_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F2:
				{
					// Marking F2 handled even when the rights check fails keeps the key from
					// reaching the grid.
					e.Handled = true;
					if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1)
					{
						DodajC();
					}
					else if ((mDanePodstawowe.p_KONTRAHENCI & 2) == 2)
					{
						DodajC();
					}
					break;
				}
				case Keys.F3:
				{
					e.Handled = true;
					// F3, F4 and F8 need at least one loaded row. Returning early also skips the
					// Ctrl+N check below, which these keys cannot match anyway.
					if (ds_dane.Rows.Count < 1)
					{
						return;
					}
					// F3 only acts in pick mode. Otherwise it is swallowed and does nothing.
					if (!Uzyj)
					{
						break;
					}
					UzyjC();
					break;
				}
				case Keys.F4:
				{
					e.Handled = true;
					if (ds_dane.Rows.Count < 1)
					{
						return;
					}
					if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1)
					{
						EdytujC();
					}
					else if ((mDanePodstawowe.p_KONTRAHENCI & 4) == 4)
					{
						EdytujC();
					}
					break;
				}
				// F5 to F7 are left unhandled, so they pass on to the focused control.
				case Keys.F5:
				case Keys.F6:
				case Keys.F7:
				{
					break;
				}
				case Keys.F8:
				{
					e.Handled = true;
					if (ds_dane.Rows.Count < 1)
					{
						return;
					}
					if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1)
					{
						UsunC();
					}
					else if ((mDanePodstawowe.p_KONTRAHENCI & 8) == 8)
					{
						UsunC();
					}
					break;
				}
				default:
				{
					// Of the remaining keys, only F12 is acted on. It opens the print menu as if
					// the button had been clicked.
					if (e.KeyCode != Keys.F12)
					{
						break;
					}
					e.Handled = true;
					btWydruki_Click(btWydruki, e);
					break;
				}
			}
			// Ctrl+N is handled here as well as by the menu ShortcutKeys, because the context menu
			// is not open when the key is pressed.
			if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
			{
				e.Handled = true;
				OtworzNotatke();
			}
		}

		/// <summary>
		/// Type-to-search on the form while focus is not in txtSzukaj (Sz false). '.' and Backspace
		/// both remove the last character. Esc is ignored, and Enter picks the row in pick mode.
		/// Other printable characters are appended and filter at once. Each key restarts the 10 s
		/// czas timer, which may clear the search.
		/// </summary>
		protected void fListKontrahentow_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Switching the timer off and on restarts its 10 s interval, so the search is cleared
			// only after 10 s without typing.
			czas.Enabled = false;
			czas.Enabled = true;
			if (!Sz)
			{
				if (e.KeyChar == '.')
				{
					// On an empty search these keys still refilter, but the text stays empty.
					if (mSzukana.Length > 0)
					{
						mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
					}
					txtSzukaj.Text = mSzukana;
					Szukaj();
				}
				else if (e.KeyChar == '\b')
				{
					if (mSzukana.Length > 0)
					{
						mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
					}
					txtSzukaj.Text = mSzukana;
					Szukaj();
				}
				else if (e.KeyChar != '\u001B')
				{
					if (e.KeyChar != '\r')
					{
						// The condition lets through a non-control character, or the letter 'S',
						// which is never a control character, so it adds nothing.
						if ((!char.IsControl(e.KeyChar) ? true : e.KeyChar == 'S'))
						{
							mSzukana = string.Concat(mSzukana, e.KeyChar.ToString());
							txtSzukaj.Text = mSzukana;
							Szukaj();
						}
						else
						{
							e.Handled = true;
						}
					}
					else if (Uzyj)
					{
						UzyjC();
					}
				}
			}
		}

		/// <summary>
		/// Applies the saved layout and button-bar state, then enables features by edition and
		/// rights. PRO unlocks sales reports, PROPLUS unlocks printing and charts, and LAN rights
		/// bits apply on top. Loading the data comes last, so the column widths in StylTabeli apply
		/// to the bound grid. Any exception leaves the form partly set up.
		/// </summary>
		protected void fListKontrahentow_Load(object sender, EventArgs e)
		{
			try
			{
				// The restored position may be tiny, so the minimum-size guard runs right after it
				// and before the bar state is applied.
				ObslugaFormy obslugaFormy = new ObslugaFormy(this, fListKontrahentow.nazwaFormy);
				obslugaFormy.OdczytaniePozycjiListy();
				UstawMinimalnyRozmiarOkna();
				// A stored 1 collapses the bar. Any other value expands it, because MinMax treats
				// everything but 1 as expand.
				MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + fListKontrahentow.nazwaFormy, mDanePodstawowe.idUzytkownik));
				// Only a PRO of exactly 0 disables these items. Any other value enables them and
				// shows the sales summary button.
				if (mDanePodstawowe.PRO == 0)
				{
					mnuNieRozliczonaSprzedaz.Enabled = false;
					mnuSprzedazTowarow.Enabled = false;
				}
				else
				{
					mnuNieRozliczonaSprzedaz.Enabled = true;
					mnuSprzedazTowarow.Enabled = true;
					btZestawienie.Visible = true;
				}
				// A PROPLUS of zero or less disables the printing, chart and unsettled items and
				// appends the suffix to each caption. The bar button for purchases is shown only
				// on the positive branch.
				if (mDanePodstawowe.PROPLUS <= 0)
				{
					mnuKopertySer.Enabled = false;
					ToolStripMenuItem text = mnuKopertySer;
					// When MF is 2 the " (w Pro+)" suffix is not added to the disabled items.
					text.Text = string.Concat(text.Text, (mDanePodstawowe.MF != 2 ? " (w Pro+)" : ""));
					mnuNadanie.Enabled = false;
					ToolStripMenuItem toolStripMenuItem = mnuNadanie;
					toolStripMenuItem.Text = string.Concat(toolStripMenuItem.Text, (mDanePodstawowe.MF != 2 ? " (w Pro+)" : ""));
					mnuEtykieta.Enabled = false;
					ToolStripMenuItem pozycjaEtykieta = mnuEtykieta;
					pozycjaEtykieta.Text = string.Concat(pozycjaEtykieta.Text, (mDanePodstawowe.MF != 2 ? " (w Pro+)" : ""));
					menuWykresObrotowKontahenta.Enabled = false;
					ToolStripMenuItem pozycjaWykresObrotow = menuWykresObrotowKontahenta;
					pozycjaWykresObrotow.Text = string.Concat(pozycjaWykresObrotow.Text, (mDanePodstawowe.MF != 2 ? " (w Pro+)" : ""));
					menuWykreskolowyobrotow.Enabled = false;
					ToolStripMenuItem pozycjaWykresKolowy = menuWykreskolowyobrotow;
					pozycjaWykresKolowy.Text = string.Concat(pozycjaWykresKolowy.Text, (mDanePodstawowe.MF != 2 ? " (w Pro+)" : ""));
					mnuNieRozliczonaSprzedazDlaKontrahenta.Enabled = false;
					ToolStripMenuItem pozycjaSprzedazDlaKontrahenta = mnuNieRozliczonaSprzedazDlaKontrahenta;
					pozycjaSprzedazDlaKontrahenta.Text = string.Concat(pozycjaSprzedazDlaKontrahenta.Text, (mDanePodstawowe.MF != 2 ? " (w Pro+)" : ""));
					mnuNieRozliczoneZakupy.Enabled = false;
					ToolStripMenuItem pozycjaNieRozliczoneZakupy = mnuNieRozliczoneZakupy;
					pozycjaNieRozliczoneZakupy.Text = string.Concat(pozycjaNieRozliczoneZakupy.Text, (mDanePodstawowe.MF != 2 ? " (w Pro+)" : ""));
					mnuNieRozliczoneZakupyOdDostawcy.Enabled = false;
					ToolStripMenuItem pozycjaZakupyOdDostawcy = mnuNieRozliczoneZakupyOdDostawcy;
					pozycjaZakupyOdDostawcy.Text = string.Concat(pozycjaZakupyOdDostawcy.Text, (mDanePodstawowe.MF != 2 ? " (w Pro+)" : ""));
					mnuZakupTowarow.Enabled = false;
					ToolStripMenuItem pozycjaZakupTowarow = mnuZakupTowarow;
					pozycjaZakupTowarow.Text = string.Concat(pozycjaZakupTowarow.Text, (mDanePodstawowe.MF != 2 ? " (w Pro+)" : ""));
				}
				else
				{
					mnuKopertySer.Enabled = true;
					mnuNadanie.Enabled = true;
					mnuEtykieta.Enabled = true;
					menuWykresObrotowKontahenta.Enabled = true;
					menuWykreskolowyobrotow.Enabled = true;
					mnuNieRozliczonaSprzedazDlaKontrahenta.Enabled = true;
					mnuNieRozliczoneZakupy.Enabled = true;
					mnuNieRozliczoneZakupyOdDostawcy.Enabled = true;
					btZestawienieZakupow.Visible = true;
					mnuZakupTowarow.Enabled = true;
				}
				// Outside LAN, or for an admin, the buttons keep the state set above. Only the
				// note column and the taxpayer-check items depend on PRO here.
				if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1)
				{
					if (mDanePodstawowe.PRO > 0)
					{
						if (!mDanePodstawowe.NotatkiNaLiscieKlienci)
						{
							Grid.Columns["colCzyNota"].Visible = false;
						}
						else
						{
							Grid.Columns["colCzyNota"].Visible = true;
						}
						mnuPasekSpawdz.Visible = true;
						mnuSprawdzPodatnikaVAT.Visible = true;
						mnuSprawdzPodatnikaVIES.Visible = true;
					}
					else
					{
						Grid.Columns["colCzyNota"].Visible = false;
						mnuPasekSpawdz.Visible = false;
						mnuSprawdzPodatnikaVAT.Visible = false;
						mnuSprawdzPodatnikaVIES.Visible = false;
					}
				}
				else
				{
					// For LAN non-admin users everything is switched off first and then re-enabled
					// bit by bit. For example, p_KONTRAHENCI = 6 (2+4) enables add and edit but
					// leaves delete and all reports off.
					btEdycja.Enabled = false;
					btUsun.Enabled = false;
					btDodaj.Enabled = false;
					btZestawienie.Enabled = false;
					btZestawienieZakupow.Enabled = false;
					mnuSprzedaz.Enabled = false;
					menuSprzedazKontrahenta.Enabled = false;
					mnuSprzedazTowarow.Enabled = false;
					mnuZakupTowarow.Enabled = false;
					menuWykresObrotowKontahenta.Enabled = false;
					menuWykreskolowyobrotow.Enabled = false;
					mnuNieRozliczonaSprzedaz.Enabled = false;
					mnuNieRozliczonaSprzedazDlaKontrahenta.Enabled = false;
					mnuNieRozliczoneZakupy.Enabled = false;
					mnuNieRozliczoneZakupyOdDostawcy.Enabled = false;
					if (mDanePodstawowe.PRO <= 0)
					{
						Grid.Columns["colCzyNota"].Visible = false;
						mnuPasekSpawdz.Visible = false;
						mnuSprawdzPodatnikaVAT.Visible = false;
						mnuSprawdzPodatnikaVIES.Visible = false;
					}
					else
					{
						// The note column and the check items follow the same PRO and
						// NotatkiNaLiscieKlienci rules as for admins.
						if (!mDanePodstawowe.NotatkiNaLiscieKlienci)
						{
							Grid.Columns["colCzyNota"].Visible = false;
						}
						else
						{
							Grid.Columns["colCzyNota"].Visible = true;
						}
						mnuPasekSpawdz.Visible = true;
						mnuSprawdzPodatnikaVAT.Visible = true;
						mnuSprawdzPodatnikaVIES.Visible = true;
					}
					if ((mDanePodstawowe.p_KONTRAHENCI & 2) == 2)
					{
						btDodaj.Enabled = true;
					}
					if ((mDanePodstawowe.p_KONTRAHENCI & 4) == 4)
					{
						btEdycja.Enabled = true;
					}
					if ((mDanePodstawowe.p_KONTRAHENCI & 8) == 8)
					{
						btUsun.Enabled = true;
					}
					// Bit 16 re-enables the report items. These assignments run after the edition
					// checks, so for these users the rights bits decide the final state.
					if ((mDanePodstawowe.p_KONTRAHENCI & 16) == 16)
					{
						mnuSprzedaz.Enabled = true;
						btZestawienie.Enabled = true;
						btZestawienieZakupow.Enabled = true;
						menuSprzedazKontrahenta.Enabled = true;
						mnuSprzedazTowarow.Enabled = true;
						mnuZakupTowarow.Enabled = true;
						menuWykresObrotowKontahenta.Enabled = true;
						menuWykreskolowyobrotow.Enabled = true;
					}
					// In LAN mode, the unsettled sales and purchase reports need both the report
					// bit (16 in p_KONTRAHENCI) and the finance bit (1 in p_FINANSE).
					int num = mDanePodstawowe.p_KONTRAHENCI & 16;
					int uprawnienieFinanse = mDanePodstawowe.p_FINANSE & 1;
					// Both bits are needed. For example, p_KONTRAHENCI = 16 with p_FINANSE = 0
					// leaves all four unsettled reports disabled.
					if ((num != 16 ? true : uprawnienieFinanse != 1))
					{
						mnuNieRozliczonaSprzedaz.Enabled = false;
						mnuNieRozliczonaSprzedazDlaKontrahenta.Enabled = false;
						mnuNieRozliczoneZakupy.Enabled = false;
						mnuNieRozliczoneZakupyOdDostawcy.Enabled = false;
					}
					else
					{
						mnuNieRozliczonaSprzedaz.Enabled = true;
						mnuNieRozliczonaSprzedazDlaKontrahenta.Enabled = true;
						mnuNieRozliczoneZakupy.Enabled = true;
						mnuNieRozliczoneZakupyOdDostawcy.Enabled = true;
					}
				}
				// In pick mode the "use" button is shown and the report and print buttons are
				// hidden.
				if (Uzyj)
				{
					// Load reads Uzyj only once, so the caller must set it before the form is
					// shown. Changing it later does not show or hide these buttons.
					btUzyj.Visible = Uzyj;
					btZestawienieZakupow.Visible = false;
					btZestawienie.Visible = false;
					btWydruki.Visible = false;
				}
				NoweDane();
				StylTabeli();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fits the grid to the right-hand panel by hand, leaving a 21 px right margin and a 5 px
		/// bottom margin, both scaled by DPI.
		/// </summary>
		protected void fListKontrahentow_Paint(object sender, PaintEventArgs e)
		{
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            Size size;
			checked
			{
				if (scaleFactor != 1f)
				{
					size = new Size();

                    // The margins are truncated after scaling. At 150% the right margin is
                    // (int)(21*1.5) = 31 and the bottom margin is (int)(5*1.5) = 7.
                    int width = spliter.Size.Width - spliter.SplitterDistance - (int)(21f * scaleFactor);
                    int height = spliter.Size.Height - Grid.Top - (int)(5f * scaleFactor);
                    size.Width = width;
                    size.Height = height;
                    Grid.Size = size;
                }
                else
				{
					// At 96 DPI, with the designer sizes of 734×461, a splitter distance of 126
					// and a grid top of 38, the grid becomes 734-126-21 = 587 wide and 461-38-5 =
					// 418 high.
					int width = spliter.Size.Width - spliter.SplitterDistance - 21;
					int height = spliter.Size.Height - Grid.Top - 5;
					size = new Size();
                    size.Width = width;
                    size.Height = height;
					Grid.Size = size;
				}
			}
		}

		/// <summary>
		/// Designer layout. It creates every control, sets the timers to 10 000 ms, makes the grid
		/// read-only with full-row selection, binds each column to a query alias through
		/// DataPropertyName, and wires all the handlers above. The Closed event calls the
		/// FormClosed handler with null event args.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListKontrahentow));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			btEdycja = new System.Windows.Forms.Button();
			btDodaj = new System.Windows.Forms.Button();
			btUsun = new System.Windows.Forms.Button();
			btUzyj = new System.Windows.Forms.Button();
			btWydruki = new System.Windows.Forms.Button();
			ToolTip1 = new System.Windows.Forms.ToolTip(components);
			btMinMax = new System.Windows.Forms.Button();
			btReload = new System.Windows.Forms.Button();
			mnuWydruki = new System.Windows.Forms.ContextMenuStrip(components);
			mnuSprzedaz = new System.Windows.Forms.ToolStripMenuItem();
			menuSprzedazKontrahenta = new System.Windows.Forms.ToolStripMenuItem();
			mnuSprzedazTowarow = new System.Windows.Forms.ToolStripMenuItem();
			mnuZakupTowarow = new System.Windows.Forms.ToolStripMenuItem();
			MenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			mnuNieRozliczonaSprzedaz = new System.Windows.Forms.ToolStripMenuItem();
			mnuNieRozliczonaSprzedazDlaKontrahenta = new System.Windows.Forms.ToolStripMenuItem();
			mnuNieRozliczoneZakupy = new System.Windows.Forms.ToolStripMenuItem();
			mnuNieRozliczoneZakupyOdDostawcy = new System.Windows.Forms.ToolStripMenuItem();
			MenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			menuWykresObrotowKontahenta = new System.Windows.Forms.ToolStripMenuItem();
			menuWykreskolowyobrotow = new System.Windows.Forms.ToolStripMenuItem();
			MenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			mnuKoperty = new System.Windows.Forms.ToolStripMenuItem();
			mnuKopertySer = new System.Windows.Forms.ToolStripMenuItem();
			mnuNadanie = new System.Windows.Forms.ToolStripMenuItem();
			mnuEtykieta = new System.Windows.Forms.ToolStripMenuItem();
			czas = new System.Windows.Forms.Timer(components);
			lblSzukaj = new System.Windows.Forms.Label();
			txtSzukaj = new System.Windows.Forms.TextBox();
			spliter = new System.Windows.Forms.SplitContainer();
			panelPrzyciski = new System.Windows.Forms.Panel();
			btZestawienieZakupow = new System.Windows.Forms.Button();
			btZestawienie = new System.Windows.Forms.Button();
			cbTypKlienta = new System.Windows.Forms.ComboBox();
			Grid = new System.Windows.Forms.DataGridView();
			colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			coliddok = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colKod = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colCzyNota = new System.Windows.Forms.DataGridViewImageColumn();
			colUlica = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colKodPoczt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colMiejscowosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colNip = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colPesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colTel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colKrs = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colTyp_odbiorca = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colTyp_dostawca = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colCzyNotatka = new System.Windows.Forms.DataGridViewTextBoxColumn();
			timer1 = new System.Windows.Forms.Timer(components);
			mnuKontekstowe = new System.Windows.Forms.ContextMenuStrip(components);
			mnuNotatka = new System.Windows.Forms.ToolStripMenuItem();
			mnuPasekSpawdz = new System.Windows.Forms.ToolStripSeparator();
			mnuSprawdzPodatnikaVAT = new System.Windows.Forms.ToolStripMenuItem();
			mnuSprawdzPodatnikaVIES = new System.Windows.Forms.ToolStripMenuItem();
			mnuWydruki.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(spliter)).BeginInit();
			spliter.Panel1.SuspendLayout();
			spliter.Panel2.SuspendLayout();
			spliter.SuspendLayout();
			panelPrzyciski.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(Grid)).BeginInit();
			mnuKontekstowe.SuspendLayout();
			SuspendLayout();
			// 
			// btEdycja
			// 
			btEdycja.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			btEdycja.Image = ((System.Drawing.Image)(resources.GetObject("btEdycja.Image")));
			btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btEdycja.Location = new System.Drawing.Point(3, 54);
			btEdycja.Name = "btEdycja";
			btEdycja.Size = new System.Drawing.Size(120, 45);
			btEdycja.TabIndex = 8;
			btEdycja.Text = "Edytuj (F4)";
			btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btEdycja, "Edytuj kontrahenta");
			btEdycja.Click += new System.EventHandler(btEdycja_Click);
			btEdycja.MouseDown += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseDown);
			btEdycja.MouseUp += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseUp);
			// 
			// btDodaj
			// 
			btDodaj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			btDodaj.Image = ((System.Drawing.Image)(resources.GetObject("btDodaj.Image")));
			btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btDodaj.Location = new System.Drawing.Point(3, 3);
			btDodaj.Name = "btDodaj";
			btDodaj.Size = new System.Drawing.Size(120, 45);
			btDodaj.TabIndex = 6;
			btDodaj.Text = "Dodaj (F2)";
			btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btDodaj, "Dodaj kontrahenta");
			btDodaj.Click += new System.EventHandler(btDodaj_Click);
			btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseDown);
			btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseUp);
			// 
			// btUsun
			// 
			btUsun.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			btUsun.Image = ((System.Drawing.Image)(resources.GetObject("btUsun.Image")));
			btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btUsun.Location = new System.Drawing.Point(3, 105);
			btUsun.Name = "btUsun";
			btUsun.Size = new System.Drawing.Size(120, 45);
			btUsun.TabIndex = 7;
			btUsun.Text = "Usuń (F8)";
			btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btUsun, "Usuń kontrahenta");
			btUsun.Click += new System.EventHandler(btUsun_Click);
			btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(btUsun_MouseDown);
			btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(btUsun_MouseUp);
			// 
			// btUzyj
			// 
			btUzyj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			btUzyj.Image = ((System.Drawing.Image)(resources.GetObject("btUzyj.Image")));
			btUzyj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btUzyj.Location = new System.Drawing.Point(3, 384);
			btUzyj.Name = "btUzyj";
			btUzyj.Size = new System.Drawing.Size(120, 45);
			btUzyj.TabIndex = 10;
			btUzyj.Text = "Użyj (F3)";
			btUzyj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btUzyj, "Użyj kontahenta");
			btUzyj.Visible = false;
			btUzyj.Click += new System.EventHandler(btUzyj_Click);
			btUzyj.MouseDown += new System.Windows.Forms.MouseEventHandler(btUzyj_MouseDown);
			btUzyj.MouseUp += new System.Windows.Forms.MouseEventHandler(btUzyj_MouseUp);
			// 
			// btWydruki
			// 
			btWydruki.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			btWydruki.Image = ((System.Drawing.Image)(resources.GetObject("btWydruki.Image")));
			btWydruki.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btWydruki.Location = new System.Drawing.Point(3, 156);
			btWydruki.Name = "btWydruki";
			btWydruki.Size = new System.Drawing.Size(120, 45);
			btWydruki.TabIndex = 11;
			btWydruki.Text = "Wydruki (F12)";
			btWydruki.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btWydruki, "Wydruki zestawień");
			btWydruki.Click += new System.EventHandler(btWydruki_Click);
			btWydruki.MouseDown += new System.Windows.Forms.MouseEventHandler(btWydruki_MouseDown);
			btWydruki.MouseUp += new System.Windows.Forms.MouseEventHandler(btWydruki_MouseUp);
			// 
			// btMinMax
			// 
			btMinMax.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btMinMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btMinMax.BackgroundImage")));
			btMinMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btMinMax.Location = new System.Drawing.Point(96, 435);
			btMinMax.Name = "btMinMax";
			btMinMax.Size = new System.Drawing.Size(27, 23);
			btMinMax.TabIndex = 22;
			ToolTip1.SetToolTip(btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
			btMinMax.UseVisualStyleBackColor = true;
			btMinMax.Click += new System.EventHandler(btMinMax_Click);
			btMinMax.MouseDown += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseDown);
			btMinMax.MouseUp += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseUp);
			// 
			// btReload
			// 
			btReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btReload.BackgroundImage")));
			btReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btReload.Location = new System.Drawing.Point(441, 10);
			btReload.Name = "btReload";
			btReload.Size = new System.Drawing.Size(22, 23);
			btReload.TabIndex = 34;
			ToolTip1.SetToolTip(btReload, "Odśwież dane");
			btReload.UseVisualStyleBackColor = true;
			btReload.Click += new System.EventHandler(btReload_Click);
			// 
			// mnuWydruki
			// 
			mnuWydruki.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
				mnuSprzedaz,
				menuSprzedazKontrahenta,
				mnuSprzedazTowarow,
				mnuZakupTowarow,
				MenuItem1,
				mnuNieRozliczonaSprzedaz,
				mnuNieRozliczonaSprzedazDlaKontrahenta,
				mnuNieRozliczoneZakupy,
				mnuNieRozliczoneZakupyOdDostawcy,
				MenuItem4,
				menuWykresObrotowKontahenta,
				menuWykreskolowyobrotow,
				MenuItem3,
				mnuKoperty,
				mnuKopertySer,
				mnuNadanie,
				mnuEtykieta});
			mnuWydruki.Name = "mnuWydruki";
			mnuWydruki.Size = new System.Drawing.Size(318, 330);
			// 
			// mnuSprzedaz
			// 
			mnuSprzedaz.Name = "mnuSprzedaz";
			mnuSprzedaz.Size = new System.Drawing.Size(317, 22);
			mnuSprzedaz.Text = "Sprzedaż za okres";
			mnuSprzedaz.Click += new System.EventHandler(mnuSprzedaz_Click);
			// 
			// menuSprzedazKontrahenta
			// 
			menuSprzedazKontrahenta.Name = "menuSprzedazKontrahenta";
			menuSprzedazKontrahenta.Size = new System.Drawing.Size(317, 22);
			menuSprzedazKontrahenta.Text = "Sprzedaż za okres wybranego kontrahenta";
			menuSprzedazKontrahenta.Click += new System.EventHandler(menuSprzedazKontrahenta_Click);
			// 
			// mnuSprzedazTowarow
			// 
			mnuSprzedazTowarow.Enabled = false;
			mnuSprzedazTowarow.Name = "mnuSprzedazTowarow";
			mnuSprzedazTowarow.Size = new System.Drawing.Size(317, 22);
			mnuSprzedazTowarow.Text = "Sprzedaż towarów dla wybranego kontrahenta";
			mnuSprzedazTowarow.Click += new System.EventHandler(mnuSprzedazTowarow_Click);
			// 
			// mnuZakupTowarow
			// 
			mnuZakupTowarow.Enabled = false;
			mnuZakupTowarow.Name = "mnuZakupTowarow";
			mnuZakupTowarow.Size = new System.Drawing.Size(317, 22);
			mnuZakupTowarow.Text = "Zakup towarów od wybranego dostawcy";
			mnuZakupTowarow.Click += new System.EventHandler(mnuZakupTowarow_Click);
			// 
			// MenuItem1
			// 
			MenuItem1.Name = "MenuItem1";
			MenuItem1.Size = new System.Drawing.Size(314, 6);
			// 
			// mnuNieRozliczonaSprzedaz
			// 
			mnuNieRozliczonaSprzedaz.Enabled = false;
			mnuNieRozliczonaSprzedaz.Name = "mnuNieRozliczonaSprzedaz";
			mnuNieRozliczonaSprzedaz.Size = new System.Drawing.Size(317, 22);
			mnuNieRozliczonaSprzedaz.Text = "Nierozliczona sprzedaż";
			mnuNieRozliczonaSprzedaz.Click += new System.EventHandler(mnuNieRozliczonaSprzedaz_Click);
			// 
			// mnuNieRozliczonaSprzedazDlaKontrahenta
			// 
			mnuNieRozliczonaSprzedazDlaKontrahenta.Enabled = false;
			mnuNieRozliczonaSprzedazDlaKontrahenta.Name = "mnuNieRozliczonaSprzedazDlaKontrahenta";
			mnuNieRozliczonaSprzedazDlaKontrahenta.Size = new System.Drawing.Size(317, 22);
			mnuNieRozliczonaSprzedazDlaKontrahenta.Text = "Nierozliczona sprzedaż dla kontrahenta";
			mnuNieRozliczonaSprzedazDlaKontrahenta.Click += new System.EventHandler(mnuNieRozliczonaSprzedazDlaKontrahenta_Click);
			// 
			// mnuNieRozliczoneZakupy
			// 
			mnuNieRozliczoneZakupy.Enabled = false;
			mnuNieRozliczoneZakupy.Name = "mnuNieRozliczoneZakupy";
			mnuNieRozliczoneZakupy.Size = new System.Drawing.Size(317, 22);
			mnuNieRozliczoneZakupy.Text = "Nierozliczone zakupy";
			mnuNieRozliczoneZakupy.Click += new System.EventHandler(mnuNieRozliczoneZakupy_Click);
			// 
			// mnuNieRozliczoneZakupyOdDostawcy
			// 
			mnuNieRozliczoneZakupyOdDostawcy.Enabled = false;
			mnuNieRozliczoneZakupyOdDostawcy.Name = "mnuNieRozliczoneZakupyOdDostawcy";
			mnuNieRozliczoneZakupyOdDostawcy.Size = new System.Drawing.Size(317, 22);
			mnuNieRozliczoneZakupyOdDostawcy.Text = "Nierozliczone zakupy od dostawcy";
			mnuNieRozliczoneZakupyOdDostawcy.Click += new System.EventHandler(mnuNieRozliczoneZakupyOdDostawcy_Click);
			// 
			// MenuItem4
			// 
			MenuItem4.Name = "MenuItem4";
			MenuItem4.Size = new System.Drawing.Size(314, 6);
			// 
			// menuWykresObrotowKontahenta
			// 
			menuWykresObrotowKontahenta.Enabled = false;
			menuWykresObrotowKontahenta.Name = "menuWykresObrotowKontahenta";
			menuWykresObrotowKontahenta.Size = new System.Drawing.Size(317, 22);
			menuWykresObrotowKontahenta.Text = "Wykres obrotów kontrahenta";
			menuWykresObrotowKontahenta.Click += new System.EventHandler(menuWykresObrotowKontahenta_Click);
			// 
			// menuWykreskolowyobrotow
			// 
			menuWykreskolowyobrotow.Enabled = false;
			menuWykreskolowyobrotow.Name = "menuWykreskolowyobrotow";
			menuWykreskolowyobrotow.Size = new System.Drawing.Size(317, 22);
			menuWykreskolowyobrotow.Text = "Wykres obrotów kontrahenta wg towarów";
			menuWykreskolowyobrotow.Click += new System.EventHandler(menuWykreskolowyobrotow_Click);
			// 
			// MenuItem3
			// 
			MenuItem3.Name = "MenuItem3";
			MenuItem3.Size = new System.Drawing.Size(314, 6);
			// 
			// mnuKoperty
			// 
			mnuKoperty.Name = "mnuKoperty";
			mnuKoperty.Size = new System.Drawing.Size(317, 22);
			mnuKoperty.Text = "Nadruk na koperty";
			mnuKoperty.Click += new System.EventHandler(mnuKoperty_Click);
			// 
			// mnuKopertySer
			// 
			mnuKopertySer.Enabled = false;
			mnuKopertySer.Name = "mnuKopertySer";
			mnuKopertySer.Size = new System.Drawing.Size(317, 22);
			mnuKopertySer.Text = "Nadruk na koperty seryjny";
			mnuKopertySer.Click += new System.EventHandler(mnuKopertySer_Click);
			// 
			// mnuNadanie
			// 
			mnuNadanie.Enabled = false;
			mnuNadanie.Name = "mnuNadanie";
			mnuNadanie.Size = new System.Drawing.Size(317, 22);
			mnuNadanie.Text = "Wydruk potwierdzenia nadania (seryjny)";
			mnuNadanie.Click += new System.EventHandler(mnuNadanie_Click);
			// 
			// mnuEtykieta
			// 
			mnuEtykieta.Enabled = false;
			mnuEtykieta.Name = "mnuEtykieta";
			mnuEtykieta.Size = new System.Drawing.Size(317, 22);
			mnuEtykieta.Text = "Wydruk etykiety adresowej";
			mnuEtykieta.Click += new System.EventHandler(mnuEtykieta_Click);
			// 
			// czas
			// 
			czas.Interval = 10000;
			czas.Tick += new System.EventHandler(czas_Tick);
			// 
			// lblSzukaj
			// 
			lblSzukaj.Location = new System.Drawing.Point(5, 15);
			lblSzukaj.Name = "lblSzukaj";
			lblSzukaj.Size = new System.Drawing.Size(44, 16);
			lblSzukaj.TabIndex = 24;
			lblSzukaj.Text = "Szukaj";
			// 
			// txtSzukaj
			// 
			txtSzukaj.Location = new System.Drawing.Point(55, 12);
			txtSzukaj.Name = "txtSzukaj";
			txtSzukaj.Size = new System.Drawing.Size(213, 20);
			txtSzukaj.TabIndex = 23;
			txtSzukaj.Enter += new System.EventHandler(lbSzukaj_Enter);
			txtSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyDown);
			txtSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyUp);
			txtSzukaj.Leave += new System.EventHandler(lbSzukaj_Leave);
			// 
			// spliter
			// 
			spliter.Dock = System.Windows.Forms.DockStyle.Fill;
			spliter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			spliter.IsSplitterFixed = true;
			spliter.Location = new System.Drawing.Point(0, 0);
			spliter.Name = "spliter";
			// 
			// spliter.Panel1
			// 
			spliter.Panel1.Controls.Add(panelPrzyciski);
			// 
			// spliter.Panel2
			// 
			spliter.Panel2.Controls.Add(cbTypKlienta);
			spliter.Panel2.Controls.Add(btReload);
			spliter.Panel2.Controls.Add(Grid);
			spliter.Panel2.Controls.Add(lblSzukaj);
			spliter.Panel2.Controls.Add(txtSzukaj);
			spliter.Size = new System.Drawing.Size(734, 461);
			spliter.SplitterDistance = 126;
			spliter.SplitterWidth = 1;
			spliter.TabIndex = 27;
			// 
			// panelPrzyciski
			// 
			panelPrzyciski.Controls.Add(btZestawienieZakupow);
			panelPrzyciski.Controls.Add(btZestawienie);
			panelPrzyciski.Controls.Add(btUzyj);
			panelPrzyciski.Controls.Add(btMinMax);
			panelPrzyciski.Controls.Add(btDodaj);
			panelPrzyciski.Controls.Add(btEdycja);
			panelPrzyciski.Controls.Add(btWydruki);
			panelPrzyciski.Controls.Add(btUsun);
			panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
			panelPrzyciski.Location = new System.Drawing.Point(0, 0);
			panelPrzyciski.Name = "panelPrzyciski";
			panelPrzyciski.Size = new System.Drawing.Size(126, 461);
			panelPrzyciski.TabIndex = 23;
			// 
			// btZestawienieZakupow
			// 
			btZestawienieZakupow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			btZestawienieZakupow.Image = ((System.Drawing.Image)(resources.GetObject("btZestawienieZakupow.Image")));
			btZestawienieZakupow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btZestawienieZakupow.Location = new System.Drawing.Point(3, 258);
			btZestawienieZakupow.Name = "btZestawienieZakupow";
			btZestawienieZakupow.Size = new System.Drawing.Size(120, 45);
			btZestawienieZakupow.TabIndex = 24;
			btZestawienieZakupow.Text = "Zestawienie\r\nzakupów";
			btZestawienieZakupow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btZestawienieZakupow.Visible = false;
			btZestawienieZakupow.Click += new System.EventHandler(btZestawienieZakupow_Click);
			btZestawienieZakupow.MouseDown += new System.Windows.Forms.MouseEventHandler(btZestawienieZakupow_MouseDown);
			btZestawienieZakupow.MouseUp += new System.Windows.Forms.MouseEventHandler(btZestawienieZakupow_MouseUp);
			// 
			// btZestawienie
			// 
			btZestawienie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			btZestawienie.Image = ((System.Drawing.Image)(resources.GetObject("btZestawienie.Image")));
			btZestawienie.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btZestawienie.Location = new System.Drawing.Point(3, 207);
			btZestawienie.Name = "btZestawienie";
			btZestawienie.Size = new System.Drawing.Size(120, 45);
			btZestawienie.TabIndex = 23;
			btZestawienie.Text = "Zestawienie";
			btZestawienie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btZestawienie.Visible = false;
			btZestawienie.Click += new System.EventHandler(btZestawienie_Click);
			btZestawienie.MouseDown += new System.Windows.Forms.MouseEventHandler(btZestawienie_MouseDown);
			btZestawienie.MouseUp += new System.Windows.Forms.MouseEventHandler(btZestawienie_MouseUp);
			// 
			// cbTypKlienta
			// 
			cbTypKlienta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbTypKlienta.FormattingEnabled = true;
			cbTypKlienta.Items.AddRange(new object[]{
				"Wszyscy",
				"Odbiorcy",
				"Dostawcy"});
			cbTypKlienta.Location = new System.Drawing.Point(274, 11);
			cbTypKlienta.Name = "cbTypKlienta";
			cbTypKlienta.Size = new System.Drawing.Size(161, 21);
			cbTypKlienta.TabIndex = 35;
			cbTypKlienta.SelectedIndexChanged += new System.EventHandler(cbTypKlienta_SelectedIndexChanged);
			// 
			// Grid
			// 
			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.AllowUserToResizeRows = false;
			Grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{
				colId,
				coliddok,
				colKod,
				colNazwa,
				colCzyNota,
				colUlica,
				colKodPoczt,
				colMiejscowosc,
				colNip,
				colPesel,
				colTel,
				colEmail,
				colKrs,
				colTyp_odbiorca,
				colTyp_dostawca,
				colCzyNotatka});
			Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			Grid.GridColor = System.Drawing.SystemColors.ControlLight;
			Grid.Location = new System.Drawing.Point(8, 38);
			Grid.Name = "Grid";
			Grid.ReadOnly = true;
			Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			Grid.RowHeadersVisible = false;
			Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			Grid.Size = new System.Drawing.Size(596, 411);
			Grid.TabIndex = 0;
			Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
			Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(Grid_CellPainting);
			Grid.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(Grid_CellToolTipTextNeeded);
			Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(Grid_Scroll);
			Grid.Sorted += new System.EventHandler(Grid_Sorted);
			Grid.DoubleClick += new System.EventHandler(Grid_DoubleClick);
			Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(Grid_KeyDown);
			Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(Grid_KeyUp);
			Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(Grid_MouseDown);
			Grid.MouseUp += new System.Windows.Forms.MouseEventHandler(Grid_MouseUp);
			// 
			// colId
			// 
			colId.DataPropertyName = "id";
			colId.HeaderText = "id";
			colId.MinimumWidth = 2;
			colId.Name = "colId";
			colId.ReadOnly = true;
			colId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			colId.Visible = false;
			colId.Width = 2;
			// 
			// coliddok
			// 
			coliddok.DataPropertyName = "iddok";
			coliddok.HeaderText = "idsam";
			coliddok.MinimumWidth = 2;
			coliddok.Name = "coliddok";
			coliddok.ReadOnly = true;
			coliddok.Visible = false;
			coliddok.Width = 2;
			// 
			// colKod
			// 
			colKod.DataPropertyName = "kod";
			colKod.HeaderText = "Kod";
			colKod.Name = "colKod";
			colKod.ReadOnly = true;
			// 
			// colNazwa
			// 
			colNazwa.DataPropertyName = "nazwa";
			colNazwa.HeaderText = "Nazwa";
			colNazwa.Name = "colNazwa";
			colNazwa.ReadOnly = true;
			colNazwa.Width = 250;
			// 
			// colCzyNota
			// 
			colCzyNota.DataPropertyName = "czynota";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
			colCzyNota.DefaultCellStyle = dataGridViewCellStyle2;
			colCzyNota.HeaderText = "";
			colCzyNota.Name = "colCzyNota";
			colCzyNota.ReadOnly = true;
			colCzyNota.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			colCzyNota.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			colCzyNota.Width = 17;
			// 
			// colUlica
			// 
			colUlica.DataPropertyName = "ulica";
			colUlica.HeaderText = "Ulica";
			colUlica.Name = "colUlica";
			colUlica.ReadOnly = true;
			// 
			// colKodPoczt
			// 
			colKodPoczt.DataPropertyName = "kodpoczt";
			colKodPoczt.HeaderText = "Kod poczt.";
			colKodPoczt.Name = "colKodPoczt";
			colKodPoczt.ReadOnly = true;
			colKodPoczt.Width = 70;
			// 
			// colMiejscowosc
			// 
			colMiejscowosc.DataPropertyName = "miejscowosc";
			colMiejscowosc.HeaderText = "Miejscowość";
			colMiejscowosc.Name = "colMiejscowosc";
			colMiejscowosc.ReadOnly = true;
			colMiejscowosc.Width = 80;
			// 
			// colNip
			// 
			colNip.DataPropertyName = "nip";
			colNip.HeaderText = "NIP";
			colNip.Name = "colNip";
			colNip.ReadOnly = true;
			colNip.Width = 80;
			// 
			// colPesel
			// 
			colPesel.DataPropertyName = "pesel";
			colPesel.HeaderText = "PESEL";
			colPesel.Name = "colPesel";
			colPesel.ReadOnly = true;
			colPesel.Width = 70;
			// 
			// colTel
			// 
			colTel.DataPropertyName = "tel";
			colTel.HeaderText = "Telefon";
			colTel.Name = "colTel";
			colTel.ReadOnly = true;
			// 
			// colEmail
			// 
			colEmail.DataPropertyName = "email";
			colEmail.HeaderText = "E-mail";
			colEmail.Name = "colEmail";
			colEmail.ReadOnly = true;
			// 
			// colKrs
			// 
			colKrs.DataPropertyName = "krs";
			colKrs.HeaderText = "krs";
			colKrs.Name = "colKrs";
			colKrs.ReadOnly = true;
			colKrs.Visible = false;
			// 
			// colTyp_odbiorca
			// 
			colTyp_odbiorca.DataPropertyName = "typ_odbiorca";
			colTyp_odbiorca.HeaderText = "typ_odbiorca";
			colTyp_odbiorca.MinimumWidth = 2;
			colTyp_odbiorca.Name = "colTyp_odbiorca";
			colTyp_odbiorca.ReadOnly = true;
			colTyp_odbiorca.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			colTyp_odbiorca.Visible = false;
			colTyp_odbiorca.Width = 2;
			// 
			// colTyp_dostawca
			// 
			colTyp_dostawca.DataPropertyName = "typ_dostawca";
			colTyp_dostawca.HeaderText = "typ_dostawca";
			colTyp_dostawca.MinimumWidth = 2;
			colTyp_dostawca.Name = "colTyp_dostawca";
			colTyp_dostawca.ReadOnly = true;
			colTyp_dostawca.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			colTyp_dostawca.Visible = false;
			colTyp_dostawca.Width = 2;
			// 
			// colCzyNotatka
			// 
			colCzyNotatka.DataPropertyName = "czynotatka";
			colCzyNotatka.HeaderText = "czynotatka";
			colCzyNotatka.Name = "colCzyNotatka";
			colCzyNotatka.ReadOnly = true;
			colCzyNotatka.Visible = false;
			// 
			// timer1
			// 
			timer1.Interval = 10000;
			timer1.Tick += new System.EventHandler(timer1_Tick);
			// 
			// mnuKontekstowe
			// 
			mnuKontekstowe.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
				mnuNotatka,
				mnuPasekSpawdz,
				mnuSprawdzPodatnikaVAT,
				mnuSprawdzPodatnikaVIES});
			mnuKontekstowe.Name = "mnuKontekstowe";
			mnuKontekstowe.Size = new System.Drawing.Size(247, 76);
			// 
			// mnuNotatka
			// 
			mnuNotatka.Name = "mnuNotatka";
			mnuNotatka.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
			mnuNotatka.Size = new System.Drawing.Size(246, 22);
			mnuNotatka.Text = "Notatka";
			mnuNotatka.Click += new System.EventHandler(mnuNotatka_Click);
			// 
			// mnuPasekSpawdz
			// 
			mnuPasekSpawdz.Name = "mnuPasekSpawdz";
			mnuPasekSpawdz.Size = new System.Drawing.Size(243, 6);
			mnuPasekSpawdz.Visible = false;
			// 
			// mnuSprawdzPodatnikaVAT
			// 
			mnuSprawdzPodatnikaVAT.Name = "mnuSprawdzPodatnikaVAT";
			mnuSprawdzPodatnikaVAT.Size = new System.Drawing.Size(246, 22);
			mnuSprawdzPodatnikaVAT.Text = "Sprawdź podatnika VAT";
			mnuSprawdzPodatnikaVAT.Visible = false;
			mnuSprawdzPodatnikaVAT.Click += new System.EventHandler(mnuSprawdzPodatnikaVAT_Click);
			// 
			// mnuSprawdzPodatnikaVIES
			// 
			mnuSprawdzPodatnikaVIES.Name = "mnuSprawdzPodatnikaVIES";
			mnuSprawdzPodatnikaVIES.Size = new System.Drawing.Size(246, 22);
			mnuSprawdzPodatnikaVIES.Text = "Sprawdź podatnika VIES - VAT EU";
			mnuSprawdzPodatnikaVIES.Visible = false;
			mnuSprawdzPodatnikaVIES.Click += new System.EventHandler(mnuSprawdzPodatnikaVIES_Click);
			// 
			// fListKontrahentow
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(734, 461);
			Controls.Add(spliter);
			Icon = Properties.Resources.a2;
			Name = "fListKontrahentow";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Lista Kontrahentów";
			Activated += new System.EventHandler(fListKontrahentow_Activated);
			Closed += (s, e) => fListKontrahentow_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
			Load += new System.EventHandler(fListKontrahentow_Load);
			Paint += new System.Windows.Forms.PaintEventHandler(fListKontrahentow_Paint);
			KeyDown += new System.Windows.Forms.KeyEventHandler(fListKontrahentow_KeyDown);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(fListKontrahentow_KeyPress);
			mnuWydruki.ResumeLayout(false);
			spliter.Panel1.ResumeLayout(false);
			spliter.Panel2.ResumeLayout(false);
			spliter.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(spliter)).EndInit();
			spliter.ResumeLayout(false);
			panelPrzyciski.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(Grid)).EndInit();
			mnuKontekstowe.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Fills the array with new instances so that every slot can be assigned field by field.
		/// </summary>
		protected T[] InitializeArray<T>(int length)
			where T : new()
		{
			T[] tArray = new T[length];
			for (int i = 0; i < length; i++)
			{
				// Each slot gets its own instance, so filling the fields of one entry never
				// changes another.
				tArray[i] = Activator.CreateInstance<T>();
			}
			return tArray;
		}

		/// <summary>
		/// Public reload entry point. Like NoweDane, it keeps the current contractor selected.
		/// </summary>
		public void Odswiez()
		{
			NoweDane();
		}

		/// <summary>
		/// Reloads all active (status = 0) contractors sorted by name, then reapplies the current
		/// filter and restores the previously selected contractor by id. The two queries give the
		/// same columns in Access and MySQL syntax. czynotatka is 'N' when a note exists, and the
		/// street is joined with the house number and an optional "/flat".
		/// </summary>
		internal void NoweDane()
		{
			// The time is taken before the query runs. A change saved while the rows load carries
			// a later aktualizacja, so the next poll reloads again instead of missing it.
			aktualnyCzas = DateTime.Now;
			Cursor.Current = Cursors.WaitCursor;
			int num = 0;
			try
			{
				// Reads the current id before the DataSource is replaced, because rebinding loses
				// the selection. On first load there is no CurrentRow, and the empty catch leaves
				// num at 0.
				if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
				{
					num = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
			}
			catch
			{
			}
			// In both queries nip is built from nip2 followed by nip, so a country prefix stored
			// in nip2 becomes part of the searched text and of the value passed to the VAT checks.
			if (mDanePodstawowe.MySql != 1)
			{
				ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id, indeks as kod, nazwa, IIf([notatka]<>'','N','') as czynotatka,(ulica & ' ' & nrdomu & IIf([nrlokalu]<>'','/' & nrlokalu, '')) as ulica, kodpoczt, miejscowosc, nip2 & nip as nip,pesel, tel, email, krs, typ_odbiorca, typ_dostawca from klienci where status = 0 order by nazwa ", 0);
			}
			else
			{
				ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id, indeks as kod, nazwa,if(notatka<>'','N','') as czynotatka,concat(ulica, ' ' , If(nrdomu<>'', nrdomu, ''), If(nrlokalu<>'',concat('/' , nrlokalu),'')) as ulica,kodpoczt, miejscowosc, concat(nip2, nip) as nip,pesel, tel, email, krs, typ_odbiorca, typ_dostawca from klienci where status = 0 order by nazwa ", 0);
			}
			// An extra Image column bound to colCzyNota. It stays empty, and CellFormatting
			// supplies the icon only for rows that have a note.
			ds_dane.Columns.Add("czynota", typeof(Image));
			// Rebinding replaces the whole row set. The columns reattach by their
			// DataPropertyName, which matches the query aliases.
			Grid.DataSource = ds_dane;
			// The filter is reapplied before the old row is searched for, so the loop scans only
			// visible rows. If the old contractor is filtered out, the grid stays on its first
			// row.
			Szukaj();
			if (num > 0)
			{
				int rowCount = Grid.RowCount;
				int ostatniWiersz = 0;
				ostatniWiersz = rowCount - 1;
				for (int i = 0; i <= ostatniWiersz; i = checked(i + 1))
				{
					if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == num)
					{
						// Row 0 is auto-selected after rebinding, so it is cleared before the
						// found row is selected to avoid a double selection.
						Grid.Rows[0].Selected = false;
						Grid.Rows[i].Selected = true;
						Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
						try
						{
							// Can throw when the grid is not yet laid out or has no visible rows,
							// so the failure is ignored.
							Grid.FirstDisplayedScrollingRowIndex = i;
						}
						catch
						{
						}
						break;
					}
				}
			}
			((DataGridViewImageColumn)Grid.Columns["colCzyNota"]).DefaultCellStyle.NullValue = null;
			DataGridViewExtensions.PusteObrazy(Grid);
			DataGridViewExtensions.EnableDoubleBuffering(Grid);
			// Restores the cursor set to wait by the constructor and by the start of this method.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// In pick mode a double-click returns the row's id and closes. Otherwise it edits, subject
		/// to the same rights as F4.
		/// </summary>
		protected void Grid_DoubleClick(object sender, EventArgs e)
		{
			if (Grid.Rows.Count >= 1)
			{
				// An empty grid or an id of 0 ignores the double-click in both modes.
				if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
				{
					if (!Uzyj)
					{
						if (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1)
						{
							EdytujC();
						}
						else if ((mDanePodstawowe.p_KONTRAHENCI & 4) == 4)
						{
							EdytujC();
						}
					}
					else
					{
						// The picker returns the double-clicked row's id through mId_ and closes,
						// like UzyjC.
						mId_ = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						Close();
					}
				}
			}
		}

		/// <summary>
		/// Swallows Enter in the grid so it does not move to the next row; the form's KeyPress
		/// handles picking.
		/// </summary>
		protected void Grid_KeyDown(object sender, KeyEventArgs e)
		{
			checked
			{
				if (e.KeyCode == Keys.Return)
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// The context menu opens only for PRO equal to 1 and only when rows exist. Clicking or
		/// scrolling pushes back the refresh poll so the grid does not reload while in use.
		/// </summary>
		protected void Grid_MouseDown(object sender, MouseEventArgs e)
		{
			if (mDanePodstawowe.PRO == 1)
			{
				if (Grid.Rows.Count < 1)
				{
					return;
				}
				if (e.Button == MouseButtons.Right)
				{
					Point point = new Point(e.X, e.Y);
					// The menu opens at the mouse point relative to the grid, not at the current
					// row. The current row is not moved to the clicked row here.
					mnuKontekstowe.Show((Control)sender, point);
				}
			}
			// Stopping and starting resets the 10 s interval, so the poll waits 10 s from the last
			// click.
			timer1.Stop();
			timer1.Start();
		}

        /// <summary>
        /// Remembers the id of the current row so Grid_Sorted can find it again after reordering.
        /// Rows with id 0 are ignored.
        /// </summary>
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            // CurrentRow is null when the grid has no rows. An id of 0 keeps the previously
            // remembered id.
            if (Grid.CurrentRow == null)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                this.zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }

        /// <summary>
        /// Same as the mouse-up handler for keyboard navigation, so arrow-key moves also update the
        /// id that Grid_Sorted restores.
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                this.zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }

        /// <summary>
        /// After the user sorts a column, the cursor goes back to the contractor last clicked or
        /// keyed to. Cells[2] is colKod, the first visible column. If that id is no longer in the
        /// view, the position is left as it is.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            // Only rows visible under the current filter are searched.
            foreach (DataGridViewRow row in (IEnumerable)Grid.Rows)
            {
                if (Convert.ToInt32(row.Cells["colId"].Value) == this.zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = row.Cells[2];
                    break;
                }
            }
        }
        

        protected void Grid_Scroll(object sender, ScrollEventArgs e)
		{
			// Scrolling pushes the next poll back by a full interval, as a mouse click does.
			timer1.Stop();
			timer1.Start();
		}

		/// <summary>
		/// Sz marks focus in the search box, so the form-level KeyPress does not add the same
		/// character a second time.
		/// </summary>
		protected void lbSzukaj_Enter(object sender, EventArgs e)
		{
			Sz = true;
		}

		/// <summary>
		/// Down arrow moves focus from the search box into the grid so the arrow keys browse the
		/// results.
		/// </summary>
		protected void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				e.Handled = true;
				Grid.Focus();
			}
		}

		/// <summary>
		/// Enter is skipped so that confirming does not re-filter. Every other key takes the box
		/// text as the new search.
		/// </summary>
		protected void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				// The box text becomes mSzukana too, so later form-level typing continues from
				// what was entered in the box.
				mSzukana = txtSzukaj.Text;
				Szukaj();
			}
		}

		protected void lbSzukaj_Leave(object sender, EventArgs e)
		{
			// Once focus leaves the search box, typed characters feed the form-level search again.
			Sz = false;
		}

		protected void menuSprzedazKontrahenta_Click(object sender, EventArgs e)
		{
			// The three per-contractor windows below share the same guards. The grid must have
			// rows, and an id of 0 shows the warning instead.
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						new fwSprzedazKontrahenta(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value))
						{
							MdiParent = mDanePodstawowe._MDI
						}.Show();
					}
					else
					{
						cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
					}
				}
			}
		}

		protected void menuWykreskolowyobrotow_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						// Opens the per-item turnover chart for the current contractor as an MDI
						// child.
						new fwDObrotyKlientowKolowy(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value))
						{
							MdiParent = mDanePodstawowe._MDI
						}.Show();
					}
					else
					{
						cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
					}
				}
			}
		}

		protected void menuWykresObrotowKontahenta_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						// Opens the turnover chart for the current contractor as an MDI child.
						new fwDObrotyKlientow(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value))
						{
							MdiParent = mDanePodstawowe._MDI
						}.Show();
					}
					else
					{
						cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
					}
				}
			}
		}

		protected void mnuEtykieta_Click(object sender, EventArgs e)
		{
			// Unlike the report items, there is no id-0 check. The label form receives whatever
			// CzyJest leaves in the contractor object.
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					fEtykieta _fEtykieta = new fEtykieta();
					cKontrahent _cKontrahent = new cKontrahent()
					{
						id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)
					};
					_cKontrahent.CzyJest();
					_fEtykieta.Przepisz(_cKontrahent);
					_fEtykieta.MdiParent = mDanePodstawowe._MDI;
					_fEtykieta.Show();
				}
			}
		}

		protected void mnuKoperty_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					// Single envelope for the current row, filled by Przepisz from the loaded
					// contractor object and shown as an MDI child.
					fKoperta _fKoperta = new fKoperta();
					cKontrahent _cKontrahent = new cKontrahent()
					{
						id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)
					};
					_cKontrahent.CzyJest();
					_fKoperta.Przepisz(_cKontrahent);
					_fKoperta.MdiParent = mDanePodstawowe._MDI;
					_fKoperta.Show();
				}
			}
		}

		/// <summary>
		/// Gathers the ids of the selected rows in grid order as "id;id;..." and builds one
		/// envelope entry per id for a print preview. The delivery address (odbiorca) is used when
		/// it is set, otherwise the main address. The scan stops at the row count of ds_dane, not
		/// at the filtered view.
		/// </summary>
		protected void mnuKopertySer_Click(object sender, EventArgs e)
		{
			int num = 0;
			string str = "";
			try
			{
				num = 0;
				// The loop body runs at least once. On an empty table, indexing row 0 throws, the
				// catch leaves str as "", and nothing is printed.
				do
				{
					if (Grid.Rows[num].Selected)
					{
						// Ids join in grid order with ';' between them. For example, selected rows
						// with ids 5 and 12 give "5;12".
						string[] strArrays = new string[] { str, (!str.Equals("") ? ";" : ""), Convert.ToInt32(Grid.Rows[num].Cells["colId"].Value).ToString() };
						str = string.Concat(strArrays);
					}
					// When the filter shows fewer rows than ds_dane holds, indexing past the last
					// grid row throws, and the empty catch keeps the ids gathered so far.
					num = checked(num + 1);
				}
				while (num < ds_dane.Rows.Count);
			}
			catch
			{
			}
			try
			{
				// One contractor object is reused for all ids. Its id is set and CzyJest is called
				// again before each entry's fields are read.
				cKontrahent _cKontrahent = null;
				_cKontrahent = new cKontrahent();
				int idKontrahenta = 0;
				string[] identyfikatory = str.Split(new char[] { ';' });
				// With no rows selected the split gives one empty string, and nothing is printed.
				if (identyfikatory[0] != "")
				{
					// Entries are created inside the loop, so a failure leaves a null slot in the
					// array, which InitializeArray avoids in mnuNadanie.
					DanePaczka[] danePaczkaArray = new DanePaczka[identyfikatory.Length];
					num = 0;
					checked
					{
						do
						{
							idKontrahenta = Convert.ToInt32(identyfikatory[num]);
							_cKontrahent.id = idKontrahenta;
							_cKontrahent.CzyJest();
							try
							{
								danePaczkaArray[num] = new DanePaczka();
								if (!string.IsNullOrEmpty(_cKontrahent.odbiorca))
								{
									danePaczkaArray[num].Adresat = _cKontrahent.odbiorca;
									danePaczkaArray[num].Adresat2 = _cKontrahent.odbiorca2;
									danePaczkaArray[num].Adres = _cKontrahent.ulicaPelnaOdbiorca;
									danePaczkaArray[num].Kod = _cKontrahent.kodPocztowyOdbiorca;
									danePaczkaArray[num].Miasto = _cKontrahent.miejscowoscOdbiorca;
									danePaczkaArray[num].Kraj = _cKontrahent.krajOdbiorca;
								}
								else
								{
									danePaczkaArray[num].Adresat = _cKontrahent.nazwa;
									danePaczkaArray[num].Adresat2 = "";
									danePaczkaArray[num].Adres = _cKontrahent.ulicaPelna;
									danePaczkaArray[num].Kod = _cKontrahent.KodPocztowy;
									danePaczkaArray[num].Miasto = _cKontrahent.miejscowosc;
									danePaczkaArray[num].Kraj = _cKontrahent.kraj;
								}
							}
							catch (Exception exception)
							{
								cFunkcje.OknoWiadomosciBlad(exception.Message);
							}
							num++;
						}
						while (num <= identyfikatory.Length - 1);
						wKoperta _wKoperta = new wKoperta(danePaczkaArray, "koperta")
						{
							MdiParent = mDanePodstawowe._MDI
						};
						// The envelope window prepares a print preview before it is shown.
						_wKoperta.Drukuj(cWydrukTyp.TYP_PODGLAD);
						_wKoperta.Show();
					}
				}
			}
			catch (Exception blad)
			{
				cFunkcje.OknoWiadomosciBlad(blad.Message);
			}
		}

		/// <summary>
		/// With one selected contractor, this opens the editable posting receipt for the current
		/// row. With several, it builds a serial receipt from all the selected rows.
		/// </summary>
		protected void mnuNadanie_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count >= 1)
			{
				int num = 0;
				string str = "";
				try
				{
					num = 0;
					do
					{
						if (Grid.Rows[num].Selected)
						{
							string[] strArrays = new string[] { str, (!str.Equals("") ? ";" : ""), Convert.ToInt32(Grid.Rows[num].Cells["colId"].Value).ToString() };
							str = string.Concat(strArrays);
						}
						num = checked(num + 1);
					}
					while (num < ds_dane.Rows.Count);
				}
				catch
				{
				}
				cKontrahent _cKontrahent = null;
				_cKontrahent = new cKontrahent();
				try
				{
					int idKontrahenta = 0;
					string[] identyfikatory = str.Split(new char[] { ';' });
					if (identyfikatory[0] != "")
					{
						// With one selected id, the form is filled from the current row rather
						// than from the parsed id.
						if (identyfikatory.Length <= 1)
						{
							fPotwierdzenieNadania _fPotwierdzenieNadanium = new fPotwierdzenieNadania();
							_cKontrahent = new cKontrahent()
							{
								id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)
							};
							_cKontrahent.CzyJest();
							// The receiver fields take the delivery address, while the contractor
							// fields and the text boxes take the main address.
							_fPotwierdzenieNadanium.Odbiorca = _cKontrahent.odbiorca;
							_fPotwierdzenieNadanium.Odbiorca2 = _cKontrahent.odbiorca2;
							_fPotwierdzenieNadanium.UlicaOd = _cKontrahent.ulicaPelnaOdbiorca;
							_fPotwierdzenieNadanium.KodPocztowyOd = _cKontrahent.kodPocztowyOdbiorca;
							_fPotwierdzenieNadanium.MiejscowoscOd = _cKontrahent.miejscowoscOdbiorca;
							_fPotwierdzenieNadanium.Kontrahent = _cKontrahent.nazwa;
							_fPotwierdzenieNadanium.Ulica = _cKontrahent.ulicaPelna;
							_fPotwierdzenieNadanium.KodPocztowy = _cKontrahent.KodPocztowy;
							_fPotwierdzenieNadanium.Miejscowosc = _cKontrahent.miejscowosc;
							_fPotwierdzenieNadanium.txtOdbiorca.Text = _cKontrahent.nazwa;
							_fPotwierdzenieNadanium.txtUlO.Text = _cKontrahent.ulicaPelna;
							_fPotwierdzenieNadanium.txtKodPocztowyO.Text = _cKontrahent.KodPocztowy;
							_fPotwierdzenieNadanium.txtMiastoO.Text = _cKontrahent.miejscowosc;
							_fPotwierdzenieNadanium.MdiParent = mDanePodstawowe._MDI;
							_fPotwierdzenieNadanium.Show();
						}
						else
						{
							// Every slot is created up front, so a failed entry stays an empty
							// DanePaczka instead of null.
							DanePaczka[] danePaczkaArray = InitializeArray<DanePaczka>(identyfikatory.Length);
							num = 0;
							do
							{
								idKontrahenta = Convert.ToInt32(identyfikatory[num]);
								_cKontrahent.id = idKontrahenta;
								_cKontrahent.CzyJest();
								try
								{
									if (!string.IsNullOrEmpty(_cKontrahent.odbiorca))
									{
										danePaczkaArray[num].Adresat = _cKontrahent.odbiorca;
										danePaczkaArray[num].Adresat2 = _cKontrahent.odbiorca2;
										danePaczkaArray[num].Adres = _cKontrahent.ulicaPelnaOdbiorca;
										danePaczkaArray[num].Kod = _cKontrahent.kodPocztowyOdbiorca;
										danePaczkaArray[num].Miasto = _cKontrahent.miejscowoscOdbiorca;
										danePaczkaArray[num].Kraj = _cKontrahent.krajOdbiorca;
									}
									else
									{
										danePaczkaArray[num].Adresat = _cKontrahent.nazwa;
										danePaczkaArray[num].Adresat2 = "";
										danePaczkaArray[num].Adres = _cKontrahent.ulicaPelna;
										danePaczkaArray[num].Kod = _cKontrahent.KodPocztowy;
										danePaczkaArray[num].Miasto = _cKontrahent.miejscowosc;
										danePaczkaArray[num].Kraj = _cKontrahent.kraj;
									}
								}
								catch (Exception exception)
								{
									cFunkcje.OknoWiadomosciBlad(exception.Message);
								}
								checked
								{
									num++;
								}
							}
							while (num <= identyfikatory.Length - 1);
							fPotwierdzenieNadania potwierdzenieSeryjne = new fPotwierdzenieNadania();
							// All entries, including any left empty after an error, go to the
							// serial receipt in one call.
							potwierdzenieSeryjne.PodladSeryjne(danePaczkaArray);
						}
					}
				}
				catch (Exception blad)
				{
					cFunkcje.OknoWiadomosciBlad(blad.Message);
				}
			}
		}

		/// <summary>
		/// These summaries take the current raw search text, not a single contractor.
		/// </summary>
		protected void mnuNieRozliczonaSprzedaz_Click(object sender, EventArgs e)
		{
			(new fwNieRozliczonaSprzedazKontrahentow(mSzukana2)
			{
				MdiParent = mDanePodstawowe._MDI
			}).Show();
		}

		protected void mnuNieRozliczonaSprzedazDlaKontrahenta_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						int num = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						// Mode 0 of the shared unsettled window shows sales, and mode 1 in the
						// supplier handler below shows purchases.
						fwNieRozliczonaSprzedazZakupDlaKontrahenta _fwNieRozliczonaSprzedazZakupDlaKontrahentum = new fwNieRozliczonaSprzedazZakupDlaKontrahenta(num, 0)
						{
							MdiParent = mDanePodstawowe._MDI
						};
						_fwNieRozliczonaSprzedazZakupDlaKontrahentum.Show();
					}
					else
					{
						cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
					}
				}
			}
		}

		protected void mnuNieRozliczoneZakupy_Click(object sender, EventArgs e)
		{
			(new fwNieRozliczoneZakupy(mSzukana2)
			{
				MdiParent = mDanePodstawowe._MDI
			}).Show();
		}

		protected void mnuNieRozliczoneZakupyOdDostawcy_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						fwNieRozliczonaSprzedazZakupDlaKontrahenta _fwNieRozliczonaSprzedazZakupDlaKontrahentum = new fwNieRozliczonaSprzedazZakupDlaKontrahenta(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), 1)
						{
							MdiParent = mDanePodstawowe._MDI
						};
						_fwNieRozliczonaSprzedazZakupDlaKontrahentum.Show();
					}
					else
					{
						cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
					}
				}
			}
		}

		protected void mnuNotatka_Click(object sender, EventArgs e)
		{
			// Same action as Ctrl+N, which KeyDown handles directly.
			OtworzNotatke();
		}

		/// <summary>
		/// Loads the contractor's note fresh from the database and saves it only if the dialog
		/// reports a save. The grid's note icon updates on the next reload.
		/// </summary>
		protected void OtworzNotatke()
		{
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						cKontrahent _cKontrahent = new cKontrahent();
						_cKontrahent.id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						_cKontrahent.CzyJest();
						fNotatka _fNotatka = new fNotatka()
						{
							Notatka = _cKontrahent.notatka,
							Tytul = _cKontrahent.nazwa
						};
						// The dialog is modal and has no owner. The current row cannot change
						// while it is open, so the id read again below is the same one.
						_fNotatka.ShowDialog();
						if (_fNotatka.Zapisane)
						{
							_cKontrahent.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), _fNotatka.Notatka);
						}
					}
				}
			}
		}

		/// <summary>
		/// Strips non-digits and requires exactly 10 digits before the check. For example, "PL
		/// 123-456-78-90" gives 1234567890, which passes. The original text, prefix included, is
		/// what gets passed on.
		/// </summary>
		protected void mnuSprawdzPodatnikaVAT_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						// A NULL nip becomes "" through ToString, and the check is skipped without
						// a message.
						string str = Grid.Rows[Grid.CurrentRow.Index].Cells["colNip"].Value.ToString();
						if (!str.Equals(""))
						{
							// The prefix from nip2 is stripped along with dashes and spaces.
							// Digits inside a prefix would still count towards the ten.
							if (new Regex("[^0-9]").Replace(str, "").Length != 10)
							{
								cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny format NIP.");
							}
							else
							{
								new cSprawdzaniePodatnika().Sprawdz(str);
							}
						}
					}
				}
			}
		}

		protected void mnuSprawdzPodatnikaVIES_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						string str = Grid.Rows[Grid.CurrentRow.Index].Cells["colNip"].Value.ToString();
						if (!str.Equals(""))
						{
							// No local format check here; the whole NIP string, country prefix
							// included, is passed on as it is.
							cSprawdzenieVatEU.Get(str);
						}
					}
				}
			}
		}

		protected void mnuSprzedaz_Click(object sender, EventArgs e)
		{
			(new fwSprzedazKontahentom(mSzukana2)
			{
				MdiParent = mDanePodstawowe._MDI
			}).Show();
		}

		protected void mnuSprzedazTowarow_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						int num = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						// Mode 0 of the shared goods window lists goods sold to the current
						// contractor, and mode 1 in mnuZakupTowarow lists goods bought from them.
						fwSprzedazTowarowKontrahenta _fwSprzedazTowarowKontrahentum = new fwSprzedazTowarowKontrahenta(num, 0)
						{
							MdiParent = mDanePodstawowe._MDI
						};
						_fwSprzedazTowarowKontrahentum.Show();
					}
					else
					{
						cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
					}
				}
			}
		}

		protected void mnuZakupTowarow_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count >= 1)
			{
				checked
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						int num = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						fwSprzedazTowarowKontrahenta _fwSprzedazTowarowKontrahentum = new fwSprzedazTowarowKontrahenta(num, 1)
						{
							MdiParent = mDanePodstawowe._MDI
						};
						_fwSprzedazTowarowKontrahentum.Show();
					}
					else
					{
						cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano kontrahenta");
					}
				}
			}
		}

		/// <summary>
		/// min 1 collapses the button bar to 54 px scaled, with icons only. Any other value expands
		/// it to 126 px scaled and restores the captions.
		/// </summary>
		protected void MinMax(int min = 0)
		{
			if (min != 1)
			{
				btDodaj.Text = "Dodaj (F2)";
				btEdycja.Text = "Edytuj (F4)";
				btUsun.Text = "Usuń (F8)";
				btZestawienie.Text = "Zestawienie";
				btZestawienieZakupow.Text = "Zestawnie\nzakupów";
				btWydruki.Text = "Wydruki (F12)";
				btUzyj.Text = "Użyj (F3)";
                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
				// The scale factor is always applied here. At 125% the expanded bar is
				// (int)(126*1.25) = 157 px.
				spliter.SplitterDistance = (int)(126f * scaleFactor);
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
			}
			else
			{
				btDodaj.Text = "";
				btEdycja.Text = "";
				btUsun.Text = "";
				btZestawienie.Text = "";
				btZestawienieZakupow.Text = "";
				btWydruki.Text = "";
				btUzyj.Text = "";
                float wspolczynnikSkali = mDanePodstawowe.CalculateScaleFactor(this);
				// At 125% the collapsed bar is (int)(54*1.25) = 67 px, which is the threshold the
				// min/max handlers test.
				spliter.SplitterDistance = (int)(54f * wspolczynnikSkali);
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
			}
		}

		/// <summary>
		/// Hides the technical columns and restores the saved widths. Entries with an unknown
		/// column or a bad number are skipped one by one.
		/// </summary>
		protected void StylTabeli()
		{
			if (mDanePodstawowe.KolowanieTabeli)
			{
				// Alternating rows are tinted only when row striping is switched on in the shared
				// settings.
				Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
			}
			// Indexes 0 and 1 are colId and coliddok, by their order in the column list.
			Grid.Columns[0].Visible = false;
			Grid.Columns[1].Visible = false;
			Grid.Columns["colKrs"].Visible = false;
			string str = mDanePodstawowe.mParametry.CzyJest(string.Concat(fListKontrahentow.nazwaFormy, "_columns"), mDanePodstawowe.idUzytkownik);
			if (str != "")
			{
				char[] chrArray = new char[] { ';' };
				string[] strArrays = str.Split(chrArray);
				checked
				{
					for (int i = 0; i < strArrays.Length; i++)
					{
						char[] separatorSzerokosci = new char[] { ':' };
						string[] kolumnaSzerokosc = strArrays[i].Split(separatorSzerokosci);
						try
						{
							// For example, "colNazwa:300" sets the name column to 300 px.
							// "colNazwa:abc" fails conversion and an entry without ':' has no
							// second part; both are skipped by the empty catch.
							Grid.Columns[kolumnaSzerokosc[0]].Width = Convert.ToInt32(kolumnaSzerokosc[1]);
						}
						catch
						{
						}
					}
				}
			}
		}

		protected void SzukajP()
		{
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            // The search dialog receives the DPI scale factor and writes its text into mSzukana by
            // reference before the filter is rerun.
            OknoWpisywania.InputBox("Szukaj kontrahenta po nazwie lub nipie", "Szukaj", ref mSzukana, scaleFactor);

            Szukaj();
		}

		/// <summary>
		/// Escapes text for a DataColumn.Expression LIKE pattern. The wildcards and brackets are
		/// wrapped in [ ] and a single quote is doubled. For example "50%'A" becomes "50[%]''A". A
		/// null value gives an empty string.
		/// </summary>
		protected static string EscapeLike(string value)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char ch in value ?? "")
			{
				if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
				{
					sb.Append('[').Append(ch).Append(']');
				}
				else if (ch == '\'')
				{
					sb.Append("''");
				}
				else
				{
					sb.Append(ch);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// For example, typing Kow gives "(kod like '%Kow%' or nazwa like '%Kow%' … or nip like
		/// 'Kow%' …)", and with the combo on index 1 " and typ_odbiorca=1 " is appended.
		/// </summary>
		protected void Szukaj()
		{
			if (ds_dane != null)
			{
				checked
				{
					try
					{
						mSzukana2 = txtSzukaj.Text;
						// mSzukana2 keeps the raw text for the report windows, while the filter
						// uses the escaped copy.
						string szukana = EscapeLike(txtSzukaj.Text);
						// Builds the DataView filter from the escaped search text, so brackets,
						// '*', '%' and quotes match literally. NIP matches only as a prefix
						// ('abc%'), while the other fields match anywhere. Combo index 1 narrows
						// to recipients and index 2 to suppliers. Index 0 adds no type condition.
						ds_dane.DefaultView.RowFilter = string.Concat(new string[] { " (kod like '%", szukana, "%' or nazwa like '%", szukana, "%'  or krs like '%", szukana, "%' or nip like '", szukana, "%' or pesel like '%", szukana, "%' or miejscowosc like '%", szukana, "%' ) ", (cbTypKlienta.SelectedIndex == 1 ? " and typ_odbiorca=1 " : ""), (cbTypKlienta.SelectedIndex == 2 ? " and typ_dostawca=1 " : "") });
					}
					catch (DataException dataException)
					{
						// A bad filter expression is reported in a message box, and the view keeps
						// its previous filter.
						cFunkcje.OknoWiadomosciBlad(dataException.Message);
					}
				}
				// This is where polling begins after the first load, because NoweDane always runs
				// Szukaj.
				timer1.Start();
			}
		}

		/// <summary>
		/// Polls every 10 s for changes to klienci made elsewhere. A single-user database that is
		/// neither MySQL nor LAN only re-arms the timer. Polling is also skipped while archiving
		/// runs. The timer is restarted on every path, so polling never stops while the form is
		/// open.
		/// </summary>
		protected void timer1_Tick(object sender, EventArgs e)
		{
			// The timer is stopped during the query and restarted afterwards, so the next 10 s
			// count from the end of this tick.
			timer1.Stop();
			if ((mDanePodstawowe.MySql == 1 ? false : mDanePodstawowe.LAN != 1))
			{
				timer1.Start();
			}
			else if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
			{
				DataTable dataTable;
				DateTime dateTime;
				if (mDanePodstawowe.MySql == 1)
				{
					dataTable = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from  klienci limit 1 ", 0);
				}
				else
				{
					dataTable = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from klienci", 0);
				}
				try
				{
					if (dataTable.Rows.Count > 0)
					{
						// Any conversion failure, such as a NULL max on an empty table, lands in
						// the empty catch and leaves the grid as it is.
						dateTime = Convert.ToDateTime(dataTable.Rows[0].ItemArray[0].ToString());
						// For example, if the list was loaded at time T and another user saved a
						// contractor 5 s later, the newer stamp triggers NoweDane, which moves
						// aktualnyCzas forward.
						if (aktualnyCzas < dateTime)
						{
							NoweDane();
						}
					}
				}
				catch
				{
				}
				timer1.Start();
			}
			else
			{
				timer1.Start();
			}
		}

		/// <summary>
		/// Guards against a restored size that is too small, 200×50 px scaled or less, by falling
		/// back to 750×500 scaled.
		/// </summary>
		protected void UstawMinimalnyRozmiarOkna()
		{
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
			// At 150% a width of 300 px or less becomes 1125, and a height of 75 px or less
			// becomes 750.
			if (this.Width <= (int)(200f * scaleFactor))
			{
				Width = (int)(750f * scaleFactor);
			}
			if (this.Height <= (int)(50f * scaleFactor))
			{
				Height = (int)(500f * scaleFactor);
			}
		}

		/// <summary>
		/// Deletes only after the user confirms, and reloads only when the delete succeeds.
		/// </summary>
		protected void UsunC()
		{
			checked
			{
				if (Grid.Rows.Count >= 1)
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						// A null name in the grid gives an empty name in the question instead of
						// an error.
						if (cFunkcje.OknoWiadomosciPytanie(string.Concat("Czy jesteś pewien, że chcesz usunąć dane kontrahenta ", Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString(), "?")) == DialogResult.Yes)
						{
							// The list reloads only when Usun reports success. NoweDane then
							// cannot find the deleted id and leaves the grid on its first row.
							if (cKontrahent.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
							{
								NoweDane();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// In pick mode, stores the chosen id in mId_ for the caller and closes. An id of 0 is
		/// never returned this way.
		/// </summary>
		protected void UzyjC()
		{
			checked
			{
				if (Grid.Rows.Count >= 1)
				{
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					{
						// mId_ is set before Close, so the caller can read the id as soon as the
						// form closes.
						mId_ = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
						Close();
					}
				}
			}
		}

		/// <summary>
		/// Pick-mode switch read by Load, F3, Enter and double-click. When true, those paths return
		/// an id through mId_ instead of editing.
		/// </summary>
		public bool Uzyj
		{
			get
			{
				return mUzyj;
			}
			set
			{
				mUzyj = value;
			}
		}

		/// <summary>
		/// 0 shows all, 1 recipients, 2 suppliers. Setting it re-filters through
		/// SelectedIndexChanged.
		/// </summary>
		public int TypKlienta
		{
			set
			{
				// Setting the index raises SelectedIndexChanged, which refilters. ComboBox rejects
				// values below -1 or past the last item, and -1 clears the selection, which adds
				// no type condition.
				cbTypKlienta.SelectedIndex = value;
			}
		}

		/// <summary>
		/// Id handed back to the caller. It stays 0 until a contractor is picked or added, and
		/// DodajC sets it in normal mode too.
		/// </summary>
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
	}
}
