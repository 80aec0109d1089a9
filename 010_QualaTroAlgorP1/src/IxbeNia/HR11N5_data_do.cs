/*
 * Checks a date range and fills year and month fields from a start date using database functions.
 * Both methods read form fields, and A03 writes back only to fields that are still empty.
 */
using System;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR11N5_data_do : AlgorBase
    {
        public void A02()
        {
            // Index 0 holds the start date and index 1 the end date. The check runs only when both
            // are filled.
            DN = (object[])ReadField(new string[] {"data_od","data_do"});
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
            {
                // An end date earlier than the start date shows a warning and sets result to
                // false.
                if (DN[1] < DN[0])
                {
                    ShowM("'Data do' nie może być wcześniejsza od 'Data od'","Komunikat",0,3);
                    result=false;
                }
            }
        }
        public void A03()
        {
            T = (object[])ReadField(new string[] {"data_od","rok","mc"});
            // Without a start date nothing is derived. Otherwise rok and mc are each computed only
            // when empty, so values already entered are kept.
            if (!IsEmpty(T[0]))
            {
                if (IsEmpty(T[1]))
                {
                 SqlSetCommand(" SELECT iksys.kurch_rok(:_d_od::date,:_rok::int2) ");
                 SqlAddParameter("_d_od", T[0]);
                 SqlAddParameterT<Int64>("_rok",T[1]);
                 SqlOpenQuery(0);
                 TId = (object[])ReadSelect(0);
                 SaveField("rok",TId[0]);
                }
                if (IsEmpty(T[2]))
                {
                 SqlSetCommand(" SELECT iksys.kurch_mc(:_d_od::date,:_mc::int2) ");
                 SqlAddParameter("_d_od", T[0]);
                 SqlAddParameterT<Int64>("_mc",T[2]);
                 SqlOpenQuery(0);
                 TId1 = (object[])ReadSelect(0);
                 SaveField("mc",TId1[0]);
                }
            }
        }
    }
}
