/*
 * Exports every product row with status 0 to a semicolon-separated UTF-8 text file: a header line,
 * then one line per product in id order. Export picks the query by the MySql flag, builds each
 * line from the row's columns, steps a progress window once per row, and finally shows a success
 * or error message. Text fields pass through zmiana so that each record stays on a single line.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace ZaldeVel.Towary
{
    class cGoogsIE
    {
        /// <summary>
        /// CRLF is replaced before lone LF, so "a\r\nb" becomes "a~~b" and not "a\r~~b"; a lone CR
        /// is left in place.
        /// </summary>
        private string zmiana(string dane)
        {
            return dane.Replace("\r\n", "~~").Replace("\n", "~~");
        }
        public void Export(string nazwaPliku)
        {
            // An empty name returns without creating a file, opening a window or showing a
            // message, while a null name passes this check and ends in the error message below.
            if (nazwaPliku == "")
                return;
            string linia = "";
            try
            {
                // FileMode.Create truncates an existing file of the same name.
                using (FileStream fs = new FileStream(nazwaPliku, FileMode.Create))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("UTF-8"));
                    fProgresBar wskaznik = new fProgresBar();
                  
                    wskaznik.Show();
                    wskaznik.setText("Export towarów");
                    wskaznik.SetValue(0);
                    DataTable rs1 = null;
                    // The two queries differ only in if versus iif; in both, stan comes out as 0
                    // for rows whose rodzaj is true, and vatn is the slownik code joined through
                    // towar.vat.
                    if (mDanePodstawowe.MySql == 1)
                        rs1 = mDanePodstawowe.mDB.rs_datatabel("Select towar.*, slownik.kod as vatn, if(towar.rodzaj,0, towar.stan) as stan from  towar LEFT JOIN slownik ON towar.vat = slownik.id where status=0 order by towar.id ", 0);
                    else
                        rs1 = mDanePodstawowe.mDB.rs_datatabel("Select towar.*, slownik.kod as vatn, iif(towar.rodzaj,0, towar.stan) as stan from  towar LEFT JOIN slownik ON towar.vat = slownik.id where status=0 order by towar.id ", 0);
                    // The 23 header names match, in order, the 23 values joined for each row
                    // below.
                    linia = "id;kod;nazwa;pkwiu;ean;jm;vat;netto a;brutto a;netto b;brutto b;netto c;brutto c;netto d;brutto d;stan;kosztowy;połowa vat;usługa;gwarancja;GTU;MPP;notatka";
                    sw.WriteLine(linia);
                    wskaznik.SetMax(rs1.Rows.Count);
                    foreach (DataRow rs in rs1.Rows)
                    {
                        // Only kod, nazwa, pkwiu and ean are wrapped in quotes; stan, kosztowy and
                        // polowavat become 0 unless PROPLUS is positive, and usługa is "tak" only
                        // when rodzaj reads as "1".
                        linia = rs["id"].ToString() + ";\"" +
                                zmiana(rs["indeks"].ToString()) + "\";\"" +
                                zmiana(rs["nazwa_dluga"].ToString()) + "\";\"" +
                                zmiana(rs["pkwiu"].ToString()) + "\";\"" +
                                zmiana(rs["ean"].ToString()) + "\";" +
                                zmiana(rs["jm"].ToString()) +";"+
                                zmiana(rs["vatn"].ToString()) +";"+
                                rs["cena"].ToString() + ";" +
                                rs["cenab"].ToString() + ";" +
                                rs["cena2"].ToString() + ";" +
                                rs["cenab2"].ToString() + ";" +
                                rs["cena3"].ToString() + ";" +
                                rs["cenab3"].ToString() + ";" +
                                rs["cena4"].ToString() + ";" +
                                rs["cenab4"].ToString() + ";" +
                                (mDanePodstawowe.PROPLUS>0 ? rs["stan"].ToString() : "0")  + ";" +
                                (mDanePodstawowe.PROPLUS > 0 ? rs["kosztowy"].ToString() : "0") + ";" +
                                (mDanePodstawowe.PROPLUS > 0 ? rs["polowavat"].ToString() : "0") + ";" + 
                                (rs["rodzaj"].ToString() == "1" ? "tak" : "") + ";" +
                                zmiana(rs["gw"].ToString()) + ";" + 
                                zmiana(rs["gtu"].ToString()) + ";" + 
                                zmiana(rs["podzielnaplatnosc"].ToString()) + ";" + 
                                zmiana(rs["notatka"].ToString());
                        sw.WriteLine(linia);
                        wskaznik.Step();
                    }
         
                    wskaznik.Close();
                    // Closing the writer flushes its buffered text into the file before the using
                    // block disposes the stream.
                    sw.Close();
                    Cursor.Current = Cursors.Default;
                }
                cFunkcje.OknoWiadomosciInformacyjne("Eksport towarów wykonany.");
            }
            catch
            {
                // Any exception from opening the file, running the query or writing lands here, so
                // the success message is skipped.
                Cursor.Current = Cursors.Default;
                cFunkcje.OknoWiadomosciBlad("Nie można wykonać eksportu towarów.");
            }
        }
     }
}
