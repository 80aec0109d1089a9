/*
 * Sets up the SR01PPOZA grid in A01. It fills the ldekr combo, reads opera and id_ks_waluta from
 * the master record and rodzaj and id_kontr_perso from panel SR11P, and looks up jmiar_przel for
 * that kontr_perso. From these values it shows or hides columns, then calls A03.
 */
namespace QualaTro.Algor.M1.LorriNix
{
  using System.Linq;
  using System.Windows.Forms;

  public partial class SR01PPOZA : AlgorBase
  {
    public void A01()
    {
      // Only ldekr values whose tdekr matches the rejestr of the mg_rejestry row chosen in SR11P
      // are listed, one row per ldekr.
      sel = " select distinct on (ldekr) ldekr as v, ldekr ||' - '|| coalesce(opis,'  ' ) as k from ks_rejestry_opis where modul = 'S' and tdekr=(select rejestr from mg_rejestry where id=:SR11P.id_mg_rejestry) order by v ";
      GridSetComboSelect("ldekr", sel);

      RunAlgor("COMBOSUB", 15);

      TGr = ReadFieldMaster2("opera", "id_ks_waluta");
      TKor = ReadFieldPanel("SR11P", "rodzaj", "id_kontr_perso");
      s1 = @"
            		SELECT coalesce(jmiar_przel,false)
            		FROM kontr_perso kp
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		WHERE kp.id = :id_k_p
            	";
      SqlSetCommand(s1);
      SqlAddParameter("id_k_p", TKor[1]);
      SqlOpenQuery(0);
      TPr = ReadSelect(0);
      // Defaulting null to "" and 0 keeps the comparisons below from meeting null.
      TGr[0] = Coalesce(TGr[0], "");
      TGr[1] = Coalesce(TGr[1], 0);
      // Any opera other than 2, U or K shows only id_mg_slin and leaves id_mg_jmiar's enabled
      // state unchanged.
      if (TGr[0] == "2")
      {
        HideColumn("id_mg_slin", true);
        HideColumn("id_mg_kpr", false);
        HideColumn("nazwa", true);
        HideColumn("nazwa2", false);
        EnableColumn("id_mg_jmiar", false);
      }
      else if (TGr[0] == "U" || TGr[0] == "K")
      {
        HideColumn("id_mg_slin", false);
        HideColumn("id_mg_kpr", true);
        HideColumn("nazwa", false);
        HideColumn("nazwa2", true);
        EnableColumn("id_mg_jmiar", true);
      }
      else
      {
        HideColumn("id_mg_slin", false);
        HideColumn("id_mg_kpr", true);
        HideColumn("nazwa", true);
        HideColumn("nazwa2", true);
      }
      if (TKor[0] == "F")
      {
        HideColumn("id_mg_lp_fas", true);
      }
      else
      {
        HideColumn("id_mg_lp_fas", false);
        GridSetComboSelect("id_mg_lp_fas");
      }
      if (TPr[0])
      {
        HideColumn("id_mg_przeliczniki", false);
        HideColumn("ilosc_przel", false);
      }
      else
      {
        HideColumn("id_mg_przeliczniki", true);
        HideColumn("ilosc_przel", true);
      }
      // Any positive id_ks_waluta, such as 3, swaps cena1/cena2 for cena1w/cena2w.
      if (TGr[1] > 0)
      {
        HideColumn("cena1", true);
        HideColumn("cena2", true);
        HideColumn("cena1w", false);
        HideColumn("cena2w", false);
      }
      else
      {
        HideColumn("cena1", false);
        HideColumn("cena2", false);
        HideColumn("cena1w", true);
        HideColumn("cena2w", true);
      }
      A03();
    }
  }
}
