namespace ZaldeVel
{
    partial class fProgresBar
    {
        private System.Windows.Forms.Label lblTekst;
        private System.Windows.Forms.ProgressBar pasek;

        private void InitializeComponent()
        {
            this.lblTekst = new System.Windows.Forms.Label();
            this.pasek = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblTekst
            // 
            this.lblTekst.Location = new System.Drawing.Point(12, 9);
            this.lblTekst.Name = "lblTekst";
            this.lblTekst.Size = new System.Drawing.Size(360, 20);
            this.lblTekst.TabIndex = 0;
            this.lblTekst.Text = "Proszę czekać...";
            this.lblTekst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pasek
            // 
            this.pasek.Location = new System.Drawing.Point(12, 34);
            this.pasek.Name = "pasek";
            this.pasek.Size = new System.Drawing.Size(360, 20);
            this.pasek.Step = 1;
            this.pasek.TabIndex = 1;
            // 
            // fProgresBar
            // 
            this.ClientSize = new System.Drawing.Size(384, 66);
            this.ControlBox = false;
            this.Controls.Add(this.pasek);
            this.Controls.Add(this.lblTekst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "fProgresBar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proszę czekać";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
