/*
 * Reads the "id" field, passes it as a bigint to the ocynk.pz_cofnij database function, then
 * refreshes the OCR02 grid.
 */
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.OcFunkcje
{
public class BOCR02C : AlgorBase
  { public void A00()
     { this.T = base.ReadField("id");
       // An empty id stops here, so no query runs.
       if
     ( IsEmpty(this.T[0]) )
          return;
       base.SqlSetCommand(" SELECT ocynk.pz_cofnij(:_id_oc_przyjecie :: bigint)",0);
       this.SqlAddParameterT<long>( "_id_oc_przyjecie", this.T[0]);
       base.SqlOpenQuery();
       base.GridRefresh( "OCR02");
     }
  }
}
