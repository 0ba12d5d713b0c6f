/*
 * Edits one row of the nota table in a dialog. Load fills the boxes either from the stored row or,
 * for a new note, with a reserved number and the firm's data. Zapisz writes the boxes back through
 * cNota and, for a new note, then updates the numbering counter. The caller sets ID and Typ before
 * showing the form and reads Zapisane after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Sprzedaz.Numeracja;

namespace ZaldeVel.Noty
{
    /// <summary>
    /// Nota korygująca (tabela nota): numer i data noty, numer i daty (wystawienia i sprzedaży)
    /// korygowanego dokumentu, nabywca i sprzedawca z krajami. Nowa nota (ID 0) dostaje kolejny
    /// numer typu Typ, a jako nabywcę dane firmy (notę korygującą wystawia nabywca).
    /// </summary>
    internal class fNota : Form
    {
        private System.ComponentModel.IContainer components = null;
        internal TextBox txtNazwa;
        internal DateTimePicker txtData;
        internal TextBox txtNumer;
        internal DateTimePicker txtWystawienie;
        internal DateTimePicker txtSprzedaz;
        internal TextBox txtNabywca;
        internal TextBox txtKraj;
        internal TextBox txtSprzedawca;
        internal TextBox txtKrajSprzedawcy;
        internal Button btZapisz;
        internal Button btAnuluj;

        /// <summary>
        /// Counter value reserved at load for a new note and passed to SprawdzNumer after the
        /// insert; it stays 0 when editing.
        /// </summary>
        private int mNr;
        /// <summary>
        /// Country ids have no box: they come from the stored row or from the firm and are saved
        /// back unchanged, so editing a country's text does not change its id, and the seller's id
        /// stays 0 for a new note.
        /// </summary>
        private int mKrajId;
        private int mKrajSprzedawcyId;

        internal fNota()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 0 means a new note; any other value is the id of the row to edit.
        /// </summary>
        public int ID { get; set; }

        public int Typ { get; set; }

        public bool Zapisane { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtNazwa = new TextBox();
            this.txtData = new DateTimePicker();
            this.txtNumer = new TextBox();
            this.txtWystawienie = new DateTimePicker();
            this.txtSprzedaz = new DateTimePicker();
            this.txtNabywca = new TextBox();
            this.txtKraj = new TextBox();
            this.txtSprzedawca = new TextBox();
            this.txtKrajSprzedawcy = new TextBox();
            this.btZapisz = new Button();
            this.btAnuluj = new Button();
            this.SuspendLayout();

            this.txtNazwa.Location = new Point(130, 12);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new Size(160, 20);
            this.txtData.Format = DateTimePickerFormat.Short;
            this.txtData.Location = new Point(360, 12);
            this.txtData.Name = "txtData";
            this.txtData.Size = new Size(110, 20);
            this.txtNumer.Location = new Point(130, 40);
            this.txtNumer.Name = "txtNumer";
            this.txtNumer.Size = new Size(160, 20);
            this.txtWystawienie.Format = DateTimePickerFormat.Short;
            this.txtWystawienie.Location = new Point(360, 40);
            this.txtWystawienie.Name = "txtWystawienie";
            this.txtWystawienie.Size = new Size(110, 20);
            this.txtSprzedaz.Format = DateTimePickerFormat.Short;
            this.txtSprzedaz.Location = new Point(360, 68);
            this.txtSprzedaz.Name = "txtSprzedaz";
            this.txtSprzedaz.Size = new Size(110, 20);
            this.txtNabywca.Location = new Point(130, 96);
            this.txtNabywca.Multiline = true;
            this.txtNabywca.Name = "txtNabywca";
            this.txtNabywca.Size = new Size(340, 50);
            this.txtKraj.Location = new Point(130, 152);
            this.txtKraj.Name = "txtKraj";
            this.txtKraj.Size = new Size(160, 20);
            this.txtSprzedawca.Location = new Point(130, 178);
            this.txtSprzedawca.Multiline = true;
            this.txtSprzedawca.Name = "txtSprzedawca";
            this.txtSprzedawca.Size = new Size(340, 50);
            this.txtKrajSprzedawcy.Location = new Point(130, 234);
            this.txtKrajSprzedawcy.Name = "txtKrajSprzedawcy";
            this.txtKrajSprzedawcy.Size = new Size(160, 20);

            this.btZapisz.Location = new Point(314, 268);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new Size(75, 23);
            this.btZapisz.Text = "&Zapisz";
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.btAnuluj.Location = new Point(395, 268);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(75, 23);
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);

            this.ClientSize = new Size(484, 303);
            this.Controls.Add(new Label { Text = "Numer noty", Location = new Point(12, 15), AutoSize = true });
            this.Controls.Add(new Label { Text = "Data", Location = new Point(300, 15), AutoSize = true });
            this.Controls.Add(new Label { Text = "Numer dok.", Location = new Point(12, 43), AutoSize = true });
            this.Controls.Add(new Label { Text = "Z dnia", Location = new Point(300, 43), AutoSize = true });
            this.Controls.Add(new Label { Text = "Data sprzedaży", Location = new Point(260, 71), AutoSize = true });
            this.Controls.Add(new Label { Text = "Nabywca", Location = new Point(12, 99), AutoSize = true });
            this.Controls.Add(new Label { Text = "Kraj nabywcy", Location = new Point(12, 155), AutoSize = true });
            this.Controls.Add(new Label { Text = "Sprzedawca", Location = new Point(12, 181), AutoSize = true });
            this.Controls.Add(new Label { Text = "Kraj sprzedawcy", Location = new Point(12, 237), AutoSize = true });
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.txtNumer);
            this.Controls.Add(this.txtWystawienie);
            this.Controls.Add(this.txtSprzedaz);
            this.Controls.Add(this.txtNabywca);
            this.Controls.Add(this.txtKraj);
            this.Controls.Add(this.txtSprzedawca);
            this.Controls.Add(this.txtKrajSprzedawcy);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "fNota";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Nota korygująca";
            this.Load += new EventHandler(this.fNota_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void fNota_Load(object sender, EventArgs e)
        {
            Zapisane = false;
            if (ID != 0)
            {
                var nota = new cNota();
                nota.CzyJest(ID);
                txtNazwa.Text = nota.nazwa;
                txtNumer.Text = nota.numer;
                txtData.Value = nota.data;
                txtWystawienie.Value = nota.wystawienie;
                txtSprzedaz.Value = nota.sprzedaz;
                txtNabywca.Text = nota.nabywca;
                txtKraj.Text = nota.kraj;
                mKrajId = nota.krajId;
                txtSprzedawca.Text = nota.sprzedawca;
                txtKrajSprzedawcy.Text = nota.krajSprzedawcy;
                mKrajSprzedawcyId = nota.krajSprzedawcyId;
                return;
            }
            var numer = new KolejnyNumerDokumentu(Typ, DateTime.Today);
            // The number is taken for today's date and shown in the note-number box, where the
            // user may still change it before saving.
            numer.NowyNumerDokumentu(0);
            txtNazwa.Text = numer.NumerDokumentu;
            mNr = numer.Nr;
            var firma = new cFirma();
            // The buyer text joins name, street, postal code and city with single spaces and ends
            // with "NIP: " and the firm's tax number.
            txtNabywca.Text = firma.nazwa + " " + firma.ulicaPelna + " " + firma.kodPocztowy + " " + firma.miejscowosc + " NIP: " + firma.nip;
            txtKraj.Text = firma.kraj;
            mKrajId = firma.kraj_id;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Only the note number is required; other boxes may stay empty, and dates are stored
            // without their time.
            if (txtNazwa.Text.Trim() == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Podaj numer noty.");
                return;
            }
            var nota = new cNota
            {
                nazwa = txtNazwa.Text,
                numer = txtNumer.Text,
                data = txtData.Value.Date,
                wystawienie = txtWystawienie.Value.Date,
                sprzedaz = txtSprzedaz.Value.Date,
                nabywca = txtNabywca.Text,
                kraj = txtKraj.Text,
                krajId = mKrajId,
                sprzedawca = txtSprzedawca.Text,
                krajSprzedawcy = txtKrajSprzedawcy.Text,
                krajSprzedawcyId = mKrajSprzedawcyId
            };
            if (ID != 0)
            {
                nota.Zapisz(ID);
            }
            else
            {
                nota.Dodaj();
                // Licznik typu idzie za nadanym numerem noty.
                new KolejnyNumerDokumentu(Typ, txtData.Value).SprawdzNumer(mNr);
            }
            Zapisane = true;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;
            Close();
        }
    }
}
