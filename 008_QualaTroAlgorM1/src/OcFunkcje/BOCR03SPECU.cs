/*
 * Loads ocynk.do_cynkowania into the grid and moves to its first record; A00 excludes rows with
 * id_kontr_perso 8, A01 shows all rows, and each gives buttons BOCR03SPECU and BOCR03SPECP
 * opposite hide flags, swapped between them.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR03SPECU : AlgorBase
    {
        public void A00()
        {
            select = "*";
            where = " id_kontr_perso != 8 ";
            order = "";

            GridSelect(select, "ocynk.do_cynkowania", where, "", "", "", order);
            HideButton("BOCR03SPECU", true);
            HideButton("BOCR03SPECP", false);
            GridFirstRec();
        }

        public void A01()
        {
            select = "*";
            where = " ";
            order = "";

            GridSelect(select, "ocynk.do_cynkowania", where, "", "", "", order);
            HideButton("BOCR03SPECU", false);
            HideButton("BOCR03SPECP", true);
            GridFirstRec();
        }
    }
}
