/*
 * Sets which columns the PRO11MAT panel shows based on the register type of the chosen register.
 * A01 takes the register id from a panel field and A13 takes it from a toolstrip value. Both query
 * mg_zam_rejestry for the register code and pass one column set true and the other false depending
 * on that code. A04 reads material_1 and obrobka_1 into T, and A05 saves T back, so A04 must run
 * first.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Common;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO11MAT: AlgorBase
    {
	public void A01() //--- Operacje ---//
        {
            // TRP[0] holds the register id, which is bound as a long parameter to look up its
            // code.
            TRP = ReadFieldPanel("PRO11MAT", "id_mg_zam_rejestry");
            SqlSetCommand(" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r ");
            SqlAddParameterT<long>("id_r", TRP[0]); // Id Rejestry //
            SqlOpenQuery();
            TR = ReadSelect();
            // When no row is found, TR becomes a one-element table holding an empty string, so
            // TR[0] can still be read and the else branch applies.
            if (!IsSelect)
                TR = Tabl("");
            TName1 = Tabl("nazwa", "id_mg_przeliczniki", "ilosc_przel","id_mg_jmiar", "ilosc");
            TName2 = Tabl("x_1", "y_1", "z_1", "obrobka_1","fi_1","czas_wyk_jm","czas_wyk_jm2", "obrobka_2","obrobka_3","obrobka_4","obrobka_5", "obrobka_6", "obrobka_7", "obrobka_8", "uwagi");
            // Only the exact code "STA" takes this branch; any other code, including the empty
            // fallback, uses the opposite column flags.
            if (TR[0] == "STA")
            { // Stałe rejestry //
                HideColumnPanel("PRO11MAT", true, TName1);
                HideColumnPanel("PRO11MAT", false, TName2);
            }
            else {
                HideColumnPanel("PRO11MAT", false, TName1);
                HideColumnPanel("PRO11MAT", true, TName2);
            }
        }

        public void A04() //--- Przygotowanie/Przysposobienie ---//
        {
            // T[0] is material_1 and T[1] is obrobka_1, the order A05 relies on.
            T = ReadField("material_1", "obrobka_1"); // Material, Obróbka //
        }

        public void A05() //--- Przygotowanie/Przysposobienie ---//
        {
            // Writes back whatever T held after A04, in the same index order.
            SaveField( "material_1", T[0], "obrobka_1", T[1]); // Material, Obróbka //
        }
        public void A13() // Tabele ToolStrip
        {
            //--- Tabele ToolStrip ---//
            id_r = GetToolStripValue("PRO11MAT", "PRO11MAT_id_mg_zam_rejestry");
            // Same lookup and column toggle as A01, but with the id taken from the toolstrip
            // value.
            SqlSetCommand(" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r ");
            SqlAddParameterT<long>("id_r", id_r); // Id Rejestry //
            SqlOpenQuery();
            TR = ReadSelect();
            if (!IsSelect)
                TR = Tabl("");
            TName1 = Tabl("nazwa", "id_mg_przeliczniki", "ilosc_przel", "id_mg_jmiar", "ilosc");
            TName2 = Tabl("x_1", "y_1", "z_1", "obrobka_1", "fi_1", "czas_wyk_jm", "czas_wyk_jm2", "obrobka_2", "obrobka_3", "obrobka_4", "obrobka_5", "obrobka_6", "obrobka_7", "obrobka_8","uwagi");
            if (TR[0] == "STA")
            { // Stałe rejestry //
                HideColumnPanel("PRO11MAT", true, TName1);
                HideColumnPanel("PRO11MAT", false, TName2);
            }
            else
            {
                HideColumnPanel("PRO11MAT", false, TName1);
                HideColumnPanel("PRO11MAT", true, TName2);
            }
        }

    }
}
