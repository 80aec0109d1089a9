/*
 * Copies values from the contract row with id T[0] into the current fields, writing gross and rate
 * only when they are still zero.
 */
using System.Dynamic;

namespace QualaTro.Algor.P1.CalbeTo
{
	public class PN05S_id_ka_umowa : AlgorBase
	{
		public void A03() 
		{
			T = ReadField("id_ka_umowa", "w_brutto", "stawka");
			s2=@"
            		SELECT brutto_mc, coalesce(stawka_g,0), rodzaj_um, coalesce(parametr,''), ubezp_z
            		FROM ka_umowa u
            		LEFT JOIN ka_slownik s ON s.kods='UBEZPIECZ'
            		LEFT JOIN ka_slownik_poz p ON p.id_ka_slownik=s.id AND u.kodsklubezp=p.kods
            		WHERE u.id = :id_u
            		";
			SqlSetCommand(s2);
			SqlAddParameterT<long>("id_u",T[0]);
			SqlOpenQuery();
			TId = ReadSelect();
			if(IsSelect) 
			{
				SaveField("rodzaj_wypl", TId[2]);
				// A nonzero value already present is kept, and zero is replaced by brutto_mc.
				if(T[1] == 0) 
				{
					SaveField("w_brutto", TId[0]);
				}
				if(T[2] == 0)
				{
					SaveField("stawka", TId[1]);
				}
				// coalesce gives an empty parametr when no dictionary entry matches, so nothing is
				// written then. Otherwise ubezp_z goes into the field that parametr names.
				if(TId[3] != "")
				{
					SaveField(TId[3], TId[4]);	
				}
			}
		}
	}
}
