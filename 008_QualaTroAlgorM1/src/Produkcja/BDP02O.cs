/*
 * Reads filter values from the DP02 tool strip and passes them to the database function
 * record_change_grid, which returns column lists. The DP02 grid shows and hides columns from those
 * lists, then refreshes.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BDP02O : AlgorBase
    {
        public void A00()
        {
            data1 = GetToolStripValue("DP02", "myData1");
            data2 = GetToolStripValue("DP02", "myData2");
            dynamic uzytkownik = GetToolStripValue("DP02", "DP02_f_uzyt");
            tabela = GetToolStripValue("DP02", "DP02_f_tabela");
            wersja = GetToolStripValue("DP02", "DP02_f_wersja");

            // The alias list after x names and types the six text columns the function returns.
            // The casts fix each parameter's SQL type.
            s1 = @"
                  select * from record_change_grid( :tabela::text, :data1::date, :data2::date, :uzytkownik::text, :wersja::int )
                                                x (_pola text,_select text ,_where text, _order text, _pola_show text,_pola_hide  text)
                ";

            SqlSetCommand(s1);
            SqlAddParameter("data1", data1);
            SqlAddParameter("data2", data2);
            SqlAddParameterT<string>("tabela", tabela);
            SqlAddParameterT<string>("uzytkownik", uzytkownik);
            SqlAddParameterT<long>("wersja", wersja);

            SqlOpenQuery();
            SEL = ReadSelect();

            // Column visibility changes only when the first returned field is non-empty. The grid
            // refresh runs either way.
            if (!IsEmpty(SEL[0]))
            {
                // Fields 4 and 5 hold comma-separated column names, first to show and then to
                // hide.
                dynamic pola_show = SplitToTabl(SEL[4], ",");
                dynamic pola_hide = SplitToTabl(SEL[5], ",");

                HideColumnPanel("DP02", false, pola_show);
                HideColumnPanel("DP02", true, pola_hide);
            }

            GridRefresh("DP02");
        }
    }
}
