/*
 * Maps the columns of the finanse_poz table to typed properties. Each getter reads its column from
 * the current record in daneZBazy through a typed reader: integer, text, date or decimal. Each
 * setter only stages the value in a protected field for a later write, so reading a property right
 * after setting it still returns the stored value, not the staged one.
 */
using System;

namespace ZaldeVel
{
    /// <summary>
    /// Pola tabeli "finanse_poz": pozycje rozliczenia dokumentu finansowego (poz_f_id) z dokumentem
    /// sprzedaży (dok_id) albo kosztowym (koszt_id), oba z tabeli dok.
    /// </summary>
    class cFinansePozPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_POZ_F_ID = "poz_f_id";
        internal const string Pole_DOK_ID = "dok_id";
        internal const string Pole_KOSZT_ID = "koszt_id";
        internal const string Pole_NAZWA = "nazwa_dok";
        internal const string Pole_TERMIN = "poz_termin";
        internal const string Pole_DATA = "poz_data";
        internal const string Pole_KWOTA = "poz_kwota";
        internal const string Pole_ROZLICZONO = "poz_rozliczono";
        internal const string Pole_SUMA_ODSETEK = "suma_odsetek";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        /// <summary>
        /// These staging fields are filled only by the setters below; the name's staging field
        /// _nazwa is inherited rather than declared here.
        /// </summary>
        protected int _poz_f_id;
        protected int _dok_id;
        protected int _koszt_id;
        protected DateTime _termin;
        protected DateTime _data;
        protected decimal _kwota;
        protected decimal _rozliczono;
        protected decimal _suma_odsetek;

        public int poz_f_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_POZ_F_ID); }
            set { _poz_f_id = value; }
        }
        public int dok_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_DOK_ID); }
            set { _dok_id = value; }
        }
        public int koszt_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_KOSZT_ID); }
            set { _koszt_id = value; }
        }
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            // Only the name goes through KonwersjaDoSql, so an apostrophe is staged as a
            // typographic one ("a'b" becomes "a’b"); every other setter here stages its value
            // unchanged.
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }
        public DateTime termin
        {
            get { return daneZBazy.wartoscData(Pole_TERMIN); }
            set { _termin = value; }
        }
        public DateTime data
        {
            get { return daneZBazy.wartoscData(Pole_DATA); }
            set { _data = value; }
        }
        public decimal kwota
        {
            // The amount and the settled amount are plain decimals read from their own columns;
            // nothing here derives a remainder from them.
            get { return daneZBazy.wartoscDziesietna(Pole_KWOTA); }
            set { _kwota = value; }
        }
        public decimal rozliczono
        {
            get { return daneZBazy.wartoscDziesietna(Pole_ROZLICZONO); }
            set { _rozliczono = value; }
        }
        public decimal suma_odsetek
        {
            get { return daneZBazy.wartoscDziesietna(Pole_SUMA_ODSETEK); }
            set { _suma_odsetek = value; }
        }
    }
}
