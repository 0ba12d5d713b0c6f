/*
 * Fetches published average rates for one currency and lists them for picking. The caller
 * constructs the form and calls Wczytaj to fill the grid. It then either calls WybierzPierwszy to
 * take the top row without showing the form, or shows the form so the user picks a row by button
 * or double-click. Both paths end in Wybierz, which copies the row's date and rate into Data and
 * Kurs as text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;
using ZaldeVel.Properties;
using KursNBP = ZaldeVel.Class.Kurs;

namespace ZaldeVel.Sprzedaz
{
	/// <summary>
	/// Wybór średniego kursu NBP waluty dokumentu: kursy z serwisu kursów (ta sama lista co w oknie
	/// głównym) z dni przed datą sprzedaży, najnowszy na górze. Po zamknięciu Kurs i Data to
	/// wybrany kurs i dzień jego publikacji; bez wyboru oba są puste.
	/// </summary>
	internal class fWyberzKurs : Form
	{
		/// <summary>Adres serwisu kursów walut (lista kursów w JSON, jak w oknie głównym).</summary>
		internal static string AdresKursow = "https://www.kursy-walut.example/nbp/akt/df_lista.php";

		private readonly string _waluta;
		private readonly DateTime _dataSprzedazy;
		private DataGridView Grid;
		private Button btWybierz;
		private Button btAnuluj;

		internal string Kurs { get; private set; } = "";

		internal string Data { get; private set; } = "";

		internal fWyberzKurs(string waluta, DateTime dataSprzedazy)
		{
			_waluta = waluta;
			// The time is dropped so that the later test data < _dataSprzedazy excludes every rate
			// from the sale day itself.
			_dataSprzedazy = dataSprzedazy.Date;
			InitializeComponent();
		}

		/// <summary>
		/// Pobiera kursy waluty z siedmiu dni przed datą sprzedaży (kurs z dnia poprzedzającego
		/// sprzedaż). Gdy serwis nie odpowiada, lista zostaje pusta.
		/// </summary>
		internal void Wczytaj()
		{
			Grid.Rows.Clear();
			List<KursNBP> kursy = new List<KursNBP>();
			try
			{
				DateTime od = _dataSprzedazy.AddDays(-7);
				cFirma firma = new cFirma();
				// The request parameter joins, with ;; between them: the start date with unpadded
				// month and day, the currency, and the company NIP or its REGON when NIP is empty.
				// It also carries the PRO, PROPLUS and LAN values, program details, the machine
				// name and the licence key. The whole string is then encrypted and Base64-encoded,
				// and URL-escaped below.
				string parametr = mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(od.Year.ToString() + "-" + od.Month.ToString() + "-" + od.Day.ToString() + ";;A;;" + _waluta + ";;" + (firma.nip != "" ? firma.nip : firma.regon) + ";;" + mDanePodstawowe.PRO.ToString() + "," + mDanePodstawowe.PROPLUS.ToString() + "," + mDanePodstawowe.LAN.ToString() + ",0;;" + Application.ProductVersion + ";;;;" + Environment.MachineName + ";;" + mDanePodstawowe.licKlucz + ";;" + Application.ProductName, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv));
				using (WebClient klient = new WebClient())
				{
					string odpowiedz = klient.DownloadString(mDanePodstawowe.AdresUslugi(AdresKursow + "?s=" + Uri.EscapeDataString(parametr)));
					if (odpowiedz != "")
					{
						// A null result keeps the empty list. Any exception while building,
						// downloading or parsing is swallowed below, so the grid is simply left
						// empty.
						kursy = JsonConvert.DeserializeObject<List<KursNBP>>(odpowiedz) ?? kursy;
					}
				}
			}
			catch
			{
			}

			foreach (KursNBP kurs in kursy.Where(k => k.kod_waluty == _waluta && !string.IsNullOrEmpty(k.kurs_sredni)).OrderByDescending(k => k.data_publikacji))
			{
				DateTime data;
				// Rows with an unparsable date, or dated on or after the sale day, are skipped.
				if (DateTime.TryParse(kurs.data_publikacji, CultureInfo.InvariantCulture, DateTimeStyles.None, out data) && data < _dataSprzedazy)
				{
					// A comma decimal separator is turned into a dot, so the invariant parse
					// accepts both 4,3210 and 4.3210.
					decimal wartosc = Convert.ToDecimal(kurs.kurs_sredni.Replace(",", "."), CultureInfo.InvariantCulture);
					Grid.Rows.Add(data.ToString("yyyy-MM-dd"), wartosc.ToString("0.0000"));
				}
			}
		}

		/// <summary>Przyjmuje pierwszy (najnowszy) kurs z listy bez pokazywania okna.</summary>
		internal void WybierzPierwszy()
		{
			// Row 0 is the first entry of the descending order applied in Wczytaj.
			if (Grid.Rows.Count > 0)
			{
				Wybierz(Grid.Rows[0]);
			}
		}

		private void Wybierz(DataGridViewRow wiersz)
		{
			// Column 0 holds the date as yyyy-MM-dd and column 1 the rate with four decimals.
			Data = wiersz.Cells[0].Value.ToString();
			Kurs = wiersz.Cells[1].Value.ToString();
		}

		private void btWybierz_Click(object sender, EventArgs e)
		{
			// CurrentRow is null when no rates were loaded.
			if (Grid.CurrentRow == null)
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Brak kursu waluty " + _waluta + " do wybrania.");
				return;
			}
			Wybierz(Grid.CurrentRow);
			Close();
		}

		private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex is -1 for a header double-click, which is ignored.
			if (e.RowIndex >= 0)
			{
				btWybierz.PerformClick();
			}
		}

		private void btAnuluj_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			Grid = new DataGridView();
			btWybierz = new Button();
			btAnuluj = new Button();
			((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
			SuspendLayout();
			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.ReadOnly = true;
			Grid.RowHeadersVisible = false;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.MultiSelect = false;
			Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			Grid.Columns.Add("colData", "Z dnia");
			Grid.Columns.Add("colKurs", "Kurs średni");
			Grid.Location = new System.Drawing.Point(12, 12);
			Grid.Name = "Grid";
			Grid.Size = new System.Drawing.Size(260, 180);
			Grid.CellDoubleClick += new DataGridViewCellEventHandler(Grid_CellDoubleClick);
			btWybierz.Location = new System.Drawing.Point(116, 200);
			btWybierz.Size = new System.Drawing.Size(75, 23);
			btWybierz.Name = "btWybierz";
			btWybierz.Text = "Wybierz";
			btWybierz.UseVisualStyleBackColor = true;
			btWybierz.Click += new EventHandler(btWybierz_Click);
			btAnuluj.Location = new System.Drawing.Point(197, 200);
			btAnuluj.Size = new System.Drawing.Size(75, 23);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Text = "Anuluj";
			btAnuluj.UseVisualStyleBackColor = true;
			btAnuluj.Click += new EventHandler(btAnuluj_Click);
			ClientSize = new System.Drawing.Size(284, 235);
			Controls.Add(Grid);
			Controls.Add(btWybierz);
			Controls.Add(btAnuluj);
			CancelButton = btAnuluj;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = Resources.a2;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fWyberzKurs";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Kurs waluty";
			((System.ComponentModel.ISupportInitialize)Grid).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
