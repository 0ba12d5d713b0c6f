/*
 * Loads, filters, totals and acts on the list of sales documents. NoweDane builds one of two SQL
 * dialects (MySQL when mDanePodstawowe.MySql is 1, otherwise IIf-style with & concatenation) over
 * dok joined to typdok and stores the result in ds_dane, which is bound to Grid. Szukaj then
 * narrows ds_dane.DefaultView in memory and, when totals are allowed, Sumowanie adds up the
 * visible rows into tTabela for gridRazem. The button, menu and double-click handlers read colId
 * from Grid.CurrentRow and route to add, edit, correct, preview, print or delete. After a change
 * they call Odswiez, which reloads and reselects the row by id, so the data must be bound before
 * filtering, and filtered before summing or reselecting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Class.Okresy;
using System.Data;
using Newtonsoft.Json;

#pragma warning disable IDE1006
#pragma warning disable IDE0017
#pragma warning disable CA1416


namespace ZaldeVel.Sprzedaz
{
    partial class fListaDokumentow : Form
    {
        /// <summary>
        /// Rebuilds the whole list; when idD is above zero that document is reselected afterwards,
        /// otherwise the id of the row selected before the reload is kept and reselected.
        /// </summary>
        private void NoweDane(int idD = 0)
        {
            // Records the moment of this reload in the form field.
            aktualnyCzas = DateTime.Now;
            Cursor.Current = Cursors.WaitCursor;



            System.Data.OleDb.OleDbDataAdapter da;
            da = new System.Data.OleDb.OleDbDataAdapter();


            string zap1 = "";
            // The fragment returned for the chosen period is pasted straight after the typ filter
            // and before ORDER BY, so it has to be either empty or start with a connector such as
            // "and" for the statement to stay valid.
            cOkresy okres = new cOkresy("wyst");
            zap1 = okres.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));

            // KSeF column names depend on the environment: 1 appends "_test", 2 appends "_demo",
            // any other value uses the base names; e.g. with SrodowiskoKSeF 2 the query reads
            // nrksef_demo but still aliases it as nrksef.
            string nrksef = "nrksef";
            string datawysylkiksef = "datawysylkiksef";
            string datapotwierdzeniaksef = "datapotwierdzeniaksef";
            string referencenumberksef = "referencenumberksef";
            string opisksef = "opisksef";
            if (mDanePodstawowe.SrodowiskoKSeF == 1)
            {
                nrksef = nrksef + "_test";
                datawysylkiksef = datawysylkiksef + "_test";
                datapotwierdzeniaksef = datapotwierdzeniaksef + "_test";
                referencenumberksef = referencenumberksef + "_test";
                opisksef = opisksef + "_test";
            }
            else if (mDanePodstawowe.SrodowiskoKSeF == 2)
            {
                nrksef = nrksef + "_demo";
                datawysylkiksef = datawysylkiksef + "_demo";
                datapotwierdzeniaksef = datapotwierdzeniaksef + "_demo";
                referencenumberksef = referencenumberksef + "_demo";
                opisksef = opisksef + "_demo";
            }

            // Both dialect variants must return the same aliases, because the grid cells, the
            // RowFilter in Szukaj and the sums in Sumowanie look columns up by these names.
            string zap = "";
            if (mDanePodstawowe.MySql == 1)
            {
                // czyksef is 'A' when a KSeF number exists, else 'O' when only a reference number
                // exists, else 'W' when only a send date exists, else empty. czykorekta joins K, S
                // and F flags, so a correction that was also fiscalized gives "SF". pozostalo is
                // rounded gross minus rounded paid; the added 0.00001 pushes exact half-cent
                // values upward before rounding to two places. datadok gets one 'D' per kind of
                // link found, up to three. Currency amounts replace base ones when non-zero, and a
                // blank currency shows as PLN. Newest documents come first.
                zap = "select  dok.id as id, dok.nazwa as nazwa, if(" + nrksef + "<>'','A', if(" + referencenumberksef + "<>'','O', if(" + datawysylkiksef + " is not null,'W',''))) as czyksef, " + opisksef + " as opisksef,  CONCAT (if(korekta>0,'K',''),if(skorygowany>0,'S','') , if(nrfiskalny<>'','F','') ) as czykorekta, if(notatka<>'','N','') as czynotatka, wyst as data, termin, indeks, nazwak as kontrahent, concat(nip2,nip) as nip, IF(netto_waluta<>0,netto_waluta,netto) as netto_d , IF(brutto_waluta<>0,brutto_waluta,brutto) as brutto_d, IF(waluta<>'',waluta,'PLN') as waluta_d, korekta, skorygowany, pesel, ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as pozostalo, typ, skrot, IF(osoba_fiz = false  and finanse=1 and rejestr_oss=0,1,0) as czydoksef, datadruk, dataemail, iskoncowa, netto as netto_r, brutto as brutto_r, vat as vat_r , nrfiskalny , CONCAT (if( EXISTS ( SELECT 1   FROM powiazanie  WHERE dok_id = dok.id and typ=0) ,'D',''), if( EXISTS ( SELECT 1   FROM powiazanie  WHERE dokz_id = dok.id and typz=0) ,'D',''), if( EXISTS ( SELECT 1   FROM dok as dzam  WHERE dzam.idzam = dok.id ) ,'D','')  )  as datadok , idzam, " + nrksef + " as nrksef , " + datawysylkiksef + " as datawysylkiksef , " + datapotwierdzeniaksef + " as datapotwierdzeniaksef , " + referencenumberksef + " as referencenumberksef  from dok    LEFT JOIN typdok ON dok.typ = typdok.id  where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ") " + zap1 + "  order by dok.wyst desc, dok.id desc,  dok.nr desc  ";
            }
            else
            {
                // Same columns in the IIf dialect; here the send-date test is
                // IIf([datawysylkiksef],...) on the value itself instead of IS NOT NULL, and
                // strings are joined with & instead of CONCAT.
                zap = "select  dok.id as id, dok.nazwa as nazwa, IIf([" + nrksef + "]<>'','A',IIf([" + referencenumberksef + "]<>'','O',IIf([" + datawysylkiksef + "],'W',''))) as czyksef, " + opisksef + " as opisksef,  (IIf([korekta]>0,'K','') +IIf([skorygowany]>0,'S','') + IIf([nrfiskalny]<>'','F','') ) as czykorekta, IIf([notatka]<>'','N','') as czynotatka, wyst as data, termin, indeks, nazwak as kontrahent,  nip2 & dok.nip as nip, IIF([netto_waluta]<>0,netto_waluta,netto) as netto_d, IIF([brutto_waluta]<>0,brutto_waluta,brutto) as brutto_d, IIF([waluta]<>'',waluta,'PLN') as waluta_d , korekta, skorygowany, pesel, ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as pozostalo, typ, skrot, IIF(([osoba_fiz]=false) and ([finanse]=1) and ([rejestr_oss]=0),1,0) as czydoksef, datadruk, dataemail, iskoncowa, netto as netto_r, brutto as brutto_r, vat as vat_r , nrfiskalny ,  (IIf(EXISTS (SELECT 1 FROM powiazanie WHERE dok_id = dok.id AND typ=0) ,'D','') & IIf(EXISTS (SELECT 1 FROM powiazanie WHERE dokz_id = dok.id AND typz=0) ,'D','') & IIf(EXISTS (SELECT 1 FROM dok as dzam WHERE dzam.idzam = dok.id) ,'D','')) as datadok,  idzam, " + nrksef + " as nrksef , " + datawysylkiksef + " as datawysylkiksef , " + datapotwierdzeniaksef + " as datapotwierdzeniaksef , " + referencenumberksef + " as referencenumberksef  from dok  LEFT JOIN typdok ON dok.typ = typdok.id  where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ") " + zap1 + " order by dok.wyst desc, dok.id desc,  dok.nr desc  ";
            }
            // Replaces the previous table; any filter or selection tied to the old ds_dane is lost
            // until Szukaj and the reselect loop below run again.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel(zap, 0);

            // Adds four Image-typed columns that the query does not return; every row starts with
            // no value in them.
            ds_dane.Columns.Add("czydok", typeof(Image));
            ds_dane.Columns.Add("czydruk", typeof(Image));
            ds_dane.Columns.Add("czyemail", typeof(Image));
            ds_dane.Columns.Add("czynota", typeof(Image));

            // The id to reselect must be read before Grid.DataSource is replaced, because
            // rebinding discards the current row.
            int id = 0;
            if (idD > 0)
            {
                id = idD;
            }
            else
            {
                try
                {
                    // On the first load, or when the grid has no current row or the cell cannot be
                    // converted, this throws; the catch leaves id at 0 so no reselection happens.
                    if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                    {
                        id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                    }
                }
                catch { }
            }

            // From here Grid shows the new rows.
            Grid.DataSource = ds_dane;
            // Applying the filter first means the search below looks only at rows still visible
            // after filtering; if the document is filtered out, nothing is reselected.
            Szukaj();

            if (id > 0)
            {
                int i;
                int RC;
                RC = Grid.RowCount;
                // Linear scan over visible rows; the first row with the matching id wins.
                for (i = 0; i < RC; i++)
                {
                    if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == id)
                    {
                        // After rebinding the grid leaves row 0 selected, so it is cleared to
                        // avoid two highlighted rows.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[i].Selected = true;
                        // Setting CurrentCell is what moves CurrentRow, which every handler in
                        // this form uses to find the document to work on.
                        Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                        try
                        {
                            // Scrolling can throw, for example while the grid has no room to
                            // display rows; the failure is ignored so the reload still completes.
                            Grid.FirstDisplayedScrollingRowIndex = i;
                        }
                        catch { }
                        break;
                    }
                }
            }


            ((DataGridViewImageColumn)Grid.Columns["colCzyDruk"]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)Grid.Columns["colCzyEmail"]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)Grid.Columns["colCzyDok"]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)Grid.Columns["colCzyNota"]).DefaultCellStyle.NullValue = null;
            // With NullValue cleared on the four image columns above, cells without an image draw
            // nothing instead of the standard missing-image icon.
            DataGridViewExtensions.PusteObrazy(Grid);


            WidocznoscPrzyciskuSprawdzWKSeF();
            // Double buffering cuts redraw flicker on a grid that may hold many rows.
            DataGridViewExtensions.EnableDoubleBuffering(Grid);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Creates an array and fills every slot with a new T, so reference-type elements are never
        /// null; a length of 0 returns an empty array and a negative length throws.
        /// </summary>
        private T[] InitializeArray<T>(int length) where T : new()
        {
            T[] array = new T[length];
            for (int i = 0; i < length; ++i)
            {
                array[i] = new T();
            }

            return array;
        }


        private void btDrukuj_Click(object sender, EventArgs e)
        {
            // The print menu pops up relative to the button's top-left corner, 42 pixels down and
            // 20 pixels to the left.
            Point p = new Point(-20, 42);

            menuWydruki.Show((Control)sender, p);
        }

        /// <summary>
        /// Maps the configured default document code to its add routine; any code not listed here,
        /// including null, falls back to a VAT invoice (FV).
        /// </summary>
        private void dodajDomyslyDokument()
        {
            switch (mDanePodstawowe.DomyslnyDokument)
            {
                case "FV":
                    DodajFakture();
                    break;
                case "FPV":
                    DodajProforme();
                    break;
                case "FM":
                    DodajFakturaMarza();
                    break;
                case "RUP":
                    DodajRachunekUproszczony();
                    break;
                case "PAR":
                    DodajParagon();
                    break;
                case "FVW":
                    DodajFakturaWalutowa();
                    break;
                case "PFW":
                    DodajProformawWalucie();
                    break;
                case "WDT":
                    DodajWewnarzwspolnotowa();
                    break;
                case "RAC":
                    DodajRachunek();
                    break;
                case "RAW":
                    DodajRachunekwWalucie();
                    break;
                case "PRR":
                    DodajProformaRachunek();
                    break;
                case "ZAM":
                    DodajZamowienie();
                    break;
                default:
                    DodajFakture();
                    break;
            }
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            dodajDomyslyDokument();
        }

        private void DodajFakture()
        {
            DodajDokument("FV");
        }
        private void DodajProforme()
        {
            DodajDokument("FPV");
        }
        private void DodajZamowienie()
        {
            DodajDokument("ZAM");
        }
        private void DodajProformawWalucie()
        {
            DodajDokument("PFW");
        }
        /// <summary>
        /// Every "add" path ends here: id 0 tells OtwarcieOknaFaktura to create a new document of
        /// the given type code, while the edit path passes a real id with an empty code.
        /// </summary>
        private void DodajDokument(string typDokumentu)
        {
            OtwarcieOknaFaktura(0, typDokumentu);
        }

        private void DodajProformaRachunek()
        {
            DodajDokument("PRR");
        }
        private void DodajWewnarzwspolnotowa()
        {
            DodajDokument("WDT");
        }
        private void DodajFakturaWalutowa()
        {

            DodajDokument("FVW");
        }
        private void DodajFakturaWalutowaOSS()
        {

            DodajDokument("FVWOSS");
        }
        private void DodajParagon()
        {
            DodajDokument("PAR");
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }







        /// <summary>
        /// Deletion is refused, with a warning and no question asked, in this order: an order (ZAM)
        /// that other documents point to through idzam, a fiscalized document, a document that has
        /// a correction, a document with a KSeF send date, and one with a KSeF number or reference
        /// number. Only when all checks pass is the user asked to confirm.
        /// </summary>
        private void UsunC()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            // Rows with id 0 are never acted on.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            // Becomes true only when the selected document is of type ZAM and at least one dok row
            // has idzam equal to its id; true blocks the deletion.
            bool mozna_usunac = false;
            cTypDok typZAM = new cTypDok("ZAM");
            int id_typz = 0;
            id_typz = typZAM.id;
            cDok dok = new cDok();
            // Loads the selected document into dok; its fields, including dataWysylkiKSeF, feed
            // the checks that follow.
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (dok.typ == id_typz)
            {
                IZestawRekordowService zestaw = new ZestawRekordowService("select id from dok where idzam=" + dok.id.ToString());
                if (zestaw.Ilosc() > 0)
                {
                    mozna_usunac = true;
                }
            }
            if (mozna_usunac == true)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można usunąć dokumentu '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString() + "'.\nZostały wystawione faktury zaliczkowe lub faktura końcowa.");
                return;
            }

            if (Grid.Rows[Grid.CurrentRow.Index].Cells["nrfiskalny"].Value.ToString() != "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można usunąć dokumentu '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString() + "'.\nDokument został zafiskalizowany.");
                return;
            }

            // colKorekta holds the id of the correcting document; dok is reloaded with that
            // correction only to put its name into the warning, and the method returns right
            // after.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colKorekta"].Value) != 0)
            {
                dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colKorekta"].Value));
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można usunąć dokumentu '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString() + "'.\nIstnieje dla niego dokument korygujący '" + dok.nazwa + "'.");
                return;
            }
            // Any send date after 1 January 1990 counts as sent, so default or unset dates, which
            // fall before it, do not block deletion.
            if (dok.dataWysylkiKSeF > new DateTime(1990, 1, 1))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można usunąć dokumentu '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString() + "'.\nZostał wysłany do KSeF.");
                return;
            }
            // These cells come from the nrksef and referencenumberksef aliases, so they reflect
            // the KSeF environment chosen when the list was loaded.
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colNrKSeF"].Value.ToString() != "" || Grid.Rows[Grid.CurrentRow.Index].Cells["colReferenceNumberKSeF"].Value.ToString() != "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można usunąć dokumentu '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString() + "'.\nZostał zarchiwizowany w KSeF.");
                return;
            }

            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + "'?") == DialogResult.Yes)
            {
                dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                // When the document being deleted is itself a correction, skorygowany holds the id
                // of the document it corrects; that document's korekta is reset to 0 first.
                // Example: deleting correction 57 of invoice 12 runs "update dok set korekta='0'
                // where id=12" and then removes 57.
                if (dok.skorygowany != 0)
                {
                    string zap = null;
                    zap = @"update dok set korekta='" + 0.ToString() + @"' ";
                    zap = zap + " where id=" + dok.skorygowany.ToString();


                    mDanePodstawowe.mDB.querySql(zap);

                    // The list is reloaded only when Usun reports success.
                    if (dok.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                    {
                        Odswiez();
                    }
                }
                else
                {
                    if (dok.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                    {
                        Odswiez();
                    }
                }
            }

        }

        /// <summary>
        /// Public entry for reloading, usable from other windows; passing an id reselects that
        /// document after the reload.
        /// </summary>
        public void Odswiez(int idD = 0)
        {
            NoweDane(idD);
        }


        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        /// <summary>
        /// Opens the ZAL window modally in mode 1 for the selected id; because ShowDialog blocks,
        /// the reload runs only after the window is closed.
        /// </summary>
        private void EdytujZAL()
        {
            fZaliczka fzal = new fZaliczka(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), 1);
            fzal.ShowDialog();
            Odswiez();
        }

        /// <summary>
        /// typ is 1 when an existing KZAL row is opened from EdytujC and 0 when a new correction is
        /// started from KorektaC; the list is reloaded after the modal window closes.
        /// </summary>
        private void KorygujZAL(int typ = 0)
        {
            fZaliczkaKorekta fzal = new fZaliczkaKorekta(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), typ);
            fzal.ShowDialog();
            Odswiez();
        }

        /// <summary>
        /// Chooses the editor by document kind: ZAL rows go to fZaliczka, KZAL rows to
        /// fZaliczkaKorekta, documents with skorygowany above zero to the shared fKorekta window,
        /// and everything else to the invoice window.
        /// </summary>
        private void EdytujC()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }


            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colSkrot"].Value.ToString() == "ZAL")
            {
                EdytujZAL();
                return;
            }
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colSkrot"].Value.ToString() == "KZAL")
            {
                KorygujZAL(1);
                return;
            }

            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            cTypDok typ = new cTypDok("KFV");

            if (dok.skorygowany > 0)
            {
                try
                {
                    // The korekta field is reused between calls; a closed window is recreated. If
                    // korekta is null, reading IsDisposed throws and the catch below builds a
                    // fresh window instead.
                    if (korekta.IsDisposed)
                    {
                        korekta = null;
                        korekta = new fKorekta();
                    }
                    korekta.Wywolanie = 0;
                    korekta.Wywolanie_dok = this;
                    korekta.MdiParent = mDanePodstawowe._MDI;
                    // ID is only filled when the window has none, so an already open correction
                    // window keeps the document it holds rather than switching to the selected
                    // row.
                    if (korekta.ID == 0)
                    {
                        korekta.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                    }
                    korekta.Show();
                    // false here opens an existing correction; KorektaC passes true when the
                    // document it targets is itself a correction.
                    korekta.Odpalk(false);
                    korekta.Focus();
                }
                catch
                {
                    korekta = new fKorekta();
                    korekta.Wywolanie = 0;
                    korekta.Wywolanie_dok = this;
                    korekta.MdiParent = mDanePodstawowe._MDI;
                    korekta.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                    korekta.Show();
                    korekta.Odpalk(false);
                }
            }
            else
            {
                OtwarcieOknaFaktura(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "");
            }
        }

        /// <summary>
        /// The preview window is shown only when Podglad returns true.
        /// </summary>
        private void PodgladDokument()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            wDokument podglad;
            podglad = new wDokument(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "dok", false);
            podglad.MdiParent = mDanePodstawowe._MDI;
            if (podglad.Podglad())
            {
                podglad.Show();
            }
        }

        private void mnuPodglad_Click(object sender, EventArgs e)
        {
            PodgladDokument();
        }

        private void mnuSprzedazZaOkres_Click(object sender, EventArgs e)
        {
            fwSprzedaz fok = new fwSprzedaz(0);
            fok.MdiParent = mDanePodstawowe._MDI;
            fok.Show();
        }

        private void mnuNierozliczoneDokumenty_Click(object sender, EventArgs e)
        {
            fwNieRozliczonaSprzedaz fok = new fwNieRozliczonaSprzedaz(0);
            fok.MdiParent = mDanePodstawowe._MDI;
            fok.Show();
        }

        private void mnuRejestry_Click(object sender, EventArgs e)
        {
            new fRejestSprzedazy(0) { MdiParent = mDanePodstawowe._MDI }.Show();
        }

        /// <summary>
        /// Prints the selected document through wDokument without showing its window.
        /// </summary>
        private void DrukujDokumnet()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            wDokument podglad;

            podglad = new wDokument(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "dok", false);
            podglad.MdiParent = mDanePodstawowe._MDI;
            podglad.Drukuj();
        }

        private void mnuDrukujDokument_Click(object sender, EventArgs e)
        {
            DrukujDokumnet();
        }

        /// <summary>
        /// Builds a DataView RowFilter, evaluated in memory by DataTable expression rules rather
        /// than sent to the database. It combines an optional type condition, an optional "not
        /// settled" condition and a text search over nip, pesel, nazwa, kontrahent and indeks, then
        /// shows or hides the totals panel.
        /// </summary>
        private void Szukaj()
        {

            string tZapytanie;
            string tPozosnale;
            cTypDok typ;

            tZapytanie = "";
            // An empty value or a single space means "all types", and no type condition is added.
            if (!string.IsNullOrEmpty(cbTypyDokomentow.SelectedValue.ToString()) && cbTypyDokomentow.SelectedValue.ToString() != " ")
            {
                // "ks" excludes the FPV, ZAM, PRR and PFW types and "bez" keeps only them; e.g. if
                // those types have ids 3, 7, 9 and 11, "ks" yields "typ not in (3,7,9,11) and".
                if (cbTypyDokomentow.SelectedValue.ToString() == "ks" || cbTypyDokomentow.SelectedValue.ToString() == "bez")
                {
                    typ = new cTypDok("FPV");
                    string typydok = typ.id.ToString();
                    typ = new cTypDok("ZAM");
                    typydok = typydok + "," + typ.id.ToString();
                    typ = new cTypDok("PRR");
                    typydok = typydok + "," + typ.id.ToString();
                    typ = new cTypDok("PFW");
                    typydok = typydok + "," + typ.id.ToString();
                    if (cbTypyDokomentow.SelectedValue.ToString() == "ks")
                    {
                        tZapytanie = "typ not in (" + typydok + ") and";
                    }
                    if (cbTypyDokomentow.SelectedValue.ToString() == "bez")
                    {
                        tZapytanie = "typ  in (" + typydok + ") and";
                    }
                }
                else
                {
                    // Any other value is treated as a type code; when its id is not above zero the
                    // type condition stays empty.
                    typ = new cTypDok(cbTypyDokomentow.SelectedValue.ToString());
                    int idtyp = typ.id;
                    if (idtyp > 0)
                    {
                        tZapytanie = "typ in (" + idtyp.ToString() + ") and";
                    }
                }
            }

            tPozosnale = "";
            if (cbNieRozliczone.Checked)
            {
                // Keeps rows with any non-zero remainder, so overpaid documents with a negative
                // pozostalo also stay visible.
                tPozosnale = " pozostalo <>0 and ";
            }

            try
            {
                // Single quotes are doubled so they stay inside the LIKE literal; e.g. a search
                // for O'Brien becomes O''Brien.
                string szukaj = lblSzukaj.Text.Replace("'", "''");
                ds_dane.DefaultView.RowFilter = tZapytanie + tPozosnale + " (nip like '%" + szukaj + "%' or pesel like '%" + szukaj + "%' or nazwa like '%" + szukaj + "%' or kontrahent like '%" + szukaj + "%' or indeks like '%" + szukaj + "%' )";

                // Totals appear when enabled in settings; in LAN mode a non-admin also needs bit
                // 16 of p_SPRZEDAZ. Otherwise the panel is hidden and the grid is stretched to 44
                // scaled pixels short of the splitter, e.g. 55 pixels at a scale factor of 1.25.
                if ((mDanePodstawowe.TabelkaRazemSprzedaz))
                {
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_SPRZEDAZ & 16) == 16)
                        {
                            Sumowanie();
                        }
                        else
                        {
                            gridRazem.Visible = false;
                            panelSumowania.Visible = false;
                            Grid.Height = spliter.Height - (int)(44 * mDanePodstawowe.CalculateScaleFactor(this));
                        }
                    }
                    else
                    {
                        Sumowanie();
                    }

                }
                else
                {
                    gridRazem.Visible = false;
                    panelSumowania.Visible = false;
                    Grid.Height = spliter.Height - (int)(44 * mDanePodstawowe.CalculateScaleFactor(this));
                }
            }
            catch
            {
            }
            // Any exception from the filter or the layout above was swallowed, so timer1 is
            // started in every case.
            timer1.Start();



        }

        /// <summary>
        /// Sums the visible grid rows three ways: grand totals from netto_r, brutto_r, vat_r and
        /// pozostalo for all rows, totals for PLN rows, and totals for each currency listed in
        /// dictionary 4. Net and gross in the PLN and per-currency groups come from colNetto and
        /// colBrutto, while VAT in every group is read from vat_r. The results go into tTabela, and
        /// the panel and grid are resized to fit.
        /// </summary>
        private void Sumowanie()
        {
            decimal suma_netto = 0;
            decimal suma_brutto = 0;
            decimal suma_vat = 0;
            decimal suma_pozostalo = 0;


            decimal suma_netto_pln = 0;
            decimal suma_brutto_pln = 0;
            decimal suma_vat_pln = 0;
            decimal suma_pozostalo_pln = 0;

            // Reads the currency dictionary from its first record until czyPoczatek reports true,
            // adding the kod of every entry whose nazwa is not "PLN". A failure while reading is
            // ignored and leaves only the currencies read so far.
            cSlownik walutyPozostale = new cSlownik(4);
            int ile_walut = 0;
            List<string> waluta = new List<string>();
            List<decimal> netto_waluta = new List<decimal>();
            List<decimal> vat_waluta = new List<decimal>();
            List<decimal> brutto_waluta = new List<decimal>();
            List<decimal> pozostalo_waluta = new List<decimal>();
            try
            {
                walutyPozostale.Odswiez();
                walutyPozostale.pierwszyRekord();
                ile_walut = 0;
                while (!walutyPozostale.czyPoczatek())
                {
                    if (walutyPozostale.nazwa != "PLN")
                    {
                        waluta.Add(walutyPozostale.kod);
                        netto_waluta.Add(0);
                        vat_waluta.Add(0);
                        brutto_waluta.Add(0);
                        pozostalo_waluta.Add(0);
                        ile_walut = ile_walut + 1;
                    }

                    walutyPozostale.nastepnyRekord();
                }
            }
            catch
            {

            }
            // Parallel arrays: position j in each array belongs to the currency code at
            // temp_waluta[j].
            string[] temp_waluta = waluta.ToArray();
            decimal[] temp_netto_waluta = netto_waluta.ToArray();
            decimal[] temp_vat_waluta = vat_waluta.ToArray();
            decimal[] temp_brutto_waluta = brutto_waluta.ToArray();
            decimal[] temp_pozostalo_waluta = pozostalo_waluta.ToArray();

            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                suma_netto = suma_netto + Convert.ToDecimal(Grid.Rows[i].Cells["netto_r"].Value);
                suma_brutto = suma_brutto + Convert.ToDecimal(Grid.Rows[i].Cells["brutto_r"].Value);
                suma_vat = suma_vat + Convert.ToDecimal(Grid.Rows[i].Cells["vat_r"].Value);
                suma_pozostalo = suma_pozostalo + Convert.ToDecimal(Grid.Rows[i].Cells["colPozostalo"].Value);


                // Blank currencies were already turned into "PLN" by the query, so they are
                // counted here.
                if (Grid.Rows[i].Cells["colWaluta"].Value.ToString() == "PLN")
                {
                    suma_netto_pln = suma_netto_pln + Convert.ToDecimal(Grid.Rows[i].Cells["colNetto"].Value);
                    suma_vat_pln = suma_vat_pln + Convert.ToDecimal(Grid.Rows[i].Cells["vat_r"].Value);
                    suma_brutto_pln = suma_brutto_pln + Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto"].Value);
                    suma_pozostalo_pln = suma_pozostalo_pln + Convert.ToDecimal(Grid.Rows[i].Cells["colPozostalo"].Value);
                }
                else
                {
                    // Rows whose currency code is not in the dictionary list still count in the
                    // grand totals but in no currency row.
                    for (int j = 0; j < ile_walut; j++)
                    {
                        if (temp_waluta[j] == Grid.Rows[i].Cells["colWaluta"].Value.ToString())
                        {
                            temp_netto_waluta[j] = temp_netto_waluta[j] + Convert.ToDecimal(Grid.Rows[i].Cells["colNetto"].Value);
                            temp_vat_waluta[j] = temp_vat_waluta[j] + Convert.ToDecimal(Grid.Rows[i].Cells["vat_r"].Value);
                            temp_brutto_waluta[j] = temp_brutto_waluta[j] + Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto"].Value);
                            temp_pozostalo_waluta[j] = temp_pozostalo_waluta[j] + Convert.ToDecimal(Grid.Rows[i].Cells["colPozostalo"].Value);
                        }
                    }
                }
            }

            tTabela = new DataTable("Customers");
            DataColumn column1 = new DataColumn("razem");
            DataColumn column2 = new DataColumn("netto");
            DataColumn column3 = new DataColumn("vat");
            DataColumn column4 = new DataColumn("brutto");
            DataColumn column5 = new DataColumn("dozaplaty");
            tTabela.Columns.Add(column1);
            tTabela.Columns.Add(column2);
            tTabela.Columns.Add(column3);
            tTabela.Columns.Add(column4);
            tTabela.Columns.Add(column5);

            DataRow row1 = null;
            row1 = tTabela.NewRow();
            row1["razem"] = "Razem";
            row1["netto"] = suma_netto.ToString("N2");
            row1["vat"] = suma_vat.ToString("N2");
            row1["brutto"] = suma_brutto.ToString("N2");
            row1["dozaplaty"] = suma_pozostalo.ToString("N2");

            int wysokosc_tabela = 0;
            tTabela.Rows.Add(row1);
            // The breakdown is added only when the grand net differs from the PLN net, i.e. when
            // some non-PLN amount is present; e.g. a grand net of 530.00 against a PLN net of
            // 100.00 adds a PLN row plus one row for each currency whose net is not zero.
            if (suma_netto != suma_netto_pln)
            {
                row1 = tTabela.NewRow();
                row1["razem"] = "PLN";
                row1["netto"] = suma_netto_pln.ToString("N2");
                row1["vat"] = suma_vat_pln.ToString("N2");
                row1["brutto"] = suma_brutto_pln.ToString("N2");
                row1["dozaplaty"] = suma_pozostalo_pln.ToString("N2");
                // wysokosc_tabela counts the rows added below "Razem"; it drives the panel height.
                wysokosc_tabela = wysokosc_tabela + 1;
                tTabela.Rows.Add(row1);
                for (int j = 0; j < ile_walut; j++)
                {
                    if (temp_netto_waluta[j] != 0)
                    {
                        row1 = tTabela.NewRow();
                        row1["razem"] = temp_waluta[j];
                        row1["netto"] = temp_netto_waluta[j].ToString("N2");
                        row1["vat"] = temp_vat_waluta[j].ToString("N2");
                        row1["brutto"] = temp_brutto_waluta[j].ToString("N2");
                        row1["dozaplaty"] = temp_pozostalo_waluta[j].ToString("N2");
                        tTabela.Rows.Add(row1);
                        wysokosc_tabela = wysokosc_tabela + 1;
                    }
                }
            }


            gridRazem.Visible = true;
            panelSumowania.Visible = true;
            gridRazem.DataSource = tTabela;

            gridRazem.EnableHeadersVisualStyles = false;
            gridRazem.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;

            // The panel grows by at most two extra rows; any further currency rows stay inside
            // gridRazem without enlarging the panel.
            if (wysokosc_tabela > 2)
            {
                wysokosc_tabela = 2;
            }
            // Panel height is (44 + 23 per extra row) times the scale factor and it is pinned to
            // the bottom of the splitter; e.g. two extra rows at scale 1.0 give a 90-pixel panel
            // and a grid of splitter height minus 88 minus 46.
            panelSumowania.Height = (int)((44 + (wysokosc_tabela * 23)) * mDanePodstawowe.CalculateScaleFactor(this));
            panelSumowania.Location = new Point(2, spliter.Height - (int)((44 + (wysokosc_tabela * 23)) * mDanePodstawowe.CalculateScaleFactor(this)));
            Grid.Height = spliter.Height - (int)(88 * mDanePodstawowe.CalculateScaleFactor(this)) - (int)(wysokosc_tabela * 23 * mDanePodstawowe.CalculateScaleFactor(this));

            panelSumowania.Width = Grid.Width;
            gridRazem.Width = Grid.Width;
        }

        /// <summary>
        /// In LAN mode a non-admin can open a document by double-click only with bit 4 of
        /// p_SPRZEDAZ set; without it the double-click does nothing.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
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
        }

        /// <summary>
        /// Prints a copy of the selected document without showing the preview window.
        /// </summary>
        private void menuKopia_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            wDokument podglad;
            podglad = new wDokument(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "dok", false);
            podglad.MdiParent = mDanePodstawowe._MDI;
            podglad.DrukujKopie();
        }

        /// <summary>
        /// Prints a duplicate and then also shows the document window.
        /// </summary>
        private void mnuDrukujDuplikat_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            wDokument podglad;
            podglad = new wDokument(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "dok", false);
            podglad.MdiParent = mDanePodstawowe._MDI;
            podglad.DrukujDuplikat();
            podglad.Show();
        }

        private void btKorekta_Click(object sender, EventArgs e)
        {
            KorektaC();
        }
        /// <summary>
        /// Refuses corrections for the FPV, OFE, OFW, PFW, PRR and ZAM types. When the selected
        /// document already has a correction, id is replaced with what OstatniDokKorygowany returns
        /// for it, and that document is what the correction window receives. ZAL and KZAL documents
        /// go to their own correction window.
        /// </summary>
        private void KorektaC()
        {
            cDok dok = new cDok();
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            int id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            if (id == 0)
            {
                return;
            }


            dok.CzyJestDokumentPoId(id);
            if (dok.typ == JakiTyp("FPV"))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }
            else if (dok.typ == JakiTyp("OFE"))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }
            else if (dok.typ == JakiTyp("OFW"))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }
            else if (dok.typ == JakiTyp("PFW"))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }
            else if (dok.typ == JakiTyp("PRR"))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }
            else if (dok.typ == JakiTyp("ZAM"))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokumentu nie można korygować.");
                return;
            }
            if (dok.korekta != 0)
            {
                // dok is reloaded with the new id on the next line, so every later test, including
                // the ZAL and skorygowany checks, applies to that document.
                id = dok.OstatniDokKorygowany(id);
            }

            dok.CzyJestDokumentPoId(id);
            int skorygowany = dok.skorygowany;
            try
            {
                // Checked after the id switch, so a chain ending in a ZAL or KZAL document is also
                // routed to KorygujZAL.
                if (dok.typ == JakiTyp("ZAL") || dok.typ == JakiTyp("KZAL"))
                {
                    KorygujZAL(0);
                    return;
                }
                // Same reuse pattern as in EdytujC: a closed window is recreated, and a null
                // korekta throws here and is rebuilt in the catch.
                if (korekta.IsDisposed)
                {
                    korekta = null;
                    korekta = new fKorekta();
                    korekta.Wywolanie = 0;
                    korekta.Wywolanie_dok = this;
                }
                korekta.Wywolanie = 0;
                korekta.Wywolanie_dok = this;
                korekta.MdiParent = mDanePodstawowe._MDI;
                if (korekta.ID == 0)
                {
                    korekta.ID = id;
                }
                korekta.Show();
                // true is passed when the target document is itself a correction, false when it is
                // an original document.
                if (dok.skorygowany != 0)
                {
                    korekta.Odpalk(true);
                }
                else
                {
                    korekta.Odpalk(false);
                }

                korekta.Focus();
            }
            catch
            {
                korekta = new fKorekta();
                korekta.MdiParent = mDanePodstawowe._MDI;
                korekta.Wywolanie = 0;
                korekta.Wywolanie_dok = this;
                korekta.ID = id;
                korekta.Show();
                if (dok.skorygowany != 0)
                {
                    korekta.Odpalk(true);
                }
                else
                {
                    korekta.Odpalk(false);
                }
            }
        }

        private void IkonyNaPrzyciskach()
        {

            // Each toolbar button gets its image from cFunkcje.Icona by key when this method runs.
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
            btWiecej.Image = cFunkcje.Icona("icon_wiecej");
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
            btUsun.Image = cFunkcje.Icona("icon_usun");
            btKorekta.Image = cFunkcje.Icona("icon_korekta");
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
            btWyslijDoKsef.Image = cFunkcje.Icona("icon_ksef");
        }
    }
}
#pragma warning restore CA1416
#pragma warning restore IDE0017
#pragma warning restore IDE1006
