/*
 * Appends timestamped messages to log files in the program data folder: bledy.log for database
 * errors, prog.log for other errors and ksef.log for KSeF messages. Each entry is a newline, the
 * local time, a colon and the text. On failure each method tries the same append once more; if
 * that also fails, the exception reaches the caller.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace ZaldeVel.Class
{
    class cLogiBledow
    {
        internal static void BladBazy(String b)
        {
            try
            {
                // Append mode creates the file when it is missing and adds to the end otherwise.
                StreamWriter f = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/bledy.log", true);
                f.WriteLine("\n" + System.DateTime.Now.ToString() + ":" + b);
                f.Close();
            }
            catch
            {
                StreamWriter f = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/bledy.log", true);
                f.WriteLine("\n" + System.DateTime.Now.ToString() + ":" + b);
                f.Close();
            }
        }
        internal static void BladInny(String b)
        {
            try
            {
                StreamWriter f = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/prog.log", true);
                f.WriteLine("\n" + System.DateTime.Now.ToString() + ":" + b);
                f.Close();
            }
            catch
            {
                StreamWriter f = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/prog.log", true);
                f.WriteLine("\n" + System.DateTime.Now.ToString() + ":" + b);
                f.Close();
            }
        }
        internal static void BladKSeF(String b)
        {
            try
            {
                StreamWriter f = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/ksef.log", true);
                f.WriteLine("\n" + System.DateTime.Now.ToString() + ":" + b);
                f.Close();
            }
            catch
            {
                StreamWriter f = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/ksef.log", true);
                f.WriteLine("\n" + System.DateTime.Now.ToString() + ":" + b);
                f.Close();
            }
        }
    }
}
