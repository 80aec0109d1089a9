/*
 * A01 runs a scheduled database copy for a listed user. It first checks that the firma table has a
 * dump_user column, then reads the dump settings and the current database user's osoba. If osoba
 * appears in the comma-separated dump_user list, it either runs BMUCOPY at once (idfirm "DME") or,
 * when the copy is overdue and the user confirms, runs the extra algorithms and then BMUCOPY. A10
 * only shows a fixed message.
 */
using System;
using QualaTro.Algor;


namespace QualaTro.Algor.A1.Administracja
{
    public class DUMP : AlgorBase
    {
        /************** A01 *******************/
        public void A01()
        {
            // This probe means that databases whose firma table lacks dump_user do nothing here;
            // the select of the dump columns runs only when IsSelect shows a row came back.
            SqlSetCommand("SELECT column_name FROM INFORMATION_SCHEMA.Columns WHERE table_name = 'firma' and column_name='dump_user'");
            SqlOpenQuery();
            T0 = (object[])(ReadSelect());
            if (IsSelect)
            {
                // Coalesce puts in a fixed early date when no dump is recorded, so the overdue
                // test below treats such a database as due.
                SqlSetCommand("select dump_user,coalesce(d_dump_ost,'2011-01-01'::date),dump_powt,dump_dod_alg  from firma");
                SqlOpenQuery();
                T = (object[])(ReadSelect());
                //------------------------------------------------
                SqlSetCommand("select osoba from iksys.users where user_name=current_user");
                SqlOpenQuery();
                TO = (object[])(ReadSelect());
                if (!IsEmpty(T[0]))
                {
                    c = ",";
                    // Entries are compared as split, without trimming, so each one must equal
                    // osoba exactly.
                    TU = ((string)T[0]).Split(',');
                    foreach (dynamic c1 in TU)
                    {
                        if ((c1 == TO[0]))
                        {
                            if (idfirm!="DME")
                            {
                                //проверка надо ли делать копию
                                SqlSetCommand("select :_d_dump_ost::date + interval :_dump_powt <= now() ");
                                SqlAddParameterT<DateTime>("_d_dump_ost", (T[1]));
                                SqlAddParameterT<string>("_dump_powt", (T[2]));
                                SqlOpenQuery();
                                TR = (object[])(ReadSelect());
                                if ((bool)(TR[0]))
                                {
                                    y = (object)(ShowM("Czy wykonać zaplanowaną kopie bazy ?", "Administracja", 4, 1));
                                    // Only a return value of 6 from ShowM goes on; any other
                                    // answer skips both the extra algorithms and the copy.
                                    if (((int)(y)) == 6)
                                    {
                                        if (!IsEmpty(T[3]))
                                        {
                                            c = ",";
                                            TA = T[3];
                                            foreach (dynamic i in TA)
                                            {
                                                RunAlgor(i, 0);
                                            }
                                        }
                                        // The copy runs only after every algorithm in T[3] has
                                        // run.
                                        RunAlgor("BMUCOPY", 0);
                                    }
                                }
                            }
                            else
                            {
                                // For this firm, each call by a listed user runs the copy with no
                                // schedule check and no prompt.
                                RunAlgor("BMUCOPY", 0);
                            }
                        }
                    }

                }
            }
        }
        /************** A01 *******************/


        /************** A10 *******************/
        public void A10()
        {
            ShowM("Miłej i owocnej pracy w programie \n EDEN \n Życzy zespół TELBETIX", "Administracja", 0);
        }
        /************** A10 *******************/


    }
}
