/*
 * Records sessions in uzytkownik_log. The constructor captures the machine name, the first DNS
 * address of the host and the current user id. Dodaj inserts a row with the login date, and
 * Wylogowanie sets the logout date on matching rows that are still open, so both depend on values
 * captured on the same machine.
 */
namespace ZaldeVel
{
    using System;
    using System.Net;

    class cUzytkownikLog : cUzytkownikLogPola
    {
        public cUzytkownikLog()
        {
            _urzadzenie = Environment.MachineName;
            // Takes the first address that the DNS lookup of the host's own name returns, so the
            // recorded IP follows the order of that list.
            _ip = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();
            _uzytkownik_id = mDanePodstawowe.idUzytkownik;
        }

        public void Dodaj()
        {
            object[,] t2 = new object[5, 2];
            t2[0, 0] = Pole_FIRMA;
            t2[0, 1] = mDanePodstawowe.IDFirmy;
            t2[1, 0] = Pole_UZYTKOWNIK_ID;
            t2[1, 1] = _uzytkownik_id;
            t2[2, 0] = Pole_URZADZENIE;
            t2[2, 1] = _urzadzenie;
            t2[3, 0] = Pole_IP;
            t2[3, 1] = _ip;
            t2[4, 0] = Pole_DATA_LOGOWANIA;
            // For MySQL only the date part is written, with no time, in yyyy-MM-dd form.
            t2[4, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd") : DateTime.Now.ToString();
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik_log", t2, "");
        }

        public void Wylogowanie(int idUzytkownik)
        {
            object[,] t2 = new object[1, 2];
            t2[0, 0] = Pole_DATA_WYLOGOWANIA;
            t2[0, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd") : DateTime.Now.ToString();

            string t3;
            t3 = " ";
            if (mDanePodstawowe.MySql == 1)
                t3 = t3 + Pole_DATA_WYLOGOWANIA + " is null ";
            else
                t3 = t3 + Pole_DATA_WYLOGOWANIA + " is  null ";
            // Every open row for this device, IP and user gets the same logout date, so several
            // open sessions close together.
            t3 = t3 + " and " + Pole_URZADZENIE + "='" + cFunkcje.KonwersjaDoSql(_urzadzenie) + "'";
            t3 = t3 + " and " + Pole_IP + "='" + _ip + "'";
            t3 = t3 + " and " + Pole_UZYTKOWNIK_ID + "=" + idUzytkownik.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik_log", t2, t3);
        }
    }
}
