namespace ZaldeVel.Sprzedaz
{
    partial class fWprowadzNrKSeF
    {
        private System.Windows.Forms.Label lblDokument;
        private System.Windows.Forms.Label lblNrKSeF;
        private System.Windows.Forms.TextBox txtNrKSeF;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;

        private void InitializeComponent()
        {
            this.lblDokument = new System.Windows.Forms.Label();
            this.lblNrKSeF = new System.Windows.Forms.Label();
            this.txtNrKSeF = new System.Windows.Forms.TextBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDokument
            // 
            this.lblDokument.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDokument.Location = new System.Drawing.Point(12, 9);
            this.lblDokument.Name = "lblDokument";
            this.lblDokument.Size = new System.Drawing.Size(400, 20);
            this.lblDokument.TabIndex = 3;
            // 
            // lblNrKSeF
            // 
            this.lblNrKSeF.Location = new System.Drawing.Point(12, 38);
            this.lblNrKSeF.Name = "lblNrKSeF";
            this.lblNrKSeF.Size = new System.Drawing.Size(400, 18);
            this.lblNrKSeF.TabIndex = 4;
            this.lblNrKSeF.Text = "Numer KSeF";
            // 
            // txtNrKSeF
            // 
            this.txtNrKSeF.Location = new System.Drawing.Point(12, 58);
            this.txtNrKSeF.MaxLength = 50;
            this.txtNrKSeF.Name = "txtNrKSeF";
            this.txtNrKSeF.Size = new System.Drawing.Size(400, 20);
            this.txtNrKSeF.TabIndex = 0;
            // 
            // btZapisz
            // 
            this.btZapisz.Location = new System.Drawing.Point(256, 92);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 1;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(337, 92);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fWprowadzNrKSeF
            // 
            this.AcceptButton = this.btZapisz;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(424, 129);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.txtNrKSeF);
            this.Controls.Add(this.lblNrKSeF);
            this.Controls.Add(this.lblDokument);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fWprowadzNrKSeF";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Numer KSeF dokumentu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
