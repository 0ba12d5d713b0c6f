namespace ZaldeVel
{
    partial class fNotatka
    {
        private System.Windows.Forms.Label lblTytul;
        private System.Windows.Forms.TextBox txtNotatka;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;

        private void InitializeComponent()
        {
            this.lblTytul = new System.Windows.Forms.Label();
            this.txtNotatka = new System.Windows.Forms.TextBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.lblTytul.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTytul.Location = new System.Drawing.Point(12, 9);
            this.lblTytul.Name = "lblTytul";
            this.lblTytul.Size = new System.Drawing.Size(460, 20);
            this.lblTytul.TabIndex = 3;
            // 
            // txtNotatka
            // 
            this.txtNotatka.AcceptsReturn = true;
            this.txtNotatka.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotatka.Location = new System.Drawing.Point(12, 32);
            this.txtNotatka.Multiline = true;
            this.txtNotatka.Name = "txtNotatka";
            this.txtNotatka.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotatka.Size = new System.Drawing.Size(460, 280);
            this.txtNotatka.TabIndex = 0;
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(316, 322);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 1;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(397, 322);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fNotatka
            // 
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(484, 359);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.txtNotatka);
            this.Controls.Add(this.lblTytul);
            this.MinimizeBox = false;
            this.Name = "fNotatka";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notatka";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
