/*
 * Menu and toolbar handlers on the main MDI window for the KSeF invoice lists and for the database
 * repair command. The KSeF button checks the module flags in mDanePodstawowe and either drops down
 * the conKSeF menu or opens a help or product web page. The menu items all route to Pokaz… methods
 * that reuse or recreate a single child form instance. The database item asks for confirmation
 * before running mDB.KompaktMDB.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using ZaldeVel.Operacje;
using ZaldeVel.KSeFListy;

namespace ZaldeVel
{
    partial class MDIGlowna : Form
    {
        // KSEF

        #region conKSeF

        private void mnuListaFakturSprzedazowychKSeF_Click(object sender, EventArgs e)
        {
            PokazListaFakturSprzedazowychKSeF();
        }

        /// <summary>
        /// Keeps a single list form held in a field; once the user closes it, the form is disposed
        /// and a new instance must be built, because a disposed form cannot be shown again.
        /// </summary>
        private void PokazListaFakturSprzedazowychKSeF()
        {
            try
            {
                if (mListaFakturSprzedazowychKSeF.IsDisposed)
                {
                    mListaFakturSprzedazowychKSeF.Dispose();

                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();

                    mListaFakturSprzedazowychKSeF = new fListaFakturSprzedazowychKSeF();
                }

                mListaFakturSprzedazowychKSeF.MdiParent = this;
                mListaFakturSprzedazowychKSeF.Show();
                mListaFakturSprzedazowychKSeF.Focus();
            }
            catch
            {
                // Reached if any step above throws, for example when the field is null and reading
                // IsDisposed fails; a fresh form is then created and shown without the Focus call.
                mListaFakturSprzedazowychKSeF = new fListaFakturSprzedazowychKSeF();
                mListaFakturSprzedazowychKSeF.MdiParent = this;
                mListaFakturSprzedazowychKSeF.Show();
            }
        }

        private void btKSeF_Click(object sender, EventArgs e)
        {
            // The menu opens only when all four conditions hold: the module is enabled (1), KSeF
            // is switched on, PRO is 1, and a user token is set.
            if (mDanePodstawowe.modulKSeF == 1 && mDanePodstawowe.czyWlaczonyKSeF)
            {
                if (mDanePodstawowe.PRO == 1) // tylko dla wersji PRO
                {
                    if (!string.IsNullOrEmpty(mDanePodstawowe.uzytkownikToken))
                    {
                        Point locationOnForm = new Point(0, 58);
                        // Opens conKSeF under the clicked button, 58 pixels down from its top-left
                        // corner.
                        conKSeF.Show((Control)sender, locationOnForm);
                        return;
                    }
                }
            }

            // A PRO install with the module enabled but no token, or with KSeF switched off, is
            // sent to the activation help page instead.
            if (mDanePodstawowe.modulKSeF == 1 && mDanePodstawowe.PRO == 1) // tylko dla wersji PRO
            {
                if (string.IsNullOrEmpty(mDanePodstawowe.uzytkownikToken) || !mDanePodstawowe.czyWlaczonyKSeF)
                {
                    System.Diagnostics.Process.Start("https://www." + mDanePodstawowe.StronaWWW + "/pomoc/AktywacjaKSeF.html");
                    return;
                }
            }

            // With the module not enabled, the page depends on MF; other MF values open nothing.
            // With the module enabled but PRO not equal to 1, a click does nothing at all.
            if (mDanePodstawowe.modulKSeF == 0)
            {
                if (mDanePodstawowe.MF == 0)
                    System.Diagnostics.Process.Start("https://www." + mDanePodstawowe.StronaWWW + "/modul-ksef");
                else if (mDanePodstawowe.MF == 1)
                    System.Diagnostics.Process.Start("https://www." + mDanePodstawowe.StronaWWW + "/modul-ksef,721.html");
                else if (mDanePodstawowe.MF == 2)
                    System.Diagnostics.Process.Start("https://www." + mDanePodstawowe.StronaWWW + "/pomoc/AktywacjaKSeF.html");
            }
        }

        private void conMenuListaFakturZakupowychKSeF_Click(object sender, EventArgs e)
        {
            PokazListaFakturZakupowychKSeF();
        }

        private void conMenuListaFakturPodmiotuInnegoKSeF_Click(object sender, EventArgs e)
        {
            PokazListaFakturPodmiotuInnegoKSeF();
        }

        private void conMenuListaFakturSprzedazowychKSeF_Click(object sender, EventArgs e)
        {
            PokazListaFakturSprzedazowychKSeF();
        }

        private void btKSeF_MouseDown(object sender, MouseEventArgs e)
        {
            // Swaps in the pressed icon while the mouse button is down; MouseUp restores the
            // normal one.
            btKSeF.Image = cFunkcje.Icona("icon_ksef2");
        }

        private void btKSeF_MouseUp(object sender, MouseEventArgs e)
        {
            btKSeF.Image = cFunkcje.Icona("icon_ksef");
        }

        #endregion
        #region mnuNaprawaBazy_Click
        private void mnuNaprawaBazy_Click(object sender, EventArgs e)
        {
            // KompaktMDB runs only after the user answers Yes; the message afterwards is shown
            // whatever the outcome.
            if (cFunkcje.OknoWiadomosciPytanie("Czy chcesz spróbować naprawić bazę?") == DialogResult.Yes)
            {
                mDanePodstawowe.mDB.KompaktMDB();
                cFunkcje.OknoWiadomosciInformacyjne("Operacja została ukończona");
            }
        }
        #endregion

    }
}
