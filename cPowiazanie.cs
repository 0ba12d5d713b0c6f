/*
 * Records and queries links in the powiazanie table, where each row joins a created document
 * (dok_id, typ) to its source (dokz_id, typz), the type telling a dok row from a CMR. Four
 * wrappers fix the type pair and call Dodaj, which inserts one row. The removal methods delete by
 * one side, and the static readers use Nazwy to walk one side's rows and gather the other side's
 * names.
 */
using System;

namespace ZaldeVel
{
    /// <summary>
    /// Powiązania dokumentów (tabela powiazanie): dokument dok_id (typ) utworzony z dokumentu
    /// dokz_id (typz). Typ 0 to dokument z tabeli dok, typ 1 to list przewozowy CMR.
    /// </summary>
    class cPowiazaniePola : cDane
    {
        internal const string Pole_DOK_ID = "dok_id";
        internal const string Pole_TYP = "typ";
        internal const string Pole_DOKZ_ID = "dokz_id";
        internal const string Pole_TYPZ = "typz";

        internal const int TYP_DOK = 0;
        internal const int TYP_CMR = 1;
    }

    class cPowiazanie : cPowiazaniePola
    {
        public void DOKzDOK(int idDok, int idDokZ) => Dodaj(idDok, TYP_DOK, idDokZ, TYP_DOK);
        public void DOKzCMR(int idDok, int idCMR) => Dodaj(idDok, TYP_DOK, idCMR, TYP_CMR);
        public void CMRzDOK(int idCMR, int idDokZ) => Dodaj(idCMR, TYP_CMR, idDokZ, TYP_DOK);
        public void CMRzCMR(int idCMR, int idCMRZ) => Dodaj(idCMR, TYP_CMR, idCMRZ, TYP_CMR);

        /// <summary>
        /// Dokument idDok utworzony z kilku dokumentów, ich id rozdzielone przecinkami, np. "12,15".
        /// </summary>
        public void DOKzDOKow(int idDok, string idDokumentowZ)
        {
            // For the input "12, x,15,0" this links 12 and 15: pieces are trimmed, and non-numbers
            // and ids of 0 or less are skipped. An empty string gives one empty piece and no link.
            foreach (string idZ in idDokumentowZ.Split(','))
            {
                if (int.TryParse(idZ.Trim(), out int id) && id > 0)
                {
                    DOKzDOK(idDok, id);
                }
            }
        }

        /// <summary>
        /// Usuwa powiązania, w których dokument idDok został utworzony z innych.
        /// </summary>
        public void UsunDok(int idDok)
        {
            // Only rows with typ = TYP_DOK are removed, so links where a CMR with the same id was
            // created stay.
            mDanePodstawowe.mDB.querySql("delete from powiazanie where " + Pole_DOK_ID + "=" + idDok.ToString() + " and " + Pole_TYP + "=" + TYP_DOK);
        }

        /// <summary>
        /// Usuwa powiązania, w których z dokumentu idDok utworzono inne.
        /// </summary>
        public void UsunDokz(int idDok)
        {
            // Matches the source side with typz = TYP_DOK, leaving links whose source is a CMR
            // with that id.
            mDanePodstawowe.mDB.querySql("delete from powiazanie where " + Pole_DOKZ_ID + "=" + idDok.ToString() + " and " + Pole_TYPZ + "=" + TYP_DOK);
        }

        private void Dodaj(int id, int typ, int idZ, int typZ)
        {
            object[,] pola = { { Pole_DOK_ID, id }, { Pole_TYP, typ }, { Pole_DOKZ_ID, idZ }, { Pole_TYPZ, typZ } };
            // Each call inserts a new row without looking for an existing pair, so linking the
            // same documents twice lists them twice; mId_insert keeps only the latest insert's
            // result.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("powiazanie", pola, "");
        }

        /// <summary>
        /// Nazwy dokumentów wygenerowanych z dokumentu idDok, każda w osobnym wierszu.
        /// </summary>
        internal static string pobierzDokumentyPowiazaneWygenerowane(int idDok) => Nazwy(Pole_DOKZ_ID, Pole_TYPZ, TYP_DOK, idDok, Pole_DOK_ID, Pole_TYP);

        /// <summary>
        /// Nazwy dokumentów, z których utworzono dokument idDok.
        /// </summary>
        internal static string pobierzDokumentyPowiazaneUtworzeone(int idDok) => Nazwy(Pole_DOK_ID, Pole_TYP, TYP_DOK, idDok, Pole_DOKZ_ID, Pole_TYPZ);

        internal static string pobierzDokumentyPowiazaneZCMRWygenerowane(int idCMR) => Nazwy(Pole_DOKZ_ID, Pole_TYPZ, TYP_CMR, idCMR, Pole_DOK_ID, Pole_TYP);

        internal static string pobierzDokumentyPowiazaneZCMRUtworzeone(int idCMR) => Nazwy(Pole_DOK_ID, Pole_TYP, TYP_CMR, idCMR, Pole_DOKZ_ID, Pole_TYPZ);

        /// <summary>
        /// poleId and poleTyp pick the side that must equal (id, typ), and the other two names give
        /// the opposite side to collect. For pobierzDokumentyPowiazaneWygenerowane(7) this selects
        /// rows with dokz_id 7 and typz 0 and lists each dok_id side.
        /// </summary>
        private static string Nazwy(string poleId, string poleTyp, int typ, int id, string poleIdDrugiego, string poleTypDrugiego)
        {
            string nazwy = "";
            IZestawRekordowService zr = new ZestawRekordowService("select * from powiazanie where " + poleId + "=" + id.ToString() + " and " + poleTyp + "=" + typ.ToString() + " order by id");
            while (!zr.czyKoniec())
            {
                int idDrugiego = zr.wartoscCalkowita(poleIdDrugiego);
                // The other side's type decides the lookup: a CMR is loaded through cCMR, and
                // anything else is read from dok, one extra query per row.
                if (zr.wartoscCalkowita(poleTypDrugiego) == TYP_CMR)
                {
                    CMR.cCMR cmr = new CMR.cCMR();
                    cmr.CzyJestDokumentPoId(idDrugiego);
                    nazwy += cmr.nazwa + "\n";
                }
                else
                {
                    nazwy += new ZestawRekordowService("select nazwa from dok where id=" + idDrugiego.ToString()).wartoscTekstowa("nazwa") + "\n";
                }
                zr.nastepnyRekord();
            }
            // Every name ends with "\n", so two links give "A\nB\n" and no links give "".
            return nazwy;
        }
    }

    /// <summary>
    /// Budowa tabeli powiązań dokumentów.
    /// </summary>
    class cPowiazanieBaza : cPowiazaniePola
    {
        /// <summary>
        /// Matches the four progres.Step calls; the two indexes are not counted.
        /// </summary>
        internal const int iloscPol = 4;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB m = new cCreateDB();
            m.Kolumna("powiazanie", Pole_DOK_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            m.Kolumna("powiazanie", Pole_TYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            m.Kolumna("powiazanie", Pole_DOKZ_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            m.Kolumna("powiazanie", Pole_TYPZ, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            m.Indeks("powiazanie", "idok_id", Pole_DOK_ID);
            m.Indeks("powiazanie", "idokz_id", Pole_DOKZ_ID);
        }
    }
}
