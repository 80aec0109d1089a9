/*
 * Fills this panel's grid, filtered by the master row's project and order ids when the master
 * panel is PRO01Z and otherwise just refreshed, then reads the register for the current row, keeps
 * its id, saves it to the view and calls A43.
 */
namespace QualaTro.Algor.M1.MelvaRia
{
    public partial class PRO01ZAMN1 : AlgorBase
    {
        public void A01()
        {
            _id_rej = 0;
            AnyUserPanel("PRO01ZAMN1");
            pn = MasterPanelName();
            if (pn== "PRO01Z")
            {
                TM = ReadFieldPanel("PRO01Z","id_projekt", "id_mg_zam_obce");
                // Adds f_icolor: status -1, 2–4 and 1 each map to a value; other statuses give
                // null.
                _sel = " *, case when status=-1 then 11 when status in (2,3,4) then 2 when status=1 then 13 else null end as f_icolor ";
                _from = " mg_zam_obce ";
                _where = " id_projekt=" + TM[0].ToString() + " and id=" + TM[1].ToString();
                _order = " id ";
                GridSelect("", _sel, _from, _where, "", "", "",_order);

            }
            else
            {
                GridRefresh("PRO01ZAMN1");
            }

            TRP = ReadField("id_mg_zam_rejestry", "id", "id_mg_zam_obce_column");
            SqlSetCommand(" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r ");
            SqlAddParameterT<long>("id_r", TRP[0]);
            SqlOpenQuery();
            TR = ReadSelect();
            // When the query returns no row, TR falls back to Tabl("") before TR[0] is read.
            if (!IsSelect) TR = Tabl("");
            rej = TR[0];
            _id_rej = TRP[0];
            this.SaveView(":ZAMN1IDREJ", _id_rej);
            A43();
        }
        public void A02() {
            GridRefresh("PRO01Z");
        }
    }
}
