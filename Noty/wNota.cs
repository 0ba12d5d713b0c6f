using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Noty
{
    /// <summary>
    /// Okno wydruku noty (tabela nota): podgląd, wydruk i PDF z szablonu "Nota", który dostaje
    /// tabele Nota i Sprzedawca.
    /// </summary>
    internal class wNota : wPodglad
    {
        internal wNota(int id, string nazwa_Formy) : base(id.ToString(), nazwa_Formy, false)
        {
            // Nota nie ma kontrahenta z adresem e-mail w bazie.
            panelPrzyciski.Controls["btEmail"].Visible = false;
        }

        /// <summary>Podgląd na ekranie albo wydruk na drukarkę.</summary>
        public void Drukuj(cWydrukTyp typ)
        {
            if (typ == cWydrukTyp.TYP_PODGLAD)
            {
                Podglad();
            }
            else if (Przygotuj(mId[0], "", false))
            {
                Wydrukuj(mId);
            }
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Nota");
        }

        protected override string NazwaPliku(int id)
        {
            System.Data.DataTable nota = cZapytanieSql.Tabela("select nazwa from nota where id = ?", id);
            return "Nota " + (nota.Rows.Count > 0 ? nota.Rows[0][0].ToString() : "");
        }

        protected override bool DaneWydruku(FastReport.Report raport, int id)
        {
            raport.RegisterData(cZapytanieSql.Tabela("select * from nota where id = ?", id), "Nota");
            raport.RegisterData(cZapytanieSql.Tabela("select * from firma"), "Sprzedawca");
            return true;
        }

        /// <summary>Nota nie ma daty wydruku do zapisania.</summary>
        protected override void Wydrukowano(int id)
        {
        }
    }
}
