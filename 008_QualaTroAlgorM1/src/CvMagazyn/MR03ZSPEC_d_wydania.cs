/*
 * Sets d_do to d_wydania plus the validity days stored for the record's rodzaj, but only when d_do
 * is empty.
 */
using QualaTro.Algor;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR03ZSPEC_d_wydania : AlgorBase
    {
        public void A03()
        {
			T = (object[])ReadField("rodzaj", "d_wydania", "d_do", "d_przyzn");

            // When okres_zima is true, the day count comes from kadry.termin_waznosci_zima instead
            // of dni_waznosci; the count is multiplied by one day and added to _data.
            s1 =
            	@"
            		select (:_data::date + (select case when coalesce(okres_zima,false) then (select kadry.termin_waznosci_zima(:_data::date, dni_waznosci::integer, '2000-04-01'::date, '2000-10-30'::date))
            				   		  else dni_waznosci end
            		from ka_wyposazenie_rodzaj
            		where rodzaj=:_rodzaj) *interval'1 day')::date
            	";

            SqlSetCommand(s1);
		
            SqlAddParameterT<string>("_rodzaj", T[0]);
			SqlAddParameterT<DateTime>("_data", T[1]);
			SqlOpenQuery(0);

            TI = (object[])ReadSelect(0);

            // T[2] is the current d_do; an existing value is kept.
            if(IsEmpty(T[2]))
            {
            	// A null result, as when no rodzaj row matches, leaves d_do unchanged.
            	if(!IsEmpty(TI[0]))
					SaveField("d_do",TI[0]);//TI[0] should be date
            }
        }
    }
}
