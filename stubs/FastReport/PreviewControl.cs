// Zastępstwo podglądu FastReport (FastReport.Preview.PreviewControl). To NIE jest FastReport:
// kontrolka pokazuje przygotowane przez zastępczy Report strony jako tekst, strona pod stroną.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FastReport.Preview
{
    public class PreviewControl : UserControl
    {
        private readonly TextBox tekst = new TextBox
        {
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Both,
            WordWrap = false,
            Dock = DockStyle.Fill,
            BackColor = Color.White,
            Font = new Font(FontFamily.GenericMonospace, 9f)
        };

        public PreviewControl()
        {
            Controls.Add(tekst);
        }

        public Report Report { get; set; }

        internal void Pokaz()
        {
            tekst.Text = string.Join("\r\n\r\n", Report.Strony.Select(s => string.Join("\r\n", s)));
        }
    }
}
