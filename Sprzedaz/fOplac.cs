/*
 * Records a payment against one document loaded by id into mDok. The constructor shows the
 * outstanding amount as a positive figure and prefills the entry with it, and editing the entry
 * recalculates the remainder. Saving gets the new paid total from the virtual Zaplacono, caps it
 * at the absolute gross, restores the sign of the gross, then writes the paid amount and the
 * fully-paid flag to the dok row.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Properties;

namespace ZaldeVel.Sprzedaz
{
	/// <summary>
	/// Zapłata dokumentu bez modułu finansów: kwota wpisana w txtZaplacono (domyślnie cała
	/// pozostała) dopisuje się do zapłaconej w dokumencie, najwyżej do jego brutto (ze znakiem
	/// brutto); dokument zapłacony w całości jest oznaczony jako zapłacony.
	/// </summary>
	internal class fOplac : Form
	{
		protected readonly cDok mDok = new cDok();
		protected readonly int mId;
		protected Label label1;
		protected Label label2;
		private Label label3;
		internal Label lDo;
		internal Label lPo;
		internal TextBoxWartosc txtZaplacono;
		private Button btZapisz;
		private Button btAnuluj;

		internal fOplac(int id)
		{
			InitializeComponent();
			mId = id;
			mDok.CzyJestDokumentPoId(id);
			Text = "Zapłata: " + mDok.nazwa;
			// Absolute value, so a negative gross works too: gross -100 and paid -30 give 70.00.
			lDo.Text = Math.Abs(mDok.brutto - mDok.zaplacono).ToString("0.00");
			txtZaplacono.Text = lDo.Text;
		}

		/// <summary>Zapłacono razem (bez znaku) po przyjęciu wpisanej kwoty.</summary>
		protected virtual decimal Zaplacono(decimal kwota)
		{
			return Math.Abs(mDok.zaplacono) + kwota;
		}

		private static decimal Kwota(string tekst)
		{
			decimal kwota;
			// Unparsable or empty text counts as 0.
			return decimal.TryParse(tekst, out kwota) ? kwota : 0m;
		}

		private void txtZaplacono_TextChanged(object sender, EventArgs e)
		{
			lPo.Text = (Kwota(lDo.Text) - Kwota(txtZaplacono.Text)).ToString("0.00");
		}

		private void btZapisz_Click(object sender, EventArgs e)
		{
			decimal kwota = Kwota(txtZaplacono.Text);
			if (kwota < 0)
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Kwota wpłaty nie może być ujemna.");
				return;
			}
			decimal brutto = Math.Abs(mDok.brutto);
			// Example: gross -100, paid -30 and entry 80 give 30 + 80 = 110, capped to 100, stored
			// as -100 with flag 1. A zero gross always stores flag 0.
			decimal zaplacono = Math.Min(Zaplacono(kwota), brutto);
			object[,] pola = new object[,]
			{
				{ cDokPola.Pole_ZAPLACONO, cZapytanieSql.Kwota(zaplacono * (mDok.brutto < 0 ? -1 : 1)) },
				{ cDokPola.Pole_ZAPLACONY, brutto != 0 && zaplacono >= brutto ? 1 : 0 }
			};
			mDanePodstawowe.mDB.ZapiszDoBazy("dok", pola, " id=" + mId.ToString());
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			lDo = new Label();
			lPo = new Label();
			txtZaplacono = new TextBoxWartosc();
			btZapisz = new Button();
			btAnuluj = new Button();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 15);
			label1.Text = "Do zapłaty:";
			lDo.Location = new System.Drawing.Point(140, 15);
			lDo.Size = new System.Drawing.Size(100, 13);
			lDo.Name = "lDo";
			lDo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 43);
			label2.Text = "Kwota wpłacana:";
			txtZaplacono.Location = new System.Drawing.Point(140, 40);
			txtZaplacono.Size = new System.Drawing.Size(100, 20);
			txtZaplacono.Name = "txtZaplacono";
			txtZaplacono.TextAlign = HorizontalAlignment.Right;
			txtZaplacono.TabIndex = 0;
			txtZaplacono.TextChanged += new EventHandler(txtZaplacono_TextChanged);
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(12, 71);
			label3.Text = "Pozostało:";
			lPo.Location = new System.Drawing.Point(140, 71);
			lPo.Size = new System.Drawing.Size(100, 13);
			lPo.Name = "lPo";
			lPo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			btZapisz.Location = new System.Drawing.Point(84, 100);
			btZapisz.Size = new System.Drawing.Size(75, 23);
			btZapisz.Name = "btZapisz";
			btZapisz.TabIndex = 1;
			btZapisz.Text = "Zapisz";
			btZapisz.UseVisualStyleBackColor = true;
			btZapisz.Click += new EventHandler(btZapisz_Click);
			btAnuluj.DialogResult = DialogResult.Cancel;
			btAnuluj.Location = new System.Drawing.Point(165, 100);
			btAnuluj.Size = new System.Drawing.Size(75, 23);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.TabIndex = 2;
			btAnuluj.Text = "Anuluj";
			btAnuluj.UseVisualStyleBackColor = true;
			ClientSize = new System.Drawing.Size(254, 135);
			Controls.Add(label1);
			Controls.Add(lDo);
			Controls.Add(label2);
			Controls.Add(txtZaplacono);
			Controls.Add(label3);
			Controls.Add(lPo);
			Controls.Add(btZapisz);
			Controls.Add(btAnuluj);
			AcceptButton = btZapisz;
			CancelButton = btAnuluj;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = Resources.a2;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fOplac";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Zapłata";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
