/*
 * Fills an empty stawka_zl with a rate picked from the letters in rodz_oplaty, and leaves it alone
 * when it is already set or rodz_oplaty is empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvKsiegowosc
{
	public class OPL01Z_stawka_zl : AlgorBase
	{
		public void A01()
		{
			T = ReadField("rodz_oplaty", "stawka_zl");
			if (IsEmpty(T[1]) && !IsEmpty(T[0])) {
				double stawka = 0;
				// The first letter that matches wins, so a value holding both "Z" and "S" gets
				// 500. If no letter matches, 0 is saved.
				if (Contains(T[0], "Z")) {
					stawka = 500;
				} else if (Contains(T[0], "S") || Contains(T[0], "P")) {
					stawka = 250;
				} else if (Contains(T[0], "O")) {
					stawka = 2.5;
				} else if (Contains(T[0], "N")) {
					stawka = 100;
				} else if (Contains(T[0], "M")) {
					stawka = 50;
				} else if (Contains(T[0], "G")) {
					stawka = 0.35;
				}
				SaveField("stawka_zl", stawka);
			}
		}
	}
}
