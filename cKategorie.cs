/*
 * Adds no members; everything comes from cKategoriePola.
 */
using System.Windows.Forms;

namespace ZaldeVel
{
    class cKategorie : cKategoriePola
    {
	    
     }
}
