/*
 * Shows the purchase-document line items of one contractor, whose id is passed to the constructor,
 * in a read-only grid that can be filtered by text. NoweDane loads the rows into ds_dane, and
 * Szukaj filters that table's DefaultView by the search text. The search text can be typed into
 * the search box or, while the box is not focused, typed anywhere on the form through KeyPress.
 * Window position and column widths are read when the form opens and saved per user under the
 * "LTz" form name when it closes.
 */
using ZaldeVel.Class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
    internal partial class fListKontrahentZakup : Form
    {
        /// <summary>
        /// The search text built up by the form-level KeyPress handler, kept in step with the box's
        /// text.
        /// </summary>
        private string mSzukana = "";
        private string mSzukana2 = "";
        /// <summary>
        /// Null until the first NoweDane call, then replaced by a fresh table on each reload.
        /// </summary>
        private DataTable ds_dane;
        private int m_Id;
        public int mId_
        {
            get => m_Id;
            set => m_Id = value;
        }

        // Wywołanie arkusza
        internal fListKontrahentZakup(int id)
        {            
            // Must be set before NoweDane, because the query filters on mId_.
            m_Id = id;
            InitializeComponent();       
            NoweDane();
            StylTabeli();
            // Turn on the KeyPreview property in order for
            // the form to receive key events before any 
            // controls on the form have a chance to handle
            // them.
            this.KeyPreview = true;
        }

        private void StylTabeli()
        {
            // The stored value has the form "name:width;name:width", e.g. "sprz:70;kod:90", and is
            // empty when nothing was saved; entries with a bad number, a missing colon or an
            // unknown column name are skipped by the empty catch.
            string tmp = mDanePodstawowe.mParametry.CzyJest($"{nazwaFormy}_columns", mDanePodstawowe.idUzytkownik);            
            if (tmp != "")
            {                
                foreach (string d in tmp.Split(';'))
                {
                    string[] a = d.Split(':');
                    try { Grid.Columns[a[0]].Width = Convert.ToInt32(a[1]); } catch { }
                }
            }
        }

        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            // On the first call ds_dane is still null, and the catch absorbs the resulting
            // exception.
            try { ds_dane.Clear(); } catch { }
            // Only documents of the purchase types for this contractor are loaded, newest line
            // first; cena is derived per line, e.g. netto 100 and ilosc 4 give 25.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel(@"SELECT dane.indeks,dane.nazwa,(dane.netto / dane.ilosc) as cena, dane.netto,dok.sprz, dok.nrdokdos AS nazwad, dane.ilosc FROM ((dane INNER JOIN dok ON dane.nrdok = dok.id) INNER JOIN klienci ON dok.idkontr = klienci.id )   where dok.typ in (" + cTypDokZapytanieSelect.Zakupowe + ") and dok.idkontr= " + mId_ + " order by dane.id desc", 0);
            Grid.Focus();
            // A new table brings a new DefaultView without a filter, so btReload runs Szukaj again
            // after reloading.
            try { Grid.DataSource = ds_dane; } catch { }
            // Włączenie podwójnego buforowania
            Grid.EnableDoubleBuffering();
            Cursor.Current = Cursors.Default;
        }

        public void Odswiez()
        {
            NoweDane();
        }

        private readonly string nazwaFormy = "LTz";

        private void fListKontrahentZakup_Load(object sender, EventArgs e)
        {
            ObslugaFormy mObslFormy = new ObslugaFormy(this, nazwaFormy);
            mObslFormy.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();
            if (mDanePodstawowe.ZwolnienieZVAT)
            {
                Grid.Columns["netto"].HeaderText = "Wartość";
            }
        }

        private void UstawMinimalnyRozmiarOkna()
        {
            // The thresholds scale with DPI; e.g. at factor 1.5 a width of at most 300 becomes 900
            // and a height of at most 75 becomes 750.
            float mScale = mDanePodstawowe.CalculateScaleFactor(this);            
            if (this.Width <= (int)(200 * mScale))
            {
                this.Width = (int)(600 * mScale);
            }            
            if (this.Height <= (int)(50 * mScale))
            {
                this.Height = (int)(500 * mScale);
            }
        }

        private void fListKontrahentZakup_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy mObslFormy = new ObslugaFormy(this, nazwaFormy);
            mObslFormy.ZapiszPozycji();            
            // The netto width is not stored, so that column opens at its designer width each time.
            List<string> lstColumns = new List<string>();
            lstColumns.Add("sprz:" + Grid.Columns["sprz"].Width.ToString());
            lstColumns.Add("kod:" + Grid.Columns["kod"].Width.ToString());
            lstColumns.Add("nazwa:" + Grid.Columns["nazwa"].Width.ToString());
            lstColumns.Add("ilosc:" + Grid.Columns["ilosc"].Width.ToString());
            lstColumns.Add("cena:" + Grid.Columns["cena"].Width.ToString());
            lstColumns.Add("nazwad:" + Grid.Columns["nazwad"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz($"{nazwaFormy}_columns", string.Join(";", lstColumns), mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();

        }

        /// <summary>
        /// True while the search box has focus, so the form-level KeyPress, which sees keys first
        /// because of KeyPreview, does not add the same character again.
        /// </summary>
        private bool Sz = false;
        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            Sz = true;
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            Sz = false;
        }

        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key except Enter copies the box text into mSzukana and filters again, including
            // arrow keys.
            if (e.KeyCode != Keys.Enter)
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }
        }

        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Marking the key handled keeps the text box from acting on the Down arrow once
                // focus moves to the grid.
                e.Handled = true;
                Grid.Focus();
            }
        }
        
        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
            Szukaj();
        }

        // Obsługa przycisków ukłądu numarycznego
        private void fListKontrahentZakup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Sz)
            {
                // A '.' works like Backspace, removing the last character; an empty search text
                // stays empty.
                if (e.KeyChar == '.')
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                // Backspace
                else if (e.KeyChar == 8)
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                else
                    // Escape
                    if (e.KeyChar == 27)
                {
                    return;
                }
                else
                        
                // Enter
                if (e.KeyChar != 13)
                {
                    // Control characters are swallowed; printable ones are appended, so "ab" plus
                    // 'c' gives "abc". Enter falls through and does nothing.
                    if (char.IsControl(e.KeyChar) && e.KeyChar != (char)Convert.ToInt16(Keys.S))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        mSzukana = mSzukana + e.KeyChar.ToString();
                        lbSzukaj.Text = mSzukana;
                        Szukaj();
                    }
                }
            }
        }
        
        private void Szukaj()
        {
            try
            {
                // The filter is built from the box text, not from mSzukana.
                mSzukana2 = lbSzukaj.Text;
                string szukana = EscapeLike(lbSzukaj.Text);
                // A row is kept when the text occurs anywhere in the code, product name or
                // document number.
                ds_dane.DefaultView.RowFilter =
                         " (" +
                         "indeks like '%" + szukana + "%'" +
                         " or nazwa like '%" + szukana + "%' " +
                         "  or nazwad like '%" + szukana + "%' " +                         
                         ") ";
            }
            catch (DataException ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        /// <summary>
        /// Makes user text literal inside a DataView LIKE pattern: "50%" becomes "50[%]", "O'Neil"
        /// becomes "O''Neil", and null becomes "".
        /// </summary>
        private static string EscapeLike(string tekst)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in tekst ?? "")
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
