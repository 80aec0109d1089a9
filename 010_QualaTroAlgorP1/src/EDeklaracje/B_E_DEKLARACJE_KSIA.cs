/*
 * When the record's name contains VAT-7 or JPK-V7, asks for confirmation and then runs a database
 * function with the record id and the calendar month and year, showing any message it returns.
 * Otherwise it shows a notice.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.EDeklaracje
{
    public class B_E_DEKLARACJE_KSIA: AlgorBase
    {
        public void A00()
        {
		il = RecCount();

		if (il > 0)
		{
			// T[0] holds id and T[1] holds nazwa, in the order the fields are requested.
			T = ReadField("id","nazwa");

			if (Contains(T[1], "VAT-7") || Contains(T[1], "JPK-V7"))
			{
				k = ShowM( "Czy zaksięgować VAT w miesiącu " + MiesiacRok(mcKal, rokKal),"Komunikat", 4, 1);

				if (k == 6)
				{
					SqlSetCommand("select dekret_vat_rozl_vat_alias(:rok::smallint, :mc::smallint, :ksiegi::smallint, ''::character varying,:id::bigint,:_rokKal ::int2,:_mcKal :: int2) ",0);
					SqlAddParameterT<Int64>("id", T[0]);
					SqlAddParameter<Int16>("_mcKal", mcKal);
					SqlAddParameter<Int16>("_rokKal", rokKal);
					SqlOpenQuery(0);
					KOM = ReadSelect(0);

					// An empty first column means there is no message to show.
					if (KOM[0] != "")
						ShowM(KOM[0], "Komunikat", 0, 2);					
				}
			}
			else
			{
				ShowM("Księgować można tylko deklaracje VAT-7.", "Komunikat", 0, 2);
			}
		}
            
        }
    }
}
