/*
 * Offer document form built on wDokument that fills the print-template combo box according to
 * mDanePodstawowe.PRO, listing fixed templates and, when present, report files found on disk; it
 * also releases its component container on disposal.
 */
using ZaldeVel.Slowniki;
using ZaldeVel.Sprzedaz;
using System;
using System.Windows.Forms;

namespace ZaldeVel.Oferty
{
    class wDokumentOferta : wDokument
    {
        private System.ComponentModel.IContainer components;

        internal wDokumentOferta(string id, string nazwa_Formy)
            : base(id, nazwa_Formy)
        {
        }
        internal wDokumentOferta(int id, string nazwa_Formy, bool czyPrzelew = false)
            : base(id, nazwa_Formy, czyPrzelew)
        {
        }

        protected override void SzblonyWydruku()
        {
            // With PRO at 0 the language combo is disabled and only template A is listed.
            if (mDanePodstawowe.PRO == 0)
            {
                cbJezyk.Enabled = false;
            }
            cbSzablon.Items.Add("Wydruk podstawowy A");

            // Any positive PRO adds template B and both DL layouts, while the file templates below
            // need PRO exactly 1.
            if (mDanePodstawowe.PRO > 0)
            {
                cbSzablon.Items.Add("Wydruk podstawowy B");

                cbSzablon.Items.Add("Wydruk DL prawy");
                cbSzablon.Items.Add("Wydruk DL lewy");
            }

            //dodanie szablonu z plikow
            if ((mDanePodstawowe.PRO == 1) && (System.IO.Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/oferty")))
            {
                System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/oferty");
                System.IO.FileInfo[] listaPlikow = d.GetFiles("*.frx");

                foreach (System.IO.FileInfo plik in listaPlikow)
                {
                    // Each file is listed by its name without the extension, so "oferta.frx"
                    // appears as "oferta".
                    cbSzablon.Items.Add(plik.Name.Replace(".frx", ""));
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on explicit disposal and when set, before
            // the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
