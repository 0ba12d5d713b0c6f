/*
 * Data contracts for DataContractJsonSerializer. Each DataMember field has no Name set, so it maps
 * to a JSON key spelled exactly like the field. getLic holds a licence reply with customer,
 * connection and per-module fields, Wersja holds a version with its description, and Kurs holds
 * one currency rate record. Every member is a string, so dates, prices and rates stay as text and
 * any conversion is left to the caller. A key missing from the JSON leaves its field null.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace ZaldeVel.Class
{
    [DataContract]
    class getLic
    {
        [DataMember]
        public string klucz;
        [DataMember]
        public string klucze_moduly;
        [DataMember]
        public string prog;
        [DataMember]
        public string abonament;
        [DataMember]
        public string data_od;
        [DataMember]
        public string data_do;
        [DataMember]
        public string klient;
        [DataMember]
        public string nazwa;
        [DataMember]
        public string nip;
        [DataMember]
        public string regon;
        [DataMember]
        public string id;
        [DataMember]
        public string baza;
        [DataMember]
        public string serwer;
        [DataMember]
        public string serwer_aes;
        [DataMember]
        public string login;
        [DataMember]
        public string login_aes;
        [DataMember]
        public string pass;
        [DataMember]
        public string pass_aes;
        [DataMember]
        public string cena;
        [DataMember]
        public string err;
        // 22.05.2019 - nowa autoryzacja w AutoLic
        [DataMember]
        public string modul_ksef;

        // 03.09.2019 - nowa autoryzacja w AutoLic dla modulu WZ z funkcja przeniesienie na FZ
        [DataMember]
        public string modul_wz;

        // 20.03.2020 - modul CMR i pochodne
        [DataMember]
        public string modul_cmr;

        // 26.01.2021 - modul AUTOMATYZACJA SPRZEDAŻY ALLEGRO
        [DataMember]
        public string modul_allegro;
        
        
        // 2022.12.23 - Allegro Modul od xx-xx-2022 do 08-08-2023
        [DataMember]
        public string modul_allegro_data_od;

        // 2022.12.23 - Allegro Modul od xx-xx-2022 do 08-08-2023
        [DataMember]
        public string modul_allegro_data_do;

        // 2023.02.23 - moduł archiwum
        [DataMember]
        public string modul_archiwum;

    }

    // wersja.php
    [DataContract]
    class Wersja
    {
        /// <summary>
        /// The serializer fills DataMember fields whatever their access modifier, so these internal
        /// fields are read the same way as the public ones in the other classes.
        /// </summary>
        [DataMember]
        internal string wersja;
        [DataMember]
        internal string opis;
    }

    //http://nbp.pl/kursy/api.html
    [DataContract]
    class Kurs
    {
        [DataMember]
        public string data_publikacji;
        [DataMember]
        public string data_notowania;
        [DataMember]
        public string kod_waluty;
        [DataMember]
        public string kurs_kupna;
        [DataMember]
        public string kurs_sprzedazy;
        [DataMember]
        public string kurs_sredni;
        [DataMember]
        public string przelicznik;
    }
}
