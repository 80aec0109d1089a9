/*
 * Compares the contact person id read in A01 with the one read in A03. When they differ, it copies
 * that person's contractor split-payment flag into splitpayment.
 */
using System.Linq;
using QualaTro.Algor;
using System.Net.NetworkInformation;
using System.Net.Mail;


namespace QualaTro.Algor.A1.CvSekretariat
{
    public class SEKPFZ_id_kontr_perso : AlgorBase
    {
        public void A01()
        {
	T1 = (object[])(ReadField2(@"id_kontr_perso"));
}

        public void A03()
        {
	T2 = (object[])(ReadField2(@"id_kontr_perso"));
	if(!Equals(T1[0], T2[0]))
	{
		SqlSetCommand(@" SELECT coalesce(splitpayment,false) from kontr_perso p left join kontr k on p.id_kontr=k.id where p.id=:_id", 0);
		SqlAddParameterT<long>(@"_id", T2[0]);
		SqlOpenQuery(0);
		TR = (object[])(ReadSelect(0));
		// Only a true flag is saved. coalesce and the left join give false for a missing
		// contractor or flag, which leaves splitpayment unchanged.
		if(TR[0])
		{
			SaveField(@"splitpayment", TR[0]);
		}
	};
}

    }
}
