/*
 * Handles panel OP03GZAM1. A00 shows the panel, and A01 runs a database function chosen by the
 * master panel name, then refreshes two grids. A01 takes the id from the master's selected grid
 * row or panel field. For OR01 it first turns those ids into a comma list of position ids.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.AvZamowienia
{
     public class OP03GZAM1 : AlgorBase
    {
        public void A00()
        {
            // Show user panel3
            AnyUserPanel("OP03GZAM1");
        }


        public void A01()
        {
            // Check master
            if (this.masterpanelname == "OP03GZAM1")
            {
                // When the stored master is this panel itself, it is replaced by
                // MasterPanelName(), so the branches below compare against that name.
                this.masterpanelname = MasterPanelName();
            }

            // Check table
            if (this.masterpanelname == "OP03")
            {
                // Read fields
                T = (object[])ReadFieldPanel("OP03", "id");
                st = GridSelRow("OP03");
                // With no selected grid row, the panel's id field is used.
                if (IsEmpty(st)) st = T[0];

                SqlSetCommand(" SELECT zam.zam_wlasne_dubel(:st::text,0::int) ");
                SqlAddParameterT<string>("st", st);
                SqlOpenDml();
            }
            else if (this.masterpanelname == "OR02")
            {
                // Read fields
                T = (object[])ReadFieldPanel("OR02", "id");
                st = T[0];

                SqlSetCommand("select zam.zam_wlasne_z_zam_obcego(:id::bigint,0::int)");
                SqlAddParameterT<long>("id", T[0]);
                SqlOpenDml();
            }
            else if (this.masterpanelname == "OR01")
            {
                // Read fields
                T = (object[])ReadFieldPanel("OR01", "id");
                st = GridSelRow("OR01");
                if (IsEmpty(st)) st = T[0];
                // Last fallback, so the SQL below always gets a non-empty id list.
                if (IsEmpty(st)) st = "0";


                // Get poz
                s1 = "select comma_concat(id::text) from mg_zam_wlasne_poz WHERE ilosc>0 and id_mg_zam_wlasne = any(string_to_array(:id::text, ',')::bigint[]) ";
                // The parameter is split on commas, so st may list several ids; only positions
                // with ilosc>0 are kept.
                SqlSetCommand(s1);
                SqlAddParameter("id", st);

                // Open query
                SqlOpenQuery();
                TP = (object[])ReadSelect(0);
                if (!IsEmpty(TP[0]))
                {
                    st = TP[0];
                }
                else st = "0";



                SqlSetCommand("select zam.zam_wlasne_dubel(:st::text,0::int)");
                SqlAddParameterT<string>("st", st);
                SqlOpenDml();
            }

            // Refresh panel3
            GridRefresh("OP03GZAM1");
            GridRefresh("OP03GZAM2");
        }
    }
}
