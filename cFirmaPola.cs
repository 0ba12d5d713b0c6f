/*
 * Gives typed access to the firma table. Every getter reads its column from the current record in
 * daneZBazy, and every setter only stages the value in a protected field, so a read after a set
 * still returns the stored value. Three columns, the SMTP password, vtt and config, pass through
 * EncryptSSL on staging and DecryptSSL on reading, both with the login key pair from
 * mDanePodstawowe. Two computed properties build a full street line from three getters and fetch
 * an account number through a fresh cBanki query.
 */
using System;

namespace ZaldeVel
{
    /// <summary>
    /// Kolumny tabeli firma (dane firmy i sprzedawcy, stare pola banków, e-mail i SMTP,
    /// zaszyfrowane VTT i konfiguracja licencji). Gettery czytają bieżący rekord, settery tylko
    /// odkładają wartości do zapisu w cFirma.
    /// </summary>
    internal class cFirmaPola : cDane
    {
        #region Definicje pól tabeli

        /// <summary>
        /// Each Pole_ constant is the exact column string handed to the typed readers, so changing
        /// a constant's value changes which column a property reads.
        /// </summary>
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_ULICA = "ulica";
        internal const string Pole_NR_DOMU = "nrdomu";
        internal const string Pole_NR_LOKALU = "nrlokalu";
        internal const string Pole_KOD_POCZTOWY = "kodpoczt";
        internal const string Pole_MIEJSCOWOSC = "miejscowosc";
        internal const string Pole_KRAJ = "kraj";
        /// <summary>
        /// The country is kept twice, as free text in kraj and as a number in kraj_id; the two
        /// getters read them independently and nothing here keeps them in step.
        /// </summary>
        internal const string Pole_KRAJ_ID = "kraj_id";
        internal const string Pole_WYSTAWIENIE = "wystawienie";
        internal const string Pole_NIP = "nip";
        /// <summary>
        /// The EU VAT prefix has its own column, nip2, apart from the NIP itself; the seller's
        /// counterpart is nip2sp.
        /// </summary>
        internal const string Pole_NIP_PREFIX_UE = "nip2";
        internal const string Pole_REGON = "regon";
        internal const string Pole_BDO = "bdo";
        internal const string Pole_KRS = "krs";
        // Dane sprzedawcy (gdy inny niż wystawca) mają końcówkę "sp", jak krajsp i krajsp_id.
        internal const string Pole_NAZWA_SPRZEDAWCY = "nazwasp";
        internal const string Pole_ULICA_SPRZEDAWCY = "ulicasp";
        internal const string Pole_NR_DOMU_SPRZEDAWCY = "nrdomusp";
        internal const string Pole_NR_LOKALU_SPRZEDAWCY = "nrlokalusp";
        /// <summary>
        /// The constant is spelled SPRZEWDACY and is referenced with that spelling by
        /// kodPocztowySprzedawcy; the column itself is kodpocztsp.
        /// </summary>
        internal const string Pole_KOD_POCZTOWY_SPRZEWDACY = "kodpocztsp";
        internal const string Pole_MIEJSCOWOSC_SPRZEDAWCY = "miejscowoscsp";
        internal const string Pole_KRAJ_SPRZEDAWCY = "krajsp";
        internal const string Pole_KRAJ_ID_SPRZEDAWCY = "krajsp_id";
        internal const string Pole_NIP_SPRZEDAWCY = "nipsp";
        internal const string Pole_NIP_PREFIX_UE_SPRZEDAWCY = "nip2sp";
        /// <summary>
        /// EUPLVATID and IMPLVATID are plain text columns without the sp suffix, read and staged as
        /// given.
        /// </summary>
        internal const string Pole_EUPLVATID = "euplvatid";
        internal const string Pole_IMPLVATID = "implvatid";
        internal const string Pole_REGON_SPRZEDAWCY = "regonsp";
        internal const string Pole_BDO_SPRZEDAWCY = "bdosp";
        internal const string Pole_KRS_SPRZEDAWCY = "krssp";
        internal const string Pole_OSOBA = "osoba";
        internal const string Pole_TEL1 = "tel1";
        internal const string Pole_TEL2 = "tel2";
        internal const string Pole_FAX = "fax";
        // Stare miejsca na banki firmy; rachunki są teraz w tabeli banki (cBanki).
        internal const string Pole_BANK = "bank";
        internal const string Pole_ADRES = "adres";
        internal const string Pole_NR_KONTA = "nr";
        internal const string Pole_BANK1 = "bank1";
        internal const string Pole_ADRES1 = "adres1";
        internal const string Pole_NR_KONTA1 = "nr1";
        internal const string Pole_BANK2 = "bank2";
        internal const string Pole_ADRES2 = "adres2";
        internal const string Pole_NR_KONTA2 = "nr2";
        internal const string Pole_BANK3 = "bank3";
        internal const string Pole_ADRES3 = "adres3";
        internal const string Pole_NR_KONTA3 = "nr3";
        internal const string Pole_BANK4 = "bank4";
        internal const string Pole_ADRES4 = "adres4";
        internal const string Pole_NR_KONTA4 = "nr4";
        internal const string Pole_BANK5 = "bank5";
        internal const string Pole_ADRES5 = "adres5";
        internal const string Pole_NR_KONTA5 = "nr5";
        internal const string Pole_OPIS = "opis";
        /// <summary>
        /// The description comes in two columns, opis and opis_dluga, each with its own property.
        /// </summary>
        internal const string Pole_OPIS_DLUGA = "opis_dluga";
        internal const string Pole_EMAIL = "email";
        internal const string Pole_WWW = "www";
        internal const string Pole_GWARANCJA = "gwarancja";
        internal const string Pole_LOGO = "logo";
        /// <summary>
        /// VAT exemption is a flag plus a text column for its legal basis; the flag is read through
        /// the boolean reader.
        /// </summary>
        internal const string Pole_ZWOLNIE_VAT = "zwolnienie_vat";
        internal const string Pole_PODSTAWA_ZWOLNIENIA = "podstawa_zwolnienia";
        /// <summary>
        /// The e-mail template columns (body, sender, BCC list, subject) are read and staged as
        /// plain text.
        /// </summary>
        internal const string Pole_EMAIL_BODY = "emailbody";
        internal const string Pole_EMAIL_FROM = "emailfrom";
        internal const string Pole_EMAIL_UDW = "emailudw";
        internal const string Pole_EMAIL_SUBJECT = "emailsubject";
        /// <summary>
        /// The SMTP server, user, port and SSL flag are stored as given, while the password column
        /// holds ciphertext.
        /// </summary>
        internal const string Pole_EMAIL_SMTP_SERVER = "emailsmtpserver";
        internal const string Pole_EMAIL_SMTP_USER = "emailsmtpuser";
        internal const string Pole_EMAIL_SMTP_PASS = "emailsmtppass";
        internal const string Pole_EMAIL_SMTP_PORT = "emailsmtpport";
        internal const string Pole_EMAIL_SMTP_SSL = "emailsmtpssl";
        /// <summary>
        /// The vtt and config columns hold the ciphertext produced by their setters, not the plain
        /// values.
        /// </summary>
        internal const string Pole_VTT = "vtt";
        internal const string Pole_CONFIG = "config";

