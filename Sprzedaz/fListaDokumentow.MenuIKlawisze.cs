/*
 * Drives the context menu, keyboard shortcuts, incremental search and toolbar icon feedback for
 * the grid of sales documents. On a mouse press, Grid_MouseDown reads the current row's document
 * abbreviation and its status cells. It combines them with the global switches and permission bit
 * masks in mDanePodstawowe to set which context-menu items are visible and enabled, and shows the
 * menu only on a right click. Key handlers send function keys and Ctrl combinations to the same
 * add, edit, correct, delete, print and KSeF actions, checking the same permission bits. The "na
 * podstawie" handlers load the selected document through cDok.CzyJestDokumentPoId, compare its
 * type with JakiTyp codes and open a new document based on it. The series handlers gather the ids
 * of the selected rows into one ';'-separated string before printing or building address lists.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;


namespace ZaldeVel.Sprzedaz
{
    internal partial class fListaDokumentow : Form
    {
        /// <summary>
        /// Rebuilds the context menu's state from the row under the cursor each time the grid is
        /// pressed, so the shown items always match the current row. Permissions follow one pattern
        /// throughout: when LAN is 1 and the user is not p_ADMIN, an action is allowed only if its
        /// bit is set in p_FINANSE or p_SPRZEDAZ. For example, p_SPRZEDAZ = 6 has bit 2 set, so
        /// fiscalizing is allowed, but bit 8 is clear.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            // Stopping and then starting timer1 restarts its interval from the beginning on every
            // press, rather than letting a running countdown continue.
            timer1.Stop();
            timer1.Start();
            // An empty grid has no current row, so this return must come before any
            // Grid.CurrentRow cell is read.
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            // dokSkrot drives most of the branching below. czyDoKsef is compared with 1 in the
            // KSeF and e-invoice conditions.
            string dokSkrot = Grid.Rows[Grid.CurrentRow.Index].Cells["colSkrot"].Value.ToString();
            int czyDoKsef = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyDoKSeF"].Value);
            // The PROPLUS branch renames this item to "Popraw rozliczenie" for ZAM rows, so the
            // label is reset here first. Without the reset, other rows would keep the renamed
            // text.
            mnuOplac.Text = "Opłać";
            // Full menu configuration runs only when PRO is 1. Otherwise the else branch at the
            // bottom handles only the e-invoice case.
            if(mDanePodstawowe.PRO == 1)
            {
                 if (Grid.Rows.Count < 1)
                 {
                     return;
                 }
                // Payment is disabled when nothing is left to pay, that is, when colPozostalo is
                // zero. Otherwise it is enabled, subject to p_FINANSE bit 2 for LAN users who are
                // not p_ADMIN.
                if (Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colPozostalo"].Value) == decimal.Zero)
                {
                    mnuOplac.Enabled = false;
                }
                else
                {
                    mnuOplac.Enabled = true;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        mnuOplac.Enabled = false;
                        if ((mDanePodstawowe.p_FINANSE & 2) == 2)
                        {
                            mnuOplac.Enabled = true;
                        }
                    }
                }
                // The VIES check item and its separator appear only for these four abbreviations
                // and are hidden for every other document.
                if(dokSkrot == "WDT" || dokSkrot == "KWDT" ||dokSkrot == "FVW" || dokSkrot == "KFVW")
                {
                    mnuSprawdzPodatnikaVIES.Visible = true;
                    mnuPasekSprawdzVat.Visible = true;
                }
                else
                {
                    mnuSprawdzPodatnikaVIES.Visible = false;
                    mnuPasekSprawdzVat.Visible = false;
                }
                // The fiscalize item is visible only when a fiscal printer type is configured.
                if (mDanePodstawowe.TypDrukarkiFiskalnej != "")
                {
                    
                    mnuFiskalizuj.Visible = true;
                    // Because && binds tighter than ||, this reads as PAR ||
                    // (CzyFaktDrukarkiFiskalnej && FV). A PAR row qualifies whatever the flag is,
                    // while an FV row needs the flag set.
                    if (dokSkrot == "PAR" || mDanePodstawowe.CzyFaktDrukarkiFiskalnej && dokSkrot == "FV")
                    {
                        // Fiscalizing is also allowed only when the row has no fiscal number yet
                        // and colIsKoncowa is 0. Inside that case, LAN users who are not p_ADMIN
                        // also need p_SPRZEDAZ bit 2.
                        if (Grid.Rows[Grid.CurrentRow.Index].Cells["nrfiskalny"].Value.ToString() == "" && Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colIsKoncowa"].Value) == 0)
                        {
                            mnuFiskalizuj.Enabled = true;
                            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                            {
                                mnuFiskalizuj.Enabled = false;
                                if ((mDanePodstawowe.p_SPRZEDAZ & 2) == 2)
                                {
                                    mnuFiskalizuj.Enabled = true;
                                }
                            }
                        }
                        else
                        {
                            mnuFiskalizuj.Enabled = false;
                        }
                    }
                    else
                    {
                        mnuFiskalizuj.Enabled = false;
                    }
                }
                else
                {
                    mnuFiskalizuj.Visible = false;
                }
                // With PROPLUS, the payment item's state chosen above is decided again here.
                if (mDanePodstawowe.PROPLUS == 1)
                {
                    // For ZAM the payment item is always enabled and renamed. The advance and
                    // final invoice items follow the first matching case. If colIsKoncowa is 1,
                    // both are hidden. If nothing remains to pay, only the final invoice is shown.
                    // A LAN user who is not p_ADMIN sees both only with p_SPRZEDAZ bit 2. Everyone
                    // else sees both.
                    if (dokSkrot == "ZAM")
                    {
                        mnuOplac.Visible = true;
                        mnuOplac.Enabled = true;
                        mnuOplac.Text = "Popraw rozliczenie";
                        
                        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colIsKoncowa"].Value) == 1)
                        {
                            mnuFakturaKoncowa.Visible = false;
                            mnuFaktZaliczkowa.Visible = false;
                        }
                        else if (Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colPozostalo"].Value) == decimal.Zero)
                        {
                            mnuFaktZaliczkowa.Visible = false;
                            mnuFakturaKoncowa.Visible = true;
                        }
                        else if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            mnuFaktZaliczkowa.Visible = false;
                            mnuFakturaKoncowa.Visible = false;
                            if ((mDanePodstawowe.p_SPRZEDAZ & 2) == 2)
                            {
                                mnuFaktZaliczkowa.Visible = true;
                                mnuFakturaKoncowa.Visible = true;
                            }
                        }
                        else
                        {
                            mnuFaktZaliczkowa.Visible  = true;
                            mnuFakturaKoncowa.Visible = true;
                        }
                        
                    }
                    else
                    {
                        // Every document type other than ZAM hides the advance and final invoice
                        // items and makes the payment item visible again.
                        mnuFaktZaliczkowa.Visible = false;
                        mnuFakturaKoncowa.Visible = false;
                        mnuOplac.Visible = true;
                        mnuOplac.Enabled = true;
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            mnuOplac.Enabled = false;
                            if ((mDanePodstawowe.p_FINANSE & 2) == 2)
                            {
                                mnuOplac.Enabled = true;
                            }
                        }

                        // This block sets the final enabled state of the payment item for these
                        // rows. It is disabled when colPozostalo is zero. Otherwise it is enabled,
                        // and LAN users who are not p_ADMIN need p_FINANSE bit 2.
                        if (Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colPozostalo"].Value) == decimal.Zero)
                        {
                            mnuOplac.Enabled = false;
                        }
                        else
                        {
                            mnuOplac.Enabled = true;
                            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                            {
                                mnuOplac.Enabled = false;
                                if ((mDanePodstawowe.p_FINANSE & 2) == 2)
                                {
                                    mnuOplac.Enabled = true;
                                }
                            }
                        }
                        
                    }

                }
                #region eFaktura
                // The item that switches e-invoicing on is hidden as soon as KSeF or e-invoicing
                // is already active.
                if (mDanePodstawowe.czyWlaczonyKSeF || mDanePodstawowe.CzyeFaktura)
                {
                    mnueFakturaWlacz.Visible = false;
                }
                // The KSeF send path applies only when KSeF is on and a user token is present. The
                // send menu item and the send button start hidden and disabled, and each later
                // check can only turn them back on or off.
                if (mDanePodstawowe.czyWlaczonyKSeF && !string.IsNullOrEmpty(mDanePodstawowe.uzytkownikToken))
                {
                    mnuWyslijDoKSeF.Visible = false;
                    btWyslijDoKsef.Enabled = false;
                    mnuEfakturaWproawdzNrKsef.Visible = false;
                    // Sending is offered only for a row marked for KSeF (czyDoKsef 1) that is not
                    // PAR or KPA. Such a row also needs both its reference number and its KSeF
                    // number empty.
                    if (czyDoKsef == 1 && dokSkrot != "PAR" && dokSkrot != "KPA" && mDanePodstawowe.czyWlaczonyKSeF)
                    {
                        if(Grid.Rows[Grid.CurrentRow.Index].Cells["colReferenceNumberKSeF"].Value.ToString() == "" && Grid.Rows[Grid.CurrentRow.Index].Cells["colNrKsef"].Value.ToString() == "")
                        {
                            mnuWyslijDoKSeF.Visible = true;
                            btWyslijDoKsef.Enabled = true;
                        }
                        // This check runs after the one above, so a non-empty colCzyKSeF hides the
                        // send item even when both numbers are empty.
                        if (Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyKSeF"].Value.ToString() != "")
                        {
                            mnuWyslijDoKSeF.Visible = false;
                            btWyslijDoKsef.Enabled = false;
                        }
                    }
                    // WylaczKsefWgUprawnien runs after all per-row settings, so anything it
                    // changes has the last word.
                    WylaczKsefWgUprawnien();
                }
                else if(mDanePodstawowe.CzyeFaktura)
                {
                    // This branch is reached when KSeF is off, or when KSeF is on but has no
                    // token, as long as CzyeFaktura is true. The manual KSeF-number items appear
                    // only for eligible rows that still have no colNrKsef.
                    mnueFaktura.Visible = false;
                    mnuEfakturaWproawdzNrKsef.Visible = false;
                    if (czyDoKsef == 1 && dokSkrot != "PAR" && dokSkrot != "KPA" && mDanePodstawowe.CzyeFaktura)
                    {
                        if (Grid.Rows[Grid.CurrentRow.Index].Cells["colNrKsef"].Value.ToString() == "")
                        {
                            mnuEfakturaWproawdzNrKsef.Visible = true;
                            mnueFaktura.Visible = true;
                        }
                    }
                }
                #endregion
                // The menu opens only on the right button, after every item's state has been set.
                // Point p is taken from the mouse event and positions the menu on the grid.
                if (e.Button == MouseButtons.Right)
                {
                    Point p = new Point(e.X, e.Y);
                    mnuKontekstowe.Show((Control)sender, p);
                }
            }
            else
            {
                // Outside PRO, a right click opens a menu only when CzyeFaktura is true. In that
                // case payment, preview and print are disabled, and only the KSeF-number items can
                // become visible.
                if (mDanePodstawowe.CzyeFaktura)
                {
                    mnuOplac.Enabled = false;
                    mnuOplac.Visible = true;
                    mnuKonPodgladwydruku.Enabled = false;
                    mnuKonDrukuj.Enabled = false;
                    mnueFaktura.Visible = false;
                    mnuEfakturaWproawdzNrKsef.Visible = false;
                    if (czyDoKsef == 1 && mDanePodstawowe.CzyeFaktura && dokSkrot != "PAR" && dokSkrot != "KPA")
                    {
                        if(Grid.Rows[Grid.CurrentRow.Index].Cells["colNrKsef"].Value.ToString() == "")
                        {
                            mnuEfakturaWproawdzNrKsef.Visible = true;
                            mnueFaktura.Visible = true;
                        }
                    }
                    if (e.Button == MouseButtons.Right)
                    {
                        Point p = new Point(e.X, e.Y);
                        mnuKontekstowe.Show((Control)sender, p);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the salesperson dialog modally for the current row's colId. An mDokHand that was
        /// already disposed is replaced with a new fDokHand(0). If anything throws, including a
        /// null mDokHand failing on IsDisposed, the catch block also builds a new dialog and shows
        /// it.
        /// </summary>
        private void mnuProwizje_Click(object sender, EventArgs e)
        {
            try
            {
                if (mDokHand.IsDisposed == true)
                {
                    mDokHand = null;
                    mDokHand = new Handlowcy.fDokHand(0);
                    mDokHand.odpal(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                    // The new dialog is shown once for this document, and the method then ends.
                    mDokHand.ShowDialog(this);
                    return;
                }
                // The live dialog is reused and odpal is given the current id before it is shown
                // modally again.
                mDokHand.Focus();
                mDokHand.odpal(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                mDokHand.ShowDialog(this);
            }
            catch
            {
                mDokHand = new Handlowcy.fDokHand(0);
                mDokHand.odpal(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                mDokHand.ShowDialog(this);
            }
        }

        /// <summary>
        /// Function keys are consumed (Handled = true) before the permission check. A denied key is
        /// therefore swallowed rather than passed on.
        /// </summary>
        private void fListaDokumentow_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    // F2 adds the default document. LAN users who are not p_ADMIN need p_SPRZEDAZ
                    // bit 2.
                    e.Handled = true;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_SPRZEDAZ & 2) == 2)
                        {
                            dodajDomyslyDokument();
                        }
                    }
                    else
                    {
                        dodajDomyslyDokument();
                    }
                    return;
                case Keys.F3:
                    e.Handled = true;
                    // F3 opens the document-type menu at a fixed offset from the sender. The
                    // offset is the same one F12 uses for the print menu.
                    Point location = new Point(-20, 42);
                    menuDokumenty.Show((Control)sender, location);
                    return;
                case Keys.F5:
                    e.Handled = true;
                    // F5 (correction), F4 (edit) and F8 (delete) each do nothing when ds_dane has
                    // no rows. Otherwise they need p_SPRZEDAZ bits 32, 4 and 8 respectively for
                    // LAN users who are not p_ADMIN.
                    if (ds_dane.Rows.Count < 1)
                    {
                        return;
                    }
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_SPRZEDAZ & 32) == 32)
                        {
                            KorektaC();
                        }
                    }
                    else
                    {
                        KorektaC();
                    }
                    return;
                case Keys.F4:
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1)
                    {
                        return;
                    }
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_SPRZEDAZ & 4) == 4)
                        {
                            EdytujC();
                        }
                    }
                    else
                    {
                        EdytujC();
                    }
                    return;
                case Keys.F8:
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1)
                    {
                        return;
                    }
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_SPRZEDAZ & 8) == 8)
                        {
                            UsunC();
                        }
                    }
                    else
                    {
                        UsunC();
                    }
                    return;
                case Keys.F12:
                    e.Handled = true;
                    Point point = new Point(-20, 42);
                    menuWydruki.Show(btDrukuj, point);
                    return;
                case Keys.F11:
                    e.Handled = true;
                    // F11 uses the send button's Enabled state as its gate, so it obeys exactly
                    // the KSeF conditions Grid_MouseDown set for the last pressed row.
                    if (btWyslijDoKsef.Enabled)
                    {
                        WyslijDoKsef();
                    }
                    return;
            }
            // The Ctrl checks compare Modifiers for equality, so a combination such as
            // Ctrl+Shift+N does not trigger them.
            if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                OtworzNotatke();
            }
            if (e.KeyCode == Keys.E && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                WyslijEmail();
            }
            if (e.KeyCode == Keys.D && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                DrukujDokumnet();
            }
            if (e.KeyCode == Keys.P && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                PodgladDokument();
            }
        }
        /// <summary>
        /// Builds the incremental search string mSzukana from typed characters while Sz is false,
        /// and searches again after every change. Toggling czas off and on restarts its interval on
        /// each keystroke.
        /// </summary>
        private void fListaDokumentow_KeyPress(object sender, KeyPressEventArgs e)
        {
            czas.Enabled = false;
            czas.Enabled = true;
            if (!Sz)
            {
                // A '.' removes the last character, just as backspace does. For example, "ABC"
                // becomes "AB". On an empty string the value stays empty and the search still
                // runs.
                if (e.KeyChar == '.')
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lblSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }
                if (e.KeyChar == '\b')
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lblSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }
                // Escape returns without changing the search text or marking the key handled.
                if (e.KeyChar == '\u001b')
                {
                    return;
                }
                // Enter is ignored. Other control characters are swallowed. A printable character
                // is appended, so "AB" followed by 'D' gives "ABD".
                if (e.KeyChar != '\r')
                {
                    if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
                    {
                        e.Handled = true;
                        return;
                    }
                    mSzukana += e.KeyChar.ToString();
                    lblSzukaj.Text = mSzukana;
                    Szukaj();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Sz is false while the search box does not have focus, and true while it does. This
        /// decides whether form-level KeyPress builds the search string.
        /// </summary>
        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            Sz = false;
        }
        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            Sz = true;
        }
        /// <summary>
        /// Typing directly in the box copies its whole text into mSzukana and searches again on
        /// every key release except Return.
        /// </summary>
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                mSzukana = lblSzukaj.Text;
                Szukaj();
            }
        }
        private void mnuWDT_Click(object sender, EventArgs e)
        {
            DodajWewnarzwspolnotowa();
        }
        /// <summary>
        /// Loads the current row's document by colId and hands it to the label form through
        /// Przepisz. The form is then shown as an MDI child.
        /// </summary>
        private void mnuEtykieta_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            Kontrahenci.fEtykieta fEtykieta = new Kontrahenci.fEtykieta();
            cDok cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            fEtykieta.Przepisz(cDok);
            fEtykieta.MdiParent = mDanePodstawowe._MDI;
            fEtykieta.Show();
        }
        /// <summary>
        /// Prints all selected rows in one series. Indices run up to ds_dane.Rows.Count and each
        /// selected Grid row's colId is joined with ';'. For example, selected ids 12 and 15 give
        /// "12;15".
        /// </summary>
        private void mnuDrukSer_Click(object sender, EventArgs e)
        {
            int inindex = 0;
            string id = "";
            try
            {
                inindex = 0;
                while (inindex < ds_dane.Rows.Count)
                {
                    if (Grid.Rows[inindex].Selected)
                    {
                        if (id != "")
                        {
                            id = id + ";" + Convert.ToInt32(Grid.Rows[inindex].Cells["colId"].Value).ToString();
                        }
                        else
                        {
                            id = Convert.ToInt32(Grid.Rows[inindex].Cells["colId"].Value).ToString();
                        }
                    }
                    inindex++;
                }
            }
            catch
            {
            }
            // With no row selected, nothing is printed.
            if (!(id != ""))
            {
                return;
            }
            wDokument wDokument = new wDokument(id, "dok")
            {
                MdiParent = mDanePodstawowe._MDI
            };
            wDokument.DrukujS();
        }
        /// <summary>
        /// Builds one envelope entry per selected document and opens a print preview of all of
        /// them.
        /// </summary>
        private void mnuKopertySer_Click(object sender, EventArgs e)
        {
            int inindex = 0;
            string id = "";
            try
            {
                inindex = 0;
                while (inindex < ds_dane.Rows.Count)
                {
                    if (Grid.Rows[inindex].Selected)
                    {
                        id = id + ((id != "") ? ";" : "") + Convert.ToInt32(Grid.Rows[inindex].Cells["colId"].Value).ToString();
                    }
                    inindex++;
                }
            }
            catch
            {
            }
            try
            {
                var cDok = new cDok();
                int iddok = 0;
                string[] idS = id.Split(';');
                // With nothing selected, "".Split gives a single empty element, so this check
                // skips all the work.
                if (idS[0] != "")
                {
                    DanePaczka[] Kontrahent = new DanePaczka[idS.Length];
                    var num = 0;
                    // The single cDok instance is loaded again for each id. num moves forward even
                    // when one entry fails, so array slots stay aligned with idS.
                    foreach (string cid in idS)
                    {
                        iddok = Convert.ToInt32(cid);
                        cDok.CzyJestDokumentPoId(iddok);
                        try
                        {
                            Kontrahent[num] = new DanePaczka();
                            // A non-empty delivery recipient (odbiorca) takes priority. Otherwise
                            // the contractor's own name and address are used, with an empty second
                            // name line.
                            if (!string.IsNullOrEmpty(cDok.odbiorca))
                            {
                                Kontrahent[num].Adresat = cDok.odbiorca;
                                Kontrahent[num].Adresat2 = cDok.odbiorca2;
                                Kontrahent[num].Adres = cDok.ulicaPelnaOdbiorca;
                                Kontrahent[num].Kod = cDok.kodPocztowyOdbiorca;
                                Kontrahent[num].Miasto = cDok.miejscowoscOdbiorca;
                                Kontrahent[num].Kraj = cDok.krajOdbiorca;
                            }
                            else
                            {
                                Kontrahent[num].Adresat = cDok.nazwaKontrahent;
                                Kontrahent[num].Adresat2 = "";
                                Kontrahent[num].Adres = cDok.ulicaPelna;
                                Kontrahent[num].Kod = cDok.kodPocztowy;
                                Kontrahent[num].Miasto = cDok.miasto;
                                Kontrahent[num].Kraj = cDok.kraj;
                            }
                        }
                        catch (Exception ex)
                        {
                            cFunkcje.OknoWiadomosciBlad(ex.Message);
                        }
                        num++;
                    }
                    var wKoperta = new Kontrahenci.wKoperta(Kontrahent,"koperta")
                    {
                        MdiParent = mDanePodstawowe._MDI
                    };
                    wKoperta.Drukuj(cWydrukTyp.TYP_PODGLAD);
                    wKoperta.Show();
                }
            }
            catch (Exception ex)
            {
                // On any outer failure the error is shown, and the "drukkop" setting is saved as
                // empty for the current user.
                cFunkcje.OknoWiadomosciBlad(ex.Message);
                mDanePodstawowe.oSettings.Zapisz("drukkop", "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }
        
        /// <summary>
        /// Opens a new FPV based on the current row. The row's type must be FPV, OFE, FV, PAR, RUP
        /// or ZAM; any other type only produces a warning. Empty grids and rows with colId 0 are
        /// ignored.
        /// </summary>
        private void menuProformaNaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            var cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cDok.typ == JakiTyp("FPV") || cDok.typ == JakiTyp("OFE") || cDok.typ == JakiTyp("FV") || cDok.typ == JakiTyp("PAR") || cDok.typ == JakiTyp("RUP") || cDok.typ == JakiTyp("ZAM"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "FPV", true);
                return;
            }
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę, proformę lub paragon.");
        }

        private void mnuFVW_Click(object sender, EventArgs e)
        {
            DodajFakturaWalutowa();
        }

        private void mnuFVWOSS_Click(object sender, EventArgs e)
        {
            DodajFakturaWalutowaOSS();
        }

        private void menuRachunekUproszczony_Click(object sender, EventArgs e)
        {
            DodajRachunekUproszczony();
        }

        private void menuRachunek_Click(object sender, EventArgs e)
        {
            DodajRachunek();
        }
        /// <summary>
        /// These helpers only pass a fixed type code to DodajDokument: RUP, RAC, RAW, and FM
        /// further below.
        /// </summary>
        private void DodajRachunekUproszczony()
        {
            DodajDokument("RUP");
        }
        private void DodajRachunek()
        {
            DodajDokument("RAC");
        }
        private void DodajRachunekwWalucie()
        {
            DodajDokument("RAW");
        }

        private void menuMarza_Click(object sender, EventArgs e)
        {
            DodajFakturaMarza();
        }
        private void DodajFakturaMarza()
        {
            DodajDokument("FM");
        }

        /// <summary>
        /// Opens the proforma summary as an MDI child.
        /// </summary>
        private void menuZestawieniProform_Click(object sender, EventArgs e)
        {
            var fZestawieniePar = new fZestawienieProform()
            {
                MdiParent = mDanePodstawowe._MDI
            };
            fZestawieniePar.Show();
        }

        /// <summary>
        /// Creates an RAC based on the current row. Only RAC, PRR, ZAM and PAR are accepted as
        /// sources.
        /// </summary>
        private void menuRachuneknapodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            var cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cDok.typ == JakiTyp("RAC") || cDok.typ == JakiTyp("PRR") || cDok.typ == JakiTyp("ZAM") || cDok.typ == JakiTyp("PAR"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "RAC", true);
                return;
            }
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz rachunek.");
        }

        /// <summary>
        /// Creates an FVW based on the current row. FVW, PFW, WDT and FVWOSS are accepted as
        /// sources.
        /// </summary>
        private void menuFVWnaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            var cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cDok.typ == JakiTyp("FVW") || cDok.typ == JakiTyp("PFW") || cDok.typ == JakiTyp("WDT") || cDok.typ == JakiTyp("FVWOSS"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "FVW", true);
                return;
            }
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę walutową.");
        }

        /// <summary>
        /// Creates a WDT from the same four source types as the FVW handler.
        /// </summary>
        private void menuWDTnaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            var cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cDok.typ == JakiTyp("WDT") || cDok.typ == JakiTyp("PFW") || cDok.typ == JakiTyp("FVW") || cDok.typ == JakiTyp("FVWOSS"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "WDT", true);
                return;
            }
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz wewnątrzwspólnotową dostawę dowaru.");
        }

        /// <summary>
        /// Creates an RUP and accepts the same six source types as the proforma handler.
        /// </summary>
        private void menuRUPnaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            var cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cDok.typ == JakiTyp("FPV") || cDok.typ == JakiTyp("OFE") || cDok.typ == JakiTyp("FV") || cDok.typ == JakiTyp("PAR") || cDok.typ == JakiTyp("RUP") || cDok.typ == JakiTyp("ZAM"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "RUP", true);
                return;
            }
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz rachunek uproszczony, fakturę, proformę lub paragon.");
        }

        /// <summary>
        /// Creates an FM, and only another FM is accepted as the source.
        /// </summary>
        private void menuFMnaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            var cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cDok.typ == JakiTyp("FM"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "FM", true);
                return;
            }
            cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę marża.");
        }
        /// <summary>
        /// Each toolbar button shows its "2" icon while pressed and returns to its normal icon on
        /// release.
        /// </summary>
        private void btDodaj_MouseDown(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
        }

        private void btDodaj_MouseUp(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
        }

        private void Button1_MouseUp(object sender, MouseEventArgs e)
        {
            btWiecej.Image = cFunkcje.Icona("icon_wiecej");
        }

        private void Button1_MouseDown(object sender, MouseEventArgs e)
        {
            btWiecej.Image = cFunkcje.Icona("icon_wiecej2");
        }

        private void btEdycja_MouseDown(object sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
        }

        private void btEdycja_MouseUp(object sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
        }

        private void btUsun_MouseDown(object sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun2");
        }

        private void btUsun_MouseUp(object sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun");
        }

        private void btKorekta_MouseDown(object sender, MouseEventArgs e)
        {
            btKorekta.Image = cFunkcje.Icona("icon_korekta2");
        }

        private void btKorekta_MouseUp(object sender, MouseEventArgs e)
        {
            btKorekta.Image = cFunkcje.Icona("icon_korekta");
        }

        private void btDrukuj_MouseDown(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
        }

        private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }

        /// <summary>
        /// Opens a postal dispatch confirmation. With several rows selected it builds one address
        /// entry per document and passes them to PodladSeryjne. With one selected row it fills a
        /// single form instead.
        /// </summary>
        private void mnuNadanie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            int inindex = 0;
            string id = "";
            try
            {
                inindex = 0;
                while (inindex < ds_dane.Rows.Count)
                {
                    if (Grid.Rows[inindex].Selected)
                    {
                       id = id + ((id != "") ? ";" : "")  + Convert.ToInt32(Grid.Rows[inindex].Cells["colId"].Value).ToString();
                    }
                    inindex++;
                }
                
            }
            catch
            {
            }

            
            var cDok = new cDok();
           
            try
            {
                int iddok = 0;
                string[] idS = id.Split(';');
                if(idS[0] != "")
                {
                    // The address rule for each entry matches the envelope handler: a non-empty
                    // odbiorca wins over the contractor's address.
                    if (idS.Length > 1)
                    {
                        var Kontrahent = this.InitializeArray<DanePaczka>(idS.Length);
                        var num = 0;
                        foreach (string cid in idS)
                        {
                            iddok = Convert.ToInt32(cid);
                            cDok.CzyJestDokumentPoId(iddok);
                            try
                            {
                                if (!string.IsNullOrEmpty(cDok.odbiorca))
                                {
                                    Kontrahent[num].Adresat = cDok.odbiorca;
                                    Kontrahent[num].Adresat2 = cDok.odbiorca2;
                                    Kontrahent[num].Adres = cDok.ulicaPelnaOdbiorca;
                                    Kontrahent[num].Kod = cDok.kodPocztowyOdbiorca;
                                    Kontrahent[num].Miasto = cDok.miejscowoscOdbiorca;
                                    Kontrahent[num].Kraj = cDok.krajOdbiorca;
                                }
                                else
                                {
                                    Kontrahent[num].Adresat = cDok.nazwaKontrahent;
                                    Kontrahent[num].Adresat2 = "";
                                    Kontrahent[num].Adres = cDok.ulicaPelna;
                                    Kontrahent[num].Kod = cDok.kodPocztowy;
                                    Kontrahent[num].Miasto = cDok.miasto;
                                    Kontrahent[num].Kraj = cDok.kraj;
                                }
                            }
                            catch (Exception ex)
                            {
                                cFunkcje.OknoWiadomosciBlad(ex.Message);
                            }
                            
                            num++;
                        }
                        Kontrahenci.fPotwierdzenieNadania fPotwierdzenieNadania = new Kontrahenci.fPotwierdzenieNadania();
                        fPotwierdzenieNadania.PodladSeryjne(Kontrahent);
                    }
                    else
                    {
                        // The single-document case reads the current row's colId rather than the
                        // collected id. It sets both the recipient and the contractor properties.
                        Kontrahenci.fPotwierdzenieNadania fPotwierdzenieNadania = new Kontrahenci.fPotwierdzenieNadania();
                        cDok = new cDok();
                        cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                        fPotwierdzenieNadania.Odbiorca = cDok.odbiorca;
                        fPotwierdzenieNadania.Odbiorca2 = cDok.odbiorca2;
                        fPotwierdzenieNadania.UlicaOd = cDok.ulicaPelnaOdbiorca;
                        fPotwierdzenieNadania.KodPocztowyOd = cDok.kodPocztowyOdbiorca;
                        fPotwierdzenieNadania.MiejscowoscOd = cDok.miejscowoscOdbiorca;
                        fPotwierdzenieNadania.Kontrahent = cDok.nazwaKontrahent;
                        fPotwierdzenieNadania.Ulica = cDok.ulicaPelna;
                        fPotwierdzenieNadania.KodPocztowy = cDok.kodPocztowy;
                        fPotwierdzenieNadania.Miejscowosc = cDok.miasto;
                        // The visible fields show the recipient when odbiorca is non-empty, and
                        // the contractor otherwise. In that fallback txtOdbiorca2 is left
                        // untouched.
                        if (!string.IsNullOrEmpty(cDok.odbiorca))
                        {
                            fPotwierdzenieNadania.txtOdbiorca.Text = cDok.odbiorca;
                            fPotwierdzenieNadania.txtOdbiorca2.Text = cDok.odbiorca2;
                            fPotwierdzenieNadania.txtUlO.Text = cDok.ulicaPelnaOdbiorca;
                            fPotwierdzenieNadania.txtKodPocztowyO.Text = cDok.kodPocztowyOdbiorca;
                            fPotwierdzenieNadania.txtMiastoO.Text = cDok.miejscowoscOdbiorca;
                        }
                        else
                        {
                            fPotwierdzenieNadania.txtOdbiorca.Text = cDok.nazwaKontrahent;
                            fPotwierdzenieNadania.txtUlO.Text = cDok.ulicaPelna;
                            fPotwierdzenieNadania.txtKodPocztowyO.Text = cDok.kodPocztowy;
                            fPotwierdzenieNadania.txtMiastoO.Text = cDok.miasto;
                        }
                        fPotwierdzenieNadania.MdiParent = mDanePodstawowe._MDI;
                        fPotwierdzenieNadania.Show();
                    }
                }    
            }
            catch(Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        /// <summary>
        /// Opens the list of unsettled proformas, constructed with 0, as an MDI child.
        /// </summary>
        private void menuNieProformy_Click(object sender, EventArgs e)
        {
            var fNieRoz = new fwNieRozliczonaProforma(0)
            {
                MdiParent = mDanePodstawowe._MDI
            };
            fNieRoz.Show();
        }

        /// <summary>
        /// Opens the current document's printout through the wDokument constructor's extra true
        /// argument. The window is shown only when Podglad returns true.
        /// </summary>
        private void menuZPrzelewem_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            
            var wDokument = new wDokument(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "dok",true)
            {
                MdiParent = mDanePodstawowe._MDI
            };
            if (wDokument.Podglad())
            {
                wDokument.Show();
            }
        }

        private void mnuProformaRachunek_Click(object sender, EventArgs e)
        {
            DodajProformaRachunek();
        }

        private void mnuProfromawWalucie_Click(object sender, EventArgs e)
        {
            DodajProformawWalucie();
        }

        private void mnuRachunekwWalucie_Click(object sender, EventArgs e)
        {
            DodajRachunekwWalucie();
        }

        private void mnuFaktura_Click(object sender, EventArgs e)
        {
            DodajFakture();
        }
    }
}
