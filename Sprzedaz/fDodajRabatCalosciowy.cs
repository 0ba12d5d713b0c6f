/*
 * Dialog that asks for one discount percentage for every position on a document and exposes it
 * through Procent and Ok once the window closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Properties;

namespace ZaldeVel.Sprzedaz
{
	internal class fDodajRabatCalosciowy : Form
	{
		private decimal _procent;

		/// <summary>
		/// Stays false when the window is closed with its title-bar button, so callers should check
		/// Ok before using Procent.
		/// </summary>
		private bool _ok;

		private IContainer components;

		private Label label1;

		private Label label2;

		private TextBoxWartosc txtRabat;

		private Label label3;

		private Label label4;

		private Button btZatwierdz;

		private Button btAnuluj;

		public decimal Procent => _procent;

		public bool Ok => _ok;

		public fDodajRabatCalosciowy()
		{
			InitializeComponent();
		}

		private void btAnuluj_Click(object sender, EventArgs e)
		{
			_ok = false;
			Close();
		}

		private void btZatwierdz_Click(object sender, EventArgs e)
		{
			// Ok becomes true even for non-numeric input. Convert.ToDecimal parses with the
			// current culture, and empty or unparsable text throws, which leaves Procent at 0.
			_ok = true;
			try
			{
				_procent = Convert.ToDecimal(txtRabat.Text);
			}
			catch
			{
				_procent = 0m;
			}
			Close();
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(fDodajRabatCalosciowy));
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			txtRabat = new ZaldeVel.TextBoxWartosc();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			btZatwierdz = new System.Windows.Forms.Button();
			btAnuluj = new System.Windows.Forms.Button();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(61, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(247, 13);
			label1.TabIndex = 0;
			label1.Text = "Nadaj rabat dla wszystkich pozycji na dokumencie.";
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(116, 43);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(39, 13);
			label2.TabIndex = 1;
			label2.Text = "Rabat";
			txtRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			txtRabat.Location = new System.Drawing.Point(161, 40);
			txtRabat.Mask = null;
			txtRabat.MaxLength = 32767;
			txtRabat.Mulitiline = false;
			txtRabat.Name = "txtRabat";
			txtRabat.SelectionLength = 0;
			txtRabat.SelectionStart = 0;
			txtRabat.Size = new System.Drawing.Size(45, 20);
			txtRabat.TabIndex = 13;
			txtRabat.Placeholder = "Rabat";
			txtRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(212, 43);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(15, 13);
			label3.TabIndex = 14;
			label3.Text = "%";
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(35, 63);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(314, 13);
			label4.TabIndex = 15;
			label4.Text = "UWAGA: Po zatwierdzeniu wszystkie pozycje zostaną zmienione.";
			btZatwierdz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btZatwierdz.Location = new System.Drawing.Point(193, 112);
			btZatwierdz.Name = "btZatwierdz";
			btZatwierdz.Size = new System.Drawing.Size(75, 23);
			btZatwierdz.TabIndex = 16;
			btZatwierdz.Text = "Zatwierdz";
			btZatwierdz.UseVisualStyleBackColor = true;
			btZatwierdz.Click += new System.EventHandler(btZatwierdz_Click);
			btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btAnuluj.Location = new System.Drawing.Point(274, 112);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Size = new System.Drawing.Size(75, 23);
			btAnuluj.TabIndex = 17;
			btAnuluj.Text = "Anuluj";
			btAnuluj.UseVisualStyleBackColor = true;
			btAnuluj.Click += new System.EventHandler(btAnuluj_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoSize = true;
			base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			base.ClientSize = new System.Drawing.Size(361, 147);
			base.Controls.Add(btAnuluj);
			base.Controls.Add(btZatwierdz);
			base.Controls.Add(label4);
			base.Controls.Add(label3);
			base.Controls.Add(txtRabat);
			base.Controls.Add(label2);
			base.Controls.Add(label1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = Resources.a2;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "fDodajRabatCalosciowy";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Rabat dla wszystkich pozycji";
			ResumeLayout(false);
			PerformLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
