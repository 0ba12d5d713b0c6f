/*
 * Adds three option checkboxes to the export wizard. Generuj formats the chosen date range as
 * short date strings and hands it to cFormat3.Generuj with the three flags, and then returns null.
 */
using System.Windows.Forms;

namespace ZaldeVel.Operacje.Format30
{
    /// <summary>
    /// Kreator eksportu w formacie 3.0: okres i opcje cFormat3.Generuj (zakupy, paragony, mała
    /// księgowość); komunikat o wyniku pokazuje cFormat3.
    /// </summary>
    public partial class fwFormat3 : fwEksport
    {
        protected CheckBox chkZakupy;
        protected CheckBox chkParagony;
        protected CheckBox chkMalaKsiegowosc;

        public fwFormat3()
        {
            InitializeComponent();
        }

        protected override string NazwaPliku => "format3.txt";

        protected override string Filtr => "Pliki tekstowe (*.txt)|*.txt";

        protected override string Generuj(string plik)
        {
            // ToShortDateString follows the current culture's short date pattern, so the date text
            // cFormat3 receives depends on regional settings.
            new cFormat3().Generuj(plik, dtOd.Value.ToShortDateString(), dtDo.Value.ToShortDateString(),
                chkZakupy.Checked, chkParagony.Checked, chkMalaKsiegowosc.Checked);
            return null;
        }

        private void InitializeComponent()
        {
            this.chkZakupy = new System.Windows.Forms.CheckBox();
            this.chkParagony = new System.Windows.Forms.CheckBox();
            this.chkMalaKsiegowosc = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkZakupy
            // 
            this.chkZakupy.Checked = true;
            this.chkZakupy.Location = new System.Drawing.Point(108, 72);
            this.chkZakupy.Name = "chkZakupy";
            this.chkZakupy.Size = new System.Drawing.Size(200, 20);
            this.chkZakupy.TabIndex = 4;
            this.chkZakupy.Text = "Dokumenty zakupu";
            // 
            // chkParagony
            // 
            this.chkParagony.Location = new System.Drawing.Point(108, 96);
            this.chkParagony.Name = "chkParagony";
            this.chkParagony.Size = new System.Drawing.Size(200, 20);
            this.chkParagony.TabIndex = 5;
            this.chkParagony.Text = "Paragony";
            // 
            // chkMalaKsiegowosc
            // 
            this.chkMalaKsiegowosc.Location = new System.Drawing.Point(108, 120);
            this.chkMalaKsiegowosc.Name = "chkMalaKsiegowosc";
            this.chkMalaKsiegowosc.Size = new System.Drawing.Size(200, 20);
            this.chkMalaKsiegowosc.TabIndex = 6;
            this.chkMalaKsiegowosc.Text = "Mała księgowość";
            // 
            // fwFormat3
            // 
            this.Controls.Add(this.chkZakupy);
            this.Controls.Add(this.chkParagony);
            this.Controls.Add(this.chkMalaKsiegowosc);
            this.Name = "fwFormat3";
            this.Text = "Eksport w formacie 3.0";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
