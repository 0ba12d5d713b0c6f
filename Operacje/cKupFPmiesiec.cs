/*
 * Passes the shop URL to Process.Start, with the licence key (encrypted using Apitask_key and
 * Apitask_iv, then Base64-encoded) appended as the kod query parameter.
 */
using System.Diagnostics;
using System.Net.Mail;
using System.Net.Sockets;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Security.Cryptography;
using ZaldeVel;
using Devart.Data.MySql;

namespace ZaldeVel.Operacje
{
  class cKupFPmiesiec
  {

    public void otworzStroneWWWwDomyslnejPrzegladarce()
    {
      var id = mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(mDanePodstawowe.licKlucz, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv));
      Process.Start(@"https://shop.example/?id=386&kod=" + id);

    }
  }
}
