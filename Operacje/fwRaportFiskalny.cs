using ZaldeVel.Sprzedaz;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Periodic report of the fiscal printer: the range of days and the kind of report (fiscal or
    /// not), printed through the configured printer.
    /// </summary>
    internal class fwRaportFiskalny : Form
    {
        public fwRaportFiskalny()
        {
            this.InitializeComponent();
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            cWykonajFiskalizacje cWykonajFiskalizacje = new cWykonajFiskalizacje();
            if (cWykonajFiskalizacje.Otwarcie())
            {
                DateTime od = this.dtOd.Value;
                DateTime doDnia = this.dtDo.Value;
                cWykonajFiskalizacje.RaportOkresowy(this.cbFiskalny.Checked ? 1 : 0, od.Year, od.Month, od.Day, doDnia.Year, doDnia.Month, doDnia.Day);
            }
            cWykonajFiskalizacje.Zamkniecie();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.dtOd = new DateTimePicker();
            this.dtDo = new DateTimePicker();
            this.cbFiskalny = new CheckBox();
            this.btDrukuj = new Button();
            this.btZamknij = new Button();
            base.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 16);
            this.label1.Text = "Od dnia";
            this.dtOd.Format = DateTimePickerFormat.Short;
            this.dtOd.Location = new Point(98, 12);
            this.dtOd.Name = "dtOd";
            this.dtOd.Size = new Size(120, 20);
            this.dtOd.TabIndex = 1;
            this.dtOd.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 16);
            this.label2.Text = "Do dnia";
            this.dtDo.Format = DateTimePickerFormat.Short;
            this.dtDo.Location = new Point(98, 38);
            this.dtDo.Name = "dtDo";
            this.dtDo.Size = new Size(120, 20);
            this.dtDo.TabIndex = 2;
            this.dtDo.Value = DateTime.Today;
            this.cbFiskalny.Checked = true;
            this.cbFiskalny.Location = new Point(15, 66);
            this.cbFiskalny.Name = "cbFiskalny";
            this.cbFiskalny.Size = new Size(203, 24);
            this.cbFiskalny.TabIndex = 3;
            this.cbFiskalny.Text = "Raport fiskalny";
            this.btDrukuj.Location = new Point(15, 100);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new Size(100, 23);
            this.btDrukuj.TabIndex = 4;
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.UseVisualStyleBackColor = true;
            this.btDrukuj.Click += this.btDrukuj_Click;
            this.btZamknij.Location = new Point(121, 100);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new Size(97, 23);
            this.btZamknij.TabIndex = 5;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += this.btZamknij_Click;
            base.AutoScaleDimensions = new SizeF(96F, 96F);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(232, 137);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.dtOd);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.dtDo);
            base.Controls.Add(this.cbFiskalny);
            base.Controls.Add(this.btDrukuj);
            base.Controls.Add(this.btZamknij);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "fwRaportFiskalny";
            this.Text = "Raport okresowy drukarki fiskalnej";
            base.ResumeLayout(false);
        }

        private IContainer components;
        private Label label1;
        private Label label2;
        internal DateTimePicker dtOd;
        internal DateTimePicker dtDo;
        internal CheckBox cbFiskalny;
        internal Button btDrukuj;
        private Button btZamknij;
    }
}
