using System.Collections.Generic;
using System.Data;
using FastReport;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Okno wydruku zestawienia (podgląd, wydruk, PDF z wPodglad) z szablonu raporty/{szablon}.frx
    /// wypełnionego zarejestrowanymi tabelami (Dane) i parametrami (Parametr).
    /// </summary>
    internal class wZestawienie : wPodglad
    {
        private readonly Dictionary<string, DataTable> tabele = new Dictionary<string, DataTable>();
        private readonly Dictionary<string, string> parametry = new Dictionary<string, string>();

        /// <summary>Zestawienie nie jest dokumentem: nie ma id w tabeli dok.</summary>
        private const string BezDokumentu = "0";

        internal wZestawienie(string szablon, string tytul) : base(BezDokumentu, szablon, false)
        {
            Text = tytul;
            parametry["Tytul"] = tytul;
        }

        /// <summary>Plik PDF zestawienia nazywa się jak jego szablon.</summary>
        protected override string NazwaPliku(int id)
        {
            return mNazwaFormy;
        }

        /// <summary>Jedyny szablon zestawienia: ten, którego nazwę podano (mNazwaFormy).</summary>
        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add(mNazwaFormy);
        }

        internal void Dane(string nazwa, DataTable tabela)
        {
            tabele[nazwa] = tabela;
        }

        internal void Parametr(string nazwa, string wartosc)
        {
            parametry[nazwa] = wartosc;
        }

        protected override bool DaneWydruku(Report raport, int id)
        {
            raport.RegisterData(cZapytanieSql.Tabela("select * from firma"), "Firma");
            foreach (KeyValuePair<string, DataTable> t in tabele)
            {
                raport.RegisterData(t.Value, t.Key);
            }
            foreach (KeyValuePair<string, string> p in parametry)
            {
                raport.SetParameterValue(p.Key, p.Value);
            }
            return true;
        }

        /// <summary>Zestawienie nie jest dokumentem: nie ma daty wydruku.</summary>
        protected override void Wydrukowano(int id)
        {
        }

        /// <summary>Podgląd albo jeden wydruk na drukarkę.</summary>
        internal void Drukuj(cWydrukTyp typ)
        {
            if (typ == cWydrukTyp.TYP_DRUKUJ)
            {
                DrukujKopie();
            }
            else
            {
                Podglad();
            }
        }
    }
}
