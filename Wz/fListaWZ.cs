/*
 * Lists the warehouse documents of one chosen period in a grid and drives everything done from
 * that list: type-to-search filtering, add, edit and delete, printing, PDF, e-mail, envelopes and
 * labels, notes, and creating invoices, CMR or further documents from selected rows. The
 * constructor fills the period combo first, then NoweDane queries the database, adds empty image
 * columns, binds the table and lets Szukaj apply the text filter, and finally reselects the row
 * that was current before. Shared state ties the handlers together: ds_dane is the bound table,
 * mSzukana the typed search text, aktualnyCzas the time of the last load, and
 * zaznaczonyIdPrzedSortowaniem the row to keep after a sort. Two 10-second timers run beside this:
 * czas clears an idle search, and timer1 polls for newer data and reloads. Load restores the
 * stored window position, panel width and feature switches, and closing the form saves position,
 * column widths and panel state per user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Wz;
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Sprzedaz;
using System.Data.OleDb;
using ZaldeVel.Class.Okresy;

namespace ZaldeVel.Wz
{
	partial class fListaWZ : System.Windows.Forms.Form
	{
		#region Konstruktor formy

		internal fListaWZ()
		{
			//Wymagane wywołanie projektanta
			InitializeComponent();

			//' dodaj wszelkie inicjowania po wywołaniu InitializeComponent
			Cursor.Current = Cursors.WaitCursor;
			// The combo must be filled before NoweDane, which reads cbOkresy.SelectedValue to
			// build the period clause; the selection change this causes does not reload, because
			// czyMoznaSzukaj is still false.
			WczytanieOkresowDoComboBox();
			NoweDane();
			StylTabeli();
			// From here on, a change of period in the combo saves the choice and reloads the list.
			czyMoznaSzukaj = true;
			// KeyPreview lets the form's KeyDown and KeyPress see keys before the focused control,
			// so the F-keys and type-to-search work from any control; a handler that sets Handled
			// stops the grid's own subscription to the same methods from running the action a
			// second time.
			this.KeyPreview = true;
			Cursor.Current = Cursors.WaitCursor;
			
		}
		#endregion

		#region Dostęp do pól
		/// <summary>
		/// True while lbSzukaj has focus; KeyPress then ignores keys, since the box edits its own
		/// text and lbSzukaj_KeyUp copies it back.
		/// </summary>
		private bool Sz;
		/// <summary>
		/// The table loaded by the last NoweDane and bound to the grid; Szukaj filters its
		/// DefaultView, and the serial-print loops use its row count.
		/// </summary>
		private DataTable ds_dane;
		/// <summary>
		/// Time the last load started; timer1_Tick reloads only when the database reports a
		/// modification later than this.
		/// </summary>
		private DateTime aktualnyCzas;
		/// <summary>
		/// Keeps cbOkresy_SelectedIndexChanged from saving and reloading while the constructor is
		/// still filling the combo.
		/// </summary>
		private bool czyMoznaSzukaj;
		/// <summary>
		/// Prefix of every per-user setting key this form uses, such as "LWZ_columns", "minmaxLWZ"
		/// and "okresyLWZ", and the key ObslugaFormy stores the window position under.
		/// </summary>
		private static string nazwaFormy = "LWZ";
		#endregion

		#region Odczyt danych

		/// <summary>
		/// Rebuilds the list from the database; with idD above 0 that document becomes the current
		/// row afterwards, otherwise the id of the row current before the reload is kept.
		/// </summary>
		public void NoweDane (int idD=0)
		{
			// Stamped before the query runs, so a modification made while this load is in progress
			// is still later than the stamp and the next poll reloads again.
			aktualnyCzas = DateTime.Now;
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			string z;
			OleDbDataAdapter adp1 = new OleDbDataAdapter();
			
			string okresy = "";

			// The helper builds a clause on the wyst column for the period key in the combo; the
			// text is placed straight after the typ filter, so it must be empty or begin with its
			// own connective for the statement to parse.
			cOkresy okres = new cOkresy("wyst");
			okresy = okres.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));

			// Two dialects of the same query: MySQL uses if and concat, the other branch uses the
			// IIf and & forms of Access SQL. czynotatka is 'N' when the document has a note, and
			// datadok joins one 'D' for a link where this document is dok_id with typ 0 and one
			// for a link where it is dokz_id with typz 0, so it is '', 'D' or 'DD'. Rows come
			// newest issue date first, then by id descending.
			if (mDanePodstawowe.MySql == 1) {
				z = "select  dok.id,  nazwa, if(notatka<>'','N','') as czynotatka, wyst as data, indeks, nazwak as kontrahent,  concat(nip2,nip) as nip,  netto, brutto, pesel,  typ, datadruk,  dataemail, " +
					" CONCAT (if(EXISTS ( SELECT 1 " +
					"  FROM powiazanie " +
					" WHERE dok_id = dok.id and typ=0),'D',''),if(EXISTS ( SELECT 1 " +
					"  FROM powiazanie " +
					" WHERE dokz_id = dok.id and typz=0),'D',''))  as datadok  " +
				   " from dok " +
				   "   where typ in ("+ cTypDokZapytanieSelect.Magazynowe + ") " + okresy +
				   "   order by dok.wyst desc, dok.id desc, nr desc  ";
			}
			else {
				z = "select  id, nazwa, IIf([notatka]<>'','N','') as czynotatka, wyst as data, indeks, nazwak as kontrahent,  (nip2 & dok.nip) as nip, netto, brutto, pesel, typ, datadruk,  dataemail , " +
					" (IIf(EXISTS(SELECT 1 " +
					"  FROM powiazanie " +
					" WHERE dok_id = dok.id AND typ=0),'D','') & IIf(EXISTS(SELECT 1 " +
					"  FROM powiazanie " +
					" WHERE dokz_id = dok.id AND typz=0),'D','')) as datadok  " +
				   " from dok " +
				   "   where typ in ("+ cTypDokZapytanieSelect.Magazynowe + ") " + okresy +
				   "   order by dok.wyst desc, dok.id desc, nr desc  ";

			}

			ds_dane = mDanePodstawowe.mDB.rs_datatabel(z,0);
			// These image columns are not in the query; they start as DBNull in every row and
			// Grid_CellFormatting supplies the icons when cells are drawn. Their names match the
			// DataPropertyName of the image columns set up in the designer.
			ds_dane.Columns.Add("czydok", typeof(System.Drawing.Image));
			ds_dane.Columns.Add("czydruk", typeof(System.Drawing.Image));
			ds_dane.Columns.Add("czyemail", typeof(System.Drawing.Image));
			ds_dane.Columns.Add("czynota", typeof(System.Drawing.Image));

			int curid = 0;
			if (idD > 0) {
				curid = idD;
			}
			else {
				// The try covers the first load from the constructor, when the grid has no current
				// row yet and CurrentRow is null.
				try {
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0) {
						curid = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
					}
				}
				catch { }

			}

            // Rebinding resets the current row to the top, which is why the id was captured above.
            Grid.DataSource = ds_dane;

            // Reapplies the search text to the new view before the row search, so the loop below
            // sees only rows that pass the filter.
            Szukaj();

            if (curid > 0)
            {
                // Looks for the remembered id among the visible rows; if the filter hides it, or a
                // delete removed it, the selection stays on the first row.
                for (int n = Grid.RowCount, i = 0; i < n; i++)
                {
                    if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == curid)
                    {
                        // Row 0 is selected by default after binding; clearing it leaves only the
                        // found row highlighted.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[i].Selected = true;
                        Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                        try
                        {
                            // Scrolls the found row to the top; any exception from scrolling is
                            // ignored so the selection itself still stands.
                            Grid.FirstDisplayedScrollingRowIndex = i;
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
            }

            ((DataGridViewImageColumn)Grid.Columns["colCzyDruk"]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)Grid.Columns["colCzyEmail"]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)Grid.Columns["colCzyDok"]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)Grid.Columns["colCzyNota"]).DefaultCellStyle.NullValue = null;
            Grid.PusteObrazy();
            Grid.EnableDoubleBuffering();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		#endregion

		#region Klikniecia na przyciski

		/// <summary>
		/// Shows the print menu just below the left edge of the clicked button; the form's own
		/// Click is wired here as well, in which case the menu opens relative to the form.
		/// </summary>
		private void btDrukuj_Click(object sender, System.EventArgs e)
		{
			var location = new System.Drawing.Point(-20, 42);

			this.menuWydruki.Show(((Control)sender), location);
		}

		private void btDodaj_Click(object sender, System.EventArgs e)
		{
			DodajWz();
		}

		/// <summary>
		/// Opens an empty document editor for the type whose short name is "WZ"; cTypDok resolves
		/// that name to its id. Unlike editing, the new editor is not given an MDI parent here.
		/// </summary>
		private void DodajWz()
		{
			cTypDok t = new cTypDok("WZ");
			int ty = t.id;
			fDokument o = new fDokument {
				Wywolanie = 3,
				Typ = ty
			};
			o.Show();
			o.Focus();
			o.Odpal();
		}

		private void btUsun_Click(object sender, System.EventArgs e)
		{
			UsunC();
		}

		/// <summary>
		/// Deletes the current document after a yes/no confirmation. Rows with id 0 are skipped;
		/// the list reloads only when Usun reports success, and since the deleted id is then no
		/// longer found, the selection falls back to the first row.
		/// </summary>
		private void UsunC()
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + "'?") == DialogResult.Yes) {
				cDok d = new cDok();
				d.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
				if (d.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value))) {
					NoweDane();
				}
			}
		}

		/// <summary>
		/// Public reload entry; passing the id of a saved document makes that document the current
		/// row afterwards.
		/// </summary>
		public void Odswiez(int idD=0)
		{
			NoweDane(idD);
		}

		private void btEdycja_Click(object sender, System.EventArgs e)
		{
			EdytujC();
		}

		/// <summary>
		/// Opens the record of the current row in fZaliczka as a modal dialog and reloads the list
		/// once the dialog closes.
		/// </summary>
		private void EdytujZAL()
		{
			fZaliczka os = new fZaliczka(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), 1);
			os.ShowDialog();
			Odswiez();
		}

		/// <summary>
		/// Opens the current document in the editor as an MDI child. Wywolanie_wz hands the editor
		/// a reference to this list. The editor is shown before Odpal is called, which is the same
		/// order DodajWz uses.
		/// </summary>
		private void EdytujC()
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			cTypDok r = new cTypDok(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colTyp"].Value));
			cDok d = new cDok();
			d.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			fDokument os = new fDokument {
				Wywolanie = 3,
				Wywolanie_wz = this,
				MdiParent = mDanePodstawowe._MDI,
				ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value),
			};

			os.Show();
			os.Odpal();
			os.Focus();
		}

		/// <summary>
		/// The preview window is shown only when Podglad returns true.
		/// </summary>
		private void mnuPodglad_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			wDokumentWZ o = new wDokumentWZ(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
			o.MdiParent = mDanePodstawowe._MDI;
			if (o.Podglad()) {
				o.Show();
			}
		}

		/// <summary>
		/// Opens fwSprzedaz with argument 0 as an MDI child of the main window.
		/// </summary>
		private void mnuSprzedazZaOkres_Click(object sender, System.EventArgs e)
		{
			fwSprzedaz f = new fwSprzedaz(0);
			f.MdiParent = mDanePodstawowe._MDI;
			f.Show();
		}

		/// <summary>
		/// Sends the current document straight to the printer, using the report kind "wz".
		/// </summary>
		private void mnuDrukujDokument_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			wDokumentWZ o = new wDokumentWZ(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
			o.MdiParent = mDanePodstawowe._MDI;
			o.Drukuj();
		}

		/// <summary>
		/// Filters the bound view on a substring of NIP, PESEL, number or customer name. Quotes are
		/// doubled for the filter's string literal, so typing O'Neil becomes 'O''Neil'. If the text
		/// still yields an invalid expression, for example through an unmatched bracket, the
		/// exception is swallowed and the previous filter stays.
		/// </summary>
		private void Szukaj()
		{
			try
			{
				string szukana = lbSzukaj.Text.Replace("'", "''");
				ds_dane.DefaultView.RowFilter = $" (nip like '%{szukana}%'" + $" or pesel like '%{szukana}%'" + $" or nazwa like '%{szukana}%'" + $" or kontrahent like '%{szukana}%')";
			}
			catch
			{
			}
            // Start leaves an already running polling timer as it is; only MouseDown and Scroll
            // stop it first to push the next poll back.
            timer1.Start();
		}

		private void Grid_DoubleClick(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			// In LAN mode a non-administrator may open the editor only with bit 4 of p_WZ set;
			// administrators and single-user installs always may.
			if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1) {
				if ((mDanePodstawowe.p_WZ & 4) == 4) {
					EdytujC();
				}
			}
			else {
				EdytujC();
			}
		}

		/// <summary>
		/// Prints only the copy variant of the current document.
		/// </summary>
		private void menuKopia_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			wDokumentWZ o = new wDokumentWZ(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
			o.MdiParent = mDanePodstawowe._MDI;
			o.DrukujKopie();
		}

		private void fListaWZ_Load(object sender, System.EventArgs e)
		{
            // The stored window position is applied first, and the minimum-size check runs after
            // it so that a too-small stored size is enlarged.
            ObslugaFormy f = new ObslugaFormy(this, nazwaFormy);
			f.OdczytaniePozycji();

            //Skalowanie okna w oparciu o mechanizm skalowania
            UstawMinimalnyRozmiarOkna();

            //odtworzenie wielkości panelu z przyciskami
            this.MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
            // Resets the poll baseline to the moment the form loads.
            aktualnyCzas = DateTime.Now;
            menuKopia.Visible = true;
			// PDF export and e-mail are enabled only when PRO equals 1.
			if (mDanePodstawowe.PRO == 1) {
				mnuWyslij.Enabled = true;
				mnuDoPdf.Enabled = true;
			}
			else {
				mnuDoPdf.Enabled = false;
				mnuWyslij.Enabled = false;
			}
			// Without PROPLUS the serial, envelope, dispatch and label items are disabled; their
			// captions get " (w Pro+)" unless MF is 2. Both WZ creation items stay enabled in
			// either branch, and only their captions change.
			if (mDanePodstawowe.PROPLUS > 0) {
				mnuDrukowanieSeryjne.Enabled = true;
				mnuKopertySer.Enabled = true;
				mnuNadanie.Enabled = true;
				mnuEtykieta.Enabled = true;
				mnuWz.Enabled = true;
				mnuWZNaPodstawie.Enabled = true;

            }
			else {
				mnuDrukowanieSeryjne.Enabled = false;
				mnuDrukowanieSeryjne.Text = mnuDrukowanieSeryjne.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
				mnuKopertySer.Enabled = false;
				mnuKopertySer.Text = mnuKopertySer.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
				mnuNadanie.Enabled = false;
				mnuNadanie.Text = mnuNadanie.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
				mnuEtykieta.Enabled = false;
				mnuEtykieta.Text = mnuEtykieta.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
				mnuWz.Enabled = true;
				mnuWz.Text = mnuWz.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
				mnuWZNaPodstawie.Enabled = true;
				mnuWZNaPodstawie.Text = mnuWZNaPodstawie.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
            }
            // The CMR items and their separator appear only when the CMR module is present.
            if (mDanePodstawowe.modulCMR > 0)
            {
                mnuPasekCMR.Visible = true;
                mnuCMR.Visible = true;
                mnuPotwierdzenieWywozuNaPodstawie.Visible = true;
            }
            else
            {
                mnuPasekCMR.Visible = false;
                mnuCMR.Visible = false;
                mnuPotwierdzenieWywozuNaPodstawie.Visible = false;
            }

            // In LAN mode a non-administrator starts with all document actions disabled, and each
            // permission bit turns some back on: p_WZ bit 2 for adding, 4 for editing, 8 for
            // deleting, p_SPRZEDAZ bit 2 for invoices from the list, p_CMR bit 2 for CMR. For
            // example, p_WZ = 6 enables add and edit but not delete.
            if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1) {
				btEdycja.Enabled = false;
				btUsun.Enabled = false;
				btDodaj.Enabled = false;
				mnuWZNaPodstawie.Enabled = false;
				mnuWz.Enabled = false;
				menuFakturaVatNaPodstawie.Enabled = false;
				mnuWdtNaPodstawie.Enabled = false;
				menuProformaNaPodstawie.Enabled = false;
				mnuFakturaWalutowaNaPodstawie.Enabled = false;

                mnuCMR.Enabled = false;
				if ((mDanePodstawowe.p_WZ & 2) == 2) {
					btDodaj.Enabled = true;
					mnuWZNaPodstawie.Enabled = true;
					mnuWz.Enabled = true;
                }
                if ((mDanePodstawowe.p_SPRZEDAZ & 2) == 2) {
					menuFakturaVatNaPodstawie.Enabled = true;
					mnuWdtNaPodstawie.Enabled = true;
					menuProformaNaPodstawie.Enabled = true;
					mnuFakturaWalutowaNaPodstawie.Enabled = true;
				}
                if ((mDanePodstawowe.p_CMR & 2) == 2)
                {
                    mnuCMR.Enabled = true;
                }
                if ((mDanePodstawowe.p_WZ & 4) == 4) {
					btEdycja.Enabled = true;
				}
				if ((mDanePodstawowe.p_WZ & 8) == 8) {
					btUsun.Enabled = true;
				}
			}
			// The note icon column is shown only when notes on the WZ list are turned on.
			if (mDanePodstawowe.NotatkiNaLiscieWZ) {
				Grid.Columns["colCzyNota"].Visible = true;
			}
			else {
				Grid.Columns["colCzyNota"].Visible = false;
			}
		}


        /// <summary>
        /// Enlarges a window that is too small for the screen scaling. For example, with a factor
        /// of 1.5 a width of 300 or less becomes 900, and a height of 75 or less becomes 750.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scalingFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (this.Width <= 200 * scalingFactor)
                this.Width = (int)(600 * scalingFactor);
            if(this.Height <= 50 * scalingFactor)
                this.Height = (int)(500 * scalingFactor);
        }

		/// <summary>
		/// Prints the current document as original and copy.
		/// </summary>
		private void mnuDrukujOK_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			wDokumentWZ o = new wDokumentWZ(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
			o.MdiParent = mDanePodstawowe._MDI;
			o.DrukujOryginalKopie();
		}

		/// <summary>
		/// Applies the alternating row colour if enabled, hides the helper columns and restores
		/// column widths saved by fListaWZ_FormClosed. The setting has the form
		/// "colNazwa:120;colData:70"; an entry whose column name is unknown or whose width is not a
		/// number is skipped by the catch, and the other entries are still applied.
		/// </summary>
		private void StylTabeli()
		{
            if (mDanePodstawowe.KolowanieTabeli) Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            

            Grid.Columns["colId"].Visible = false;

			Grid.Columns["colPesel"].Visible = false;
			Grid.Columns["colTyp"].Visible = false;
			string szer = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
			if (!string.IsNullOrEmpty(szer)) {
				var swerSplit = szer.Split(';');
				foreach (string k in swerSplit) {
					var j = k.Split(':');
					try {
						Grid.Columns[j[0]].Width = Convert.ToInt32(j[1]);
					}
					catch
					{ }
				}
			}
		}

		/// <summary>
		/// Saves the current document as PDF.
		/// </summary>
		private void mnuDoPdf_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			wDokumentWZ o = new wDokumentWZ(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
			o.MdiParent = mDanePodstawowe._MDI;
			o.Pdf();
		}

		private void czas_Tick(object sender, System.EventArgs e)
		{
			// When searches are not remembered, an idle period clears the typed text and the filter.
			if (!mDanePodstawowe.PamietajWyszukiwanie) {
				mSzukana = "";
				lbSzukaj.Text = "";
				Szukaj();
			}
			// czas only runs once: the first tick turns it off, and the next keypress in
			// fListaWZ_KeyPress turns it on again.
			czas.Enabled = false;
		}

		/// <summary>
		/// Opens the menu of documents to create, below the More button.
		/// </summary>
		private void btWiecej_Click(object sender, System.EventArgs e)
		{
			var location = new System.Drawing.Point(-20, 42);
			this.menuDokumenty.Show(((Control)sender), location);
		}
		#endregion

		#region email

		/// <summary>
		/// E-mail goes ahead only when the company data holds a sender address; otherwise an error
		/// tells the user to set the SMTP parameters.
		/// </summary>
		private void mnuWyslij_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			cFirma f = new cFirma();
			if (!string.IsNullOrEmpty(f.emailFrom)) {
				wDokumentWZ o = new wDokumentWZ(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
				o.MdiParent = mDanePodstawowe._MDI;
				o.Email();
			}
			else {
				cFunkcje.OknoWiadomosciBlad("Nie można wysłać wiadomości. Proszę ustawić parametry SMTP w danych firmy.");
			}
		}

		/// <summary>
		/// Loads the current document and hands it to the envelope form, which takes over its
		/// address data.
		/// </summary>
		private void mnuNadruknakoperte_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			fKoperta f = new fKoperta();
			cDok d = new cDok();
			d.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			f.Przepisz(d);
			f.MdiParent = mDanePodstawowe._MDI;
			f.Show();

		}


		#endregion

		/// <summary>
		/// Stopping and restarting timer1 postpones the next poll by a full interval after every
		/// click in the grid. The right-click menu opens only when PRO is 1 and the grid has rows.
		/// </summary>
		private void Grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            timer1.Stop();
            timer1.Start();
			if (mDanePodstawowe.PRO == 1) {
				if (Grid.Rows.Count < 1)
					return;

				else if (e.Button == System.Windows.Forms.MouseButtons.Right) {
					var location = new System.Drawing.Point(e.X, e.Y);
					this.menuOplac.Show(((Control)sender), location);

				}
			}

        }

        /// <summary>
        /// Runs for both the form and the grid. F2 adds, F4 edits and F8 deletes, each under the
        /// same LAN permission bits used in Load; F3 opens the new-document menu relative to the
        /// sender; F12 opens the print menu at the Print button; F5 to F7 do nothing. Ctrl+N opens
        /// the note and Ctrl+P the preview.
        /// </summary>
        private void fListaWZ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            switch (e.KeyCode)
            {
                case Keys.F2:
                    {
                        e.Handled = true;
                        if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_WZ & 2) == 2)
                                DodajWz();
                        }
                        else
                            DodajWz();

                        break;
                    }

                case Keys.F3:
                    {
                        e.Handled = true;

                        var location = new System.Drawing.Point(-20, 42);
                        this.menuDokumenty.Show(((Control)sender), location);
                        break;
                    }

                case Keys.F4:
                    {
                        e.Handled = true;
                        // F4 and F8 test the unfiltered table, so with a filter that hides every
                        // row the editor path still starts; a return here also skips the Ctrl
                        // checks below.
                        if (ds_dane.Rows.Count < 1)
                            return;
                        if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_WZ & 4) == 4)
                                EdytujC();
                        }
                        else
                            EdytujC();
                        break;
                    }

                case Keys.F8:
                    {
                        if (ds_dane.Rows.Count < 1)
                            return;

                        if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_WZ & 8) == 8)
                                UsunC();
                        }
                        else
                            UsunC();
                        e.Handled = true;
                        break;
                    }

                case Keys.F12:
                    {
                        var location = new System.Drawing.Point(-20, 42);
                        this.menuWydruki.Show(((Control)btDrukuj), location);
                        e.Handled = true;
                        break;
                    }

                case Keys.F5:
                    {
                        break;
                    }

                case Keys.F6:
                    {
                        break;
                    }

                case Keys.F7:
                    {
                        break;
                    }
            }

            if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                OtworzNotatke();
            }

            if (e.KeyCode == Keys.P && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                if (Grid.Rows.Count < 1)
                    return;
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                    return;
                wDokumentWZ o = new wDokumentWZ(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
                o.MdiParent = mDanePodstawowe._MDI;
                if (o.Podglad())
                {
                    o.Show();
                }
            }

        }

        #region szukaj

        /// <summary>
        /// Search text built up from keys typed while the grid has focus, mirrored into lbSzukaj.
        /// </summary>
        private string mSzukana = "";

		/// <summary>
		/// Builds the type-to-search text from keys pressed while the grid or form has focus.
		/// </summary>
		private void fListaWZ_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Stop the timer if it's on.
			czas.Enabled = false;

			// Restart the timer. If the user doesn't type anymore keys, it will expire.
			czas.Enabled = true;

			// While the search box has focus it edits its own text, and lbSzukaj_KeyUp syncs
			// mSzukana from it.
			if (Sz)
				return;

			// A full stop acts like Backspace and drops the last character: "abc" becomes "ab" and
			// the filter is applied again.
			if (e.KeyChar == '.') {
				if (mSzukana.Length > 0)
					mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
				lbSzukaj.Text = mSzukana;
				Szukaj();
				return;
			}

			if (e.KeyChar == 8) {
				if (mSzukana.Length > 0)
					mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
				lbSzukaj.Text = mSzukana;
				Szukaj();
				return;
			}

			// Escape and Enter are left unhandled, so the grid still gets them.
			if (e.KeyChar == 27)
				return;

			if (e.KeyChar == '\r')
				return;

			// Other control characters are swallowed without changing the search.
			if (char.IsControl(e.KeyChar) && e.KeyChar != 'S') {
				e.Handled = true;
				return;
			}

			// A printable character is appended and the filter applied again; Handled keeps the
			// grid from also using the key for its own row navigation.
			mSzukana = mSzukana + e.KeyChar.ToString();
			lbSzukaj.Text = mSzukana;
			Szukaj();
			e.Handled = true;
			return;

		}

		private void lbSzukaj_Leave(object sender, System.EventArgs e)
		{
			Sz = false;
		}

		private void lbSzukaj_Enter(object sender, System.EventArgs e)
		{
			Sz = true;
		}

		/// <summary>
		/// Every key released in the box except Enter copies the box text into mSzukana and applies
		/// the filter, so both stay in step.
		/// </summary>
		private void lbSzukaj_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
			}
			else {
				mSzukana = lbSzukaj.Text;
				Szukaj();
			}
		}
		#endregion

        #region Pasek narzędzi
        

        #region Etykiety
        
        /// <summary>
        /// Loads the current document and hands it to the address-label form.
        /// </summary>
        private void mnuEtykieta_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			fEtykieta f = new fEtykieta();
			cDok d = new cDok();
			d.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			f.Przepisz(d);
			f.MdiParent = mDanePodstawowe._MDI;
			f.Show();

		}
        #endregion

        #region Seryjne

        /// <summary>
        /// Collects the ids of the selected rows in grid order, as in "12;15;20", and prints them
        /// as one serial job. Any exception ends the scan, keeping the ids gathered up to that
        /// point; with no id gathered nothing is printed.
        /// </summary>
        private void mnuDrukSer_Click(object sender, System.EventArgs e)
		{
			// drukowanie dokumentów seryjnie
			int i = 0;
			string tekst = "";
			try {
				i = 0;
				for (; i < ds_dane.Rows.Count; i++) {
					if (Grid.Rows[i].Selected) {
						if (!string.IsNullOrEmpty(tekst)) {
							tekst = tekst + ";" + Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
						}
						else {
							tekst = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
						}
					}
				}
			}
			catch
			{ }

			if (!string.IsNullOrEmpty(tekst)) {
				wDokumentWZ f = new wDokumentWZ(tekst, "wz");
				f.MdiParent = mDanePodstawowe._MDI;
				f.DrukujS();
			}

		}

		/// <summary>
		/// Builds one envelope per selected document and opens a preview of all of them.
		/// </summary>
		private void mnuKopertySer_Click(object sender, System.EventArgs e)
		{
			// drukowanie kopert seryjnie
			int i = 0;
			string tekst = "";
			try {
				i = 0;
				for (; i < ds_dane.Rows.Count; i++) {
					if (Grid.Rows[i].Selected) {
                        tekst += tekst != "" ? ";" : ""; 
                        tekst += Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
					}
				}
			}
			catch
			{ }

			try {

				cDok d = new cDok();
				int id = 0;
				var dostawatab = tekst.Split(';');
				// Splitting an empty string gives a single empty element, so this test means no
				// row was selected.
				if (dostawatab[0] != "") {
					DanePaczka[] Paczki = new DanePaczka[dostawatab.Length];
					i = 0;
					for (; i < dostawatab.Length; i++) {
						id = Convert.ToInt32(dostawatab[i]);
						d.CzyJestDokumentPoId(id);

						// The recipient address is used when the document has one, otherwise the
						// customer address. An error in one document is reported and the loop goes
						// on to the next.
						try {
							Paczki[i] = new DanePaczka();

							// spróbj z danek odbiorcy
							if (!string.IsNullOrEmpty(d.odbiorca)) {
								Paczki[i].Adresat = d.odbiorca;
								Paczki[i].Adresat2 = d.odbiorca2;
								Paczki[i].Adres = d.ulicaPelnaOdbiorca;
								Paczki[i].Kod = d.kodPocztowyOdbiorca;
								Paczki[i].Miasto = d.miejscowoscOdbiorca;
							}
							// jak nie ma danek odbiorcy to wzięj kontrahenta
							else {
								Paczki[i].Adresat = d.nazwaKontrahent;
								Paczki[i].Adresat2 = "";
								Paczki[i].Adres = d.ulicaPelna;
								Paczki[i].Kod = d.kodPocztowy;
								Paczki[i].Miasto = d.miasto;
							}
						}
						catch (Exception ex) {
							cFunkcje.OknoWiadomosciBlad(ex.Message);
						}
					}
					wKoperta f = new wKoperta(Paczki, "koperta");
					f.MdiParent = mDanePodstawowe._MDI;
					f.Drukuj(cWydrukTyp.TYP_PODGLAD);
					f.Show();
				}
			}
			catch (Exception ex) {
				// On a failure outside the per-document loop, the user's "drukkop" setting is
				// cleared and the settings are saved.
				cFunkcje.OknoWiadomosciBlad(ex.Message);
				mDanePodstawowe.oSettings.Zapisz("drukkop", "", mDanePodstawowe.idUzytkownik);
				mDanePodstawowe.oSettings.SaveWriter();
			}

		}

		#endregion

		#region Zmiana kolorków na guziczkach
		/// <summary>
		/// Each toolbar button shows its pressed icon, the name ending in 2, while the mouse is
		/// down, and gets its normal icon back on release.
		/// </summary>
		private void btDodaj_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((Button)sender).Image = cFunkcje.Icona("icon_dodaj2");
		}

		private void btDodaj_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((Button)sender).Image = cFunkcje.Icona("icon_dodaj");
		}
		private void Button1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((Button)sender).Image = cFunkcje.Icona("icon_wiecej");
		}

		private void Button1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((Button)sender).Image = cFunkcje.Icona("icon_wiecej2");
		}

		private void btEdycja_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((Button)sender).Image = cFunkcje.Icona("icon_edytuj2");
		}

		private void btEdycja_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((Button)sender).Image = cFunkcje.Icona("icon_edytuj");
		}

		private void btUsun_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((Button)sender).Image = cFunkcje.Icona("icon_usun2");
		}

		private void btUsun_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((Button)sender).Image = cFunkcje.Icona("icon_usun");
		}

		private void btDrukuj_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((Button)sender).Image = cFunkcje.Icona("icon_drukuj2");
		}

		private void btDrukuj_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((Button)sender).Image = cFunkcje.Icona("icon_drukuj");
		}

		#endregion

		#region Nadanie
		/// <summary>
		/// Passes both the recipient and the customer address to the dispatch form, then fills the
		/// visible recipient fields from the recipient when present, otherwise from the customer.
		/// In that fallback the second recipient line is left as it is.
		/// </summary>
		private void mnuNadanie_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;

			fPotwierdzenieNadania f = new fPotwierdzenieNadania();
			cDok d = new cDok();
			d.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

			f.Odbiorca = d.odbiorca;
			f.Odbiorca2 = d.odbiorca2;
			f.UlicaOd = d.ulicaPelnaOdbiorca;
			f.KodPocztowyOd = d.kodPocztowyOdbiorca;
			f.MiejscowoscOd = d.miejscowoscOdbiorca;

			f.Kontrahent = d.nazwaKontrahent;
			f.Ulica = d.ulicaPelna;
			f.KodPocztowy = d.kodPocztowy;
			f.Miejscowosc = d.miasto;



			// spróbj z danek odbiorcy
			if (!string.IsNullOrEmpty(d.odbiorca)) {
				f.txtOdbiorca.Text = d.odbiorca;
				f.txtOdbiorca2.Text = d.odbiorca2;
				f.txtUlO.Text = d.ulicaPelnaOdbiorca;
				f.txtKodPocztowyO.Text = d.kodPocztowyOdbiorca;
				f.txtMiastoO.Text = d.miejscowoscOdbiorca;
			}
			else {
				f.txtOdbiorca.Text = d.nazwaKontrahent;
				f.txtUlO.Text = d.ulicaPelna;
				f.txtKodPocztowyO.Text = d.kodPocztowy;
				f.txtMiastoO.Text = d.miasto;
			}
			f.MdiParent = mDanePodstawowe._MDI;
			f.Show();

		}

		#endregion

		#region Typ dok

		/// <summary>
		/// Cached document type list for JakiTyp; it stays null until the first call.
		/// </summary>
		private cTypDok typyDokumentow;

		/// <summary>
		/// Returns the id of the document type with the given short name, or 0 when none matches.
		/// On the first call pierwszyRekord fails on the null field, and the catch creates and
		/// loads the list; later calls reuse it. The loop steps with nastepnyRekord until
		/// czyPoczatek reports true.
		/// </summary>
		public int JakiTyp(string typ)
		{
			int ret = 0;

			try {
				typyDokumentow.pierwszyRekord();
			}
			catch {
				typyDokumentow = new cTypDok(0);
				typyDokumentow.Odswiez();
				typyDokumentow.pierwszyRekord();

			}

			while (!typyDokumentow.czyPoczatek()) {
				if (typyDokumentow.Skrot == typ) {
					ret = typyDokumentow.id;
					break;
				}
				typyDokumentow.nastepnyRekord();

			}
			return ret;
		}
		#endregion

		#region Form status
		/// <summary>
		/// Saves the window position, the widths of 11 visible columns in the "name:width" format
		/// StylTabeli reads, and the panel state.
		/// </summary>
		private void fListaWZ_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            ObslugaFormy f = new ObslugaFormy(this, nazwaFormy);
            f.ZapiszPozycji();

            List<string> szer = new List<string>();
			szer.Add("colNazwa" + ":" + Grid.Columns["colNazwa"].Width.ToString());
			szer.Add("colData" + ":" + Grid.Columns["colData"].Width.ToString());
			szer.Add("colIndeks" + ":" + Grid.Columns["colIndeks"].Width.ToString());
			szer.Add("colKontrahent" + ":" + Grid.Columns["colKontrahent"].Width.ToString());
			szer.Add("colNip" + ":" + Grid.Columns["colNip"].Width.ToString());
			szer.Add("colNetto" + ":" + Grid.Columns["colNetto"].Width.ToString());
			szer.Add("colBrutto" + ":" + Grid.Columns["colBrutto"].Width.ToString());
			szer.Add("colCzyDok" + ":" + Grid.Columns["colCzyDok"].Width.ToString());
			szer.Add("colCzyDruk" + ":" + Grid.Columns["colCzyDruk"].Width.ToString());
			szer.Add("colCzyEmail" + ":" + Grid.Columns["colCzyEmail"].Width.ToString());
			szer.Add("colCzyNota" + ":" + Grid.Columns["colCzyNota"].Width.ToString());

			mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", szer.ToArray()), mDanePodstawowe.idUzytkownik);

            //szerokość zwiniętego panelu z przyciskami; 54 przy domyślnym skalowaniu
            int panelButtonMax = 54;
            float scalingFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (scalingFactor != 1)
                panelButtonMax = (int)(panelButtonMax * scalingFactor);

            if ( panelPrzyciski.Width > panelButtonMax)
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            else
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);

            // Reloads the settings so the values just written are seen elsewhere.
            mDanePodstawowe.mParametry.Odswiez();
		}
		#endregion

		#region MinMax
		/// <summary>
		/// Collapses or expands the button panel. With 1, the button captions are cleared and the
		/// splitter moves to 54 px times the scale factor; with anything else the captions come
		/// back and it moves to 126 px. At a factor of 1.5 these are 81 and 189. The toggle icon
		/// shows the action a click would take next.
		/// </summary>
		private void MinMax(int min=0)
		{
			if (min == 1) {
				btDodaj.Text = "";
				btWiecej.Text = "";
				btEdycja.Text = "";
				btUsun.Text = "";
				btDrukuj.Text = "";

                float scalingFactor = mDanePodstawowe.CalculateScaleFactor(this);

                spliter.SplitterDistance = (int)(54 * scalingFactor);
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");



			}
			else {
				btDodaj.Text = "Dodaj (F2)";
				btWiecej.Text = "Więcej (F3)";
				btEdycja.Text = "Edytuj (F4)";
				btUsun.Text = "Usuń (F8)";
				btDrukuj.Text = "Wydruki (F12)";

                float scalingFactor = mDanePodstawowe.CalculateScaleFactor(this);

                spliter.SplitterDistance = (int)(126 * scalingFactor);
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
			}
		}

		/// <summary>
		/// Toggles the panel by its current width against the scaled collapsed size, using the same
		/// test that fListaWZ_FormClosed uses.
		/// </summary>
		private void btMinMax_Click(object sender, System.EventArgs e)
		{
            int panelButtonMax = 54;
            float scalingFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (scalingFactor != 1)
                panelButtonMax = (int)(panelButtonMax * scalingFactor);

            if (panelPrzyciski.Width > panelButtonMax)
                MinMax(1);
            else
                MinMax();
        }

		/// <summary>
		/// Shows the pressed variant of whichever toggle icon fits the current panel width.
		/// </summary>
		private void btMinMax_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            int panelButtonMax = 54;
            float scalingFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (scalingFactor != 1)
                panelButtonMax = (int)(panelButtonMax * scalingFactor);

            if ( panelPrzyciski.Width > panelButtonMax)
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
			else
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
		}

		/// <summary>
		/// Restores the unpressed toggle icon for the current panel width.
		/// </summary>
		private void btMinMax_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            int panelButtonMax = 54;
            float scalingFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (scalingFactor != 1)
                panelButtonMax = (int)(panelButtonMax * scalingFactor);

            if ( panelPrzyciski.Width > panelButtonMax)
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
			else
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
		}
		#endregion

		#region Sortowanie
		/// <summary>
		/// Reapplies the text filter.
		/// </summary>
		private void cbNieRozliczone_CheckedChanged(object sender, System.EventArgs e)
		{
			Szukaj();
		}

		/// <summary>
		/// Reapplies the text filter.
		/// </summary>
		private void cbTypyDokomentow_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Szukaj();
		}



		#region comboboxy okresow


		/// <summary>
		/// After construction, a new period is first stored for the user and then the list is
		/// reloaded with it.
		/// </summary>
		private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!czyMoznaSzukaj)
				return;
			ZapiszOkresyDoParametrow();
			NoweDane();

		}

		/// <summary>
		/// Stored under "okresyLWZ", which WczytanieOkresowDoComboBox reads on the next opening.
		/// </summary>
		private void ZapiszOkresyDoParametrow()
		{
			mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
			mDanePodstawowe.mParametry.Odswiez();
		}


		#endregion

		#endregion

		/// <summary>
		/// Supplies icons for the image cells, which are DBNull in the data. A print or e-mail icon
		/// appears only when the hidden date is after 1 January 1980, so earlier dates count as
		/// never printed or never sent, and the cell's tooltip then shows that date. The
		/// linked-documents icon needs a non-empty datadok ('D' or 'DD'), the note icon needs
		/// czynotatka 'N'. A date that fails to parse is swallowed by the catch and the cell stays
		/// empty.
		/// </summary>
		private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDruk")
                {
                    if (Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value != DBNull.Value)
                    {
                        if (Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString()) > Convert.ToDateTime("1980-01-01") && e.Value == DBNull.Value)
                        {
                            e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_print");
                            Grid.Rows[e.RowIndex].Cells["colCzyDruk"].ToolTipText = "Wydrukowany " + Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString();
                        }
                    }
                }

                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyEmail")
                {
                    if (Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value != DBNull.Value)
                    {
                        if (Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString()) > Convert.ToDateTime("1980-01-01") && e.Value == DBNull.Value)
                        {
                            e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_mail");
                            Grid.Rows[e.RowIndex].Cells["colCzyEmail"].ToolTipText = "Wysłany " + Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString();

                        }
                    }
                }
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok")
                {
                    if (Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value)
                    {
                        if (Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "")
                        {
                            e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_faktura_na_podstawie");
                        }
                    }
                }

                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
                {
                    if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                    {
                        e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");
                    }
                }

            }
            catch
            {

            }
		}

		/// <summary>
		/// Reloads on demand and keeps the current row.
		/// </summary>
		private void btReload_Click(object sender, System.EventArgs e)
		{
			NoweDane();
		}

		/// <summary>
		/// Preview from the right-click menu; same path as the print menu's preview.
		/// </summary>
		private void mnuKonPodgladwydruku_Click(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			wDokumentWZ o = new wDokumentWZ(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "wz");
			o.MdiParent = mDanePodstawowe._MDI;
			if (o.Podglad()) {
				o.Show();
			}
		}

        /// <summary>
        /// Runs only for MySQL or LAN installs and not while an archive is being made. The timer is
        /// stopped during the poll and started again at the end, so the next poll comes a full
        /// interval after this one finishes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();

            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
                {
                    DateTime dtime;
                    // Polls the newest modification time of sales-type rows, not of the warehouse
                    // types this list loads; a reload happens only when that time is later than
                    // the last reload recorded in aktualnyCzas.
                    var stabela = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from dok where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ")  ", 0);
                    try
                    {
                        if (stabela.Rows.Count > 0)
                        {
                            // When no row exists, max() returns null, the empty string fails to
                            // convert, and the catch skips the reload.
                            dtime = Convert.ToDateTime(stabela.Rows[0].ItemArray[0].ToString());
                            if (aktualnyCzas < dtime)
                            {
                                NoweDane();
                            }
                        }
                    }
                    catch
                    { }

                }
            }
            timer1.Start();
        }

		/// <summary>
		/// Scrolling pushes the next poll back by a full interval, just as a mouse click does.
		/// </summary>
		private void Grid_Scroll(object sender, ScrollEventArgs e)
		{
			timer1.Stop();
            timer1.Start();
        }

		/// <summary>
		/// Returns focus to the grid whenever the form is activated; Sz is then false, so typed
		/// keys feed the search.
		/// </summary>
		private void fListaWZ_Activated(object sender, EventArgs e)
		{
			Grid.Focus();
		}

		/// <summary>
		/// Down arrow in the search box moves focus to the grid.
		/// </summary>
		private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down) {
				e.Handled = true;
				Grid.Focus();
			}
		}

		/// <summary>
		/// Same path as the Add button.
		/// </summary>
		private void mnuWZ_Click(object sender, EventArgs e)
		{
			DodajWz();
		}

        /// <summary>
        /// Creates a WZ from the current row only when that row itself is a WZ, checked against the
        /// type id from JakiTyp; otherwise it shows a warning. The source is opened in the editor
        /// and then converted with Dok_na_Dok.
        /// </summary>
        private void mnuWZNaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            var d = new cDok();
            d.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (d.typ == JakiTyp("WZ"))
            {
                var dok = new fDokument { Wywolanie = 3, Wywolanie_wz = this, MdiParent = mDanePodstawowe._MDI, ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) };
                dok.Show();
                dok.Odpal();
                dok.Dok_na_Dok("WZ");
                dok.Focus();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu.");
            }
        }

        /// <summary>
        /// Builds a sales document of the given type from the selected rows. The first selected id
        /// becomes idfirst and the others are comma-joined into tablica: with ids 10, 12 and 15
        /// selected, tablica is "12,15" and DOKzDOKZ becomes "10,12,15". If those documents belong
        /// to more than one client, a warning is shown and nothing opens.
        /// </summary>
        private void FakturaNaPodstawie(string typ)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            if (Grid.Rows.Count < 1)
                return;

            int idfirst = 0;
            int i = 0;
            string tablica = "";


            try
            {
                i = 0;
                for (; i < ds_dane.Rows.Count; i++)
                {
                    if (Grid.Rows[i].Selected)
                    {
                        if (idfirst == 0)
                        {
                            idfirst = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
                        }
                        else
                        {
                            tablica += (tablica == "" ? "" : ",") + Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                        }
                    }
                }
            }
            catch
            {
            }

            if (idfirst > 0)
            {
                // Counts the distinct clients behind the selected documents by taking klienci rows
                // whose id appears as idkontr in any of them.
                IZestawRekordowService czykontrah = new ZestawRekordowService("SELECT count(*) as ile FROM klienci  where id in (select idkontr from  dok  where  (dok.id in (" + idfirst.ToString() + (tablica != "" ? "," : "") + tablica + "))) ;");
                czykontrah.pierwszyRekord();
                var ile = czykontrah.wartoscCalkowita("ile");
                if(ile>1)
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Wybierze dokumenty jednego klienta.");
                    return;
                }
                // The first document is opened in the editor with Wywolanie 0, and WZ_na_Dok adds
                // the rest under the requested type.
                var dok = new fDokument { Wywolanie = 0, MdiParent = mDanePodstawowe._MDI, ID = idfirst};
                dok.Show();
                dok.Odpal();
                dok.WZ_na_Dok(tablica, typ);
                dok.DOKzDOKZ = idfirst.ToString() + (tablica != "" ? "," + tablica : "");
                dok.Focus();
            }
        }

        /// <summary>
        /// FV is the type code passed for the VAT invoice.
        /// </summary>
        private void menuFakturaVatNaPodstawie_Click(object sender, EventArgs e)
        {
            FakturaNaPodstawie("FV");
        }

        /// <summary>
        /// FPV is the type code passed for the pro forma.
        /// </summary>
        private void menuProformaNaPodstawie_Click(object sender, EventArgs e)
        {
            FakturaNaPodstawie("FPV");
        }

        /// <summary>
        /// Edits the current document's note in a modal dialog and saves it only when the dialog
        /// reports Zapisane. The list is not reloaded here, so the note icon changes on the next
        /// reload.
        /// </summary>
        private void OtworzNotatke()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            var d = new cDok();
            d.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            var frmNota = new fNotatka();

            frmNota.Notatka = d.notatka;
            frmNota.Tytul = d.nazwa;
            frmNota.ShowDialog();
            if (frmNota.Zapisane)
            {
                d.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), frmNota.Notatka);
            }

        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            OtworzNotatke();
        }

        /// <summary>
        /// FVW is the type code passed for the foreign-currency invoice.
        /// </summary>
        private void mnuFakturaWalutowaNaPodstawie_Click(object sender, EventArgs e)
        {
            FakturaNaPodstawie("FVW");
        }

        /// <summary>
        /// WDT is the type code passed here.
        /// </summary>
        private void mnuWdtNaPodstawie_Click(object sender, EventArgs e)
        {
            FakturaNaPodstawie("WDT");
        }

        /// <summary>
        /// Fits the grid to the right panel with a 21 px margin: a splitter 857 wide at distance
        /// 126 gives 857 - 126 - 21 = 710. With scaling, the margins are scaled and the height is
        /// set as well; otherwise the height is kept.
        /// </summary>
        private void fListaWZ_Paint(object sender, PaintEventArgs e)
        {
            float factor = mDanePodstawowe.CalculateScaleFactor(this);
            //wywolywane m.in. podczas zmiany szerokości aplikacji - głównie dla ogarnięcia poprawnego wyświetlania tabelki z fakturami   
            if(factor!=1)            
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - (int)(21 * factor), spliter.Size.Height - (int)(50 * factor));
            else
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - 21 , Grid.Size.Height );
            
        }

        /// <summary>
        /// Opens a CMR built from the current document; any exception from the CMR form is
        /// swallowed.
        /// </summary>
        private void mnuCMR_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            try
            {
                var cmr = new ZaldeVel.CMR.fCMR { MdiParent = mDanePodstawowe._MDI };
                cmr.Show();
                cmr.DOK_na_CMR(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                cmr.Focus();
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// The note tooltip loads the note from the database each time it is requested, and the
        /// link tooltip lists related documents; both appear only when the row's hidden flag column
        /// shows a value.
        /// </summary>
        private void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
            {
                if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                    e.ToolTipText = pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }

            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok")
            {
                if (Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != System.DBNull.Value)
                {
                    if (Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "")
                    {
                        e.ToolTipText = jakiDokumentyPowiazaneZDokumentem(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));

                    }
                }
            }
        }

        /// <summary>
        /// Joins documents made from this one under "Wygenerował:" and its sources under "Utworzony
        /// z:", separated by a newline; it returns an empty string when neither exists.
        /// </summary>
        private string jakiDokumentyPowiazaneZDokumentem(int idDok)
        {
            var dokPowiazane1 = cPowiazanie.pobierzDokumentyPowiazaneWygenerowane(idDok);
            var dokPowiazane2 = cPowiazanie.pobierzDokumentyPowiazaneUtworzeone(idDok);

            var ret = (dokPowiazane1 != "" ? "Wygenerował: \n" + dokPowiazane1 : "");
            if (dokPowiazane2 != "")
                ret += (ret != "" ? "\n" : "") + "Utworzony z: \n" + dokPowiazane2;
            return ret;

        }

        /// <summary>
        /// Id 0 gives an empty tooltip without a database query.
        /// </summary>
        private string pobierzTrescNotatki(int idDok)
        {
            
            if (idDok == 0)
                return "";
            var d = new cDok();
            d.CzyJestDokumentPoId(idDok);
            return d.notatka;
        }

        #region comboboxy okresow


        /// <summary>
        /// Fills the period list with long names shown and short names as values. A stored period
        /// above 0 is turned into a string to match ShortName; otherwise the first entry is
        /// selected.
        /// </summary>
        private void WczytanieOkresowDoComboBox()
        {

            cbOkresy.DataSource = cOkresy.ListaPrzedzialow();
            cbOkresy.DisplayMember = "LongName";
            cbOkresy.ValueMember = "ShortName";

            if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                cbOkresy.SelectedValue = (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik)).ToString();
            }
            else
            {
                cbOkresy.SelectedIndex = 0;

            }

        }

        #endregion

        /// <summary>
        /// Opens an export confirmation built from the current document; any exception from that
        /// form is swallowed.
        /// </summary>
        private void mnuPotwierdzenieWywozuNaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            try
            {
                var pw = new ZaldeVel.CMR.fPotwierdzenieWywozu { MdiParent = mDanePodstawowe._MDI };
                pw.Show();
                pw.DOK_na_PotwierdzenieWywozu(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                pw.Focus();
            }
            catch
            {                
            }                
        }

        /// <summary>
        /// Id of the row last made current by a key or mouse release; Grid_Sorted puts the cursor
        /// back on it after a column sort.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem = 0;
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        /// <summary>
        /// Cells[1] is the number column, the second one in the designer order after the hidden id.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in Grid.Rows)
            {
                if (Convert.ToInt32(item.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = item.Cells[1];
                    break;
                }
            }

        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        /// <summary>
        /// Header cells (RowIndex -1) of the four icon columns are drawn as background plus an
        /// icon; Handled stops the default header painting.
        /// </summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyEmail" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds,false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_mail", e);
                e.Handled = true;
            }

            if (Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_print", e);
                e.Handled = true;
            }
            
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_faktura_na_podstawie", e);
                e.Handled = true;
            }
            
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_notatka_edit", e);
                e.Handled = true;
            }
        }

        #endregion
    }
}
