/*
 * Copies a contractor's name, address and tax data from the kontr table into the record when the
 * id_kontr_odbio field has changed between A01 and A03.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvKsiegowosc
{
	public class SODBKROPKI_id_kontr_odbio :AlgorBase 
	{
		public void A01() 
{TT1 = ReadField("id_kontr_odbio");
}

		public void A03() 
{TT2 = ReadField("id_kontr_odbio");
// A01 must run first, so that TT1 holds the earlier value compared here.
if (!Equals(TT1[0],TT2[0])) 
{if (!IsEmpty(TT2[0])) 
{s1 = "select  skrot,nazwa1,nazwa2,nazwa3,ulica,poczta,kod,miejsce,id_wojew,nip,nr_kontr from kontr where id=:_id";
SqlSetCommand(s1);
SqlAddParameterT<long>("_id",TT2[0]);
SqlOpenQuery();
K = ReadSelect();
SaveField("skrot",K[0],"nazwa1",K[1],"nazwa2",K[2],"nazwa3",K[3],"ulica",K[4],"poczta",K[5],"kod",K[6],"miejsce",K[7],"nip",K[9],"nr_odbio",K[10]);
}
}
}

	}
}
