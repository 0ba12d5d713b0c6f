// Zastępczy serwer poczty do testów: odbierający serwer SMTP na 127.0.0.1, nie serwer pocztowy.
// Mówi tyle SMTP, ile potrzebuje klient (EHLO/HELO, AUTH PLAIN i LOGIN przyjmowane bez sprawdzania,
// MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT), niczego nie przekazuje dalej: każdą odebraną
// wiadomość zapisuje jako plik .eml w podanym folderze.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.Smtp
{
    public class SerwerSmtp : IDisposable
    {
        private readonly TcpListener nasluch;
        private readonly string folder;
        private int licznik;

        /// <summary>Słucha na 127.0.0.1 na porcie port (0 = wolny port, podany potem w Port).</summary>
        public SerwerSmtp(int port, string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            nasluch = new TcpListener(IPAddress.Loopback, port);
            nasluch.Start();
            new Thread(Przyjmuj) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)nasluch.LocalEndpoint).Port;

        public void Dispose()
        {
            nasluch.Stop();
        }

        private void Przyjmuj()
        {
            try
            {
                while (true)
                {
                    TcpClient klient = nasluch.AcceptTcpClient();
                    new Thread(() => Sesja(klient)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Sesja(TcpClient klient)
        {
            using (klient)
            using (NetworkStream s = klient.GetStream())
            {
                StreamReader we = new StreamReader(s, new UTF8Encoding(false));
                StreamWriter wy = new StreamWriter(s, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                wy.WriteLine("220 localhost ESMTP");
                string linia;
                while ((linia = we.ReadLine()) != null)
                {
                    string polecenie = linia.Split(' ')[0].ToUpperInvariant();
                    switch (polecenie)
                    {
                        case "EHLO":
                            wy.WriteLine("250-localhost");
                            wy.WriteLine("250-8BITMIME");
                            wy.WriteLine("250 AUTH PLAIN LOGIN");
                            break;
                        case "HELO":
                            wy.WriteLine("250 localhost");
                            break;
                        case "AUTH":
                            string[] czesci = linia.Split(' ');
                            if (czesci.Length > 1 && czesci[1].ToUpperInvariant() == "LOGIN")
                            {
                                if (czesci.Length < 3)
                                {
                                    wy.WriteLine("334 VXNlcm5hbWU6");
                                    we.ReadLine();
                                }
                                wy.WriteLine("334 UGFzc3dvcmQ6");
                                we.ReadLine();
                            }
                            else if (czesci.Length == 2)
                            {
                                wy.WriteLine("334 ");
                                we.ReadLine();
                            }
                            // Every mechanism ends in 235, even one not listed in EHLO, and the
                            // client's answer lines are read and dropped. A server following RFC
                            // 4954 answers 504 to an unknown mechanism.
                            wy.WriteLine("235 2.7.0 Authentication successful");
                            break;
                        case "MAIL":
                        case "RCPT":
                        case "RSET":
                        case "NOOP":
                            wy.WriteLine("250 OK");
                            break;
                        // DATA is accepted without an earlier MAIL FROM or RCPT TO, and their
                        // addresses are never kept, so the .eml holds only the message text. An
                        // RFC 5321 server answers 503 to DATA out of order.
                        case "DATA":
                            wy.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            StringBuilder tresc = new StringBuilder();
                            while ((linia = we.ReadLine()) != null && linia != ".")
                                tresc.Append(linia.StartsWith("..") ? linia.Substring(1) : linia).Append("\r\n");
                            string plik = Path.Combine(folder, Interlocked.Increment(ref licznik).ToString("0000") + ".eml");
                            File.WriteAllText(plik + ".tmp", tresc.ToString(), new UTF8Encoding(false));
                            File.Move(plik + ".tmp", plik);
                            wy.WriteLine("250 OK");
                            break;
                        case "QUIT":
                            wy.WriteLine("221 Bye");
                            return;
                        default:
                            wy.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }
    }
}
