/*
 * Sets a document's accounting year and month from its document date and type. A01 reads the date
 * into D and sets edit_data. A03 reads the record and the type's leading code, runs
 * TR01D_numeracja, then computes the year and month in SQL and saves them. For code "OT" the
 * period moves forward a month; for firm "ZUP" the shift depends on the linked kind.
 */
using QualaTro.Algor;
using System.Data.Common;
using System.Linq;

namespace QualaTro.Algor.S1.CvSrodki
{
    public class TR01D_d_dowodu : AlgorBase 
	{
		public void A01()
		{
			edit_data = "1";
			D = (object[]) ReadField(new string[] {"d_dowodu"});
		}

		public void A03()
		{
			R = (object[]) ReadField(new string[] {"d_dowodu", "id_st_typdow", "rok", "mc", "id_st_stewi", 
				"nr_dowodu", "id"});
			// The pattern keeps the leading run of capitals, commas, plus and minus signs, so
			// "OT1" yields "OT".
			SqlSetCommand("select substring(opera from '^[A-Z,+,-]*') from st_typdow where id=:_id", 0);
			SqlAddParameter("_id", R[1]);
			SqlOpenQuery(0);
		    VELSAVIK = (object[]) ReadSelect(0);

	        RunAlgor("TR01D_numeracja", 0);

	        s = (VELSAVIK[0] == "OT");
		    if (s)
		    {
		        idf = IdFirm();
                if (idf == "ZUP")
                {
                    // coalesce makes a missing kind count as 'M', which gives no shift; only kods
                    // "W" sets ilmc to 1.
                    SqlSetCommand("select coalesce(t.kods,'M') from st_stewi s left join st_rodzs t on s.id_st_rodzs=t.id where s.id=:_id", 0);
                    SqlAddParameter("_id", R[4]);
                    SqlOpenQuery(0);
                    TRBODP = (object[]) ReadSelect(0);
                    ilmc = 0;
                    if (TRBODP[0] == "W")
                        ilmc = 1;
                    
                    // A December date with ilmc 1 rolls over to the next year and month 1.
                    SqlSetCommand("select extract(year from :d::date + :ilmc*(interval '1 month'))::int2,extract(month from :d::date + :ilmc*( interval '1 month'))::int2; ", 0);
                    SqlAddParameter("d", R[0]);
                    SqlAddParameter("ilmc", ilmc);
                    SqlOpenQuery(0);
                    YM = (object[]) ReadSelect(0);
                    // The ZUP branch overwrites rok and mc even when they are set, then returns.
                    SaveField("rok", YM[0]);
                    SaveField("mc", YM[1]);
                    return;
                }
                SqlSetCommand("select extract(year from :d::date + ( interval '1 month'))::int2,extract(month from :d::date + ( interval '1 month'))::int2; ", 0);
                SqlAddParameter("d", R[0]);
                SqlOpenQuery(0);
                YM = (object[]) ReadSelect(0);
            } 
            else
		    {
		        SqlSetCommand("select extract(year from :d::date)::int2,extract(month from :d::date)::int2; ", 0);
		        SqlAddParameter("d", R[0]);
		        SqlOpenQuery(0);
		        YM = (object[]) ReadSelect(0);
		    }
	        // Elsewhere rok and mc are written only when empty, so entered values are kept.
	        if (IsEmpty(R[2]))
	            SaveField("rok", YM[0]);
	        if (IsEmpty(R[3]))
	            SaveField("mc", YM[1]);
		}
            
        }
}
