using System.Linq;

namespace ZaldeVel
{
    static class cRozszerzenia
    {
        /// <summary>
        /// Cuts the text to at most dlugosc characters; null stays null.
        /// </summary>
        public static string PrzytnijTekst(this string tekst, int dlugosc)
        {
            if (tekst == null || tekst.Length <= dlugosc) return tekst;
            return tekst.Substring(0, dlugosc);
        }

        /// <summary>
        /// Checks the NIP checksum: ten digits, the weighted sum of the first nine (weights
        /// 6,5,7,2,3,4,5,6,7) modulo 11 equals the tenth digit.
        /// </summary>
        public static bool IsValidNIP(string nip)
        {
            if (nip == null || nip.Length != 10 || !nip.All(char.IsDigit)) return false;
            int[] wagi = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            int suma = 0;
            for (int i = 0; i < 9; i++)
                suma += wagi[i] * (nip[i] - '0');
            return suma % 11 == nip[9] - '0';
        }

        /// <summary>
        /// Ticks the banks whose ids are in banki (comma-separated, as BankiZFormy writes them to
        /// dok.bank). With odznaczPozostale the other banks are unticked, so the list shows only
        /// these; otherwise ticks already there stay.
        /// </summary>
        public static void ZaznaczWybraneBanki(CheckedComboBox lista, string banki, bool odznaczPozostale)
        {
            string[] wybrane = (banki ?? "").Split(',').Select(b => b.Trim()).ToArray();
            for (int i = 0; i < lista.Items.Count; i++)
            {
                bool zaznacz = wybrane.Contains(((CCBoxItem)lista.Items[i]).Value.ToString());
                if (zaznacz || odznaczPozostale)
                    lista.SetItemChecked(i, zaznacz);
            }
        }
    }
}
