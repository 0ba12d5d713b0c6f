/*
 * Unit tests for Settings being written and read back, for the AES helper using the program's key,
 * and for the numeric text boxes' key filtering. Wpisz drives the filtering by raising KeyPress
 * for each character.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZaldeVel.Tests
{
    public class CoreTests
    {
        [Fact]
        public void UstawienieZapisaneJestOdczytywanePrzezNoweUstawienia()
        {
            var s = new Settings();
            s.Items["MySql"] = 1;
            s.Zapisz("szLp", "2,5", 7);
            s.SaveWriter();

            var odczyt = new Settings();
            Assert.Equal("1", odczyt.Items["MySql"].ToString());
            Assert.Equal("2,5", odczyt.CzyJest("szLp", 7));
            // Key 8 was never written, so CzyJest gives an empty string; CzyJestCalkowita gives 0
            // for a missing key.
            Assert.Equal("", odczyt.CzyJest("szLp", 8));
            Assert.Equal(0, odczyt.CzyJestCalkowita("brak", 7));
        }

        [Fact]
        public void ZaszyfrowanaWartoscUstawienOdszyfrowujeSieDoZapisanej()
        {
            string klucz = Properties.Resources.server_aes;
            string szyfr = Crypto.EncryptStringAES("Mój komputer", klucz);
            Assert.NotEqual("Mój komputer", szyfr);
            Assert.Equal("Mój komputer", Crypto.DecryptStringAES(szyfr, klucz));
        }

        private static string Wpisz(TextBox pole, string znaki)
        {
            // OnKeyPress is protected on Control, so reflection is used to raise KeyPress as
            // typing would; a character left unhandled is inserted at the caret through
            // SelectedText.
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (char znak in znaki)
            {
                var e = new KeyPressEventArgs(znak);
                onKeyPress.Invoke(pole, new object[] { e });
                if (!e.Handled)
                {
                    pole.SelectedText = e.KeyChar.ToString();
                }
            }
            return pole.Text;
        }

        [Fact]
        public void PolaLiczboweOdrzucajaZnakiKtorychNieDopuszczajaIchNazwy()
        {
            string p = mDanePodstawowe.Przecinek;
            // Comma and dot both become the program's separator and letters are dropped; in
            // "12,5,3x-" the second comma and the late minus are dropped too, giving 12,
            // separator, 53.
            Assert.Equal("-12" + p + "5", Wpisz(new TextBoxWartosc(), "-1a2.5"));
            Assert.Equal("12" + p + "53", Wpisz(new TextBoxWartosc(), "12,5,3x-"));
            Assert.Equal("125", Wpisz(new TextBoxWartoscBezMinus(), "-12-5"));
            Assert.Equal("-125", Wpisz(new TextBoxInteger(), "-12,5"));
            Assert.Equal("125", Wpisz(new TextBoxIntegerBezMinus(), "-1.2x5"));
        }
    }
}
