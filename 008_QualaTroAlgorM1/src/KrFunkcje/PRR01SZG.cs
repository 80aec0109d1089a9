/*
 * Loads summary rows into the PRR01SZ grid from the database function kraty.sumy_oz. A00 reads
 * five flags from the PRR01SZ toolbar and takes a record id from the PRR01 panel or from the
 * master record. It then builds a query that passes the id and flags to the function, ordered by
 * lporz.
 */
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PRR01SZG : AlgorBase
    {
        /// <summary>
        /// These hold raw toolbar values that are spliced into the query text and cast to boolean.
        /// </summary>
        private object _oczko;
        private object _ocynk;
        private object _nosny;
        private object _serrated;

        public void A00()
        {

            this._rodzaj = GetToolStripValue("PRR01SZ", "PRR01SZ__rodzaj");
            this._oczko = GetToolStripValue("PRR01SZ", "PRR01SZ__oczko"); 
            this._ocynk = GetToolStripValue("PRR01SZ", "PRR01SZ__ocynk"); 
            this._nosny = GetToolStripValue("PRR01SZ", "PRR01SZ__nosny"); 
            this._serrated = GetToolStripValue("PRR01SZ", "PRR01SZ__serrated"); 

            this.panel = PanelName();
            // Only the PRR01 panel supplies the id directly; other panels take it from the master
            // record.
            if( this.panel == "PRR01" )
                 this.T = ReadFieldPanel( this.panel,"id" );
            else
                 this.T = (object[])ReadFieldMaster( new string[] { "id" } );

            this._where = " true ";

            // Each value is concatenated as text and cast in SQL; the alias list names the eight
            // text columns.
            this._from = " kraty.sumy_oz('O':: text, " + this.T[0] + "::bigint, "
                                                      + this._rodzaj   + "::boolean, "
                                                      + this._oczko    + "::boolean, "
                                                      + this._ocynk    + "::boolean, "
                                                      + this._nosny    + "::boolean, "
                                                      + this._serrated + "::boolean ) " +
                               " x (rodzaj text, ilosc text, powierzchnia text, wartosc text, masa text, masa_kat text, cena_srednia_m2 text, lporz text) ";
            this._sort = " lporz ";

            string columns = @" * ";

            GridSelect( "PRR01SZ", columns, this._from, this._where, "  ", "", "", this._sort );


        }


    }
}
