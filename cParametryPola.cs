using System;

namespace ZaldeVel
{
    /// <summary>
    /// Kolumny tabeli parametry: parametry programu zapisane w bazie jako tekst, wspólne
    /// (uzytkownik_id = 0) albo jednego użytkownika.
    /// </summary>
    internal class cParametryPola : cDane
    {
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_WARTOSC = "wartosc";
        internal const string Pole_UZYTKOWNIK_ID = "uzytkownik_id";

        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
        }
        public string wartosc
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WARTOSC); }
        }
        public int uzytkownik_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_UZYTKOWNIK_ID); }
        }
    }
}
