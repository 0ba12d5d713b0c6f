/*
 * Issues a new advance invoice for an order, or edits a saved one, in a fixed dialog. The
 * constructor either takes the order id or loads the saved invoice, which fills the order id,
 * amount and date. PokazZamowienie then shows the order's gross value, the advances already booked
 * and what remains. On save the amount is checked by the virtual Sprawdz, split over the order's
 * VAT rows by PodzialNaStawki and written as a document carrying the order's buyer data, and its
 * VAT rows are rewritten. fZaliczkaKorekta reuses this path by changing _skrot, Sprawdz and
 * UzupelnijDokument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Properties;
using ZaldeVel.Sprzedaz.Numeracja;

namespace ZaldeVel.Sprzedaz
{
	/// <summary>
	/// Faktura zaliczkowa (ZAL) do zamówienia: kwota brutto zaliczki dzielona na stawki VAT w
	/// proporcji wartości brutto zamówienia w tych stawkach. fZaliczka(idZamowienia) wystawia nową,
	/// fZaliczka(idZaliczki, 1) poprawia zapisaną. Zaliczki i ich korekty mają iszaliczka=1 i idzam
	/// zamówienia, więc ich suma to zaliczono do zamówienia.
	/// </summary>
	internal class fZaliczka : Form
	{
		/// <summary>Kwota jednej stawki VAT zaliczki.</summary>
		internal class Stawka
		{
			/// <summary>
			/// Rate name copied from the order's vatnazwa column and saved back as the advance's
			/// VAT rate.
			/// </summary>
			internal string Nazwa;
			/// <summary>
			/// Rate read from vatw and used as a fraction: VAT is Brutto * Wartosc / (1 + Wartosc).
			/// </summary>
			internal decimal Wartosc;
			internal decimal Netto;
			internal decimal Vat;
			internal decimal Brutto;
		}

		/// <summary>
		/// Order the advance belongs to, set directly for a new invoice or taken from the loaded
		/// document's idZam.
		/// </summary>
		protected int _idZamowienia;
		/// <summary>
		/// Zero while issuing a new document, so save inserts with a fresh number; nonzero after
		/// WczytajDokument, so save overwrites that id and Zaliczono leaves it out of the total.
		/// </summary>
		protected int _idDokumentu;
		/// <summary>
		/// Document type short code looked up by cTypDok on save; a subclass sets it before saving
		/// to issue another type.
		/// </summary>
		protected string _skrot = "ZAL";
		protected Label lblZamowienie;
		protected Label lblWartosci;
		private Label label1;
		private Label label2;
		protected TextBoxWartosc txtKwota;
		protected DateTimePicker txtDataWy;
		private Button btZapisz;
		private Button btAnuluj;

		/// <summary>Id dokumentów (po przecinku), z których wystawiono zaliczkę; zapisane jako powiązania.</summary>
		internal string DOKzDOKZ { get; set; } = "";

		/// <summary>
		/// tryb 1 treats id as a saved document and any other value as an order id; PokazZamowienie
		/// runs last because it needs _idZamowienia set by either branch.
		/// </summary>
		internal fZaliczka(int id, int tryb = 0) : this()
		{
			if (tryb == 1)
			{
				WczytajDokument(id);
			}
			else
			{
				_idZamowienia = id;
			}
			PokazZamowienie();
		}

		protected fZaliczka()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loading sets _idDokumentu, which switches btZapisz_Click from insert to update.
		/// </summary>
		protected void WczytajDokument(int id)
		{
			cDok dok = new cDok();
			dok.CzyJestDokumentPoId(id);
			_idDokumentu = id;
			_idZamowienia = dok.idZam;
			txtKwota.Text = dok.brutto.ToString("0.00");
			txtDataWy.Value = dok.wyst;
		}

		protected void PokazZamowienie()
		{
			cDok zam = new cDok();
			zam.CzyJestDokumentPoId(_idZamowienia);
			// The edited document is excluded, so its own old amount is not shown as already paid.
			decimal zaliczono = Zaliczono(_idZamowienia, _idDokumentu);
			lblZamowienie.Text = "Zamówienie " + zam.nazwa + ", " + zam.nazwaKontrahent;
			lblWartosci.Text = "Wartość brutto: " + zam.brutto.ToString("0.00") + "   zaliczono: " + zaliczono.ToString("0.00") + "   pozostało: " + (zam.brutto - zaliczono).ToString("0.00");
		}

		/// <summary>Suma brutto zaliczek i ich korekt do zamówienia, bez dokumentu pomin.</summary>
		internal static decimal Zaliczono(int idZamowienia, int pomin)
		{
			DataTable t = cZapytanieSql.Tabela("select sum(brutto) as suma from dok where iszaliczka=1 and idzam=? and id<>?", idZamowienia, pomin);
			// sum() gives one row holding DBNull when no advance matches, so that case and an
			// empty table both give 0.
			return (t.Rows.Count == 0 || t.Rows[0]["suma"] == DBNull.Value) ? 0m : Convert.ToDecimal(t.Rows[0]["suma"]);
		}

		/// <summary>
		/// Dzieli kwotę brutto na stawki VAT zamówienia w proporcji ich wartości brutto; ostatnia
		/// stawka bierze resztę z zaokrągleń, więc suma jest równa kwocie. W każdej stawce VAT
		/// liczony jest od brutto (brutto * w / (1 + w)), a netto to brutto - VAT.
		/// </summary>
		internal static List<Stawka> PodzialNaStawki(int idZamowienia, decimal kwotaBrutto)
		{
			DataTable t = cZapytanieSql.Tabela("select vatnazwa, vatw, brutto from vat where iddok=? order by id", idZamowienia);
			List<Stawka> stawki = new List<Stawka>();
			decimal razem = 0m;
			foreach (DataRow r in t.Rows)
			{
				razem += Convert.ToDecimal(r["brutto"]);
			}
			// With no VAT rows or a zero total the method returns an empty list before dividing by
			// razem, and the caller reports an order without a VAT summary.
			if (razem == 0m)
			{
				return stawki;
			}
			decimal rozdzielono = 0m;
			for (int i = 0; i < t.Rows.Count; i++)
			{
				Stawka s = new Stawka { Nazwa = t.Rows[i]["vatnazwa"].ToString(), Wartosc = Convert.ToDecimal(t.Rows[i]["vatw"]) };
				// Each row gets its share rounded to cents, and the last gets kwotaBrutto minus
				// what was already shared. Example: rows 123.00 at 0.23 and 108.00 at 0.08 with an
				// amount of 100 give a first share of 100*123/231 = 53.2467, rounded to 53.25,
				// with VAT 9.96 and net 43.29. The last row gets 46.75, with VAT 3.46 and net
				// 43.29, so gross sums to 100.00.
				s.Brutto = (i == t.Rows.Count - 1) ? kwotaBrutto - rozdzielono : Math.Round(kwotaBrutto * Convert.ToDecimal(t.Rows[i]["brutto"]) / razem, 2, MidpointRounding.AwayFromZero);
				rozdzielono += s.Brutto;
				s.Vat = Math.Round(s.Brutto * s.Wartosc / (1m + s.Wartosc), 2, MidpointRounding.AwayFromZero);
				s.Netto = s.Brutto - s.Vat;
				stawki.Add(s);
			}
			return stawki;
		}

		/// <summary>Zaliczka: więcej niż zero i nie więcej, niż zostało do zapłaty za zamówienie.</summary>
		protected virtual string Sprawdz(decimal kwota, decimal wartoscZamowienia, decimal zaliczono)
		{
			if (kwota <= 0m)
			{
				return "Podaj kwotę zaliczki.";
			}
			if (kwota > wartoscZamowienia - zaliczono)
			{
				return "Kwota zaliczki przekracza kwotę pozostałą do zapłaty za zamówienie (" + (wartoscZamowienia - zaliczono).ToString("0.00") + ").";
			}
			return "";
		}

		/// <summary>Pola dokumentu zależne od rodzaju (korekta ustawia tu zaliczkę, którą koryguje).</summary>
		protected virtual void UzupelnijDokument(cDok dok)
		{
		}

		private void btZapisz_Click(object sender, EventArgs e)
		{
			decimal kwota;
			// An unparsable field leaves kwota at 0, which Sprawdz rejects.
			decimal.TryParse(txtKwota.Text, out kwota);
			cDok zam = new cDok();
			zam.CzyJestDokumentPoId(_idZamowienia);
			// The remaining balance is measured without this document, so an edited advance is
			// checked only against the other advances.
			string blad = Sprawdz(kwota, zam.brutto, Zaliczono(_idZamowienia, _idDokumentu));
			List<Stawka> stawki = PodzialNaStawki(_idZamowienia, kwota);
			// The missing VAT summary is reported only when the amount itself passed the check.
			if (blad == "" && stawki.Count == 0)
			{
				blad = "Zamówienie nie ma pozycji z podsumowaniem VAT.";
			}
			if (blad != "")
			{
				cFunkcje.OknoWiadomosciOstrzezenie(blad);
				return;
			}
			// A true result ends the save before anything is written.
			if (mDanePodstawowe.CzyJestZaDuzoDokumentow(_idDokumentu, txtDataWy.Value.Date))
			{
				return;
			}

			cTypDok typ = new cTypDok(_skrot);
			DateTime data = txtDataWy.Value.Date;
			cDok dok = new cDok
			{
				typ = typ.id, wyst = data, sprz = data, termin = data, platnosc = zam.platnosc,
				idKontrahent = zam.idKontrahent, nazwaKontrahent = zam.nazwaKontrahent, nip = zam.nip, Regon = zam.Regon,
				miasto = zam.miasto, kodPocztowy = zam.kodPocztowy, ulica = zam.ulica, nrDomu = zam.nrDomu, nrLokalu = zam.nrLokalu,
				kraj = zam.kraj, kraj_id = zam.kraj_id, osobaFizyczna = zam.osobaFizyczna,
				czyZaliczka = 1, idZam = _idZamowienia, opis = "Zamówienie " + zam.nazwa,
				zaplacono = kwota, zaplacony = true, wystawil = zam.wystawil
			};
			decimal netto = 0m, vat = 0m;
			foreach (Stawka s in stawki)
			{
				netto += s.Netto;
				vat += s.Vat;
			}
			// Document net and VAT are the sums of the split, while gross is the entered amount,
			// which the last row's remainder makes equal to the summed Brutto.
			dok.netto = netto;
			dok.vat = vat;
			dok.brutto = kwota;
			// Runs after every common field is set and before the write, so a value set by a
			// subclass reaches the database.
			UzupelnijDokument(dok);

			int id = _idDokumentu;
			if (id == 0)
			{
				// A new document gets the next number for its type and issue date; the link list
				// is written only after the insert because it needs id_insert.
				KolejnyNumerDokumentu numer = new KolejnyNumerDokumentu(typ.id, data);
				numer.NowyNumerDokumentu(0);
				dok.nazwa = numer.NumerDokumentu;
				dok.Nr = Convert.ToInt32(numer.NumerBierzacy);
				dok.Dodaj();
				id = dok.id_insert;
				if (DOKzDOKZ != "")
				{
					new cPowiazanie().DOKzDOKow(id, DOKzDOKZ);
				}
			}
			else
			{
				// Editing keeps the saved name and number instead of drawing a new one.
				cDok stary = new cDok();
				stary.CzyJestDokumentPoId(id);
				dok.nazwa = stary.nazwa;
				dok.Nr = stary.Nr;
				dok.Zapisz(id);
			}

			cVat vatDok = new cVat();
			// Existing VAT rows for the document are removed first, so a re-save replaces the
			// previous split instead of adding to it.
			vatDok.Usun(id);
			foreach (Stawka s in stawki)
			{
				new cVat { idDok = id, vatStawka = s.Nazwa, vatStawkaWartosc = s.Wartosc, netto = s.Netto, vat = s.Vat, brutto = s.Brutto }.Dodaj();
			}
			Close();
		}

		private void btAnuluj_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			lblZamowienie = new Label();
			lblWartosci = new Label();
			label1 = new Label();
			label2 = new Label();
			txtKwota = new TextBoxWartosc();
			txtDataWy = new DateTimePicker();
			btZapisz = new Button();
			btAnuluj = new Button();
			SuspendLayout();
			lblZamowienie.AutoSize = true;
			lblZamowienie.Location = new System.Drawing.Point(12, 12);
			lblZamowienie.Name = "lblZamowienie";
			lblWartosci.AutoSize = true;
			lblWartosci.Location = new System.Drawing.Point(12, 34);
			lblWartosci.Name = "lblWartosci";
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 65);
			label1.Text = "Data wystawienia";
			txtDataWy.Format = DateTimePickerFormat.Short;
			txtDataWy.Location = new System.Drawing.Point(140, 62);
			txtDataWy.Name = "txtDataWy";
			txtDataWy.Size = new System.Drawing.Size(110, 20);
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 93);
			label2.Text = "Kwota brutto";
			txtKwota.Location = new System.Drawing.Point(140, 90);
			txtKwota.Name = "txtKwota";
			txtKwota.Size = new System.Drawing.Size(110, 20);
			txtKwota.TextAlign = HorizontalAlignment.Right;
			btZapisz.Location = new System.Drawing.Point(256, 125);
			btZapisz.Size = new System.Drawing.Size(75, 23);
			btZapisz.Name = "btZapisz";
			btZapisz.Text = "Zapisz";
			btZapisz.UseVisualStyleBackColor = true;
			btZapisz.Click += new EventHandler(btZapisz_Click);
			btAnuluj.Location = new System.Drawing.Point(337, 125);
			btAnuluj.Size = new System.Drawing.Size(75, 23);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Text = "Anuluj";
			btAnuluj.UseVisualStyleBackColor = true;
			btAnuluj.Click += new EventHandler(btAnuluj_Click);
			ClientSize = new System.Drawing.Size(424, 160);
			Controls.Add(lblZamowienie);
			Controls.Add(lblWartosci);
			Controls.Add(label1);
			Controls.Add(txtDataWy);
			Controls.Add(label2);
			Controls.Add(txtKwota);
			Controls.Add(btZapisz);
			Controls.Add(btAnuluj);
			CancelButton = btAnuluj;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = Resources.a2;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fZaliczka";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Faktura zaliczkowa";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
