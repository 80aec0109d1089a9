/*
 * Copies the selected rb_spec row after a confirmation, placing the copy at the next free lporz
 * within the same id_rb. A true master status blocks copying, and the FR08S grid is refreshed
 * afterwards so the copy shows.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR08SCOPY : AlgorBase
    {
        public void A00()
        {
            il = RecCount();

            if (il > 0)
            {
                Gr = ReadFieldMaster("status");
                // A true master status ends here with a message, before any question is asked.
                if (Gr[0])
                {
                    ShowM("Sprawozdanie zatwierdzone - nie można już kopiować !", "Komunikat", 0, 2);

                    return;

                }

            k = ShowM("Czy skopiować zaznaczoną pozycję ?", "Komunikat", 4, 1);

                if (k == 6)
                {

                    // T[0] is the selected row's id and T[1] its id_rb.
                    T = ReadField("id","id_rb");
                    // coalesce gives 1 when the id_rb has no rows yet; an existing max of 4 gives
                    // 5.
                    SqlSetCommand(@" SELECT coalesce(max(lporz),0)+1 FROM rb_spec WHERE id_rb=:_id_rb ");
                    SqlAddParameter("_id_rb", T[1]);
                    SqlOpenQuery();
                    TLporz = ReadSelect();

                    // The two arrays pair up by position: lporz takes the new number, bloka false,
                    // status true, icolor empty.
                    s1 = @"
            			select replic.copy_record('rb_spec'::character varying, id, array['lporz','bloka','status','icolor']::character varying[], 
                                                                                    array[:lporz ,  false,    true,      '']::character varying[])
            			from rb_spec
            			where id = :_id_rb_spec
                        ";

                    SqlSetCommand(s1);
                    SqlAddParameterT<long>("_id_rb_spec", T[0]);
                    SqlAddParameter("lporz", TLporz[0]);
                    SqlOpenDml();
                    GridRefresh("FR08S");

                }

            }

        }

        }
}
