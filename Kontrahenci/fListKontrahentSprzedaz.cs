/*
 * Shows the sales lines of one contractor's sale documents in a read-only grid, newest line first.
 * The constructor keeps the contractor id and calls NoweDane, which queries the database and then
 * reapplies the search. Typing in the box only refilters the rows already loaded, while the
 * refresh button queries again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Zestawienie sprzedaży towarów wybranemu kontrahentowi: pozycje jego dokumentów sprzedaży,
    /// najnowsze na górze, z filtrem po kodzie, nazwie towaru i numerze dokumentu.
    /// </summary>
    internal class fListKontrahentSprzedaz : Form
    {
        /// <summary>
        /// Key passed to ObslugaFormy when the form loads and when it closes.
        /// </summary>
        private readonly string nazwaFormy = "LTs";
        private readonly int mId;
        private DataTable ds_dane;

        private DataGridView Grid;
        private TextBox lbSzukaj;
        private Label Label1;
        private Button btReload;

        internal fListKontrahentSprzedaz(int id)
        {
            mId = id;
            InitializeComponent();
            NoweDane();
        }

        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Cena jednostkowa to wartość netto przez ilość (np. netto 150 przy ilości 3 daje 50).
            ds_dane = cZapytanieSql.Tabela("SELECT dok.sprz, dane.indeks, dane.nazwa, dane.ilosc, (dane.netto / dane.ilosc) as cena, dane.netto, dok.nazwa AS nazwad " +
                "FROM dane INNER JOIN dok ON dane.nrdok = dok.id WHERE dok.typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ") and dok.idkontr = ? ORDER BY dane.id desc", mId);
            Grid.DataSource = ds_dane;
            // The new table has a fresh view, so the current search text must be set on it again.
            Szukaj();
            Grid.EnableDoubleBuffering();
            Cursor.Current = Cursors.Default;
        }

        private void Szukaj()
        {
            // Escapes the text for a DataView LIKE filter: [, ], * and % are put in brackets so
            // they match literally, and an apostrophe is doubled; for example 50% becomes 50[%].
            StringBuilder sb = new StringBuilder();
            foreach (char c in lbSzukaj.Text)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            string s = sb.ToString();
            ds_dane.DefaultView.RowFilter = "(indeks like '%" + s + "%' or nazwa like '%" + s + "%' or nazwad like '%" + s + "%')";
        }

        private void InitializeComponent()
        {
            this.Grid = new DataGridView();
            this.lbSzukaj = new TextBox();
            this.Label1 = new Label();
            this.btReload = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.Location = new Point(12, 40);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new Size(660, 410);
            foreach (var (nazwa, tytul, szerokosc) in new[] { ("sprz", "Data", 80), ("indeks", "Kod", 80), ("nazwa", "Nazwa towaru", 200), ("ilosc", "Ilość", 60), ("cena", "Cena jed.", 80), ("netto", "Wartość netto", 90), ("nazwad", "Nr dok.", 100) })
            {
                this.Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = nazwa, DataPropertyName = nazwa, HeaderText = tytul, Width = szerokosc });
            }
            // 
            // Label1, lbSzukaj, btReload
            // 
            this.Label1.Location = new Point(12, 14);
            this.Label1.AutoSize = true;
            this.Label1.Text = "Szukaj";
            this.lbSzukaj.Location = new Point(60, 10);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new Size(200, 20);
            this.lbSzukaj.TextChanged += (s, e) => Szukaj();
            this.btReload.Location = new Point(270, 8);
            this.btReload.Name = "btReload";
            this.btReload.Size = new Size(80, 24);
            this.btReload.Text = "Odśwież";
            this.btReload.Click += (s, e) => NoweDane();
            // 
            // fListKontrahentSprzedaz
            // 
            this.ClientSize = new Size(684, 462);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.lbSzukaj);
            this.Controls.Add(this.btReload);
            this.Name = "fListKontrahentSprzedaz";
            this.Text = "Zestawienie sprzedaży towarów dla wybranego kontrahenta";
            this.Load += (s, e) => new ObslugaFormy(this, nazwaFormy).OdczytaniePozycji();
            this.FormClosed += (s, e) => new ObslugaFormy(this, nazwaFormy).ZapiszPozycji();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
