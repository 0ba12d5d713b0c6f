namespace ZaldeVel.Class
{
    /// <summary>
    /// Odczyt danych firmy zapisanych starym sposobem (przed 4.3.19): AES kluczem starych haseł.
    /// Tekstu, którego nie da się odszyfrować, nie zmienia się: wynik jest wtedy pusty.
    /// </summary>
    internal static class AES_Decrypt
    {
        public static string Decrypt(string tekst)
        {
            try
            {
                return Crypto.DecryptStringAES(tekst, ZaldeVel.Properties.Resources.pass_old);
            }
            catch
            {
                return "";
            }
        }
    }
}
