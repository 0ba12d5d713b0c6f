/*
 * Queries the Ministry of Finance VAT status SOAP service for one NIP and shows the reply in a
 * message box. Sprawdz keeps only the digits and passes them to the static Execute. Execute builds
 * the client from mDanePodstawowe settings, maps the reply code to an icon, and reports any
 * exception from the call as the service not responding.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel.Class
{
    class cSprawdzaniePodatnika
    {
        /// <summary>
        /// Holds the digits-only NIP from the last Sprawdz call; nothing else in this class reads
        /// it.
        /// </summary>
        private string Nip;

        /// <summary>
        /// Sprawdza czy podatnik jest zgoodny z informacja z Ministerswta Finansow
        /// </summary>
        /// <param name="NIP"></param>
        public static void Execute(string NIP)
        {
            Cursor.Current = Cursors.Default;
            SprawdzVatMF.WeryfikacjaVATClient Sprawdz = new SprawdzVatMF.WeryfikacjaVATClient(mDanePodstawowe.WiazanieSoap(mDanePodstawowe.AdresUslugi(SprawdzVatMF.WeryfikacjaVATNs.Adres)), new System.ServiceModel.EndpointAddress(mDanePodstawowe.AdresUslugi(SprawdzVatMF.WeryfikacjaVATNs.Adres)));
            try
            {
                SprawdzVatMF.TWynikWeryfikacjiVAT Webrely = Sprawdz.SprawdzNIP(NIP);
                MessageBoxIcon ikona = MessageBoxIcon.None;
                // N, I, D and X show a stop icon and Z a warning, while C or any unlisted code
                // shows no icon; the text comes from Komunikat.
                switch (Convert.ToString(Webrely.Kod))
                {
                    case "N":
                        ikona = MessageBoxIcon.Stop; break;
                    case "C":
                        ikona = MessageBoxIcon.None; break;
                    case "Z":
                        ikona = MessageBoxIcon.Warning; break;
                    case "I":
                        ikona = MessageBoxIcon.Stop; break;
                    case "D":
                        ikona = MessageBoxIcon.Stop; break;
                    case "X":
                        ikona = MessageBoxIcon.Stop; break;
                }

                Cursor.Current = Cursors.Default;
                MessageBox.Show(Webrely.Komunikat, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.OK, ikona);
            }
            catch
            {
                Cursor.Current = Cursors.Default;
                cFunkcje.OknoWiadomosciBlad("Serwis Sprawdź status VAT Ministerstwa Finansów nie odpowiada. Spróbuj później.");
            }

        }
        /// <summary>
        /// Sprawdza czy podatnik jest zgoodny z informacja z Ministerswta Finansow
        /// </summary>
        /// <param name="NIP"></param>
        public void Sprawdz(string NIP)
        {
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^0-9]");
            // Example: "PL 123-456-32-18" becomes "1234563218", so a country prefix is dropped as
            // well.
            Nip = rgx.Replace(NIP, "");
            Execute(Nip);
        }
    }
}
