namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ2_stan_licznika_przed : AlgorBase
    {
        // Przepisuje stan licznika po z ostatniej karty drogowej pojazdu
        public void A01()
        {
            TStan = ReadField("id_zallelor_slurz","stan_licznika_przed");
            if (!IsEmpty(TStan[0]))
            {
				// Only the newest card for this vehicle by data is read; a missing end reading on
				// it yields 0 through coalesce rather than an empty value.
				SqlSetCommand("select coalesce(stan_licznika_po,0) from zallelor_karty_drogowe where id_zallelor_slurz=:_id_zallelor_slurz order by data desc limit 1");			
				SqlAddParameter("_id_zallelor_slurz",TStan[0]);
				SqlOpenQuery();
				object[] tt=ReadSelect();
				// An existing start reading is never overwritten; it is filled only when still
				// empty and the query returned a row.
				if (IsSelect && IsEmpty(TStan[1]))
				{
					sp=tt[0];
					SaveField("stan_licznika_przed",sp);
				}
			}
		}
		
        // Zapisuje wartość różnicy jako przebieg ogółem
        public void A03()
        {
            TStan = ReadField("stan_licznika_przed","stan_licznika_po");
            if (!IsEmpty(TStan[1])) // po nie jest puste
            {
				if (!IsEmpty(TStan[0])) // przed też nie jest puste
				{
					// Example: start 12500, end 12830 gives 330 as total distance.
					sp=TStan[1]-TStan[0];
					SaveField("przebieg_ogolem",sp);
				}
			}
        }
    }
}
