/*
 * Generates planned four-brigade daily schedules for the period selected in combo CBHR06OKRES. A00
 * takes today's date from the database, computes the period end and rejects periods that start
 * before today. After a confirmation it checks ka_harmpl4 for rows with that start date and, if
 * any exist, asks once more before overwriting. Both paths call the database function
 * kadry.plan_harm_a7 under a progress indicator and then refresh grid HR06PL4.
 */
namespace QualaTro.Algor.P1.Harmonogramy
{
    public class BHR06W:AlgorBase
    {
        public void A00 (){
            // Plan harmonogramow dobowych - generowanie harmonogramow planowanych 4-brygadowych na wybrany okres rozliczeniowy.
            SqlSetCommand(" SELECT now()::date ");
            SqlOpenQuery();
            var ad = ReadSelect();
            dynamic okres = ReadCombo("CBHR06OKRES");
            // The end date is inclusive, so a period starting on day 1 ends on day 28, covering 28
            // days.
            SqlSetCommand(" SELECT :data::date + 28 -1");
            SqlAddParameter ("data", okres);
            SqlOpenQuery();
            var dt = ReadSelect();
            // The comparison is strict, so a period starting today is still allowed.
            if (ad[0] > ToDateTime(okres)){
                ShowM ("W okresach archiwalnych nie można generować !!!", "Kadry", 0, 2); 
                return;
            }
            
            y = ShowM ("Czy wygenerować harmonogramy planowane 4-brygadowe na okres od "+ ToString(okres) + " do " + ToString(dt[0]) + " ?", "Kadry", 4, 1);
            // Only a return value of 6 continues; any other answer ends the method silently.
            if (y == 6){
                SqlSetCommand(" SELECT  datap from ka_harmpl4 where datap=:data ");
                SqlAddParameterT<System.DateTime>("data", okres);
                SqlOpenQuery();
                ReadSelect();
                // No matching row means nothing exists for this start date yet, so generation runs
                // without a second prompt.
                if (IsSelect==false){
                    ProgressStart();
                    SqlSetCommand(" SELECT kadry.plan_harm_a7(:data::date)");
                    SqlAddParameterT<System.DateTime>("data", okres);
                    SqlOpenQuery();
                    T =(object[]) ReadSelect();
                    ProgressStop();
                    GridRefresh("HR06PL4");
                    ShowM ("Generowanie zakończone", "Kadry", 0, 0);
                }
                else{
                    // This code deletes nothing before regenerating; it repeats the same function
                    // call as the first branch.
                    x = ShowM ("Istnieją już harmonogramy planowane 4-brygadowe na okres od "+ ToString(okres) + " do " + ToString(dt[0]) + "\n Czy nadpisać je ?", "Kadry", 4, 1);
                    if (x == 6){
                        ProgressStart();
                        SqlSetCommand(" SELECT kadry.plan_harm_a7(:data::date)");
                        SqlAddParameterT<System.DateTime>("data", okres);
                        SqlOpenQuery();
                        T =(object[]) ReadSelect();
                        ProgressStop();
                        GridRefresh("HR06PL4");
                        ShowM ("Generowanie zakończone", "Kadry", 0, 0);
                    }                       
                }
            }
        }
            



    }
}
