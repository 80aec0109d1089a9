/*
 * Checks that the d_do date does not precede d_od, and recomputes lata, miesiace and dni by
 * passing each one's current value with both dates to a database function, saving the three
 * results back.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    using System;
	using QualaTro.Algor;

	public class HR01D1A_d_do : AlgorBase
	{
        public void A02()
		{ 
			//d_od
			
			//d_do
			
			//dni

			DN = (object[])ReadField("d_od", "d_do", "lata", "miesiace", "dni");
			// The check runs only when both dates are set; an empty date passes.
			if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
			{
				if (DN[1] < DN[0])
				{
					ShowM("Zakres dat nieprawidłowy", "Komunikat", 0, 3);
					result = false;
				}
			}

		}
		
		public void A03()
		{ 
			//d_od
			
			//d_do
			
			//lata
			
			//miesiac
			
			//dni

 			DN = (object[])ReadField("d_od", "d_do", "lata", "miesiace", "dni");
			
			SqlSetCommand(" SELECT kadry.wylicz_lata(:lata::int2,:d_do::date,:d_od::date) ");
			// DN[2], DN[3] and DN[4] hold lata, miesiace and dni, in ReadField order; each query
			// binds its value under the name lata.
			SqlAddParameterT<System.Int16>("lata", DN[2]);
			SqlAddParameterT<DateTime>("d_od", DN[0]);
			SqlAddParameterT<DateTime>("d_do", DN[1]);
			SqlOpenQuery();
			L1 = (object[])ReadSelect();
			//L1 - lata
			
			SqlSetCommand(" SELECT kadry.wylicz_mc(:lata::int2,:d_do::date,:d_od::date) ");
			SqlAddParameterT<System.Int16>("lata", DN[3]);
			SqlAddParameterT<DateTime>("d_od", DN[0]);
			SqlAddParameterT<DateTime>("d_do", DN[1]);
			SqlOpenQuery();
			L2 = (object[])ReadSelect();
			//L2 - miesiace
			
			SqlSetCommand(" SELECT kadry.wylicz_dni(:lata::int2,:d_do::date,:d_od::date) ");
			SqlAddParameterT<System.Int16>("lata", DN[4]);
			SqlAddParameterT<DateTime>("d_od", DN[0]);
			SqlAddParameterT<DateTime>("d_do", DN[1]);
			SqlOpenQuery();
			L3 = (object[])ReadSelect();
			//L3 - dni
			

			SaveField("lata", L1[0], "miesiace", L2[0], "dni", L3[0]);

		}
	}
}
