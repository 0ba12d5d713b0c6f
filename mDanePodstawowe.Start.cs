/*
 * Fills the static settings fields from the database. Each Parametr overload reads one named
 * parameter and overwrites its field only when a value is stored and, for numbers, parses.
 * Otherwise the field keeps its current value. After the program, document, printout and fiscal
 * printer parameters, the company's VAT exemption and NIP are copied, then the logged-in user's
 * names and rights. mParametry must be set first, because every Parametr overload reads it.
 */
using System;
using ZaldeVel;

internal static partial class mDanePodstawowe
{
    /// <summary>Parametry programu zapisane w bazie (ustawienia dokumentów, wydruków, list...).</summary>
    internal static cParametry mParametry;

    /// <summary>
    /// Wczytuje dane podstawowe z bazy: parametry programu (pod nazwami, pod którymi zapisują je
    /// formy ustawień), zwolnienie z VAT i NIP firmy oraz nazwę i prawa zalogowanego użytkownika
    /// (idUzytkownik). Parametru, którego jeszcze nie zapisano, nie zmienia.
    /// </summary>
    internal static void start()
    {
        // A new object is made on each call, so calling start again rereads every parameter. All
        // the Parametr calls below depend on it.
        mParametry = new cParametry();

        // Ustawienia programu (fUstawieniaProgramy)
        Parametr("CzyKSeF", ref czyWlaczonyKSeF);
        Parametr("CzyeFaktura", ref CzyeFaktura);
        Parametr("SrodowiskoKSeF", ref SrodowiskoKSeF);
        Parametr("DomyslnyDokument", ref DomyslnyDokument);
        Parametr("MetodaKasowa", ref MetodaKasowa);
        Parametr("PamietajWyszukiwanie", ref PamietajWyszukiwanie);
        Parametr("czyKursNBP", ref czyKursNBP);
        Parametr("czyKursAutomatycznieDoFaktury", ref czyKursAutomatycznieDoFaktury);
        Parametr("CzyArchiwizowac", ref CzyArchiwizowac);
        Parametr("AutomatycznieUL", ref AutomatycznieUL);
        Parametr("WlaczFinanse", ref WlaczFinanse);
        Parametr("Sprzedawca", ref Sprzedawca);
        Parametr("StanyZWZ", ref StanyZWZ);
        Parametr("dokumentyOSS", ref dokumentyOSS);

        // Ustawienia dokumentów (fUstawieniaDokumentow)
        Parametr("brutto", ref Brutto);
        Parametr("bruttozak", ref BruttoZak);
        Parametr("Miejsc_po_przecinku", ref Miejsc_po_przecinku);
        // Mask is rebuilt only after Miejsc_po_przecinku is read: 3 gives "0.000", and 0 or a
        // negative count gives "0.".
        Mask = "0.";
        for (int i = 1; i <= Miejsc_po_przecinku; i++)
        {
            Mask += "0";
        }
        Parametr("PodzielonaPlatnosc", ref PodzielonaPlatnosc);
        Parametr("PrzecinkiNaWydruku", ref PrzecinkiNaWydruku);
        Parametr("PokazujOstatnieCeny", ref PokazujOstatnieCeny);
        Parametr("PokazujOstatnieCenyDlaKontrahenta", ref PokazujOstatnieCenyDlaKontrahenta);
        Parametr("SumowanieVAT", ref SumowanieVAT);
        Parametr("PokazMarze", ref PokazMarze);

        // Ustawienia wydruków (fUstawieniaWydrukow)
        Parametr("PodgladD", ref PodgladD);
        Parametr("BezOryginal", ref BezOryginal);
        Parametr("DataDostawy", ref DataDostawy);
        Parametr("GtuNaWydruku", ref GtuNaWydruku);
        Parametr("VatBezPodpisu", ref VatBezPodpisu);
        Parametr("szary", ref Szary);
        Parametr("zaplacono", ref Zaplacono);
        Parametr("odbiorca", ref Odbiorca);
        Parametr("WlaczWTymPLN", ref WlaczWTymPLN);
        Parametr("WydrukParagonuImiennego", ref WydrukParagonuImiennego);
        Parametr("KorygowanePozycje", ref KorygowanePozycje);
        Parametr("przedrabatem", ref PrzedRabatem);
        Parametr("qrcode", ref QRCode);
        Parametr("PlatnikWydruku", ref PlatnikWydruku);
        Parametr("PlatnikOdbiorcaWydruku", ref PlatnikOdbiorcaWydruku);
        Parametr("PodatnikWydruk", ref PodatnikWydruk);
        Parametr("RozmiarCzcionki", ref RozmiarCzcionki);
        Parametr("Zaokraglenie_rabatu", ref Zaokraglenie_rabatu);
        Parametr("szLp", ref szLp);
        Parametr("szWartosc", ref szWartosc);
        Parametr("szPkwiu", ref szPkwiu);
        Parametr("szVat", ref szVat);
        Parametr("szRabat", ref szRabat);
        Parametr("szJm", ref szJm);
        Parametr("szIlosc", ref szIlosc);
        Parametr("szData", ref szData);
        Parametr("szNip", ref szNip);

        // Drukarka fiskalna (fUstawieniaDrukarkaFiskalna) i wybór drukarki (fUstawieniaDrukarki)
        Parametr("CzyPARKasyFiskalnej", ref CzyPARDrukarkiFiskalnej);
        Parametr("CzyFaktKasyFiskalnej", ref CzyFaktDrukarkiFiskalnej);
        Parametr("AkceptacjaFormyPlatnosciDrukarkiFiskalnej", ref AkceptacjaFormyPlatnosciDrukarkiFiskalnej);
        Parametr("NrDokumentuKasyFiskalnej", ref NrDokumentuDrukarkiFiskalnej);
        Parametr("SzufladaKasyFiskalnej", ref SzufladaDrukarkiFiskalnej);
        // There is no short overload, so the value passes through an int that starts as the
        // current field. The field is therefore kept when nothing parses.
        int opoznienie = OpoznienieDrukarkiFiskalnej;
        Parametr("OpoznienieKasyFiskalnej", ref opoznienie);
        OpoznienieDrukarkiFiskalnej = (short)opoznienie;
        Parametr("TypKasyFiskalnej", ref TypDrukarkiFiskalnej);
        Parametr("PortKasyFiskalnej", ref PortDrukarkiFiskalnej);
        Parametr("PolaczeniKasyFiskalnej", ref PolaczeniDrukarkiFiskalnej);
        Parametr("IPKasyFiskalnej", ref IPDrukarkiFiskalnej);
        Parametr("PortIPKasyFiskalnej", ref PortIPDrukarkiFiskalnej);
        // Only this parameter is read for idUzytkownik. Every other call uses the default user of
        // its overload.
        Parametr("WyborDrukarki", ref WyborDrukarki, idUzytkownik);

        // Firma
        cFirma firma = new cFirma();
        ZwolnienieZVAT = firma.zwolnieVat;
        nipFirmy = firma.nip;

        // Zalogowany użytkownik (przed zalogowaniem idUzytkownik = 0: brak rekordu, brak praw)
        cUzytkownik uzytkownik = new cUzytkownik();
        // The result of CzyJestID is not checked; the names and rights below are copied from the
        // object either way.
        uzytkownik.CzyJestID(idUzytkownik);
        nUzytkownik = uzytkownik.nazwa;
        pUzytkownik = uzytkownik.nazwisko;
        p_ADMIN = uzytkownik.admin;
        p_SPRZEDAZ = uzytkownik.prawaSprzedaz;
        p_ZAKUPY = uzytkownik.prawaZakupy;
        p_KONTRAHENCI = uzytkownik.prawaKontrahenci;
        p_TOWARY = uzytkownik.prawaTowary;
        p_FINANSE = uzytkownik.prawaFinanse;
        p_OFERTY = uzytkownik.prawaOferty;
        p_WZ = uzytkownik.prawaWz;
        p_CMR = uzytkownik.prawaCmr;
        p_NOTY = uzytkownik.prawaNoty;
        p_HANDLOWCY = uzytkownik.prawaHandlowcy;
        p_KLIMETROWKA = uzytkownik.prawaKilometrowka;
        p_PRZELEWY = uzytkownik.prawaPrzelewy;
        p_JPK = uzytkownik.prawaRaporty;
        p_USTAWIENIA = uzytkownik.prawaUstawienia;
        p_KSEF = uzytkownik.prawaKsef;
    }

