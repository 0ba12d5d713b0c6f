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
        /// Runs the action and answers every message box it opens (closing it from a timer);
        /// returns the texts of the boxes.
        /// </summary>
        internal static List<string> ZKomunikatami(Action akcja)
        {
            var teksty = new List<string>();
            using (var czas = new Timer { Interval = 200 })
            {
                czas.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            var pola = new List<string>();
                            for (Type t = f.GetType(); t != null; t = t.BaseType)
                                pola.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                                    .Where(p => p.FieldType == typeof(string)).Select(p => (string)p.GetValue(f)).Where(v => v != null));
                            teksty.Add(string.Join("\n", pola));
                            f.Close();
                        }
                    }
                };
                czas.Start();
                akcja();
            }
            return teksty;
        }
    }
}
