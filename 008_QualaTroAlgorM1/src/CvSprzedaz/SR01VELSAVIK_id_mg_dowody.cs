/*
 * Assigns a warehouse document number and its opera value to a record: for a new record, or when
 * its warehouse or document id changes, a database function computes the number from warehouse,
 * document, year and month, and a second query reads opera from the document.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR01VELSAVIK_id_mg_dowody : AlgorBase
    {
        /// <summary>
        /// Numer magazynowy
        /// </summary>
        public void A03()
        {
            // New records always get a number; the early return keeps the change check below for
            // existing records only.
            r = IsNewRecord();
            if ( r )
            {
                TGrk = ((object[])ReadField( "id_mg_magazyny" , "id_mg_dowody" , "rok" , "mc" ));
                // Query slot 0 is reused by the next command, so the number is read into TNum
                // before the opera lookup replaces it.
                SqlSetCommand(" SELECT mg.mg_velsavik_nr( :id_m::bigint, :id_d::bigint, :r::smallint, :m::smallint ) ", 0);
                SqlAddParameter("id_m", TGrk[0]);
                SqlAddParameter("id_d", TGrk[1]);
                SqlAddParameter("r", TGrk[2]);
                SqlAddParameter("m", TGrk[3]);
                SqlOpenQuery(0);
                TNum = ((object[])ReadSelect(0));
                SqlSetCommand(" SELECT opera FROM mg_dowody WHERE id = :id_d ", 0);
                SqlAddParameter("id_d", TGrk[1]);
                SqlOpenQuery(0);
                TOp = ((object[])ReadSelect(0));
                SaveField("opera", TOp[0], "numer", TNum[0]);
                return;
            }

            TGrk = ((object[])ReadField( "id_mg_magazyny" , "id_mg_dowody" , "rok" , "mc" ));

            dynamic OLD_TGrk = ReadFieldOld( "id_mg_magazyny" , "id_mg_dowody" , "rok" , "mc" );
            // Only a changed warehouse or document id triggers renumbering; a change to rok or mc
            // alone keeps the existing number.
            if ( TGrk[0] != OLD_TGrk[0] || TGrk[1] != OLD_TGrk[1] )
            {
                SqlSetCommand(" SELECT mg.mg_velsavik_nr( :id_m::bigint, :id_d::bigint, :r::smallint, :m::smallint ) ", 0);
                SqlAddParameter("id_m", TGrk[0]);
                SqlAddParameter("id_d", TGrk[1]);
                SqlAddParameter("r", TGrk[2]);
                SqlAddParameter("m", TGrk[3]);
                SqlOpenQuery(0);
                TNum = ((object[])ReadSelect(0));
                SqlSetCommand(" SELECT opera FROM mg_dowody WHERE id = :id_d ", 0);
                SqlAddParameter("id_d", TGrk[1]);
                SqlOpenQuery(0);
                TOp = ((object[])ReadSelect(0));
                SaveField("opera", TOp[0], "numer", TNum[0]);
            }
        }
    }
}
