/*
 * For the current master return record, finds the distinct pallets behind the selected
 * specification rows and calls kraty.wys_powrot_ocynk_kas once per pallet. Non-empty results are
 * joined and shown in one message, then the related grids are refreshed.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR08Z : AlgorBase
    {
        public void A00()
        {
            dynamic i_cd;
            T = (object[])ReadFieldPanel("PRR08SPECD", "id_kr_wysylki_spec");
            T1 = (object[])ReadFieldMaster("id");
            // The grid selection wins, and the panel's spec id is used only when nothing is
            // selected; with neither, the method returns before any query.
            st = GridSelRow("PRR08SPECD");
            if (IsEmpty(st))
                st = ToString(T[0]);

            if (IsEmpty(st))
                return;

            kom = "";
            // st is a comma-separated id list, so "5,7" becomes the bigint array {5,7}.
            SqlSetCommand("SELECT distinct id_kr_wysylki_palety FROM kraty.wysylki_palety_spec WHERE id_kr_wysylki_powrot =:id1 and id=any(string_to_array(:st,',')::bigint[])");
            SqlAddParameterT<string>("st", st);
            SqlAddParameter("id1", T1[0]);

            SqlOpenQuery(1);
            while (SqlRead(1, out i_cd))
            {
                SqlSetCommand(" select kraty.wys_powrot_ocynk_kas(:id1::bigint,:idd::bigint,1::int)");
                SqlAddParameter("idd", i_cd[0]);
                SqlAddParameter("id1", T1[0]);
                // This call uses query slot 0, separate from the loop's reader on slot 1.
                SqlOpenQuery(0);
                ST = (object[])ReadSelect(0);
                if (ST[0] != "")
                    kom = kom + "\n" + ST[0];
            }
            if (kom != "")
                ShowM(kom, "Kraty", 0, 2);

            if (IsEmpty(GetToolStripValue("PRR08SPEC", "PRR08SPEC_find")))
                GridRefresh("PRR08SPEC");
            else
                RunAlgor("PRR08SPEC_find", 5);
            GridRefresh("PRR08", T1[0]);
            GridRefresh("PRR08CD", T1[0]);
            GridRefresh("PRR08SPECD");
            RefreshPcBox("PRR08SPECD");
        }
    }
}
