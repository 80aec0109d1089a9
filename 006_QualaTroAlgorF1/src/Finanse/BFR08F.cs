/*
 * Handles actions on the selected row of a quarterly report list. A01 deletes the report with its
 * rb_spec rows after confirmation, and A02 asks before running a query for the RB category and
 * then refreshes the FR08S grid. Both read the row's id, type, year, quarter and status, and stop
 * when status is set.
 */
using System;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR08F : AlgorBase
    {
        public void A01()
        {
            il = RecCount(); 
            if (il > 0)
            {  
            T = (Object[])ReadField("id", "typ", "rok", "kwartal", "status");
            // A set status blocks deletion, so an approved report is never removed.
            if (T[4]) { ShowM("Sprawozdanie zatwierdzone - nie można kasować", "Finanse"); return; }
            // Only an answer of 6 goes ahead; if any rb_spec row has bloka false, a second
            // confirmation is asked and any other answer stops.
            k = ShowM("Czy chcesz skasować zestawienie " + T[1].ToString() + " za " + T[2].ToString() + " kwartał " + T[3].ToString() + " ?", "Komunikat", 4, 1);if (k==6)
            {SqlSetCommand(" SELECT EXISTS ( select 1 FROM rb_spec WHERE bloka = false and  id_rb = :_id ) ");SqlAddParameterT<long>("_id", T[0]);SqlOpenQuery();KOM = (Object[])ReadSelect();if (KOM[0]){l = ShowM("Uwaga!\n\n W sprawozdaniu są pozycje dopisane ręcznie.(zostaną bezpowrotnie usunięte)\n\n Czy mimo to chcesz skasować zestawienie " + T[1].ToString() + " za " + T[2].ToString() + " kwartał " + T[3].ToString() + " ?", "Komunikat", 4, 1);if (l != 6) { ShowM("Kasowanie zestawienia " + T[1].ToString() + " za " + T[2].ToString() + " kwartał " + T[3].ToString() + " przerwano", "Finanse"); return; }}

            // Spec rows are deleted before the rb row they belong to, in one command sharing the
            // id parameter.
            SqlSetCommand(" DELETE FROM rb_spec WHERE id_rb = :_id; DELETE FROM rb where id = :_id; ");SqlAddParameterT<long>("_id", T[0]);SqlOpenQuery();
            nameT = Tabl(T[0]);
            // Drops the deleted row from the FR08 grid so the view matches the database.
            GridDeleteRek("FR08", nameT);
            }
        }
        }

        public void A02()
        {
            il = RecCount();
            if (il > 0)
            {
                T = (Object[])ReadField("id", "typ", "rok", "kwartal", "status");
                if (T[4]) { ShowM("Sprawozdanie zatwierdzone - nie można poprawiać kategorii RB", "Finanse"); result = false; return; }
                k = ShowM("Czy chcesz uruchomić funkcję uzupełniającą kategorię RB " + T[1].ToString() + " za " + T[2].ToString() + " kwartał " + T[3].ToString() + " ?", "Komunikat", 4, 1);
                if (k == 6)
                { s2 = @" Select 1             					
            	         ";
                    SqlSetCommand(s2);
                    SqlAddParameterT<long>("_id", T[0]);SqlOpenQuery();  
                    ShowM("Funkcja w przygotowaniu", "Finanse"); GridRefresh("FR08S");

                }
            }
        }
    }
}
