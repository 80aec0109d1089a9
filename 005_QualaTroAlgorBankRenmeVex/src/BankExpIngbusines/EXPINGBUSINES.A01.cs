/*
 * Builds one outgoing transfer from the current row t and company fields TFirma, adds it through
 * DTVAdd, and appends the row's identifiers to przelewy.
 */
using System.Security.Cryptography;

namespace QualaTro.Algor.BankRenmeVex.BankExpIngbusines
{
	public partial class EXPINGBUSINES : AlgorBase
	{
		public void A01()
		{
			id_bank = t[0];
			// Drops the separators from a yyyy-mm-dd style date, giving yyyymmdd as an integer.
			data_prz = ToInt(Substring(ToString(data), 0, 4) + Substring(ToString(data), 5, 2) + Substring(ToString(data), 8, 2));
			// Takes the eight characters after the first two of account t[16].
			nr_banku = ToInt(Substring(t[16], 2, 8));
			var firma = Substring(TFirma[0], 0, 35) + "|" + Substring(TFirma[1], 0, 35) + "|" + Substring(TFirma[3], 0, 35) + "|" + Substring(TFirma[4], 0, 35);
			nazwa_kontr = Substring(t[19], 0, 35) + "|" + Substring(t[20], 0, 35) + "|" + t[22] + "|" + t[24] + " " + t[25];
			nr_banku_kontr = ToInt(Substring(t[17], 2, 8));
			konto = t[5];
			a4 = "Nr przelewu:" + ToString(t[2]) + " Term.pł:" + t[9];
			// For "SOU" the second details segment stays empty instead of holding t[7].
			if (TFirma[8] == "SOU")
			{
				szczegoly = Substring(t[12], 0, 35) + "||" + Substring(konto, 0, 35) + "|" + Substring(a4, 0, 35);
				// The amount is scaled by 100, so 12.5 becomes 1250.
				DTVAdd("P", t[26], 110, data_prz, ToInt(t[3] * 100), nr_banku, 0, t[16], t[17], firma, nazwa_kontr, 0, nr_banku_kontr, szczegoly, "", "", "51");
				// Records "t[0]:t[2]," for each added transfer.
				przelewy = przelewy + ToString(t[0]) + ":" + ToString(t[2]) + ",";
				return;
			}
			szczegoly = Substring(t[12], 0, 35) + "|" + Substring(t[7], 0, 35) + "|" + Substring(konto, 0, 35) + "|" + Substring(a4, 0, 35);
			DTVAdd("P", t[26], 110, data_prz, ToInt(t[3] * 100), nr_banku, 0, t[16], t[17], firma, nazwa_kontr, 0, nr_banku_kontr, szczegoly, "", "", "51");
			przelewy = przelewy + ToString(t[0]) + ":" + ToString(t[2]) + ",";
		}
	}
}
