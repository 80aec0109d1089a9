/*
 * Fills the wojewodztwo, powiat and gmina fields from dictionary lookups keyed on 2-, 4- and
 * 6-character prefixes of nr_dzialki.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.S1.CvSrodki 
{
public class TR01_nr_dzialki : AlgorBase
{

	
	
	
	
	
		public void A03()  
		{
		R = ReadField("nr_dzialki","wojewodztwo","powiat","gmina");
		// Nothing is looked up or written when nr_dzialki is empty.
		if(!IsEmpty(R[0]))
			{
			// If nr_dzialki starts with 120601, this query matches code 12, the next matches 1206
			// and the last matches 120601.
			s1 = @"select p.opis from firma_slownik_poz p
            				left join firma_slownik s on s.id=p.id_firma_slownik
            				where s.kods='SRODKIWOJ' and p.kods=substring(:_nr_dzialki from 1 for 2)
            			";
			
			SqlSetCommand(s1);
			
			SqlAddParameter("_nr_dzialki",R[0]);
			
			SqlOpenQuery();
			
			TW = ReadSelect();
			if(IsSelect)
				{
				// A found description is written only when the field is still empty, so an
				// existing value is kept.
				if(IsEmpty(R[1]))
					{
					SaveField("wojewodztwo",TW[0]);
					}
				}
			s1 = @"select p.opis from firma_slownik_poz p
            				left join firma_slownik s on s.id=p.id_firma_slownik
            				where s.kods='SRODKIPOW' and p.kods=substring(:_nr_dzialki from 1 for 4)";
			
			SqlSetCommand(s1);
			
			SqlAddParameter("_nr_dzialki",R[0]);
			
			SqlOpenQuery();
			
			TP = ReadSelect();
			if(IsSelect)
				{
				if(IsEmpty(R[2]))
					{
					SaveField("powiat",TP[0]);
					}
				}
			// Each lookup stands alone, so a miss here leaves the earlier results in place.
			s1 = @"select p.opis from firma_slownik_poz p
            				left join firma_slownik s on s.id=p.id_firma_slownik
            				where s.kods='SRODKIGMI' and p.kods=substring(:_nr_dzialki from 1 for 6)";
			
			SqlSetCommand(s1);
			
			SqlAddParameter("_nr_dzialki",R[0]);
			
			SqlOpenQuery();
			
			TG = ReadSelect();
			if(IsSelect)
				{
				if(IsEmpty(R[3]))
					{
					SaveField("gmina",TG[0]);
					}
				}
			}
		}
}
}
