using System;

namespace ZaldeVel.Sprzedaz
{
	/// <summary>
	/// Poprawienie wpłaty na zamówienie: wpisana kwota zastępuje dotychczas wpłaconą (najwyżej
	/// wartość zamówienia); pozostało = wartość zamówienia - wpłacono.
	/// </summary>
	internal class fPoprawWplate : fOplac
	{
		internal fPoprawWplate(int id) : base(id)
		{
			Text = "Popraw wpłatę: " + mDok.nazwa;
			label1.Text = "Wartość zamówienia:";
			label2.Text = "Wpłacono:";
			lDo.Text = Math.Abs(mDok.brutto).ToString("0.00");
			txtZaplacono.Text = Math.Abs(mDok.zaplacono).ToString("0.00");
		}

		protected override decimal Zaplacono(decimal kwota)
		{
			return kwota;
		}
	}
}
