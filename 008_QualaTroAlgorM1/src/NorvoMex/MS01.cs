using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.NorvoMex
{
  /// <summary>
  /// Hooks for the MS01 item-code screen; each method clears result to false to cancel the action
  /// it guards.
  /// </summary>
  public class MS01 : AlgorBase
  {
    //--------------------------------------------------------------------
    // The Material Indexes
    //--------------------------------------------------------------------

    // Called after invoke the window indicated in the form.xml file
    //--------------------------------------------------
    public void A00()
    {

      // The MS01KRATY tab stays visible only for KRA and DEM.
      if (this.idfirm != "KRA" && this.idfirm != "DEM")
      {
        // Hide the tab from the main bar
        HideTabs("MS01KRATY", true);
      }

      if (this.idfirm == "WELBELOR")
      {
        HideTabs("MS01LANG", true);
        HideTabs("MS01CENNIK", true);
      }
      if (this.idfirm == "CHM")
      {
        TextColumn("wymiary", "Marża");
      }

    }
    //----------------------------------------

    // Called after create the window
    //--------------------------------------------------
    public void A04()
    {
      aslin = GetToolStripValue("MS01", "MS01_id_mg_aslin");
      // -1 means no category is chosen in the toolbar, so adding is refused until one is picked.
      if (!(aslin == "-1"))
        return;

      //show message comunication
      ShowM("Przed dodaniem rekordu wybierz wyróżnik", "Komunikat");
      result = false;
    }
    //----------------------------------------


    // Called before add a record
    //--------------------------------------------------
    public void A09()
    {
      ////read fields
      IND = (object[])ReadField(new string[] {
        "id_mg_aslin",
        "indek" });
      ////set sql query
      SqlSetCommand(" SELECT aslin,:_indeks~('^.{'||coalesce(indeks_min,0)||','||coalesce(indeks_max,100)||'}$') and :_indeks~coalesce(indeks_regex,''),indeks_min,indeks_max,indeks_regex from mg_aslin where id=:_id");
      ////add parameters
      SqlAddParameterT<long>("_id", IND[0]);
      // If the category id matches no row, the query returns nothing, so VAL comes back without
      // the columns tested below.
      SqlAddParameterT<string>("_indeks", IND[1]);
      SqlOpenQuery();
      ////read result
      VAL = (object[])ReadSelect(0);
      // Column 1 is true only when the code's length is within indeks_min..indeks_max (defaults
      // 0..100) and it matches indeks_regex; an empty regex matches anything. Example: min 3, max
      // 5 gives the pattern ^.{3,5}$, so "AB" fails.
      if (!VAL[1])
      {
        ////show message comunication
        ShowM("Indeks ma błędny format \n Sprawdź w deklaracji wyróżników magazynowych dla wyróżnika " + VAL[0] + "\n\nMin|Max\n" + VAL[2] + "|" + VAL[3] + "\n\nFormat\n" + VAL[4], "Komunikat");
        ////set result
        result = false;
      }
    }
    //----------------------------------------


    // Called before delete a record
    //--------------------------------------------------
    public void A11()
    {
      ////read fields
      T = (object[])ReadField(new string[] { "id" });
      ////set sql query
      SqlSetCommand(" SELECT exists (select 1 from mg_velsavik_pozycje where id_mg_slin=:_id) ");
      ////add parameters
      SqlAddParameter("_id", T[0]);
      SqlOpenQuery();
      ////read result
      OS = (object[])ReadSelect(0);
      // The EXISTS query always returns one boolean row, so a code used in any document line
      // blocks the delete.
      if (OS[0])
      {
        ////show message comunication
        ShowM("Indeks był już raz wykorzystany w dokumencie", "Komunikat");
        ////set result
        result = false;
      }
    }
    //----------------------------------------

  }

}
