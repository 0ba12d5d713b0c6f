/*
 * Dialog that collects a multi-line list of EAN codes; Dodaj trims the text into Kody and sets
 * Zapisane, while Anuluj or Esc closes the form and leaves Zapisane false.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Properties;

namespace ZaldeVel.Sprzedaz
{
	/// <summary>
	/// Lista kodów EAN, po jednym w wierszu (np. z czytnika), dodawanych zbiorczo do dokumentu.
	/// Po zamknięciu wołający czyta Zapisane i Kody (wiersze rozdzielone "\r\n").
	/// </summary>
	internal class fZbiorczyEan : Form
	{
		private Label label1;
		private TextBox txtKody;
		private Button btZatwierdz;
		private Button btAnuluj;

		internal bool Zapisane { get; private set; }

		internal string Kody { get; private set; } = "";

		internal fZbiorczyEan()
		{
			InitializeComponent();
		}

		private void btZatwierdz_Click(object sender, EventArgs e)
		{
			// Only outer whitespace is trimmed, so blank inner lines stay in Kody.
			Kody = txtKody.Text.Trim();
			Zapisane = true;
			Close();
		}

		private void btAnuluj_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			txtKody = new TextBox();
			btZatwierdz = new Button();
			btAnuluj = new Button();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 9);
			label1.Text = "Kody EAN (jeden kod w wierszu):";
			txtKody.Location = new System.Drawing.Point(12, 28);
			txtKody.Multiline = true;
			txtKody.AcceptsReturn = true;
			txtKody.ScrollBars = ScrollBars.Vertical;
			txtKody.Size = new System.Drawing.Size(260, 250);
			txtKody.Name = "txtKody";
			txtKody.TabIndex = 0;
			btZatwierdz.Location = new System.Drawing.Point(116, 288);
			btZatwierdz.Size = new System.Drawing.Size(75, 23);
			btZatwierdz.Name = "btZatwierdz";
			btZatwierdz.TabIndex = 1;
			btZatwierdz.Text = "Dodaj";
			btZatwierdz.UseVisualStyleBackColor = true;
			btZatwierdz.Click += new EventHandler(btZatwierdz_Click);
			btAnuluj.Location = new System.Drawing.Point(197, 288);
			btAnuluj.Size = new System.Drawing.Size(75, 23);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.TabIndex = 2;
			btAnuluj.Text = "Anuluj";
			btAnuluj.UseVisualStyleBackColor = true;
			btAnuluj.Click += new EventHandler(btAnuluj_Click);
			ClientSize = new System.Drawing.Size(284, 323);
			Controls.Add(label1);
			Controls.Add(txtKody);
			Controls.Add(btZatwierdz);
			Controls.Add(btAnuluj);
			CancelButton = btAnuluj;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = Resources.a2;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fZbiorczyEan";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Zbiorcze dodawanie po kodach EAN";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