    /// <summary>
    /// Only the bool overload takes a user id, which defaults to 0.
    /// </summary>
    private static void Parametr(string nazwa, ref bool pole, int idUzytkownika = 0)
    {
        // An empty string means the parameter is not stored, and the field keeps its value.
        // Otherwise CzyJestLogiczna converts the stored text.
        if (mParametry.CzyJest(nazwa, idUzytkownika) != "")
            pole = mParametry.CzyJestLogiczna(nazwa, idUzytkownika);
    }

    private static void Parametr(string nazwa, ref int pole)
    {
        int wartosc;
        // TryParse also rejects stored text that is not a number, so a value like "12a" leaves the
        // field unchanged.
        if (int.TryParse(mParametry.CzyJest(nazwa), out wartosc))
            pole = wartosc;
    }

    /// <summary>Szerokości kolumn zapisane są w bieżącej kulturze (np. "20,5").</summary>
    private static void Parametr(string nazwa, ref float pole)
    {
        float wartosc;
        // float.TryParse without a culture uses the current one, so "20,5" reads as 20.5 under
        // pl-PL.
        if (float.TryParse(mParametry.CzyJest(nazwa), out wartosc))
            pole = wartosc;
    }

    private static void Parametr(string nazwa, ref string pole)
    {
        // The stored text is fetched twice: once to test for empty and once to assign.
        if (mParametry.CzyJest(nazwa) != "")
            pole = mParametry.CzyJest(nazwa);
    }
}
