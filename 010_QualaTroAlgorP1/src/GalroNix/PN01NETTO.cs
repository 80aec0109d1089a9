/*
 * Sets up the PN01NETTO form, clearing the amount and filling the "_skladnik" combo with
 * components used on the master's list.
 */
namespace QualaTro.Algor.P1.GalroNix
{
    public class PN01NETTO : AlgorBase
    {
        public void A01()
        {
            Edytuj(true); //edytuj zawsze
            if (idfirm == "WELBELOR")
            {
                SetValue("_skladnik", "Premia uznaniowa");
            }
            SetValue("_kwota", NULL);
            T = ReadFieldMaster("id_ka_umowy", "id_pl_listy");
            sel = @" select distinct on (s.id) s.id as v,nazskl as k 
                     from pl_bpedit b
            		 left join pl_skladniki s on s.id=b.id_pl_skladniki
            		 where id_pl_listy=:id2 and s_rodz~'W' and macro is null";
            // T[1] holds "id_pl_listy", the second field read, and is spliced into the query text
            // as the list id.
            sel = sel.Replace(":id2", T[1].ToString());
            GridSetComboSelect("_skladnik", sel);
            GridSetComboSelectMyForm("PN01NETTO", "_skladnik");
            ReloadComboData("PN01NETTO_skladnik");
        }
        public void A33()
        {
            // Unlike A01, this only clears the amount.
            SetValue("_kwota", NULL);

        }
    }
}
