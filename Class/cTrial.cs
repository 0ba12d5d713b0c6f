using System;
using System.Diagnostics;
using System.Globalization;

namespace ZaldeVel.Class
{
    /// <summary>
    /// Okres próbny programu. Flagi próbne (Trial, Trial2, TrialWZ, TrialCMR, TrialKSeF) startują
    /// od 0 i ustawia je tylko cDostep z licencji; cTrial żadnej nie włącza. Gdy próba trwa, liczy
    /// dni od jej pierwszego dnia (zapisanego w parametrach), a po ich upływie ją kończy. Data
    /// późniejsza niż dzisiejsza na zapisanym dokumencie znaczy cofnięty zegar: jest zapamiętywana
    /// i od niej liczy się upływ dni.
    /// </summary>
    class cTrial
    {
        private const int DniProby = 30;
        private const string ParametrPoczatek = "TrialPoczatek";
        private const string ParametrCofnietaData = "TrialCofnietaData";

        /// <summary>
        /// Próba trwa przy włączonej fladze próbnej; darmowa wersja MF 2 (Trial bez Trial2) nie
        /// ma limitu dni.
        /// </summary>
        private static bool CzyProba()
        {
            return (mDanePodstawowe.Trial == 1 && mDanePodstawowe.MF != 2) || mDanePodstawowe.Trial2 > 0
                || mDanePodstawowe.TrialWZ == 1 || mDanePodstawowe.TrialCMR == 1 || mDanePodstawowe.TrialKSeF == 1;
        }

        private static DateTime Data(string nazwa)
        {
            DateTime data;
            if (mDanePodstawowe.mParametry != null && DateTime.TryParseExact(mDanePodstawowe.mParametry.CzyJest(nazwa), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
                return data;
            return DateTime.MinValue;
        }

        /// <summary>Dni próby, które zostały; 0, gdy próba nie trwa albo minęła.</summary>
        internal static int PozostaloDni()
        {
            if (!CzyProba())
                return 0;
            DateTime poczatek = Data(ParametrPoczatek);
            if (poczatek == DateTime.MinValue)
                poczatek = DateTime.Today;
            DateTime dzis = DateTime.Today;
            DateTime cofnieta = Data(ParametrCofnietaData);
            if (cofnieta > dzis)
                dzis = cofnieta;
            int dni = DniProby - (dzis - poczatek).Days;
            return dni > 0 ? dni : 0;
        }

        /// <summary>
        /// Przy starcie: zapisuje pierwszy dzień próby, a gdy jej dni minęły, kończy ją (wyłącza
        /// flagi próbne i to, co dawały) i mówi o tym użytkownikowi.
        /// </summary>
        internal static void SprawdzCzyWersjaDemo()
        {
            if (!CzyProba())
                return;
            if (Data(ParametrPoczatek) == DateTime.MinValue)
                mDanePodstawowe.mParametry.Zapisz(ParametrPoczatek, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            if (PozostaloDni() > 0)
                return;

            mDanePodstawowe.Trial = 0;
            mDanePodstawowe.Trial2 = 0;
            if (mDanePodstawowe.TrialWZ == 1)
                mDanePodstawowe.modulWZ = 0;
            if (mDanePodstawowe.TrialCMR == 1)
                mDanePodstawowe.modulCMR = 0;
            if (mDanePodstawowe.TrialKSeF == 1)
                mDanePodstawowe.modulKSeF = 0;
            mDanePodstawowe.TrialWZ = 0;
            mDanePodstawowe.TrialCMR = 0;
            mDanePodstawowe.TrialKSeF = 0;
            if (string.IsNullOrEmpty(mDanePodstawowe.licKlucz))
            {
                mDanePodstawowe.PRO = 0;
                mDanePodstawowe.PROPLUS = 0;
                mDanePodstawowe.LAN = 0;
            }
            cFunkcje.OknoWiadomosciInformacyjne("Okres testowy programu zakończył się.\nAby dalej korzystać z pełnej wersji, kup licencję.");
        }

        /// <summary>
        /// Zapamiętuje datę wystawienia zapisanego dokumentu, gdy jest późniejsza od dzisiejszej
        /// (zegar cofnięty) i od dotąd zapamiętanej; tylko w czasie próby.
        /// </summary>
        internal static void ZapisCofnietejDaty(string dataWystawienia)
        {
            DateTime data;
            if (!CzyProba() || !DateTime.TryParse(dataWystawienia, out data))
                return;
            if (data.Date > DateTime.Today && data.Date > Data(ParametrCofnietaData))
                mDanePodstawowe.mParametry.Zapisz(ParametrCofnietaData, data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }

        /// <summary>Przy zamykaniu programu w czasie próby proponuje zakup licencji.</summary>
        internal static void OtwarcieOknaKup()
        {
            if (!CzyProba())
                return;
            if (cFunkcje.OknoWiadomosciPytanie("Korzystasz z testowej wersji programu. Pozostało dni: " + PozostaloDni().ToString() + ".\nCzy chcesz kupić licencję?") == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    Process.Start("https://www." + mDanePodstawowe.StronaWWW + "/produkty,47.html");
                }
                catch
                {
                }
            }
        }
    }
}
