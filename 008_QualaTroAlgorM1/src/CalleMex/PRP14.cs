/*
 * Sets up and checks the PRP14 form. A00 reads the earliest and latest production date (planned
 * date, else confirmation date) as year and month. It then labels or hides fifteen week columns
 * using two database functions called over that range. A01 blanks four input controls, and A06
 * decides whether the selected row may be edited. Each query runs in a fixed order: set the
 * command, add its parameters, open slot 0, then read one row, so parameters bind to the command
 * just set.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    using QualaTro.Algor;

    public class PRP14 : AlgorBase
    {


        public void A00()
        {
            base.SetToolStripValue("PRP14", "PRP14_am2", "100");
            base.s2 = "SELECT extract(year from  (min((coalesce(d_plan_prod,data_potwierdzenia))))),\r\n            \t\t\textract(month from  (min((coalesce(d_plan_prod,data_potwierdzenia))))),\r\n            \t\t\textract(year from  (max((coalesce(d_plan_prod,data_potwierdzenia))))),\r\n            \t\t\textract(month from  (max((coalesce(d_plan_prod,data_potwierdzenia)))))\r\n                     FROM kraty.plan_prod_v2";
            SqlSetCommand(base.s2);
            base.SqlOpenQuery(0, null);
            // TD holds, in order, the start year, start month, end year and end month that are
            // passed to both week functions below.
            base.TD = ((object[])base.ReadSelect(0));
            // An empty start year means the table has no dates, so the else branch hides every
            // week column.
            if (!IsEmpty(base.TD[0]))
            {
                // Gets the week number of December 31 of the start year and stores it in TW.
                base.SqlSetCommand(" SELECT extract('WEEK' FROM quote_literal(:_rok::text||'-12-31')::date)::integer ", 0);
                SqlAddParameterT<short>("_rok", base.TD[0]);
                base.SqlOpenQuery(0, null);
                base.TW = ((object[])base.ReadSelect(0));
                base.s1 = "select * from kraty.tygodnie_data( :_rok::smallint, :_mc::smallint, :_rok_t::smallint, :_mc_t::smallint) x\r\n                                  ( ty1 text, ty2 text, ty3 text, ty4 text, ty5 text, ty6 text, ty7 text, ty8 text, ty9 text, ty10 text,ty11 text, ty12 text, ty13 text, ty14 text, ty15 text);";
                SqlSetCommand(base.s1);
                SqlAddParameterT<short>("_rok", base.TD[0]);
                SqlAddParameterT<short>("_mc", base.TD[1]);
                SqlAddParameterT<short>("_rok_t", base.TD[2]);
                SqlAddParameterT<short>("_mc_t", base.TD[3]);
                base.SqlOpenQuery(0, null);
                // Holds one text value per week column, used in the second line of each column
                // header.
                object[] ww = base.ReadSelect(0);
                base.s1 = "select * from kraty.tygodnie( :_rok::smallint, :_mc::smallint, :_rok_t::smallint, :_mc_t::smallint) x\r\n                            \t     ( ty1 int, ty2 int, ty3 int, ty4 int, ty5 int, ty6 int, ty7 int, ty8 int, ty9 int, ty10 int, ty11 int, ty12 int, ty13 int, ty14 int, ty15 int);";
                SqlSetCommand(base.s1);
                SqlAddParameterT<short>("_rok", base.TD[0]);
                SqlAddParameterT<short>("_mc", base.TD[1]);
                SqlAddParameterT<short>("_rok_t", base.TD[2]);
                SqlAddParameterT<short>("_mc_t", base.TD[3]);
                base.SqlOpenQuery(0, null);
                // Holds one integer per column, ty1 to ty15, and each one is shown as the week
                // number.
                base.TO = ((object[])base.ReadSelect(0));
                base.i = 0;
                foreach (object nx in base.TO)
                {
                    base.nx = nx;
                    base.i = (base.i + 1);
                    base.pole = "ty" + ToString(base.i);
                    // With i = 3 and nx = 12, column ty3 gets the header "Tydzień 12", a newline,
                    // then "Pt " followed by ww[2].
                    base.nazwa = "Tydzień " 
                                + ToString(base.nx) + "\nPt " 
                                + ww[(base.i - 1)];
                    TextColumn(base.pole, base.nazwa);
                    // A week value of zero hides its column.
                    base.nn = (base.nx == 0) ? true : false;
                    HideColumn(base.pole, base.nn);
                }
            }
            else
            {
                for (int i = 1; (i <= 15); i++)
                {
                    base.pole = ((object)("ty" 
                                + base.ToString(i, null)));
                    HideColumn(base.pole, true);
                }
            }
        }
        public void A01()
        {
            base.SetControlText("PRP14_akontr", "");
            base.SetControlText("PRP14_aoczkox", "");
            base.SetControlText("PRP14_aoczkoy", "");
            base.SetControlText("PRP14_anosny", "");
        }
        public void A06()
        {
            // Reads TID[0] as id and TID[1] as id_kr_zlec from the current row.
            base.TID = ((object[])base.ReadField(new string[] { "id", "id_kr_zlec" }));
            // Both checks run on their own, so a row that fails both shows the message twice;
            // either failure sets result to false.
            if (!IsEmpty(base.TID[1]))
            {
                base.ShowM("Poprawa możliwa tylko dla ofert.", "Komunikat", 0, 2);
                base.result = false;
            }
            if (base.TID[0] < 0)
            {
                base.ShowM("Poprawa możliwa tylko dla ofert.", "Komunikat", 0, 2);
                base.result = false;
            }
        }
    }
}
