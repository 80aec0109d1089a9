/*
 * Asks the user to confirm deleting the VAT declaration reversal for the current record. If
 * confirmed, it calls the database function dekl_vat_odksieguj_kasuj with that record's id and
 * shows either the text the function returns or a completion message. Nothing happens when there
 * are no records or the reply is not 6.
 */
namespace QualaTro.Algor.P1.EDeklaracje
{
    public class B_E_DEKLARACJE_KSID : Algor.AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            #region if ( il > 0 )
            if (il > 0)
            {
                #region { }
                {
                    // T[0] holds the id read here, and the query below passes it as a bigint
                    // parameter.
                    T = (object[])ReadField(new string[] {"id"});
                    k = ShowM("Czy skasować przeksięgowanie ( storno ) deklaracji VAT ", "Komunikat", 4, 1);
                    #region if ( k == 6 )
                    // Only a reply of 6 from ShowM goes on to the deletion call; any other reply
                    // skips it.
                    if (k == 6)
                    {
                        #region { }
                        {
                            SqlSetCommand("select dekl_vat_odksieguj_kasuj( :_id::bigint )",0);
                            SqlAddParameterT<long>( "_id" , T[0] );
                            SqlOpenQuery();
                            KOM = (object[])ReadSelect();
                            #region if ( KOM[0] != "" )
                            // The function's first returned column is used as a message: it is
                            // shown when not equal to "", and otherwise the completion text is
                            // shown.
                            if (KOM[0] != "")
                            {
                                #region { }
                                {
                                    ShowM(KOM[0], "Komunikat", 0, 2 );
                                }
                                #endregion
                            }
                            else
                            {
                                #region { }
                                {
                                    ShowM("Kasowanie zakończone", "Komunikat", 0, 2 );
                                }
                                #endregion
                            }
                            #endregion
                            // Counters for E_DEKLARACJE are refreshed after either outcome of the
                            // call.
                            RefreshCounters("E_DEKLARACJE");
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }
    }
}
