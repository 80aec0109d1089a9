/*
 * Reads a year and month for module S1 from the database function st.OblRM, builds a WHERE clause
 * from the user selection and the depreciation state, and opens the st.plan_amort_konto result
 * ordered by srt. The WHERE text goes to that function as a parameter.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StPlan
{
	public partial class PLANAM2 : ReportBase
	{

		public void A90()
		{
			d = (dynamic)Data();
			// Array element 2 is selected first, so TROK1[0] feeds mies and TROK1[1] feeds roki.
			SqlSetCommand(" SELECT (st.OblRM((mc_startowy)::INT2,:_rok::INT2,:_mc::INT2))[2],(st.OblRM((mc_startowy)::INT2,:_rok::INT2,:_mc::INT2))[1] FROM iksys.moduly where modul='S1'  ");
			SqlAddParameter("_rok", _rok);
			SqlAddParameter("_mc", _mc);
			SqlOpenQuery(); TROK1 = (object[])ReadSelect();
			roki = ToInt(TROK1[1]);
			mies = ToInt(TROK1[0]);
			// The trailing true keeps the clause valid when no condition is spliced in.
			s2 = "WHERE  true ";
			s3 = " order by srt   ";

			if (WarSelekt != "")
			{
				s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");
			}

			if (roki == rok)
			{
				rowne = true;
			}

			if (rowne)
			{
				if (!umorz)
				{
					// Each Replace inserts after WHERE, so later conditions come first, e.g. WHERE
					// round(...)<>0 AND x=1 AND  true.
					s2 = Replace(s2, "WHERE", "WHERE round(coalesce(amrok,0)*coalesce(kt.procent,0)/100::numeric,2)<>0 AND ");
				}
			}
			else
			{
				if (!umorz)
				{
					s2 = Replace(s2, "WHERE", "WHERE coalesce(p.wartoscbz,0)<>coalesce(umorzbz,0) AND ");
				}
			}

			_sel=@"select     srt:: text,        	konto:: text,           procent:: numeric,    	_ammc:: numeric,        	_amrok:: numeric,          	_opis:: text,          	nrinw:: text,
            	_nazwa:: text,          	kods2:: text,          	_kods:: text,         	_metld:: text,         	op:: text,          	_grupa:: text,          	miejsce:: text,
            	dzial:: text,              ksopis ::text,          	opis_kst ::text,        bow:: numeric
                from  st.plan_amort_konto(:_rowne :: boolean ,:roki::smallint,:mies::smallint,:_rokkal::int2,:_mckal::int2,:where) 
                order by srt
                ";
            SqlSetCommand(_sel);

			SqlAddParameter("roki", roki);
			SqlAddParameter("mies", mies);
			SqlAddParameter("_rokkal", rokKal);
			SqlAddParameter("_mckal", mcKal);

			SqlAddParameter("_rowne", rowne);
			// The filter is passed as text for plan_amort_konto to apply, not appended to this
			// SQL.
			SqlAddParameterT<string>("where", s2);

			SqlOpenQuery();

		}
	}
}
