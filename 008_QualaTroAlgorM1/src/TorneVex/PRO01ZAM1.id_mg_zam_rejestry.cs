/*
 * Assigns the next order number for the selected register and current year, then switches which
 * item columns panel PRO01ZAM2 shows according to that register's code.
 */
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZAM1_id_mg_zam_rejestry : AlgorBase
    {
        public void A03()
        {
            T = ReadField("id_mg_zam_rejestry");

            // Numbering restarts each calendar year per register; coalesce yields 1 when none
            // exist yet, otherwise max plus one (existing max 41 gives 42).
            s1 = @"select coalesce(max(numer),0)+1
            				     from mg_zam_obce
            				     where  rok=extract(year from now()::date)::int2 and id_mg_zam_rejestry=:id
            			";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("id", T[0]);
            SqlOpenQuery();
            TNR = ReadSelect();
            SaveField("numer", TNR[0]);

            SqlSetCommand(" SELECT rejestr FROM mg_zam_rejestry "
+ " WHERE id = :id_r ");
            SqlAddParameter("id_r", T[0]);
            SqlOpenQuery();
            TR = ReadSelect();

            TName1 = Tabl("id_mg_magazyny", "id_mg_slin", "nazwa", "id_mg_przeliczniki", "ilosc_przel", "id_mg_jmiar", "ilosc");
            TName2 = Tabl("x_1", "y_1", "z_1", "obrobka_1", "fi_1");
            // Only the exact code "STA" swaps the flags: TName1 gets true and TName2 false; any
            // other code reverses them.
            if (TR[0] == "STA")
            {
                HideColumnPanel("PRO01ZAM2", true, TName1);
                HideColumnPanel("PRO01ZAM2", false, TName2);
            }
            else
            {
                HideColumnPanel("PRO01ZAM2", false, TName1);
                HideColumnPanel("PRO01ZAM2", true, TName2);
            }
        }

    }
}
