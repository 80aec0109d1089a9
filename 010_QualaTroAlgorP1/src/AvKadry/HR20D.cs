/*
 * Guards edits of a trip record and keeps its grids current. A04, A06, A09 and A11 each read the
 * trip id from panel HR20C, query delegacje to see whether its ledger reference exists, and when
 * it does they show a message and set result to false. A05 copies id_delegacje_kraj from a
 * position in CP into the current record's field.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class HR20D : AlgorBase
    {
        public void A01()
        {
            // Both grids are refreshed, HR20D first and then HR20DR.
            GridRefresh("HR20D");
            GridRefresh("HR20DR");
        }

        public void A04()
        {
            // Only the first value of the id field, TT[0], is used as the trip key.
            TT = ReadFieldPanel("HR20C", "id");
            // The inner EXISTS gives a boolean that is true only when the trip's id_ks_velsavik matches
            // an existing ks_velsavik row, so a null or dangling reference counts as not posted.
            SqlSetCommand(" SELECT (SELECT EXISTS (SELECT 1 FROM ks_velsavik WHERE id=id_ks_velsavik)) FROM delegacje WHERE id=:idd ");
            SqlAddParameter("idd", TT[0]);
            SqlOpenQuery();
            TW = ReadSelect();
            // The query returns one boolean column, so TW[0] carries the posted flag for this
            // trip.
            if (TW[0])
            {
                ShowM("Delegacja jest już zaksięgowana", "Komunikat", 0, 2);
                result = false;
               
            }            
        }
        public void A05()
        {
            iRec = PosCP();
            // The position is treated as 1-based: position 3 reads row index 2, and zero or less
            // skips the copy, leaving the field unchanged.
            if (iRec > 0)
            {
                T = ReadCP(0, iRec - 1, "id_delegacje_kraj");
                SaveField("id_delegacje_kraj", T[0]);
            }
        }

        public void A06()
        {
            TT = ReadFieldPanel("HR20C", "id");
            // Same posted-trip check as A04.
            SqlSetCommand(" SELECT (SELECT EXISTS (SELECT 1 FROM ks_velsavik WHERE id=id_ks_velsavik)) FROM delegacje WHERE id=:idd ");
            SqlAddParameter("idd", TT[0]);
            SqlOpenQuery();
            TW = ReadSelect();
            if (TW[0])
            {
                ShowM("Delegacja jest już zaksięgowana", "Komunikat", 0, 2);
                result = false;

            }
        }

        public void A09()
        {
            TT = ReadFieldPanel("HR20C", "id");
            // Same posted-trip check as A04.
            SqlSetCommand(" SELECT (SELECT EXISTS (SELECT 1 FROM ks_velsavik WHERE id=id_ks_velsavik)) FROM delegacje WHERE id=:idd ");
            SqlAddParameter("idd", TT[0]);
            SqlOpenQuery();
            TW = ReadSelect();
            if (TW[0])
            {
                ShowM("Delegacja jest już zaksięgowana", "Komunikat", 0, 2);
                result = false;

            }
        }

        /// <summary>
        /// A10 has an empty body, as does A12.
        /// </summary>
        public void A10()
        {
        }

        public void A11() 
        { 
             TT = ReadFieldPanel("HR20C", "id");
             // Same posted-trip check as A04.
             SqlSetCommand(" SELECT (SELECT EXISTS (SELECT 1 FROM ks_velsavik WHERE id=id_ks_velsavik)) FROM delegacje WHERE id=:idd ");
             SqlAddParameter("idd", TT[0]);
             SqlOpenQuery();
             TW = ReadSelect();
             if (TW[0])
             {
                 ShowM("Delegacja jest już zaksięgowana", "Komunikat", 0, 2);
                 result = false;

             }
          
        }

        public void A12()
        {
        }


        public void A33()
        {
            // Unlike A01, only the HR20DR grid is refreshed here.
            GridRefresh("HR20DR");
        }



    }
}
