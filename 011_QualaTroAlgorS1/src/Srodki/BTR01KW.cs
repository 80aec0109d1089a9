
/*
 * Fills the grid with the st_koszt rows of the current master record, ordered by rok_kal and
 * mc_kal.
 */
namespace QualaTro.Algor.S1.Srodki
{
    public class BTR01KW : AlgorBase
    {
        public void A00()
        {

            pn = MasterPanelName();
            // Panel TR01 supplies its own id as the key; other panels supply their id_st_stewi.
            if (pn == "TR01")
            {
                T = ReadFieldMaster("id");
            }
            else
            {
                T = ReadFieldMaster("id_st_stewi");
            }

            if (IsEmpty(T[0])) return;
            wh = "id_st_stewi=" + T[0];
            GridSelect(this, "id,id_st_stewi,konto,procent,rok_kal,mc_kal,rok,mc,konto1", "st_koszt", wh, "", "", "", "rok_kal,mc_kal");

        }
    }
}
