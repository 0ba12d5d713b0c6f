namespace ZaldeVel.Operacje
{
	internal partial class fUstawieniaDokumentow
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
			this.btZapisz = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cbBruttoZak = new System.Windows.Forms.CheckBox();
			this.label44 = new System.Windows.Forms.Label();
			this.cbMarza = new System.Windows.Forms.CheckBox();
			this.Label38 = new System.Windows.Forms.Label();
			this.cbSumowanieVAT = new System.Windows.Forms.CheckBox();
			this.Label32 = new System.Windows.Forms.Label();
			this.cbPrzecinkiNaWydruku = new System.Windows.Forms.CheckBox();
			this.txtMiejscpoprzecinku = new System.Windows.Forms.TextBox();
			this.Label25 = new System.Windows.Forms.Label();
			this.cbPodzielonaPlatnosc = new System.Windows.Forms.CheckBox();
			this.Label19 = new System.Windows.Forms.Label();
			this.cbBrutto = new System.Windows.Forms.CheckBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.cbRodzaj = new System.Windows.Forms.ComboBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.txtPkwiu = new System.Windows.Forms.TextBox();
			this.Label20 = new System.Windows.Forms.Label();
			this.cbPokazujOstatnieCeny = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cbPokazujOstatnieCenyDlaKontrahenta = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btZapisz
			// 
			this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btZapisz.Location = new System.Drawing.Point(395, 12);
			this.btZapisz.Name = "btZapisz";
			this.btZapisz.Size = new System.Drawing.Size(75, 23);
			this.btZapisz.TabIndex = 100;
			this.btZapisz.Text = "Zapisz";
			this.btZapisz.UseVisualStyleBackColor = true;
			this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 16);
			this.label1.TabIndex = 101;
			this.label1.Text = "Parametry dokumentów";
			// 
			// cbBruttoZak
			// 
			this.cbBruttoZak.Location = new System.Drawing.Point(281, 74);
			this.cbBruttoZak.Name = "cbBruttoZak";
			this.cbBruttoZak.Size = new System.Drawing.Size(56, 24);
			this.cbBruttoZak.TabIndex = 1;
			this.cbBruttoZak.Text = "brutto";
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(12, 79);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(128, 20);
			this.label44.TabIndex = 139;
			this.label44.Text = "Zakupy w cenach";
			// 
			// cbMarza
			// 
			this.cbMarza.Location = new System.Drawing.Point(281, 249);
			this.cbMarza.Name = "cbMarza";
			this.cbMarza.Size = new System.Drawing.Size(44, 24);
			this.cbMarza.TabIndex = 9;
			this.cbMarza.Text = "tak";
			// 
			// Label38
			// 
			this.Label38.Location = new System.Drawing.Point(12, 253);
			this.Label38.Name = "Label38";
			this.Label38.Size = new System.Drawing.Size(263, 20);
			this.Label38.TabIndex = 132;
			this.Label38.Text = "Włącz pokazywanie marży";
			// 
			// cbSumowanieVAT
			// 
			this.cbSumowanieVAT.Enabled = false;
			this.cbSumowanieVAT.Location = new System.Drawing.Point(281, 219);
			this.cbSumowanieVAT.Name = "cbSumowanieVAT";
			this.cbSumowanieVAT.Size = new System.Drawing.Size(44, 24);
			this.cbSumowanieVAT.TabIndex = 8;
			this.cbSumowanieVAT.Text = "tak";
			// 
			// Label32
			// 
			this.Label32.Location = new System.Drawing.Point(12, 224);
			this.Label32.Name = "Label32";
			this.Label32.Size = new System.Drawing.Size(263, 29);
			this.Label32.TabIndex = 130;
			this.Label32.Text = "Sumy VAT w stawkach pobierz z pozycji dokumentów";
			// 
			// cbPrzecinkiNaWydruku
			// 
			this.cbPrzecinkiNaWydruku.Location = new System.Drawing.Point(331, 132);
			this.cbPrzecinkiNaWydruku.Name = "cbPrzecinkiNaWydruku";
			this.cbPrzecinkiNaWydruku.Size = new System.Drawing.Size(84, 24);
			this.cbPrzecinkiNaWydruku.TabIndex = 4;
			this.cbPrzecinkiNaWydruku.Text = "na wydruku";
			// 
			// txtMiejscpoprzecinku
			// 
			this.txtMiejscpoprzecinku.Location = new System.Drawing.Point(281, 133);
			this.txtMiejscpoprzecinku.MaxLength = 1;
			this.txtMiejscpoprzecinku.Name = "txtMiejscpoprzecinku";
			this.txtMiejscpoprzecinku.Size = new System.Drawing.Size(44, 20);
			this.txtMiejscpoprzecinku.TabIndex = 3;
			this.txtMiejscpoprzecinku.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMiejscpoprzecinku.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiejscpoprzecinku_KeyPress);
			// 
			// Label25
			// 
			this.Label25.Location = new System.Drawing.Point(12, 137);
			this.Label25.Name = "Label25";
			this.Label25.Size = new System.Drawing.Size(160, 16);
			this.Label25.TabIndex = 126;
			this.Label25.Text = "Ilość znaków po przecinku";
			// 
			// cbPodzielonaPlatnosc
			// 
			this.cbPodzielonaPlatnosc.Enabled = false;
			this.cbPodzielonaPlatnosc.Location = new System.Drawing.Point(281, 104);
			this.cbPodzielonaPlatnosc.Name = "cbPodzielonaPlatnosc";
			this.cbPodzielonaPlatnosc.Size = new System.Drawing.Size(44, 24);
			this.cbPodzielonaPlatnosc.TabIndex = 2;
			this.cbPodzielonaPlatnosc.Text = "tak";
			// 
			// Label19
			// 
			this.Label19.Location = new System.Drawing.Point(12, 103);
			this.Label19.Name = "Label19";
			this.Label19.Size = new System.Drawing.Size(263, 34);
			this.Label19.TabIndex = 114;
			this.Label19.Text = "Włącz na fakturach mechanizm podzielonej płatności";
			// 
			// cbBrutto
			// 
			this.cbBrutto.Location = new System.Drawing.Point(281, 44);
			this.cbBrutto.Name = "cbBrutto";
			this.cbBrutto.Size = new System.Drawing.Size(56, 24);
			this.cbBrutto.TabIndex = 0;
			this.cbBrutto.Text = "brutto";
			// 
			// Label6
			// 
			this.Label6.Location = new System.Drawing.Point(12, 50);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(128, 20);
			this.Label6.TabIndex = 116;
			this.Label6.Text = "Sprzedaż w cenach";
			// 
			// cbRodzaj
			// 
			this.cbRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRodzaj.Items.AddRange(new object[] {
			"Oryginał + Kopia",
			"Oryginał/Kopia"});
			this.cbRodzaj.Location = new System.Drawing.Point(281, 47);
			this.cbRodzaj.Name = "cbRodzaj";
			this.cbRodzaj.Size = new System.Drawing.Size(121, 21);
			this.cbRodzaj.TabIndex = 112;
			this.cbRodzaj.Visible = false;
			// 
			// Label5
			// 
			this.Label5.Location = new System.Drawing.Point(12, 47);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(134, 23);
			this.Label5.TabIndex = 105;
			this.Label5.Text = "Rodzaj dokumentu";
			this.Label5.Visible = false;
			// 
			// txtPkwiu
			// 
			this.txtPkwiu.Location = new System.Drawing.Point(281, 279);
			this.txtPkwiu.Name = "txtPkwiu";
			this.txtPkwiu.Size = new System.Drawing.Size(121, 20);
			this.txtPkwiu.TabIndex = 10;
			this.txtPkwiu.Text = "Pkwiu";
			this.txtPkwiu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPkwiu_KeyPress);
			// 
			// Label20
			// 
			this.Label20.Location = new System.Drawing.Point(12, 282);
			this.Label20.Name = "Label20";
			this.Label20.Size = new System.Drawing.Size(96, 23);
			this.Label20.TabIndex = 140;
			this.Label20.Text = "Opis pola Pkwiu";
			// 
			// cbPokazujOstatnieCeny
			// 
			this.cbPokazujOstatnieCeny.Enabled = false;
			this.cbPokazujOstatnieCeny.Location = new System.Drawing.Point(281, 159);
			this.cbPokazujOstatnieCeny.Name = "cbPokazujOstatnieCeny";
			this.cbPokazujOstatnieCeny.Size = new System.Drawing.Size(44, 24);
			this.cbPokazujOstatnieCeny.TabIndex = 6;
			this.cbPokazujOstatnieCeny.Text = "tak";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 164);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(263, 30);
			this.label8.TabIndex = 152;
			this.label8.Text = "Pokazuj ostatnie ceny sprzedaży towaru";
			// 
			// cbPokazujOstatnieCenyDlaKontrahenta
			// 
			this.cbPokazujOstatnieCenyDlaKontrahenta.Enabled = false;
			this.cbPokazujOstatnieCenyDlaKontrahenta.Location = new System.Drawing.Point(281, 189);
			this.cbPokazujOstatnieCenyDlaKontrahenta.Name = "cbPokazujOstatnieCenyDlaKontrahenta";
			this.cbPokazujOstatnieCenyDlaKontrahenta.Size = new System.Drawing.Size(44, 24);
			this.cbPokazujOstatnieCenyDlaKontrahenta.TabIndex = 7;
			this.cbPokazujOstatnieCenyDlaKontrahenta.Text = "tak";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 194);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(263, 30);
			this.label9.TabIndex = 154;
			this.label9.Text = "Pokazuj ostatnie ceny towaru dla kontrahenta";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(328, 224);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(195, 19);
			this.label2.TabIndex = 155;
			this.label2.Text = "Rekomendacja dla KSeF - wyłączone";
			// 
			// fUstawieniaDokumentow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(482, 548);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbPokazujOstatnieCenyDlaKontrahenta);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.cbPokazujOstatnieCeny);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.txtPkwiu);
			this.Controls.Add(this.Label20);
			this.Controls.Add(this.cbBruttoZak);
			this.Controls.Add(this.label44);
			this.Controls.Add(this.cbMarza);
			this.Controls.Add(this.Label38);
			this.Controls.Add(this.cbSumowanieVAT);
			this.Controls.Add(this.Label32);
			this.Controls.Add(this.cbPrzecinkiNaWydruku);
			this.Controls.Add(this.txtMiejscpoprzecinku);
			this.Controls.Add(this.Label25);
			this.Controls.Add(this.cbPodzielonaPlatnosc);
			this.Controls.Add(this.Label19);
			this.Controls.Add(this.cbBrutto);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.cbRodzaj);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.btZapisz);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "fUstawieniaDokumentow";
			this.Text = "fUstawieniaWydrukow";
			this.Load += new System.EventHandler(this.fUstawieniaDokumentow_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btZapisz;
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.CheckBox cbBruttoZak;
		internal System.Windows.Forms.Label label44;
		internal System.Windows.Forms.CheckBox cbMarza;
		internal System.Windows.Forms.Label Label38;
		internal System.Windows.Forms.CheckBox cbSumowanieVAT;
		internal System.Windows.Forms.Label Label32;
		internal System.Windows.Forms.CheckBox cbPrzecinkiNaWydruku;
		internal System.Windows.Forms.TextBox txtMiejscpoprzecinku;
		internal System.Windows.Forms.Label Label25;
		internal System.Windows.Forms.CheckBox cbPodzielonaPlatnosc;
		internal System.Windows.Forms.Label Label19;
		internal System.Windows.Forms.CheckBox cbBrutto;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.ComboBox cbRodzaj;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.TextBox txtPkwiu;
		internal System.Windows.Forms.Label Label20;
		internal System.Windows.Forms.CheckBox cbPokazujOstatnieCeny;
		internal System.Windows.Forms.Label label8;
		internal System.Windows.Forms.CheckBox cbPokazujOstatnieCenyDlaKontrahenta;
		internal System.Windows.Forms.Label label9;
		internal System.Windows.Forms.Label label2;
	}
}
