/*
 * Settles payment for one stored document, chosen by the id passed to the constructor. On load the
 * form reads the document's open balance (brutto minus zaplacono) and shows it. It also fills a
 * grid with the contractor's open finance entries that can be offset against that balance. The
 * user types the amount paid and ticks grid rows; Przelicz turns the typed amount and the sum of
 * the grid's "do_rozliczenia" column into the shared fields rozliczono and dorozliczenia. The bank
 * or cash button first runs RozliczFinanse to book the ticked offsets, then creates a new finance
 * document for any remainder left in dorozliczenia, and closes the form. ObslugaFormy is called
 * with nazwaFormy on load and on close.
 */
using ZaldeVel.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace ZaldeVel.Sprzedaz
{
	internal class fRozlicz : Form
	{
		/// <summary>
		/// Document id from the constructor; when it is zero the load handler closes the form at
		/// once.
		/// </summary>
		private int iddok;
		private DataTable tTabela;
		private decimal kurs = 0;
		private decimal Brutto = 0;
		/// <summary>
		/// Written only by Przelicz. dorozliczenia is the typed amount minus the grid offsets, and
		/// the bank, cash and tick handlers read it.
		/// </summary>
		private decimal rozliczono;
		private decimal dorozliczenia;
		/// <summary>
		/// Backing field for Gotowka; when true, the load handler pre-fills the paid amount with
		/// the whole open balance.
		/// </summary>
		private bool mgotowka = false;
		/// <summary>
		/// Loaded in the load handler; RozliczFinanse reads it, so settling only works after a load
		/// with a non-zero iddok.
		/// </summary>
		private cDok Doku;
		/// <summary>
		/// Set on load: 0 when brutto minus zaplacono is positive, 1 otherwise. Together with the
		/// document type's rodzaj it picks the incoming or outgoing finance type and the sign of
		/// amounts.
		/// </summary>
		private int wyda;
		/// <summary>
		/// Constructor argument typ; it only swaps the button and label captions between payment-in
		/// and payment-out wording.
		/// </summary>
		private int zakup;
		private System.ComponentModel.IContainer components = null;
		internal DateTimePicker txtData;
		internal Label lblData;
		protected Button btBank;
		internal GroupBox GroupBox1;
		public TextBoxWartosc txtZaplacono;
		internal Label lPo;
		internal Label labelPo;
		internal Label lblWkotawplacana;
		internal Label lDo;
		internal Label Label1;
		protected Button btKasa;
		protected Button btAnuluj;
		internal DataGridView Tabelka;
		private Label label4;
		internal Label label7;
		internal Label label6;
		internal Label label5;
		/// <summary>
		/// Key passed to ObslugaFormy when reading and saving this form's stored position.
		/// </summary>
		readonly string nazwaFormy = "rozlicz";
		private DataGridViewTextBoxColumn id;
		private DataGridViewCheckBoxColumn id2;
		private DataGridViewTextBoxColumn numer;
		private DataGridViewTextBoxColumn nazwa;
		private DataGridViewTextBoxColumn zdnia;
		private DataGridViewTextBoxColumn wplata;
		private DataGridViewTextBoxColumn do_rozliczenia;

		public bool Gotowka
		{
			get { return mgotowka; }
			set { mgotowka = value; }
		}
		
		/// <summary>
		/// Recomputes the remaining or change amount on every text change. Text that cannot be
		/// parsed counts as 0.
		/// </summary>
		private void txtZaplacono_TextChanged(object sender, EventArgs e)
		{
			decimal zap = 0;
			decimal dod = 0;
			try { zap = Convert.ToDecimal(txtZaplacono.Text); } catch { zap = 0; }
			try { dod = Convert.ToDecimal(lDo.Text); } catch { dod = 0; }
			lPo.Text = (dod - zap).ToString("0.00");
			// Example: due 100.00, typed 120 gives -20, so lPo shows 20.00 captioned "Reszta";
			// typed 30 gives 70.00 still due.
			if ((dod - zap) < 0)
			{
				lPo.Text = (0 - dod + zap).ToString("0.00");
				labelPo.Text = "Reszta";
			}
			else
			{
				labelPo.Text = "Pozostało do zapłaty";
			}
		}

		/// <summary>
		/// Besides showing the remainder, this handler rounds the typed text to two decimals and
		/// writes it back, then calls Przelicz so dorozliczenia follows the new amount.
		/// </summary>
		private void txtZaplacono_Leave(object sender, EventArgs e)
		{
			decimal zap = 0;
			decimal dod = 0;
			try { zap = Convert.ToDecimal(Convert.ToDecimal(txtZaplacono.Text).ToString("0.00")); } catch { zap = 0; }
			txtZaplacono.Text = zap.ToString();
			try { dod = Convert.ToDecimal(lDo.Text); } catch { dod = 0; }
			lPo.Text = (dod - zap).ToString("0.00");
			if ((dod - zap) < 0)
			{
				lPo.Text = (0 - dod + zap).ToString("0.00");
				labelPo.Text = "Reszta";
			}
			else
			{
				labelPo.Text = "Pozostało do zapłaty";
			}
			Przelicz(0);
		}
	
		/// <summary>
		/// Same calculation as the TextChanged handler, run again on key release.
		/// </summary>
		private void txtZaplacono_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			decimal zap = 0;
			decimal dod = 0;
			try { zap = Convert.ToDecimal(txtZaplacono.Text); } catch { zap = 0; }
			try { dod = Convert.ToDecimal(lDo.Text); } catch { dod = 0; }
			lPo.Text = (dod - zap).ToString("0.00");
			if ((dod - zap) < 0)
			{
				lPo.Text = (0 - dod + zap).ToString("0.00");
				labelPo.Text = "Reszta";
			}
			else
			{
				labelPo.Text = "Pozostało do zapłaty";
			}
		}
	
		/// <summary>
		/// Books payment through the bank. RozliczFinanse runs first so ticked grid offsets are
		/// stored even when nothing is left for a new document.
		/// </summary>
		private void btBank_Click(object sender, System.EventArgs e)
		{
			RozliczFinanse();
			if (dorozliczenia != 0)
			{
				cDok dok = new cDok();
				dok.CzyJestDokumentPoId(iddok);
				cTypDok tDok = new cTypDok(dok.typ);
				cTypDok typ;
				int rodzaj = tDok.rodzaj;
				string nazwaTypu = null;
				// Type code: for rodzaj 0, wyda 1 gives "BW" and wyda 0 gives "BP"; for rodzaj 1
				// the mapping is swapped.
				if (tDok.rodzaj == 0)
				{
					if (wyda == 1)
					{
						nazwaTypu = "BW";
					}
					else
					{
						nazwaTypu = "BP";
					}
				}
				else
				{
					if (wyda == 1)
					{
						nazwaTypu = "BP";
					}
					else
					{
						nazwaTypu = "BW";
					}
				}
				
				cFinanse fin = null;
				cFinansePoz finPoz = new cFinansePoz();
				fin = new cFinanse();
				decimal wartosc = 0;
				// The remainder is rounded to two decimals, negated when wyda is 1, and capped at
				// the document's open balance. Example: dorozliczenia 150, brutto 100, zaplacono
				// 20 gives an open balance of 80, so wartosc becomes 80.
				wartosc = Convert.ToDecimal(dorozliczenia.ToString("0.00")) * ((wyda == 1) ? -1 : 1);
				if (Math.Abs(Convert.ToDecimal(dorozliczenia.ToString("0.00"))) > Math.Abs(dok.brutto - dok.zaplacono))
				{
					wartosc = (Math.Abs(dok.brutto - dok.zaplacono)) * ((wyda == 1) ? -1 : 1);
				}
				// For rodzaj 1 the sign from wyda is dropped here. The "BW" branch below negates
				// it again for the header.
				if (rodzaj == 1)
				{
					wartosc = Math.Abs(wartosc);
				}
				typ = new cTypDok(nazwaTypu);
				fin.idK = dok.idKontrahent;
				cKontrahent kon = null;
				kon = new cKontrahent();
				kon.id = dok.idKontrahent;
				kon.CzyJest();
				fin.kodK = kon.KodPocztowy;
				fin.kodPoczt = kon.KodPocztowy;
				fin.miasto = kon.miejscowosc;
				fin.nip = kon.nip;
				fin.pesel = kon.pesel;
				fin.regon = kon.regon;
				fin.ulica = kon.ulica;
				fin.nrDomu = kon.nrDomu;
				fin.nrLokalu = kon.nrLokalu;
				fin.nipPrefixUE = kon.nipPrefixUE;
				fin.krs = kon.krs;
				fin.nazwaK = kon.nazwa;
				// The place written on the finance document is firma.wystawienie, falling back to
				// firma.miejscowosc when that is empty.
				cFirma firma = new cFirma();
				if (string.IsNullOrEmpty(firma.wystawienie))
				{
					fin.miejsce = firma.miejscowosc;
				}
				else
				{
					fin.miejsce = firma.wystawienie;
				}
				fin.kwota = wartosc;
				fin.rozliczono = wartosc;
				fin.doRozliczenia = 0;
				fin.rozlicz = true;
				if (!string.IsNullOrEmpty(dok.nrDokDostawcy))
				{
					fin.opis = dok.nrDokDostawcy + " (" + dok.nazwa + ")";
				}
				else
				{
					fin.opis = dok.nazwa;
				}
				if (nazwaTypu == "BW")
				{
					fin.subTyp = 1; //bezgotwkowe
					if (rodzaj == 1)
					{
						fin.kwota = 0 - wartosc;
						fin.rozliczono = 0 - wartosc;
						fin.doRozliczenia = 0;
					}
				}
				fin.data = Convert.ToDateTime(txtData.Text);
				fin.typ = typ.id;
				fin.wystawil = dok.wystawil;
				// Dodaj must come before CzyJest(fin.mId_insert): reloading by that id fills
				// fin.id, which links the position below to this header.
				fin.Dodaj();
				fin.CzyJest(fin.mId_insert);
				int id = fin.id;
				finPoz.poz_f_id = id;
				// rodzaj 1 links the position through koszt_id, and any other rodzaj links it
				// through dok_id; the other id is set to 0.
				if (rodzaj == 1)
				{
					finPoz.koszt_id = dok.id;
					finPoz.dok_id = 0;
				}
				else
				{
					finPoz.dok_id = dok.id;
					finPoz.koszt_id = 0;
				}
				if (!string.IsNullOrEmpty(dok.nrDokDostawcy))
				{
					finPoz.nazwa = dok.nrDokDostawcy + " (" + dok.nazwa + ")";
				}
				else
				{
					finPoz.nazwa = dok.nazwa;
				}
				finPoz.termin = dok.termin;
				finPoz.data = dok.wyst;
				if (rodzaj == 1)
				{
					if (nazwaTypu == "BW")
					{
						// Position kwota for rodzaj 1 is minus the open balance for "BW" and
						// |brutto| plus the paid amount otherwise. zaplacono is rounded to two
						// decimals before use.
						finPoz.kwota = 0 - (dok.brutto - Convert.ToDecimal(Convert.ToDecimal(dok.zaplacono).ToString("0.00")));
						finPoz.rozliczono = 0 - wartosc;
					}
					else
					{
						finPoz.kwota = Math.Abs(dok.brutto) + Convert.ToDecimal(Convert.ToDecimal(dok.zaplacono).ToString("0.00"));
						finPoz.rozliczono = wartosc;
					}
				}
				else
				{
					// Both branches compute the same value, brutto minus zaplacono rounded to two
					// decimals, whatever the sign of brutto.
					if (dok.brutto >= 0)
					{
						finPoz.kwota = dok.brutto - Convert.ToDecimal(Convert.ToDecimal(dok.zaplacono).ToString("0.00"));
					}
					else
					{
						finPoz.kwota = dok.brutto - Convert.ToDecimal(Convert.ToDecimal(dok.zaplacono).ToString("0.00"));
					}
					finPoz.rozliczono = wartosc;
				}
				//suma odsetek 
				int iDni = Convert.ToInt32((Convert.ToDateTime(txtData.Text) - Convert.ToDateTime(dok.termin)).TotalDays);
				// Counted only when the payment date is after dok.termin. Example: wartosc 1000
				// and 30 days late gives 1000 × 0.13 / 365 × 30 = 10.684…, stored as 10.68. A
				// negative wartosc gives a negative sum.
				decimal SumaOdsetek = 0;
				if (iDni > 0)
				{
					SumaOdsetek = Convert.ToDecimal((Convert.ToDecimal(wartosc) * 0.13m / 365 * iDni).ToString("0.00"));
				}
				finPoz.suma_odsetek = SumaOdsetek;
				finPoz.Dodaj();
			}
			// Closes whether or not a new document was written.
			Close();
		}
	
		/// <summary>
		/// Load handler: restores the stored position and shows the bank button and date. It then
		/// reads the document and fills the grid and captions.
		/// </summary>
		private void fOplac_Load(object sender, EventArgs e)
		{
			Class.ObslugaFormy zp = new Class.ObslugaFormy(this, nazwaFormy);
			zp.OdczytaniePozycji();
			txtZaplacono.Focus();
			btKasa.Text = "Wpłata przez Kasę";
			btBank.Visible = true;
			lblData.Visible = true;
			txtData.Visible = true;
			if (iddok != 0)
			{
				Doku = new cDok();
				Doku.CzyJestDokumentPoId(iddok);
				cTypDok tDokument = new cTypDok(Doku.typ);
				// An open balance of exactly 0 falls into the wyda = 1 branch.
				if (Doku.brutto - Doku.zaplacono > 0)
				{
					wyda = 0;
				}
				else
				{
					wyda = 1;
				}
				// Shown as an absolute value, so later comparisons and the paid box work with
				// non-negative amounts whatever the direction.
				lDo.Text = Math.Abs(Doku.brutto - Doku.zaplacono).ToString("0.00");
				Brutto = Math.Abs(Doku.brutto);
				txtZaplacono.Text = "0";
				kurs = Doku.kurs;
				if (Gotowka)
				{
					txtZaplacono.Text = lDo.Text;
				}
				decimal wartoscUstawiona = 0;
				decimal wartoscCalkowita = 0;
				try { wartoscUstawiona = Convert.ToDecimal(txtZaplacono.Text); } catch { wartoscUstawiona = 0; }
				try { wartoscCalkowita = Convert.ToDecimal(lDo.Text); } catch { wartoscCalkowita = 0; }
				lPo.Text = (wartoscCalkowita - wartoscUstawiona).ToString("0.00");
				// Column names must match the grid columns' DataPropertyName values set in
				// InitializeComponent, since the grid binds by name.
				tTabela = new DataTable("Customers");
				DataColumn id = new DataColumn("id", typeof(System.Int32));
				DataColumn id2 = new DataColumn("id2");
				DataColumn nazwa = new DataColumn("nazwa");
				DataColumn numer = new DataColumn("numer");
				DataColumn zdnia = new DataColumn("zdnia", typeof(System.DateTime));
				DataColumn wplata = new DataColumn("wplata", typeof(System.Decimal));
				DataColumn doRozliczenia = new DataColumn("do_rozliczenia", typeof(System.Decimal));

				tTabela.Columns.Add(id);
				tTabela.Columns.Add(id2);
				tTabela.Columns.Add(numer);
				tTabela.Columns.Add(nazwa);
				tTabela.Columns.Add(zdnia);
				tTabela.Columns.Add(wplata);
				tTabela.Columns.Add(doRozliczenia);
				DataRow myNewRow = null;
				IZestawRekordowService dbMerror;
				// True for a positive document of rodzaj 0 or a negative one of rodzaj 1; every
				// other case uses the list of entries below zero.
				if ((Doku.brutto > 0 && tDokument.rodzaj == 0) || (Doku.brutto < 0 && tDokument.rodzaj == 1))
				{
					//sprzedaż
					dbMerror = cFinanse.ListaDoRozliczeniaWiekszeOdZera(Doku.idKontrahent);
				}
				else
				{
					//kosztowa
					dbMerror = cFinanse.ListaDoRozliczeniaMniejszeOdZera(Doku.idKontrahent);
				}
				int iloscRekordow = 0;
				// Records are read only when czyPoczatek reports false. After that a do/while
				// steps with nastepnyRekord until czyKoniec.
				if (!dbMerror.czyPoczatek())
				{
					do
					{
						myNewRow = tTabela.NewRow();

						myNewRow["id"] = dbMerror.wartoscCalkowita("id");
						myNewRow["id2"] = false;
						myNewRow["numer"] = dbMerror.wartoscTekstowa("nazwa");
						myNewRow["nazwa"] = dbMerror.wartoscTekstowa("opis");
						myNewRow["zdnia"] = dbMerror.wartoscData("data").ToShortDateString();
						// Stored as an absolute value; do_rozliczenia is left empty and displays
						// as "0" through the column's NullValue.
						myNewRow["wplata"] = Math.Abs(dbMerror.wartoscDziesietna("dorozliczenia"));
						iloscRekordow++;
						tTabela.Rows.Add(myNewRow);
						dbMerror.nastepnyRekord();
					} while (!dbMerror.czyKoniec());
				}
				Tabelka.DataSource = tTabela;
				//ukryj_boczna_czesc
				if (iloscRekordow == 0)
				{
					// With no open entries the grid and its caption are hidden and the form
					// shrinks by 181 pixels times the scale factor.
					float rozmiar = mDanePodstawowe.CalculateScaleFactor(this);
					Tabelka.Visible = false;
					label4.Visible = false;
					this.Height -= (int)(181 * rozmiar);
				}
				// zakup 0 with wyda 0 gives payment-in captions. A non-zero zakup flips the
				// wording for each wyda value.
				if (zakup == 0)
				{
					if (wyda == 0)
					{
						btBank.Text = "Wpłata przez Bank";
						btKasa.Text = "Wpłata przez Kasę";
						lblWkotawplacana.Text = "Kwota wpłacana";
					}
					else
					{
						btBank.Text = "Zapłata przez Bank";
						btKasa.Text = "Zapłata przez Kasę";
						lblWkotawplacana.Text = "Kwota wypłacana";
					}
				}
				else
				{
					if (wyda == 0)
					{
						btBank.Text = "Zapłata przez Bank";
						btKasa.Text = "Zapłata przez Kasę";
						lblWkotawplacana.Text = "Kwota wypłacana";
					}
					else
					{
						btBank.Text = "Wpłata przez Bank";
						btKasa.Text = "Wpłata przez Kasę";
						lblWkotawplacana.Text = "Kwota wpłacana";
					}
				}
			}
			else
			{
				// With no document id there is nothing to settle, so the dialog closes during
				// load.
				Close();
			}
		}
	
		private void btAnuluj_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// For each grid row with a positive "do_rozliczenia" and a ticked id2, this loads that
		/// finance entry and adds a position linking it to Doku. It then shifts the entry's
		/// rozliczono and doRozliczenia by the row amount and saves them.
		/// </summary>
		private void RozliczFinanse()
		{
			// One fin and one finPoz object are reused for every row. Each pass sets every field
			// it uses before Dodaj and ZapiszRozliczenie.
			cFinansePoz finPoz = new cFinansePoz();
			cFinanse fin = new cFinanse();
			int i;
			//pobranie typu	katalogowego
			cTypDok typDok = new cTypDok(Doku.typ);
			for (i = 0; i <= tTabela.Rows.Count - 1; i++)
			{
				// An empty "do_rozliczenia" cell holds DBNull, which Convert.ToDecimal rejects;
				// such rows, and any that fail while saving, are skipped here.
				try
				{
					if (Convert.ToDecimal(Tabelka.Rows[i].Cells["do_rozliczenia"].Value) > 0 && Convert.ToBoolean(Tabelka.Rows[i].Cells["id2"].Value))
					{
						fin.CzyJest(Convert.ToInt32(Tabelka.Rows[i].Cells["id"].Value));
						decimal rozliczono = fin.rozliczono;
						decimal doRozliczenia = fin.doRozliczenia;
						finPoz.poz_f_id = (Convert.ToInt32(Tabelka.Rows[i].Cells["id"].Value));
						if (typDok.rodzaj == 0)
						{
							finPoz.dok_id = Convert.ToInt32(Doku.id);
							finPoz.koszt_id = 0;
						}
						else
						{
							finPoz.dok_id = 0;
							finPoz.koszt_id = Convert.ToInt32(Doku.id);
						}
						finPoz.nazwa = Doku.nazwa;
						finPoz.termin = Convert.ToDateTime(Doku.termin);
						finPoz.data = Convert.ToDateTime(txtData.Text);
						// For wyda 1 with rodzaj 0, or wyda 0 with rodzaj 1, the position is
						// negative and the entry's settled amount goes down. Otherwise it goes up.
						// Example: rozliczono 0, doRozliczenia 50, row 30 gives 30 and 20.
						if (((wyda == 1 && typDok.rodzaj == 0) || (wyda == 0 && typDok.rodzaj == 1)))
						{
							finPoz.kwota = -Convert.ToDecimal(0);
							finPoz.rozliczono = -Convert.ToDecimal(Tabelka.Rows[i].Cells["do_rozliczenia"].Value);
							rozliczono -= Convert.ToDecimal(Tabelka.Rows[i].Cells["do_rozliczenia"].Value);
							doRozliczenia += Convert.ToDecimal(Tabelka.Rows[i].Cells["do_rozliczenia"].Value);
						}
						else
						{
							finPoz.kwota = Convert.ToDecimal(0);
							finPoz.rozliczono = Convert.ToDecimal(Tabelka.Rows[i].Cells["do_rozliczenia"].Value);
							rozliczono += Convert.ToDecimal(Tabelka.Rows[i].Cells["do_rozliczenia"].Value);
							doRozliczenia -= Convert.ToDecimal(Tabelka.Rows[i].Cells["do_rozliczenia"].Value);
						}
						
						finPoz.Dodaj();
						fin.rozliczono = rozliczono;
						fin.doRozliczenia = doRozliczenia;
						fin.ZapiszRozliczenie(Convert.ToInt32(Tabelka.Rows[i].Cells["id"].Value));
					}
				}
				catch
				{
					//brak rekordu przypisanego jako rozłożony
				}
			}
		}

		/// <summary>
		/// Same flow as the bank handler, but with "KW"/"KP" types and without the late-payment sum
		/// on the position.
		/// </summary>
		private void btKasa_Click(object sender, System.EventArgs e)
		{
			cDok dok = new cDok();
			RozliczFinanse();
			if (dorozliczenia != 0)
			{
				dok.CzyJestDokumentPoId(iddok);
				cTypDok tDok = new cTypDok(dok.typ);
				cTypDok typ;
				int rodzaj = tDok.rodzaj;
				string nazwaTypu = null;
				// For rodzaj 0, wyda 1 gives "KW" and wyda 0 gives "KP"; for rodzaj 1 the mapping
				// is swapped.
				if (tDok.rodzaj == 0)
				{
					if (wyda == 1)
					{
						nazwaTypu = "KW";
					}
					else
					{
						nazwaTypu = "KP";
					}
				}
				else
				{
					if (wyda == 1)
					{
						nazwaTypu = "KP";
					}
					else
					{
						nazwaTypu = "KW";
					}
				}
				cFinanse fin;
				cFinansePoz finPoz = new cFinansePoz();
				fin = new cFinanse();
				decimal wartosc = 0;
				// Rounded, signed by wyda and capped at the open balance exactly as in the bank
				// handler.
				wartosc = Convert.ToDecimal(dorozliczenia.ToString("0.00")) * ((wyda == 1) ? -1 : 1);
				if (Math.Abs(Convert.ToDecimal(dorozliczenia.ToString("0.00"))) > Math.Abs(dok.brutto - dok.zaplacono))
				{
					wartosc = (Math.Abs(dok.brutto - dok.zaplacono)) * ((wyda == 1) ? -1 : 1);
				}
				if (rodzaj == 1)
				{
					wartosc = Math.Abs(wartosc);
				}
				typ = new cTypDok(nazwaTypu);
				fin.idK = dok.idKontrahent;
				cKontrahent kon = null;
				kon = new cKontrahent();
				kon.id = dok.idKontrahent;
				kon.CzyJest();
				fin.kodK = kon.KodPocztowy;
				fin.kodPoczt = kon.KodPocztowy;
				fin.miasto = kon.miejscowosc;
				fin.nip = kon.nip;
				fin.pesel = kon.pesel;
				fin.regon = kon.regon;
				fin.ulica = kon.ulica;
				fin.nrDomu = kon.nrDomu;
				fin.nrLokalu = kon.nrLokalu;
				fin.nipPrefixUE = kon.nipPrefixUE;
				fin.krs = kon.krs;
				fin.nazwaK = kon.nazwa;
				cFirma firma = new cFirma();
				if (string.IsNullOrEmpty(firma.wystawienie))
				{
					fin.miejsce = firma.miejscowosc;
				}
				else
				{
					fin.miejsce = firma.wystawienie;
				}
				fin.kwota = wartosc;
				fin.rozliczono = wartosc;
				fin.doRozliczenia = 0;
				fin.rozlicz = true;
				if (!string.IsNullOrEmpty(dok.nrDokDostawcy))
				{
					fin.opis = dok.nrDokDostawcy + " (" + dok.nazwa + ")";
				}
				else
				{
					fin.opis = dok.nazwa;
				}
				if (nazwaTypu == "KW")
				{
					fin.subTyp = 1; //gotówkowe
					if (rodzaj == 1)
					{
						fin.kwota = 0 - wartosc;
						fin.rozliczono = 0 - wartosc;
						fin.doRozliczenia = 0;
					}
				}
				fin.data = Convert.ToDateTime(txtData.Text);
				fin.typ = typ.id;
				fin.wystawil = dok.wystawil;
				fin.Dodaj();
				// Reloading by mId_insert fills fin.id, which becomes poz_f_id of the position.
				fin.CzyJest(fin.mId_insert);
				int id = fin.id;
				finPoz.poz_f_id = id;
				if (rodzaj == 1)
				{
					finPoz.koszt_id = dok.id;
					finPoz.dok_id = 0;
				}
				else
				{
					finPoz.dok_id = dok.id;
					finPoz.koszt_id = 0;
				}
				if (!string.IsNullOrEmpty(dok.nrDokDostawcy))
				{
					finPoz.nazwa = dok.nrDokDostawcy + " (" + dok.nazwa + ")";
				}
				else
				{
					finPoz.nazwa = dok.nazwa;
				}
				finPoz.termin = dok.termin;
				finPoz.data = dok.wyst;
				if (rodzaj == 1)
				{
					if (nazwaTypu == "KW")
					{
						finPoz.kwota = 0 - (dok.brutto - Convert.ToDecimal(Convert.ToDecimal(dok.zaplacono).ToString("0.00")));
						finPoz.rozliczono = 0 - wartosc;
					}
					else
					{
						finPoz.kwota = Math.Abs(dok.brutto) + Convert.ToDecimal(Convert.ToDecimal(dok.zaplacono).ToString("0.00"));
						finPoz.rozliczono = wartosc;
					}
				}
				else
				{
					if (dok.brutto >= 0)
					{
						finPoz.kwota = dok.brutto - Convert.ToDecimal(Convert.ToDecimal(dok.zaplacono).ToString("0.00"));
					}
					else
					{
						finPoz.kwota = dok.brutto - Convert.ToDecimal(Convert.ToDecimal(dok.zaplacono).ToString("0.00"));
					}
					finPoz.rozliczono = wartosc;
				}
				finPoz.Dodaj();
			}
			Close();
		}
	
		/// <summary>
		/// Clicking the due amount copies it into the paid box. Przelicz is not called here, so
		/// dorozliczenia changes only when the box is left or the grid changes.
		/// </summary>
		private void lDo_Click(object sender, System.EventArgs e)
		{
			txtZaplacono.Text = lDo.Text;
			decimal zap = 0;
			decimal dod = 0;
			try { zap = Convert.ToDecimal(txtZaplacono.Text); } catch { zap = 0; }
			try { dod = Convert.ToDecimal(lDo.Text); } catch { dod = 0; }
			lPo.Text = (dod - zap).ToString("0.00");
			if ((dod - zap) < 0)
			{
				lPo.Text = (0 - dod + zap).ToString("0.00");
				labelPo.Text = "Reszta";
			}
			else
			{
				labelPo.Text = "Pozostało do zapłaty";
			}
		}
		
		/// <summary>
		/// After an edit is committed to "do_rozliczenia", the shared totals are recomputed.
		/// </summary>
		private void Tabelka_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (Tabelka.Columns[e.ColumnIndex].Name == "do_rozliczenia")
			{
				Przelicz(0);
			}
		}
		
		/// <summary>
		/// Sums "do_rozliczenia" over all grid rows, skipping empty cells that throw, and compares
		/// the sum with the typed amount. Example: paid 200 and grid total 150 give rozliczono 150
		/// and dorozliczenia 50; a grid total equal to the amount gives dorozliczenia 0.
		/// </summary>
		protected virtual void Przelicz(int typ)
		{
			decimal value = 0;
			decimal malast = 0;
			int i = 0;
			if (string.IsNullOrEmpty(txtZaplacono.Text))
			{
				malast = 0;
			}
			else
			{
				malast = Convert.ToDecimal(txtZaplacono.Text);
			}
			value = 0;
			for (i = 0; i <= Tabelka.RowCount - 1; i++)
			{
				try
				{
					value += Convert.ToDecimal(Tabelka.Rows[i].Cells["do_rozliczenia"].Value);
				}
				catch
				{
					// nie istnieje
				}
			}
			// Rounded to two decimals so the equality test with the two-decimal paid amount is not
			// upset by longer fractions.
			value = Convert.ToDecimal(value.ToString("0.00"));
			if (malast == value)
			{
				this.rozliczono = malast;
				this.dorozliczenia = 0;
			}
			else
			{
				this.rozliczono = value;
				this.dorozliczenia = malast - value;
			}
		}
		/// <summary>
		/// Column 1 is the read-only id2 check box, so ticks are toggled here rather than by the
		/// grid.
		/// </summary>
		private void Tabelka_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			decimal dodorozliczenia = 0;
			decimal doRozliczenia = 0;
			if (e.ColumnIndex == 1 && e.RowIndex >= 0)
			{
				if (!Convert.ToBoolean(Tabelka[1, e.RowIndex].Value))
				{
					//zaznaczenie
					dodorozliczenia = Convert.ToDecimal(this.dorozliczenia);
					doRozliczenia = Convert.ToDecimal(Tabelka.Rows[e.RowIndex].Cells["wplata"].Value);
					// When ticking, the row gets the smaller of the unallocated remainder and its
					// open amount, or 0 when nothing remains. Example: remainder 50 and wplata 80
					// give 50.
					if (dodorozliczenia > 0)
					{
						if (dodorozliczenia > doRozliczenia)
						{
							Tabelka.Rows[e.RowIndex].Cells["do_rozliczenia"].Value = doRozliczenia;
						}
						else
						{
							Tabelka.Rows[e.RowIndex].Cells["do_rozliczenia"].Value = dodorozliczenia;
						}
					}
					else
					{
						Tabelka.Rows[e.RowIndex].Cells["do_rozliczenia"].Value = 0d;
					}
					// Przelicz runs before the tick is set; it reads only amounts, so the order
					// does not change the totals.
					Przelicz(2);
					Tabelka[1, e.RowIndex].Value = true;
				}
				else
				{
					// Unticking clears the row's amount, which gives its share back to
					// dorozliczenia.
					Tabelka.Rows[e.RowIndex].Cells["do_rozliczenia"].Value = (0d);
					Przelicz(1);
					Tabelka[1, e.RowIndex].Value = false;
				}
			}
		}
		
		/// <summary>
		/// Caps a typed "do_rozliczenia" value at the smaller of the row's open amount and what the
		/// paid amount leaves after the other rows. Example: paid 100 and other rows 70 leave 30;
		/// with wplata 50, typing 40 stores 30.
		/// </summary>
		private void Tabelka_CellParsing(object sender, System.Windows.Forms.DataGridViewCellParsingEventArgs e)
		{
			// sprawdzamy odpowiedni wiersz
			if (Tabelka.Columns[e.ColumnIndex].Name == "do_rozliczenia")
			{
				if (e != null && e.Value != null)
				{
					int i;
					decimal IleWplacono = 0;
					for (i = 0; i <= (Tabelka.RowCount - 1); i++)
					{
						try
						{
							//wyjątkiem jest rekord będący edytowany
							if (i != e.RowIndex)
							{
								IleWplacono = IleWplacono + Convert.ToDecimal(Tabelka.Rows[i].Cells["do_rozliczenia"].Value);
							}
						}
						catch
						{
							// nie istnieje
						}
					}
					try
					{
						decimal kwota = Convert.ToDecimal(e.Value.ToString());
						//ile mozna edytowac
						decimal IleMozna = Convert.ToDecimal(txtZaplacono.Text) - IleWplacono;
						//musi byc mniejszy od wplaty
						decimal wplata = Convert.ToDecimal(Tabelka.Rows[e.RowIndex].Cells["wplata"].Value);
						if (IleMozna > 0)
						{
							if (IleMozna > wplata)
							{
								if (kwota <= wplata)
								{
									e.Value = kwota;
								}
								else
								{
									e.Value = wplata;
								}
							}
							else
							{
								if (kwota <= IleMozna)
								{
									e.Value = kwota;
								}
								else
								{
									e.Value = IleMozna;
								}
							}
						}
						else
						{
							// Nothing left to allocate, so the row is forced to 0.
							e.Value = 0d;
						}
						//ustaw ze zmiana jest skonczona
						e.ParsingApplied = true;
					}
					catch
					{
						//ustaw ze operacja sie nie udala
						e.ParsingApplied = false;
					}
				}
				// The cell still holds its old value while parsing, so the new value is counted by
				// the later Przelicz from CellEndEdit.
				Przelicz(0);
			}
		}
		/// <summary>
		/// The editing control is reused across cells, so CheckCell is attached for right-aligned
		/// cells and removed for the rest to limit key filtering to numeric columns.
		/// </summary>
		private void Tabelka_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
		{
			try
			{
				if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
				{
					e.Control.KeyPress += new KeyPressEventHandler(CheckCell);
				}
				else
				{
					e.Control.KeyPress -= new KeyPressEventHandler(CheckCell);
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Lets through digits, the configured decimal separator, '.', backspace (8) and Ctrl+A,
		/// Ctrl+V, Ctrl+X (1, 22, 24); other keys are swallowed.
		/// </summary>
		private void CheckCell(object sender, KeyPressEventArgs e)
		{
			mDanePodstawowe.Asc(e.KeyChar);
			if (Tabelka.Columns[Tabelka.CurrentCell.ColumnIndex].Name == "do_rozliczenia")
			{
				if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
					((e.KeyChar == (char)(Convert.ToChar(mDanePodstawowe.Przecinek)) ||
					e.KeyChar == '.' ||
					e.KeyChar == 8 ||
					e.KeyChar == 22 ||
					e.KeyChar == 1 ||
					e.KeyChar == 24)))
				{
					// A second configured separator is refused when the edited text already has
					// one.
					if ((Tabelka.SelectedCells[0].EditedFormattedValue.ToString().IndexOf(mDanePodstawowe.Przecinek) > -1) && (e.KeyChar == (char)(Convert.ToChar(mDanePodstawowe.Przecinek))))
					{
						e.Handled = true;
					}
					// Any accepted key ticks the row, so typed amounts are booked by
					// RozliczFinanse even without a click on the check box.
					Tabelka.Rows[Tabelka.CurrentCell.RowIndex].Cells["id2"].Value = true;
				}
				else
				{
					e.Handled = true;
				}
			}
		}
		
		/// <summary>
		/// Saves the form's position under nazwaFormy.
		/// </summary>
		private void fRozlicz_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			ZaldeVel.Class.ObslugaFormy zp = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
			zp.ZapiszPozycji();
		}
		/// <summary>
		/// zakup is set before InitializeComponent and iddok after it; both are only read in the
		/// load handler.
		/// </summary>
		internal fRozlicz(int id, int typ = 0)
		{
			zakup = typ;
			InitializeComponent();
			iddok = id;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout. Grid columns bind by DataPropertyName to the DataTable built on load.
		/// id2 is read-only so ticks come from code, and "do_rozliczenia" shows "0" for empty
		/// cells.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fRozlicz));
			this.txtData = new System.Windows.Forms.DateTimePicker();
			this.lblData = new System.Windows.Forms.Label();
			this.btBank = new System.Windows.Forms.Button();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lPo = new System.Windows.Forms.Label();
			this.labelPo = new System.Windows.Forms.Label();
			this.lblWkotawplacana = new System.Windows.Forms.Label();
			this.lDo = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.btKasa = new System.Windows.Forms.Button();
			this.btAnuluj = new System.Windows.Forms.Button();
			this.Tabelka = new System.Windows.Forms.DataGridView();
			this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.id2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.numer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.zdnia = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wplata = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.do_rozliczenia = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label4 = new System.Windows.Forms.Label();
			this.txtZaplacono = new TextBoxWartosc();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Tabelka)).BeginInit();
			this.SuspendLayout();
			// 
			// txtData
			// 
			this.txtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtData.Location = new System.Drawing.Point(398, 44);
			this.txtData.Name = "txtData";
			this.txtData.Size = new System.Drawing.Size(113, 20);
			this.txtData.TabIndex = 1;
			// 
			// lblData
			// 
			this.lblData.Location = new System.Drawing.Point(322, 48);
			this.lblData.Name = "lblData";
			this.lblData.Size = new System.Drawing.Size(70, 16);
			this.lblData.TabIndex = 12;
			this.lblData.Text = "Data zapłaty";
			this.lblData.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblData.Visible = false;
			// 
			// btBank
			// 
			this.btBank.AccessibleDescription = "";
			this.btBank.AccessibleName = "";
			this.btBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btBank.Location = new System.Drawing.Point(273, 306);
			this.btBank.Name = "btBank";
			this.btBank.Size = new System.Drawing.Size(123, 23);
			this.btBank.TabIndex = 2;
			this.btBank.Tag = "";
			this.btBank.Text = "Wpłata przez Bank";
			this.btBank.Visible = false;
			this.btBank.Click += new System.EventHandler(this.btBank_Click);
			// 
			// GroupBox1
			// 
			this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.GroupBox1.Controls.Add(this.label7);
			this.GroupBox1.Controls.Add(this.label6);
			this.GroupBox1.Controls.Add(this.label5);
			this.GroupBox1.Controls.Add(this.txtData);
			this.GroupBox1.Controls.Add(this.lblData);
			this.GroupBox1.Controls.Add(this.txtZaplacono);
			this.GroupBox1.Controls.Add(this.lPo);
			this.GroupBox1.Controls.Add(this.labelPo);
			this.GroupBox1.Controls.Add(this.lblWkotawplacana);
			this.GroupBox1.Controls.Add(this.lDo);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Location = new System.Drawing.Point(4, 6);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(517, 109);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(282, 73);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(28, 18);
			this.label7.TabIndex = 15;
			this.label7.Text = "zł";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(282, 44);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(28, 18);
			this.label6.TabIndex = 14;
			this.label6.Text = "zł";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(282, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(28, 18);
			this.label5.TabIndex = 13;
			this.label5.Text = "zł";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lPo
			// 
			this.lPo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lPo.Location = new System.Drawing.Point(124, 70);
			this.lPo.Name = "lPo";
			this.lPo.Size = new System.Drawing.Size(152, 22);
			this.lPo.TabIndex = 11;
			this.lPo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelPo
			// 
			this.labelPo.Location = new System.Drawing.Point(2, 76);
			this.labelPo.Name = "labelPo";
			this.labelPo.Size = new System.Drawing.Size(116, 16);
			this.labelPo.TabIndex = 10;
			this.labelPo.Text = "Pozostało do zapłaty";
			this.labelPo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblWkotawplacana
			// 
			this.lblWkotawplacana.Location = new System.Drawing.Point(11, 47);
			this.lblWkotawplacana.Name = "lblWkotawplacana";
			this.lblWkotawplacana.Size = new System.Drawing.Size(107, 18);
			this.lblWkotawplacana.TabIndex = 9;
			this.lblWkotawplacana.Text = "Kwota wpłacana";
			this.lblWkotawplacana.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lDo
			// 
			this.lDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lDo.Location = new System.Drawing.Point(122, 16);
			this.lDo.Name = "lDo";
			this.lDo.Size = new System.Drawing.Size(154, 22);
			this.lDo.TabIndex = 7;
			this.lDo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lDo.Click += new System.EventHandler(this.lDo_Click);
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(48, 18);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(70, 16);
			this.Label1.TabIndex = 6;
			this.Label1.Text = "Do zapłaty";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btKasa
			//  
			this.btKasa.AccessibleDescription = "";
			this.btKasa.AccessibleName = "";
			this.btKasa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btKasa.Location = new System.Drawing.Point(402, 306);
			this.btKasa.Name = "btKasa";
			this.btKasa.Size = new System.Drawing.Size(119, 23);
			this.btKasa.TabIndex = 3;
			this.btKasa.Tag = "";
			this.btKasa.Text = "Wpłata przez Kasę";
			this.btKasa.Click += new System.EventHandler(this.btKasa_Click);
			// 
			// btAnuluj
			// 
			this.btAnuluj.AccessibleDescription = "";
			this.btAnuluj.AccessibleName = "";
			this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btAnuluj.Location = new System.Drawing.Point(9, 306);
			this.btAnuluj.Name = "btAnuluj";
			this.btAnuluj.Size = new System.Drawing.Size(110, 23);
			this.btAnuluj.TabIndex = 4;
			this.btAnuluj.Tag = "";
			this.btAnuluj.Text = "Brak wpłaty";
			this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
			// 
			// Tabelka
			// 
			this.Tabelka.AllowUserToAddRows = false;
			this.Tabelka.AllowUserToDeleteRows = false;
			this.Tabelka.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.Tabelka.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Tabelka.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Tabelka.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.Tabelka.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.id2,
            this.numer,
            this.nazwa,
            this.zdnia,
            this.wplata,
            this.do_rozliczenia});
			this.Tabelka.Location = new System.Drawing.Point(4, 134);
			this.Tabelka.MultiSelect = false;
			this.Tabelka.Name = "Tabelka";
			this.Tabelka.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.Tabelka.RowHeadersVisible = false;
			this.Tabelka.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.Tabelka.ShowCellErrors = false;
			this.Tabelka.ShowCellToolTips = false;
			this.Tabelka.ShowEditingIcon = false;
			this.Tabelka.ShowRowErrors = false;
			this.Tabelka.Size = new System.Drawing.Size(517, 166);
			this.Tabelka.StandardTab = true;
			this.Tabelka.TabIndex = 14;
			this.Tabelka.TabStop = false;
			this.Tabelka.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Tabelka_CellEndEdit);
			this.Tabelka.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Tabelka_CellMouseDown);
			this.Tabelka.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.Tabelka_CellParsing);
			this.Tabelka.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Tabelka_EditingControlShowing);
			// 
			// id
			// 
			this.id.DataPropertyName = "id";
			this.id.HeaderText = "id";
			this.id.Name = "id";
			this.id.Visible = false;
			// 
			// id2
			// 
			this.id2.DataPropertyName = "id2";
			this.id2.HeaderText = "";
			this.id2.Name = "id2";
			this.id2.ReadOnly = true;
			this.id2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.id2.Width = 30;
			// 
			// numer
			// 
			this.numer.DataPropertyName = "numer";
			this.numer.HeaderText = "Numer";
			this.numer.Name = "numer";
			this.numer.ReadOnly = true;
			// 
			// nazwa
			// 
			this.nazwa.DataPropertyName = "nazwa";
			this.nazwa.HeaderText = "Nazwa";
			this.nazwa.Name = "nazwa";
			this.nazwa.ReadOnly = true;
			// 
			// zdnia
			// 
			this.zdnia.DataPropertyName = "zdnia";
			dataGridViewCellStyle1.Format = "d";
			dataGridViewCellStyle1.NullValue = null;
			this.zdnia.DefaultCellStyle = dataGridViewCellStyle1;
			this.zdnia.HeaderText = "Z dnia";
			this.zdnia.Name = "zdnia";
			this.zdnia.ReadOnly = true;
			this.zdnia.Width = 80;
			// 
			// wplata
			// 
			this.wplata.DataPropertyName = "wplata";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Format = "N2";
			dataGridViewCellStyle2.NullValue = null;
			this.wplata.DefaultCellStyle = dataGridViewCellStyle2;
			this.wplata.HeaderText = "Wpłata";
			this.wplata.Name = "wplata";
			this.wplata.ReadOnly = true;
			// 
			// do_rozliczenia
			// 
			this.do_rozliczenia.DataPropertyName = "do_rozliczenia";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.Format = "N2";
			dataGridViewCellStyle3.NullValue = "0";
			this.do_rozliczenia.DefaultCellStyle = dataGridViewCellStyle3;
			this.do_rozliczenia.HeaderText = "Do rozliczenia";
			this.do_rozliczenia.Name = "do_rozliczenia";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 118);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(122, 13);
			this.label4.TabIndex = 15;
			this.label4.Text = "Płatności do rozliczenia";
			// 
			// txtZaplacono
			// 
			this.txtZaplacono.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtZaplacono.Location = new System.Drawing.Point(122, 44);
			this.txtZaplacono.Mask = "0.00";
			this.txtZaplacono.MaxLength = 15;
			this.txtZaplacono.Mulitiline = false;
			this.txtZaplacono.Name = "txtZaplacono";
			this.txtZaplacono.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtZaplacono.SelectionLength = 0;
			this.txtZaplacono.SelectionStart = 0;
			this.txtZaplacono.Size = new System.Drawing.Size(154, 20);
			this.txtZaplacono.TabIndex = 0;
			this.txtZaplacono.Placeholder = "";
			this.txtZaplacono.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtZaplacono.TextChanged += new System.EventHandler(this.txtZaplacono_TextChanged);
			this.txtZaplacono.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtZaplacono_KeyUp);
			this.txtZaplacono.Leave += new System.EventHandler(this.txtZaplacono_Leave);
			// 
			// fRozlicz
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(533, 341);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.Tabelka);
			this.Controls.Add(this.btAnuluj);
			this.Controls.Add(this.btKasa);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.btBank);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = Resources.a2;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fRozlicz";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zapłata";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fRozlicz_FormClosed);
			this.Load += new System.EventHandler(this.fOplac_Load);
			this.GroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Tabelka)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
