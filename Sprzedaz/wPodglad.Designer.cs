namespace ZaldeVel.Sprzedaz
{
    partial class wPodglad
    {
        private System.ComponentModel.IContainer components = null;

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
            this.panelPrzyciski = new System.Windows.Forms.FlowLayoutPanel();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btPdf = new System.Windows.Forms.Button();
            this.btEmail = new System.Windows.Forms.Button();
            this.lblSzablon = new System.Windows.Forms.Label();
            this.cbSzablon = new System.Windows.Forms.ComboBox();
            this.lblJezyk = new System.Windows.Forms.Label();
            this.cbJezyk = new System.Windows.Forms.ComboBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.podglad = new FastReport.Preview.PreviewControl();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panelPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btDrukuj);
            this.panelPrzyciski.Controls.Add(this.btPdf);
            this.panelPrzyciski.Controls.Add(this.btEmail);
            this.panelPrzyciski.Controls.Add(this.lblSzablon);
            this.panelPrzyciski.Controls.Add(this.cbSzablon);
            this.panelPrzyciski.Controls.Add(this.lblJezyk);
            this.panelPrzyciski.Controls.Add(this.cbJezyk);
            this.panelPrzyciski.Controls.Add(this.btZamknij);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(800, 34);
            // 
            // btDrukuj
            // 
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(75, 26);
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            // 
            // btPdf
            // 
            this.btPdf.Name = "btPdf";
            this.btPdf.Size = new System.Drawing.Size(75, 26);
            this.btPdf.Text = "PDF";
            this.btPdf.Click += new System.EventHandler(this.btPdf_Click);
            // 
            // btEmail
            // 
            this.btEmail.Name = "btEmail";
            this.btEmail.Size = new System.Drawing.Size(75, 26);
            this.btEmail.Text = "E-mail";
            this.btEmail.Click += new System.EventHandler(this.btEmail_Click);
            // 
            // lblSzablon
            // 
            this.lblSzablon.Name = "lblSzablon";
            this.lblSzablon.Size = new System.Drawing.Size(55, 26);
            this.lblSzablon.Text = "Szablon";
            this.lblSzablon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSzablon
            // 
            this.cbSzablon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzablon.Name = "cbSzablon";
            this.cbSzablon.Size = new System.Drawing.Size(180, 21);
            // 
            // lblJezyk
            // 
            this.lblJezyk.Name = "lblJezyk";
            this.lblJezyk.Size = new System.Drawing.Size(45, 26);
            this.lblJezyk.Text = "Język";
            this.lblJezyk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbJezyk
            // 
            this.cbJezyk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJezyk.Name = "cbJezyk";
            this.cbJezyk.Size = new System.Drawing.Size(100, 21);
            // 
            // btZamknij
            // 
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 26);
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // podglad
            // 
            this.podglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podglad.Name = "podglad";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "pdf";
            this.saveFileDialog.Filter = "Plik PDF (*.pdf)|*.pdf";
            // 
            // wPodglad
            // 
            this.ClientSize = new System.Drawing.Size(800, 700);
            this.Controls.Add(this.podglad);
            this.Controls.Add(this.panelPrzyciski);
            this.Name = "wPodglad";
            this.Text = "Podgląd wydruku";
            this.panelPrzyciski.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.FlowLayoutPanel panelPrzyciski;
        private System.Windows.Forms.Button btDrukuj;
        private System.Windows.Forms.Button btPdf;
        private System.Windows.Forms.Button btEmail;
        private System.Windows.Forms.Label lblSzablon;
        protected internal System.Windows.Forms.ComboBox cbSzablon;
        private System.Windows.Forms.Label lblJezyk;
        protected internal System.Windows.Forms.ComboBox cbJezyk;
        private System.Windows.Forms.Button btZamknij;
        protected internal FastReport.Preview.PreviewControl podglad;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
