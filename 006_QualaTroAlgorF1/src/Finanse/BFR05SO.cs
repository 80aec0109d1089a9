/*
 * Acts on the current row of grid FR05S, an item of a demand in ks_wezwanie: A00 deletes or
 * unlinks the item, and A91 runs public.euro_40 for the item's demand and term_p date, then
 * refreshes FR05S unless a message comes back.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
	public class BFR05SO: AlgorBase
	{
		public void A00()
		{
	       	// With no rows, nothing is read or run.
	       	il = RecCount();
	       	if (il > 0)
			{
				T = (object[])ReadField(new [] {"auto","id"});
				// A null auto flag counts as false, so that item is deleted instead.
				if (Coalesce(T[0],false) == true) 
				{
					// Automatic items are only unlinked from the demand, not deleted. The NOT
					// EXISTS guard leaves the row untouched once the demand has a posting
					// (id_ks_velsavik set).
					SqlSetCommand(
@" update ks_wezwanie_poz set id_ks_wezwanie=null where id=:id  and not exists (select 1 from ks_wezwanie where id=id_ks_wezwanie and id_ks_velsavik is  not null )"
					);
                    SqlAddParameter("id",T[1]);
					SqlOpenDml();
                    // Only unlinking also refreshes form FP14.
                    GridRefreshForm("Finanse","FP14");
				}
				else
				{
					// As with the update, this is skipped once the demand has a posting.
					SqlSetCommand(
@" delete from ks_wezwanie_poz  where id=:id and not exists (select 1 from ks_wezwanie where id=id_ks_wezwanie and id_ks_velsavik is  not null )"
					);
                    SqlAddParameter("id",T[1]);
					SqlOpenDml();
				}
				GridRefresh("FR05S");
			}
		}

    //-----------------------------------------------------------------------
		public void A91()
		{
	       	il = RecCount();
	       	if (il > 0)
			{
				T = (object[])ReadField(new [] {"id_ks_wezwanie","term_p"});
	        	SqlSetCommand(
@" select public.euro_40( :id_ks_wezwanie::bigint, :term_p::date) "
                );
                SqlAddParameter("id_ks_wezwanie",T[0]);
                SqlAddParameter("term_p",T[1]);
				SqlOpenQuery();
				// euro_40's first result column is shown as a message instead of refreshing.
				TT = (System.Object[])ReadSelect(0);
				if (TT[0] != "")
				{
    				ShowM(TT[0], "",0);
				}
				else{
					GridRefresh("FR05S");
				}
			}
		}

    }
}
