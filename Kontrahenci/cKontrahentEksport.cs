/*
 * Writes every customer row with status 0 from the klienci table to a semicolon-separated UTF-8
 * text file, ordered by id, with one header line and then one line per row. Export creates or
 * overwrites the file and shows a progress window that advances once per row. Each line is built
 * by concatenating columns, with many text fields wrapped in double quotes and passed through
 * zmiana so embedded line breaks cannot split a record. Any exception resets the cursor and ends
 * in an error message box instead of propagating, and success ends in an information box.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
    class cKontrahentEksport
    {
        /// <summary>
        /// Replaces CRLF first and only then a lone LF, so "a\r\nb" becomes "a~~b" rather than
        /// "a\r~~b"; a lone CR is left unchanged.
        /// </summary>
        private string zmiana(string dane)
        {
            return dane.Replace("\r\n", "~~").Replace("\n", "~~");
        }

        public void Export(string nazwaPliku)
        {
            // An empty name returns silently with no message, while a null name passes this check
            // and fails at the FileStream below, which lands in the catch.
            if (nazwaPliku == "")
               return; 

            String dane = "";

            try
            {
                // FileMode.Create truncates an existing file, so a failed export can leave a
                // partial file behind.
                using (System.IO.FileStream fs = new System.IO.FileStream(nazwaPliku, System.IO.FileMode.Create))
                {
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


                    // otwieranie pliku w formacie Unicode (do obsługi polskich liter)
                    System.IO.StreamWriter str = new System.IO.StreamWriter(fs, Encoding.GetEncoding("UTF-8"));


                    fProgresBar pasek = new fProgresBar();
                    pasek.Show();
                    pasek.setText("Eksport kontrahentów");
                    pasek.SetValue(0);


                    System.Data.DataTable dt = mDanePodstawowe.mDB.rs_datatabel("select * from klienci where status = 0 order by id ", 0);

                    // The header order must stay in step with the concatenation below, because
                    // columns are matched by position only.
                    dane = "id;kod;nazwa;ulica;nr domu;nr lokalu;kod pocztowy;miejscowość;kraj;eu;nip;krs;regon;pesel;nrdowodu;osoba;email;tel;kontakt;odbiorca;odbiorca cd;ulica od;nr domu od; nr lokalu od;kod pocztowy od;miejscowość od; kraj od;nip od;regon od;opis;bank;nr konta;typ odbiorca;typ dostawca;notatka;temin;domyslny bank;rabat;TP;cennik;";
                    str.WriteLine(dane);


                    // ustawia Paskowi maksymalna wartosc
                    pasek.SetMax(dt.Rows.Count);

                    foreach (System.Data.DataRow rs in dt.Rows)
                    {
                        // Columns follow the header: indeks goes under "kod" and nip2 under "eu".
                        // Postal code, nip, krs, regon and pesel are unquoted. The two type flags
                        // become "tak" or an empty string, and a DBNull there makes
                        // Convert.ToBoolean throw, which aborts the whole export. termin, nrbanku,
                        // rabat, jpk_tp and cennik skip zmiana.
                        dane = rs["id"].ToString() + ";\"" +
                            zmiana(rs["indeks"].ToString()) + "\";\"" +
                            zmiana(rs["nazwa"].ToString()) + "\";\"" +
                            zmiana(rs["ulica"].ToString()) + "\";\"" + 
                            zmiana(rs["nrdomu"].ToString()) + "\";\"" + 
                            zmiana(rs["nrlokalu"].ToString()) + "\";" + 
                            zmiana(rs["kodpoczt"].ToString()) + ";\"" + 
                            zmiana(rs["miejscowosc"].ToString()) + "\";\"" + 
                            zmiana(rs["kraj"].ToString()) + "\";" +
                            zmiana(rs["nip2"].ToString()) + ";" +
                            zmiana(rs["nip"].ToString()) + ";" +
                            zmiana(rs["krs"].ToString()) + ";" +
                            zmiana(rs["regon"].ToString()) + ";" +
                            zmiana(rs["pesel"].ToString()) + ";\"" +
                            zmiana(rs["nrdowodu"].ToString()) + "\";\"" +
                            zmiana(rs["osoba"].ToString()) + "\";\"" + 
                            zmiana(rs["email"].ToString()) + "\";\"" + 
                            zmiana(rs["tel"].ToString()) + "\";\"" + 
                            zmiana(rs["kontakt"].ToString()) + "\";\"" + 
                            zmiana(rs["odbiorca"].ToString()) + "\";\"" +
                            zmiana(rs["odbiorca2"].ToString()) + "\";\"" + 
                            zmiana(rs["ulicaod"].ToString()) + "\";\"" + 
                            zmiana(rs["nrdomuod"].ToString()) + "\";\"" + 
                            zmiana(rs["nrlokaluod"].ToString()) + "\";" + 
                            zmiana(rs["kodpocztowyod"].ToString()) + ";\"" + 
                            zmiana(rs["miejscowoscod"].ToString()) + "\";\"" + 
                            zmiana(rs["krajod"].ToString()) + "\";" +
                            zmiana(rs["nipod"].ToString()) + ";" +
                            zmiana(rs["regonod"].ToString()) + ";\"" +
                            zmiana(rs["opis"].ToString()) + "\";\"" +
                            zmiana(rs["bank"].ToString()) + "\";\"" + 
                            zmiana(rs["nr"].ToString())+"\";\"" +
                            (Convert.ToBoolean(rs["typ_odbiorca"]) ? "tak" : "") + "\";\"" +
                            (Convert.ToBoolean(rs["typ_dostawca"]) ? "tak" : "") + "\";\"" +
                            zmiana(rs["notatka"].ToString()) + "\";\"" + 
                            rs["termin"].ToString() + "\";\"" +
                            rs["nrbanku"].ToString() + "\";" +
                            rs["rabat"].ToString() + ";" +
                            rs["jpk_tp"].ToString() + ";" +
                            rs["cennik"].ToString();
                        str.WriteLine(dane);
                        pasek.Step();

                    }


                    pasek.Close();

                    // Closing the writer flushes its buffer into the stream; the using block then
                    // disposes the stream itself.
                    str.Close();

                    Cursor.Current = System.Windows.Forms.Cursors.Default;



                }
                // Shown only after the using block has closed the file, so the message appears
                // once the data is on disk.
                cFunkcje.OknoWiadomosciInformacyjne("Eksport kontrahentów wykonany.");

            }
            catch
            {
                // The error path resets the cursor because the success path never reaches its own
                // reset.
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                cFunkcje.OknoWiadomosciBlad("Nie można wykonać eksportu kontrahentów.");
            }
        }
    }
}
