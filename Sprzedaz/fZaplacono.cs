/*
 * Dialog for entering the amount paid on a document. Each edit of txtZaplacono recomputes lPo from
 * lDo and relabels it as remaining or change, and confirming rewrites the field as a two-decimal
 * amount before closing.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Properties;

namespace ZaldeVel.Sprzedaz
{
	/// <summary>
	/// Kwota zapłacona przy zapisie nowego dokumentu (bez modułu finansów). Wołający wpisuje do lDo
	/// kwotę do zapłaty, do lPo pozostałą i do txtZaplacono proponowaną wpłatę, a po zamknięciu
	/// czyta txtZaplacono i lPo: pozostało do zapłaty, a gdy zapłacono więcej, resztę (zapłacono -
	/// do zapłaty), jak w fRozlicz.
	/// </summary>
	internal class fZaplacono : Form
	{
		private Label label1;
		private Label label2;
		private Label label3;
		internal Label lDo;
		internal Label lPo;
		internal TextBoxWartosc txtZaplacono;
		private Button btZatwierdz;

		internal fZaplacono(Form dokument)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Parses with the current culture; a failed parse gives 0.
		/// </summary>
		private static decimal Kwota(string tekst)
		{
			decimal kwota;
			return decimal.TryParse(tekst, out kwota) ? kwota : 0m;
		}

		private void txtZaplacono_TextChanged(object sender, EventArgs e)
		{
			// Example: due 100.00 and paid 120 gives -20, shown as 20.00 under "Reszta:"; an
			// unparsable value counts as 0.
			decimal pozostalo = Kwota(lDo.Text) - Kwota(txtZaplacono.Text);
			lPo.Text = Math.Abs(pozostalo).ToString("0.00");
			label3.Text = pozostalo < 0 ? "Reszta:" : "Pozostało:";
		}

		private void btZatwierdz_Click(object sender, EventArgs e)
		{
			// Puste albo błędne pole znaczy: nic nie zapłacono.
			txtZaplacono.Text = Kwota(txtZaplacono.Text).ToString("0.00");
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
			btZatwierdz = new Button();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 15);
			label1.Text = "Do zapłaty:";
			lDo.Location = new System.Drawing.Point(120, 15);
			lDo.Size = new System.Drawing.Size(100, 13);
			lDo.Name = "lDo";
			lDo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 43);
			label2.Text = "Zapłacono:";
			txtZaplacono.Location = new System.Drawing.Point(120, 40);
			txtZaplacono.Size = new System.Drawing.Size(100, 20);
			txtZaplacono.Name = "txtZaplacono";
			txtZaplacono.TextAlign = HorizontalAlignment.Right;
			txtZaplacono.TabIndex = 0;
			txtZaplacono.TextChanged += new EventHandler(txtZaplacono_TextChanged);
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(12, 71);
			label3.Text = "Pozostało:";
			lPo.Location = new System.Drawing.Point(120, 71);
			lPo.Size = new System.Drawing.Size(100, 13);
			lPo.Name = "lPo";
			lPo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			btZatwierdz.Location = new System.Drawing.Point(145, 100);
			btZatwierdz.Size = new System.Drawing.Size(75, 23);
			btZatwierdz.Name = "btZatwierdz";
			btZatwierdz.TabIndex = 1;
			btZatwierdz.Text = "Zatwierdź";
			btZatwierdz.UseVisualStyleBackColor = true;
			btZatwierdz.Click += new EventHandler(btZatwierdz_Click);
			ClientSize = new System.Drawing.Size(234, 135);
			Controls.Add(label1);
			Controls.Add(lDo);
			Controls.Add(label2);
			Controls.Add(txtZaplacono);
			Controls.Add(label3);
			Controls.Add(lPo);
			Controls.Add(btZatwierdz);
			AcceptButton = btZatwierdz;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = Resources.a2;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fZaplacono";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Zapłacono";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
