/*
 * Sets the payment term field term_p by adding a day count to either the document date or the sale
 * date. Three queries run in order, each feeding the next its parameters, and the day count comes
 * first from the contractor, then the sales-record row, then the register.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
	using QualaTro.Algor;

	    public class MR01FAK_id_mg_spzap : AlgorBase
    {
        public void A03()
        {
            TGr = (object[])ReadField2("id_kontr_perso", "id_mg_rejestry", "d_dowodu", "id_mg_spzap", "d_sprzedazy");
 
            if (TGr[0] != 0)
            {
                // Returns the register's payment days, with null read as 0, and data_licz, which
                // later picks the date the term counts from.
                SqlSetCommand(@" SELECT coalesce(i_dni_platnosci,0), data_licz FROM mg_rejestry WHERE id = :id_r ");
                SqlAddParameterT<long>("id_r", TGr[1]);
                SqlOpenQuery();
                TDr = (object[])ReadSelect();
                // A missing register row gives zero days and a zero data_licz.
                if (!IsSelect) TDr = Tabl(0, 0);
                // The row's own i_dni overrides the register's days, and a missing row keeps the
                // register's value.
                SqlSetCommand(@" SELECT coalesce(i_dni,:dni) FROM mg_spzap WHERE id = :id_sp ");
                SqlAddParameter("dni", TDr[0]);
                SqlAddParameter("id_sp", TGr[3]);
                SqlOpenQuery();
                TDa = (object[])ReadSelect();
                if (!IsSelect) TDa = (object[])Tabl(TDr[0], 0);
                // Column 0 counts from the document date and column 1 from the sale date. For
                // example, a document date of the 10th plus 14 days gives the 24th.
                s1 =
            		@"
            			SELECT :dat::date + ((COALESCE(k.i_dnizaplaty, :i_dni,0))::integer) *interval '1 day',
            				   :dat2::date + ((COALESCE(k.i_dnizaplaty, :i_dni,0))::integer) *interval '1 day'
            			FROM kontr_perso kp
            			JOIN kontr k ON kp.id_kontr = k.id AND kp.id = :id_k
            		";
                SqlSetCommand(s1);
                SqlAddParameter("i_dni", TDa[0]);
                SqlAddParameter("id_k", TGr[0]);
                SqlAddParameter("dat", TGr[2]);
                SqlAddParameter("dat2", TGr[4]);
                SqlOpenQuery();
                TData = (object[])ReadSelect();
                // Without a matching contractor row, term_p is not written.
                if (IsSelect)
                {
                    if (TDr[1] == 1)
                    {
                        SaveField("term_p", TData[0]);
                    }
                    else if (TDr[1] == 3)
                    {
                        SaveField("term_p", TData[1]);
                    }
                }
            }

 
        }

		public MR01FAK_id_mg_spzap()
		{
		}
	}
}
