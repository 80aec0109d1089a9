/*
 * Two actions on MR01 data: A01 runs mg.faktura_z_wz for the chosen id and refreshes both MR01FAK
 * grids, while A09 warns when d_dowodu falls in another month than the mg_velsavik row.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MR01FAK : AlgorBase
    {
        public void A01()
        {
            st = GridSelRow("MR01");
            T =ReadFieldPanel("MR01", "id");
            // Falls back to the panel's id when no grid row is selected.
            if (IsEmpty(st)) st = T[0];
            SqlSetCommand(" SELECT mg.faktura_z_wz(:st::text,0::int,null::text)");
            SqlAddParameterT("st", st);
            SqlOpenDml();
            GridRefresh("MR01FAK");
            GridRefresh("MR01FAK1");

        }
        public void A09()
        {
            T9 = ReadFieldPanel("MR01", "id");
            TR =ReadField("d_dowodu");
            // The tuple comparison requires both year and month to match for the single boolean
            // result.
            SqlSetCommand(" SELECT (extract(year from :_data::date)::int2,extract(month from :_data::date)::int2)=(rok_kal,mc_kal) from mg_velsavik where id=:_id");
            SqlAddParameterT<long>("_id",T9[0]);
            SqlAddParameterT<DateTime>("_data",TR[0]);
            SqlOpenQuery();
            VAL=ReadSelect();
            
            if (!VAL[0]) ShowM("Data faktury jest z innego miesiąca niż dokument magazynowy", "Komunikat", 0, 2);
        }
    }
}
