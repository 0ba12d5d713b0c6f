using System;
using System.Windows.Forms;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Okno zestawienia za okres (podgląd, wydruk, PDF z wPodglad): daty od-do w pasku przycisków,
    /// a każde przygotowanie wydruku zbiera dane okresu [od, do] przez Zestaw okna pochodnego.
    /// </summary>
    internal abstract class fwZestawienieOkresu : wZestawienie
    {
        protected readonly DateTimePicker dtOd = new DateTimePicker { Name = "dtOd", Format = DateTimePickerFormat.Short, Width = 100 };
        protected readonly DateTimePicker dtDo = new DateTimePicker { Name = "dtDo", Format = DateTimePickerFormat.Short, Width = 100 };

        protected fwZestawienieOkresu(string szablon, string tytul) : base(szablon, tytul)
        {
            panelPrzyciski.Controls["btEmail"].Visible = false;
            dtOd.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtDo.Value = DateTime.Today;
            panelPrzyciski.Controls.Add(new Label { Text = "Od", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            panelPrzyciski.Controls.Add(dtOd);
            panelPrzyciski.Controls.Add(new Label { Text = "Do", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            panelPrzyciski.Controls.Add(dtDo);
            dtOd.ValueChanged += (s, e) => Podglad();
            dtDo.ValueChanged += (s, e) => Podglad();
        }

        /// <summary>Rejestruje (Dane, Parametr) dane zestawienia z dat od (włącznie) do (bez).</summary>
        protected abstract void Zestaw(DateTime od, DateTime doDnia);

        protected override bool Przygotuj(int id, string napis, bool dolacz)
        {
            Parametr("Od", dtOd.Value.ToString("yyyy-MM-dd"));
            Parametr("Do", dtDo.Value.ToString("yyyy-MM-dd"));
            Zestaw(dtOd.Value.Date, dtDo.Value.Date.AddDays(1));
            return base.Przygotuj(id, napis, dolacz);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Podglad();
        }
    }
}
