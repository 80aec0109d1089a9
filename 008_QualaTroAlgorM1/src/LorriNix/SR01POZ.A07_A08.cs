// ${BaseImport}
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using QualaTro.Algor;
// /${BaseImport}

namespace QualaTro.Algor.M1.LorriNix {
  public partial class SR01POZ : AlgorBase {
    /// <summary>
    /// When a new position is saved, A07 finds and deletes its paired row in mg_velsavik_pozycje,
    /// and A08 then passes that row's id to GridDeleteRek. The field carries the id from A07 to
    /// A08, so A07 must run first.
    /// </summary>
    dynamic rekordKorektaId = null;
    
    public void A07() {
      /*BK[id=1,podstawowa,"01.A07"]BK*/
      // ${Code}
      n = IsNew();
      if ( n ) {
          TGr = ReadField( "id_mg_velsavik", "lporz" );
          // This matches the row with the same parent whose lporz is the negative of this one; for
          // example, lporz 3 finds lporz -3.
          SqlSetCommand( " SELECT id "
                        +"FROM mg_velsavik_pozycje "
                        +"WHERE id_mg_velsavik = :id_d AND lporz = -:lp ");
          SqlAddParameter( "id_d", TGr[0] );
          SqlAddParameter( "lp", TGr[1] );
          SqlOpenQuery();
          // The id is read before the DELETE below removes the row, so A08 still has it.
          rekordKorektaId = ReadSelect();
          
          SqlSetCommand( " DELETE FROM mg_velsavik_pozycje "
                        +"WHERE id_mg_velsavik = :id_d AND lporz = -:lp ");
          SqlAddParameter( "id_d", TGr[0] );
          SqlAddParameter( "lp", TGr[1] );
          SqlOpenDml();
      }
      // ${/Code}
      /*BK[id=1,podstawowa]BK*/;
    }

    public void A08(){
      /*BK[id=3,podstawowa,"01.A08"]BK*/
      // ${Code}
      if (rekordKorektaId != null) {
        GridDeleteRek( "SR01POZ", rekordKorektaId );
      }
      // Clearing the id stops a later A08 call without a new A07 from reusing it.
      rekordKorektaId = null;
      // ${/Code}
      /*BK[id=3,podstawowa]BK*/;
    }
  }
}
/*BS-010414112301-272*/
/*BE-010414112301-272*/