        #endregion

        /// <summary>
        /// The staging fields are written only by the setters; _emailSmtpPass, _vtt and _config
        /// hold already encrypted text, and _nazwa comes from the base class.
        /// </summary>
        protected string _ulica;
        protected string _nrDomu;
        protected string _nrLokalu;
        protected string _kodPocztowy;
        protected string _miejscowosc;
        protected string _kraj;
        protected int _kraj_id;
        protected string _wystawienie;
        protected string _nip;
        protected string _nipPrefixUE;
        protected string _regon;
        protected string _bdo;
        protected string _krs;
        protected string _nazwaSprzedawcy;
        protected string _ulicaSprzedawcy;
        protected string _nrDomuSp;
        protected string _nrLokaluSp;
        protected string _kodPocztowySprzedawcy;
        protected string _miejscowoscSprzedawcy;
        protected string _krajSprzedawcy;
        protected int _krajIdSprzedawcy;
        protected string _nipSp;
        protected string _nipPrefixUESprzedawcy;
        protected string _EUPLVATID;
        protected string _IMPLVATID;
        protected string _regonSprzedawcy;
        protected string _bdoSprzedawcy;
        protected string _krsSprzedawcy;
        protected string _osoba;
        protected string _tel1;
        protected string _tel2;
        protected string _fax;
        protected string _opis;
        protected string _opis_dluga;
        protected string _email;
        protected string _www;
        /// <summary>
        /// _gw stages the gwarancja property; its name does not follow the column name.
        /// </summary>
        protected string _gw;
        /// <summary>
        /// Apart from the two country ids (int) and the two flags _zwolnieVat and _emailSmtpSsl
        /// (bool), every staging field is a string.
        /// </summary>
        protected bool _zwolnieVat;
        protected string _podstawaZwolnienia;
        protected string _emailBody;
        protected string _emailFrom;
        protected string _emailUDW;
        protected string _emailSubject;
        protected string _emailSmtpServer;
        protected string _emailSmtpUser;
        protected string _emailSmtpPass;
        /// <summary>
        /// The port is staged and read as text, so callers that need a number must parse it
        /// themselves.
        /// </summary>
        protected string _emailSmtpPort;
        protected bool _emailSmtpSsl;
        protected string _vtt;
        protected string _config;
        protected string _logo;


