using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZaldeVel.Class
{
    public static class DataGridViewExtensions
    {
        /// <summary>
        /// Włącza podwójne buforowanie siatki (chronioną właściwość DoubleBuffered ustawia przez
        /// refleksję), żeby długie listy nie migotały przy przewijaniu.
        /// </summary>
        public static void EnableDoubleBuffering(this DataGridView dgv)
        {
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(dgv, true, null);
        }

        /// <summary>
        /// Pusta wartość (DBNull) w kolumnie obrazków pokazuje NullValue kolumny, a gdy ta nie jest
        /// obrazkiem, nic, jak w Windows; Mono rzutuje ją na Image, a po tym błędzie rysuje całą
        /// siatkę jako czerwony krzyżyk (a w miejscu null rysuje ikonę błędu). Obsługa dopisuje
        /// się po obsłudze formy, więc ikony ustawione przez formę zostają.
        /// </summary>
        public static void PusteObrazy(this DataGridView dgv)
        {
            dgv.CellFormatting -= PustyObraz;
            dgv.CellFormatting += PustyObraz;
        }

        private static readonly Image pusty = new Bitmap(1, 1);

        private static void PustyObraz(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == DBNull.Value && ((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewImageColumn)
                e.Value = e.CellStyle.NullValue as Image ?? pusty;
        }
    }
}
