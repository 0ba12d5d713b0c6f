/*
 * Lets the user edit the currently selected line of the document grid in a modal dialog and writes
 * the result back into that row. It first gathers the colId value of every row, then picks one of
 * three dialogs: fDodajTowar_marza when mCzyMarza is set, fDodajTowar when neither mCzyMarza nor
 * mCzyWalutowy is set, and fDodajTowar_waluta otherwise. It copies the current row's cells into
 * the chosen dialog and shows it, and only if the dialog reports Zapisane does it overwrite the
 * row and call Przelicz. For the RAC, PRR, RAW and KRAW document types, or when
 * mDanePodstawowe.ZwolnienieZVAT is set, the written-back VAT amount is forced to 0 and the rate
 * to "zw", whatever the dialog returned.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using FastReport;
using System.Linq;
using FastReport.Export.Pdf;
using MimeKit;
using MimeKit.Utils;
using MailKit.Net.Smtp;
using System.Runtime.Remoting.Contexts;
using ElzabSoftOmega;
using System.ServiceModel;
using System.Net.Sockets;
using System.IO.Compression;
namespace ZaldeVel.Sprzedaz
{
	internal partial class fDokument : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads every cell of the row at Grid.CurrentRow without a null check, so it expects a
		/// current row whenever the grid has any rows. Overridable, and reached from btZmien_Click.
		/// </summary>
		protected virtual void ZmienKlik()
		{
			// With no rows there is nothing to edit, so it returns before any dialog is built.
			if ((Grid.Rows.Count < 1) )
			{
				return;
			}
			// Builds the ids of all rows in grid order, so each dialog receives the full list as
			// IdTowarow alongside the edited line. For example, rows with colId 5, 9 and 12 give
			// {5, 9, 12}. Convert.ToInt32 turns a null cell value into 0.
			int[] array = new int[Grid.Rows.Count];
			for (int i = 0; i < Grid.Rows.Count; i++)
			{
				array[i] = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
			}
			// Margin mode is tested first, so it wins even if mCzyWalutowy is also set. The
			// currency dialog is used only when neither flag selects the other two.
			if (mCzyMarza)
			{
				fDodajTowar_marza fDodajTowar_marza = new fDodajTowar_marza();
				fDodajTowar_marza.IdTowarow = array;
				// In this branch the purchase flag comes from whether lDokDostawcy is visible, not
				// from the document type as in the other two branches.
				if (!this.lDokDostawcy.Visible)
				{
					fDodajTowar_marza.Zakupy = false;
				}
				else
				{
					fDodajTowar_marza.Zakupy = true;
				}
				// Index 0 of _nettoczybrutto maps to czyBrutto false, and any other index to true.
				fDodajTowar_marza.czyBrutto = this._nettoczybrutto.SelectedIndex != 0;
				// Every field below is read from the same current row, so the dialog opens
				// pre-filled with that line's stored values.
				fDodajTowar_marza.mId = Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value);
				fDodajTowar_marza.idK = idK;
				fDodajTowar_marza.V = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colV"].Value);
				fDodajTowar_marza.Nazwa = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
				fDodajTowar_marza.Kod = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
				fDodajTowar_marza.Ilosc = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colIlosc"].Value);
				fDodajTowar_marza.JM = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colJm"].Value.ToString();
				fDodajTowar_marza.EAN = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colEAN"].Value.ToString();
				fDodajTowar_marza.Kosztowy = Convert.ToBoolean(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKosztowy"].Value);
				fDodajTowar_marza.Polowavat = Convert.ToBoolean(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPolowavat"].Value);
				fDodajTowar_marza.Cena = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCena"].Value);
				fDodajTowar_marza.Cenab = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCenaB"].Value);
				fDodajTowar_marza.Vat = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colVat"].Value.ToString();
				fDodajTowar_marza.Rabat = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colRabat"].Value);
				fDodajTowar_marza.Sprzedaz = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedaz"].Value);
				fDodajTowar_marza.Sprzedazb = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedazB"].Value);
				fDodajTowar_marza.Wartosc = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartosc"].Value);
				fDodajTowar_marza.Wartoscb = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartoscB"].Value);
				fDodajTowar_marza.Pkwiu = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPkwiu"].Value.ToString();
				// An empty colGtu text maps to 0, and anything else goes through Convert.ToInt16.
				// For example, "3" gives 3.
				if (Grid.Rows[this.Grid.CurrentRow.Index].Cells["colGtu"].Value.ToString() != "")
				{
					fDodajTowar_marza.Gtu = Convert.ToInt16(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colGtu"].Value);
				}
				else
				{
					fDodajTowar_marza.Gtu = 0;
				}
				// Margin rows also carry colCenab_zakup and colBrutto_zakup, which only this
				// dialog receives and returns.
				if (mCzyMarza)
				{
					fDodajTowar_marza.Cenab_zakup = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCenab_zakup"].Value);
					fDodajTowar_marza.Brutto_zakup = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colBrutto_zakup"].Value);
				}
				// Stan is called on the dialog before it is shown only when
				// mDanePodstawowe.PROPLUS equals 1.
				if (mDanePodstawowe.PROPLUS == 1)
				{
					fDodajTowar_marza.Stan();
				}
				// ShowDialog blocks until the dialog closes, so Zapisane below reflects how the
				// user left it.
				fDodajTowar_marza.ShowDialog(this);
				fDodajTowar_marza.Focus();
				// When Zapisane is false the row is left untouched and Przelicz is not called.
				if (fDodajTowar_marza.Zapisane)
				{
					// The dialog can return a different mId, so the row's id is replaced along
					// with its other values.
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value = fDodajTowar_marza.mId;
					// For these document types, or under ZwolnienieZVAT, the VAT amount cell is
					// forced to 0 instead of using the dialog's V.
					if (typ_Dok.Skrot== "RAC" || typ_Dok.Skrot== "PRR" || typ_Dok.Skrot== "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colV"].Value = 0;
					}
					else
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colV"].Value = fDodajTowar_marza.V;
					}
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colNazwa"].Value = fDodajTowar_marza.Nazwa;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKod"].Value = fDodajTowar_marza.Kod;
					// The quantity is passed through myMath.UsuwanieZerZKonca before storing.
					// Prices in this branch are stored as strings formatted with
					// mDanePodstawowe.Mask, whereas the other two branches store Cena and Cenab as
					// raw decimals.
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colIlosc"].Value = myMath.UsuwanieZerZKonca(fDodajTowar_marza.Ilosc);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCena"].Value = fDodajTowar_marza.Cena.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCenaB"].Value = fDodajTowar_marza.Cenab.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colJm"].Value = fDodajTowar_marza.JM;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colEAN"].Value = fDodajTowar_marza.EAN;
					// Kosztowy and Polowavat are written back only for KFZ and FZ. Other types
					// keep whatever those cells held before.
					if (typ_Dok.Skrot== "KFZ" || typ_Dok.Skrot== "FZ")
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKosztowy"].Value = fDodajTowar_marza.Kosztowy;
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPolowavat"].Value = fDodajTowar_marza.Polowavat;
					}
					// This dialog is never given PodzielnaPlatnosc, and the cell is always reset
					// to false here. The other branches round-trip the value.
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPodzielnaplatnosc"].Value = false;
					// The discount is rounded to 4 decimal places, passed through
					// myMath.UsuwanieZerZKonca, and stored as text. For example, 12.345678 rounds
					// to 12.3457 before that call.
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colRabat"].Value = myMath.UsuwanieZerZKonca(decimal.Round(fDodajTowar_marza.Rabat, 4)).ToString();
					// Uses the same type and exemption test as for colV, so the rate and the
					// amount agree: "zw" with 0.
					if (typ_Dok.Skrot== "RAC" || typ_Dok.Skrot== "PRR" || typ_Dok.Skrot== "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colVat"].Value = "zw";
					}
					else
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colVat"].Value = fDodajTowar_marza.Vat;
					}
					// Sales prices and values are stored as strings formatted with
					// mDanePodstawowe.Mask, so later readers convert them back with
					// Convert.ToDecimal, as the pre-fill code above does.
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedaz"].Value = fDodajTowar_marza.Sprzedaz.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedazB"].Value = fDodajTowar_marza.Sprzedazb.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartosc"].Value = fDodajTowar_marza.Wartosc.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartoscB"].Value = fDodajTowar_marza.Wartoscb.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPkwiu"].Value = fDodajTowar_marza.Pkwiu;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colGtu"].Value = fDodajTowar_marza.Gtu;
					if (mCzyMarza)
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCenab_zakup"].Value = fDodajTowar_marza.Cenab_zakup.ToString(mDanePodstawowe.Mask);
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colBrutto_zakup"].Value = fDodajTowar_marza.Brutto_zakup.ToString(mDanePodstawowe.Mask);
					}
					// Przelicz runs only after every cell of the row has been written, so the
					// recalculation sees the complete new line.
					this.Przelicz();
					return;
				}
			}
			else if (!mCzyWalutowy)
			{
				// This dialog is used when neither mCzyMarza nor mCzyWalutowy is set.
				fDodajTowar fDodajTowar = new fDodajTowar();
				fDodajTowar.IdTowarow = array;
				// The purchase flag is true only for the KFZ and FZ document types.
				if (this.typ_Dok.Skrot== "KFZ" || this.typ_Dok.Skrot== "FZ")
				{
					fDodajTowar.czyZakup = true;
				}
				else
				{
					fDodajTowar.czyZakup = false;
				}
				fDodajTowar.czyBrutto = this._nettoczybrutto.SelectedIndex != 0;
				// This dialog also receives the document type code directly, in addition to
				// czyZakup.
				fDodajTowar.typDok = this.typ_Dok.Skrot;
				fDodajTowar.idK = idK;
				fDodajTowar.mId = Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value);
				fDodajTowar.V = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colV"].Value);
				fDodajTowar.Nazwa = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
				fDodajTowar.Kod = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
				fDodajTowar.Ilosc = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colIlosc"].Value);
				fDodajTowar.JM = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colJm"].Value.ToString();
				fDodajTowar.EAN = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colEAN"].Value.ToString();
				fDodajTowar.Kosztowy = Convert.ToBoolean(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKosztowy"].Value);
				fDodajTowar.Polowavat = Convert.ToBoolean(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPolowavat"].Value);
				// Unlike the margin dialog, this one receives the current split-payment flag and
				// returns it at write-back.
				fDodajTowar.PodzielnaPlatnosc = Convert.ToBoolean(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPodzielnaplatnosc"].Value);
				fDodajTowar.Cena = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCena"].Value);
				fDodajTowar.Cenab = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCenaB"].Value);
				fDodajTowar.Vat = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colVat"].Value.ToString();
				fDodajTowar.Rabat = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colRabat"].Value);
				fDodajTowar.Sprzedaz = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedaz"].Value);
				fDodajTowar.Sprzedazb = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedazB"].Value);
				fDodajTowar.Wartosc = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartosc"].Value);
				fDodajTowar.Wartoscb = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartoscB"].Value);
				fDodajTowar.Pkwiu = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPkwiu"].Value.ToString();
				if (Grid.Rows[this.Grid.CurrentRow.Index].Cells["colGtu"].Value.ToString() != "")
				{
					fDodajTowar.Gtu = Convert.ToInt16(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colGtu"].Value);
				}
				else
				{
					fDodajTowar.Gtu = 0;
				}
				// As in the margin branch, Stan runs before display only when PROPLUS equals 1.
				if (mDanePodstawowe.PROPLUS == 1)
				{
					fDodajTowar.Stan();
				}
				fDodajTowar.ShowDialog(this);
				fDodajTowar.Focus();
				// Write-back follows the same order and the same VAT-exemption rule as the margin
				// branch.
				if (fDodajTowar.Zapisane)
				{
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value = fDodajTowar.mId;
					// Exempt document types and ZwolnienieZVAT zero the VAT amount regardless of
					// the dialog's V.
					if (typ_Dok.Skrot== "RAC" || typ_Dok.Skrot== "PRR" || typ_Dok.Skrot== "RAW"  || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colV"].Value = 0;
					}
					else
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colV"].Value = fDodajTowar.V;
					}
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colNazwa"].Value = fDodajTowar.Nazwa;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKod"].Value = fDodajTowar.Kod;
					// Cena and Cenab below are stored as decimals without the Mask formatting used
					// in the margin branch.
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colIlosc"].Value = myMath.UsuwanieZerZKonca(fDodajTowar.Ilosc);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCena"].Value = fDodajTowar.Cena;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCenaB"].Value = fDodajTowar.Cenab;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colJm"].Value = fDodajTowar.JM;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colEAN"].Value = fDodajTowar.EAN;
					// Only KFZ and FZ update the cost and half-VAT flags.
					if (typ_Dok.Skrot== "KFZ" || typ_Dok.Skrot== "FZ")
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKosztowy"].Value = fDodajTowar.Kosztowy;
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPolowavat"].Value = fDodajTowar.Polowavat;
					}
					// The split-payment flag is copied from the dialog rather than reset.
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPodzielnaplatnosc"].Value = fDodajTowar.PodzielnaPlatnosc;
					// Rounded to 4 places and then passed through myMath.UsuwanieZerZKonca, as in
					// the margin branch.
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colRabat"].Value = myMath.UsuwanieZerZKonca(decimal.Round(fDodajTowar.Rabat, 4)).ToString();
					// The rate is forced to "zw" under the same condition that zeroed colV above.
					if (typ_Dok.Skrot== "RAC" || typ_Dok.Skrot== "PRR" || typ_Dok.Skrot== "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colVat"].Value = "zw";
					}
					else
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colVat"].Value = fDodajTowar.Vat;
					}
					// Sales prices and values are stored as Mask-formatted strings.
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedaz"].Value = fDodajTowar.Sprzedaz.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedazB"].Value = fDodajTowar.Sprzedazb.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartosc"].Value = fDodajTowar.Wartosc.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartoscB"].Value = fDodajTowar.Wartoscb.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPkwiu"].Value = fDodajTowar.Pkwiu;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colGtu"].Value = fDodajTowar.Gtu;
					// Recalculates after the row is fully updated, then returns.
					this.Przelicz();
					return;
				}
			}
			else
			{
				// The currency branch needs an exchange rate. With an empty rate box, focus moves
				// there and no dialog opens. Only emptiness is checked here.
				if (this.txtKurs.Text == "")
				{
					this.txtKurs.Focus();
					return;
				}
				// The currency dialog also receives the rate and currency name, and otherwise
				// takes the same fields as fDodajTowar.
				fDodajTowar_waluta fDodajTowar_waluta = new fDodajTowar_waluta();
				fDodajTowar_waluta.IdTowarow = array;
				// The purchase flag is true only for the KFZ and FZ document types.
				if (this.typ_Dok.Skrot== "KFZ" || this.typ_Dok.Skrot== "FZ")
				{
					fDodajTowar_waluta.czyZakup = true;
				}
				else
				{
					fDodajTowar_waluta.czyZakup = false;
				}
				fDodajTowar_waluta.czyBrutto = this._nettoczybrutto.SelectedIndex != 0;
				fDodajTowar_waluta.typDok = this.typ_Dok.Skrot;
				// The rate text is converted with Convert.ToDecimal under the current culture, and
				// the currency is taken from the cbWaluta combo's text.
				fDodajTowar_waluta.Kurs = Convert.ToDecimal(this.txtKurs.Text);
				fDodajTowar_waluta.Waluta = this.cbWaluta.Text;
				fDodajTowar_waluta.idK = this.idK;
				fDodajTowar_waluta.mId = Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value);
				fDodajTowar_waluta.V = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colV"].Value);
				fDodajTowar_waluta.Nazwa = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
				fDodajTowar_waluta.Kod = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
				fDodajTowar_waluta.Ilosc = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colIlosc"].Value);
				fDodajTowar_waluta.JM = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colJm"].Value.ToString();
				fDodajTowar_waluta.EAN = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colEAN"].Value.ToString();
				fDodajTowar_waluta.Kosztowy = Convert.ToBoolean(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKosztowy"].Value);
				fDodajTowar_waluta.Polowavat = Convert.ToBoolean(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPolowavat"].Value);
				fDodajTowar_waluta.PodzielnaPlatnosc = Convert.ToBoolean(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPodzielnaplatnosc"].Value);
				fDodajTowar_waluta.Cena = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCena"].Value);
				fDodajTowar_waluta.Cenab = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCenaB"].Value);
				fDodajTowar_waluta.Vat = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colVat"].Value.ToString();
				fDodajTowar_waluta.Rabat = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colRabat"].Value);
				fDodajTowar_waluta.Sprzedaz = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedaz"].Value);
				fDodajTowar_waluta.Sprzedazb = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedazB"].Value);
				fDodajTowar_waluta.Wartosc = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartosc"].Value);
				fDodajTowar_waluta.Wartoscb = Convert.ToDecimal(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartoscB"].Value);
				fDodajTowar_waluta.Pkwiu = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPkwiu"].Value.ToString();
				// An empty colGtu text maps to 0, and anything else goes through Convert.ToInt16.
				if (Grid.Rows[this.Grid.CurrentRow.Index].Cells["colGtu"].Value.ToString() != "")
				{
					fDodajTowar_waluta.Gtu = Convert.ToInt16(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colGtu"].Value);
				}
				else
				{
					fDodajTowar_waluta.Gtu = 0;
				}
				// Stan runs before display only when PROPLUS equals 1.
				if (mDanePodstawowe.PROPLUS == 1)
				{
					fDodajTowar_waluta.Stan();
				}
				fDodajTowar_waluta.ShowDialog(this);
				fDodajTowar_waluta.Focus();
				// The write-back mirrors the non-currency branch, including raw decimal prices and
				// the exemption rule.
				if (fDodajTowar_waluta.Zapisane)
				{
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value = fDodajTowar_waluta.mId;
					// Exempt document types and ZwolnienieZVAT zero the VAT amount.
					if (typ_Dok.Skrot== "RAC" || typ_Dok.Skrot== "PRR" || typ_Dok.Skrot== "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colV"].Value = 0;
					}
					else
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colV"].Value = fDodajTowar_waluta.V;
					}
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colNazwa"].Value = fDodajTowar_waluta.Nazwa;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKod"].Value = fDodajTowar_waluta.Kod;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colIlosc"].Value = myMath.UsuwanieZerZKonca(fDodajTowar_waluta.Ilosc);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCena"].Value = fDodajTowar_waluta.Cena;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colCenaB"].Value = fDodajTowar_waluta.Cenab;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colJm"].Value = fDodajTowar_waluta.JM;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colEAN"].Value = fDodajTowar_waluta.EAN;
					// Cost and half-VAT flags are written back only for KFZ and FZ.
					if (typ_Dok.Skrot== "KFZ" || typ_Dok.Skrot== "FZ")
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colKosztowy"].Value = fDodajTowar_waluta.Kosztowy;
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPolowavat"].Value = fDodajTowar_waluta.Polowavat;
					}
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPodzielnaplatnosc"].Value = fDodajTowar_waluta.PodzielnaPlatnosc;
					// The discount is rounded to 4 decimal places, passed through
					// myMath.UsuwanieZerZKonca, and stored as text.
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colRabat"].Value = myMath.UsuwanieZerZKonca(decimal.Round(fDodajTowar_waluta.Rabat, 4)).ToString();
					// The rate is "zw" under the same condition that zeroed colV.
					if (typ_Dok.Skrot== "RAC" || typ_Dok.Skrot== "PRR" || typ_Dok.Skrot== "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colVat"].Value = "zw";
					}
					else
					{
						this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colVat"].Value = fDodajTowar_waluta.Vat;
					}
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedaz"].Value = fDodajTowar_waluta.Sprzedaz.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSprzedazB"].Value = fDodajTowar_waluta.Sprzedazb.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartosc"].Value = fDodajTowar_waluta.Wartosc.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colWartoscB"].Value = fDodajTowar_waluta.Wartoscb.ToString(mDanePodstawowe.Mask);
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colPkwiu"].Value = fDodajTowar_waluta.Pkwiu;
					this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colGtu"].Value = fDodajTowar_waluta.Gtu;
					// Recalculation comes last. No return is needed because the method ends here.
					this.Przelicz();
				}
			}
		}

		/// <summary>
		/// Button handler that only delegates to the virtual ZmienKlik, so a derived form's
		/// override is what runs on click.
		/// </summary>
		protected void btZmien_Click(object sender, System.EventArgs e)
		{
			this.ZmienKlik();
		}
	}
}
