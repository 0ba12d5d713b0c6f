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
    }
}
