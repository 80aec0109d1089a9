/*
 * Recomputes a line's quantity and price when its id_mg_przeliczniki value changes between A01 and
 * A03. A01 stores the value in TT1, and A03 rereads it and compares, so A01 must run first. On a
 * change, A03 scales ilosc_przel by the selected row's przelicznik, saves it as ilosc, then saves
 * the newest matching price from the order's price list as cena1.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
	public class OR02SPEC_id_mg_przeliczniki : AlgorBase
	{
		public void A01()
		{
			TT1 = ReadField("id_mg_przeliczniki");
		}
		public void A03()
		{
			TT2 = ReadField("id_mg_przeliczniki");
			if (true.Equals(!Equals(TT1[0], TT2[0])))
			{
				TGrid = ReadField2("id_mg_zam_obce", "id_mg_przeliczniki", "ilosc_przel", "id_mg_slin");
				TGrid9 = ReadField("id_mg_zam_obce", "id_mg_przeliczniki", "ilosc_przel", "id_mg_slin");
				il_prz = TGrid[2];
				if (true.Equals(!IsEmpty(TGrid9[1])))
				{
					SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
					SqlAddParameterT<long>("id_p", TGrid9[1]);
					SqlOpenQuery();
					TJmP = ReadSelect();
					if (true.Equals(!IsSelect))
					{
						TJmP = Tabl(0, 0);
					}
					else
					{
						if (true.Equals(TJmP[1] != 0))
						{
							// A zero factor keeps the unscaled quantity; for example, 3 with
							// factor 2.5 gives 7.5, rounded to 4 decimals.
							il_prz = Round(TGrid[2] * TJmP[1], 4);
						}
					}
				}
				else
				{
					TJmP = Tabl(0, 0);
				}
				SaveField("ilosc", il_prz);
				SqlSetCommand(" SELECT id_mg_cennik, d_realizacji, id_kontr_perso FROM mg_zam_obce WHERE id = :idd ");
				SqlAddParameter("idd", TGrid9[0]);
				SqlOpenQuery();
				TIdCennik = ReadSelect();
				if (true.Equals(!IsEmpty(TIdCennik[0])))
				{
					s1 = @"
            				SELECT coalesce(jmiar_przel,false) as przelicznik
            				FROM kontr k
            				LEFT JOIN kontr_perso kp ON kp.id_kontr = k.id
            				WHERE kp.id = :id_kp
            			  ";
					SqlSetCommand(s1);
					SqlAddParameter("id_kp", TIdCennik[2]);
					SqlOpenQuery();
					TIsPrzel = ReadSelect();
					// Prices are looked up only when the contractor's jmiar_przel flag is false.
					if (true.Equals(!TIsPrzel[0]))
					{
						// Coalesce lets a null unit on either side match as 0, and the latest d_od
						// not after the order date wins.
						s1 = @"
            				SELECT coalesce(cena,0)
            				FROM mg_ceny a
            				JOIN mg_cennik c ON a.id_mg_cennik = c.id AND a.id_mg_slin = :slin
            				AND  d_od <= :data AND c.id = :id_c AND coalesce(a.id_mg_jmiar,0) = coalesce (:jmp,0)
            				ORDER BY d_od DESC
            				LIMIT 1
            			  ";
						SqlSetCommand(s1);
						SqlAddParameter("slin", TGrid[3]);
						SqlAddParameterT<DateTime>("data", TIdCennik[1]);
						SqlAddParameter("id_c", TIdCennik[0]);
						SqlAddParameterT<long>("jmp", TJmP[0]);
						SqlOpenQuery();
						TCena = ReadSelect();
						if (true.Equals(IsSelect))
						{
							// A zero price leaves cena1 unchanged.
							if (true.Equals(TCena[0] > 0))
							{
								SaveField("cena1", TCena[0]);
							}
						}
					}
				}
			}
		}
	}
}
