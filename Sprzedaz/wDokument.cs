/*
 * Exports the report shown in the preview control to a plain-text file the user chooses, when
 * copies are requested and the settings allow it.
 */
using System;
using System.Windows.Forms;
using FastReport;
using FastReport.Preview;
using FastReport.Export.Pdf;
using System.Net.Mail;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit;
using MimeKit;
using MailKit.Net.Smtp;
using static ZaldeVel.ClGrupaSprzedaz;
using System.Net.NetworkInformation;

namespace ZaldeVel.Sprzedaz
{
    internal partial class wDokument : wPodglad
    {
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Wraps the document's type code so its short name can be compared below.
            cTypDok typ = new cTypDok(dok.typ);
            if (iloscKopii > 0)
            {
                // Runs when BezOryginal is off, or for type "WZ" regardless of that setting; an
                // iloscKopii of zero or less skips everything.
                if (!mDanePodstawowe.BezOryginal || "WZ" == typ.Skrot)
                {
                    try
                    {
                        // Suggests m_nazwaPliku plus "_kopia", so "abc" becomes "abc_kopia"; the
                        // user may change it.
                        saveFileDialog5.FileName = m_nazwaPliku + "_kopia";
                        if (saveFileDialog5.ShowDialog() == DialogResult.OK)
                        {
                            // The wait cursor is reset when the export returns normally; on an
                            // exception the handler resets it and shows the error message.
                            mDanePodstawowe._MDI.Cursor = Cursors.WaitCursor;
                            // Writes the preview's report as plain text to the chosen path.
                            FastReport.Export.Text.TextExport text = new FastReport.Export.Text.TextExport();
                            PreviewControl2.Report.Export(text, saveFileDialog5.FileName);
                            mDanePodstawowe._MDI.Cursor = Cursors.Default;
                        }
                    }
                    catch (Exception ex)
                    {
                        mDanePodstawowe._MDI.Cursor = Cursors.Default;
                        cFunkcje.OknoWiadomosciBlad(ex.Message);
                    }
                }
            }
        }
    }
}
