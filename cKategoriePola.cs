/*
 * Gives the kategorie column names, used by cKategorieBaza to build the table and fill the firm
 * column. The class holds no fields or properties of its own.
 */
using System.ServiceModel;
using System.Windows.Forms;

namespace ZaldeVel
{
    class cKategoriePola : cDane 
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_IDK = "idk";
        internal const string Pole_USUN = "usun";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NAZWAFULL = "nazwafull";
        internal const string Pole_PRZESUN = "przesun";
        internal const string Pole_BROOT = "broot";
        internal const string Pole_SORT = "sort";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
    }
}
