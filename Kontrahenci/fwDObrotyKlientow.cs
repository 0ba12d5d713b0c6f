/*
 * Draws yearly charts of one contractor's turnover. The abstract base owns the year selector and
 * the chart panel. Changing the year runs Odswiez, which gets the subclass's values for the
 * half-open year range, stores them in wartosci and invalidates the panel. Paint then hands Rysuj
 * the panel inset by 10 pixels. One subclass draws gross sales per month as bars, and the other
 * draws net sales per goods name as a pie.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Wykres obrotów kontrahenta w wybranym roku (sprzedaż brutto z dokumentów sprzedaży):
    /// okno pochodne podaje wartości (Wartosci) i rysuje je na panelu wykresu.
    /// </summary>
    internal abstract class fWykresKontrahenta : Form
    {
        protected readonly int idKontrahenta;
        protected NumericUpDown nudRok;
        protected Panel panelWykres;
        protected List<KeyValuePair<string, decimal>> wartosci = new List<KeyValuePair<string, decimal>>();

        protected fWykresKontrahenta(int id, string tytul)
        {
            idKontrahenta = id;
            InitializeComponent();
            cKontrahent k = new cKontrahent { id = id };
            Text = tytul + (k.CzyJest() ? ": " + k.nazwa : "");
            // Runs Wartosci from the base constructor, before any derived constructor body, so
            // overrides must not depend on fields set there.
            Odswiez();
        }

        /// <summary>Etykiety i wartości wykresu dla roku [od, od+1 rok).</summary>
        protected abstract List<KeyValuePair<string, decimal>> Wartosci(DateTime od, DateTime doDnia);

        protected abstract void Rysuj(Graphics g, Rectangle obszar);

        private void Odswiez()
        {
            // For year Y the range runs from 1 January of Y up to, but not including, 1 January of
            // Y+1, which matches wyst < ? in the queries.
            DateTime od = new DateTime((int)nudRok.Value, 1, 1);
            wartosci = Wartosci(od, od.AddYears(1));
            panelWykres.Invalidate();
        }

        private void InitializeComponent()
        {
            this.nudRok = new NumericUpDown();
            this.panelWykres = new Panel();
            this.SuspendLayout();
            this.Controls.Add(new Label { Text = "Rok", Location = new Point(12, 14), AutoSize = true });
            this.nudRok.Location = new Point(50, 10);
            this.nudRok.Minimum = 2000;
            this.nudRok.Maximum = 2100;
            this.nudRok.Value = DateTime.Today.Year;
            this.nudRok.Size = new Size(70, 20);
            this.nudRok.ValueChanged += (s, e) => Odswiez();
            this.panelWykres.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelWykres.BackColor = Color.White;
            this.panelWykres.Location = new Point(12, 40);
            this.panelWykres.Size = new Size(620, 360);
            this.panelWykres.Paint += (s, e) => Rysuj(e.Graphics, new Rectangle(10, 10, panelWykres.Width - 20, panelWykres.Height - 20));
            this.panelWykres.Resize += (s, e) => panelWykres.Invalidate();
            this.ClientSize = new Size(644, 412);
            this.Controls.Add(this.nudRok);
            this.Controls.Add(this.panelWykres);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>Słupkowy wykres sprzedaży brutto kontrahentowi w kolejnych miesiącach roku.</summary>
    internal class fwDObrotyKlientow : fWykresKontrahenta
    {
        internal fwDObrotyKlientow(int id) : base(id, "Wykres obrotów kontrahenta")
        {
        }

        protected override List<KeyValuePair<string, decimal>> Wartosci(DateTime od, DateTime doDnia)
        {
            DataTable t = cZapytanieSql.Tabela("select wyst, brutto from dok where idkontr = ? and typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ") and wyst >= ? and wyst < ?", idKontrahenta, od, doDnia);
            // Sums the rows in memory by the month of wyst. There are always twelve labels, 01 to
            // 12, and a month with no documents or a null brutto adds 0.
            return Enumerable.Range(1, 12).Select(m => new KeyValuePair<string, decimal>(m.ToString("00"),
                t.Rows.Cast<DataRow>().Where(r => Convert.ToDateTime(r["wyst"]).Month == m).Sum(r => r["brutto"] == DBNull.Value ? 0m : Convert.ToDecimal(r["brutto"])))).ToList();
        }

        protected override void Rysuj(Graphics g, Rectangle obszar)
        {
            // The scale is at least 1, so an empty year does not divide by zero, and heights use
            // absolute values. Example: a height of 340 less 40 for labels gives 300, so 500
            // against a max of 1000 makes a 150-pixel bar.
            decimal max = Math.Max(1m, wartosci.Select(w => Math.Abs(w.Value)).DefaultIfEmpty(0m).Max());
            // Each month gets an equal slot; for example, 600 pixels over 12 months gives 50, and
            // the bar is 8 pixels narrower to leave a 4-pixel gap on each side.
            int szerokosc = obszar.Width / Math.Max(1, wartosci.Count);
            for (int i = 0; i < wartosci.Count; i++)
            {
                int wysokosc = (int)((obszar.Height - 40) * Math.Abs(wartosci[i].Value) / max);
                g.FillRectangle(Brushes.SteelBlue, obszar.Left + i * szerokosc + 4, obszar.Bottom - 20 - wysokosc, szerokosc - 8, wysokosc);
                g.DrawString(wartosci[i].Key, Font, Brushes.Black, obszar.Left + i * szerokosc + 4, obszar.Bottom - 16);
                g.DrawString(wartosci[i].Value.ToString("0"), Font, Brushes.Black, obszar.Left + i * szerokosc + 2, obszar.Bottom - 36 - wysokosc);
            }
        }
    }

    /// <summary>Kołowy wykres udziału towarów w sprzedaży netto kontrahentowi w roku (osiem największych i pozostałe).</summary>
    internal class fwDObrotyKlientowKolowy : fWykresKontrahenta
    {
        private static readonly Brush[] kolory = { Brushes.SteelBlue, Brushes.IndianRed, Brushes.SeaGreen, Brushes.Goldenrod, Brushes.MediumPurple, Brushes.Coral, Brushes.CadetBlue, Brushes.OliveDrab, Brushes.Gray };

        internal fwDObrotyKlientowKolowy(int id) : base(id, "Wykres kołowy obrotów kontrahenta")
        {
        }

        protected override List<KeyValuePair<string, decimal>> Wartosci(DateTime od, DateTime doDnia)
        {
            DataTable t = cZapytanieSql.Tabela("select p.nazwa, sum(p.netto) as netto from dane p inner join dok d on p.nrdok = d.id where d.idkontr = ? and d.typ in (" +
                cTypDokZapytanieSelect.Sprzedazowe + ") and d.wyst >= ? and d.wyst < ? group by p.nazwa order by sum(p.netto) desc", idKontrahenta, od, doDnia);
            List<KeyValuePair<string, decimal>> w = t.Rows.Cast<DataRow>().Select(r => new KeyValuePair<string, decimal>(Convert.ToString(r["nazwa"]), r["netto"] == DBNull.Value ? 0m : Convert.ToDecimal(r["netto"]))).ToList();
            // More than nine goods collapse into the top eight plus Pozostałe, which holds the
            // rest; for example, twelve become eight plus the sum of four. Nine or fewer stay as
            // they are, so there are at most nine slices for the nine colours.
            if (w.Count > 9)
            {
                w = w.Take(8).Concat(new[] { new KeyValuePair<string, decimal>("Pozostałe", w.Skip(8).Sum(x => x.Value)) }).ToList();
            }
            return w;
        }

        protected override void Rysuj(Graphics g, Rectangle obszar)
        {
            decimal suma = wartosci.Sum(w => Math.Abs(w.Value));
            if (suma == 0)
            {
                g.DrawString("Brak sprzedaży w tym roku.", Font, Brushes.Black, obszar.Location);
                return;
            }
            // The diameter is limited to half the width so the legend drawn to the right of the
            // pie fits.
            int d = Math.Min(obszar.Height, obszar.Width / 2);
            float kat = 0;
            for (int i = 0; i < wartosci.Count; i++)
            {
                // The sweep is proportional to the absolute share; for example, 250 of 1000 gives
                // 90 degrees and 25.0% in the legend. kat accumulates so each slice starts where
                // the previous one ended.
                float luk = (float)(360m * Math.Abs(wartosci[i].Value) / suma);
                g.FillPie(kolory[i % kolory.Length], obszar.Left, obszar.Top, d, d, kat, luk);
                g.FillRectangle(kolory[i % kolory.Length], obszar.Left + d + 20, obszar.Top + i * 20, 12, 12);
                g.DrawString(wartosci[i].Key + ": " + (100m * Math.Abs(wartosci[i].Value) / suma).ToString("0.0") + "%", Font, Brushes.Black, obszar.Left + d + 36, obszar.Top + i * 20 - 1);
                kat += luk;
            }
        }
    }
}
