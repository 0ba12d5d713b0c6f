/*
 * Defines a document form that inherits from ZaldeVel.Sprzedaz.wDokument and passes its
 * constructor arguments to it. It fills the print-template list according to mDanePodstawowe.PRO
 * and releases its component container on disposal.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ZaldeVel.Wz
{
    internal class wDokumentWZ : ZaldeVel.Sprzedaz.wDokument
    {
        private System.ComponentModel.IContainer components;

        internal wDokumentWZ(string id, string nazwa_Formy) : base(id, nazwa_Formy) 
        { 
            
        }
        internal wDokumentWZ(int id, string nazwa_Formy, bool czyPrzelew = false ) : base(id, nazwa_Formy, czyPrzelew)
        {
            
        }

        /// <summary>
        /// When PRO is 0, the language box is disabled and only template A is offered. Any positive
        /// PRO adds three more built-in templates.
        /// </summary>
        override protected void SzblonyWydruku()
        {
            if (mDanePodstawowe.PRO == 0)
            {
                cbJezyk.Enabled = false;
            }
            cbSzablon.Items.Add("Wydruk podstawowy A");
            if (mDanePodstawowe.PRO > 0)
            {
                cbSzablon.Items.Add("Wydruk podstawowy B");
                cbSzablon.Items.Add("Wydruk DL prawy");
                cbSzablon.Items.Add("Wydruk DL lewy");
            }

            // The folder scan runs only when PRO is exactly 1, not for higher values.
            if (mDanePodstawowe.PRO == 1 && Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy"))
            {
                DirectoryInfo fi = new DirectoryInfo(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy");
                foreach (FileInfo f in fi.GetFiles("*.frx"))
                {
                    // Every ".frx" in the name is removed, so "zakup.frx" is listed as "zakup".
                    cbSzablon.Items.Add(f.Name.Replace(".frx", ""));
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, and base disposal always
            // follows.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
