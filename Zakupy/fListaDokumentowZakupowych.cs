/*
 * Shows purchase documents (the types listed by cTypDokZapytanieSelect.Zakupowe) in a read-only
 * grid and starts add, edit, correct, delete, pay, note, print and report actions on the selected
 * row. NoweDane queries the rows for the chosen period into ds_dane and binds them. Szukaj then
 * narrows those rows in memory with a DataView RowFilter built from the type combo, the unsettled
 * checkbox and the search phrase, and recalculates the totals. Type-ahead keys pressed anywhere on
 * the form feed the same search as the search box. A ten-second timer checks the latest change
 * time of purchase documents and reloads only when it is newer than the last load. Column widths,
 * the period, the collapsed button panel and the window position are saved per user on close and
 * restored when the form opens.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ZaldeVel.Class;
using System.Drawing.Drawing2D;
using ZaldeVel.Sprzedaz;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZaldeVel.Zakupy
{
    internal partial class fListaDokumentowZakupowych : Form
    {

        /// <summary>
        /// Prefix for every per-user setting this form stores: "LDZ_columns" for column widths,
        /// "minmaxLDZ" for the panel state and "okresyLDZ" for the period, plus the key handed to
        /// ObslugaFormy for the window position.
        /// </summary>
        private static string nazwaFormy = "LDZ";
        /// <summary>
        /// Type-ahead buffer filled by fListaDokumentowZakupowych_KeyPress and mirrored into
        /// lbSzukaj. czas_Tick clears it, and releasing Enter in the box replaces it with the box's
        /// text.
        /// </summary>
        private string mSzukana = "";

        /// <summary>
        /// True while lbSzukaj has focus, so keys typed into the box are not appended to mSzukana a
        /// second time by the form's KeyPress handler.
        /// </summary>
        private bool Sz;
        /// <summary>
        /// Full result of the last query. The grid shows its DefaultView, so the RowFilter set in
        /// Szukaj hides rows without running a new query.
        /// </summary>
        private System.Data.DataTable ds_dane;
        /// <summary>
        /// Local time taken at the start of NoweDane; timer1_Tick compares the database's latest
        /// aktualizacja against it.
        /// </summary>
        private DateTime aktualnyCzas;
        /// <summary>
        /// Type table cache, created on first use by JakiTyp and reused after that.
        /// </summary>
        private cTypDok typyDokumentow;
        /// <summary>
        /// Stays false until the constructor has filled the period combo and loaded the data, so
        /// cbOkresy_SelectedIndexChanged neither saves nor reloads while the form is being set up.
        /// </summary>
        private bool czyMoznaSzukaj;
        /// <summary>
        /// Id of the row last picked by mouse or keyboard, set in Grid_CellMouseUp and Grid_KeyUp
        /// and used by Grid_Sorted to put the cursor back after a header sort.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;


        /// <summary>
        /// The order of setup matters: the type combo is filled first because NoweDane calls
        /// Szukaj, which reads its SelectedValue, and the period combo is filled before NoweDane
        /// because the SQL date range comes from cbOkresy.SelectedValue.
        /// </summary>
        internal fListaDokumentowZakupowych()
        {
            InitializeComponent();
            Cursor.Current = Cursors.WaitCursor;
            ArrayList ValItems;
            try
            {

                // A single space stands for all types, and Szukaj adds no type condition for it.
                // "FZ" and "KFZ" are resolved to type ids when the filter is built.
                ValItems = new ArrayList();
                ValItems.Add(new ListValues("Wszystkie rodzaje dokumentów", " "));
                ValItems.Add(new ListValues("Faktury zakupowe", "FZ"));
                ValItems.Add(new ListValues("Korekty faktur zakupowych", "KFZ"));
                cbTypyDokomentow.DataSource = ValItems;
                cbTypyDokomentow.DisplayMember = "LongName";
                cbTypyDokomentow.ValueMember = "ShortName";
                cbTypyDokomentow.SelectedIndex = 0;
            }
            catch { }
            WczytanieOkresowDoComboBox();
            NoweDane();
            StylTabeli();
            // Enabled only now, after the saved period has been restored, so that later period
            // changes by the user are saved and trigger a reload.
            czyMoznaSzukaj = true;
            // KeyPreview sends keys to the form first, which lets the function-key shortcuts and
            // the type-ahead search work whichever control has focus.
            KeyPreview = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Reloads from the database and reselects a row. With idD &gt; 0 that document is
        /// selected; otherwise the id of the row that was current before the reload is kept.
        /// Example: Odswiez(42) after editing document 42 leaves 42 selected even if the new sort
        /// order moved it.
        /// </summary>
        internal void NoweDane(int idD = 0)
        {
            aktualnyCzas = DateTime.Now;
            Cursor.Current = Cursors.WaitCursor;

            string przedzial = "";


            // "wyst" is passed to cOkresy; it is the same column that the query filters on and
            // sorts by.
            ZaldeVel.Class.Okresy.cOkresy mOkres = new ZaldeVel.Class.Okresy.cOkresy("wyst");

            // The returned fragment is appended straight after the type condition, so it must
            // either be empty or continue the WHERE clause.
            przedzial = mOkres.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));

            string zapytanie;
            // Two dialects of one query. The MySQL branch uses CONCAT and if(), and the other
            // branch uses IIf and &. Both must return the same column names, because the grid
            // columns bind to them through DataPropertyName.
            if (mDanePodstawowe.MySql == 1)
            {
                // czykorekta is "K" when a correction of this document exists (korekta holds its
                // id), "S" when this document corrects another one (skorygowany holds that id),
                // "KS" for both, and empty otherwise. pozostalo adds 0.00001 before rounding, so
                // an amount stored as 10.00499999 counts as 10.01.
                zapytanie = "select " +
                " id, " +
                " nazwa," +
                " nrdokdos, " +
                " CONCAT (" +
                " if(korekta>0,'K','')," +
                "if(skorygowany>0,'S',''))" +
                " as czykorekta, " +
                " if(notatka<>'','N','') as czynotatka," +
                " wyst as data," +
                " termin," +
                " nazwak as kontrahent," +
                " concat(nip2,nip) as nip," +
                " netto," +
                " brutto," +
                " korekta," +
                " skorygowany," +
                " ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as pozostalo," +
                " typ " +
                " , opis " +
                " from dok " +
                " where " +
                " typ in (" + cTypDokZapytanieSelect.Zakupowe + ") " + przedzial +
                "  order by wyst desc,  id desc,  nr desc  ";
            }
            else
            {
                // Returns the same columns as the MySQL branch; IIf and & produce the same
                // czykorekta, czynotatka and nip values.
                zapytanie = "select " +
                " id, " +
                " nazwa," +
                " nrdokdos, " +
                " (IIF([korekta]>0,'K','')  +IIf([skorygowany]>0,'S','')) as czykorekta," +
                " IIf([notatka]<>'','N','') as czynotatka," +
                " wyst as data," +
                " termin," +
                " nazwak as kontrahent," +
                " nip2 & nip as nip," +
                " netto," +
                " brutto," +
                " korekta," +
                " skorygowany," +
                " ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as pozostalo," +
                " typ" +
                " , opis " +
                " from dok " +
                " where " +
                " typ in (" + cTypDokZapytanieSelect.Zakupowe + ") " + przedzial +
                "  order by wyst desc,  id desc,  nr desc  ";
            }
            // ds_dane is replaced here, but the grid stays bound to the previous table until the
            // DataSource assignment below.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel(zapytanie, 0);
            int ZaznaczonyID = 0;

            //pobieranie wskazanego id
            if (idD > 0)
            {
                ZaznaczonyID = idD;
            }
            else
            {
                // Because the grid still shows the old rows at this point, this reads the id of
                // the row the user had selected. When there is no current row, the exception is
                // swallowed and no row is reselected.
                try
                {
                    if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                    {
                        ZaznaczonyID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                    }
                }
                catch { }
            }



            // Adds an empty Image column so that colCzyNota, bound to "czynota", has a data column
            // to bind to; Grid_CellFormatting supplies the icon for each row. The column has to
            // exist before the table is bound.
            ds_dane.Columns.Add("czynota", typeof(System.Drawing.Image));//dodanie kolumny do tabeli 

            Grid.DataSource = ds_dane;
            // A fresh DataTable's DefaultView starts unfiltered, so the type, unsettled and phrase
            // filters and the totals are applied again.
            Szukaj();
            //wskazywanie odpowiedniego dokumentu
            if (ZaznaczonyID > 0)
            {
                // Only the rows that pass the current filter are searched, so a document hidden by
                // the filter is not reselected.
                int licznik = Grid.RowCount;
                for (int i = 0; i < licznik; i++)
                {
                    if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == ZaznaczonyID)
                    {
                        // Clears row 0's selection so only the found row is highlighted in
                        // full-row select mode.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[i].Selected = true;
                        // Setting CurrentCell moves the cursor, which is what EdytujC, UsunC and
                        // the other actions read through Grid.CurrentRow.
                        Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                        try
                        {
                            // If scrolling fails, the error is ignored; the row stays selected and
                            // current either way.
                            Grid.FirstDisplayedScrollingRowIndex = i;
                        }
                        catch
                        { }
                        break;
                    }
                }
            }
            ((DataGridViewImageColumn)this.Grid.Columns["colCzyNota"]).DefaultCellStyle.NullValue = null;
            ZaldeVel.Class.DataGridViewExtensions.PusteObrazy(Grid);
            ZaldeVel.Class.DataGridViewExtensions.EnableDoubleBuffering(Grid);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the print menu just below the clicked button; F12 opens the same menu from the
        /// form's key handler.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            System.Drawing.Point mPoint = new System.Drawing.Point(-20, 42);
            mnuDrukuj.Show((Control)sender, mPoint);
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajFakturaZakupowa();
        }

        /// <summary>
        /// Opens a blank document form as an MDI child for a new FZ invoice, with Wywolanie_dokzak
        /// pointing back to this list. The FZ type id is looked up by its short name on every call.
        /// </summary>
        private void DodajFakturaZakupowa()
        {
            cTypDok tmpTypDok = new cTypDok("FZ");
            int mTyp = tmpTypDok.id;

            fDokument mDokument = new fDokument();
            mDokument.Wywolanie = 1;
            mDokument.Wywolanie_dokzak = this;
            mDokument.Typ = mTyp;
            mDokument.MdiParent = mDanePodstawowe._MDI;
            mDokument.Show();
            mDokument.Focus();
            mDokument.Odpal();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        /// <summary>
        /// Deletes the current document after the user confirms. When the document is a correction
        /// (skorygowany holds the corrected document's id), that document's korekta is reset to 0
        /// first; korekta is the field KorektaC checks, so the reset lets the original be corrected
        /// again. After a successful delete, the cKsefDokument information for the id is removed
        /// and the list is reloaded.
        /// </summary>
        private void UsunC()
        {
            // An empty grid or a row with id 0 cancels silently; most actions in this form start
            // with the same two guards.
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;

            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + "'?") == DialogResult.Yes)
            {

                cDok tmpDok = new cDok();
                tmpDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                if (tmpDok.skorygowany != 0)
                {
                    string zapytanie = null;
                    zapytanie = "update dok set korekta='" + (0).ToString() + "' ";
                    zapytanie = zapytanie + " where id=" + tmpDok.skorygowany.ToString();
                    mDanePodstawowe.mDB.querySql(zapytanie);
                    if (tmpDok.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)) == true)
                    {
                        cKsefDokument.UsunInforamcjeODokumencieZakupowym(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                        NoweDane();
                    }
                }
                else
                {
                    if (tmpDok.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)) == true)
                    {
                        cKsefDokument.UsunInforamcjeODokumencieZakupowym(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                        NoweDane();
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for other forms: reloads and selects idD, or keeps the current row when idD
        /// is 0.
        /// </summary>
        internal void Odswiez(int idD = 0)
        {
            NoweDane(idD);
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        /// <summary>
        /// Opens the current document for editing and picks the form by type: a KFZ correction goes
        /// to fKorekta and any other type to fDokument. Both forms get ID from colId before Odpal
        /// is called.
        /// </summary>
        private void EdytujC()
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;

            cDok tmpDok = new cDok();
            tmpDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            int mTyp = 0;
            cTypDok tmpTypDok = new cTypDok("KFZ");
            mTyp = tmpTypDok.id;
            // The KFZ id comes from the type table on each call, so the type table alone decides
            // which documents open as corrections.
            if (tmpDok.typ == mTyp)
            {
                fKorekta mKor = new fKorekta();
                mKor.Wywolanie = 1;
                mKor.Wywolanie_dokzak = this;
                mKor.MdiParent = mDanePodstawowe._MDI;
                mKor.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mKor.Show();
                mKor.Odpal();
                mKor.Focus();
            }
            else
            {
                fDokument mFormDokument = new fDokument();
                mFormDokument.Wywolanie = 1;
                mFormDokument.Wywolanie_dokzak = this;
                mFormDokument.MdiParent = mDanePodstawowe._MDI;
                mFormDokument.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mFormDokument.Show();
                mFormDokument.Odpal();
                mFormDokument.Focus();

            }
        }

        /// <summary>
        /// The report forms are opened here with argument 1; the costs item further down opens
        /// fwSprzedaz with 2.
        /// </summary>
        private void mnuZakupyZaOkres3_Click(object sender, EventArgs e)
        {
            ZaldeVel.Sprzedaz.fwSprzedaz mForm = new fwSprzedaz(1);
            mForm.MdiParent = mDanePodstawowe._MDI;
            mForm.Show();
        }

        private void mnuNierozliczoneDokumenty_Click(object sender, EventArgs e)
        {
            ZaldeVel.Sprzedaz.fwNieRozliczonaSprzedaz mForm = new fwNieRozliczonaSprzedaz(1);
            mForm.MdiParent = mDanePodstawowe._MDI;
            mForm.Show();
        }

        private void mnuRejestry_Click(object sender, EventArgs e)
        {
            ZaldeVel.Sprzedaz.fRejestSprzedazy mForm = new fRejestSprzedazy(1);
            mForm.MdiParent = mDanePodstawowe._MDI;
            mForm.Show();
        }

        /// <summary>
        /// Rebuilds the in-memory filter. Example: with KFZ chosen, Nierozliczone ticked and the
        /// phrase "ab", the filter is " typ in (&lt;KFZ id&gt;) and  pozostalo &lt;&gt;0 and (nazwa
        /// like '%ab%' or nip like '%ab%' or ...)". An empty phrase gives '%%', which matches every
        /// non-null value.
        /// </summary>
        private void Szukaj()
        {
            string zrodlo = "";
            // A space or empty value means all types. A short name whose id lookup returns 0 also
            // adds no condition.
            if (!string.IsNullOrEmpty(cbTypyDokomentow.SelectedValue.ToString()) && cbTypyDokomentow.SelectedValue.ToString() != " ")
            {
                cTypDok tmpTyp = new cTypDok(cbTypyDokomentow.SelectedValue.ToString());
                int mTyp = tmpTyp.id;
                if (mTyp > 0) zrodlo = " typ in (" + mTyp + ") and ";
            }
            string zrodloDwa = "";
            if (cbNieRozliczone.Checked)
            {
                zrodloDwa = " pozostalo <>0 and ";
            }
            try
            {
                string fraza = ZabezpieczFraze(lbSzukaj.Text);
                ds_dane.DefaultView.RowFilter = zrodlo + zrodloDwa + "(nazwa like '%" + fraza + "%' or nip like '%" + fraza + "%' or nrdokdos like '%" + fraza + "%' or kontrahent like '%" + fraza + "%')";
                // Restricted LAN users (LAN 1, not admin) see the totals only with bit 16 of
                // p_ZAKUPY; everyone else always gets them. Without the bit, the total boxes keep
                // their previous text.
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_ZAKUPY & 16) == 16)
                    {
                        Sumowanie();
                    }
                }
                else
                {
                    Sumowanie();
                }
            }
            catch { }
            // Restarting timer1 postpones the background change check for as long as the user
            // keeps searching.
            timer1.Start();

        }

        /// <summary>
        /// Escapes a phrase for a DataView LIKE pattern. *, %, [ and ] are wrapped in brackets so
        /// they match literally, and a quote is doubled so it stays inside the string literal.
        /// Example: "50% O'K" becomes "50[%] O''K". A null or empty phrase gives "".
        /// </summary>
        private static string ZabezpieczFraze(string tekst)
        {
            if (string.IsNullOrEmpty(tekst)) return "";
            StringBuilder wynik = new StringBuilder();
            foreach (char znak in tekst)
            {
                if (znak == '*' || znak == '%' || znak == '[' || znak == ']')
                {
                    wynik.Append('[').Append(znak).Append(']');
                }
                else if (znak == '\'')
                {
                    wynik.Append("''");
                }
                else
                {
                    wynik.Append(znak);
                }
            }
            return wynik.ToString();
        }

        /// <summary>
        /// Sums Netto, Brutto and Do zapłaty over the rows the grid shows after RowFilter, and
        /// writes each sum with two decimals. A DBNull amount makes Convert throw; Szukaj's catch
        /// then leaves the totals unchanged.
        /// </summary>
        private void Sumowanie()
        {
            decimal mSuma_netto;
            mSuma_netto = 0;
            decimal mSuma_brutto;
            mSuma_brutto = 0;
            decimal mSuma_doZaplaty;
            mSuma_doZaplaty = 0;
            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                mSuma_netto += Convert.ToDecimal(Grid.Rows[i].Cells["colNetto"].Value);
                mSuma_brutto += Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto"].Value);
                mSuma_doZaplaty += Convert.ToDecimal(Grid.Rows[i].Cells["colPozostalo"].Value);
            }
            txtWartosc.Text = mSuma_netto.ToString("N2");
            txtWartoscB.Text = mSuma_brutto.ToString("N2");
            txtDoRozliczenia.Text = mSuma_doZaplaty.ToString("N2");
        }



        /// <summary>
        /// Double-click edits only with edit rights: restricted LAN users need bit 4 of p_ZAKUPY,
        /// and no check is made for anyone else.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_ZAKUPY & 4) == 4)
                {
                    EdytujC();
                }
            }
            else
            {
                EdytujC();
            }
        }

        private void btKorekta_Click(object sender, EventArgs e)
        {
            KorektaC();
        }

        /// <summary>
        /// Starts a correction of the current document. A document whose korekta already holds a
        /// correcting document's id is refused; tmpDok is reloaded with that correction only to
        /// show its name in the warning. Otherwise fKorekta is opened, and Odpalk gets true when
        /// the selected document is itself a correction (skorygowany not 0).
        /// </summary>
        private void KorektaC()
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok tmpDok = new cDok();
            tmpDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (tmpDok.korekta != 0)
            {
                tmpDok.CzyJestDokumentPoId(tmpDok.korekta);
                cFunkcje.OknoWiadomosciOstrzezenie("Dokument jest korygowany dokumentem:" + tmpDok.nazwa + "\nNie można go ponownie korygować.");
                return;
            }
            fKorekta mForm = new fKorekta();
            mForm.Wywolanie = 1;
            mForm.Wywolanie_dokzak = this;
            mForm.MdiParent = mDanePodstawowe._MDI;
            mForm.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            mForm.Show();
            if (tmpDok.skorygowany != 0)
            {
                mForm.Odpalk(true);
            }
            else
            {
                mForm.Odpalk(false);
            }
            mForm.Focus();
        }

        /// <summary>
        /// Restores the window position and size, the panel state and the rights-based enabling of
        /// buttons and menu items, then shows or hides the note icon column. For restricted LAN
        /// users, every action starts disabled and is re-enabled bit by bit below.
        /// </summary>
        private void fListaDokumentowZakupowych_Load(object sender, EventArgs e)
        {
            //------powrót do poprzedniego położenia
            ObslugaFormy myForm = new ObslugaFormy(this, nazwaFormy);
            myForm.OdczytaniePozycji();
            //------koniec powrotu

            UstawMinimalnyRozmiarOkna();//ustalamy minimalny rozmiar okna uzależnionej od skali ekranu

            //ustawienie mniejszego panelu flag
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));

            //prawa dostępu
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                //przyciski
                btEdycja.Enabled = false;
                btUsun.Enabled = false;
                btDodaj.Enabled = false;
                btKorekta.Enabled = false;

                mnuRejestry.Enabled = false;
                mnuNierozliczoneDokumenty.Enabled = false;
                mnuOplac.Enabled = false;
                mnuZakupyZaOkres.Enabled = false;
                mnuKosztyZaOkres.Enabled = false;

                // Bits of p_ZAKUPY: 2 add, 4 edit, 8 delete, 32 correct, 16 the purchase and cost
                // reports; the same bits guard the function keys and the double-click.
                if ((mDanePodstawowe.p_ZAKUPY & 2) == 2)
                {
                    btDodaj.Enabled = true;
                }
                if ((mDanePodstawowe.p_ZAKUPY & 4) == 4)
                {
                    btEdycja.Enabled = true;
                }
                if ((mDanePodstawowe.p_ZAKUPY & 8) == 8)
                {
                    btUsun.Enabled = true;
                }
                if ((mDanePodstawowe.p_ZAKUPY & 32) == 32)
                {
                    btKorekta.Enabled = true;
                }

                //menu kontekstowe
                if ((mDanePodstawowe.p_ZAKUPY & 16) == 16)
                {
                    mnuRejestry.Enabled = true;
                    mnuZakupyZaOkres.Enabled = true;
                    mnuKosztyZaOkres.Enabled = true;
                }

                // Paying depends on the finance rights (bit 2 of p_FINANSE), not on the purchase
                // rights.
                if ((mDanePodstawowe.p_FINANSE & 2) == 2)
                {
                    mnuOplac.Enabled = true;
                }

                // The unsettled-documents report needs both the purchase report bit and bit 1 of
                // p_FINANSE.
                int mZakupy16 = mDanePodstawowe.p_ZAKUPY & 16;
                int mFinanse1 = mDanePodstawowe.p_FINANSE & 1;
                if (mZakupy16 == 16 && mFinanse1 == 1)
                {
                    mnuNierozliczoneDokumenty.Enabled = true;
                }
            }
            //Ustawienie notatek
            if (mDanePodstawowe.NotatkiNaLiscieZakupy)
            {
                Grid.Columns["colCzyNota"].Visible = true;
            }
            else
            {
                Grid.Columns["colCzyNota"].Visible = false;
            }
        }
        /// <summary>
        /// Enlarges a window restored too small. Example: at scale 1.25, a width of 250 or less
        /// (200 × 1.25) becomes 750, and a height of 62 or less becomes 625.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scale = mDanePodstawowe.CalculateScaleFactor(this);

            if (this.Width <= (int)(200 * scale))
            {
                this.Width = (int)(600 * scale);
            }
            if (this.Height <= (int)(50 * scale))
            {
                this.Height = (int)(500 * scale);
            }
        }

        /// <summary>
        /// Applies the optional row striping, hides the technical columns and restores the saved
        /// widths. The saved value looks like "colNazwa:120;colData:70;..." as written on close. An
        /// entry that names an unknown column or has a non-numeric width is skipped by the catch.
        /// </summary>
        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }
            // Column 0 is colId.
            Grid.Columns[0].Visible = false;
            Grid.Columns["colKorekta"].Visible = false;
            Grid.Columns["colSkorygowany"].Visible = false;


            // An empty result leaves the designer widths in place.
            string WyswietlaneKolumny = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (WyswietlaneKolumny != "")
            {
                string[] splitString = WyswietlaneKolumny.Split(';');
                foreach (string kolumna in splitString)
                {
                    string[] splitKolumna = kolumna.Split(':');
                    try
                    {
                        Grid.Columns[splitKolumna[0]].Width = Convert.ToInt32(splitKolumna[1]);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Fires 10 s after the last type-ahead key. Unless PamietajWyszukiwanie is set, the phrase
        /// is cleared and the list is unfiltered. The timer then disables itself until the next key
        /// press restarts it.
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

        /// <summary>
        /// Opens a new FZ, but only when a row with a non-zero id is selected.
        /// </summary>
        private void mnuFakturaZakupu_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            DodajFakturaZakupowa();
        }

        private void btWiecej_Click(object sender, EventArgs e)
        {
            System.Drawing.Point mPoint = new System.Drawing.Point(-20, 42);
            ContextMenu3.Show((Control)sender, mPoint);
        }

        /// <summary>
        /// The function keys mirror the buttons and check the same p_ZAKUPY bits as
        /// fListaDokumentowZakupowych_Load. F4, F5 and F8 return early when the loaded table is
        /// empty; the action methods also check the visible rows.
        /// </summary>
        private void fListaDokumentowZakupowych_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    e.Handled = true;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_ZAKUPY & 2) == 2)
                        {
                            DodajFakturaZakupowa();
                        }
                    }
                    else
                    {
                        DodajFakturaZakupowa();
                    }
                    break;
                // Shows the "Zakup na podstawie" menu at the sender, which for this form-level
                // handler is the form itself.
                case Keys.F3:
                    e.Handled = true;
                    System.Drawing.Point mPoint = new System.Drawing.Point(-20, 42);
                    menuDokumenty.Show((Control)sender, mPoint);
                    break;
                case Keys.F5:
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1) return;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_ZAKUPY & 32) == 32)
                        {
                            KorektaC();
                        }
                    }
                    else
                    {
                        KorektaC();
                    }
                    break;
                case Keys.F4:
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1) return;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_ZAKUPY & 4) == 4)
                        {
                            EdytujC();
                        }
                    }
                    else
                    {
                        EdytujC();
                    }
                    break;
                case Keys.F8:
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1) return;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_ZAKUPY & 8) == 8)
                        {
                            UsunC();
                        }
                    }
                    else
                    {
                        UsunC();
                    }
                    break;
                case Keys.F12:
                    e.Handled = true;
                    System.Drawing.Point mPoint1 = new System.Drawing.Point(-20, 42);
                    mnuDrukuj.Show((Control)btDrukuj, mPoint1);
                    break;

            }

            // Ctrl+N opens the note of the current document, the same shortcut shown on
            // mnuNotatka.
            if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                OtworzNotatke();
            }
        }

        /// <summary>
        /// Type-ahead search while focus is outside lbSzukaj. Each key restarts czas, so the search
        /// clears 10 s after the last key. Backspace and '.' both remove the last character, Esc
        /// and Enter are ignored, other control characters are swallowed, and any other character
        /// is appended. Example: typing "k", "o", "r" then "." leaves "ko" in the box and the
        /// filter.
        /// </summary>
        private void fListaDokumentowZakupowych_KeyPress(object sender, KeyPressEventArgs e)
        {
            czas.Enabled = false;
            czas.Enabled = true;
            if (!Sz)
            {
                if (e.KeyChar == '.')
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                else
                {
                    if (e.KeyChar == 8)
                    {
                        if (mSzukana.Length > 0)
                        {
                            mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                        }
                        lbSzukaj.Text = mSzukana;
                        Szukaj();
                    }
                    else
                    {
                        if (e.KeyChar == 27)
                        {
                        }
                        else
                        {
                            if (e.KeyChar == '\r')
                            {
                            }
                            else
                            {
                                if (char.IsControl((e.KeyChar)))
                                {
                                    if (e.KeyChar == 'S')
                                    {
                                    }
                                    else
                                    {
                                        e.Handled = true;
                                        return;
                                    }
                                }
                                mSzukana += e.KeyChar.ToString();
                                lbSzukaj.Text = mSzukana;
                                Szukaj();
                            }
                        }
                    }

                }

            }
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            Sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            // While the box has focus, its own text is the phrase, so the form's type-ahead
            // handler stays out.
            Sz = true;
        }

        /// <summary>
        /// Enter adopts the box's text as the type-ahead buffer too, so later type-ahead keys
        /// continue from it instead of from older text.
        /// </summary>
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                mSzukana = lbSzukaj.Text;
                Szukaj();

            }
        }


        /// <summary>
        /// Each button swaps to its pressed icon (the name ending in 2) on mouse down and back to
        /// the normal icon on mouse up.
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

        private void btKorekta_MouseDown(object sender, MouseEventArgs e)
        {
            btKorekta.Image = cFunkcje.Icona("icon_korekta2");
        }

        private void btKorekta_MouseUp(object sender, MouseEventArgs e)
        {
            btKorekta.Image = cFunkcje.Icona("icon_korekta");
        }

        private void btDrukuj_MouseDown(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
        }

        private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }

        /// <summary>
        /// Opens a modal payment dialog for the current document: fRozlicz with argument 1 when
        /// PROPLUS and WlaczFinanse are both on, fOplac otherwise.
        /// </summary>
        private void mnuOplac_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.WlaczFinanse)
            {
                fRozlicz mForm = new fRozlicz(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), 1);
                mForm.ShowDialog();
            }
            else
            {
                fOplac mForm = new fOplac(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)));
                mForm.ShowDialog();
            }
        }

        /// <summary>
        /// Runs from the form's Closed event with null arguments. Saves the position, then the
        /// widths as "name:width" pairs joined by ";" for StylTabeli to parse, then whether the
        /// button panel is collapsed, and finally refreshes the cached parameters.
        /// </summary>
        private void fListaDokumentowZakupowych_FormClosed(object sender, FormClosedEventArgs e)
        {

            //------zapamiętanie wielkości okna
            ObslugaFormy gq = new ObslugaFormy(this, nazwaFormy);
            gq.ZapiszPozycji();
            //koniec zapamietania

            List<string> mSzerokosci = new List<string>();
            // Only these columns are stored; the hidden technical columns keep their designer
            // widths.
            mSzerokosci.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
            mSzerokosci.Add("colNumerDokDos:" + Grid.Columns["colNumerDokDos"].Width.ToString());
            mSzerokosci.Add("colData:" + Grid.Columns["colData"].Width.ToString());
            mSzerokosci.Add("colTermin:" + Grid.Columns["colTermin"].Width.ToString());
            mSzerokosci.Add("colKontrahent:" + Grid.Columns["colKontrahent"].Width.ToString());
            mSzerokosci.Add("colNip:" + Grid.Columns["colNip"].Width.ToString());
            mSzerokosci.Add("colNetto:" + Grid.Columns["colNetto"].Width.ToString());
            mSzerokosci.Add("colPozostalo:" + Grid.Columns["colPozostalo"].Width.ToString());
            mSzerokosci.Add("colBrutto:" + Grid.Columns["colBrutto"].Width.ToString());
            mSzerokosci.Add("colOpis:" + Grid.Columns["colOpis"].Width.ToString());
            mSzerokosci.Add("colCzykorekta:" + Grid.Columns["colCzykorekta"].Width.ToString());
            mSzerokosci.Add("colCzyNota:" + Grid.Columns["colCzyNota"].Width.ToString());

            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", String.Join(";", mSzerokosci), mDanePodstawowe.idUzytkownik);

            // A panel no wider than 54 pixels times the scale counts as collapsed, the same test
            // btMinMax_Click uses. Example: at scale 1.5 the limit is 81, so an expanded 189-pixel
            // panel saves 0 and a collapsed 81-pixel one saves 1.
            int wartosc = 54;
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1)
            {
                wartosc = (int)(54 * scale);
            }
            if (panelPrzyciski.Width > wartosc)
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
        /// Switches the button panel between collapsed (min 1: icons only, splitter at 54 px times
        /// the scale) and expanded (any other value: captions back, 126 px times the scale). The
        /// toggle button gets the icon for the opposite action.
        /// </summary>
        private void MinMax(int min = 0)
        {
            //mniejszy

            if (min == 1)
            {

                btDodaj.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btKorekta.Text = "";
                btDrukuj.Text = "";

                float scale2 = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54 * scale2);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                //większy
                btDodaj.Text = "Dodaj (F2)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btKorekta.Text = "Korekta (F5)";
                btDrukuj.Text = "Wydruki (F12)";

                float scale = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(126 * scale);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }

        }

        /// <summary>
        /// Decides from the panel's current width rather than from a stored flag, so the toggle
        /// stays in step with whatever MinMax last set.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int wartosc = 54;
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1)
            {
                wartosc = (int)(54 * scale);
            }
            if (panelPrzyciski.Width > wartosc)
            {
                MinMax(1);
            }
            else
            {
                MinMax();
            }
        }

        /// <summary>
        /// Shows the pressed icon for the toggle, chosen by the same width test as the click.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int wartosc = 54;
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1)
            {
                wartosc = (int)(54 * scale);
            }
            if (panelPrzyciski.Width > wartosc)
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
            int wartosc = 54;
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1)
            {
                wartosc = (int)(54 * scale);
            }
            if (panelPrzyciski.Width > wartosc)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }

        /// <summary>
        /// Only the in-memory filter changes, so no query is run.
        /// </summary>
        private void cbNieRozliczone_CheckedChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        /// <summary>
        /// The period is part of the SQL, so unlike the type and unsettled filters it needs a full
        /// reload. It is saved first so that reopening the form restores it.
        /// </summary>
        private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!czyMoznaSzukaj) return;
            ZapiszOkresyDoParametrow();
            NoweDane();
        }

        private void ZapiszOkresyDoParametrow()
        {
            mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Only in the PRO edition: enables Opłać when the current row still has an amount to pay
        /// (and, for restricted LAN users, bit 2 of p_FINANSE is set), then shows the context menu
        /// at the pointer on a right click. Every click restarts timer1.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            if (mDanePodstawowe.PRO == 1)
            {
                if (Grid.Rows.Count < 1) return;
                if (Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colPozostalo"].Value) != 0)
                {
                    mnuOplac.Enabled = true;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        mnuOplac.Enabled = false;
                        if ((mDanePodstawowe.p_FINANSE & 2) == 2)
                        {
                            mnuOplac.Enabled = true;
                        }
                    }
                }
                else
                {
                    mnuOplac.Enabled = false;
                }

                if (e.Button == MouseButtons.Right)
                {
                    System.Drawing.Point mPoint = new System.Drawing.Point(e.X, e.Y);
                    mnuKontekstowe.Show((Control)sender, mPoint);
                }
            }
            timer1.Stop();
            timer1.Start();
        }

        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the check and restarted afterwards, so the next check
            // comes a full interval after this one ends.
            timer1.Stop();
            // Checks only for MySQL or LAN databases, and skips the check while archiving is
            // running.
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
                {
                    DataTable dt = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from dok where typ in (" + cTypDokZapytanieSelect.Zakupowe + ")  ", 0);
                    try
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // When no purchase document exists, max returns an empty value; its
                            // conversion fails and the catch ignores it.
                            DateTime aktualizacja = Convert.ToDateTime(dt.Rows[0].ItemArray[0].ToString());
                            // Reloads only when a purchase document changed after the last
                            // load. NoweDane resets aktualnyCzas before it loads, so a single
                            // change triggers only one reload.
                            if (aktualnyCzas < aktualizacja)
                            {
                                NoweDane();
                            }
                        }
                    }
                    catch { }
                }
            }
            timer1.Start();
        }

        /// <summary>
        /// Scrolling restarts the interval, so no reload happens within 10 s of the last scroll.
        /// </summary>
        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Focus goes to the grid on activation, so arrow keys and type-ahead act on the list.
        /// </summary>
        private void fListaDokumentowZakupowych_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        /// <summary>
        /// Down arrow moves from the search box to the grid; Handled stops the box from processing
        /// the key.
        /// </summary>
        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Grid.Focus();
            }
        }

        /// <summary>
        /// Colours rows that still have an amount to pay by the number of days past the due date
        /// (today minus termin, in whole days): above 0 red, exactly 0 blue, -1 to -3 dark orange,
        /// earlier dates no colour. Example: due three days from now gives -3 and orange; due
        /// yesterday gives 1 and red. Fully paid rows are never coloured. Errors such as a DBNull
        /// termin are swallowed.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (mDanePodstawowe.KolowaniePrzeterminowane && e.RowIndex >= 0)
                {
                    decimal mPozostaloN;
                    mPozostaloN = 0;
                    mPozostaloN = Convert.ToDecimal(Grid.Rows[e.RowIndex].Cells["colPozostalo"].Value.ToString());

                    DateTime mTermin;
                    mTermin = default(DateTime);
                    mTermin = Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colTermin"].Value);

                    // Converting through the short date string drops the time of day, so the
                    // difference counts calendar days.
                    DateTime mDataAktualna = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                    int mIleDni = 0;
                    mIleDni = (int)(mDataAktualna - mTermin).TotalDays;

                    if (mIleDni > 0 && mPozostaloN != 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else if (mIleDni == 0 && mPozostaloN != 0)
                    {
                        e.CellStyle.ForeColor = Color.Blue;
                    }
                    else if (mIleDni >= -3 && mPozostaloN != 0)
                    {
                        e.CellStyle.ForeColor = Color.DarkOrange;
                    }
                }
                //ikony notatki czynotatka
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
                {
                    // colCzyNota has no data of its own; the icon appears only where the hidden
                    // czynotatka column is "N".
                    if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                    {
                        e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Edits the note of the current document in a modal fNotatka and saves it only when the
        /// dialog reports Zapisane. The list is not reloaded here, so the grid's czynotatka flag
        /// stays as it was loaded.
        /// </summary>
        private void OtworzNotatke()
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok tmpDok = new cDok();
            tmpDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            fNotatka nowaNotatka = new fNotatka();
            nowaNotatka.Notatka = tmpDok.notatka;
            nowaNotatka.Tytul = tmpDok.nazwa;
            nowaNotatka.ShowDialog();
            if (nowaNotatka.Zapisane)
            {
                tmpDok.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), nowaNotatka.Notatka);

            }
        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            OtworzNotatke();
        }

        /// <summary>
        /// The type filter is applied in memory only.
        /// </summary>
        private void cbTypyDokomentow_SelectedIndexChanged(object sender, EventArgs e)
        {

            Szukaj();
        }


        /// <summary>
        /// At a scale other than 1, the grid and the totals panel are sized by hand from the
        /// splitter. At scale 1, only the widths and the panel top are set. Example: with the
        /// splitter at 886×461 and its distance at 126, the grid gets 886-126-21 = 739, the panel
        /// gets 745, and the panel top is 461-44-10 = 407.
        /// </summary>
        private void fListaDokumentowZakupowych_Paint(object sender, PaintEventArgs e)
        {
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1f)
            {
                // Tabela - ustawiamy ręcznie
                Size siatkaRozmiar = new Size
                {
                    Width = spliter.Size.Width - spliter.SplitterDistance - (int)(15 * scale),
                    Height = panelSumowania.Size.Height
                };
                panelSumowania.Size = siatkaRozmiar;

                siatkaRozmiar = new Size
                {
                    Width = spliter.Size.Width - spliter.SplitterDistance - (int)(21 * scale),
                    Height = spliter.Size.Height - (int)(50 * scale) - panelSumowania.Size.Height,
                };
                Grid.Size = siatkaRozmiar;

                panelSumowania.Top = spliter.Size.Height - panelSumowania.Height - (int)(10 * scale);
            }
            else
            {
                Size siatkaRozmiar = Grid.Size;
                siatkaRozmiar.Width = spliter.Size.Width - spliter.SplitterDistance - 21; // 21 – margines
                Grid.Size = siatkaRozmiar;

                siatkaRozmiar = panelSumowania.Size;
                siatkaRozmiar.Width = spliter.Size.Width - spliter.SplitterDistance - 15; // 15 – margines
                panelSumowania.Size = siatkaRozmiar;
                panelSumowania.Top = spliter.Size.Height - panelSumowania.Height - 10; // 10 – margines
            }
        }

        /// <summary>
        /// Header tooltips name the two icon columns. For data rows, the correction column looks up
        /// the linked document names and the note column fetches the note text; both query the
        /// database on each tooltip request.
        /// </summary>
        private void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzykorekta")
            {
                e.ToolTipText = "Korekta";
            }
            if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
            {
                e.ToolTipText = "Notatka";
            }
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzykorekta")
            {
                if ((Grid.Rows[e.RowIndex].Cells["colKorekta"].Value != System.DBNull.Value && Grid.Rows[e.RowIndex].Cells["colKorekta"].Value.ToString() != "") || (Grid.Rows[e.RowIndex].Cells["colSkorygowany"].Value != System.DBNull.Value && Grid.Rows[e.RowIndex].Cells["colSkorygowany"].Value.ToString() != ""))
                {
                    e.ToolTipText = nazwyKorekty(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
                }

            }
            //ikony notatki
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
            {
                if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                {
                    e.ToolTipText = pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
                }
            }
        }

        /// <summary>
        /// Joins the two linked names. Example: bb "K/1" with aa "F/7" gives "Korekta \nK/1\nF/7";
        /// an empty bb gives just aa; two empty names give "".
        /// </summary>
        private string nazwyKorekty(int id)
        {

            string bb = cDok.pobierzNazwaDokumentuKorygowanego(id);
            string aa = cDok.pobierzNazwaDokumentuSkorygowanego(id);
            return (bb != "" ? "Korekta \n" + bb : "") + (bb != "" && aa != "" ? "\n" : "") + aa;
        }

        /// <summary>
        /// Reads the note from the database each time, so the tooltip shows the saved text even
        /// when the grid was loaded earlier. Id 0 returns "" without a lookup.
        /// </summary>
        private string pobierzTrescNotatki(int idDok)
        {
            if (idDok == 0) return "";
            cDok tmpDok = new cDok();
            tmpDok.CzyJestDokumentPoId(idDok);
            return tmpDok.notatka;
        }

        private void mnuKosztyZaOkres_Click(object sender, EventArgs e)
        {
            fwSprzedaz mForm = new fwSprzedaz(2);
            mForm.MdiParent = mDanePodstawowe._MDI;
            mForm.Show();
        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void mnuPodglad_Click(object sender, EventArgs e)
        {
            PodgladDokument();
        }

        /// <summary>
        /// Builds a "zakupy" printout of the current document and shows it only when Podglad
        /// returns true.
        /// </summary>
        private void PodgladDokument()
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            wDokumentZakup tmpDok = new wDokumentZakup(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "zakupy", false);
            tmpDok.MdiParent = mDanePodstawowe._MDI;
            if(tmpDok.Podglad())
            tmpDok.Show();
        }

        private void mnuDrukujDokument_Click(object sender, EventArgs e)
        {
            DrukujDokumnet();
        }

        /// <summary>
        /// Prints the same printout directly; the form is never shown.
        /// </summary>
        private void DrukujDokumnet()
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            wDokumentZakup tmpDok = new wDokumentZakup(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "zakupy", false);
            tmpDok.MdiParent = mDanePodstawowe._MDI;
            tmpDok.Drukuj();
        }

        /// <summary>
        /// Creates a new document from the current one, which must be an FZ. The sales fDokument is
        /// loaded with the source ID through Odpal, then Dok_na_Dok("FZ") is applied. Any other
        /// type only produces a warning.
        /// </summary>
        private void ZakupNaPostawie()
        {
            int idForm = 0;
            if (Grid.Rows.Count < 1) return;
            idForm = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            if (idForm == 0) return;
            cDok tmpDok = new cDok();
            tmpDok.CzyJestDokumentPoId(idForm);
            if (tmpDok.typ == JakiTyp("FZ"))
            {
                ZaldeVel.Sprzedaz.fDokument mForm = new ZaldeVel.Sprzedaz.fDokument();
                mForm.MdiParent = mDanePodstawowe._MDI;
                mForm.Wywolanie = 1;
                mForm.Wywolanie_dokzak = this;
                mForm.ID = idForm;
                mForm.Show();
                mForm.Odpal();
                mForm.Dok_na_Dok("FZ");
                mForm.Focus();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu.");
            }
        }


        private void menuZakupNaPodstawie_Click(object sender, EventArgs e)
        {
            ZakupNaPostawie();
        }

        /// <summary>
        /// Returns the id of the type whose Skrot equals typ, or 0 when none is found before
        /// czyPoczatek() returns true. On the first call typyDokumentow is null, so pierwszyRekord
        /// throws and the catch creates and loads the cache that later calls reuse.
        /// </summary>
        private int JakiTyp(string typ)
        {
            int id = 0;
            try
            {
                typyDokumentow.pierwszyRekord();
            }
            catch
            {
                typyDokumentow = new cTypDok(0);
                typyDokumentow.Odswiez();
                typyDokumentow.pierwszyRekord();
            }

            while (!typyDokumentow.czyPoczatek())
            {
                if (typyDokumentow.Skrot == typ)
                {
                    id = typyDokumentow.id;
                    break;
                }
                typyDokumentow.nastepnyRekord();
            }
            return id;
        }

        private void mnuZakupNaPodstawie_Click(object sender, EventArgs e)
        {
            ZakupNaPostawie();
        }

        private void mnuPodglad2_Click(object sender, EventArgs e)
        {
            PodgladDokument();
        }

        /// <summary>
        /// Restores the saved period. Example: a stored 3 selects the entry whose ShortName is "3";
        /// 0 or no stored value selects the first entry. This runs while czyMoznaSzukaj is false,
        /// so the change in selection neither saves nor reloads.
        /// </summary>
        private void WczytanieOkresowDoComboBox()
        {
            cbOkresy.DataSource = ZaldeVel.Class.Okresy.cOkresy.ListaPrzedzialow();
            cbOkresy.DisplayMember = "LongName";
            cbOkresy.ValueMember = "ShortName";

            if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                cbOkresy.SelectedValue = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik).ToString();

            }
            else
            {
                cbOkresy.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Checks the current row's counterparty as a VAT taxpayer. The NIP column joins nip2 and
        /// nip. Only its digits are counted, so "PL 123-456-78-90" passes with 10 digits, but the
        /// original text is what goes to Sprawdz. An empty NIP does nothing.
        /// </summary>
        private void mnuSprawdzPodatnikaVAT_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            string nip = Grid.Rows[Grid.CurrentRow.Index].Cells["colNip"].Value.ToString();
            if (nip != "")
            {
                //usuwanie niepotrzebnych spacji itp ze znalezionego numeru nip
                Regex remove = new Regex("[^0-9]");


                if (remove.Replace(nip, "").Length == 10)
                {
                    cSprawdzaniePodatnika mSprawdzam = new cSprawdzaniePodatnika();
                    mSprawdzam.Sprawdz(nip);
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny format NIP.");
                }
            }
        }

        /// <summary>
        /// After a header sort, moves the current cell back to the row picked last, using column 1
        /// because column 0, the id, is hidden.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            //po sortowaniu szukanie 
            foreach (DataGridViewRow Myrow in Grid.Rows)
            {
                if (Convert.ToInt32(Myrow.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = Myrow.Cells[1];
                    break;
                }
            }
        }

        /// <summary>
        /// Remembers the picked row for Grid_Sorted; a row with id 0 leaves the previous value in
        /// place.
        /// </summary>
        private void Grid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            //zapamietanie zaznaczonego
            if (Grid.CurrentRow == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            //zapamietanie zaznaczonego
            if (Grid.CurrentRow == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        /// <summary>
        /// Draws the note icon in the empty header of colCzyNota; setting Handled skips the default
        /// header painting.
        /// </summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_notatka_edit", e);
                e.Handled = true;
            }
        }
    }
}
