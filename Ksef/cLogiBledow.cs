/*
 * Appends timestamped error messages to a file named ksef.log.
 */
using System;
using System.Windows;
using System.IO;

namespace ZaldeVel.Ksef {


      class cLogiBledow
      {

      internal static void BladKSeF(string b)
        {
            try
            {
                // Opens ksef.log relative to the current working directory in append mode,
                // creating it if absent.
                System.IO.StreamWriter s = new System.IO.StreamWriter("ksef.log", true);
                s.WriteLine("\n" + DateTime.Now.ToString() + ":" + b);
                s.Close();
            }
            catch {
                // Retries the same append once; an exception thrown here is not caught and reaches
                // the caller.
                System.IO.StreamWriter s = new System.IO.StreamWriter("ksef.log", true);
                s.WriteLine("\n" + DateTime.Now.ToString() + ":" + b);
                s.Close();
            }           
             
          }
    }
}
