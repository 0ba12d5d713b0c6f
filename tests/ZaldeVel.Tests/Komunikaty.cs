using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZaldeVel.Tests
{
    internal static class Komunikaty
    {
        /// <summary>
        /// Runs the action and answers every message box it opens (closing it from a timer); other
        /// visible windows go to odpowiedz. Returns the texts of the boxes.
        /// </summary>
        internal static List<string> ZKomunikatami(Action akcja, Action<Form> odpowiedz = null)
        {
            var teksty = new List<string>();
            using (var czas = new Timer { Interval = 100 })
            {
                czas.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            teksty.Add(Tekst(f));
                            f.Close();
                        }
                        else if (odpowiedz != null && f.Visible)
                            odpowiedz(f);
                    }
                };
                czas.Start();
                akcja();
            }
            return teksty;
        }

        /// <summary>
        /// Runs the action; the first visible window of type T that it opens is handled by
        /// wypelnij, and every message box is closed. Returns the message texts.
        /// </summary>
        internal static List<string> ZOknem<T>(Action<T> wypelnij, Action akcja) where T : Form
        {
            bool zrobione = false;
            return ZKomunikatami(akcja, f =>
            {
                if (!zrobione && f is T okno)
                {
                    zrobione = true;
                    wypelnij(okno);
                }
            });
        }

        /// <summary>The text of a message box: its string fields, one per line.</summary>
        internal static string Tekst(Form f)
        {
            var pola = new List<string>();
            for (Type t = f.GetType(); t != null; t = t.BaseType)
                pola.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .Where(p => p.FieldType == typeof(string)).Select(p => (string)p.GetValue(f)).Where(v => v != null));
            return string.Join("\n", pola);
        }
    }
}
