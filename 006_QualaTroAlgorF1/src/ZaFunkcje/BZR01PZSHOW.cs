/*
 * Reads the ZR01 id and, when present, selects the mg_velsavik rows linked to it through
 * dekret_mg_fz, each with its warehouse name and summed rounded quantity-times-price; grid
 * ZR01PZFZ is refreshed even when the id is empty.
 */
using System;
using System.Windows.Forms;



namespace QualaTro.Algor.F1.ZaFunkcje
{
	public class BZR01PZSHOW : AlgorBase
	{
		public void A00()
		{

T = this.ReadFieldPanel( "ZR01,id".Split(','));
			if (!IsEmpty(T[0])) {
			sel = "id,id_mg_magazyny,id_mg_dowody,numer,data,zlepr,id_kontr_perso,id_na_zlec_naprawy,id_zallelor_slurz,rok,mc,rok_kal,mc_kal,opera,id_ks_faz,(select sum(round(ilosc*cena0,2)) from mg_velsavik_pozycje where id_mg_velsavik=mg_velsavik.id) as f_sumpz,ksiegi,(select magazyn from mg_magazyny where id=id_mg_magazyny) as f_mg";

			string idText = Convert.ToString((object)T[0]);
			long idFaz;
			// If the id text is not a number, idFaz stays 0 and the filter becomes id_ks_faz=0.
			long.TryParse(idText, out idFaz);
			this.wh = " id in (select id_mg_velsavik  from dekret_mg_fz where id_ks_faz="+idFaz+")";


       		this.GridSelect(sel, " mg_velsavik ", this.wh, "", "", "", " rok_kal,mc_kal,numer ");

            }
            this.GridRefresh( "ZR01PZFZ" );
		}


	}

}
