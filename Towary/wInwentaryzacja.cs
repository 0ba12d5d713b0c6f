using System.Data;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Okno wydruku arkusza inwentaryzacyjnego (tabela inwent i jego pozycje z inwent_poz): stan
    /// bieżący, ilość policzona i różnica dla każdej pozycji. Szablon dostaje tabele Arkusz,
    /// Sprzedawca, Pozycje i Razem.
    /// </summary>
    internal class wInwentaryzacja : wPodglad
    {
        internal wInwentaryzacja(int id, string nazwa_Formy) : base(id.ToString(), nazwa_Formy, false)
        {
            // Arkusz nie ma kontrahenta, więc nie ma do kogo wysłać e-maila.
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

        protected virtual string Szablon
        {
            get { return "Inwentaryzacja"; }
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add(Szablon);
        }

        protected override string NazwaPliku(int id)
        {
            DataTable arkusz = cZapytanieSql.Tabela("select data from inwent where id = ?", id);
            return Szablon + (arkusz.Rows.Count > 0 ? " " + System.Convert.ToDateTime(arkusz.Rows[0][0]).ToString("yyyy-MM-dd") : "");
        }

        /// <summary>Pozycje arkusza id w kolejności nazw.</summary>
        protected virtual DataTable Pozycje(int id)
        {
            return cZapytanieSql.Tabela("select indeks, nazwa, jm, ean, stan, ilosc, ilosc - stan as roznica, cena, wartosc from inwent_poz where inwent_id = ? order by nazwa", id);
        }

        protected override bool DaneWydruku(FastReport.Report raport, int id)
        {
            DataTable pozycje = Pozycje(id);
            decimal razem = 0;
            foreach (DataRow w in pozycje.Rows)
            {
                if (pozycje.Columns.Contains("wartosc") && !(w["wartosc"] is System.DBNull))
                {
                    razem += System.Convert.ToDecimal(w["wartosc"]);
                }
            }
            DataTable suma = new DataTable("Razem");
            suma.Columns.Add("wartosc", typeof(decimal));
            suma.Columns.Add("pozycji", typeof(int));
            suma.Rows.Add(razem, pozycje.Rows.Count);

            raport.RegisterData(cZapytanieSql.Tabela("select * from inwent where id = ?", id), "Arkusz");
            raport.RegisterData(cZapytanieSql.Tabela("select * from firma"), "Sprzedawca");
            raport.RegisterData(pozycje, "Pozycje");
            raport.RegisterData(suma, "Razem");
            return true;
        }

        /// <summary>Arkusz nie ma daty wydruku do zapisania.</summary>
        protected override void Wydrukowano(int id)
        {
        }
    }
}
