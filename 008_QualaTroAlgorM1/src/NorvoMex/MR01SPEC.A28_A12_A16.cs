/*
 * Form actions: A28 deletes an order position through a database function, A12 renumbers rows of
 * the current id_mg_velsavik and refreshes the grid, and A16 runs MR01SPECREZ when that panel is
 * shown.
 */
using System.Windows.Forms;

using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.NorvoMex
{
  public partial class MR01SPEC : AlgorBase
  {
    dynamic TZAM;

    public void A28()                // Ud zam w.poz 
    {          
      // Indexes follow the field order: 0 id, 1 id_mg_zam_wlasne_poz, 2 opera.
      TZAM=(object[])base.ReadField("id","id_mg_zam_wlasne_poz","opera");
      if (!IsEmpty(TZAM[1]))
      {
        // Deletion runs only when opera is "1".
        if (TZAM[2]=="1")
        {   
          base.SqlSetCommand(" SELECT zam.zam_wlasne_pz_del('DELETE'::text, :id_z::bigint,:id_p::bigint);",0);
          SqlAddParameter("id_p",TZAM[0]);
          SqlAddParameter("id_z",TZAM[1]);
          base.SqlOpenDml();
        }
      }
    }

    public void A12()                // Kas wiersze
    {          
      T=(object[])base.ReadField("id_mg_velsavik");
      // Sets B so the refresh check works when no renumbering runs.
      B=Tabl(false);
      if (!IsEmpty(T[0]))
      {
        base.SqlSetCommand(" SELECT Lporz_renum('id_mg_velsavik'::text, :_id_mg_velsavik) ",0);
        SqlAddParameter("_id_mg_velsavik",T[0]);
        base.SqlOpenQuery(0,null);
        B=(object[])base.ReadSelect(0);
      }
      if (B[0]==true) base.GridRefresh("MR01SPEC");
    }

    public void A16()
    {
      if (base.SpecPanelName=="MR01SPECREZ") base.RunAlgor("MR01SPECREZ",2); 
    }
  }
}
