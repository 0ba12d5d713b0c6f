/*
 * Probes a web site over HTTPS. LoadWebImageToPictureBox enables TLS 1.2 and 1.3 on the shared
 * ServicePointManager and requests the root page built from mDanePodstawowe.StronaWWW. When the
 * request throws, it prints a connection error and returns false; otherwise it closes the response
 * and also returns false.
 */
using System;
using System.Net;
using System.IO;

namespace ZaldeVel
{
  class Watek
    {
        private void Wczytaj()
        {
            
        }

        private bool LoadWebImageToPictureBox(string NazwaPliku, string ImageURL)
        {
            // These ServicePointManager settings are process-wide, so they apply to every later
            // request made by the program, not only to this one.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol
                              | SecurityProtocolType.Tls12
                              | SecurityProtocolType.Tls13;
            HttpWebRequest request = null;

            // Get the WebResponse from the WebRequest:
            request = (HttpWebRequest)HttpWebRequest.Create("https://www." + mDanePodstawowe.StronaWWW +"/");
            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch
            {
                Console.WriteLine("Błąd połączenia!");
                return false;
            }
            request.Abort();



            // Close the response:
            response.Close();
            ImageURL = ImageURL.Trim(new Char[] { ' ' });
            return false;


        }




    }
}
