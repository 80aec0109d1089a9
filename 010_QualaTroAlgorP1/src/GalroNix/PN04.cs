/*
 * Validation hooks for a list record whose Polish messages concern payroll. Each check rejects the
 * operation by setting result to false. A06 and A11 block editing and deleting while status is
 * set. A09 asks for a second password before a past payment date can be changed, for firm WPK
 * only. A10 reacts to a changed payment date by running place.um_bezosob for every linked
 * pl_bpeditb row, then stamping the list with the current user, date and time.
 */
using QualaTro;
using System;
using System.Linq;

namespace QualaTro.Algor.P1.GalroNix
{
    public class PN04 : AlgorBase
    {
        public void A06()
        {
            T=ReadField("status");
            if (T[0])
            { 
                ShowM("Lista zablokowana - nie można poprawiać","Płace",0); result=false;
            }

        }//A06
        public void A09()
        {
            // Index 0 holds d_wyplaty and index 1 holds id, as old (DO) and new (DN) values.
            DO=ReadFieldOld("d_wyplaty","id");
            DN=ReadField("d_wyplaty","id");
            if (idfirm=="WPK" && !(IsEmpty(DO[0])))
            { if (!(Equals(DO[0],DN[0])))
                {
                 // The coalesce turns a null comparison into false, so a null date is never
                 // treated as archival.
                 SqlSetCommand(" select coalesce(:_data<now()::date,false) ");
                 SqlAddParameterT<DateTime>("_data",DO[0]);
                 SqlOpenQuery();
                 T6 = ReadSelect();
                 if (T6[0])
                 { ShowM("Data wypłaty jest  archiwalna - konieczne jest drugie hasło żeby zmienić datę wypłaty","Płace",0);
                   b=Haslo2(); if (!b) result=false;
                 }
                }
            }

        }//A09
        public void A10()
        {
            DO=ReadFieldOld("d_wyplaty","id");
            DN=ReadField("d_wyplaty","id");
            id_listy=DN[1];
            a = true;
            // An empty old date counts as unchanged, so setting the first date never triggers
            // recalculation.
            if (IsEmpty(DO[0])) { a = true; } else { a = Equals(DO[0],DN[0]); }
            if (!a)
            {
                // The limit 1 query only tests whether any linked row exists before the full loop
                // runs.
                SqlSetCommand(" SELECT id FROM pl_bpeditb WHERE id_pl_listy=:_id limit 1");
                SqlAddParameter("_id",id_listy);
                SqlOpenQuery();
                PL=ReadSelect();
                if (IsSelect)
                {
                    ShowM("Zmieniono datę wypłaty - nastąpi teraz przeliczenie listy", "Płace", 0);
                    SqlSetCommand(" SELECT id from pl_bpeditb WHERE id_pl_listy=:_id ");
                    SqlAddParameter("_id",id_listy);
                    // Rows are read through slot 1 while the loop issues its own command for each
                    // row.
                    SqlOpenQuery(1);
                    dynamic o;
                    while (SqlRead(1,out o))
                    {
                     SqlSetCommand(" SELECT place.um_bezosob(:_id::int8) ");
                     SqlAddParameter("_id",o[0]);
                     SqlOpenDml();
                    }
                }
                // The user_name from current_user maps to osoba in iksys.v_users, and the
                // calculation date and time come from now().
                s1=(@" UPDATE pl_listy SET osoba = (select osoba from iksys.v_users where user_name = (select current_user)),
            			d_naliczenia = (SELECT now()::date), g_naliczenia = (SELECT now()::time)
            			WHERE id = :idd
            			");

                SqlSetCommand(s1);
                SqlAddParameter("idd",id_listy); SqlOpenDml();
                GridRefresh("PN04",id_listy);
            }

        }//A10
        public void A11()
        {
          // Same status check as A06, applied to deletion.
          T=ReadField("status");
          if (T[0])
          {
            ShowM("Lista zablokowana - nie można kasować", "Płace", 0); result=false;
          }
        }//A11




    }//PN04
}
