/*
 * When the first value of trasa differs from its old value, looks up the numeric parameter of the
 * SAMTRASY dictionary entry whose description matches it and stores that in odleglosc.
 */
using System.Data.SqlClient;
using System.Windows.Forms;



namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ5A_trasa : AlgorBase
    { 
        public void A03()
        {

            this.T = base.ReadField("trasa");
            this.TO = base.ReadFieldOld("trasa");
			
			
			// Only the first element of each read is compared, so an unchanged value skips the
			// query.
			if (!Equals(T[0], TO[0]))
			{
			   s1 = @"
            			SELECT parametr::numeric
            			FROM firma_slownik s 
                        left join firma_slownik_poz p on s.id=p.id_firma_slownik
            			where s.kods='SAMTRASY' and p.opis=:_trasa limit 1
            				";

                SqlSetCommand(s1);
				SqlAddParameter("_trasa", T[0]);
				SqlOpenQuery();
				object[] row = ReadSelect();
				// With no matching row nothing is saved, so odleglosc keeps whatever it held.
				if (IsSelect)
				{
				  SaveField("odleglosc", row[0]);
				}
			
			}
			
		 }
    }
}
