/*
 * Sets up the KR03 line grid: it loads the ldekr combo from ks_rejestry_opis for the form's
 * register, reads the master's opera and id_ks_waluta, the panel's rodzaj and id_kontr_perso, and
 * a jmiar_przel flag, then shows or hides columns by them before calling A03.
 */
using System.Linq;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.NorvoMex
{
#pragma warning disable 109
 	public partial class KR03POZA:AlgorBase
 	{
		public void A01()
		{
		  // DISTINCT ON keeps one row per ldekr, and coalesce keeps the label non-null when opis
		  // is missing.
		  sel = " select distinct on (ldekr)  ldekr as v, ldekr ||' - '|| coalesce(opis,'  ' ) as k "
			  + "from ks_rejestry_opis "
			  + " where modul = 'S' and tdekr=(select rejestr from mg_rejestry where id=:KR03.id_mg_rejestry) "
			  + "order by v  ";
		  GridSetComboSelect("ldekr", sel); /*** ldekr */
			RunAlgor("COMBOSUB", 15);
			TGr = (object[])ReadFieldMaster2("opera", "id_ks_waluta");
			TKor = (object[])ReadFieldPanel("KR03", "rodzaj", "id_kontr_perso");
			// The LEFT JOIN plus coalesce yields false when no kontr row matches.
			s1=@"
            		SELECT coalesce(jmiar_przel,false)
            		FROM kontr_perso kp
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		WHERE kp.id = :id_k_p
            	";

			SqlSetCommand(s1);
			SqlAddParameter("id_k_p", TKor[1]);
			SqlOpenQuery(0);
			TPr = (object[])ReadSelect(0);
			// A null opera becomes "U" and a null id_ks_waluta becomes 0, so an empty header takes
			// the U/K branch and shows cena1/cena2.
			TGr[0] = Coalesce(TGr[0], "U");
			TGr[1] = Coalesce(TGr[1], 0);
			if (TGr[0]=="2") 
			{
				HideColumn("id_mg_slin", true);
				HideColumn("id_mg_kpr", false);
				HideColumn("nazwa", true);
				HideColumn("nazwa2", false);
				EnableColumn("id_mg_jmiar", false);
			}
			else
			{
				if (TGr[0] == "U" || TGr[0] == "K")
				{
					HideColumn("id_mg_slin", false);
					HideColumn("id_mg_kpr", true);
					HideColumn("nazwa", false);
					HideColumn("nazwa2", true);
					EnableColumn("id_mg_jmiar", true);
				}
				else
				{
					// For any other opera both name columns are hidden and id_mg_jmiar keeps its
					// enabled state.
					HideColumn("id_mg_slin", false);
					HideColumn("id_mg_kpr", true);
					HideColumn("nazwa", true);
					HideColumn("nazwa2", true);
				}
			}

			if (TKor[0] != "F") // rodzaj != "F"
			{
				HideColumn("id_mg_lp_fas", false);
				GridSetComboSelect("id_mg_lp_fas"); /*** id_mg_lp_fas */
			}
			else HideColumn("id_mg_lp_fas", true);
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
		  // A03 runs only after all column visibility is set.
		  A03();
		}
  }
#pragma warning restore 109
}
