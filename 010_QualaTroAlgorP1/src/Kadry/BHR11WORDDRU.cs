/*
 * Fills Word template placeholders from the database. A00 joins panel data with three description
 * fields, picks a placeholder query by master panel, and hands the query, template path and record
 * id to WordReplaceShow; A80 reads one person's surname and first name and shows them.
 */
using System;
using System.Linq;


using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.Kadry
{
    public class BHR11WORDDRU : AlgorBase
    {
        /* program do obsługi znaczników w panelu przeglądarkam dokumentu */

        public void A00()
        {
            data = GetToolStripValue("HR11WORD", "myData");

            TPath = ReadFieldPanel("HR11WORD", "sciezka", "opis1", "opis2", "opis3");
            // The $$ separators are split back into a text array by string_to_array in the query.
            par = data + "$$" + TPath[1] + "$$" + TPath[2] + "$$" + TPath[3];

            mpn = MasterPanelName();

            if (mpn == "HR11")
            {
                ZNACZNIK_SEL = " select v ,k from kadry.panel_znaczniki('HR11',  :id :: bigint, string_to_array(E':par','$$') :: text[] )  x( v text, k text, o  text )";
                T = ReadFieldPanel("HR11", "id");
            }
            else if (mpn == "HR14")
            {
                ZNACZNIK_SEL = " select v ,k from kadry.panel_znaczniki('HR14',  :id :: bigint, string_to_array(E':par','$$') :: text[] )  x( v text, k text, o  text )";
                T = ReadFieldPanel("HR14", "id");
            }

            // Doubling backslashes and single quotes keeps par inside the E'...' literal, so
            // O'Brien becomes O''Brien.
            ZNACZNIK_SEL = Replace(ZNACZNIK_SEL, ":par", Convert.ToString(par).Replace("\\", "\\\\").Replace("'", "''"));
            WordReplaceShow((string)TPath[0], ZNACZNIK_SEL, T[0] ,"", "");

        }

        public void A80()
        {
            T = ReadFieldPanel("HR11", "id_ka_perso");
            ZNACZNIK_SEL = " select unnest(array['<<Nazwisko>>','<<Imie>>']) as v, unnest(array[nazwisko,imie]) as k from ka_perso  where id=:id";
            // Converting to Int64 first means only a number is written into the SQL text.
            ZNACZNIK_SEL = Replace(ZNACZNIK_SEL, ":id", Convert.ToString(Convert.ToInt64(T[0])));

            SqlSetCommand( ZNACZNIK_SEL );
            SqlOpenQuery( 0, null );
            object[] ZADRU = ReadSelect( 0 );
            ShowT( ZADRU );

        }

    }
}
