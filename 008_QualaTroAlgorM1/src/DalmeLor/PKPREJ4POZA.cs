/*
 * A01 reads values from master records, runs the COMBOSUB algorithm, then queries the sale's
 * `rodzaj` and contractor-person id and that contractor's `jmiar_przel` flag. From these results
 * it shows or hides grid columns and sets whether the unit column is enabled. It finishes by
 * calling A03.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.DalmeLor
{
    public partial class PKPREJ4POZA : AlgorBase
    {
        public void A01()
        {
            TGr=ReadFieldMaster2("opera","id_ks_waluta");
            Ta=ReadFieldMasterMaster("id_mg_sprzedaz");

            RunAlgor("COMBOSUB",23);


            SqlSetCommand(@" SELECT rodzaj,id_kontr_perso FROM mg_sprzedaz sprz WHERE sprz.id=:id_sprz ");		
            SqlAddParameterT<int>("id_sprz",Ta[0]);	
            // This result (slot 2) must be read before the next query, because `TKor[1]` supplies
            // its `id_k_p` parameter.
            SqlOpenQuery(2);
            TKor=ReadSelect(2);

            // `coalesce` turns a NULL flag, or a missing `kontr` row through the LEFT JOIN, into
            // false.
            s1=@"
            		SELECT coalesce(jmiar_przel,false)
            		FROM kontr_perso kp
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		WHERE kp.id = :id_k_p
            	";
				SqlSetCommand(s1);
				SqlAddParameter("id_k_p",TKor[1]);

            SqlOpenQuery(0);
            TPr=ReadSelect(0);

            // Only the "2" and "U"/"K" branches set `id_mg_jmiar`; any other value leaves its
            // enabled state unchanged.
            if (TGr[0]=="2")
                {
                     HideColumn("id_mg_slin",true);
                     HideColumn("id_mg_kpr",false);
                     HideColumn("nazwa",true);
                     HideColumn("nazwa2",false);
                     EnableColumn("id_mg_jmiar",false);
                }
                else
                {
                        if (TGr[0]=="U" || TGr[0]=="K") 
                        {
                            HideColumn("id_mg_slin",false);
                            HideColumn("id_mg_kpr",true);
                            HideColumn("nazwa",false);
                            HideColumn("nazwa2",true);
                            EnableColumn("id_mg_jmiar",true);
                        }
                        else
                        {
                            HideColumn("id_mg_slin",false);
                            HideColumn("id_mg_kpr",true);
                            HideColumn("nazwa",true);
                            HideColumn("nazwa2",false);
                        }
                }

			// When `TKor[0]` is "F", the `id_mg_lp_fas` column stays hidden; otherwise it is shown
			// and its combo select is set up.
			if (TKor[0]=="F")
			{
				HideColumn("id_mg_lp_fas",true);
            }
			else
			{
                HideColumn("id_mg_lp_fas",false);
                GridSetComboSelect("id_mg_lp_fas");
			}
            if (TPr[0])
            {

                HideColumn("id_mg_przeliczniki",false);
                HideColumn("ilosc_przel",false);
            }
            else
            {
                HideColumn("id_mg_przeliczniki",true);
                HideColumn("ilosc_przel",true);
            }

            // A positive `TGr[1]` swaps the `cena1`/`cena2` columns for `cena1w`/`cena2w`; a value
            // of 0 keeps the plain price columns visible.
            if(TGr[1]>0)
            {
                HideColumn("cena1",true);
                HideColumn("cena2",true);
                HideColumn("cena1w",false);
                HideColumn("cena2w",false);
            }
            else
            {
                HideColumn("cena1",false);
                HideColumn("cena2",false);
                HideColumn("cena1w",true);
                HideColumn("cena2w",true);
            }

            // A03 runs only after every column's visibility has been set.
            A03();

        }
    }
}
