/*
 * Guards edits of a record linked to a payroll list. Before a change, each of A06, A09 and A11
 * reads the status of the pl_listy row joined through pl_bpeditb and, when it is true, warns and
 * sets result to false. A09 also checks the year and month fields, and A10 runs
 * place.kurchb_update for the saved id before refreshing the grid.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.GalroNix
{
    public class PR14C : AlgorBase
    {

        public void A01()
        {
            GridRefresh("PR14C");
        }


        public void A06()
        {
            TD = ReadField("id_pl_bpeditb");
            // The WHERE on b.id leaves only lists that have a matching pl_bpeditb row, so the LEFT
            // JOIN acts like an inner join.
            SqlSetCommand(@" SELECT l.status FROM pl_listy l LEFT JOIN pl_bpeditb b ON b.id_pl_listy=l.id WHERE b.id=:_id", DBType.Place);
            SqlAddParameterT<Int64>("_id", TD[0]);
            SqlOpenQuery(DBType.Place);
            TWynik = ReadSelect();
            // IsSelect is tested before TWynik[0] is read, so when no linked list is found the
            // action is allowed.
            if (IsSelect)
            {
                if (TWynik[0])
                {
                    ShowM("Odblokuj najpierw listę płac", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    result = false;
                }
            }
        }
        public void A09()
        {
            TDane = ReadField("id_pl_bpeditb", "rok", "mc");
            TOld = ReadFieldOld("rok", "mc");
            r = IsNewRecord();
            SqlSetCommand(@" SELECT l.status FROM pl_listy l LEFT JOIN pl_bpeditb b ON b.id_pl_listy=l.id WHERE b.id=:_id", DBType.Place);
            SqlAddParameterT<Int64>("_id", TDane[0]);
            SqlOpenQuery(DBType.Place);
            TWynik = ReadSelect();
            if (IsSelect)
            {
                if (TWynik[0])
                {
                    ShowM("Lista zablokowana \n Odblokuj najpierw listę płac", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    result = false;
                    return;
                }
            }

            // This applies only to an existing record (r false) whose rok or mc changed while
            // id_pl_bpeditb is set. For example, changing the period from 2023/5 to 2023/6 with a
            // list id filled is refused.
            if ((!r) && (!Equals(TDane[1], TOld[0]) || !Equals(TDane[2], TOld[1])) && (!IsEmpty(TDane[0])))
            {
                ShowM("Wykasuj pole 'Wypłata na liście'", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = false;
                return;
            }

            if (!IsEmpty(TDane[1]) && !IsEmpty(TDane[2]))
            {
                // The row comparison works like this: (2023,4) < (2023,5) gives true. That only
                // shows a warning and leaves result unchanged.
                SqlSetCommand(@"select (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ", DBType.Place);
                SqlAddParameter("r", TDane[1]);
                SqlAddParameter("m", TDane[2]);
                SqlOpenQuery(DBType.Place);
                A = ReadSelect();
                if (A[0])
                    ShowM("Rok,mc archiwalny - Popraw", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void A10()
        {
            TNEW = ReadField("id");
            // The id is cast to int8 in the SQL because it is bound with SqlAddParameter rather
            // than the typed Int64 overload.
            SqlSetCommand(@"Select place.kurchb_update(:_id::int8)", DBType.Place);
            SqlAddParameter("_id", TNEW[0]);
            SqlOpenDml();
            GridRefresh("PR14C", TNEW[0]);
        }
        public void A11()
        {
            TD = ReadField("id_pl_bpeditb", "id");
            SqlSetCommand(@" SELECT l.status FROM pl_listy l LEFT JOIN pl_bpeditb b ON b.id_pl_listy=l.id WHERE b.id=:_id", DBType.Place);
            SqlAddParameterT<Int64>("_id", TD[0]);
            SqlOpenQuery(DBType.Place);
            TWynik = ReadSelect();
            if (IsSelect)
            {
                if (TWynik[0])
                {
                    ShowM("Odblokuj najpierw listę płac", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    result = false;
                }
            }
        }


    }
}
