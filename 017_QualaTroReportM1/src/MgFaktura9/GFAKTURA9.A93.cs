/*
 * Runs the database function mg.faktura_naglowek for FAKT_id, idfirm and c_lang and replays each
 * row it returns as a drawing call on the report. A93 first buffers every row: the fun column goes
 * into the NAGLFUN table and the par array into NAGLPAR, both under the same row-number key. A
 * second pass walks those keys and dispatches on the fun value to DruT, DruTY, Draw or LineMove,
 * taking arguments from the matching NAGLPAR entry. The il_tp field holds the parameter count that
 * picks the Draw overload.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFaktura9
{
    public partial class GFAKTURA9 : ReportBase
    {
        /// <summary>
        /// Element count of the current Draw entry, as returned by TablCount; it decides how many
        /// elements of tp are passed to Draw.
        /// </summary>
        dynamic il_tp;
        public void A93()
        {
            // The column definition list x (fun text, par text[]) makes each row a text value plus
            // a text array, and the three parameters are cast to bigint and text on the database
            // side.
            SqlSetCommand(@"select * from  mg.faktura_naglowek( :_id_mg_sprzedaz::bigint, :_idfirm::text, :_lang::text) x (fun text, par text[]) ", 0);
            SqlAddParameterT<Int64>("_id_mg_sprzedaz", FAKT_id);
            SqlAddParameter("_idfirm", idfirm);
            SqlAddParameter("_lang" , c_lang);
            // Opens the result on cursor 12, which SqlRead below reads from.
            SqlOpenQuery(12, null);
            {
                c = ",";
                {
            // i numbers rows from 1, so the first row is stored under key "1" and the second under
            // "2"; this shared key ties a NAGLFUN entry to its NAGLPAR entry.
            i = 0;
            dynamic OBJ;
            while( SqlRead(12, out OBJ) )
            {
                i = i + 1;
                // DTVAddTabl is given the variable name "T12", not its value, so T12 must hold
                // this row's par array before that call.
                T12 = OBJ[1];
DTVAdd("NAGLFUN", ToString(i)
, OBJ[0]
);
DTVAddTabl("NAGLPAR"
, ToString(i)
, "T12");
            }
                }
            }
            // The second pass starts only after every row has been read and runs over positions 1
            // to the NAGLFUN count; with no rows r is 0 and nothing is drawn.
            r = DTVCount( "NAGLFUN");
            for (int i1 = 1; i1 <= r; i1 = i1 + 1)
            {
                KeyV = DTVReadKeyV("NAGLFUN", i1);
                tf = DTVTabl("NAGLFUN", KeyV);
                tp = DTVTabl("NAGLPAR", KeyV);
                // Element 2 of tf is compared with the instruction name; a name that matches none
                // of the four branches is skipped without error.
                if (tf[2] == "DruP")
                {
                    // tp[2] becomes the first argument, and TablCopy(tp, 3) passes the remaining
                    // elements from index 3 on.
                    tb = TablCopy(tp, 3);
                    DruT(tp[2], tb);
                }
                else
                {
                    if (tf[2] == "DruY")
                    {
                        tb = TablCopy(tp, 3);
                        DruTY(tp[2], tb);
                    }
                    else
                    {
                        if (tf[2] == "Draw")
                        {
                            // The count picks the Draw overload: Draw gets tp[2] through
                            // tp[il_tp-1], so 6 elements give the four arguments tp[2]..tp[5] and
                            // 14 give twelve. Counts outside 6 to 14 draw nothing.
                            il_tp = TablCount(tp);
                            if (il_tp == 6)
                            {
                                Draw(tp[2], tp[3], tp[4], tp[5]);
                            }
                            else
                            {
                                if (il_tp == 7)
                                {
                                    Draw(tp[2], tp[3], tp[4], tp[5], tp[6]);
                                }
                                else
                                {
                                    if (il_tp == 8)
                                    {
                                        Draw(tp[2], tp[3], tp[4], tp[5], tp[6], tp[7]);
                                    }
                                    else
                                    {
                                        if (il_tp == 9)
                                        {
                                            Draw(tp[2], tp[3], tp[4], tp[5], tp[6], tp[7], tp[8]);
                                        }
                                        else
                                        {
                                            if (il_tp == 10)
                                            {
                                                Draw(tp[2], tp[3], tp[4], tp[5], tp[6], tp[7], tp[8], tp[9]);
                                            }
                                            else
                                            {
                                                if (il_tp == 11)
                                                {
                                                    Draw(tp[2], tp[3], tp[4], tp[5], tp[6], tp[7], tp[8], tp[9], tp[10]);
                                                }
                                                else
                                                {
                                                    if (il_tp == 12)
                                                    {
                                                        Draw(tp[2], tp[3], tp[4], tp[5], tp[6], tp[7], tp[8], tp[9], tp[10], tp[11]);
                                                    }
                                                    else
                                                    {
                                                        if (il_tp == 13)
                                                        {
                                                            Draw(tp[2], tp[3], tp[4], tp[5], tp[6], tp[7], tp[8], tp[9], tp[10], tp[11], tp[12]);
                                                        }
                                                        else
                                                        {
                                                            if (il_tp == 14)
                                                            {
                                                                Draw(tp[2], tp[3], tp[4], tp[5], tp[6], tp[7], tp[8], tp[9], tp[10], tp[11], tp[12], tp[13]);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (tf[2] == "LineMove")
                            {
                                // The element count is not checked here; only tp[2] and tp[3] are
                                // passed, and any further elements are ignored.
                                LineMove(tp[2], tp[3]);
                            }
                        }
                    }
                }
            }
        }
    }
}
