/*
 * Base dialog for choosing a print period. The from/to fields start at the first of the current
 * month through today, the period menu replaces both with whole months or years, and the preview
 * and print buttons call Drukuj, which a derived window overrides and reads the fields in through
 * Data. Closing the window saves its position under nazwaFormy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Okno wyboru okresu wydruku: daty od/do (rrrr-mm-dd, domyślnie bieżący miesiąc), menu
    /// gotowych okresów pod btOkres oraz przyciski podglądu i wydruku, które wywołują Drukuj
    /// okna pochodnego. Położenie okna jest zapamiętywane pod nazwaFormy.
    /// </summary>
    internal class cWydruk : Form
    {
        protected Label Label2;
        protected TextBox txtOd;
        protected Label Label3;
        protected TextBox txtDo;
        protected Button btOkres;
        protected ContextMenuStrip menuOkresy;
        protected Button btPodglad;
        protected Button btDrukuj;
        protected Button btAnuluj;
        protected Button button1;

        /// <summary>
        /// The FormClosed handler reads this only at close time, so a derived constructor can
        /// replace it and keep a separate saved position.
        /// </summary>
        protected string nazwaFormy = "WYD";

        internal cWydruk()
        {
            InitializeComponent();
            DateTime dzis = DateTime.Today;
            txtOd.Text = new DateTime(dzis.Year, dzis.Month, 1).ToString("yyyy-MM-dd");
            txtDo.Text = dzis.ToString("yyyy-MM-dd");
        }

        /// <summary>Podgląd (cWydrukTyp.Podglad) albo wydruk zestawienia; robi to okno pochodne.</summary>
        protected virtual void Drukuj(cWydrukTyp typ)
        {
        }

        protected void OdczytaniePozycjiOkna()
        {
            new ObslugaFormy(this, nazwaFormy).OdczytaniePozycji();
        }

        /// <summary>Data z pola albo błąd z komunikatem dla użytkownika.</summary>
        protected static DateTime Data(TextBox pole)
        {
            DateTime data;
            // Parsing uses the current culture. Text that is not a date throws FormatException
            // with the text in the message, and any time part is dropped.
            if (!DateTime.TryParse(pole.Text, out data))
            {
                throw new FormatException("Niepoprawna data: " + pole.Text);
            }
            return data.Date;
        }

        private void UstawOkres(DateTime od, DateTime doDnia)
        {
            txtOd.Text = od.ToString("yyyy-MM-dd");
            txtDo.Text = doDnia.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// The period menu dates are captured once here, so a window left open past midnight still
        /// offers the periods of the day it opened. AddDays(-1) on the next month or year start
        /// gives the last day, e.g. the 30th for June.
        /// </summary>
        private void InitializeComponent()
        {
            DateTime dzis = DateTime.Today;
            DateTime miesiac = new DateTime(dzis.Year, dzis.Month, 1);
            DateTime rok = new DateTime(dzis.Year, 1, 1);
            this.Label2 = new Label();
            this.txtOd = new TextBox();
            this.Label3 = new Label();
            this.txtDo = new TextBox();
            this.btOkres = new Button();
            this.menuOkresy = new ContextMenuStrip();
            this.btPodglad = new Button();
            this.btDrukuj = new Button();
            this.btAnuluj = new Button();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // Label2
            // 
            this.Label2.Location = new Point(12, 15);
            this.Label2.Size = new Size(30, 20);
            this.Label2.Text = "Od:";
            // 
            // txtOd
            // 
            this.txtOd.Location = new Point(45, 12);
            this.txtOd.Name = "txtOd";
            this.txtOd.Size = new Size(85, 20);
            this.txtOd.TabIndex = 0;
            // 
            // Label3
            // 
            this.Label3.Location = new Point(140, 15);
            this.Label3.Size = new Size(30, 20);
            this.Label3.Text = "Do:";
            // 
            // txtDo
            // 
            this.txtDo.Location = new Point(172, 12);
            this.txtDo.Name = "txtDo";
            this.txtDo.Size = new Size(85, 20);
            this.txtDo.TabIndex = 1;
            // 
            // btOkres
            // 
            this.btOkres.Location = new Point(45, 40);
            this.btOkres.Name = "btOkres";
            this.btOkres.Size = new Size(212, 23);
            this.btOkres.TabIndex = 2;
            this.btOkres.Text = "Okres...";
            // 
            // menuOkresy
            // 
            this.menuOkresy.Items.Add("Bieżący miesiąc", null, (s, e) => UstawOkres(miesiac, miesiac.AddMonths(1).AddDays(-1)));
            this.menuOkresy.Items.Add("Poprzedni miesiąc", null, (s, e) => UstawOkres(miesiac.AddMonths(-1), miesiac.AddDays(-1)));
            this.menuOkresy.Items.Add("Bieżący rok", null, (s, e) => UstawOkres(rok, rok.AddYears(1).AddDays(-1)));
            this.menuOkresy.Items.Add("Poprzedni rok", null, (s, e) => UstawOkres(rok.AddYears(-1), rok.AddDays(-1)));
            // 
            // btPodglad
            // 
            this.btPodglad.Location = new Point(12, 140);
            this.btPodglad.Name = "btPodglad";
            this.btPodglad.Size = new Size(80, 25);
            this.btPodglad.TabIndex = 3;
            this.btPodglad.Text = "Podgląd";
            this.btPodglad.Click += (s, e) => Drukuj(cWydrukTyp.Podglad);
            // 
            // btDrukuj
            // 
            this.btDrukuj.Location = new Point(98, 140);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new Size(80, 25);
            this.btDrukuj.TabIndex = 4;
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.Click += (s, e) => Drukuj(cWydrukTyp.TYP_DRUKUJ);
            // 
            // btAnuluj
            // 
            this.btAnuluj.DialogResult = DialogResult.Cancel;
            this.btAnuluj.Location = new Point(184, 140);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(80, 25);
            this.btAnuluj.TabIndex = 5;
            this.btAnuluj.Text = "Zamknij";
            this.btAnuluj.Click += (s, e) => Close();
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.Visible = false;
            // 
            // cWydruk
            // 
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new Size(284, 176);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtOd);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtDo);
            this.Controls.Add(this.btOkres);
            this.Controls.Add(this.btPodglad);
            this.Controls.Add(this.btDrukuj);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosed += (s, e) => new ObslugaFormy(this, nazwaFormy).ZapiszPozycji();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
