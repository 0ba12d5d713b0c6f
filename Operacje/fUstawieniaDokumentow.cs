/*
 * Shows the document settings and saves them. Load fills the controls from the stored parameters
 * (mDanePodstawowe.mParametry) and the shared fields of mDanePodstawowe. The click handler writes
 * them back to both places, so the rest of the program sees the change without reloading. Which
 * controls can be edited depends on the PRO, PROPLUS and ZwolnienieZVAT flags. The save handler
 * gates the same tier-bound settings on PRO or PROPLUS. Every value is stored under a string key
 * with a trailing 0, and Load reads it back under that same key.
 */
using ZaldeVel;
using ZaldeVel.Operacje;
using Devart.Data.MySql;
using System;
using System.Windows.Forms;


namespace ZaldeVel.Operacje
{
	internal partial class fUstawieniaDokumentow : System.Windows.Forms.Form
	{
    public fUstawieniaDokumentow()
			{
				InitializeComponent();
      }
 
        
    /// <summary>
    /// The button is disabled while the writes run, so a second click cannot start another save. It
    /// is enabled again just before the confirmation message.
    /// </summary>
    private void btZapisz_Click(System.Object sender, System.EventArgs e)
			{
        btZapisz.Enabled = false;
        mDanePodstawowe.mParametry.Zapisz("orginal", cbRodzaj.SelectedIndex, 0);
        mDanePodstawowe.mParametry.Zapisz("brutto", cbBrutto.Checked, 0);
        mDanePodstawowe.mParametry.Zapisz("bruttozak", cbBruttoZak.Checked, 0);

        if (mDanePodstawowe.PRO > 0)
        {
          int miejsca;
          // An empty box, or a lone '.' that the key filter lets through, fails to parse, so the
          // current count is kept. For example, text "" with Miejsc_po_przecinku at 2 stores 2
          // again.
          if (!int.TryParse(txtMiejscpoprzecinku.Text, out miejsca))
          {
            miejsca = mDanePodstawowe.Miejsc_po_przecinku;
          }
          mDanePodstawowe.mParametry.Zapisz("Miejsc_po_przecinku", miejsca, 0);
          mDanePodstawowe.Miejsc_po_przecinku = miejsca;
          mDanePodstawowe.PodzielonaPlatnosc = cbPodzielonaPlatnosc.Checked;
          mDanePodstawowe.mParametry.Zapisz("PodzielonaPlatnosc", mDanePodstawowe.PodzielonaPlatnosc, 0);
        }
        mDanePodstawowe.mParametry.Zapisz("PrzecinkiNaWydruku", cbPrzecinkiNaWydruku.Checked, 0);
        mDanePodstawowe.PrzecinkiNaWydruku = cbPrzecinkiNaWydruku.Checked;
        mDanePodstawowe.SumowanieVAT = cbSumowanieVAT.Checked;
        mDanePodstawowe.PokazMarze = cbMarza.Checked;
        mDanePodstawowe.Brutto = cbBrutto.Checked;
        mDanePodstawowe.BruttoZak = cbBruttoZak.Checked;

        // The last-price options are read and stored only with PROPLUS. Otherwise their shared
        // fields and stored values are left untouched.
        if (mDanePodstawowe.PROPLUS > 0)
        {
          mDanePodstawowe.PokazujOstatnieCeny = cbPokazujOstatnieCeny.Checked;
          mDanePodstawowe.mParametry.Zapisz("PokazujOstatnieCeny", cbPokazujOstatnieCeny.Checked, 0);
          mDanePodstawowe.PokazujOstatnieCenyDlaKontrahenta = cbPokazujOstatnieCenyDlaKontrahenta.Checked;
          mDanePodstawowe.mParametry.Zapisz("PokazujOstatnieCenyDlaKontrahenta", cbPokazujOstatnieCenyDlaKontrahenta.Checked, 0);

      }

        // Rebuilds the shared number mask from the decimal count, starting at "0." and adding one
        // zero per place. A count of 3 gives "0.000", and 0 leaves "0.".
        mDanePodstawowe.Mask = "0.";
        for (int i = 1; i <= mDanePodstawowe.Miejsc_po_przecinku; i++)
        {
          mDanePodstawowe.Mask += "0";
        }
        // A blank or whitespace-only box writes nothing, so the previously stored label stays in
        // place.
        if (!string.IsNullOrEmpty(txtPkwiu.Text.Trim()))
        {
          mDanePodstawowe.mParametry.Zapisz("pkwiuo", txtPkwiu.Text.Trim(), 0);
        }
        mDanePodstawowe.mParametry.Zapisz("SumowanieVAT", mDanePodstawowe.SumowanieVAT, 0);
       
        mDanePodstawowe.mParametry.Zapisz("PokazMarze", mDanePodstawowe.PokazMarze, 0);
        btZapisz.Enabled = true;
        cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
        // Called only after every value above has been written and the message shown.
        mDanePodstawowe.mParametry.Odswiez();
      }

