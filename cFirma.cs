/*
 * Reads and writes the company record kept in the firma table. The constructor loads every row
 * through Odswiez into daneZBazy. Dodaj inserts a row built from the inherited field values and
 * keeps the result in mId_insert. Zapisz, ZapiszVtt and ZapiszKonfiguracje update the row whose
 * key equals id, and each writes its own set of columns. ListaWystawcow and ListaBankow build
 * ArrayLists of ListValues for selection, and PoprawnoscNip checks a tax number after reducing it
 * to digits.
 */
using System;

namespace ZaldeVel
{
    internal class cFirma : cFirmaPola
    {
        public cFirma()
        {
            // Loading happens at construction, so daneZBazy is filled as soon as the object
            // exists; call Odswiez again after a write to reread the stored values.
            Odswiez();
        }

        public void Odswiez()
        {
            String sql = null;

            sql = "select * from firma";
            // Replaces the previous record set with all rows of the table, with no filter or
            // ordering.
            daneZBazy = new ZestawRekordowService(sql);
        }

        public void Dodaj()
        {
            // A record without a name is skipped silently: nothing is written and mId_insert keeps
            // its previous value.
            if (String.IsNullOrEmpty(_nazwa)) return;
            // Each row pairs a column name with the field value to store; the bank, address,
            // account and config columns are not in this list, so an insert does not set them.
            object[,] pola =
            {
                {Pole_NAZWA,_nazwa},
                {Pole_ULICA,_ulica},
                {Pole_NR_DOMU,_nrDomu},
                {Pole_NR_LOKALU, _nrLokalu },
                {Pole_KOD_POCZTOWY,_kodPocztowy },
                {Pole_MIEJSCOWOSC,_miejscowosc},
                {Pole_KRAJ,_kraj},
                {Pole_KRAJ_ID,_kraj_id},
                {Pole_WYSTAWIENIE, _wystawienie},
                {Pole_NIP,_nip},
                {Pole_NIP_PREFIX_UE,_nipPrefixUE},
                {Pole_REGON,_regon},
                {Pole_BDO,_bdo},
                {Pole_KRS,_krs},
                {Pole_NAZWA_SPRZEDAWCY,_nazwaSprzedawcy},
                {Pole_ULICA_SPRZEDAWCY,_ulicaSprzedawcy},
                {Pole_NR_DOMU_SPRZEDAWCY,_nrDomuSp},
                {Pole_NR_LOKALU_SPRZEDAWCY,_nrLokaluSp},
                {Pole_KOD_POCZTOWY_SPRZEWDACY,_kodPocztowySprzedawcy},
                {Pole_MIEJSCOWOSC_SPRZEDAWCY,_miejscowoscSprzedawcy},
                {Pole_KRAJ_SPRZEDAWCY,_krajSprzedawcy},
                {Pole_KRAJ_ID_SPRZEDAWCY,_krajIdSprzedawcy},
                {Pole_NIP_SPRZEDAWCY,_nipSp},
                {Pole_NIP_PREFIX_UE_SPRZEDAWCY,_nipPrefixUESprzedawcy},
                {Pole_EUPLVATID,_EUPLVATID},
                {Pole_IMPLVATID,_IMPLVATID},
                {Pole_REGON_SPRZEDAWCY,_regonSprzedawcy},
                {Pole_BDO_SPRZEDAWCY,_bdoSprzedawcy},
                {Pole_KRS_SPRZEDAWCY,_krsSprzedawcy},
                {Pole_OSOBA,_osoba},
                {Pole_TEL1,_tel1},
                {Pole_TEL2,_tel2},
                {Pole_FAX,_fax},
                {Pole_OPIS,_opis},
                {Pole_OPIS_DLUGA,_opis_dluga},
                {Pole_EMAIL,_email},
                {Pole_WWW,_www},
                {Pole_GWARANCJA,_gw},
                {Pole_LOGO,_logo},
                {Pole_ZWOLNIE_VAT,_zwolnieVat },
                {Pole_PODSTAWA_ZWOLNIENIA,_podstawaZwolnienia},
                {Pole_EMAIL_BODY, _emailBody },
                {Pole_EMAIL_FROM, _emailFrom },
                {Pole_EMAIL_UDW, _emailUDW },
                {Pole_EMAIL_SUBJECT, _emailSubject },
                { Pole_EMAIL_SMTP_SERVER, _emailSmtpServer },
                { Pole_EMAIL_SMTP_USER, _emailSmtpUser },
                { Pole_EMAIL_SMTP_PASS, _emailSmtpPass },
                { Pole_EMAIL_SMTP_PORT, _emailSmtpPort },
                {Pole_VTT, _vtt},
                {Pole_EMAIL_SMTP_SSL, _emailSmtpSsl },
            };

            // Called with an empty condition, unlike the update methods below, which pass an id
            // condition; the returned value is stored in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("firma", pola, "");
        }

        public void ZapiszVtt()
        {
            // Writes only the vtt column, with no name check and without touching any other field.
            object[,] pola =
            {
                {Pole_VTT, _vtt},
            };
           
            // The condition selects the current row by key, for example id 3 gives " id=3".
            string warunki = " id=" + id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("firma", pola, warunki);
        }

        public void ZapiszKonfiguracje()
        {
            // Config is written only here; neither Dodaj nor Zapisz includes it.
            object[,] pola =
            {
                {Pole_CONFIG, _config},
            };
          
            string warunki = " id=" + id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("firma", pola, warunki);
        }

