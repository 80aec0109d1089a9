/*
 * Reads rows of alg, prop, fun and par from a database function into numbered entries, and runs
 * step sequences chosen by setting _alg before each A94 call.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
  public partial class GFAKTURASQL: ReportBase
  {
    public void A93()
    {
       SqlSetCommand ("select * from  mg.faktura2_sql( :_id_mg_sprzedaz::bigint, :_idfirm::text, :_raportPar::text) "
         + "x (alg text, prop text, fun text, par text[]) ");

       SqlAddParameter("_id_mg_sprzedaz", FAKT_id);
       SqlAddParameter("_idfirm", idfirm);  
       SqlAddParameter("_raportPar", raportPar); 

       SqlOpenQuery (12);

       c = ",";
       i = 0;
       dynamic z;
       while (SqlRead (12, out z))
       {
         i = i + 1;
         // T12 must hold this row's par array before DTVAddTabl, which takes it by the name "T12";
         // i numbers rows from 1.
         T12 = z [3];
         DTVAdd ("NAGLFUN" + z [0], ToString (i), z [0], z [1], z [2]);
         DTVAddTabl ("NAGLPAR" + z [0], ToString (i), "T12");
       }
       return;
    }

    public void A81()
    {
      n_s = NumerStrony() - n_s_old;
      _alg = "a91";
      A94 ();
      // Because nagl is cleared below, the a97 step runs on at most one call until nagl is set
      // again.
      if (nagl)
      {
        _alg = "a97";
        A94 ();
      }
      LineMove (1, 3);
      
      abcNADRUK = "A";
      A71 ();
      
      nagl = false;
      _alg = "a95";
      A94 ();    
    }

    public void A82()
    {
      _alg = "a92";
      A94 ();
    }
  }
}
