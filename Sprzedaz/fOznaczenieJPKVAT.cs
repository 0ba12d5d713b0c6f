/*
 * Holds twenty-eight checkboxes in two columns, each mirrored by a bool property with the same
 * suffix and no copy in between. The form therefore keeps no state besides the boxes and the
 * Zapisane flag. Only the Zapisz button sets that flag; Anuluj, Escape and closing the window all
 * leave it false.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Properties;

namespace ZaldeVel.Sprzedaz
{
	/// <summary>
	/// Oznaczenia dokumentu w JPK_VAT (GTU i procedury). Wołający ustawia właściwości, pokazuje okno
	/// i po Zapisane przepisuje je z powrotem. MPP, MR_T i MR_UZ wynikają z pól dokumentu, więc są tu
	/// tylko pokazane.
	/// </summary>
	internal class fOznaczenieJPKVAT : Form
	{
		/// <summary>
		/// Each box is reached from outside only through its matching property below.
		/// </summary>
		private CheckBox chbGtu_01;
		private CheckBox chbGtu_02;
		private CheckBox chbGtu_03;
		private CheckBox chbGtu_04;
		private CheckBox chbGtu_05;
		private CheckBox chbGtu_06;
		private CheckBox chbGtu_07;
		private CheckBox chbGtu_08;
		private CheckBox chbGtu_09;
		private CheckBox chbGtu_10;
		private CheckBox chbGtu_11;
		private CheckBox chbGtu_12;
		private CheckBox chbGtu_13;
		private CheckBox chbSW;
		private CheckBox chbEE;
		private CheckBox chbTP;
		private CheckBox chbTT_WNT;
		private CheckBox chbTT_D;
		private CheckBox chbMR_T;
		private CheckBox chbMR_UZ;
		private CheckBox chbI_42;
		private CheckBox chbI_63;
		private CheckBox chbB_SPV;
		private CheckBox chbB_SPV_DOSTAWA;
		private CheckBox chbB_MPV_PROWIZJA;
		private CheckBox chbMPP;
		private CheckBox chbWSTO_EE;
		private CheckBox chbIED;
		private Button btZapisz;
		private Button btAnuluj;

		/// <summary>
		/// No path sets DialogResult, so a modal ShowDialog reports Cancel even after Zapisz; test
		/// this flag instead.
		/// </summary>
		internal bool Zapisane { get; private set; }

		/// <summary>
		/// The getter and setter go straight to the checkbox. A value set before showing becomes
		/// the initial tick, and the value read afterwards is the user's choice.
		/// </summary>
		internal bool Gtu_01 { get { return chbGtu_01.Checked; } set { chbGtu_01.Checked = value; } }
		internal bool Gtu_02 { get { return chbGtu_02.Checked; } set { chbGtu_02.Checked = value; } }
		internal bool Gtu_03 { get { return chbGtu_03.Checked; } set { chbGtu_03.Checked = value; } }
		internal bool Gtu_04 { get { return chbGtu_04.Checked; } set { chbGtu_04.Checked = value; } }
		internal bool Gtu_05 { get { return chbGtu_05.Checked; } set { chbGtu_05.Checked = value; } }
		internal bool Gtu_06 { get { return chbGtu_06.Checked; } set { chbGtu_06.Checked = value; } }
		internal bool Gtu_07 { get { return chbGtu_07.Checked; } set { chbGtu_07.Checked = value; } }
		internal bool Gtu_08 { get { return chbGtu_08.Checked; } set { chbGtu_08.Checked = value; } }
		internal bool Gtu_09 { get { return chbGtu_09.Checked; } set { chbGtu_09.Checked = value; } }
		internal bool Gtu_10 { get { return chbGtu_10.Checked; } set { chbGtu_10.Checked = value; } }
		internal bool Gtu_11 { get { return chbGtu_11.Checked; } set { chbGtu_11.Checked = value; } }
		internal bool Gtu_12 { get { return chbGtu_12.Checked; } set { chbGtu_12.Checked = value; } }
		internal bool Gtu_13 { get { return chbGtu_13.Checked; } set { chbGtu_13.Checked = value; } }
		internal bool SW { get { return chbSW.Checked; } set { chbSW.Checked = value; } }
		internal bool EE { get { return chbEE.Checked; } set { chbEE.Checked = value; } }
		internal bool TP { get { return chbTP.Checked; } set { chbTP.Checked = value; } }
		internal bool TT_WNT { get { return chbTT_WNT.Checked; } set { chbTT_WNT.Checked = value; } }
		internal bool TT_D { get { return chbTT_D.Checked; } set { chbTT_D.Checked = value; } }
		/// <summary>
		/// Its box is disabled in InitializeComponent, so the user cannot change it and the getter
		/// returns what the caller set.
		/// </summary>
		internal bool MR_T { get { return chbMR_T.Checked; } set { chbMR_T.Checked = value; } }
		internal bool MR_UZ { get { return chbMR_UZ.Checked; } set { chbMR_UZ.Checked = value; } }
		internal bool I_42 { get { return chbI_42.Checked; } set { chbI_42.Checked = value; } }
		internal bool I_63 { get { return chbI_63.Checked; } set { chbI_63.Checked = value; } }
		internal bool B_SPV { get { return chbB_SPV.Checked; } set { chbB_SPV.Checked = value; } }
		internal bool B_SPV_DOSTAWA { get { return chbB_SPV_DOSTAWA.Checked; } set { chbB_SPV_DOSTAWA.Checked = value; } }
		internal bool B_MPV_PROWIZJA { get { return chbB_MPV_PROWIZJA.Checked; } set { chbB_MPV_PROWIZJA.Checked = value; } }
		/// <summary>
		/// Disabled like MR_T and MR_UZ, so it only displays the value the caller passes in.
		/// </summary>
		internal bool MPP { get { return chbMPP.Checked; } set { chbMPP.Checked = value; } }
		internal bool WSTO_EE { get { return chbWSTO_EE.Checked; } set { chbWSTO_EE.Checked = value; } }
		internal bool IED { get { return chbIED.Checked; } set { chbIED.Checked = value; } }

		/// <summary>
		/// All boxes start unchecked until the caller assigns the properties.
		/// </summary>
		internal fOznaczenieJPKVAT()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The flag must be set before Close, because the caller reads it once the form has closed.
		/// </summary>
		private void btZapisz_Click(object sender, EventArgs e)
		{
			Zapisane = true;
			Close();
		}

		private void btAnuluj_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Lays out fourteen boxes per column at 24-pixel steps, the left column at x 12 and the
		/// right at x 312. Only CancelButton is assigned, not AcceptButton, so Escape runs the
		/// Anuluj handler.
		/// </summary>
		private void InitializeComponent()
		{
			chbGtu_01 = new CheckBox();
			chbGtu_02 = new CheckBox();
			chbGtu_03 = new CheckBox();
			chbGtu_04 = new CheckBox();
			chbGtu_05 = new CheckBox();
			chbGtu_06 = new CheckBox();
			chbGtu_07 = new CheckBox();
			chbGtu_08 = new CheckBox();
			chbGtu_09 = new CheckBox();
			chbGtu_10 = new CheckBox();
			chbGtu_11 = new CheckBox();
			chbGtu_12 = new CheckBox();
			chbGtu_13 = new CheckBox();
			chbSW = new CheckBox();
			chbEE = new CheckBox();
			chbTP = new CheckBox();
			chbTT_WNT = new CheckBox();
			chbTT_D = new CheckBox();
			chbMR_T = new CheckBox();
			chbMR_UZ = new CheckBox();
			chbI_42 = new CheckBox();
			chbI_63 = new CheckBox();
			chbB_SPV = new CheckBox();
			chbB_SPV_DOSTAWA = new CheckBox();
			chbB_MPV_PROWIZJA = new CheckBox();
			chbMPP = new CheckBox();
			chbWSTO_EE = new CheckBox();
			chbIED = new CheckBox();
			btZapisz = new Button();
			btAnuluj = new Button();
			SuspendLayout();
			chbGtu_01.AutoSize = true;
			chbGtu_01.Location = new System.Drawing.Point(12, 12);
			chbGtu_01.Name = "chbGtu_01";
			chbGtu_01.Text = "GTU_01 - napoje alkoholowe";
			Controls.Add(chbGtu_01);
			chbGtu_02.AutoSize = true;
			chbGtu_02.Location = new System.Drawing.Point(12, 36);
			chbGtu_02.Name = "chbGtu_02";
			chbGtu_02.Text = "GTU_02 - paliwa";
			Controls.Add(chbGtu_02);
			chbGtu_03.AutoSize = true;
			chbGtu_03.Location = new System.Drawing.Point(12, 60);
			chbGtu_03.Name = "chbGtu_03";
			chbGtu_03.Text = "GTU_03 - oleje opałowe i smarowe";
			Controls.Add(chbGtu_03);
			chbGtu_04.AutoSize = true;
			chbGtu_04.Location = new System.Drawing.Point(12, 84);
			chbGtu_04.Name = "chbGtu_04";
			chbGtu_04.Text = "GTU_04 - wyroby tytoniowe";
			Controls.Add(chbGtu_04);
			chbGtu_05.AutoSize = true;
			chbGtu_05.Location = new System.Drawing.Point(12, 108);
			chbGtu_05.Name = "chbGtu_05";
			chbGtu_05.Text = "GTU_05 - odpady";
			Controls.Add(chbGtu_05);
			chbGtu_06.AutoSize = true;
			chbGtu_06.Location = new System.Drawing.Point(12, 132);
			chbGtu_06.Name = "chbGtu_06";
			chbGtu_06.Text = "GTU_06 - urządzenia elektroniczne";
			Controls.Add(chbGtu_06);
			chbGtu_07.AutoSize = true;
			chbGtu_07.Location = new System.Drawing.Point(12, 156);
			chbGtu_07.Name = "chbGtu_07";
			chbGtu_07.Text = "GTU_07 - pojazdy i części";
			Controls.Add(chbGtu_07);
			chbGtu_08.AutoSize = true;
			chbGtu_08.Location = new System.Drawing.Point(12, 180);
			chbGtu_08.Name = "chbGtu_08";
			chbGtu_08.Text = "GTU_08 - metale szlachetne";
			Controls.Add(chbGtu_08);
			chbGtu_09.AutoSize = true;
			chbGtu_09.Location = new System.Drawing.Point(12, 204);
			chbGtu_09.Name = "chbGtu_09";
			chbGtu_09.Text = "GTU_09 - leki i wyroby medyczne";
			Controls.Add(chbGtu_09);
			chbGtu_10.AutoSize = true;
			chbGtu_10.Location = new System.Drawing.Point(12, 228);
			chbGtu_10.Name = "chbGtu_10";
			chbGtu_10.Text = "GTU_10 - budynki, budowle i grunty";
			Controls.Add(chbGtu_10);
			chbGtu_11.AutoSize = true;
			chbGtu_11.Location = new System.Drawing.Point(12, 252);
			chbGtu_11.Name = "chbGtu_11";
			chbGtu_11.Text = "GTU_11 - uprawnienia do emisji gazów";
			Controls.Add(chbGtu_11);
			chbGtu_12.AutoSize = true;
			chbGtu_12.Location = new System.Drawing.Point(12, 276);
			chbGtu_12.Name = "chbGtu_12";
			chbGtu_12.Text = "GTU_12 - usługi niematerialne";
			Controls.Add(chbGtu_12);
			chbGtu_13.AutoSize = true;
			chbGtu_13.Location = new System.Drawing.Point(12, 300);
			chbGtu_13.Name = "chbGtu_13";
			chbGtu_13.Text = "GTU_13 - usługi transportowe";
			Controls.Add(chbGtu_13);
			chbSW.AutoSize = true;
			chbSW.Location = new System.Drawing.Point(12, 324);
			chbSW.Name = "chbSW";
			chbSW.Text = "SW - sprzedaż wysyłkowa z kraju";
			Controls.Add(chbSW);
			chbEE.AutoSize = true;
			chbEE.Location = new System.Drawing.Point(312, 12);
			chbEE.Name = "chbEE";
			chbEE.Text = "EE - usługi telekomunikacyjne (art. 28k)";
			Controls.Add(chbEE);
			chbTP.AutoSize = true;
			chbTP.Location = new System.Drawing.Point(312, 36);
			chbTP.Name = "chbTP";
			chbTP.Text = "TP - powiązania nabywcy z dostawcą";
			Controls.Add(chbTP);
			chbTT_WNT.AutoSize = true;
			chbTT_WNT.Location = new System.Drawing.Point(312, 60);
			chbTT_WNT.Name = "chbTT_WNT";
			chbTT_WNT.Text = "TT_WNT - WNT w procedurze trójstronnej";
			Controls.Add(chbTT_WNT);
			chbTT_D.AutoSize = true;
			chbTT_D.Location = new System.Drawing.Point(312, 84);
			chbTT_D.Name = "chbTT_D";
			chbTT_D.Text = "TT_D - dostawa w procedurze trójstronnej";
			Controls.Add(chbTT_D);
			chbMR_T.AutoSize = true;
			chbMR_T.Location = new System.Drawing.Point(312, 108);
			chbMR_T.Name = "chbMR_T";
			chbMR_T.Text = "MR_T - procedura marży, turystyka";
			chbMR_T.Enabled = false; // z procedury marży dokumentu
			Controls.Add(chbMR_T);
			chbMR_UZ.AutoSize = true;
			chbMR_UZ.Location = new System.Drawing.Point(312, 132);
			chbMR_UZ.Name = "chbMR_UZ";
			chbMR_UZ.Text = "MR_UZ - procedura marży, towary używane";
			chbMR_UZ.Enabled = false; // z procedury marży dokumentu
			Controls.Add(chbMR_UZ);
			chbI_42.AutoSize = true;
			chbI_42.Location = new System.Drawing.Point(312, 156);
			chbI_42.Name = "chbI_42";
			chbI_42.Text = "I_42 - procedura celna 42";
			Controls.Add(chbI_42);
			chbI_63.AutoSize = true;
			chbI_63.Location = new System.Drawing.Point(312, 180);
			chbI_63.Name = "chbI_63";
			chbI_63.Text = "I_63 - procedura celna 63";
			Controls.Add(chbI_63);
			chbB_SPV.AutoSize = true;
			chbB_SPV.Location = new System.Drawing.Point(312, 204);
			chbB_SPV.Name = "chbB_SPV";
			chbB_SPV.Text = "B_SPV - transfer bonu jednego przeznaczenia";
			Controls.Add(chbB_SPV);
			chbB_SPV_DOSTAWA.AutoSize = true;
			chbB_SPV_DOSTAWA.Location = new System.Drawing.Point(312, 228);
			chbB_SPV_DOSTAWA.Name = "chbB_SPV_DOSTAWA";
			chbB_SPV_DOSTAWA.Text = "B_SPV_DOSTAWA - dostawa przez bon";
			Controls.Add(chbB_SPV_DOSTAWA);
			chbB_MPV_PROWIZJA.AutoSize = true;
			chbB_MPV_PROWIZJA.Location = new System.Drawing.Point(312, 252);
			chbB_MPV_PROWIZJA.Name = "chbB_MPV_PROWIZJA";
			chbB_MPV_PROWIZJA.Text = "B_MPV_PROWIZJA - usługi pośrednictwa bonu";
			Controls.Add(chbB_MPV_PROWIZJA);
			chbMPP.AutoSize = true;
			chbMPP.Location = new System.Drawing.Point(312, 276);
			chbMPP.Name = "chbMPP";
			chbMPP.Text = "MPP - mechanizm podzielonej płatności";
			chbMPP.Enabled = false; // z pola podzielonej płatności dokumentu
			Controls.Add(chbMPP);
			chbWSTO_EE.AutoSize = true;
			chbWSTO_EE.Location = new System.Drawing.Point(312, 300);
			chbWSTO_EE.Name = "chbWSTO_EE";
			chbWSTO_EE.Text = "WSTO_EE - sprzedaż wysyłkowa w UE";
			Controls.Add(chbWSTO_EE);
			chbIED.AutoSize = true;
			chbIED.Location = new System.Drawing.Point(312, 324);
			chbIED.Name = "chbIED";
			chbIED.Text = "IED - dostawa przez interfejs elektroniczny";
			Controls.Add(chbIED);
			btZapisz.Location = new System.Drawing.Point(432, 356);
			btZapisz.Size = new System.Drawing.Size(75, 23);
			btZapisz.Name = "btZapisz";
			btZapisz.Text = "Zapisz";
			btZapisz.UseVisualStyleBackColor = true;
			btZapisz.Click += new EventHandler(btZapisz_Click);
			btAnuluj.Location = new System.Drawing.Point(513, 356);
			btAnuluj.Size = new System.Drawing.Size(75, 23);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Text = "Anuluj";
			btAnuluj.UseVisualStyleBackColor = true;
			btAnuluj.Click += new EventHandler(btAnuluj_Click);
			Controls.Add(btZapisz);
			Controls.Add(btAnuluj);
			CancelButton = btAnuluj;
			ClientSize = new System.Drawing.Size(600, 391);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = Resources.a2;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fOznaczenieJPKVAT";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Oznaczenia w JPK_VAT";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
