using System;

namespace ZaldeVel.Sprzedaz
{
	/// <summary>
	/// Korekta faktury zaliczkowej (KZAL): kwota brutto o jaką zmienia się zaliczka (ujemna, gdy
	/// zaliczka jest zwracana), dzielona na stawki VAT zamówienia jak zaliczka.
	/// fZaliczkaKorekta(idZaliczkiLubKorekty, 0) wystawia nową korektę, fZaliczkaKorekta(idKorekty, 1)
	/// poprawia zapisaną.
	/// </summary>
	internal class fZaliczkaKorekta : fZaliczka
	{
		private int _idZaliczki;

		internal fZaliczkaKorekta(int id, int typ)
		{
			_skrot = "KZAL";
			Text = "Korekta faktury zaliczkowej";
			cDok dok = new cDok();
			dok.CzyJestDokumentPoId(id);
			if (typ == 1)
			{
				WczytajDokument(id);
				_idZaliczki = dok.idZal;
			}
			else
			{
				_idZamowienia = dok.idZam;
				// Korekta korekty koryguje tę samą fakturę zaliczkową.
				_idZaliczki = dok.idZal != 0 ? dok.idZal : id;
			}
			PokazZamowienie();
		}

		/// <summary>Kwota różna od zera; zaliczono po korekcie od zera do wartości zamówienia.</summary>
		protected override string Sprawdz(decimal kwota, decimal wartoscZamowienia, decimal zaliczono)
		{
			if (kwota == 0m)
			{
				return "Podaj kwotę korekty zaliczki.";
			}
			if (zaliczono + kwota < 0m)
			{
				return "Korekta jest większa niż zaliczki do zamówienia (" + zaliczono.ToString("0.00") + ").";
			}
			if (zaliczono + kwota > wartoscZamowienia)
			{
				return "Po korekcie zaliczki przekroczą wartość zamówienia (" + wartoscZamowienia.ToString("0.00") + ").";
			}
			return "";
		}

		protected override void UzupelnijDokument(cDok dok)
		{
			dok.idZal = _idZaliczki;
		}
	}
}
