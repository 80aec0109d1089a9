/*
 * Recomputes the net price from the gross price and discount percentage, rejects an end date
 * earlier than the start date, and gives rows named with "CEPIK" a default code. TGr holds values
 * in ReadField's name order, so TGr[0] is cena1 and TGr[5] is d_do.
 */
namespace QualaTro.Algor.M1.LorriNix
{
	public partial class SR01POZ : AlgorBase
	{
		public void A09()
		{
			r = IsNewRecord();
			SaveView(":NOTICE2", "");
			TGr = ReadField(new string[] { "cena1", "pr_rabatu", "cena2", "ldekr", "d_od", "d_do", "nazwa", "ilosc" });
			TGr[3] = Coalesce(TGr[3], "");
			TGr[0] = Coalesce(TGr[0], 0);
			TGr_Old = ReadFieldOld(new string[] { "ldekr" });
			TGr_Old[0] = Coalesce(TGr_Old[0], "");
            if (TGr[1] != 0m)
            {
                // For example, cena1 100 with pr_rabatu 15 gives 85.00.
                c = Round(TGr[0] - TGr[0] * TGr[1] / 100m, 2);
                SaveField("cena2", (object)c);
            }
            else
            {
                SaveField("cena2", TGr[0]);
            }
            if (!IsEmpty(TGr[5]) && !IsEmpty(TGr[4]))
            {
                if (TGr[5] < TGr[4])
                {
                    ShowM("'Zakres Data do' nie może być wcześniejsza od 'daty od'", "Sprzedaż", 0, 3);
                    result = false;
                }
            }
            TGr[6] = Coalesce(TGr[6], "");
            if (Contains(TGr[6], "CEPIK"))
            {
                // An existing ldekr is kept, so the code is set only when it is blank.
                if (IsEmpty(TGr[3]))
                {
                    SaveField("ldekr", (object)"CEPI");
                    SaveField("poza_vat", (object)"true");
                }
            }
		}
	}
}
