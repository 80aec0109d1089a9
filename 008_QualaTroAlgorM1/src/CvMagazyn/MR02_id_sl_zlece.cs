using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn {
	///*DOC - menuEdenHelp<br>
	public class MR02_id_sl_zlece : AlgorBase {
		///*menuEden
		///*menuEden:NUMER    M1/0.1
		///*menuEden:NAZWA    aktualizacja Kierownika na slZlece
		///*menuEden:KIEDY    CV_MAGAZYN

		///*DOC - menuEdenHelp<br>
		public void A03() {
			//wyznaczanie Kierownika w SL_ZLECE na podstawie Umowy (ks_Umowy/umowy)
			//_KIEDY:CV_MAGAZYN
			//¤CVP:MAGAZYN
			//¤TABLE:0:sl_zlece #FIELDS id_sl_zlece kierownik#
			//¤TABLE:1:sl_zlece LEFT JOIN ks_umowy #FIELDS osoba#
			//--koniec komentarza C#SQL-EDEN
			
			T = ReadField("id_sl_zlece","kierownik");
			// T[0] is the order id and T[1] the current manager; with no id there is nothing to
			// look up, so the record is left unchanged.
			if(!IsEmpty(T[0]))
			{
				//--szukanie operatora na UMOWIE o wymuszonym kierownictwie
				SqlSetCommand(@" SELECT u.osoba FROM sl_zlece z LEFT JOIN ks_umowy u ON z.id_ks_umowy=u.id WHERE z.id=:_id ");
				SqlAddParameterT<long>("_id",T[0]);//CTX:wartość parametru
				SqlOpenQuery();
				TS = ReadSelect();
				// The LEFT JOIN still returns a row when no contract is linked, so TS[0] may be
				// empty.
				if(IsSelect)
				{
					// The manager is taken from the contract only when the contract gives one;
					// otherwise the record stays as it is.
					if(!IsEmpty(TS[0]))
					{
						//--uaktualnienie kierownika
						SaveField("kierownik",TS[0]);
					}
				}
			}//_DI	koniec T dla kolumny sl_zlece.id_sl_zlece
		}
	}
}
