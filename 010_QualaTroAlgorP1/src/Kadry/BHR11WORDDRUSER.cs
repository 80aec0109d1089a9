/*
 * Fills a Word template with values from the kadry.panel_znaczniki database function and shows the
 * result. Both methods read the template path and three description fields from the HR11WORD
 * panel, plus the myData tool-strip value. They join those four values with "$$" into the
 * function's text-array argument and take ids from the HR11 or HR14 master panel. A query turns
 * the id string into a bigint array, and WordReplaceShowT receives the path, the marker query and
 * that array. A00 uses the selected grid rows, while A01 always passes the id -1.
 */
using System;
using System.Linq;
using System.IO.Ports;


namespace QualaTro.Algor.P1.Kadry
{
    public class BHR11WORDDRUSER : AlgorBase
    {

        /// <summary>
        /// Does anything only when RecCount is positive; otherwise no template is filled or shown.
        /// </summary>
        public void A00()
        {
            il = RecCount();
            if (this.il > 0)
            {
                data = GetToolStripValue("HR11WORD", "myData");
                TPath = ReadFieldPanel("HR11WORD", "sciezka", "opis1", "opis2", "opis3");
                aaa = GetPath("pathEden");
                if (!IsEmpty(aaa))
                {
                    // The literal pathEden inside the stored path is replaced by the location
                    // GetPath returns; an empty result leaves the path as stored.
                    TPath[0] = Replace(TPath[0], "pathEden", aaa);
                }
                // string_to_array(...,'$$') splits this back into four elements in SQL, so a "$$"
                // inside any value would yield extra array elements.
                par = data + "$$" + TPath[1] + "$$" + TPath[2] + "$$" + TPath[3];
                mpn = MasterPanelName();
                if (mpn == "HR11")
                {
                    st = this.GridSelRow("HR11");
                    T = ReadFieldPanel("HR11", "id");
                    if (IsEmpty(st))
                    {
                        // With no grid selection, the panel's current id is used, giving a
                        // one-element list.
                        st = ToString(T[0]);
                    }
                    c = ",";
                    TID = SplitToTabl(st, c);
                    // Only :par is substituted below; the :id placeholder stays in the text handed
                    // to WordReplaceShowT.
                    ZNACZNIK_SEL = " select v ,k from kadry.panel_znaczniki('HR11',  :id :: bigint, string_to_array(':par','$$') :: text[] )  x( v text, k text, o  text )";
                }
                else
                {
                    if (mpn == "HR14")
                    {
                        st = this.GridSelRow("HR14");
                        T = ReadFieldPanel("HR14", "id");
                        if (IsEmpty(st))
                        {
                            st = ToString(T[0]);
                        }
                        c = ",";
                        TID = SplitToTabl(st, c);
                        ZNACZNIK_SEL = " select v ,k from kadry.panel_znaczniki('HR14',  :id :: bigint, string_to_array(':par','$$') :: text[] )  x( v text, k text, o  text )";
                    }
                }
                // Single quotes in par are doubled because par is spliced into a quoted SQL
                // literal rather than bound as a parameter.
                ZNACZNIK_SEL = Replace(ZNACZNIK_SEL, ":par", Convert.ToString(par).Replace("'", "''"));
                // Turns the comma-separated ids, e.g. "12,15", into a bigint array, so a
                // non-numeric id makes the query fail.
                SqlSetCommand(" SELECT string_to_array(:st,',')::bigint[] ");
                SqlAddParameterT<string>("st", st);
                SqlOpenQuery(0);
                KK = ReadSelect();

                // The first returned row holds the single array column, which WordReplaceShowT
                // receives with the template path and marker query.
                T = KK[0];
                this.WordReplaceShowT(TPath[0], ZNACZNIK_SEL, T);
            }

        }

        public void A01()
        {
            il = RecCount();
            if (this.il > 0)
            {
                data = GetToolStripValue("HR11WORD", "myData");
                TPath = ReadFieldPanel("HR11WORD", "sciezka", "opis1", "opis2", "opis3");
                aaa = GetPath("pathEden");
                if (!IsEmpty(aaa))
                {
                    TPath[0] = Replace(TPath[0], "pathEden", aaa);
                }
                par = data + "$$" + TPath[1] + "$$" + TPath[2] + "$$" + TPath[3];
                mpn = MasterPanelName();
                if (mpn == "HR11")
                {
                    st = this.GridSelRow("HR11");
                    T = ReadFieldPanel("HR11", "id");
                    if (IsEmpty(st))
                    {
                        // Both branches set "-1", so A01 sends the single id -1 whatever rows are
                        // selected.
                        st = this.ToString(-1);
                    }
                    else
                    {
                        st = this.ToString(-1);
                    }
                    c = ",";
                    TID = SplitToTabl(st, c);
                    ZNACZNIK_SEL = " select v ,k from kadry.panel_znaczniki('HR11',  :id :: bigint, string_to_array(':par','$$') :: text[] )  x( v text, k text, o  text )";
                }
                else
                {
                    if (mpn == "HR14")
                    {
                        st = this.GridSelRow("HR14");
                        T = ReadFieldPanel("HR14", "id");
                        if (IsEmpty(st))
                        {
                            // As in the HR11 branch, st is "-1" whether or not HR14 has a
                            // selection.
                            st = this.ToString(-1);
                        }
                        else
                        {
                            st = this.ToString(-1);
                        }
                        c = ",";
                        TID = SplitToTabl(st, c);
                        ZNACZNIK_SEL = " select v ,k from kadry.panel_znaczniki('HR14',  :id :: bigint, string_to_array(':par','$$') :: text[] )  x( v text, k text, o  text )";
                    }
                }
                ZNACZNIK_SEL = Replace(ZNACZNIK_SEL, ":par", Convert.ToString(par).Replace("'", "''"));
                SqlSetCommand(" SELECT string_to_array(:st,',')::bigint[] ");
                SqlAddParameterT<string>("st", st);
                SqlOpenQuery(0);
                KK = ReadSelect();

                T = KK[0];
                this.WordReplaceShowT(TPath[0], ZNACZNIK_SEL, T);

            }
        }
    }
}
