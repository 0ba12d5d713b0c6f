/*
 * Options form derived from cWydruk for the sales-to-customers report over a date range. The
 * constructor stores the search text and sets nazwaFormy before InitializeComponent runs, and Load
 * restores the window position. The Drukuj override builds a wSprzedazKontahentom from txtOd,
 * txtDo, the stored search text and "rk", attaches it to the MDI parent and prints it in the
 * requested mode. It shows the window only for a preview, and any exception goes to an error box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
    class fwSprzedazKontahentom:cWydruk
    {
        private IContainer components;
        private Button button2;


        /// <summary>
        /// Passed unchanged to the report as its search filter.
        /// </summary>
        private string mSzukana = "";

       #region konstruktory
        internal fwSprzedazKontahentom(string Szukana)
        {
            mSzukana = Szukana;
            nazwaFormy = "WSK";
            InitializeComponent();
        }

        #endregion

        private void fwSprzedazK_Load(object sender, EventArgs e)
        {
            OdczytaniePozycjiOkna();
        }

        private void btOkres_Click(object sender, EventArgs e)
        {
            // The period menu opens 20 px left of and 20 px below the button's corner.
            Point point = new Point(-20, 20);
            menuOkresy.Show((Control)sender, point);
        }


        protected override void Drukuj(cWydrukTyp typ)
        {
            try
            {
                wSprzedazKontahentom d = new wSprzedazKontahentom(txtOd.Text,txtDo.Text,mSzukana,"rk");
                d.MdiParent = mDanePodstawowe._MDI;
                d.Drukuj(typ);
                
                // Only a preview needs the report window to stay visible; other print types use
                // Drukuj alone.
                if (typ == cWydrukTyp.Podglad )
                {
                    d.Show();
                }

            }
            catch (Exception x)
            {
                cFunkcje.OknoWiadomosciBlad(x.Message);
            }
        }

        #region kod generowany
        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników
        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fwSprzedazKontahentom));
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btOkres
            // 
            this.btOkres.Click += new System.EventHandler(this.btOkres_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(212, 106);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(62, 20);
            this.button2.TabIndex = 56;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // fwSprzedazKontahentom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(284, 176);
            this.Controls.Add(this.button2);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.Name = "fwSprzedazK";
            this.Text = "Sprzedaż kontrahentom za okres";
            this.Load += new System.EventHandler(this.fwSprzedazK_Load);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.btPodglad, 0);
            this.Controls.SetChildIndex(this.btDrukuj, 0);
            this.Controls.SetChildIndex(this.Label2, 0);
            this.Controls.SetChildIndex(this.txtOd, 0);
            this.Controls.SetChildIndex(this.Label3, 0);
            this.Controls.SetChildIndex(this.txtDo, 0);
            this.Controls.SetChildIndex(this.btOkres, 0);
            this.Controls.SetChildIndex(this.btAnuluj, 0);
            this.Controls.SetChildIndex(this.button2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
