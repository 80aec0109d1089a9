/*
 * Loads a CSV into PostgreSQL, then asks the database to move records from one document symbol to
 * another. A00 reads the file path stored for the algorithm selected in the toolbar combo and
 * imports that CSV into my_tabela. It then asks the user for an old and a new symbol and calls
 * dane.chemo_place_csv with them and the current year, month and ledger. Any message the function
 * returns is shown, and the accounting grid is refreshed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KsDbf
{
    public class DBFIMPCHEv2 : AlgorBase
    {
        public void A00()
        {

            // T is set up here because CsvToPgLine below is given "T" as its last argument.
            T = Tabl("C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C",
                "C",
                "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C");

            id_alg = GetToolStripValue("KF10I", "KF10I_combo");
            SqlSetCommand(" SELECT coalesce(path,'') FROM ks_excel_imp WHERE id=:alg::bigint ", 0);
            SqlAddParameterT<long>("alg", id_alg);
            SqlOpenQuery(0);
            // coalesce turns a missing path into an empty string rather than null.
            PATH = ReadSelect(0);

            CsvToPgLine(PATH[0], ";", "my_tabela", "yyyy-MM-dd", 4, false, "T");

            // This check runs after the import, so cancelling here does not undo the import.
            x = MyOpenFile;
            if (IsEmpty(x))
                return;

            sd = "74";
            sd_new = "";
            sd = MyInputBox("TextBox", "Wprowadź symbol dowodu:", sd, "");
            // If the input box returns "Cancel" or nothing, the method stops before the database
            // call.
            if (sd == "Cancel" || IsEmpty(sd))
                return;

            sd_new = "P74";
            sd_new = MyInputBox("ComboBox", "Wprowadź nowy symbol dowodu:", sd_new, " select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd order by v");
            if (sd_new == "Cancel" || IsEmpty(sd_new))
                return;


            SqlSetCommand(" select  dane.chemo_place_csv(:_sd_old::text,:_sd_new::text,:_r::int2,:_m::int2,:_k::int2)  ", 0);

            SqlAddParameterT<string>("_sd_old", sd);
            SqlAddParameterT<string>("_sd_new", sd_new);
            SqlAddParameterT<Int16>("_r", rokKal);
            SqlAddParameterT<Int16>("_m", mcKal);
            SqlAddParameterT<Int16>("_k", ksiegi);
            SqlOpenQuery(0);
            KOM = ReadSelect(0);
            // An empty first value means the function had nothing to report.
            if (KOM[0] != "")
            {
                ShowM(KOM[0], "Komunikat", 0, 2);
            }


            GridRefreshForm("Księgowość", "KR01");

        }
    }
}