        // Hasło SMTP, VTT i konfiguracja są w bazie zaszyfrowane kluczem logowania (EncryptSSL):
        // getter zwraca tekst jawny, setter odkłada postać zaszyfrowaną (pusty tekst zostaje pusty).
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = value; }
        }
        public string ulica
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICA); }
            set { _ulica = value; }
        }
        public string nrDomu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_DOMU); }
            set { _nrDomu = value; }
        }
        public string nrLokalu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_LOKALU); }
            set { _nrLokalu = value; }
        }
        public string kodPocztowy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOD_POCZTOWY); }
            set { _kodPocztowy = value; }
        }
        public string miejscowosc
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC); }
            set { _miejscowosc = value; }
        }
        public string kraj
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ); }
            set { _kraj = value; }
        }
        public int kraj_id
        {
            // Read as an integer; how an empty or NULL column maps to a number is decided by
            // wartoscCalkowita.
            get { return daneZBazy.wartoscCalkowita(Pole_KRAJ_ID); }
            set { _kraj_id = value; }
        }
        public string wystawienie
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WYSTAWIENIE); }
            set { _wystawienie = value; }
        }
        public string nip
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP); }
            set { _nip = value; }
        }
        public string nipPrefixUE
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP_PREFIX_UE); }
            set { _nipPrefixUE = value; }
        }
        public string regon
        {
            get { return daneZBazy.wartoscTekstowa(Pole_REGON); }
            set { _regon = value; }
        }
        public string bdo
        {
            get { return daneZBazy.wartoscTekstowa(Pole_BDO); }
            set { _bdo = value; }
        }
        public string krs
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRS); }
            set { _krs = value; }
        }
        /// <summary>
        /// The seller properties read only the sp columns; nothing here falls back to the issuer's
        /// data when a seller column is empty.
        /// </summary>
        public string nazwaSprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA_SPRZEDAWCY); }
            set { _nazwaSprzedawcy = value; }
        }
        public string ulicaSprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICA_SPRZEDAWCY); }
            set { _ulicaSprzedawcy = value; }
        }
        public string nrDomuSp
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_DOMU_SPRZEDAWCY); }
            set { _nrDomuSp = value; }
        }
        public string nrLokaluSp
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_LOKALU_SPRZEDAWCY); }
            set { _nrLokaluSp = value; }
        }
        public string kodPocztowySprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOD_POCZTOWY_SPRZEWDACY); }
            set { _kodPocztowySprzedawcy = value; }
        }
        public string miejscowoscSprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC_SPRZEDAWCY); }
            set { _miejscowoscSprzedawcy = value; }
        }
        public string krajSprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ_SPRZEDAWCY); }
            set { _krajSprzedawcy = value; }
        }
        public int krajIdSprzedawcy
        {
            get { return daneZBazy.wartoscCalkowita(Pole_KRAJ_ID_SPRZEDAWCY); }
            set { _krajIdSprzedawcy = value; }
        }
        public string nipSp
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP_SPRZEDAWCY); }
            set { _nipSp = value; }
        }
        public string nipPrefixUESprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP_PREFIX_UE_SPRZEDAWCY); }
            set { _nipPrefixUESprzedawcy = value; }
        }
        public string EUPLVATID
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EUPLVATID); }
            set { _EUPLVATID = value; }
        }
        public string IMPLVATID
        {
            get { return daneZBazy.wartoscTekstowa(Pole_IMPLVATID); }
            set { _IMPLVATID = value; }
        }
        public string regonSprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_REGON_SPRZEDAWCY); }
            set { _regonSprzedawcy = value; }
        }
        public string bdoSprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_BDO_SPRZEDAWCY); }
            set { _bdoSprzedawcy = value; }
        }
        public string krsSprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRS_SPRZEDAWCY); }
            set { _krsSprzedawcy = value; }
        }
        public string osoba
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OSOBA); }
            set { _osoba = value; }
        }
        public string tel1
        {
            get { return daneZBazy.wartoscTekstowa(Pole_TEL1); }
            set { _tel1 = value; }
        }
        public string tel2
        {
            get { return daneZBazy.wartoscTekstowa(Pole_TEL2); }
            set { _tel2 = value; }
        }
        public string fax
        {
            get { return daneZBazy.wartoscTekstowa(Pole_FAX); }
            set { _fax = value; }
        }
        public string opis
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }
            set { _opis = value; }
        }
        public string opis_dluga
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS_DLUGA); }
            set { _opis_dluga = value; }
        }
        public string email
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL); }
            set { _email = value; }
        }
        public string www
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WWW); }
            set { _www = value; }
        }
        /// <summary>Ścieżka pliku z logo firmy.</summary>
        public string logo
        {
            get { return daneZBazy.wartoscTekstowa(Pole_LOGO); }
            set { _logo = value; }
        }
        public string gwarancja
        {
            get { return daneZBazy.wartoscTekstowa(Pole_GWARANCJA); }
            set { _gw = value; }
        }
        public bool zwolnieVat
        {
            // Boolean columns go through wartoscLogiczna, the same reader used for emailSmtpSsl.
            get { return daneZBazy.wartoscLogiczna(Pole_ZWOLNIE_VAT); }
            set { _zwolnieVat = value; }
        }
        public string podstawaZwolnienia
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PODSTAWA_ZWOLNIENIA); }
            set { _podstawaZwolnienia = value; }
        }
        public string emailBody
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_BODY); }
            set { _emailBody = value; }
        }
        public string emailFrom
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_FROM); }
            set { _emailFrom = value; }
        }
        public string emailUDW
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_UDW); }
            set { _emailUDW = value; }
        }
        public string emailSubject
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_SUBJECT); }
            set { _emailSubject = value; }
        }
        public string emailSmtpServer
        {
            // The server and user are plain text; among the SMTP settings only the password is
            // transformed.
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_SMTP_SERVER); }
            set { _emailSmtpServer = value; }
        }
        public string emailSmtpUser
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_SMTP_USER); }
            set { _emailSmtpUser = value; }
        }
        public string emailSmtpPass
        {
            // Decrypts on each read with logowanie_key and logowanie_iv as they are at call time;
            // the setter encrypts with the same pair, so a staged value is read back with whatever
            // pair is current when the getter runs.
            get { return mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_EMAIL_SMTP_PASS), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv); }
            set { _emailSmtpPass = value != "" ? mDanePodstawowe.EncryptSSL(value, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv) : ""; }
        }
        public string emailSmtpPort
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL_SMTP_PORT); }
            set { _emailSmtpPort = value; }
        }
        public bool emailSmtpSsl
        {
            get { return daneZBazy.wartoscLogiczna(Pole_EMAIL_SMTP_SSL); }
            set { _emailSmtpSsl = value; }
        }
        public string vtt
        {
            get { return mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_VTT), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv); }
            // This follows the same pattern as the SMTP password: code reading _vtt directly sees
            // encrypted text, while the vtt getter returns decrypted text.
            set { _vtt = value != "" ? mDanePodstawowe.EncryptSSL(value, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv) : ""; }
        }
        public string config
        {
            get { return mDanePodstawowe.DecryptSSL(daneZBazy.wartoscTekstowa(Pole_CONFIG), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv); }
            // Config is staged encrypted too; the plain text exists only as the setter's argument
            // and the getter's result.
            set { _config = value != "" ? mDanePodstawowe.EncryptSSL(value, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv) : ""; }
        }

        /// <summary>Ulica z numerem domu i lokalu, np. "Polna 5/2".</summary>
        public string ulicaPelna
        {
            // Builds the line from separate getter calls, so for ulica "Polna", nrDomu "5" and
            // nrLokalu "" the result is "Polna 5". A non-empty lokal adds "/" and its number, and
            // an empty nrDomu still leaves the space, giving "Polna ".
            get { return ulica + " " + nrDomu + (nrLokalu != "" ? "/" + nrLokalu : ""); }
        }

        /// <summary>Numer rachunku pierwszego banku firmy (tabela banki), "" gdy firma nie ma banku.</summary>
        public string domyslnyNrKonta
        {
            get
            {
                // Each read creates a new cBanki and calls Odswiez, so the banks table is queried
                // anew every time; read the value once into a local when it is needed repeatedly.
                cBanki banki = new cBanki();
                banki.Odswiez();
                // The number comes from cBanki's current record after Odswiez, not from any of the
                // legacy nr columns of the firma table.
                return banki.nrKonta;
            }
        }
    }
}
