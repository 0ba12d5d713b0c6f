/*
 * Holds the uzytkownik column names and properties whose getters and setters use different
 * storage. Getters read the current record of daneZBazy, and setters only fill the underscored
 * fields that cUzytkownik writes. A value just set is therefore not returned by its getter until
 * the row is saved and loaded again. pass and token also encrypt and decrypt with the login key
 * and iv.
 */
namespace ZaldeVel
{
    class cUzytkownikPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NAZWISKO = "nazwisko";
        internal const string Pole_HASLO = "haslo";
        internal const string Pole_PASS = "pass";
        internal const string Pole_CZYUSUNAC = "czyusunac";
        internal const string Pole_ADMIN = "admin";
        /// <summary>
        /// The rights are stored as integer columns p1 to p15, created as calkowity in
        /// cUzytkownikBaza.
        /// </summary>
        internal const string Pole_PRAWA_SPRZEDAZ = "p1";
        internal const string Pole_PRAWA_ZAKUPY = "p2";
        internal const string Pole_PRAWA_KONTRAHENCI = "p3";
        internal const string Pole_PRAWA_TOWARY = "p4";
        internal const string Pole_PRAWA_FINANSE = "p5";
        internal const string Pole_PRAWA_OFERTY = "p6";
        internal const string Pole_PRAWA_WZ = "p7";
        internal const string Pole_PRAWA_CMR = "p8";
        internal const string Pole_PRAWA_NOTY = "p9";
        internal const string Pole_PRAWA_HANDLOWCY = "p10";
        internal const string Pole_PRAWA_KILOMETROWKA = "p11";
        internal const string Pole_PRAWA_PRZELEWY = "p12";
        internal const string Pole_PRAWA_RAPORTY = "p13";
        internal const string Pole_PRAWA_USTAWIENIA = "p14";
        internal const string Pole_PRAWA_KSEF = "p15";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
        internal const string Pole_TOKEN = "token";

        /// <summary>
        /// These fields are written by Dodaj and Zapisz; _pass holds the already encrypted
        /// password.
        /// </summary>
        protected string _haslo;
        protected string _pass;
        protected int _czyUsunac;
        protected string _nazwisko;
        protected int _prawaSprzedaz;
        protected int _prawaZakupy;
        protected int _prawaKontrahenci;
        protected int _prawaTowary;
        protected int _prawaFinanse;
        protected int _prawaOferty;
        protected int _prawaWz;
        protected int _prawaCmr;
        protected int _prawaNoty;
        protected int _prawaHandlowcy;
        protected int _prawaKilometrowka;
        protected int _prawaPrzelewy;
        protected int _prawaRaporty;
        protected int _prawaUstawienia;
        protected int _prawaKsef;
        protected string _token;
        protected int _admin;

        /// <summary>
        /// The getter reads the loaded row, while the setter fills _nazwa, which Odswiez and
        /// CzyJest use as the search key.
        /// </summary>
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = value; }
        }
        public int prawaSprzedaz
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_SPRZEDAZ); }
            set { _prawaSprzedaz = value; }
        }
        public int prawaZakupy
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_ZAKUPY); }
            set { _prawaZakupy = value; }
        }
        public int prawaKontrahenci
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_KONTRAHENCI); }
            set { _prawaKontrahenci = value; }
        }
        public int prawaTowary
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_TOWARY); }
            set { _prawaTowary = value; }
        }
        public int prawaFinanse
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_FINANSE); }
            set { _prawaFinanse = value; }
        }
        public int prawaOferty
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_OFERTY); }
            set { _prawaOferty = value; }
        }
        public int prawaWz
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_WZ); }
            set { _prawaWz = value; }
        }
        public int prawaCmr
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_CMR); }
            set { _prawaCmr = value; }
        }
        public int prawaNoty
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_NOTY); }
            set { _prawaNoty = value; }
        }
        public int prawaHandlowcy
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_HANDLOWCY); }
            set { _prawaHandlowcy = value; }
        }
        public int prawaKilometrowka
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_KILOMETROWKA); }
            set { _prawaKilometrowka = value; }
        }
        public int prawaPrzelewy
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_PRZELEWY); }
            set { _prawaPrzelewy = value; }
        }
        public int prawaRaporty
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_RAPORTY); }
            set { _prawaRaporty = value; }
        }
        public int prawaUstawienia
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_USTAWIENIA); }
            set { _prawaUstawienia = value; }
        }
        public int prawaKsef
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRAWA_KSEF); }
            set { _prawaKsef = value; }
        }

        public string haslo
        {
            get { return daneZBazy.wartoscTekstowa(Pole_HASLO); }
            set { _haslo = value; }
        }

        /// <summary>
        /// The getter decrypts the stored column. The setter encrypts any non-empty value and keeps
        /// "" as "", so a cleared password is stored as empty text, which czyJestHaslo tests with
        /// &lt;&gt;''.
        /// </summary>
        public string pass
        {
            get { return mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_PASS), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv) ; }
            set { _pass = value != "" ? mDanePodstawowe.EncryptSSL(value, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv) : ""; }
        }

        public string nazwisko
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWISKO); }
            set { _nazwisko = value; }
        }
        public int admin
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ADMIN); }
            set { _admin = value; }
        }
        public int czyUsunac
        {
            get { return daneZBazy.wartoscCalkowita(Pole_CZYUSUNAC); }
            set { _czyUsunac = value; }
        }

        public string token
        {
            get
            {
                if (daneZBazy.wartoscTekstowa(Pole_TOKEN) != "")
                {
                    // The decrypted text has the form "token;password", built by TokenSzyfrowany.
                    string[] czesci = mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_TOKEN), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv).Split(';');
                    try
                    {
                        // The token is returned only when its password part equals the current
                        // decrypted pass. For example, "abc;x1" with pass "x1" gives "abc", but
                        // after the password becomes "y2" without the token being rewritten, the
                        // result is "". Text without ';' throws on czesci[1], and the catch also
                        // returns "".
                        if (pass == czesci[1])
                            return czesci[0];
                        return "";
                    }
                    catch
                    {
                        return "";
                    }
                }
                return "";
            }
            // The setter keeps the plain token; it is encrypted only when TokenSzyfrowany runs
            // during a save.
            set { _token = value; }
        }
    }
}
