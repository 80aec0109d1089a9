/*
 * Validation guards for adding, editing, saving and deleting records, each of which shows a
 * message box and sets the shared result field to false when a database check fails. They share
 * one call order: SqlSetCommand, then SqlAddParameter, then SqlOpenQuery, and ReadSelect returns
 * the first row as an object array in T. Two checks recur. The year chosen in the WI02_rok
 * toolstrip control must not be below rok_kal of module W1. The inventory group in id_wp_grupy_inw
 * must not have zakonczona set.
 */
using System.Linq;

namespace QualaTro.Algor.S1.AvSrodki
{
    public class WI02: AlgorBase
    {
        /// <summary>
        /// Blocks adding when the chosen year is archival: a year one below rok_kal makes the query
        /// return true. A missing module row or a null comparison leaves result unchanged.
        /// </summary>
        public  void A04()
        {
            r = ToInt(GetToolStripValue("WI02", "WI02_rok"));
            SqlSetCommand("select :r < rok_kal FROM iksys.moduly WHERE modul='W1'");
               SqlAddParameter("r",r);
            SqlOpenQuery();
            T = (object[])(ReadSelect());
            if (T != null && T[0] != null)
                if ((bool)T[0])
                {
                    ShowM("Rok archiwalny - nie można dodawać rekordów", "Komunikat");
                    result = false;
                }
        }

       /// <summary>
       /// Blocks editing for an archival year or a finished inventory group. Setting result to
       /// false does not return, so both checks run and both messages can appear.
       /// </summary>
       public  void A06()
        {
           r = ToInt(GetToolStripValue("WI02","WI02_rok"));
             SqlSetCommand("select :r < rok_kal FROM iksys.moduly WHERE modul='W1'");
               SqlAddParameter("r",r);
            SqlOpenQuery();
            T = (object[])(ReadSelect());
            if (T != null && T[0] != null)
                if ((bool)T[0])
                {
                    ShowM("Rok archiwalny - nie można poprawiać", "Komunikat");
                    result = false;
                }
    
            T3 = ReadField("id_wp_grupy_inw");
            // coalesce turns a null zakonczona into false, so a group with no flag set is treated
            // as open.
            SqlSetCommand("select coalesce(zakonczona,false) FROM wp_grupy_inw where id=:id");
                  SqlAddParameter("id", T3[0]);
              SqlOpenQuery();
            T = (object[])(ReadSelect());
            if (T[0] != null)
                if ((bool)T[0])
                {
                    ShowM("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona", "Komunikat");
                    result = false;
                }
            }


       /// <summary>
       /// Blocks saving a sheet whose group is finished, or whose number already exists in the same
       /// group.
       /// </summary>
       public  void A09()
        {
            // T3 holds the group id, the sheet number and the sheet's own id, in that order, which
            // fixes the parameter indexes used below.
            T3 = ReadField("id_wp_grupy_inw", "numer", "id");
            SqlSetCommand("select coalesce(zakonczona,false) FROM wp_grupy_inw where id=:id");
                  SqlAddParameter("id", T3[0]);
              SqlOpenQuery();
            T = (object[])(ReadSelect());
            if (T[0])
                {
                    ShowM("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona", "Komunikat");
                    result = false;
                }


            // Excluding id<>:id keeps the record being edited from matching itself as a duplicate
            // of its own number.
            SqlSetCommand("select exists (select 1 from wp_arkusze_inw where numer=:nr and id_wp_grupy_inw=:idg  and  id<>:id)");
                    SqlAddParameter("idg", T3[0]);
                    SqlAddParameter("nr", T3[1]);
                    SqlAddParameter("id", T3[2]);
              SqlOpenQuery();
            T = (object[])(ReadSelect());
            if (T[0])
                {
                    ShowM("Numer arkusza  już istnieje na tej grupie", "Komunikat");
                    result = false;
                }
            }


       /// <summary>
       /// Blocks deleting under the same two conditions as editing, with a delete-specific message.
       /// </summary>
       public  void A11()
        {
             r = ToInt(GetToolStripValue("WI02", "WI02_rok"));
             SqlSetCommand("select :r < rok_kal FROM iksys.moduly WHERE modul='W1'");
               SqlAddParameter("r",r);
            SqlOpenQuery();
            T = (object[])(ReadSelect());
            if (T != null && T[0] != null)
                if ((bool)T[0])
                {
                    ShowM("Rok archiwalny - nie można kasować", "Komunikat");
                    result = false;
                }
    
            T3 = ReadField("id_wp_grupy_inw");
            SqlSetCommand("select coalesce(zakonczona,false) FROM wp_grupy_inw where id=:id");
                  SqlAddParameter("id", T3[0]);
              SqlOpenQuery();
            T = (object[])(ReadSelect());
            if (T[0] != null)
                if ((bool)T[0])
                {
                    ShowM("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona", "Komunikat");
                    result = false;
                }
            }

    }
}
