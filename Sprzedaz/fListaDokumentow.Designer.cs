using System;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz
{
	internal partial class fListaDokumentow : Form
	{
        private void fListaDokumentow_Load(object sender, EventArgs e)
		{
			// doczytujące pozycje
			ObslugaFormy gu = new ObslugaFormy(this, nazwaFormy);
			gu.OdczytaniePozycji();
			UstawMinimalnyRozmiarOkna();
			MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
			IkonyNaPrzyciskach();
		
			if (!mDanePodstawowe.BezOryginal)
			{
				menuKopia.Visible = true;
			}
			else
			{
				menuKopia.Visible = false;
			}
			// pro
			if (mDanePodstawowe.PRO == 1)
			{
				btKorekta.Enabled = true;
				mnuNotatka.Visible = true;
				mnuGwarancja.Enabled = true;
				mnuWDT.Enabled = true;
				mnuFVW.Enabled = true;
				menuFVWnaPodstawie.Enabled = true;
				menuWDTnaPodstawie.Enabled = true;
				mnuWyslij.Enabled = true;
				mnuKonWyslij.Enabled = true;
				mnuDoPdf.Enabled = true;
				menuFakturaVatNaPodstawie.Enabled = true;
				menuProformaNaPodstawie.Enabled = true;
				mnuParagonNaPodstawie.Enabled = true;
				mnuParagon.Enabled = true;
				menuRachuneknapodstawie.Enabled = true;
				menuRachunekUproszczony.Enabled = true;
				mnuRachunekwWalucie.Enabled = true;
				mnuRachunekwWalucienapostawie.Enabled = true;
				menuRUPnaPodstawie.Enabled = true;
				menuMarza.Enabled = true;
				menuFMnaPodstawie.Enabled = true;
				mnuProformaRachunek.Enabled = true;
				mnuProformaRachuneknapodstawie.Enabled = true;
				mnuProfromawWalucie.Enabled = true;
				mnuProWalnapodstawie.Enabled = true;
				menuZestawieniProform.Enabled = true;
				mnuZestawienieParagonow.Enabled = true;
				mnuWydrukNaPaczki.Enabled = true;
				mnuNierozliczoneDokumenty.Enabled = true;
				mnuRejestry.Enabled = true;
				mnuRejestParagonow.Enabled = true;
				mnuProforma.Enabled = true;
				mnuOplac.Visible = true;
				mnuProwizje.Visible = false;
				mnuWezwanieDoZaplaty.Enabled = true;
			}
			else
			{
				btKorekta.Enabled = false;
				mnuNotatka.Visible = false;
				mnuGwarancja.Enabled = false;
				mnuWDT.Enabled = false;
				mnuDoPdf.Enabled = false;
				mnuFVW.Enabled = false;
				menuFVWnaPodstawie.Enabled = false;
				menuWDTnaPodstawie.Enabled = false;
				mnuWyslij.Enabled = false;
				menuFakturaVatNaPodstawie.Enabled = false;
				menuProformaNaPodstawie.Enabled = false;
				mnuParagonNaPodstawie.Enabled = false;
				mnuParagon.Enabled = false;
				menuRachuneknapodstawie.Enabled = false;
				menuRachunekUproszczony.Enabled = false;
				mnuRachunekwWalucie.Enabled = false;
				mnuRachunekwWalucienapostawie.Enabled = false;
				menuRUPnaPodstawie.Enabled = false;
				menuMarza.Enabled = false;
				menuFMnaPodstawie.Enabled = false;
				mnuProformaRachunek.Enabled = false;
				mnuProformaRachuneknapodstawie.Enabled = false;
				mnuProfromawWalucie.Enabled = false;
				mnuProWalnapodstawie.Enabled = false;
				menuZestawieniProform.Enabled = false;
				mnuZestawienieParagonow.Enabled = false;
				mnuWydrukNaPaczki.Enabled = false;
				mnuNierozliczoneDokumenty.Enabled = false;
				mnuRejestry.Enabled = false;
				mnuRejestParagonow.Enabled = false;
				mnuProforma.Enabled = false;
				mnuOplac.Visible = false;
				mnuWezwanieDoZaplaty.Enabled = false;
			}

			// moduły
			if (mDanePodstawowe.modulWZ == 1)
			{
				mnuWZnapostawie.Visible = true;
				mnuWzPasek.Visible = true;
				mnuWznapostawie2.Visible = true;
			}
			if (mDanePodstawowe.modulCMR == 1)
			{
				mnuWzPasek.Visible = true;
				mnuCMR.Visible = true;
				mnuPotwierdzenieWywozuNaPodstawie.Visible = true;
			}
			if (mDanePodstawowe.PRO > 0)
			{
				mnuOfertanapodstawie.Visible = true;
                if (mDanePodstawowe.NotatkiNaLiscieSprzedazy)
                {
                    Grid.Columns["colCzyNota"].Visible = true;
                }
                else
                {
                    Grid.Columns["colCzyNota"].Visible = false;
                }
				
			}
			else
			{
				Grid.Columns["colCzyNota"].Visible = false;
			}
			if (mDanePodstawowe.modulWZ == 1 || mDanePodstawowe.PRO > 0)
			{
				mnuWZ_ofe.Visible = true;
			}

			// pro+
			if (mDanePodstawowe.PROPLUS > 0)
			{
				mnuPasek.Visible = true;
				mnuDrukowanieSeryjne.Enabled = true;
				mnuKopertySer.Enabled = true;
				mnuNadanie.Enabled = true;
				menuNieProformy.Enabled = true;
				mnuEtykieta.Enabled = true;
				mnuProwizje.Visible = true;
				mnuZamowienie.Enabled = true;
				mnuZamowienienaPostawie.Enabled = true;
				mnuFakturaZaliczkowa.Enabled = true;
				mnuFaktKoncowa.Enabled = true;
				mnuNotaOdsetkowa.Enabled = true;
			}
			else
			{
				if (mDanePodstawowe.MF != 2)
				{
					mnuDrukowanieSeryjne.Enabled = false;
					mnuDrukowanieSeryjne.Text = mnuDrukowanieSeryjne.Text + " (w Pro+)";
					mnuKopertySer.Enabled = false;
					mnuKopertySer.Text = mnuKopertySer.Text + " (w Pro+)";
					mnuNadanie.Enabled = false;
					mnuNadanie.Text = mnuNadanie.Text + " (w Pro+)";
					menuNieProformy.Enabled = false;
					menuNieProformy.Text = menuNieProformy.Text + " (w Pro+)";
					mnuEtykieta.Enabled = false;
					mnuEtykieta.Text = mnuEtykieta.Text + " (w Pro+)";
					mnuProwizje.Visible = false;
					mnuZamowienie.Enabled = false;
					mnuZamowienie.Text = mnuZamowienie.Text + " (w Pro+)";
					mnuZamowienienaPostawie.Enabled = false;
					mnuZamowienienaPostawie.Text = mnuZamowienienaPostawie.Text + " (w Pro+)";
					mnuFakturaZaliczkowa.Enabled = false;
					mnuFakturaZaliczkowa.Text = mnuFakturaZaliczkowa.Text + " (w Pro+)";
					mnuFaktKoncowa.Enabled = false;
					mnuFaktKoncowa.Text = mnuFaktKoncowa.Text + " (w Pro+)";
					mnuNotaOdsetkowa.Enabled = false;
					mnuNotaOdsetkowa.Text = mnuNotaOdsetkowa.Text + " (w Pro+)";
				}
				else
				{
					mnuDrukowanieSeryjne.Enabled = false;
					mnuKopertySer.Enabled = false;
					mnuNadanie.Enabled = false;
					menuNieProformy.Enabled = false;
					mnuEtykieta.Enabled = false;
					mnuProwizje.Visible = false;
					mnuZamowienie.Enabled = false;
					mnuZamowienienaPostawie.Enabled = false;
					mnuFakturaZaliczkowa.Enabled = false;
					mnuFaktKoncowa.Enabled = false;
					mnuNotaOdsetkowa.Enabled = false;
				}
			}

			// oss
			if (!mDanePodstawowe.dokumentyOSS || mDanePodstawowe.PROPLUS <= 0)
			{
				mnuRejestrOss.Visible = false;
				mnuFVWOSS.Visible = false;
				mnuFVWOSSnaPodstawie.Visible = false;
			}
			else
			{
				mnuRejestrOss.Visible = true;
				mnuFVWOSS.Visible = true;
				mnuFVWOSSnaPodstawie.Visible = true;
				mnuFVWOSSnaPodstawie.Enabled = true;
			}

			UstawianieRozmiaruTableki();

			if (mDanePodstawowe.LAN == 1)
			{
				if (mDanePodstawowe.p_ADMIN != 1)
				{
					btEdycja.Enabled = false;
					btUsun.Enabled = false;
					btDodaj.Enabled = false;
					btWiecej.Enabled = false;
					btKorekta.Enabled = false;
					mnuSprzedazZaOkres.Enabled = false;
					menuZestawieniProform.Enabled = false;
					mnuZestawienieParagonow.Enabled = false;
					mnuRejestry.Enabled = false;
					mnuRejestParagonow.Enabled = false;
					mnuNierozliczoneDokumenty.Enabled = false;
					menuNieProformy.Enabled = false;
					mnuWezwanieDoZaplaty.Enabled = false;
					mnuWplataBank.Enabled = false;
					mnuWplataKasa.Enabled = false;
					mnuOplac.Enabled = false;
					mnuWZnapostawie.Enabled = false;
					mnuProwizje.Enabled = false;
					mnuFiskalizuj.Enabled = false;
					mnuFakturaKoncowa.Enabled = false;
					if ((mDanePodstawowe.p_SPRZEDAZ & 2) == 2)
					{
						btDodaj.Enabled = true;
						btWiecej.Enabled = true;
						mnuFiskalizuj.Enabled = true;
						mnuFakturaKoncowa.Enabled = true;
					}
					if ((mDanePodstawowe.p_SPRZEDAZ & 4) == 4)
					{
						btEdycja.Enabled = true;
					}
					if ((mDanePodstawowe.p_SPRZEDAZ & 8) == 8)
					{
						btUsun.Enabled = true;
					}
					if ((mDanePodstawowe.p_SPRZEDAZ & 32) == 32)
					{
						btKorekta.Enabled = true;
					}
					if ((mDanePodstawowe.p_SPRZEDAZ & 16) == 16)
					{
						mnuSprzedazZaOkres.Enabled = true;
						menuZestawieniProform.Enabled = true;
						mnuZestawienieParagonow.Enabled = true;
						mnuRejestry.Enabled = true;
						mnuRejestParagonow.Enabled = true;
					}
					if ((mDanePodstawowe.p_FINANSE & 1) == 1)
					{
						mnuWezwanieDoZaplaty.Enabled = true;
					}
					if ((mDanePodstawowe.p_FINANSE & 2) == 2)
					{
						mnuOplac.Enabled = true;
					}
					int iTmp1 = mDanePodstawowe.p_FINANSE & 1;
					int iTmp2 = mDanePodstawowe.p_SPRZEDAZ & 16;
					if (iTmp1 == 1 && iTmp2 == 16)
					{
						mnuNierozliczoneDokumenty.Enabled = true;
						menuNieProformy.Enabled = true;
						mnuWplataBank.Enabled = true;
						mnuWplataKasa.Enabled = true;
					}
					if ((mDanePodstawowe.p_WZ & 2) == 2)
					{
						mnuWZnapostawie.Enabled = true;
					}
					if ((mDanePodstawowe.p_HANDLOWCY & 2) == 2)
					{
						mnuProwizje.Enabled = true;
					}
				}
			}

			// jeżeli firma zwolniona z vat
			if (mDanePodstawowe.ZwolnienieZVAT == true)
			{
				mnuFaktura.Visible = false;
				mnuProforma.Visible = false;
				mnuFakturaZaliczkowa.Visible = false;
				mnuFaktKoncowa.Visible = false;
				menuMarza.Visible = false; 
				menuRachunekUproszczony.Visible = false;
				mnuFVW.Visible = false;
				mnuFVWOSS.Visible = false;
				menuRachunekUproszczony.Visible = false;
				mnuWDT.Visible = false;
				mnuProfromawWalucie.Visible = false;
				menuFakturaVatNaPodstawie.Visible = false;
				menuProformaNaPodstawie.Visible = false;
				menuFMnaPodstawie.Visible = false;
				menuRUPnaPodstawie.Visible = false;
				menuFVWnaPodstawie.Visible = false;
				mnuProWalnapodstawie.Visible = false;
				menuWDTnaPodstawie.Visible = false;
				mnuFVWOSSnaPodstawie.Visible = false;
				menuItem8.Visible = false;
				menuItem5.Visible = false;
				mnuRejestry.Visible = false;
				mnuRejestParagonow.Visible = false;
				MenuItem6.Visible = false;
				menuDokumenty.Items.Remove(mnuParagon);
				menuDokumenty.Items.Insert(15, mnuParagon);
				menuDokumenty.Items.Remove(mnuZamowienie);
				menuDokumenty.Items.Insert(15, mnuZamowienie);
				menuItem1.DropDownItems.Remove(mnuZamowienienaPostawie);
				menuItem1.DropDownItems.Insert(11, mnuZamowienienaPostawie);
				menuItem1.DropDownItems.Remove(mnuParagonNaPodstawie);
				menuItem1.DropDownItems.Insert(10, mnuParagonNaPodstawie);

				Grid.Columns["colNetto"].Visible = false;
				Grid.Columns["colBrutto"].HeaderText = "Wartość";
				gridRazem.Columns["rcolVat"].Visible = false;
				gridRazem.Columns["rcolNetto"].Visible = false;
				gridRazem.Columns["rcolBrutto"].HeaderText = "Wartość";

			}
			WidocznoscPrzyciskuSprawdzWKSeF();
			btSprawdzWKSeF.BackgroundImage = cFunkcje.Icona("icon_small_reload");
        }
		private void UstawianieRozmiaruTableki()
		{
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

			if (scaleFactor != 1.0)
			{
				Size newSize1 = new Size();
				newSize1.Width = (spliter.Size.Width - spliter.SplitterDistance - (int)(21 * scaleFactor));
				newSize1.Height = Grid.Size.Height;
				Grid.Size = newSize1;

				Size newSize2 = new Size();
				newSize2.Width = (spliter.Size.Width - spliter.SplitterDistance - (int)(15 * scaleFactor));
				newSize2.Height = panelSumowania.Size.Height;
				panelSumowania.Size = newSize2;
			}
			else
			{
				Size newSize1 = Grid.Size;
				newSize1.Width = (spliter.Size.Width - spliter.SplitterDistance - 21);
				Grid.Size = newSize1;

				Size newSize2 = panelSumowania.Size;
				newSize2.Width = (spliter.Size.Width - spliter.SplitterDistance - 15);
				panelSumowania.Size = newSize2;
			}
		}


		private void UstawMinimalnyRozmiarOkna()
		{
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

			if (this.Width <= (int)(200 * scaleFactor))
			{
				this.Width = (int)(600 * scaleFactor);
			}
			if (this.Height <= (int)(50 * scaleFactor))
			{
				this.Height = (int)(500 * scaleFactor);
			}
		}

		private void mnuDrukujOK_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			wDokument dialog1 = new wDokument(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "dok", false);
			dialog1.MdiParent = mDanePodstawowe._MDI;
			dialog1.DrukujOryginalKopie();
		}

		private void mnuWydrukNaPaczki_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}
			Przelew = new fwNadrukNaPaczke();
			cDok ddok = new cDok();
			ddok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			cFirma ddane = new cFirma();

			Przelew.txtKwota.Text = ddok.brutto.ToString();
			Przelew.txtNadawca.Text = ddane.nazwa;
			Przelew.txtNadawca_ulica.Text = ddane.ulicaPelna;
			Przelew.txtNadawca_Kod.Text = ddane.kodPocztowy;
			Przelew.txtNadawca_Miasto.Text = ddane.miejscowosc;
			Przelew.txtRachunek.Text = ddane.domyslnyNrKonta;
			Przelew.txtTelefon.Text = ddane.tel1;
			Przelew.txtAdresat.Text = ddok.nazwaKontrahent;
			Przelew.txtAdresat_ul.Text = ddok.ulicaPelna;
			Przelew.txtAdresat_kod.Text = ddok.kodPocztowy;
			Przelew.txtAdresat_miasto.Text = ddok.miasto;
			Przelew.txtTytulem.Text = "pobranie pocztowe faktura nr:" + ddok.nazwa;

			//ustawienia do info dla listonosza
			Przelew.Adresat = ddok.nazwaKontrahent;
			Przelew.AdresatOd = ddok.odbiorca;
			Przelew.Adresat2Od = ddok.odbiorca2;
			Przelew.KodPocztowy = ddok.kodPocztowy;
			Przelew.KodPocztowyOd = ddok.kodPocztowyOdbiorca;
			Przelew.Miejscowosc = ddok.miasto;
			Przelew.MiejscowoscOd = ddok.miejscowoscOdbiorca;
			Przelew.Ulica = ddok.ulicaPelna;
			Przelew.UlicaOd = ddok.ulicaPelnaOdbiorca;
			if (!string.IsNullOrEmpty(ddok.odbiorca))
			{
				Przelew.rbOdbiorca.Checked = true;
				Przelew.rbkontrahent.Checked = false;
			}

			decimal suma;
			suma = 0;
			decimal oplata;
			oplata = 0;
			try
			{
				suma = Convert.ToDecimal(Przelew.txtKwota.Text);
			}
			catch
			{
				suma = 0;
			}
			try
			{
				oplata = Convert.ToDecimal(Przelew.txtOplata.Text);
			}
			catch
			{
				oplata = 0;
			}

			Przelew.lblRazem.Text = (suma + oplata).ToString("0.00");
			Przelew.MdiParent = mDanePodstawowe._MDI;
			Przelew.Show();
			Przelew.txtOplata.Focus();
		}


		private void StylTabeli()
		{
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }

            Grid.Columns["colId"].Visible = false;
			Grid.Columns["colKorekta"].Visible = false;
			Grid.Columns["colSkorygowany"].Visible = false;
			Grid.Columns["colPesel"].Visible = false;
			Grid.Columns["colTyp"].Visible = false;
			Grid.Columns["colSkrot"].Visible = false;
			Grid.Columns["colCzyDoKSeF"].Visible = false;
			if (mDanePodstawowe.czyWlaczonyKSeF == true || mDanePodstawowe.CzyeFaktura)
			{
				Grid.Columns["colCzyKSeF"].Visible = true;
			}
			else
			{
				Grid.Columns["colCzyKSeF"].Visible = false;
			}

            if (mDanePodstawowe.czyWlaczonyKSeF == true)
            {
                Grid.Columns["colOpisKSeF"].Visible = true;
            }
            else
            {
                Grid.Columns["colOpisKSeF"].Visible = false;
            }

            //pozycje
            string tmpString;
			tmpString = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
			if (tmpString != "")
			{
				foreach (string st1 in tmpString.Split(';'))
				{
					string[] stt = st1.Split(':');
					try
					{
						Grid.Columns[stt[0]].Width = Convert.ToInt32(stt[1]);
					}
					catch
					{
					}
				}
			}
		}
		private void mnuWplataKasa_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}
			int iID;
			iID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
		}


		private void mnuDoPdf_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			wDokument dialog1 = new wDokument(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "dok", false);
			dialog1.MdiParent = mDanePodstawowe._MDI;
			dialog1.Pdf();
		}

		private void czas_Tick(object sender, EventArgs e)
		{
			if (mDanePodstawowe.PamietajWyszukiwanie == false)
			{
				mSzukana = "";
				lblSzukaj.Text = "";
				Szukaj();
			}
			czas.Enabled = false;
		}

		private void menuFakturaVatNaPodstawie_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			cDok dok = new cDok();
			dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			if (dok.typ == JakiTyp("FPV") || dok.typ == JakiTyp("OFE") || dok.typ == JakiTyp("FV") || dok.typ == JakiTyp("PAR") || dok.typ == JakiTyp("RUP")
				|| dok.typ == JakiTyp("ZAM"))
			{
				OtwarcieOknaFakturaNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), 0);
			}
			else
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę, proformę lub paragon.");
			}
		}

		private void mnuProforma_Click(object sender, EventArgs e)
		{
			DodajProforme();

		}

		private void btWiecej_Click(object sender, EventArgs e)
		{
			Point point;
			point = new Point(-20, 42);
			menuDokumenty.Show((Control)sender, point);
		}
		private void WyslijEmail()
		{
			if (mDanePodstawowe.PRO == 1)
			{

				if (Grid.Rows.Count < 1)
				{
					return;
				}
				if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				{
					return;
				}
				cFirma dane = new cFirma();
				if (!string.IsNullOrEmpty(dane.emailFrom))
				{
					wDokument dialog1 = new wDokument(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "dok", false);
					dialog1.MdiParent = mDanePodstawowe._MDI;
					dialog1.Email();
				}
				else
				{
					cFunkcje.OknoWiadomosciInformacyjne("Nie można wysłać wiadomości. Proszę ustawić parametry SMTP w danych firmy.");
				}
			}
		}
		private void mnuWyslij_Click(object sender, EventArgs e)
		{
			WyslijEmail();
		}

		private void mnuParagon_Click(object sender, EventArgs e)
		{
			DodajParagon();
		}


		private void mnuGwarancja_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			cDok dok = new cDok();
			dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			fDokumentGwarancja post = new fDokumentGwarancja();
			post.MdiParent = mDanePodstawowe._MDI;
			post.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			post.Show();
			post.Odpal();
			post.ZPRO();
			post.Focus();
		}


		private void mnuNadruknakoperte_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}
			ZaldeVel.Kontrahenci.fKoperta frm = new ZaldeVel.Kontrahenci.fKoperta();
			cDok dok = new cDok();
			dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			frm.Przepisz(dok);
			frm.MdiParent = mDanePodstawowe._MDI;
			frm.Show();
		}
	}
}
