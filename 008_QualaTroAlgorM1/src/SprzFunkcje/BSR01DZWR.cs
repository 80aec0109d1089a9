/*
 * Lets the user change either the delivery date or the payment due date of a record and refreshes
 * its grid row afterwards. The record key comes from the selected row of grid SR01, or from the
 * "id" field when no row is selected. The choice and date are collected in a two-field input box,
 * and the database function modulf1.data_zwrotki is called with them. Cancelling the input box
 * ends the method without changing anything.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor.Core;

namespace QualaTro.Algor.M1.SprzFunkcje {
    public class BSR01DZWR : AlgorBase {


        public void A00(
            ) {

            T = ReadField(new [] {"id",} );

            if(!IsEmpty(T[0])) {

                SqlSetCommand(" SELECT now()::date ");
                SqlOpenQuery();

                TNow = ReadSelect();

                data = TNow[0];
                
                st = GridSelRow( "SR01");

                if(IsEmpty(st)) {
                    st = ToString(T[0]);
                }

                // The default pre-selects option 1 and fills the date field with the server's
                // current date.
                def = "1|@|" + data;

                sel1 = "SELECT '1' as v, 'Data dostarczenia' as k union select '2' as v,'Termin płatności' as k order by 1";

                sel = sel1 + "|@| ";
                
                KmC = MyInputBox("ComboBox|@|NullDateTimePicker", "Zmień datę|@|Data", def,sel );

                c = "|@|";

                if (KmC != "Cancel") {

                    // "|@|" is replaced with the single character "«" before splitting, so a reply
                    // of "2|@|" gives type "2" and an empty date, which becomes NULL.
                    KmC = (Replace(KmC, c, "«"));

                    TKmC = SplitToTabl(KmC, "«" );

                    typ = TKmC[0];

                    if (TKmC[1] == "") {
                        _data = NULL;
                    }
                    else {
                        _data = ToDate(TKmC[1]);
                    }

                }
                else {
                    return;
                }


                if(!IsEmpty(st)) { 

                    SqlSetCommand( "select modulf1.data_zwrotki(:_typ::text,:_st::text,:data::date )" );

                    SqlAddParameterT<DateTime>( "data", _data );
                    SqlAddParameterT<string>( "_st", st );
                    // The chosen option gets an "S" prefix, so option 2 is passed as "S2".
                    SqlAddParameterT<string>( "_typ","S"+typ);
                    SqlOpenQuery();

                    GridRefresh ("SR01", st);

                }


                
            }

        }


    }
}
