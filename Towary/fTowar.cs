/*
 * Windows Forms dialog that edits one cTowary record. The constructor binds the VAT combo from
 * cSlownik and, in PRO mode, the GTU list. Assigning ID copies a stored record into the controls,
 * and Load then applies the mDanePodstawowe mode flags (PRO, PROPLUS, ZwolnienieZVAT, LAN) and
 * reads stawkaVat. While the user edits, KeyUp handlers mirror net and gross prices through
 * stawkaVat, and Leave handlers round to Mask, re-tie each pair and rerun przepiszOpis, which
 * lists missing fields in lblOpis. The save button copies the controls back into the shared Towar
 * object, checks the code against the towar table, and calls Zapisz or Dodaj. DodajNaPodstawie is
 * a second way in that prefills a new record from outside values.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZaldeVel.Towary
{
	/// <summary>
	/// Dialog for adding (ID 0) or editing (ID set to a record id) one product or service. Net and
	/// gross prices for levels A to D are kept in step through the selected VAT rate.
	/// </summary>
	internal class fTowar : Form
	{
		/// <summary>
		/// The order matters here: InitializeComponent must create the combos before they are
		/// bound, and Towar must exist before any ID assignment, because the ID setter writes into
		/// it.
		/// </summary>
		internal fTowar()
		{
			InitializeComponent();
			Towar = new cTowary();
			// The same cSlownik(0) construction is used again in WczytajStawkeVat for the id
			// lookup, so both places read the same dictionary.
			cSlownik slownik = new cSlownik(0);

			System.Collections.ArrayList lista = new System.Collections.ArrayList();

			try
			{
				// The dictionary is refreshed and rewound before the walk, so the list always
				// starts from its first record.
				slownik.Odswiez();
				slownik.pierwszyRekord();
				lista = new System.Collections.ArrayList();
				// Walks the VAT dictionary until czyPoczatek reports true. Each entry shows the
				// dictionary code and carries the id as its value, which later goes through
				// Convert.ToInt32 into Towar.vat and CzyJestPoId.
				while ((slownik.czyPoczatek() == false))
				{
					lista.Add(new ListValues(slownik.kod, slownik.id.ToString()));
					// This advance is what lets the loop end. Without it the loop would add the
					// first record again on every pass.
					slownik.nastepnyRekord();
				}
				// The empty catch leaves cbVat without items if the dictionary read fails, so the
				// SelectedIndex = 0 in Load assumes the list filled.
				cbVat.DataSource = lista;
				cbVat.DisplayMember = "LongName";
				cbVat.ValueMember = "ShortName";
			}
			catch
			{
			}
			// The Gtu property and DodajNaPodstawie use cbGtu without this check, so they expect
			// PRO mode and the bound list.
			if (mDanePodstawowe.PRO == 1)
			{
				System.Collections.ArrayList lista1 = new System.Collections.ArrayList();
				lista1 = new System.Collections.ArrayList();
				// Each value string equals its list position ("0" to "13"), so SelectedIndex and
				// SelectedValue can be used interchangeably for GTU. Keep the order and the values
				// matching.
				lista1.Add(new ListValues("(nie wymaga oznaczenia)", "0"));
				// Each label starts with the two-digit code, and its value string repeats that
				// code without the leading zero.
				lista1.Add(new ListValues("01 - napoje alkoholowe – alkohol etylowy, piwo, wino, napoje fermentowane i wyroby pośrednie, w rozumieniu przepisów o podatku akcyzowym", "1"));
				lista1.Add(new ListValues("02 - benzyny silnikowe i lotnicze, oleje napędowe i opałowe, biopaliwa ciekłe itp. (pełen katalog towarów znajduje się w art. 103 ust. 5aa ustawy)", "2"));
				lista1.Add(new ListValues("03 - olej opałowy w rozumieniu przepisów o podatku akcyzowym oraz olej smarowy, pozostałe oleje o kodach CN od 2710 19 71 do 2710 19 99, z wyłączeniem wyrobów o kodzie CN 2710 19 85", "3"));
				lista1.Add(new ListValues("04 - wyroby i susz tytoniowy, płyn do papierosów elektronicznych", "4"));
				lista1.Add(new ListValues("05 - odpady określone w poz. 79-91 załącznika nr 15 do ustawy", "5"));
				lista1.Add(new ListValues("06 - urządzenia elektroniczne oraz części do nich, określone w poz. 7-9, 59-63, 65, 66, 69 i 94-96 załącznika nr 15 do ustawy", "6"));
				lista1.Add(new ListValues("07 - pojazdy i części samochodowe o kodach wyłącznie CN 8701 – 8708 oraz CN 8708 10", "7"));
				lista1.Add(new ListValues("08 - metale szlachetnie i nieszlachetne", "8"));
				lista1.Add(new ListValues("09 - lekarstwa i wyroby medyczne, artykuły spożywcze specjalnego przeznaczenia żywieniowego", "9"));
				lista1.Add(new ListValues("10 - budynki, budowle, grunty", "10"));
				lista1.Add(new ListValues("11 - usługi w zakresie przenoszenia uprawnień do emisji gazów cieplarnianych", "11"));
				lista1.Add(new ListValues("12 - usługi o charakterze niematerialnym: prawne, księgowe, doradcze, reklamowe", "12"));
				lista1.Add(new ListValues("13 - usługi transportowe i gospodarki magazynowej", "13"));
				// The GTU list is bound only in PRO mode. Otherwise cbGtu has no items and no
				// SelectedValue.
				cbGtu.DataSource = lista1;
				cbGtu.DisplayMember = "LongName";
				cbGtu.ValueMember = "ShortName";
			}
			// Setting ID to 0 skips the record load, so a new dialog starts with blank fields and
			// the defaults applied in Load.
			ID = 0;
		}


		#region Właściwości
		/// <summary>
		/// The save button sets this true before its duplicate-code check, and Cancel sets it
		/// false. The form itself never reads it back, so it is for the caller after the dialog
		/// closes.
		/// </summary>
		public bool Zapisane
		{
			get
			{
				return mZapisane;
			}
			set
			{
				mZapisane = value;
			}
		}

		/// <summary>
		/// Returns the displayed text of the chosen VAT entry. For VAT-exempt sellers, Load and
		/// UstawVatWComboBox force it to "NP" when that entry exists.
		/// </summary>
		public string NazwaVat
		{
			get
			{
				return cbVat.Text;
			}
		}

		/// <summary>
		/// Returns the value string of the chosen GTU entry, "0" to "13". This needs the PRO-mode
		/// list: with no DataSource, SelectedValue is null and ToString throws.
		/// </summary>
		public string Gtu
		{
			get
			{
				return cbGtu.SelectedValue.ToString();
			}
		}

		/// <summary>
		/// Unit text as typed. Load turns an empty unit into "szt.".
		/// </summary>
		public string Jm
		{
			get
			{
				return txtJm.Text;
			}
		}

		/// <summary>
		/// The Convert-based price getters throw on text that is not a number. Callers must read
		/// them only after a save, when the fields hold values formatted with Mask.
		/// </summary>
		public decimal Cenab
		{
			get
			{
				return Convert.ToDecimal(txtBruttoA.Text);
			}
		}

		public decimal Cenab2
		{
			get
			{
				return Convert.ToDecimal(txtBruttoB.Text);
			}
		}

		public decimal Cenab3
		{
			get
			{
				return Convert.ToDecimal(txtBruttoC.Text);
			}
		}

		public decimal Cenab4
		{
			get
			{
				return Convert.ToDecimal(txtBruttoD.Text);
			}
		}

		/// <summary>
		/// Net price A is the one price the save requires: it is converted without a fallback
		/// there, and przepiszOpis refuses it when it is 0 or unparsable.
		/// </summary>
		public decimal Cena
		{
			get
			{
				return Convert.ToDecimal(txtCena.Text);
			}
		}

		public decimal Cena2
		{
			get
			{
				return Convert.ToDecimal(txtCena2.Text);
			}
		}

		public decimal Cena3
		{
			get
			{
				return Convert.ToDecimal(txtCena3.Text);
			}
		}

		public decimal Cena4
		{
			get
			{
				return Convert.ToDecimal(txtCena4.Text);
			}
		}

		/// <summary>
		/// Code as typed. The save refuses a code that already exists on another row of towar.
		/// </summary>
		public string Indeks
		{
			get
			{
				return txtKod.Text;
			}
		}

		/// <summary>
		/// Returns mStan, which only the ID setter fills, and only in PROPLUS mode. Edits made in
		/// txtStan do not change this value.
		/// </summary>
		public decimal Stan
		{
			get
			{
				return mStan;
			}
		}

		/// <summary>
		/// May contain line breaks, because txtNazwa is multiline and Shift+Enter lets a newline
		/// through.
		/// </summary>
		public string Nazwa
		{
			get
			{
				return txtNazwa.Text;
			}
		}
		#endregion

		#region pola
		/// <summary>
		/// The single record object shared by the ID setter, UstawVatWComboBox and the save. The
		/// save overwrites its fields from the controls, then stores it with Zapisz or Dodaj.
		/// </summary>
		private Towary.cTowary Towar;
		#endregion

		#region Właściwości
		/// <summary>
		/// Backing field for ID. Zero means a new record, and the save chooses between insert and
		/// update from it.
		/// </summary>
		private int m_Id;
		/// <summary>
		/// Assigning a non-zero id loads that record into every field and, in PROPLUS mode, also
		/// the last purchase data, margin and markup. Zero loads nothing.
		/// </summary>
		public int ID
		{
			get
			{
				return m_Id;
			}
			set
			{
				// The id is stored before anything is loaded, so ID reads back the new value even
				// if a later step throws. Convert.ToInt32 on an int returns it unchanged.
				m_Id = Convert.ToInt32(value);
				if (value != 0)
				{
					Towar.id = (int)value;
					// Every assignment below reads Towar's fields right after CzyJest, so they
					// depend on that call having loaded the row for this id.
					Towar.CzyJest();
					this.txtNazwa.Text = Towar.nazwa;
					this.txtKod.Text = Towar.indeks;
					this.txtJm.Text = Towar.jm;
					// Prices are written through Mask so that the Leave handlers, the public
					// getters and the save can parse them back with Convert.ToDecimal.
					this.txtCena.Text = Towar.cena.ToString(mDanePodstawowe.Mask);
					this.txtCena2.Text = Towar.cena2.ToString(mDanePodstawowe.Mask);
					this.txtCena3.Text = Towar.cena3.ToString(mDanePodstawowe.Mask);
					this.txtCena4.Text = Towar.cena4.ToString(mDanePodstawowe.Mask);
					this.txtBruttoA.Text = Towar.cenaBrutto.ToString(mDanePodstawowe.Mask);
					this.txtBruttoB.Text = Towar.cenaBrutto2.ToString(mDanePodstawowe.Mask);
					this.txtBruttoC.Text = Towar.cenaBrutto3.ToString(mDanePodstawowe.Mask);
					this.txtBruttoD.Text = Towar.cenaBrutto4.ToString(mDanePodstawowe.Mask);
					this.txtPkwiu.Text = Towar.pkwiu;
					this.txtEAN.Text = Towar.ean;
					// The note has no text box of its own. It lives in mNotatka, is edited through
					// btNotatka, and is copied into Towar.notatka on save.
					this.mNotatka = Towar.notatka;
					this.cbPodzielnaPlat.Checked = Towar.podzielnaPlatnosc;
					// The cost-item and 50% VAT flags are filled only in PROPLUS mode. Elsewhere
					// the checkboxes stay hidden and at their defaults.
					if (mDanePodstawowe.PROPLUS == 1)
					{
						this.cbKosztowy.Checked = Towar.kosztowy;
						this.cbPolowavat.Checked = Towar.PolowaVat;
					}
					// The icon shows whether a note exists. The note button handlers repeat the
					// same empty-string test.
					if (mNotatka != "")
					{
						btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
					}
					else
					{
						btNotatka.Image = cFunkcje.Icona("icon_notatka");
					}
					this.txtGw.Text = Towar.gw;
					// Any rodzaj other than 0 is shown as a service. The save writes back only 0
					// or 1, so other stored values become 1 after saving.
					if (Towar.rodzaj == 0)
					{
						rbTowar.Checked = true;
						rbUsluga.Checked = false;
					}
					else
					{
						rbTowar.Checked = false;
						rbUsluga.Checked = true;
					}
					// The VAT combo must be set before the GTU and margin steps, because it also
					// loads stawkaVat, which later price recalculations use.
					UstawVatWComboBox();
					if (mDanePodstawowe.PRO == 1)
					{
						this.cbGtu.Enabled = true;
						lblGtu.Enabled = true;
						// A negative gtu leaves the GTU selection as it was. Other values are used
						// directly as the list index, since index equals value.
						if (Towar.gtu >= 0)
						{
							this.cbGtu.SelectedIndex = (int)Towar.gtu;
						}
					}
					if (mDanePodstawowe.PROPLUS == 1)
					{
						// Heights are given at 96 DPI and multiplied by the form's scale factor,
						// so the layout grows correctly on scaled displays.
						float c = mDanePodstawowe.CalculateScaleFactor(this);
						// Stock, purchase price, date, margin and markup are shown only for goods
						// (rodzaj 0) that are not cost items. The form is shortened when they are
						// hidden.
						if (Towar.rodzaj == 0 & !(cbKosztowy.Checked))
						{
							lblCZ.Visible = true;
							lblcenaz.Visible = true;
							lil.Visible = true;
							this.txtStan.Visible = true;
							lblData.Visible = true;
							lblDataZak.Visible = true;
							lbl_marza.Visible = true;
							lblMarza.Visible = true;
							lblNarzut.Visible = true;
							lbl_narzut.Visible = true;
							this.Height = (int)(380 * c);
						}
						else
						{
							lblCZ.Visible = false;
							lblcenaz.Visible = false;
							lil.Visible = false;
							this.txtStan.Visible = false;
							lblData.Visible = false;
							lblDataZak.Visible = false;
							lbl_marza.Visible = false;
							lblMarza.Visible = false;
							lblNarzut.Visible = false;
							lbl_narzut.Visible = false;
							// The cast truncates. At a scale factor of 1.25 this gives 412.5,
							// stored as 412, while the taller layout gives 475.
							this.Height = (int)(330 * c);
						}
						// In net mode the net purchase column cena is read, and the else branch
						// reads the gross column cenab. This way the margin compares a purchase
						// price and a sale price of the same kind.
						if (mDanePodstawowe.Brutto == false)
						{
							try
							{
								// Takes the price from the newest purchase line for this item
								// (highest nrdok). Net or gross is chosen to match the Brutto
								// setting, so margin compares like with like.
								this.lblCZ.Text = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cena", " dane ", " where zakupowy = true " + " and idtow=" + Towar.id, " order by nrdok desc")).ToString(mDanePodstawowe.Mask);
								this.lblcenaz.Text = "Cena zakupu";
								try
								{
									// A zero price, or a text that does not parse, is replaced by
									// the Mask text. That is the same fallback used when the query
									// itself fails.
									if (Convert.ToDecimal(lblCZ.Text) == 0)
									{
										lblCZ.Text = (mDanePodstawowe.Mask);
									}
								}
								catch
								{
									lblCZ.Text = (mDanePodstawowe.Mask);
								}
							}
							catch
							{
								lblCZ.Text = (mDanePodstawowe.Mask);
							}
						}
						else
						{
							try
							{
								// The same lookup on the gross purchase column, ordered by nrdok
								// descending so that the newest purchase line comes first.
								this.lblCZ.Text = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cenab", " dane ", " where zakupowy=true" + " and idtow=" + Towar.id, " order by nrdok desc")).ToString(mDanePodstawowe.Mask);
								this.lblcenaz.Text = "Cena zakupu brutto";
								try
								{
									if (Convert.ToDecimal(lblCZ.Text) == 0)
									{
										lblCZ.Text = (mDanePodstawowe.Mask);
									}
								}
								catch
								{
									lblCZ.Text = (mDanePodstawowe.Mask);
								}
							}
							catch
							{
								lblCZ.Text = (mDanePodstawowe.Mask);
							}
						}
						try
						{
							// Date of the same newest purchase document, joined through dok.
							this.lblDataZak.Text = mDanePodstawowe.mDB.Value("wyst", " dane, dok", " where dane.nrdok=dok.id and zakupowy= true" + " and idtow=" + Towar.id, " order by nrdok desc").ToString();
							try
							{
								// A bare midnight time string is treated as no date and cleared.
								if (lblDataZak.Text == "00:00:00")
								{
									this.lblDataZak.Text = "";
								}
							}
							catch
							{
								this.lblDataZak.Text = "";
							}
						}
						catch
						{
							lblDataZak.Text = "";
						}
						mStan = new decimal();
						mStan = Towar.stan;
						// The stock as loaded is kept separately, so the save can pass both the
						// original and the edited value to Towar.
						mStan_old = Towar.stan;
						// Shown through myMath.UsuwanieZerZKonca. The save reads the edited text
						// back with Convert.ToDecimal and stores 0 if it does not parse.
						txtStan.Text = myMath.UsuwanieZerZKonca(mStan).ToString();
						if (mDanePodstawowe.PROPLUS == 1)
						{
							try
							{
								if (!string.IsNullOrEmpty(txtCena.Text))
								{
									// Margin = (1 − purchase / sale) × 100 on the selling price.
									// For example, purchase 80 and sale 100 gives 20. Zero price
									// or zero purchase shows 0 instead of dividing.
									if (Convert.ToDecimal(txtCena.Text) != 0 && Convert.ToDecimal(lblCZ.Text) != 0)
									{
										// In gross mode both figures use gross price A, because
										// the purchase price was also read as gross.
										if (mDanePodstawowe.Brutto)
										{
											// For example, a gross purchase of 123 and gross A of
											// 153.75 give -(0.8 - 1) × 100 = 20.
											lblMarza.Text = ((-(Convert.ToDecimal(lblCZ.Text) / Convert.ToDecimal(txtBruttoA.Text) - 1)) * 100).ToString(mDanePodstawowe.Mask);
										}
										else
										{
											lblMarza.Text = ((-(Convert.ToDecimal(lblCZ.Text) / Convert.ToDecimal(txtCena.Text) - 1)) * 100).ToString(mDanePodstawowe.Mask);
										}
									}
									else
									{
										lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
									}
									// Markup = (sale / purchase − 1) × 100 on the purchase price.
									// For example, 100 / 80 gives 25. It only needs the purchase
									// price to be non-zero.
									if (Convert.ToDecimal(lblCZ.Text) != 0)
									{
										if (mDanePodstawowe.Brutto)
										{
											// For example, gross A of 153.75 over a gross purchase
											// of 123 gives (1.25 - 1) × 100 = 25.
											lblNarzut.Text = ((Convert.ToDecimal(txtBruttoA.Text) / Convert.ToDecimal(lblCZ.Text) - 1) * 100).ToString(mDanePodstawowe.Mask);
										}
										else
										{
											lblNarzut.Text = ((Convert.ToDecimal(txtCena.Text) / Convert.ToDecimal(lblCZ.Text) - 1) * 100).ToString(mDanePodstawowe.Mask);
										}
									}
									else
									{
										lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
									}
								}
								else
								{
									// An empty net A shows 0 for both figures, even in gross mode
									// where gross A may hold a value.
									lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
									lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
								}
							}
							catch
							{
								lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
								lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
							}
						}
					}
				}
			}
		}
		#endregion

		#region metody
		/// <summary>
		/// Refreshes stawkaVat from the dictionary value of the selected rate. That value is used
		/// as a fraction, e.g. 0.23, in every net/gross conversion. If the lookup fails, the
		/// previous rate is kept.
		/// </summary>
		private void WczytajStawkeVat()
		{
			cSlownik slownik = new cSlownik(0);
			try
			{
				// cbVat.SelectedValue holds the dictionary id as a string, and Convert.ToInt32
				// turns it back into the id. With no selection, SelectedValue is null and
				// Convert.ToInt32 returns 0.
				slownik.CzyJestPoId(Convert.ToInt32(cbVat.SelectedValue));
				stawkaVat = slownik.wartosc;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Selects the record's stored rate in cbVat, then refreshes stawkaVat. It is called from
		/// the ID setter after CzyJest has filled Towar.
		/// </summary>
		private void UstawVatWComboBox()
		{
			// VAT-exempt sellers always get "NP" whatever rate the record stores. If the entry is
			// missing, the selection is left unchanged.
			if (mDanePodstawowe.ZwolnienieZVAT)
			{
				int indeks = cbVat.FindStringExact("NP");
				if (indeks != -1)
				{
					cbVat.SelectedIndex = indeks;
				}
			}
			else
			{
				// Matching is by the combo's displayed text, so the string form of vatStawka must
				// equal a dictionary code exactly. FindStringExact ignores case.
				int indeks = cbVat.FindStringExact(Towar.vatStawka.ToString());
				if (indeks != -1)
				{
					// If the index changes, cbVat_SelectedIndexChanged runs and recomputes the
					// dependent side of all four levels from the prices just loaded. In net mode
					// it rebuilds the stored gross values from net, and in gross mode it rebuilds
					// net from gross.
					cbVat.SelectedIndex = indeks;
				}
			}
			// SelectedIndexChanged does not fire when the index stays the same, so this direct
			// call keeps stawkaVat current in that case too.
			WczytajStawkeVat();
		}
		#endregion

		#region Pola
		/// <summary>
		/// Note text. An empty string means no note, which selects the plain icon.
		/// </summary>
		private string mNotatka = "";
		/// <summary>
		/// Set by txtNazwa_KeyDown and read by txtNazwa_KeyPress for the same keystroke. True means
		/// the Enter was already turned into a Tab.
		/// </summary>
		private bool enter = true;

		/// <summary>
		/// Passed with the form to ObslugaFormy in both Load and FormClosed, so both calls use the
		/// same name.
		/// </summary>
		private readonly string nazwaFormy = "Tow";
		private bool mZapisane;
		private decimal mStan;
		private decimal mStan_old;
		/// <summary>
		/// Rate as a fraction from the dictionary. It stays 0 until WczytajStawkeVat succeeds, and
		/// with 0 a net price of 100 gives a gross price of 100.
		/// </summary>
		private decimal stawkaVat;
		
		#endregion

		#region zdarzenia
		/// <summary>
		/// Runs when the form is first shown, so it sees whatever the ID setter or DodajNaPodstawie
		/// already placed in the controls. It then adjusts visibility and defaults on top of that.
		/// </summary>
		private void fGood_Load(object sender, System.EventArgs e)
		{
			ZaldeVel.Class.ObslugaFormy o = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
			o.OdczytaniePozycji();
			// Restores the saved window position first. Then it makes sure both combos have a
			// selection, so SelectedValue is not null at save time.
			if (mDanePodstawowe.PRO == 1 & cbGtu.SelectedIndex < 1)
			{
				cbGtu.SelectedIndex = 0;
			}
			// The two PROPLUS checkboxes start hidden in the designer. The exemption block below
			// hides cbPolowavat again, so exempt sellers never see it.
			if (mDanePodstawowe.PROPLUS == 1)
			{
				cbKosztowy.Visible = true;
				cbPolowavat.Visible = true;
			}

			// For VAT-exempt sellers, gross fields and the rate picker are hidden, and "NP" is
			// forced so the hidden gross values equal the net ones.
			if (mDanePodstawowe.ZwolnienieZVAT)
			{
				txtBruttoA.Visible = false;
				txtBruttoB.Visible = false;
				txtBruttoC.Visible = false;
				txtBruttoD.Visible = false;
				lblBruttoA.Visible = false;
				lblBruttoB.Visible = false;
				lblBruttoC.Visible = false;
				lblBruttoD.Visible = false;
				cbVat.Visible = false;
				lblStawkaVat.Visible = false;
				cbPolowavat.Visible = false;
				int indeks = cbVat.FindStringExact("NP");
				if (indeks != -1)
				{
					cbVat.SelectedIndex = indeks;
				}
			}

			// panel1 holds the goods/service choice and the warranty field. Without PRO the panel
			// stays hidden, and the save still writes rodzaj from rbTowar, which the designer
			// checks by default.
			if (mDanePodstawowe.PRO == 1)
			{
				panel1.Visible = true;
				btNotatka.Enabled = true;
				txtEAN.Enabled = true;
				cbPodzielnaPlat.Enabled = true;
			}
			else
			{
				panel1.Visible = false;
				btNotatka.Enabled = false;
				txtEAN.Enabled = false;
				cbPodzielnaPlat.Enabled = false;
			}

			// Index 0 is also forced when nothing is selected (-1). This assumes cbVat has at
			// least one item.
			if (cbVat.SelectedIndex < 1)
			{
				cbVat.SelectedIndex = 0;
			}
			if (String.IsNullOrEmpty(txtJm.Text))
			{
				// Applies to both new and loaded records whose unit is blank.
				txtJm.Text = "szt.";
			}
			// Fills lblOpis straight away, so a new empty record starts with all three messages
			// and Save is refused until they are resolved.
			przepiszOpis();
			// In network mode, purchase figures are hidden unless the user is an admin or has bit
			// 1 set in p_ZAKUPY.
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 && (mDanePodstawowe.p_ZAKUPY & 1) != 1)
			{
				lbl_marza.Visible = false;
				lblMarza.Visible = false;
				lbl_narzut.Visible = false;
				lblNarzut.Visible = false;
				lblcenaz.Visible = false;
				lblCZ.Visible = false;
				lblData.Visible = false;
				lblDataZak.Visible = false;
			}
			// The "pkwiuo" parameter, when set, replaces the caption of the classification field.
			if (string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0)))
			{
				
				txtPkwiu.Placeholder = "Pkwiu";
				lblPkwiu.Text = "Pkwiu";
			}
			else
			{
				
				// The parameter is read once for each control, and both get the same text.
				txtPkwiu.Placeholder = mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0);
				lblPkwiu.Text = mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0);
			}

			// The ID setter does this only for loaded records, so this covers new records in PRO
			// mode as well.
			if (mDanePodstawowe.PRO == 1)
			{
				cbGtu.Enabled = true;
				lblGtu.Enabled = true;
			}

			// Reloads the rate after Load may have changed the VAT selection.
			WczytajStawkeVat();
		}

		/// <summary>
		/// Marks the dialog as not saved and closes it without calling Zapisz or Dodaj.
		/// </summary>
		private void btAnuluj_Click(object sender, System.EventArgs e)
		{
			Zapisane = false;
			this.Close();
		}

		/// <summary>
		/// Copies every control into Towar, then updates or inserts depending on ID. The dialog
		/// closes only when the code check passes.
		/// </summary>
		private void btZapisz_Click(object sender, System.EventArgs e)
		{
			// The button stays disabled while saving so a second click cannot start a duplicate
			// insert. It is re-enabled at the end on every path.
			btZapisz.Enabled = false;
			// An empty lblOpis means przepiszOpis found code, name and price A all present.
			if (String.IsNullOrEmpty(lblOpis.Text))
			{
				// This is set before the duplicate check, so it stays true when a clash keeps the
				// dialog open.
				Zapisane = true;
				Towar.nazwa = txtNazwa.Text;
				// Towar.id comes from ID, so for a loaded record the row being updated is the one
				// that was loaded, even though all its fields were just overwritten from the
				// controls.
				Towar.id = ID;
				Towar.indeks = txtKod.Text;
				Towar.jm = txtJm.Text;
				Towar.pkwiu = txtPkwiu.Text;
				Towar.ean = txtEAN.Text;
				Towar.gw = txtGw.Text;
				// Unlike levels B to D, price A has no fallback here. It relies on the check that
				// emptied lblOpis, which requires it to parse and be non-zero.
				Towar.cena = Convert.ToDecimal(txtCena.Text);
				Towar.cenaBrutto = Convert.ToDecimal(txtBruttoA.Text);
				Towar.notatka = this.mNotatka;
				Towar.podzielnaPlatnosc = cbPodzielnaPlat.Checked;
				if (mDanePodstawowe.PRO == 1)
				{
					// The GTU value strings equal their positions, so this stores the same number
					// as the list index.
					Towar.gtu = (int) Convert.ToInt32(cbGtu.SelectedValue);
				}
				if (mDanePodstawowe.PROPLUS == 1)
				{
					Towar.kosztowy = cbKosztowy.Checked;
					Towar.PolowaVat = cbPolowavat.Checked;
				}
				if (rbTowar.Checked)
				{
					Towar.rodzaj = 0;
				}
				else
				{
					Towar.rodzaj = 1;
				}
				// Price levels B to D and their gross values are optional. Unparsable text is
				// saved as 0, while price A is required to parse.
				try
				{
					Towar.cena2 = Convert.ToDecimal(txtCena2.Text);
				}
				catch
				{
					Towar.cena2 = 0;
				}
				try
				{
					Towar.cena3 = Convert.ToDecimal(txtCena3.Text);
				}
				catch
				{
					Towar.cena3 = 0;
				}
				try
				{
					Towar.cena4 = Convert.ToDecimal(txtCena4.Text);
				}
				catch
				{
					Towar.cena4 = 0;
				}
				try
				{
					Towar.cenaBrutto2 = Convert.ToDecimal(txtBruttoB.Text);
				}
				catch
				{
					Towar.cenaBrutto2 = 0;
				}
				try
				{
					Towar.cenaBrutto3 = Convert.ToDecimal(txtBruttoC.Text);
				}
				catch
				{
					Towar.cenaBrutto3 = 0;
				}
				try
				{
					Towar.cenaBrutto4 = Convert.ToDecimal(txtBruttoD.Text);
				}
				catch
				{
					Towar.cenaBrutto4 = 0;
				}
				// In PROPLUS mode the edited stock is saved with the original loaded value.
				// Without PROPLUS, only new records get stock 0, so existing stock is left as
				// loaded.
				if (mDanePodstawowe.PROPLUS == 1)
				{
					try
					{
						Towar.stan = Convert.ToDecimal(txtStan.Text);
						Towar.stan_old = mStan_old;
					}
					catch
					{
						// When the stock text does not parse, stock is saved as 0 and stan_old is
						// not assigned on this path.
						Towar.stan = 0;
					}
				}
				else if ((ID == 0))
				{
					Towar.stan = 0;
				}
				// Stores the dictionary id carried as the combo value, not the rate fraction. With
				// no selection, Convert.ToInt32 on null gives 0.
				Towar.vat = (int)Convert.ToInt32(cbVat.SelectedValue);
				// Every record saved from this dialog gets typ 0.
				Towar.typ = 0;
				// When editing, the duplicate-code check excludes this record's own id, so an
				// unchanged code does not count as a clash.
				if (!((ID == 0)))
				{
					ZestawRekordowService Rs = new ZestawRekordowService("select indeks from towar where indeks = '" + cFunkcje.KonwersjaDoSql(txtKod.Text) + "' and id <> " + ID.ToString());
					// An empty result means no other row uses this code, so the update can go
					// ahead.
					if (Rs.czyKoniec())
					{
						Towar.Zapisz(ID);
						Close();
					}
					else
					{
						// On a clash the dialog stays open with focus on the code field, so the
						// user can change it and save again.
						cFunkcje.OknoWiadomosciInformacyjne("Towar o kodzie: '" + txtKod.Text + "' istnieje w bazie. Podaj inny.");
						txtKod.Focus();
					}
				}
				else
				{
					// When adding, any existing row with the same code blocks the insert. After
					// the insert, ID holds the new id for the caller.
					ZestawRekordowService Rs = new ZestawRekordowService("select indeks from towar where indeks = '" + cFunkcje.KonwersjaDoSql(txtKod.Text) + "'");
					if (Rs.czyKoniec())
					{
						Towar.Dodaj();
						// Assigning the new id to ID runs the setter again, which reloads the
						// inserted row into the controls before the form closes.
						ID = (int)Towar.id_insert;
						Close();
					}
					else
					{
						cFunkcje.OknoWiadomosciInformacyjne("Towar o kodzie: '" + txtKod.Text + "' istnieje w bazie. Podaj inny.");
						txtKod.Focus();
					}
				}
			}
			else
			{
				// Shows the collected messages. For example, with the code and price missing it
				// reads "Musisz podać kod towaru! Musisz podać cenę towaru! ".
				cFunkcje.OknoWiadomosciInformacyjne(lblOpis.Text);
			}
			btZapisz.Enabled = true;
		}

		/// <summary>
		/// Enter in the code field jumps straight to the name field. Setting Handled keeps the
		/// Enter character out of the text box.
		/// </summary>
		private void txtKod_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				txtNazwa.Focus();
			}
		}

		/// <summary>
		/// Here and in the similar KeyPress handlers below, Enter is swallowed and a Tab is sent
		/// through SendKeys, so focus moves in tab order.
		/// </summary>
		private void txtPkwiu_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		private void txtJm_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// Builds the list of missing required fields into lblOpis. An empty result is what allows
		/// saving. A price that is missing, unparsable or 0 all count as missing.
		/// </summary>
		private void przepiszOpis()
		{
			string opis = null;
			decimal cena = (decimal)0;
			opis = "";
			if (string.IsNullOrEmpty(txtKod.Text))
			{
				// The first message assigns and the later ones append with +=, so the messages
				// follow field order: code, then name, then price.
				opis = "Musisz podać kod towaru! ";
			}
			if (string.IsNullOrEmpty(txtNazwa.Text))
			{
				opis += "Musisz podać nazwę towaru! ";
			}
			cena = (decimal)0;
			try
			{
				cena = Convert.ToDecimal(txtCena.Text);
			}
			catch
			{
				cena = (decimal)0;
			}
			// Only exactly 0 is refused. A negative price passes this check.
			if (cena == 0)
			{
				opis += "Musisz podać cenę towaru! ";
			}
			this.lblOpis.Text = opis;
		}

		private void txtKod_Leave(object sender, System.EventArgs e)
		{
			przepiszOpis();
		}

		private void txtNazwa_Leave(object sender, System.EventArgs e)
		{
			// A blank code defaults to the name cut to 30 characters, matching txtKod's MaxLength
			// of 30.
			if (txtKod.Text == "")
			{
				txtKod.Text = cRozszerzenia.PrzytnijTekst(txtNazwa.Text, 30);
			}
			przepiszOpis();
		}

		/// <summary>
		/// Pkwiu is not validated, but leaving the field still refreshes lblOpis.
		/// </summary>
		private void txtPkwiu_Leave(object sender, System.EventArgs e)
		{
			przepiszOpis();
		}

		private void cbVat_Leave(object sender, System.EventArgs e)
		{
			przepiszOpis();
		}

		/// <summary>
		/// Unlike the other Enter handlers, this neither sets Handled nor sends a Tab. It moves
		/// focus to the unit field directly.
		/// </summary>
		private void cbVat_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				txtJm.Focus();
			}
		}

		/// <summary>
		/// Changing the rate recomputes the dependent side of all four levels. In net mode gross =
		/// net × (1 + rate), e.g. 100 at 0.23 gives 123. In gross mode net = gross / (1 + rate),
		/// e.g. 123 gives 100.
		/// </summary>
		private void cbVat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The rate is reloaded first, so the recomputation below uses the newly selected
			// entry.
			WczytajStawkeVat();
			try
			{
				decimal cenab = (decimal)0;
				if (mDanePodstawowe.Brutto == false)
				{
					cenab = (decimal)0;
					// A single try covers all four levels. If any level fails to parse, the rest
					// of the update is skipped. For example, an empty net B leaves gross B, C and
					// D, and the margin figures, with their old values.
					cenab = Convert.ToDecimal(this.txtCena.Text);
					cenab += (cenab * stawkaVat);
					txtBruttoA.Text = cenab.ToString(mDanePodstawowe.Mask);
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(this.txtCena2.Text);
					cenab += (cenab * stawkaVat);
					txtBruttoB.Text = cenab.ToString(mDanePodstawowe.Mask);
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(this.txtCena3.Text);
					cenab += (cenab * stawkaVat);
					txtBruttoC.Text = cenab.ToString(mDanePodstawowe.Mask);
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(this.txtCena4.Text);
					cenab += (cenab * stawkaVat);
					txtBruttoD.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
				else
				{
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(this.txtBruttoA.Text);
					cenab /= (1 + stawkaVat);
					this.txtCena.Text = cenab.ToString(mDanePodstawowe.Mask);
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(this.txtBruttoB.Text);
					cenab /= (1 + stawkaVat);
					txtCena2.Text = cenab.ToString(mDanePodstawowe.Mask);
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(this.txtBruttoC.Text);
					cenab /= (1 + stawkaVat);
					txtCena3.Text = cenab.ToString(mDanePodstawowe.Mask);
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(this.txtBruttoD.Text);
					cenab /= (1 + stawkaVat);
					txtCena4.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
				// Margin and markup are recomputed here because price A on the derived side has
				// just changed.
				if (mDanePodstawowe.PROPLUS == 1)
				{
					try
					{
						if (!string.IsNullOrEmpty(txtCena.Text))
						{
							if (Convert.ToDecimal(txtCena.Text) != 0 && Convert.ToDecimal(lblCZ.Text) != 0)
							{
								if (mDanePodstawowe.Brutto == true)
								{
									this.lblMarza.Text = ((-(Convert.ToDecimal(lblCZ.Text) / Convert.ToDecimal(txtBruttoA.Text) - 1)) * 100).ToString(mDanePodstawowe.Mask);
								}
								else
								{
									this.lblMarza.Text = ((-(Convert.ToDecimal(lblCZ.Text) / Convert.ToDecimal(txtCena.Text) - 1)) * 100).ToString(mDanePodstawowe.Mask);
								}
							}
							else
							{
								lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
							}
							if (Convert.ToDecimal(lblCZ.Text) != 0)
							{
								if (mDanePodstawowe.Brutto == true)
								{
									lblNarzut.Text = ((Convert.ToDecimal(txtBruttoA.Text) / Convert.ToDecimal(lblCZ.Text) - 1) * 100).ToString(mDanePodstawowe.Mask);
								}
								else
								{
									lblNarzut.Text = ((Convert.ToDecimal(txtCena.Text) / Convert.ToDecimal(lblCZ.Text) - 1) * 100).ToString(mDanePodstawowe.Mask);
								}
							}
							else
							{
								lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
							}
						}
						else
						{
							lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
							lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
						}
					}
					catch
					{
						lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
						lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Live update while typing: gross A follows net A at every key. The Leave handler does the
		/// rounding afterwards.
		/// </summary>
		private void txtCena_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtCena.Text);
				cenab += cenab * stawkaVat;
				txtBruttoA.Text = cenab.ToString(mDanePodstawowe.Mask);
				// Only edits to price A, net or gross, refresh margin and markup. Levels B to D
				// play no part in them.
				if (mDanePodstawowe.PROPLUS == 1)
				{
					try
					{
						if (!string.IsNullOrEmpty(txtCena.Text))
						{
							if (Convert.ToDecimal(txtCena.Text) != 0 && Convert.ToDecimal(lblCZ.Text) != 0)
							{
								if (mDanePodstawowe.Brutto == true)
								{
									lblMarza.Text = ((-(Convert.ToDecimal(lblCZ.Text) / Convert.ToDecimal(txtBruttoA.Text) - 1)) * 100).ToString(mDanePodstawowe.Mask);
								}
								else
								{
									lblMarza.Text = ((-(Convert.ToDecimal(lblCZ.Text) / Convert.ToDecimal(txtCena.Text) - 1)) * 100).ToString(mDanePodstawowe.Mask);
								}
							}
							else
							{
								lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
							}
							if (Convert.ToDecimal(lblCZ.Text) != 0)
							{
								if (mDanePodstawowe.Brutto == true)
								{
									lblNarzut.Text = ((Convert.ToDecimal(txtBruttoA.Text) / Convert.ToDecimal(lblCZ.Text) - 1) * 100).ToString(mDanePodstawowe.Mask);
								}
								else
								{
									lblNarzut.Text = ((Convert.ToDecimal(txtCena.Text) / Convert.ToDecimal(lblCZ.Text) - 1) * 100).ToString(mDanePodstawowe.Mask);
								}
							}
							else
							{
								lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
							}
						}
						else
						{
							lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
							lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
						}
					}
					catch
					{
						lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
						lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// ObliczCeneBruttoA runs before przepiszOpis, so the validation sees the rounded price.
		/// </summary>
		private void txtCena_Leave(object sender, System.EventArgs e)
		{
			ObliczCeneBruttoA();
			przepiszOpis();
		}

		/// <summary>
		/// Rounds net A to Mask, then derives gross A from it. In gross mode, net A is re-derived
		/// from the rounded gross, so gross stays the value that is kept exactly.
		/// </summary>
		private void ObliczCeneBruttoA()
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtCena.Text);
				// Going through the Mask string rounds to the displayed precision before the VAT
				// step, so gross is computed from the net the user sees.
				cenab = Convert.ToDecimal(cenab.ToString(mDanePodstawowe.Mask));
				txtCena.Text = cenab.ToString(mDanePodstawowe.Mask);
				// For example, if Mask gives two decimals, 81.30 at 0.23 gives 99.999, which is
				// shown as 100.00.
				cenab += cenab * stawkaVat;
				txtBruttoA.Text = cenab.ToString(mDanePodstawowe.Mask);
				if (mDanePodstawowe.Brutto)
				{
					// In gross mode net is recomputed from the displayed gross. For example,
					// 100.00 / 1.23 gives 81.30 with two decimals.
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(txtBruttoA.Text);
					cenab /= (1 + stawkaVat);
					txtCena.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Levels B to D mirror the gross value live in the same way as level A, but without margin
		/// or markup.
		/// </summary>
		private void txtCena2_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtCena2.Text);
				cenab += cenab * stawkaVat;
				txtBruttoB.Text = cenab.ToString(mDanePodstawowe.Mask);
			}
			catch
			{

			}
		}

		/// <summary>
		/// The level-B counterpart of ObliczCeneBruttoA, with the same rounding order. It does not
		/// call przepiszOpis, because only price A is validated.
		/// </summary>
		private void txtCena2_Leave(object sender, System.EventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtCena2.Text);
				cenab = Convert.ToDecimal(cenab.ToString(mDanePodstawowe.Mask));
				txtCena2.Text = cenab.ToString(mDanePodstawowe.Mask);
				cenab += cenab * stawkaVat;
				txtBruttoB.Text = cenab.ToString(mDanePodstawowe.Mask);
				if (mDanePodstawowe.Brutto)
				{
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(txtBruttoB.Text);
					cenab /= (1 + stawkaVat);
					txtCena2.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Live gross C from net C, with the same formula as the other levels.
		/// </summary>
		private void txtCena3_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtCena3.Text);
				cenab += cenab * stawkaVat;
				txtBruttoC.Text = cenab.ToString(mDanePodstawowe.Mask);
			}
			catch
			{

			}
		}
		/// <summary>
		/// The level-C counterpart of ObliczCeneBruttoA. An unparsable entry leaves both C fields
		/// unchanged.
		/// </summary>
		private void txtCena3_Leave(object sender, System.EventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtCena3.Text);
				cenab = Convert.ToDecimal(cenab.ToString(mDanePodstawowe.Mask));
				txtCena3.Text = cenab.ToString(mDanePodstawowe.Mask);
				cenab += cenab * stawkaVat;
				txtBruttoC.Text = cenab.ToString(mDanePodstawowe.Mask);
				if (mDanePodstawowe.Brutto)
				{
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(txtBruttoC.Text);
					cenab /= (1 + stawkaVat);
					txtCena3.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Live gross D from net D, with the same formula as the other levels.
		/// </summary>
		private void txtCena4_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtCena4.Text);
				cenab += cenab * stawkaVat;
				txtBruttoD.Text = cenab.ToString(mDanePodstawowe.Mask);
			}
			catch
			{

			}
		}
		/// <summary>
		/// The level-D counterpart of ObliczCeneBruttoA. An unparsable entry leaves both D fields
		/// unchanged.
		/// </summary>
		private void txtCena4_Leave(object sender, System.EventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtCena4.Text);
				cenab = Convert.ToDecimal(cenab.ToString(mDanePodstawowe.Mask));
				txtCena4.Text = cenab.ToString(mDanePodstawowe.Mask);
				cenab += cenab * stawkaVat;
				txtBruttoD.Text = cenab.ToString(mDanePodstawowe.Mask);
				if (mDanePodstawowe.Brutto)
				{
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(txtBruttoD.Text);
					cenab /= (1 + stawkaVat);
					txtCena4.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Live update of net A from gross A, plus margin and markup when PROPLUS is active. An
		/// unparsable entry leaves the other field untouched.
		/// </summary>
		private void txtbruttoA_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtBruttoA.Text);
				cenab /= (1 + stawkaVat);
				txtCena.Text = cenab.ToString(mDanePodstawowe.Mask);
				if (mDanePodstawowe.PROPLUS == 1)
				{
					try
					{
						// This tests the net A text that was just written, so any gross A that
						// parses reaches the margin step.
						if (!string.IsNullOrEmpty(txtCena.Text))
						{
							if (Convert.ToDecimal(txtCena.Text) != 0 && Convert.ToDecimal(lblCZ.Text) != 0)
							{
								if (mDanePodstawowe.Brutto == true)
								{
									lblMarza.Text = ((-(Convert.ToDecimal(lblCZ.Text) / Convert.ToDecimal(txtBruttoA.Text) - 1)) * 100).ToString(mDanePodstawowe.Mask);
								}
								else
								{
									lblMarza.Text = ((-(Convert.ToDecimal(lblCZ.Text) / Convert.ToDecimal(txtCena.Text) - 1)) * 100).ToString(mDanePodstawowe.Mask);
								}
							}
							else
							{
								lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
							}
							if (Convert.ToDecimal(lblCZ.Text) != 0)
							{
								if (mDanePodstawowe.Brutto == true)
								{
									lblNarzut.Text = ((Convert.ToDecimal(txtBruttoA.Text) / Convert.ToDecimal(lblCZ.Text) - 1) * 100).ToString(mDanePodstawowe.Mask);
								}
								else
								{
									lblNarzut.Text = ((Convert.ToDecimal(txtCena.Text) / Convert.ToDecimal(lblCZ.Text) - 1) * 100).ToString(mDanePodstawowe.Mask);
								}
							}
							else
							{
								lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
							}
						}
						else
						{
							lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
							lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
						}
					}
					catch
					{
						lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
						lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
					}
				}

			}
			catch
			{

			}
		}

		/// <summary>
		/// Live net B from gross B. The division by 1 + rate is the inverse of the KeyUp step on
		/// the net side.
		/// </summary>
		private void txtbruttoB_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtBruttoB.Text);
				cenab /= (1 + stawkaVat);
				txtCena2.Text = cenab.ToString(mDanePodstawowe.Mask);

			}
			catch
			{

			}
		}

		/// <summary>
		/// Live net C from gross C, with the same division as the other levels.
		/// </summary>
		private void txtBruttoC_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtBruttoC.Text);
				cenab /= (1 + stawkaVat);
				txtCena3.Text = cenab.ToString(mDanePodstawowe.Mask);
			}
			catch
			{

			}
		}
		/// <summary>
		/// Live net D from gross D, with the same division as the other levels.
		/// </summary>
		private void txtBruttoD_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtBruttoD.Text);
				cenab /= (1 + stawkaVat);
				txtCena4.Text = cenab.ToString(mDanePodstawowe.Mask);
			}
			catch
			{

			}
		}

		private void txtBruttoC_Leave(object sender, System.EventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtBruttoC.Text);
				cenab = Convert.ToDecimal(cenab.ToString(mDanePodstawowe.Mask));
				txtBruttoC.Text = cenab.ToString(mDanePodstawowe.Mask);
				// The level-C counterpart of ObliczCeneNettoA, with the same rounding order.
				cenab /= (1 + stawkaVat);
				if (mDanePodstawowe.Brutto)
				{
					txtCena3.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
				else
				{
					txtCena3.Text = cenab.ToString(mDanePodstawowe.Mask);
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(txtCena3.Text);
					cenab *= (1 + stawkaVat);
					txtBruttoC.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The level-B counterpart of ObliczCeneNettoA. In net mode, gross B is rebuilt from the
		/// rounded net B.
		/// </summary>
		private void txtbruttoB_Leave(object sender, System.EventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtBruttoB.Text);
				cenab = Convert.ToDecimal(cenab.ToString(mDanePodstawowe.Mask));
				txtBruttoB.Text = cenab.ToString(mDanePodstawowe.Mask);
				cenab /= (1 + stawkaVat);
				if (mDanePodstawowe.Brutto)
				{
					txtCena2.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
				else
				{
					txtCena2.Text = cenab.ToString(mDanePodstawowe.Mask);
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(txtCena2.Text);
					cenab *= (1 + stawkaVat);
					txtBruttoB.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Like the net A Leave handler, it ties the pair together again before validation runs.
		/// </summary>
		private void txtbruttoA_Leave(object sender, System.EventArgs e)
		{
			ObliczCeneNettoA();
			przepiszOpis();
		}

		/// <summary>
		/// Rounds gross A, then derives net A. In net mode, gross is rebuilt from the rounded net
		/// so that gross = net × (1 + rate) holds on the shown values. For example, with two
		/// decimals 100 / 1.23 = 81.30, and 81.30 × 1.23 = 100.00.
		/// </summary>
		private void ObliczCeneNettoA()
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtBruttoA.Text);
				cenab = Convert.ToDecimal(cenab.ToString(mDanePodstawowe.Mask));
				txtBruttoA.Text = cenab.ToString(mDanePodstawowe.Mask);
				cenab /= (1 + stawkaVat);
				if (mDanePodstawowe.Brutto)
				{
					// In gross mode, gross A stays as typed after rounding and only net A is
					// derived from it.
					txtCena.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
				else
				{
					txtCena.Text = cenab.ToString(mDanePodstawowe.Mask);
					cenab = (decimal)0;
					cenab = Convert.ToDecimal(txtCena.Text);
					cenab *= (1 + stawkaVat);
					txtBruttoA.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The level-D counterpart of ObliczCeneNettoA, with the same rounding order.
		/// </summary>
		private void txtBruttoD_Leave(object sender, System.EventArgs e)
		{
			try
			{
				decimal cenab = (decimal)0;
				cenab = (decimal)0;
				cenab = Convert.ToDecimal(txtBruttoD.Text);
				cenab = Convert.ToDecimal(cenab.ToString(mDanePodstawowe.Mask));
				txtBruttoD.Text = cenab.ToString(mDanePodstawowe.Mask);
				cenab /= (1 + stawkaVat);
				if (mDanePodstawowe.Brutto)
				{
					txtCena4.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
				else
				{
					txtCena4.Text = cenab.ToString(mDanePodstawowe.Mask);
					cenab = (decimal)0;

					cenab = Convert.ToDecimal(txtCena4.Text);
					cenab *= (1 + stawkaVat);
					txtBruttoD.Text = cenab.ToString(mDanePodstawowe.Mask);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Stores the window position under nazwaFormy on every close, whether the dialog was saved
		/// or cancelled.
		/// </summary>
		private void fGood_FormClosed(object sender, FormClosedEventArgs e)
		{
			ZaldeVel.Class.ObslugaFormy o = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
			o.ZapiszPozycji();
		}

		/// <summary>
		/// Enter moves to the next field. Shift+Enter sets enter to false, so KeyPress lets the
		/// newline into the multiline name.
		/// </summary>
		private void txtNazwa_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// KeyCode is already known to be Return here, so this branch depends on Shift
				// alone.
				if (e.KeyCode == Keys.Return == true && e.Shift == true)
				{
					enter = false;
				}
				else
				{
					enter = true;
					SendKeys.Send("{TAB}");
					e.Handled = true;
				}
			}
		}

		private void txtGw_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}

		/// <summary>
		/// Enter on either radio button moves focus on without changing the choice.
		/// </summary>
		private void rbTowar_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}

		private void rbUsluga_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		/// <summary>
		/// Every activation moves focus to the name field, not only the first one.
		/// </summary>
		private void fGod_Activated(object sender, System.EventArgs e)
		{
			txtNazwa.Focus();
		}

		/// <summary>
		/// Swallows the Enter character only when KeyDown already turned it into a Tab.
		/// </summary>
		private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				if (enter == true)
				{
					e.Handled = true;
				}
			}
		}

		private void btNotatka_Click(object sender, System.EventArgs e)
		{
			// The note is edited in its own dialog and copied back only if that dialog reports it
			// was saved. The icon shows whether a note is present.
			fNotatka Okno = new fNotatka();
			Okno.Notatka = this.mNotatka;
			Okno.Tytul = this.txtNazwa.Text;
			// The icon is refreshed before the dialog opens too, because MouseDown has just
			// swapped in the pressed variant.
			if (mNotatka != "")
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
			}
			else
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka");
			}
			// ShowDialog blocks until the note dialog closes, and only then is its Zapisane flag
			// read.
			Okno.ShowDialog();
			if (Okno.Zapisane)
			{
				mNotatka = Okno.Notatka;
				if (mNotatka != "")
				{
					btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
				}
				else
				{
					btNotatka.Image = cFunkcje.Icona("icon_notatka");
				}
			}
		}

		/// <summary>
		/// Restores the normal icon after MouseDown. The choice depends on whether mNotatka is
		/// empty.
		/// </summary>
		private void btNotatka_MouseUp(object sender, MouseEventArgs e)
		{
			if (mNotatka != "")
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
			}
			else
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka");
			}
		}

		/// <summary>
		/// The pressed-state variant of the note icon. MouseUp restores the normal one.
		/// </summary>
		private void btNotatka_MouseDown(object sender, MouseEventArgs e)
		{
			if (mNotatka != "")
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka_edit2");
			}
			else
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka2");
			}
		}

		private void txtEAN_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		private void txtEAN_Leave(object sender, System.EventArgs e)
		{
			przepiszOpis();
		}

		private void CbKosztowy_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		private void CbPolowavat_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		private void CbPodzielnaPlat_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		private void cbGtu_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}
		#endregion

		/// <summary>
		/// Prefills the dialog from another document's line. For gtu, the number after the
		/// underscore is used as the list index, e.g. "GTU_05" selects index 5.
		/// </summary>
		internal void DodajNaPodstawie(string nazwa, string index, decimal cenaNetto, decimal cenaBrutto, string pkwiu, string ean, string jm, string vat, decimal kursWaluty, string gtu)
		{
			// The text fields are filled first, so the price steps and przepiszOpis below see the
			// code and name.
			txtKod.Text = index;
			txtNazwa.Text = nazwa;
			txtPkwiu.Text = pkwiu;
			txtEAN.Text = ean;
			txtJm.Text = jm;
			if (!String.IsNullOrEmpty(gtu))
			{
				// tmp[1] is the part after the first underscore, so gtu must contain one, followed
				// by a number within the GTU list, and the PRO-mode list must be bound.
				string[] tmp = gtu.Split('_');
				cbGtu.SelectedIndex = Convert.ToInt32(tmp[1]);
			}
			// Rates other than "np" and "oo" get a "%" appended so they match the combo text
			// exactly. An unmatched rate leaves the selection alone.
			if (!(vat == "np" | vat == "oo"))
			{
				vat += "%";
			}
			// For example, "23" is looked up as "23%", while "np" and "oo" are looked up as they
			// are. FindStringExact ignores case, so "np" can match "NP".
			int indeks = cbVat.FindStringExact(vat);
			if (indeks != -1)
			{
				cbVat.SelectedIndex = indeks;
				// Called directly because SelectedIndexChanged does not fire when the index is
				// unchanged. stawkaVat must be current before the price steps below.
				WczytajStawkeVat();
			}
			// A positive exchange rate converts both prices into the local currency. Zero or a
			// negative rate leaves them as given.
			if (kursWaluty > 0)
			{
				// For example, a net price of 10 at an exchange rate of 4.30 becomes 43.
				cenaNetto *= kursWaluty;
				cenaBrutto *= kursWaluty;
			}
			txtCena.Text = cenaNetto.ToString(mDanePodstawowe.Mask);
			txtBruttoA.Text = cenaBrutto.ToString(mDanePodstawowe.Mask);
			// When both prices are positive, both steps run. Gross A is rounded last, and net A is
			// then tied to it in gross mode or rebuilt from it in net mode.
			if (cenaNetto > 0)
			{
				// When net is positive, this overwrites gross A from net, so ObliczCeneNettoA then
				// works from that derived gross. The passed gross only matters when net is zero or
				// negative. For example, net 100 with gross 120 at 0.23 ends with gross A 123.00.
				ObliczCeneBruttoA();
			}
			if (cenaBrutto > 0)
			{
				ObliczCeneNettoA();
			}
			// No Leave event ran for the prefilled fields, so lblOpis is refreshed here.
			przepiszOpis();
		}

		#region Kontrolki
		/// <summary>
		/// Container for non-control components such as toolTip1. Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// txtStan is shown and saved only in PROPLUS mode.
		/// </summary>
		internal TextBoxWartosc txtStan;
		internal System.Windows.Forms.Label lblData;
		internal System.Windows.Forms.Label lblDataZak;
		internal System.Windows.Forms.Label lblNarzut;
		internal System.Windows.Forms.Label lbl_narzut;
		internal System.Windows.Forms.Button btAnuluj;
		internal System.Windows.Forms.Button btZapisz;
		internal System.Windows.Forms.Label Label8;
		internal TextBoxPlaceholder txtJm;
		internal System.Windows.Forms.Label lblStawkaVat;
		internal TextBoxPlaceholder txtNazwa;
		internal TextBoxPlaceholder txtKod;
		internal TextBoxWartosc txtCena;
		internal TextBoxPlaceholder txtPkwiu;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.ComboBox cbVat;
		internal System.Windows.Forms.Label lblOpis;
		internal TextBoxWartosc txtCena2;
		internal System.Windows.Forms.Label Label5;
		internal TextBoxWartosc txtCena4;
		internal System.Windows.Forms.Label Label6;
		internal TextBoxWartosc txtCena3;
		internal System.Windows.Forms.Label Label7;
		internal TextBoxWartosc txtBruttoC;
		internal TextBoxWartosc txtBruttoB;
		internal TextBoxWartosc txtBruttoA;
		internal System.Windows.Forms.Label lblBruttoA;
		internal System.Windows.Forms.Label lblBruttoD;
		internal System.Windows.Forms.Label lblBruttoC;
		internal System.Windows.Forms.Label lblBruttoB;
		internal TextBoxWartosc txtBruttoD;
		internal System.Windows.Forms.Panel panel1;
		internal System.Windows.Forms.RadioButton rbTowar;
		internal System.Windows.Forms.RadioButton rbUsluga;
		internal System.Windows.Forms.Label Label13;
		internal System.Windows.Forms.TextBox txtGw;
		internal System.Windows.Forms.Label lblMarza;
		internal System.Windows.Forms.Label lbl_marza;
		/// <summary>
		/// lblCZ holds the purchase price as text. The margin code parses it back and falls to 0
		/// when it is zero or does not parse.
		/// </summary>
		internal System.Windows.Forms.Label lblCZ;
		internal System.Windows.Forms.Label lblcenaz;
		/// <summary>
		/// lil is the caption label for txtStan, and the two are shown and hidden together.
		/// </summary>
		internal System.Windows.Forms.Label lil;
		protected System.Windows.Forms.Button btNotatka;
		internal TextBoxPlaceholder txtEAN;
		internal System.Windows.Forms.Label label14;
		internal System.Windows.Forms.Label lblPkwiu;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox cbKosztowy;
		private System.Windows.Forms.CheckBox cbPolowavat;
		private System.Windows.Forms.CheckBox cbPodzielnaPlat;
		internal System.Windows.Forms.ComboBox cbGtu;
		internal System.Windows.Forms.Label lblGtu;
		#endregion

		/// <summary>
		/// Disposes the components container first, then lets the base form dispose its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout given at 96 DPI with DPI auto-scaling. It wires the Click, KeyPress,
		/// KeyDown, KeyUp and Leave handlers above, so renaming a handler needs the matching change
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btAnuluj = new System.Windows.Forms.Button();
			this.btZapisz = new System.Windows.Forms.Button();
			this.Label8 = new System.Windows.Forms.Label();
			this.txtJm = new TextBoxPlaceholder();
			this.txtPkwiu = new TextBoxPlaceholder();
			this.lblStawkaVat = new System.Windows.Forms.Label();
			this.txtNazwa = new TextBoxPlaceholder();
			this.txtKod = new TextBoxPlaceholder();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.cbVat = new System.Windows.Forms.ComboBox();
			this.lblOpis = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.lblBruttoA = new System.Windows.Forms.Label();
			this.lblBruttoD = new System.Windows.Forms.Label();
			this.lblBruttoC = new System.Windows.Forms.Label();
			this.lblBruttoB = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtGw = new System.Windows.Forms.TextBox();
			this.Label13 = new System.Windows.Forms.Label();
			this.rbUsluga = new System.Windows.Forms.RadioButton();
			this.rbTowar = new System.Windows.Forms.RadioButton();
			this.lblMarza = new System.Windows.Forms.Label();
			this.lbl_marza = new System.Windows.Forms.Label();
			this.lblCZ = new System.Windows.Forms.Label();
			this.lblcenaz = new System.Windows.Forms.Label();
			this.lil = new System.Windows.Forms.Label();
			this.lblData = new System.Windows.Forms.Label();
			this.lblDataZak = new System.Windows.Forms.Label();
			this.lblNarzut = new System.Windows.Forms.Label();
			this.lbl_narzut = new System.Windows.Forms.Label();
			this.btNotatka = new System.Windows.Forms.Button();
			this.txtEAN = new TextBoxPlaceholder();
			this.label14 = new System.Windows.Forms.Label();
			this.lblPkwiu = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cbKosztowy = new System.Windows.Forms.CheckBox();
			this.cbPolowavat = new System.Windows.Forms.CheckBox();
			this.cbPodzielnaPlat = new System.Windows.Forms.CheckBox();
			this.cbGtu = new System.Windows.Forms.ComboBox();
			this.lblGtu = new System.Windows.Forms.Label();
			this.txtStan = new TextBoxWartosc();
			this.txtBruttoD = new TextBoxWartosc();
			this.txtBruttoC = new TextBoxWartosc();
			this.txtBruttoB = new TextBoxWartosc();
			this.txtBruttoA = new TextBoxWartosc();
			this.txtCena4 = new TextBoxWartosc();
			this.txtCena3 = new TextBoxWartosc();
			this.txtCena2 = new TextBoxWartosc();
			this.txtCena = new TextBoxWartosc();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btAnuluj
			// 
			this.btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btAnuluj.Location = new System.Drawing.Point(493, 361);
			this.btAnuluj.Name = "btAnuluj";
			this.btAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btAnuluj.TabIndex = 41;
			this.btAnuluj.Text = "Anuluj";
			this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
			// 
			// btZapisz
			// 
			this.btZapisz.AccessibleDescription = "";
			this.btZapisz.AccessibleName = "";
			this.btZapisz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btZapisz.Location = new System.Drawing.Point(412, 361);
			this.btZapisz.Name = "btZapisz";
			this.btZapisz.Size = new System.Drawing.Size(75, 23);
			this.btZapisz.TabIndex = 40;
			this.btZapisz.Tag = "";
			this.btZapisz.Text = "Zapisz";
			this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
			// 
			// Label8
			// 
			this.Label8.Location = new System.Drawing.Point(-42, 146);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(114, 16);
			this.Label8.TabIndex = 9;
			this.Label8.Text = "Cena A";
			this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtJm
			// 
			this.txtJm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtJm.Location = new System.Drawing.Point(78, 119);
			this.txtJm.Mask = "";
			this.txtJm.MaxLength = 15;
			this.txtJm.Mulitiline = false;
			this.txtJm.Name = "txtJm";
			this.txtJm.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtJm.SelectionLength = 0;
			this.txtJm.SelectionStart = 0;
			this.txtJm.Size = new System.Drawing.Size(98, 20);
			this.txtJm.TabIndex = 7;
			this.txtJm.Placeholder = "Jednostka mary";
			this.txtJm.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtJm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJm_KeyPress);
			// 
			// txtPkwiu
			// 
			this.txtPkwiu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtPkwiu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtPkwiu.Location = new System.Drawing.Point(427, 119);
			this.txtPkwiu.Mask = "";
			this.txtPkwiu.MaxLength = 30;
			this.txtPkwiu.Mulitiline = false;
			this.txtPkwiu.Name = "txtPkwiu";
			this.txtPkwiu.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtPkwiu.SelectionLength = 0;
			this.txtPkwiu.SelectionStart = 0;
			this.txtPkwiu.Size = new System.Drawing.Size(140, 20);
			this.txtPkwiu.TabIndex = 9;
			this.txtPkwiu.Placeholder = "Pkwiu";
			this.txtPkwiu.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtPkwiu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPkwiu_KeyPress);
			this.txtPkwiu.Leave += new System.EventHandler(this.txtPkwiu_Leave);
			// 
			// lblStawkaVat
			// 
			this.lblStawkaVat.Location = new System.Drawing.Point(-12, 95);
			this.lblStawkaVat.Name = "lblStawkaVat";
			this.lblStawkaVat.Size = new System.Drawing.Size(84, 16);
			this.lblStawkaVat.TabIndex = 4;
			this.lblStawkaVat.Text = "Stawka VAT";
			this.lblStawkaVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNazwa
			// 
			this.txtNazwa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtNazwa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtNazwa.Location = new System.Drawing.Point(78, 36);
			this.txtNazwa.Mask = "";
			this.txtNazwa.MaxLength = 2000;
			this.txtNazwa.Mulitiline = true;
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtNazwa.SelectionLength = 0;
			this.txtNazwa.SelectionStart = 0;
			this.txtNazwa.Size = new System.Drawing.Size(489, 50);
			this.txtNazwa.TabIndex = 3;
			this.txtNazwa.Placeholder = "Nazwa towaru";
			this.txtNazwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtNazwa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNazwa_KeyDown);
			this.txtNazwa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNazwa_KeyPress);
			this.txtNazwa.Leave += new System.EventHandler(this.txtNazwa_Leave);
			// 
			// txtKod
			// 
			this.txtKod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtKod.Location = new System.Drawing.Point(78, 10);
			this.txtKod.Mask = "";
			this.txtKod.MaxLength = 30;
			this.txtKod.Mulitiline = false;
			this.txtKod.Name = "txtKod";
			this.txtKod.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtKod.SelectionLength = 0;
			this.txtKod.SelectionStart = 0;
			this.txtKod.Size = new System.Drawing.Size(166, 20);
			this.txtKod.TabIndex = 1;
			this.txtKod.Placeholder = "Kod towaru";
			this.txtKod.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtKod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKod_KeyPress);
			this.txtKod.Leave += new System.EventHandler(this.txtKod_Leave);
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(-12, 37);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(84, 16);
			this.Label1.TabIndex = 2;
			this.Label1.Text = "Nazwa";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(-12, 11);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(84, 16);
			this.Label2.TabIndex = 0;
			this.Label2.Text = "Kod";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label3
			// 
			this.Label3.Location = new System.Drawing.Point(-12, 120);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(84, 16);
			this.Label3.TabIndex = 6;
			this.Label3.Text = "Jm";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbVat
			// 
			this.cbVat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVat.Location = new System.Drawing.Point(78, 92);
			this.cbVat.Name = "cbVat";
			this.cbVat.Size = new System.Drawing.Size(98, 21);
			this.cbVat.TabIndex = 5;
			this.cbVat.SelectedIndexChanged += new System.EventHandler(this.cbVat_SelectedIndexChanged);
			this.cbVat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVat_KeyPress);
			this.cbVat.Leave += new System.EventHandler(this.cbVat_Leave);
			// 
			// lblOpis
			// 
			this.lblOpis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblOpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblOpis.Location = new System.Drawing.Point(384, 171);
			this.lblOpis.Name = "lblOpis";
			this.lblOpis.Size = new System.Drawing.Size(188, 187);
			this.lblOpis.TabIndex = 21;
			// 
			// Label5
			// 
			this.Label5.Location = new System.Drawing.Point(-42, 173);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(114, 16);
			this.Label5.TabIndex = 10;
			this.Label5.Text = "Cena B";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label6
			// 
			this.Label6.Location = new System.Drawing.Point(-42, 224);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(114, 16);
			this.Label6.TabIndex = 14;
			this.Label6.Text = "Cena D";
			this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label7
			// 
			this.Label7.Location = new System.Drawing.Point(-42, 198);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(114, 16);
			this.Label7.TabIndex = 12;
			this.Label7.Text = "Cena C";
			this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBruttoA
			// 
			this.lblBruttoA.Location = new System.Drawing.Point(208, 146);
			this.lblBruttoA.Name = "lblBruttoA";
			this.lblBruttoA.Size = new System.Drawing.Size(48, 16);
			this.lblBruttoA.TabIndex = 16;
			this.lblBruttoA.Text = "Brutto A";
			this.lblBruttoA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBruttoD
			// 
			this.lblBruttoD.Location = new System.Drawing.Point(204, 224);
			this.lblBruttoD.Name = "lblBruttoD";
			this.lblBruttoD.Size = new System.Drawing.Size(52, 16);
			this.lblBruttoD.TabIndex = 22;
			this.lblBruttoD.Text = "Brutto D";
			this.lblBruttoD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBruttoC
			// 
			this.lblBruttoC.Location = new System.Drawing.Point(204, 198);
			this.lblBruttoC.Name = "lblBruttoC";
			this.lblBruttoC.Size = new System.Drawing.Size(52, 16);
			this.lblBruttoC.TabIndex = 20;
			this.lblBruttoC.Text = "Brutto C";
			this.lblBruttoC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBruttoB
			// 
			this.lblBruttoB.Location = new System.Drawing.Point(204, 173);
			this.lblBruttoB.Name = "lblBruttoB";
			this.lblBruttoB.Size = new System.Drawing.Size(52, 16);
			this.lblBruttoB.TabIndex = 18;
			this.lblBruttoB.Text = "Brutto B";
			this.lblBruttoB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtGw);
			this.panel1.Controls.Add(this.Label13);
			this.panel1.Controls.Add(this.rbUsluga);
			this.panel1.Controls.Add(this.rbTowar);
			this.panel1.Location = new System.Drawing.Point(186, 90);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(384, 24);
			this.panel1.TabIndex = 24;
			this.panel1.Visible = false;
			// 
			// txtGw
			// 
			this.txtGw.Location = new System.Drawing.Point(286, 3);
			this.txtGw.Name = "txtGw";
			this.txtGw.Size = new System.Drawing.Size(95, 20);
			this.txtGw.TabIndex = 3;
			this.txtGw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGw_KeyPress);
			// 
			// Label13
			// 
			this.Label13.Location = new System.Drawing.Point(217, 5);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(64, 23);
			this.Label13.TabIndex = 2;
			this.Label13.Text = "Gwarancja";
			// 
			// rbUsluga
			// 
			this.rbUsluga.Location = new System.Drawing.Point(76, 0);
			this.rbUsluga.Name = "rbUsluga";
			this.rbUsluga.Size = new System.Drawing.Size(64, 24);
			this.rbUsluga.TabIndex = 1;
			this.rbUsluga.Text = "usługa";
			this.rbUsluga.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbUsluga_KeyPress);
			// 
			// rbTowar
			// 
			this.rbTowar.Checked = true;
			this.rbTowar.Location = new System.Drawing.Point(12, 0);
			this.rbTowar.Name = "rbTowar";
			this.rbTowar.Size = new System.Drawing.Size(52, 24);
			this.rbTowar.TabIndex = 0;
			this.rbTowar.TabStop = true;
			this.rbTowar.Text = "towar";
			this.rbTowar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbTowar_KeyPress);
			// 
			// lblMarza
			// 
			this.lblMarza.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblMarza.Location = new System.Drawing.Point(262, 249);
			this.lblMarza.Name = "lblMarza";
			this.lblMarza.Size = new System.Drawing.Size(96, 16);
			this.lblMarza.TabIndex = 34;
			this.lblMarza.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblMarza.Visible = false;
			// 
			// lbl_marza
			// 
			this.lbl_marza.Location = new System.Drawing.Point(187, 249);
			this.lbl_marza.Name = "lbl_marza";
			this.lbl_marza.Size = new System.Drawing.Size(69, 13);
			this.lbl_marza.TabIndex = 33;
			this.lbl_marza.Text = "Marża %";
			this.lbl_marza.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lbl_marza.Visible = false;
			// 
			// lblCZ
			// 
			this.lblCZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblCZ.Location = new System.Drawing.Point(80, 325);
			this.lblCZ.Name = "lblCZ";
			this.lblCZ.Size = new System.Drawing.Size(96, 16);
			this.lblCZ.TabIndex = 32;
			this.lblCZ.Text = "0";
			this.lblCZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCZ.Visible = false;
			// 
			// lblcenaz
			// 
			this.lblcenaz.Location = new System.Drawing.Point(-9, 327);
			this.lblcenaz.Name = "lblcenaz";
			this.lblcenaz.Size = new System.Drawing.Size(81, 31);
			this.lblcenaz.TabIndex = 31;
			this.lblcenaz.Text = "Cena zakupu";
			this.lblcenaz.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblcenaz.Visible = false;
			// 
			// lil
			// 
			this.lil.Location = new System.Drawing.Point(4, 253);
			this.lil.Name = "lil";
			this.lil.Size = new System.Drawing.Size(68, 16);
			this.lil.TabIndex = 26;
			this.lil.Text = "Stan";
			this.lil.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lil.Visible = false;
			// 
			// lblData
			// 
			this.lblData.Location = new System.Drawing.Point(172, 327);
			this.lblData.Name = "lblData";
			this.lblData.Size = new System.Drawing.Size(84, 16);
			this.lblData.TabIndex = 37;
			this.lblData.Text = "Data zakupu";
			this.lblData.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblData.Visible = false;
			// 
			// lblDataZak
			// 
			this.lblDataZak.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblDataZak.Location = new System.Drawing.Point(262, 325);
			this.lblDataZak.Name = "lblDataZak";
			this.lblDataZak.Size = new System.Drawing.Size(96, 16);
			this.lblDataZak.TabIndex = 38;
			this.lblDataZak.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDataZak.Visible = false;
			// 
			// lblNarzut
			// 
			this.lblNarzut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblNarzut.Location = new System.Drawing.Point(440, 249);
			this.lblNarzut.Name = "lblNarzut";
			this.lblNarzut.Size = new System.Drawing.Size(96, 16);
			this.lblNarzut.TabIndex = 40;
			this.lblNarzut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblNarzut.Visible = false;
			// 
			// lbl_narzut
			// 
			this.lbl_narzut.Location = new System.Drawing.Point(365, 249);
			this.lbl_narzut.Name = "lbl_narzut";
			this.lbl_narzut.Size = new System.Drawing.Size(69, 13);
			this.lbl_narzut.TabIndex = 39;
			this.lbl_narzut.Text = "Narzut %";
			this.lbl_narzut.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lbl_narzut.Visible = false;
			// 
			// btNotatka
			// 
			this.btNotatka.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btNotatka.FlatAppearance.BorderSize = 0;
			this.btNotatka.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btNotatka.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btNotatka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btNotatka.Image = cFunkcje.Icona("icon_notatka");
			this.btNotatka.Location = new System.Drawing.Point(387, 360);
			this.btNotatka.Name = "btNotatka";
			this.btNotatka.Size = new System.Drawing.Size(19, 24);
			this.btNotatka.TabIndex = 42;
			this.btNotatka.Tag = "";
			this.btNotatka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.btNotatka, "Notatka");
			this.btNotatka.UseVisualStyleBackColor = true;
			this.btNotatka.Click += new System.EventHandler(this.btNotatka_Click);
			this.btNotatka.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseDown);
			this.btNotatka.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseUp);
			// 
			// txtEAN
			// 
			this.txtEAN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtEAN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtEAN.Location = new System.Drawing.Point(262, 119);
			this.txtEAN.Mask = "";
			this.txtEAN.MaxLength = 50;
			this.txtEAN.Mulitiline = false;
			this.txtEAN.Name = "txtEAN";
			this.txtEAN.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtEAN.SelectionLength = 0;
			this.txtEAN.SelectionStart = 0;
			this.txtEAN.Size = new System.Drawing.Size(98, 20);
			this.txtEAN.TabIndex = 8;
			this.txtEAN.Placeholder = "EAN";
			this.txtEAN.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtEAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEAN_KeyPress);
			this.txtEAN.Leave += new System.EventHandler(this.txtEAN_Leave);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(186, 120);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(70, 16);
			this.label14.TabIndex = 8;
			this.label14.Text = "Kod EAN";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPkwiu
			// 
			this.lblPkwiu.Location = new System.Drawing.Point(373, 120);
			this.lblPkwiu.Name = "lblPkwiu";
			this.lblPkwiu.Size = new System.Drawing.Size(48, 16);
			this.lblPkwiu.TabIndex = 9;
			this.lblPkwiu.Text = "Pkwiu";
			this.lblPkwiu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbKosztowy
			// 
			this.cbKosztowy.AutoSize = true;
			this.cbKosztowy.Location = new System.Drawing.Point(345, 12);
			this.cbKosztowy.Name = "cbKosztowy";
			this.cbKosztowy.Size = new System.Drawing.Size(103, 17);
			this.cbKosztowy.TabIndex = 29;
			this.cbKosztowy.Text = "Towar kosztowy";
			this.cbKosztowy.UseVisualStyleBackColor = true;
			this.cbKosztowy.Visible = false;
			this.cbKosztowy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbKosztowy_KeyPress);
			// 
			// cbPolowavat
			// 
			this.cbPolowavat.AutoSize = true;
			this.cbPolowavat.Location = new System.Drawing.Point(463, 12);
			this.cbPolowavat.Name = "cbPolowavat";
			this.cbPolowavat.Size = new System.Drawing.Size(104, 17);
			this.cbPolowavat.TabIndex = 30;
			this.cbPolowavat.Text = "Zakup 50% VAT";
			this.cbPolowavat.UseVisualStyleBackColor = true;
			this.cbPolowavat.Visible = false;
			this.cbPolowavat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbPolowavat_KeyPress);
			// 
			// cbPodzielnaPlat
			// 
			this.cbPodzielnaPlat.AutoSize = true;
			this.cbPodzielnaPlat.Location = new System.Drawing.Point(78, 275);
			this.cbPodzielnaPlat.Name = "cbPodzielnaPlat";
			this.cbPodzielnaPlat.Size = new System.Drawing.Size(260, 17);
			this.cbPodzielnaPlat.TabIndex = 28;
			this.cbPodzielnaPlat.Text = "Towar objęty mechanizmem podzielonej płatności";
			this.cbPodzielnaPlat.UseVisualStyleBackColor = true;
			this.cbPodzielnaPlat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbPodzielnaPlat_KeyPress);
			// 
			// cbGtu
			// 
			this.cbGtu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGtu.Enabled = false;
			this.cbGtu.Location = new System.Drawing.Point(175, 298);
			this.cbGtu.Name = "cbGtu";
			this.cbGtu.Size = new System.Drawing.Size(183, 21);
			this.cbGtu.TabIndex = 29;
			this.cbGtu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbGtu_KeyPress);
			// 
			// lblGtu
			// 
			this.lblGtu.Enabled = false;
			this.lblGtu.Location = new System.Drawing.Point(-12, 301);
			this.lblGtu.Name = "lblGtu";
			this.lblGtu.Size = new System.Drawing.Size(181, 16);
			this.lblGtu.TabIndex = 43;
			this.lblGtu.Text = "Oznaczenie GTU dla JPK_VAT";
			this.lblGtu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtStan
			// 
			this.txtStan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtStan.Location = new System.Drawing.Point(78, 249);
			this.txtStan.Mask = null;
			this.txtStan.MaxLength = 32767;
			this.txtStan.Mulitiline = false;
			this.txtStan.Name = "txtStan";
			this.txtStan.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtStan.SelectionLength = 0;
			this.txtStan.SelectionStart = 0;
			this.txtStan.Size = new System.Drawing.Size(98, 20);
			this.txtStan.TabIndex = 27;
			this.txtStan.Placeholder = "";
			this.txtStan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStan.Visible = false;
			// 
			// txtBruttoD
			// 
			this.txtBruttoD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtBruttoD.Location = new System.Drawing.Point(262, 223);
			this.txtBruttoD.Mask = null;
			this.txtBruttoD.MaxLength = 32767;
			this.txtBruttoD.Mulitiline = false;
			this.txtBruttoD.Name = "txtBruttoD";
			this.txtBruttoD.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtBruttoD.SelectionLength = 0;
			this.txtBruttoD.SelectionStart = 0;
			this.txtBruttoD.Size = new System.Drawing.Size(98, 20);
			this.txtBruttoD.TabIndex = 23;
			this.txtBruttoD.Placeholder = "Cena brutto D";
			this.txtBruttoD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBruttoD.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBruttoD_KeyUp);
			this.txtBruttoD.Leave += new System.EventHandler(this.txtBruttoD_Leave);
			// 
			// txtBruttoC
			// 
			this.txtBruttoC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtBruttoC.Location = new System.Drawing.Point(262, 197);
			this.txtBruttoC.Mask = null;
			this.txtBruttoC.MaxLength = 32767;
			this.txtBruttoC.Mulitiline = false;
			this.txtBruttoC.Name = "txtBruttoC";
			this.txtBruttoC.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtBruttoC.SelectionLength = 0;
			this.txtBruttoC.SelectionStart = 0;
			this.txtBruttoC.Size = new System.Drawing.Size(98, 20);
			this.txtBruttoC.TabIndex = 21;
			this.txtBruttoC.Placeholder = "Cena brutto C";
			this.txtBruttoC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBruttoC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBruttoC_KeyUp);
			this.txtBruttoC.Leave += new System.EventHandler(this.txtBruttoC_Leave);
			// 
			// txtBruttoB
			// 
			this.txtBruttoB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtBruttoB.Location = new System.Drawing.Point(262, 171);
			this.txtBruttoB.Mask = null;
			this.txtBruttoB.MaxLength = 32767;
			this.txtBruttoB.Mulitiline = false;
			this.txtBruttoB.Name = "txtBruttoB";
			this.txtBruttoB.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtBruttoB.SelectionLength = 0;
			this.txtBruttoB.SelectionStart = 0;
			this.txtBruttoB.Size = new System.Drawing.Size(98, 20);
			this.txtBruttoB.TabIndex = 19;
			this.txtBruttoB.Placeholder = "Cena brutto B";
			this.txtBruttoB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBruttoB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtbruttoB_KeyUp);
			this.txtBruttoB.Leave += new System.EventHandler(this.txtbruttoB_Leave);
			// 
			// txtBruttoA
			// 
			this.txtBruttoA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtBruttoA.Location = new System.Drawing.Point(262, 145);
			this.txtBruttoA.Mask = null;
			this.txtBruttoA.MaxLength = 32767;
			this.txtBruttoA.Mulitiline = false;
			this.txtBruttoA.Name = "txtBruttoA";
			this.txtBruttoA.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtBruttoA.SelectionLength = 0;
			this.txtBruttoA.SelectionStart = 0;
			this.txtBruttoA.Size = new System.Drawing.Size(98, 20);
			this.txtBruttoA.TabIndex = 17;
			this.txtBruttoA.Placeholder = "Cena brutto A";
			this.txtBruttoA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBruttoA.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtbruttoA_KeyUp);
			this.txtBruttoA.Leave += new System.EventHandler(this.txtbruttoA_Leave);
			// 
			// txtCena4
			// 
			this.txtCena4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtCena4.Location = new System.Drawing.Point(78, 223);
			this.txtCena4.Mask = null;
			this.txtCena4.MaxLength = 32767;
			this.txtCena4.Mulitiline = false;
			this.txtCena4.Name = "txtCena4";
			this.txtCena4.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtCena4.SelectionLength = 0;
			this.txtCena4.SelectionStart = 0;
			this.txtCena4.Size = new System.Drawing.Size(98, 20);
			this.txtCena4.TabIndex = 15;
			this.txtCena4.Placeholder = "Cena sprzedaży D";
			this.txtCena4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCena4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCena4_KeyUp);
			this.txtCena4.Leave += new System.EventHandler(this.txtCena4_Leave);
			// 
			// txtCena3
			// 
			this.txtCena3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtCena3.Location = new System.Drawing.Point(78, 197);
			this.txtCena3.Mask = null;
			this.txtCena3.MaxLength = 32767;
			this.txtCena3.Mulitiline = false;
			this.txtCena3.Name = "txtCena3";
			this.txtCena3.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtCena3.SelectionLength = 0;
			this.txtCena3.SelectionStart = 0;
			this.txtCena3.Size = new System.Drawing.Size(98, 20);
			this.txtCena3.TabIndex = 13;
			this.txtCena3.Placeholder = "Cena sprzedaży C";
			this.txtCena3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCena3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCena3_KeyUp);
			this.txtCena3.Leave += new System.EventHandler(this.txtCena3_Leave);
			// 
			// txtCena2
			// 
			this.txtCena2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtCena2.Location = new System.Drawing.Point(78, 171);
			this.txtCena2.Mask = null;
			this.txtCena2.MaxLength = 32767;
			this.txtCena2.Mulitiline = false;
			this.txtCena2.Name = "txtCena2";
			this.txtCena2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtCena2.SelectionLength = 0;
			this.txtCena2.SelectionStart = 0;
			this.txtCena2.Size = new System.Drawing.Size(98, 20);
			this.txtCena2.TabIndex = 11;
			this.txtCena2.Placeholder = "Cena sprzedaży B";
			this.txtCena2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCena2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCena2_KeyUp);
			this.txtCena2.Leave += new System.EventHandler(this.txtCena2_Leave);
			// 
			// txtCena
			// 
			this.txtCena.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtCena.Location = new System.Drawing.Point(78, 145);
			this.txtCena.Mask = null;
			this.txtCena.MaxLength = 32767;
			this.txtCena.Mulitiline = false;
			this.txtCena.Name = "txtCena";
			this.txtCena.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtCena.SelectionLength = 0;
			this.txtCena.SelectionStart = 0;
			this.txtCena.Size = new System.Drawing.Size(98, 20);
			this.txtCena.TabIndex = 10;
			this.txtCena.Placeholder = "Cena sprzedaży A";
			this.txtCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCena.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCena_KeyUp);
			this.txtCena.Leave += new System.EventHandler(this.txtCena_Leave);
			// 
			// fTowar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(580, 396);
			this.Controls.Add(this.cbGtu);
			this.Controls.Add(this.lblGtu);
			this.Controls.Add(this.cbPodzielnaPlat);
			this.Controls.Add(this.cbPolowavat);
			this.Controls.Add(this.cbKosztowy);
			this.Controls.Add(this.lblPkwiu);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.txtEAN);
			this.Controls.Add(this.btNotatka);
			this.Controls.Add(this.lblNarzut);
			this.Controls.Add(this.lbl_narzut);
			this.Controls.Add(this.lblDataZak);
			this.Controls.Add(this.lblData);
			this.Controls.Add(this.txtStan);
			this.Controls.Add(this.lil);
			this.Controls.Add(this.lblMarza);
			this.Controls.Add(this.lbl_marza);
			this.Controls.Add(this.lblCZ);
			this.Controls.Add(this.lblcenaz);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblBruttoD);
			this.Controls.Add(this.lblBruttoC);
			this.Controls.Add(this.lblBruttoB);
			this.Controls.Add(this.lblBruttoA);
			this.Controls.Add(this.txtBruttoD);
			this.Controls.Add(this.txtBruttoC);
			this.Controls.Add(this.txtBruttoB);
			this.Controls.Add(this.txtBruttoA);
			this.Controls.Add(this.txtCena4);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.txtCena3);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.txtCena2);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.lblOpis);
			this.Controls.Add(this.cbVat);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtCena);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.txtJm);
			this.Controls.Add(this.txtPkwiu);
			this.Controls.Add(this.lblStawkaVat);
			this.Controls.Add(this.txtNazwa);
			this.Controls.Add(this.txtKod);
			this.Controls.Add(this.btAnuluj);
			this.Controls.Add(this.btZapisz);
			this.Icon = ZaldeVel.Properties.Resources.a2;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fGood";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Towar";
			this.Activated += new System.EventHandler(this.fGod_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fGood_FormClosed);
			this.Load += new System.EventHandler(this.fGood_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
