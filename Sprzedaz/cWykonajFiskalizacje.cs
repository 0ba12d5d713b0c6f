/*
 * Routes fiscal-printer operations to one of three vendor-specific helpers, chosen by the
 * configured printer type in mDanePodstawowe.TypDrukarkiFiskalnej. The constructor creates only
 * the helper that matches that setting and leaves the other two fields null. Every public method
 * reads the same setting again and forwards its arguments and result to that helper. Callers
 * therefore depend on the setting not changing between construction and later calls. When a
 * method's switch does not list the type string, the method returns null, an empty string or
 * false, or does nothing.
 */
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
	internal class cWykonajFiskalizacje
	{
		/// <summary>
		/// Only one of these three helper fields is set per instance, depending on the printer type
		/// at construction.
		/// </summary>
		private cWykonajFiskalizacjeElzab Elzab;

		private cWykonajFiskalizacjeThermal Thermal;

		private cWykonajFiskalizacjeNovitus Novitus;

		public cWykonajFiskalizacje()
		{
			// Matching is exact and case-sensitive, so a value such as "elzab1" or "Termal1"
			// creates no helper. The nine Elzab names share one helper, and so do the
			// Novitus-group names.
			switch (mDanePodstawowe.TypDrukarkiFiskalnej)
			{
			case "Elzab1":
			case "Elzab2":
			case "Elzab3":
			case "Elzab4":
			case "Elzab5":
			case "Elzab6":
			case "Elzab7":
			case "Elzab8":
			case "Elzab9":
				Elzab = new cWykonajFiskalizacjeElzab();
				break;
			case "termal1":
				Thermal = new cWykonajFiskalizacjeThermal();
				break;
			case "poznet1":
			case "novitus1":
			case "novitus2":
			case "novitus3":
			case "novitus4":
			case "novitus5":
				Novitus = new cWykonajFiskalizacjeNovitus();
				break;
			}
		}

		/// <summary>
		/// Returns the helper's array as it comes, or null when the type is not listed.
		/// </summary>
		public int[] StawkiVat()
		{
			switch (mDanePodstawowe.TypDrukarkiFiskalnej)
			{
			case "Elzab1":
			case "Elzab2":
			case "Elzab3":
			case "Elzab4":
			case "Elzab5":
			case "Elzab6":
			case "Elzab7":
			case "Elzab8":
			case "Elzab9":
				return Elzab.StawkiVat();
			case "termal1":
				return Thermal.StawkiVat();
			case "novitus1":
			case "novitus2":
			case "novitus3":
			case "novitus4":
			case "novitus5":
				return Novitus.StawkiVat();
			default:
				return null;
			}
		}

		public string Nazwa()
		{
			// Starts empty so that an unlisted type yields an empty string rather than null. The
			// Novitus branch returns directly, with the same effect as assigning and breaking.
			string text = "";
			switch (mDanePodstawowe.TypDrukarkiFiskalnej)
			{
			case "Elzab1":
			case "Elzab2":
			case "Elzab3":
			case "Elzab4":
			case "Elzab5":
			case "Elzab6":
			case "Elzab7":
			case "Elzab8":
			case "Elzab9":
				text = Elzab.Nazwa();
				break;
			case "termal1":
				text = Thermal.Nazwa();
				break;
			case "novitus1":
			case "novitus2":
			case "novitus3":
			case "novitus4":
			case "novitus5":
				return Novitus.Nazwa();
			}
			return text;
		}

		/// <summary>
		/// Unlike the string methods, this one falls through to null for an unlisted type.
		/// </summary>
		public string[] NrKasy()
		{
			switch (mDanePodstawowe.TypDrukarkiFiskalnej)
			{
			case "Elzab1":
			case "Elzab2":
			case "Elzab3":
			case "Elzab4":
			case "Elzab5":
			case "Elzab6":
			case "Elzab7":
			case "Elzab8":
			case "Elzab9":
				return Elzab.NrKasy();
			case "termal1":
				return Thermal.NrKasy();
			case "novitus1":
			case "novitus2":
			case "novitus3":
			case "novitus4":
			case "novitus5":
				return Novitus.NrKasy();
			}
			return null;
		}

		public string Numer()
		{
			// Same fallback as Nazwa: an empty string when no branch matches.
			string text = "";
			switch (mDanePodstawowe.TypDrukarkiFiskalnej)
			{
			case "Elzab1":
			case "Elzab2":
			case "Elzab3":
			case "Elzab4":
			case "Elzab5":
			case "Elzab6":
			case "Elzab7":
			case "Elzab8":
			case "Elzab9":
				text = Elzab.Numer();
				break;
			case "termal1":
				text = Thermal.Numer();
				break;
			case "novitus1":
			case "novitus2":
			case "novitus3":
			case "novitus4":
			case "novitus5":
				return Novitus.Numer();
			}
			return text;
		}

		public string Wersja()
		{
			// Same fallback as Nazwa: an empty string when no branch matches.
			string text = "";
			switch (mDanePodstawowe.TypDrukarkiFiskalnej)
			{
			case "Elzab1":
			case "Elzab2":
			case "Elzab3":
			case "Elzab4":
			case "Elzab5":
			case "Elzab6":
			case "Elzab7":
			case "Elzab8":
			case "Elzab9":
				text = Elzab.Wersja();
				break;
			case "termal1":
				text = Thermal.Wersja();
				break;
			case "novitus1":
			case "novitus2":
			case "novitus3":
			case "novitus4":
			case "novitus5":
				return Novitus.Wersja();
			}
			return text;
		}

		/// <summary>
		/// Nothing is printed and no error is raised when the type is not listed.
		/// </summary>
		public void RaportDzienny()
		{
			switch (mDanePodstawowe.TypDrukarkiFiskalnej)
			{
			case "Elzab1":
			case "Elzab2":
			case "Elzab3":
			case "Elzab4":
			case "Elzab5":
			case "Elzab6":
			case "Elzab7":
			case "Elzab8":
			case "Elzab9":
				Elzab.RaportDzienny();
				break;
			case "termal1":
				Thermal.RaportDzienny();
				break;
			case "novitus1":
			case "novitus2":
			case "novitus3":
			case "novitus4":
			case "novitus5":
				Novitus.RaportDzienny();
				break;
			}
		}

		/// <summary>
		/// The two dates arrive as separate year, month and day numbers, the yy1/mm1/dd1 triple and
		/// the yy2/mm2/dd2 triple. They go through with Fiscal unchanged, and no order or range
		/// check happens here.
		/// </summary>
		public void RaportOkresowy(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2)
		{
			switch (mDanePodstawowe.TypDrukarkiFiskalnej)
			{
			case "Elzab1":
			case "Elzab2":
			case "Elzab3":
			case "Elzab4":
			case "Elzab5":
			case "Elzab6":
			case "Elzab7":
			case "Elzab8":
			case "Elzab9":
				Elzab.RaportOkresowy(Fiscal, yy1, mm1, dd1, yy2, mm2, dd2);
				break;
			case "termal1":
				Thermal.RaportOkresowy(Fiscal, yy1, mm1, dd1, yy2, mm2, dd2);
				break;
			case "novitus1":
			case "novitus2":
			case "novitus3":
			case "novitus4":
			case "novitus5":
				Novitus.RaportOkresowy(Fiscal, yy1, mm1, dd1, yy2, mm2, dd2);
				break;
			}
		}

		public bool Otwarcie()
		{
			// Defaults to false, so an unlisted type looks the same to the caller as a failed
			// open.
			bool result = false;
			switch (mDanePodstawowe.TypDrukarkiFiskalnej)
			{
			case "Elzab1":
			case "Elzab2":
			case "Elzab3":
			case "Elzab4":
			case "Elzab5":
			case "Elzab6":
			case "Elzab7":
			case "Elzab8":
			case "Elzab9":
				result = Elzab.Otwarcie();
				break;
			case "termal1":
				result = Thermal.Otwarcie();
				break;
			case "novitus1":
			case "novitus2":
			case "novitus3":
			case "novitus4":
			case "novitus5":
				result = Novitus.Otwarcie();
				break;
			}
			return result;
		}

		public bool Zamkniecie()
		{
			// Defaults to false, so an unlisted type looks the same to the caller as a failed
			// close.
			bool result = false;
			switch (mDanePodstawowe.TypDrukarkiFiskalnej)
			{
			case "Elzab1":
			case "Elzab2":
			case "Elzab3":
			case "Elzab4":
			case "Elzab5":
			case "Elzab6":
			case "Elzab7":
			case "Elzab8":
			case "Elzab9":
				result = Elzab.Zamkniecie();
				break;
			case "termal1":
				result = Thermal.Zamkniecie();
				break;
			case "novitus1":
			case "novitus2":
			case "novitus3":
			case "novitus4":
			case "novitus5":
				result = Novitus.Zamkniecie();
				break;
			}
			return result;
		}

		/// <summary>
		/// wplata and reszta default to 0, so a document can be fiscalised by id alone. The
		/// helper's string is returned as is, or an empty string for an unlisted type.
		/// </summary>
		public string Fiskalizuj(int idDok, decimal wplata = 0m, decimal reszta = 0m)
		{
			string result = "";
			switch (mDanePodstawowe.TypDrukarkiFiskalnej)
			{
			case "Elzab1":
			case "Elzab2":
			case "Elzab3":
			case "Elzab4":
			case "Elzab5":
			case "Elzab6":
			case "Elzab7":
			case "Elzab8":
			case "Elzab9":
				result = Elzab.Fiskalizuj(idDok, wplata, reszta);
				break;
			case "termal1":
				result = Thermal.Fiskalizuj(idDok, wplata, reszta);
				break;
			case "novitus1":
			case "novitus2":
			case "novitus3":
			case "novitus4":
			case "novitus5":
				result = Novitus.Fiskalizuj(idDok, wplata, reszta);
				break;
			}
			return result;
		}
	}
}
