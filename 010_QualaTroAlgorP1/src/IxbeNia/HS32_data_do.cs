/*
 * Fills derived fields on a contract record: for type BZ it stores the day span in dni_pobytu,
 * then takes a rate from ka_angaze as stawka when none was entered.
 */
using System;
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HS32_data_do : AlgorBase
    {
        public void A03()
        {
            T = ReadField("rodzaj", "data_od","data_do","id_ka_umowy", "stawka");
            if (ToString(T[0])=="BZ")
            {
                // Inclusive count: equal dates give 1, and a null end date gives 0.
                SqlSetCommand(" SELECT case when :d2 is not null then :d2::date-:d1::date+1 else 0 end ");
                SqlAddParameterT<DateTime>("d1",T[1]);
                SqlAddParameterT<DateTime>("d2",T[2]);
                SqlOpenQuery();
                TW = ReadSelect();;
                SaveField("dni_pobytu",TW[0]);
            }
            // Newest engagement on or before data_do; ds1mc wins, then ds3mc, else 0.
            s2 = 
            @"	SELECT case when ds1mc<>0 then  ds1mc
            		     		when ds3mc<>0 then ds3mc
            		     else 0 end
            		FROM ka_angaze
            		WHERE id_ka_umowy=:id AND d_angazu <=:d2
            		ORDER BY d_angazu DESC limit 1;
            	";
            SqlSetCommand(s2);
            SqlAddParameterT<DateTime>("d2",T[2]);
            SqlAddParameterT<long>("id",T[3]);
            SqlOpenQuery();
            object[] ab = ReadSelect();
            // A rate already entered is kept.
            if (IsSelect)
            {
                if(IsEmpty(T[4]))
                    SaveField("stawka",ab[0]);
            }
        }
    }
}