    private void fUstawieniaDokumentow_Load(System.Object sender, System.EventArgs e)
			{
        cbRodzaj.SelectedIndex = mDanePodstawowe.mParametry.CzyJestCalkowita("orginal", 0);
        // Without PROPLUS these four checkboxes stay disabled and are not filled from stored
        // settings here.
        if (mDanePodstawowe.PROPLUS == 1)
        {
          cbBruttoZak.Enabled = true;
          cbMarza.Enabled = true;
          cbMarza.Checked = mDanePodstawowe.PokazMarze;
          cbBruttoZak.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("bruttozak", 0);
          cbPokazujOstatnieCenyDlaKontrahenta.Checked = mDanePodstawowe.PokazujOstatnieCenyDlaKontrahenta;
          cbPokazujOstatnieCeny.Checked = mDanePodstawowe.PokazujOstatnieCeny;
          cbPokazujOstatnieCeny.Enabled = true;
          cbPokazujOstatnieCenyDlaKontrahenta.Enabled = true;

      }
        else
        {
          cbPokazujOstatnieCeny.Enabled = false;
          cbPokazujOstatnieCenyDlaKontrahenta.Enabled = false;
          cbBruttoZak.Enabled = false;
          cbMarza.Enabled = false;
        }

        cbBrutto.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("brutto", 0);
        // An empty stored label falls back to "Pkwiu", the same text the designer sets.
        if (string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0)))
        {
          txtPkwiu.Text = "Pkwiu";
        }
        else
        {
          txtPkwiu.Text = mDanePodstawowe.mParametry.CzyJest("pkwiuo", 0);
        }

        txtMiejscpoprzecinku.Text = Convert.ToString(mDanePodstawowe.Miejsc_po_przecinku);
        cbPrzecinkiNaWydruku.Checked = mDanePodstawowe.PrzecinkiNaWydruku;
        cbSumowanieVAT.Checked = mDanePodstawowe.SumowanieVAT;
        
        if (mDanePodstawowe.PRO == 1)
        {
        
          cbPodzielonaPlatnosc.Checked = mDanePodstawowe.PodzielonaPlatnosc;
          cbPodzielonaPlatnosc.Enabled = true;
          txtMiejscpoprzecinku.Enabled = true;
          cbPrzecinkiNaWydruku.Enabled = true;
          cbSumowanieVAT.Enabled = true;
        }
        else
        {
          cbPodzielonaPlatnosc.Enabled = false;
          txtMiejscpoprzecinku.Enabled = false;
          cbPrzecinkiNaWydruku.Enabled = false;
          cbSumowanieVAT.Enabled = false;
        }

        // This runs after the PRO block, so VAT exemption disables these controls even when PRO
        // has just enabled them. Moving it earlier would let them become editable again.
        if (mDanePodstawowe.ZwolnienieZVAT == true)
        {
          cbBrutto.Enabled = false;
          cbBruttoZak.Enabled = false;
          cbPodzielonaPlatnosc.Enabled = false;
          cbSumowanieVAT.Enabled = false;
        }
      }

    private void txtMiejscpoprzecinku_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
			{
        // Digits (codes 48-57) always pass. Of the other keys, '.', Backspace and the Ctrl+V,
        // Ctrl+A and Ctrl+X control codes also pass. Enter moves focus to the next control, and
        // every other key is swallowed. Pasted text is not checked here.
        if (e.KeyChar < 48 || e.KeyChar > 57)
				{
          if (e.KeyChar != 46 && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24)
					{
            if (e.KeyChar == 13)
						{
              e.Handled = true;
              SendKeys.Send("{TAB}");
            }
						else
						{
              e.Handled = true;
            }
          }
        }
      }

    /// <summary>
    /// Only Enter is intercepted: it is swallowed and replaced by a Tab, so focus moves to the next
    /// control.
    /// </summary>
    private void txtPkwiu_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
			{
        if (e.KeyChar == 13)
				{
          e.Handled = true;
          SendKeys.Send("{TAB}");
        }
      }
  }
}