        public void Zapisz()
        {
            // Same guard as Dodaj: an empty name skips the update entirely.
            if (String.IsNullOrEmpty(_nazwa)) return;
            // Same columns as Dodaj except vtt, so Zapisz leaves vtt unchanged; that column is
            // saved through ZapiszVtt.
            object[,] pola =
            {
                {Pole_NAZWA,_nazwa},
                {Pole_ULICA,_ulica},
                {Pole_NR_DOMU,_nrDomu},
                {Pole_NR_LOKALU, _nrLokalu },
                {Pole_KOD_POCZTOWY,_kodPocztowy },
                {Pole_MIEJSCOWOSC,_miejscowosc},
                {Pole_KRAJ,_kraj},
                {Pole_KRAJ_ID,_kraj_id},
                {Pole_WYSTAWIENIE, _wystawienie},
                {Pole_NIP,_nip},
                {Pole_NIP_PREFIX_UE,_nipPrefixUE},
                {Pole_REGON,_regon},
                {Pole_BDO,_bdo},
                {Pole_KRS,_krs},
                {Pole_NAZWA_SPRZEDAWCY,_nazwaSprzedawcy},
                {Pole_ULICA_SPRZEDAWCY,_ulicaSprzedawcy},
                {Pole_NR_DOMU_SPRZEDAWCY,_nrDomuSp},
                {Pole_NR_LOKALU_SPRZEDAWCY,_nrLokaluSp},
                {Pole_KOD_POCZTOWY_SPRZEWDACY,_kodPocztowySprzedawcy},
                {Pole_MIEJSCOWOSC_SPRZEDAWCY,_miejscowoscSprzedawcy},
                {Pole_KRAJ_SPRZEDAWCY,_krajSprzedawcy},
                {Pole_KRAJ_ID_SPRZEDAWCY,_krajIdSprzedawcy},
                {Pole_NIP_SPRZEDAWCY,_nipSp},
                {Pole_NIP_PREFIX_UE_SPRZEDAWCY,_nipPrefixUESprzedawcy},
                {Pole_EUPLVATID,_EUPLVATID},
                {Pole_IMPLVATID,_IMPLVATID},
                {Pole_REGON_SPRZEDAWCY,_regonSprzedawcy},
                {Pole_BDO_SPRZEDAWCY,_bdoSprzedawcy},
                {Pole_KRS_SPRZEDAWCY,_krsSprzedawcy},
                {Pole_OSOBA,_osoba},
                {Pole_TEL1,_tel1},
                {Pole_TEL2,_tel2},
                {Pole_FAX,_fax},
                {Pole_OPIS,_opis},
                {Pole_OPIS_DLUGA,_opis_dluga},
                {Pole_EMAIL,_email},
                {Pole_WWW,_www},
                {Pole_GWARANCJA,_gw},
                {Pole_LOGO,_logo},
                {Pole_ZWOLNIE_VAT,_zwolnieVat },
                {Pole_PODSTAWA_ZWOLNIENIA,_podstawaZwolnienia},
                {Pole_EMAIL_BODY, _emailBody },
                {Pole_EMAIL_FROM, _emailFrom },
                {Pole_EMAIL_UDW, _emailUDW },
                {Pole_EMAIL_SUBJECT, _emailSubject },
                { Pole_EMAIL_SMTP_SERVER, _emailSmtpServer },
                { Pole_EMAIL_SMTP_USER, _emailSmtpUser },
                { Pole_EMAIL_SMTP_PASS, _emailSmtpPass },
                { Pole_EMAIL_SMTP_PORT, _emailSmtpPort },
                {Pole_EMAIL_SMTP_SSL, _emailSmtpSsl },
                };
            string warunki = " id=" + id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("firma", pola, warunki);
        }

        public System.Collections.ArrayList ListaWystawcow()
        {
            System.Collections.ArrayList tablica = new System.Collections.ArrayList();
            try
            {
                // osoba holds comma-separated names. If it is null, Split throws, the empty catch
                // swallows the exception and the method returns an empty list.
                string[] tablicaOsoba = osoba.Split(',');
                // The logged-in user comes first, then every other non-empty trimmed name. For
                // example, user X with osoba "Y, X,,Z" gives X, Y, Z, while a name listed twice in
                // osoba appears twice.
                if (mDanePodstawowe.pUzytkownik != "" && mDanePodstawowe.pUzytkownik != null)
                    tablica.Add(new ListValues(mDanePodstawowe.pUzytkownik, "0"));
                foreach ( string krs in tablicaOsoba)
                {
                   if (mDanePodstawowe.pUzytkownik != krs.Trim() && krs.Trim() != "")
                        tablica.Add(new ListValues(krs.Trim(), "0"));
                }
            }
            catch { }
            return tablica;
        }

        public System.Collections.ArrayList ListaBankow()
        {
            System.Collections.ArrayList tablica = new System.Collections.ArrayList();
            cBanki bs = new cBanki();
            bs.Odswiez();
            // Walks the banks with nastepnyRekord until czyPoczatek returns true, adding each bank
            // name with its id as text.
            while (!bs.czyPoczatek())
            {
                tablica.Add(new ListValues(bs.nazwa, bs.id.ToString()));
                bs.nastepnyRekord();
            }
            return tablica;
        }

        internal static Boolean PoprawnoscNip(String nip)
        {
            // For example, "PL 123-456-78-90" loses its spaces, dashes and PL, then any remaining
            // non-digits, giving "1234567890". That is passed through PrzytnijTekst with 10 and
            // then checked by IsValidNIP. A null argument throws on Trim.
            nip = cRozszerzenia.PrzytnijTekst(System.Text.RegularExpressions.Regex.Replace
                   (nip.Trim().Replace(" ", "").Replace("-", "").Replace("PL", ""), "[^0-9]", ""), 10);
            if (!cRozszerzenia.IsValidNIP(nip))
            {
                return false;
            }
            return true;
        }
    }
}
