/*
 * Reads the current record from panel "ZR01" and two toolbar selections. When the record has an
 * id, it fills the grid with mg_velsavik rows that match the record's id_kontr_perso (or have
 * none), the chosen id_mg_magazyny and id_mg_dowody, and whose id_ks_faz is not this record's id.
 * Grid "ZR01PZFZ" is refreshed afterwards.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ZaFunkcje
{
	public class BZR01PZSHOWALL1 : AlgorBase
	{
		public void A00()
		{
			T = ReadFieldPanel("ZR01", "id", "id_kontr_perso");
			mg = GetToolStripValue("ZR01PZ", "ZR01PZ_id_mg_magazyny");
			velsavik = GetToolStripValue("ZR01PZ", "ZR01PZ_id_mg_dowody");

			if (!IsEmpty(T[0]))
			{
				// f_sumpz rounds each line's ilosc*cena0 to two decimals before summing.
				sel="id,id_mg_magazyny,id_mg_dowody,numer,data,zlepr,id_kontr_perso,"
                 +"id_na_zlec_naprawy,id_zallelor_slurz,rok,mc,rok_kal,mc_kal,opera,id_ks_faz,"
                 +"(select sum(round(ilosc*cena0,2)) from mg_velsavik_pozycje where id_mg_velsavik=mg_velsavik.id) as f_sumpz,ksiegi,"
                 +"(select magazyn from mg_magazyny where id=id_mg_magazyny) as f_mg";
				wh=" (id_kontr_perso = :MASTER.id_kontr_perso or id_kontr_perso is null) and coalesce(id_ks_faz,0) <>:MASTER.id and id_mg_magazyny=:ZR01PZ_id_mg_magazyny and id_mg_dowody=:ZR01PZ_id_mg_dowody and   coalesce(notka,'') <> 'PRZEJECIE'";

				// ":MASTER.id_kontr_perso" must be replaced before ":MASTER.id", which is its
				// prefix; the other order would corrupt the longer placeholder.
				wh=Replace(wh,":MASTER.id_kontr_perso",ToString(T[1]));
				wh=Replace(wh,":MASTER.id",ToString(T[0]));
				wh=Replace(wh,":ZR01PZ_id_mg_magazyny",ToString(mg));
				wh=Replace(wh,":ZR01PZ_id_mg_dowody",ToString(velsavik));
				GridSelect(sel," mg_velsavik ",wh,"","","", " rok_kal,mc_kal,numer ");
			}
			// Runs even when no id was read.
			GridRefresh("ZR01PZFZ");
		}
	}
}
