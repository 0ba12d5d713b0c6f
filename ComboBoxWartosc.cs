using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>Lista rozwijana z polem kwoty: wpisać można to samo co w TextBoxWartosc.</summary>
    public class ComboBoxWartosc : ComboBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.KeyChar = TextBoxWartosc.ZamienSeparator(e.KeyChar, true);
            if (!TextBoxWartosc.ZnakDozwolony(e.KeyChar, Text, SelectionStart, SelectionLength, true, true))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
