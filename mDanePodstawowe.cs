using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Stan globalny programu: nazwa i ścieżki, ustawienia lokalne, połączenie z bazą, licencja i moduły,
/// zalogowany użytkownik i jego prawa, ustawienia dokumentów, wydruków i drukarki fiskalnej oraz
/// funkcje pomocnicze. Flagi licencji i wersji próbnych startują od 0; ustawia je tylko cDostep.
/// </summary>
internal static partial class mDanePodstawowe
{
    #region Program

    internal const string NazwaProgramu = "ZaldeVel";
    /// <summary>Odmiana programu: 0 ZaldeVel, 1 MegaFakturka, 2 FakturyPro.</summary>
    internal static int MF = 0;
    internal const string StronaWWW = "zaldevel.example";
    /// <summary>Adres, pod którym program sprawdza numer najnowszej wersji.</summary>
    internal static string SprawdzanieNoweWersji = "https://www." + StronaWWW + "/aktualizacja/wersja.json";

    /// <summary>Folder danych programu (baza Access, ustawienia, licencja, logi, archiwum, raporty); tworzony, gdy go brak.</summary>
    internal static string SciezkaDoPlikow()
    {
        string sciezka = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), NazwaProgramu);
        if (!Directory.Exists(sciezka))
        {
            Directory.CreateDirectory(sciezka);
        }
        return sciezka;
    }

    /// <summary>Folder pliku wykonywalnego programu.</summary>
    internal static string SciezkaDoProgramu()
    {
        return Path.GetDirectoryName(Application.ExecutablePath);
    }

    /// <summary>Separator dziesiętny bieżącej kultury, np. "," dla pl-PL.</summary>
    internal static string Przecinek
    {
        get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
    }

    #endregion

    #region Ustawienia lokalne i baza danych

    internal static ZaldeVel.Settings oSettings;
    /// <summary>1 = baza MySQL, 0 = baza Access.</summary>
    internal static int MySql = 0;
    /// <summary>Access: 0 = klient (baza wskazana w ustawieniach), 1 = serwer (baza w folderze danych).</summary>
    internal static int Serwer = 0;
    internal static bool MySql_Wlasny = false;
    internal static string MySql_NazwaBazy = "";
    internal static string MySql_User = "";
    internal static string MySql_Pass = "";
    internal static string MySql_Server = "";
    internal static string MySql_Port = "";
    internal static bool czyWykonywanaArchiwizacja = false;

    #endregion

    #region Licencja, wersje próbne i moduły

    internal static int PRO = 0;
    internal static int PROPLUS = 0;
    internal static int LAN = 0;
    internal static int Trial = 0;
    internal static int Trial2 = 0;
    internal static int TrialWZ = 0;
    internal static int TrialCMR = 0;
    internal static int TrialKSeF = 0;
    internal static int Miesieczny = 0;
    internal static int modulWZ = 0;
    internal static int modulCMR = 0;
    internal static int modulKSeF = 0;
    internal static string LicFirma = "";
    internal static string licKlucz = "";

    // Program nie ma żadnego klucza licencji ani klucza do serwera producenta: tablice kontrolne
    // kluczy modułów są puste, więc cDostep.sprawdzK nie przyjmuje żadnego klucza, a zapytania do
    // serwera licencji są szyfrowane pustym kluczem.
    internal static readonly string B2Map = "";
    internal static readonly string B3Map = "";
    internal static readonly string B23Map = "";
    internal static readonly int[] kontrolnamod = new int[0];
    internal static readonly int[] kontrolnamod2 = new int[0];
    internal static readonly string Apitask_key = "";
    internal static readonly string Apitask_iv = "";

    /// <summary>
    /// Odczyt pliku licencji (treść w Base64). Program nie ma klucza, którym plik licencji został
    /// zaszyfrowany, więc żadna licencja z pliku nie jest odczytywana: wynik jest zawsze pusty.
    /// </summary>
    internal static string DecryptSHA1(string tekstBase64)
    {
        return "";
    }

    #endregion

    #region Użytkownik i firma

    internal static int idUzytkownik = 0;
    /// <summary>Nazwa logowania użytkownika.</summary>
    internal static string nUzytkownik = "";
    /// <summary>Nazwisko użytkownika, podpowiadane jako wystawca dokumentu.</summary>
    internal static string pUzytkownik = "";
    internal static string uzytkownikToken = "";
    internal static int IDFirmy = 1;
    internal static string nipFirmy = "";
    internal static bool ZwolnienieZVAT = false;

    // Prawa zalogowanego użytkownika (maski bitowe dla programu LAN).
    internal static int p_ADMIN = 0;
    internal static int p_SPRZEDAZ = 0;
    internal static int p_ZAKUPY = 0;
    internal static int p_KONTRAHENCI = 0;
    internal static int p_TOWARY = 0;
    internal static int p_FINANSE = 0;
    internal static int p_OFERTY = 0;
    internal static int p_WZ = 0;
    internal static int p_CMR = 0;
    internal static int p_NOTY = 0;
    internal static int p_HANDLOWCY = 0;
    internal static int p_KLIMETROWKA = 0;
    internal static int p_PRZELEWY = 0;
    internal static int p_JPK = 0;
    internal static int p_USTAWIENIA = 0;
    internal static int p_KSEF = 0;

    // Klucz i wektor szyfrowania haseł i tokenów użytkowników oraz danych poufnych firmy w bazie.
    internal static readonly string logowanie_key = "Zv7qL2mXc9RtB4nWp8sKd3fHj6gYa1eU";
    internal static readonly string logowanie_iv = "Qm4xT8wNc2Lr6bVz";

    #endregion

    #region Ustawienia programu

    internal static string DomyslnyDokument = "FV";
    internal static bool czyWlaczonyKSeF = false;
    internal static bool CzyeFaktura = false;
    /// <summary>Środowisko KSeF: 0 produkcyjne, 1 testowe, 2 demo.</summary>
    internal static int SrodowiskoKSeF = 0;
    internal static bool Sprzedawca = false;
    internal static bool AutomatycznieUL = false;
    internal static bool CzyArchiwizowac = false;
    internal static bool WlaczFinanse = false;
    internal static bool MetodaKasowa = false;
    internal static bool PamietajWyszukiwanie = false;
    internal static bool czyKursNBP = false;
    internal static bool czyKursAutomatycznieDoFaktury = false;
    internal static bool StanyZWZ = false;
    internal static bool dokumentyOSS = false;
    internal static bool KolowanieTabeli = true;
    internal static bool KolowaniePrzeterminowane = true;
    internal static bool TabelkaRazemSprzedaz = true;
    internal static bool NotatkiNaLiscieSprzedazy = true;
    internal static bool NotatkiNaLiscieZakupy = true;
    internal static bool NotatkiNaLiscieKlienci = true;
    internal static bool NotatkiNaLiscieWZ = true;

    #endregion

    #region Ustawienia dokumentów

    internal static int Miejsc_po_przecinku = 2;
    /// <summary>Maska ilości: "0." i tyle zer, ile Miejsc_po_przecinku.</summary>
    internal static string Mask = "0.00";
    internal static bool PodzielonaPlatnosc = false;
    internal static bool PrzecinkiNaWydruku = false;
    internal static bool SumowanieVAT = false;
    internal static bool PokazMarze = false;
    internal static bool Brutto = false;
    internal static bool BruttoZak = false;
    internal static bool PokazujOstatnieCeny = false;
    internal static bool PokazujOstatnieCenyDlaKontrahenta = false;
    internal static bool AutoSumujTowar = false;
    internal static bool AutoDodajTowar = false;
    internal static bool AutoOtworzDadajTowar = false;

    #endregion

    #region Ustawienia wydruków

    internal static bool PodgladD = false;
    internal static bool WyborDrukarki = false;
    internal static bool BezOryginal = false;
    internal static bool DataDostawy = false;
    internal static bool GtuNaWydruku = false;
    internal static bool VatBezPodpisu = false;
    internal static bool Szary = false;
    internal static bool Zaplacono = false;
    internal static bool Odbiorca = false;
    internal static bool WlaczWTymPLN = false;
    internal static bool WydrukParagonuImiennego = false;
    internal static bool KorygowanePozycje = false;
    internal static bool PrzedRabatem = false;
    internal static bool QRCode = false;
    internal static bool PlatnikWydruku = false;
    internal static bool PlatnikOdbiorcaWydruku = false;
    internal static bool PodatnikWydruk = false;
    internal static string Czcionka = "Arial";
    internal static int RozmiarCzcionki = 10;
    /// <summary>Indeks zaokrąglenia rabatu: 0 = 0,01, 1 = 0,1, 2 = 1,0.</summary>
    internal static int Zaokraglenie_rabatu = 0;
    // Szerokości kolumn pozycji na wydruku (0 = szerokość z szablonu).
    internal static float szLp = 0;
    internal static float szWartosc = 0;
    internal static float szPkwiu = 0;
    internal static float szVat = 0;
    internal static float szRabat = 0;
    internal static float szJm = 0;
    internal static float szIlosc = 0;
    internal static float szData = 0;
    internal static float szNip = 0;

    #endregion

    #region Drukarka fiskalna

    internal static string TypDrukarkiFiskalnej = "";
    /// <summary>Połączenie: 0 port szeregowy, inne TCP/IP.</summary>
    internal static int PolaczeniDrukarkiFiskalnej = 0;
    internal static string PortDrukarkiFiskalnej = "";
    internal static int SzybkoscDrukarkiFiskalnej = 9600;
    internal static string IPDrukarkiFiskalnej = "";
    internal static string PortIPDrukarkiFiskalnej = "";
    internal static short OpoznienieDrukarkiFiskalnej = 0;
    internal static bool CzyPARDrukarkiFiskalnej = false;
    internal static bool CzyFaktDrukarkiFiskalnej = false;
    internal static bool NrDokumentuDrukarkiFiskalnej = false;
    internal static bool SzufladaDrukarkiFiskalnej = false;
    internal static bool AkceptacjaFormyPlatnosciDrukarkiFiskalnej = false;

    #endregion

    #region Oznaczenia JPK_VAT i konta FK

    // Pozycje znaczników w tablicy oznaczeń JPK_VAT dokumentu.
    internal const int jpk_GTU_01 = 0;
    internal const int jpk_GTU_02 = 1;
    internal const int jpk_GTU_03 = 2;
    internal const int jpk_GTU_04 = 3;
    internal const int jpk_GTU_05 = 4;
    internal const int jpk_GTU_06 = 5;
    internal const int jpk_GTU_07 = 6;
    internal const int jpk_GTU_08 = 7;
    internal const int jpk_GTU_09 = 8;
    internal const int jpk_GTU_10 = 9;
    internal const int jpk_GTU_11 = 10;
    internal const int jpk_GTU_12 = 11;
    internal const int jpk_GTU_13 = 12;
    internal const int jpk_SW = 13;
    internal const int jpk_EE = 14;
    internal const int jpk_TP = 15;
    internal const int jpk_TT_WNT = 16;
    internal const int jpk_TT_D = 17;
    internal const int jpk_MR_T = 18;
    internal const int jpk_MR_UZ = 19;
    internal const int jpk_I_42 = 20;
    internal const int jpk_I_63 = 21;
    internal const int jpk_B_SPV = 22;
    internal const int jpk_B_SPV_DOSTAWA = 23;
    internal const int jpk_B_MPV_PROWIZJA = 24;
    internal const int jpk_MPP = 25;
    internal const int jpk_WSTO_EE = 26;
    internal const int jpk_IED = 27;
    internal const int jpk_IMP = 28;

    private static readonly string[] NazwyOznaczenJpkVat =
    {
        "GTU_01", "GTU_02", "GTU_03", "GTU_04", "GTU_05", "GTU_06", "GTU_07", "GTU_08", "GTU_09", "GTU_10",
        "GTU_11", "GTU_12", "GTU_13", "SW", "EE", "TP", "TT_WNT", "TT_D", "MR_T", "MR_UZ", "I_42", "I_63",
        "B_SPV", "B_SPV_DOSTAWA", "B_MPV_PROWIZJA", "MPP", "WSTO_EE", "IED", "IMP"
    };

    /// <summary>
    /// Zamienia zapisane oznaczenia dokumentu (nazwy ustawionych znaczników po przecinku, np.
    /// "GTU_01,MPP") na tablicę "1"/"0" indeksowaną stałymi jpk_*.
    /// </summary>
    internal static string[] Oznaczenie_jpk_vat_odczyt(string oznaczenia)
    {
        string[] tablica = new string[NazwyOznaczenJpkVat.Length];
        string[] ustawione = (oznaczenia ?? "").Split(',');
        for (int i = 0; i < tablica.Length; i++)
        {
            tablica[i] = Array.IndexOf(ustawione, NazwyOznaczenJpkVat[i]) >= 0 ? "1" : "0";
        }
        return tablica;
    }

    /// <summary>Zamienia tablicę "1"/"0" na zapis nazw ustawionych znaczników po przecinku.</summary>
    internal static string Oznaczenie_jpk_vat_zapis(string[] tablica)
    {
        string wynik = "";
        for (int i = 0; i < NazwyOznaczenJpkVat.Length && i < tablica.Length; i++)
        {
            if (tablica[i] == "1")
            {
                wynik += (wynik != "" ? "," : "") + NazwyOznaczenJpkVat[i];
            }
        }
        return wynik;
    }

    // Konta księgowe dla eksportu Format 3.0.
    internal const string kontoFKKontrahentKrajowyWplata = "201";
    internal const string kontoFKKontrahentZagranicznyWplata = "203";
    internal const string kontoFKKontrahentKrajowyWyplata = "202";
    internal const string kontoFKKontrahentZagranicznyWyplata = "204";
    internal const string kontoFKSprzedaz = "700";
    internal const string kontoFKRozliczenieZakupu = "300";
    internal const string kontoFKVatNalezny = "221-1";
    internal const string kontoFKVatNaleznyKorekta = "221-3";
    internal const string kontoFKVatNaliczony = "221-2";
    internal const string kontoFKVatNaliczonyKorekta = "221-4";

    #endregion

    #region Funkcje pomocnicze

    /// <summary>Kod znaku (pierwszego znaku tekstu).</summary>
    internal static int Asc(char znak)
    {
        return (int)znak;
    }

    internal static int Asc(string tekst)
    {
        return (int)tekst[0];
    }

    internal static string Base64Encode(string tekst)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(tekst));
    }

    /// <summary>
    /// Szyfruje tekst AES-256-CBC kluczem i wektorem podanymi jako tekst (jak OpenSSL: bajty UTF-8
    /// dopełnione zerami lub przycięte do 32 i 16 bajtów); wynik w Base64.
    /// </summary>
    internal static string EncryptSSL(string tekst, string klucz, string iv)
    {
        using (Aes aes = UtworzAes(klucz, iv))
        using (ICryptoTransform szyfr = aes.CreateEncryptor())
        {
            byte[] dane = Encoding.UTF8.GetBytes(tekst ?? "");
            return Convert.ToBase64String(szyfr.TransformFinalBlock(dane, 0, dane.Length));
        }
    }

    /// <summary>Odwrotność EncryptSSL; pusty tekst (np. brak hasła) daje pusty wynik.</summary>
    internal static string DecryptSSL(string tekstBase64, string klucz, string iv)
    {
        if (string.IsNullOrEmpty(tekstBase64))
        {
            return "";
        }
        using (Aes aes = UtworzAes(klucz, iv))
        using (ICryptoTransform szyfr = aes.CreateDecryptor())
        {
            byte[] dane = Convert.FromBase64String(tekstBase64);
            return Encoding.UTF8.GetString(szyfr.TransformFinalBlock(dane, 0, dane.Length));
        }
    }

    private static Aes UtworzAes(string klucz, string iv)
    {
        byte[] k = new byte[32];
        byte[] v = new byte[16];
        byte[] kb = Encoding.UTF8.GetBytes(klucz ?? "");
        byte[] vb = Encoding.UTF8.GetBytes(iv ?? "");
        Array.Copy(kb, k, Math.Min(kb.Length, k.Length));
        Array.Copy(vb, v, Math.Min(vb.Length, v.Length));
        Aes aes = Aes.Create();
        aes.Mode = CipherMode.CBC;
        aes.Padding = PaddingMode.PKCS7;
        aes.Key = k;
        aes.IV = v;
        return aes;
    }

    /// <summary>Współczynnik skalowania ekranu formy względem 96 DPI (1 przy 100%).</summary>
    internal static float CalculateScaleFactor(Form forma)
    {
        using (Graphics g = forma.CreateGraphics())
        {
            return g.DpiX / 96f;
        }
    }

    /// <summary>
    /// Okno z komunikatem i dwoma przyciskami (OK i Anuluj z podanymi napisami). Gdy wartosc nie
    /// jest null, okno ma też pole tekstowe z tą wartością, a po OK wartosc dostaje wpisany tekst.
    /// </summary>
    internal static DialogResult DialogBox(string tytul, string tekst, ref string wartosc, string przyciskOK, string przyciskAnuluj, IWin32Window wlasciciel)
    {
        using (Form okno = new Form())
        {
            Label etykieta = new Label { Text = tekst, AutoSize = false, Left = 12, Top = 12, Width = 360, Height = 60 };
            TextBox pole = new TextBox { Left = 12, Top = 78, Width = 360, Text = wartosc ?? "", Visible = wartosc != null };
            Button btOK = new Button { Text = przyciskOK, DialogResult = DialogResult.OK, Left = 196, Top = 110, Width = 85 };
            Button btAnuluj = new Button { Text = przyciskAnuluj, DialogResult = DialogResult.Cancel, Left = 287, Top = 110, Width = 85 };
            okno.Text = tytul;
            okno.ClientSize = new Size(384, 145);
            okno.FormBorderStyle = FormBorderStyle.FixedDialog;
            okno.StartPosition = FormStartPosition.CenterScreen;
            okno.MinimizeBox = false;
            okno.MaximizeBox = false;
            okno.Controls.AddRange(new Control[] { etykieta, pole, btOK, btAnuluj });
            okno.AcceptButton = btOK;
            okno.CancelButton = btAnuluj;
            DialogResult wynik = okno.ShowDialog(wlasciciel);
            if (wynik == DialogResult.OK && wartosc != null)
            {
                wartosc = pole.Text;
            }
            return wynik;
        }
    }

    #endregion
}
