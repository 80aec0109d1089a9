/*
 * Recalculates a row's converted quantity and price from the unit conversion chosen on it. It
 * reads the order id, conversion id, quantity and item id from the current row. With no conversion
 * chosen, it copies the quantity unchanged. With one, it divides the quantity by the conversion
 * factor. It then checks that the order's contractor allows unit conversions, and if so takes the
 * latest matching price from the order's price list.
 */
using System;
namespace QualaTro.Algor.M1.CyvoDor
{
	public class OR02NAPSPEC_id_mg_przeliczniki:QualaTro.Algor.AlgorBase
	{
		public void A03()
		{
			TGrid = ReadField2("id_mg_zam_obce",
			"id_mg_przeliczniki","ilosc","id_mg_slin");
            TGrid9 = (object[]) ReadField("id_mg_zam_obce",
			"id_mg_przeliczniki","ilosc","id_mg_slin");

			go = true;
			// Without an order id, the whole lookup is skipped.
			if (IsEmpty(TGrid9[0])) {go = false;}
			if (IsEmpty(TGrid9[1]))
			{
			// With no conversion chosen, the converted quantity is the entered quantity.
			SaveField("ilosc_przel", TGrid[2]);
			go = false;
			SqlSetCommand(" SELECT count(*) FROM mg_przeliczniki WHERE id_mg_slin = :id_s ");
			SqlAddParameterT<long>("id_s", TGrid[3]);
			SqlOpenQuery();
			TIP = (object[]) ReadSelect(0);
			}
			if (go)
			{
				SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
				SqlAddParameterT<long>("id_p", TGrid9[1]);
				SqlOpenQuery();
				TJmP = (object[]) ReadSelect(0);
				if (!IsSelect)
				{
					// A missing conversion row yields zeros, so the price query below matches
					// prices with no unit.
					TJmP =   Tabl(0, 0);
				}
				else
				{
					if (TJmP[1] != 0)
					{
						// For example, quantity 10 with factor 4 gives 2.5; a zero factor leaves
						// the field unchanged.
						il_prz = Round ((TGrid[2] / TJmP[1]), 4);
						SaveField("ilosc_przel", il_prz);
					}
				}
				SqlSetCommand(" SELECT id_mg_cennik, d_realizacji, id_kontr_perso FROM mg_zam_obce WHERE id = :idd ");
				SqlAddParameter("idd", TGrid[0]);
				SqlOpenQuery();
				TIdCennik = (object[]) ReadSelect(0);
				if (!IsEmpty(TIdCennik[0]))
				{
					s1 =
						@"
            				SELECT coalesce(jmiar_przel,false) as przelicznik
            				FROM kontr k
            				LEFT JOIN kontr_perso kp ON kp.id_kontr = k.id
            				WHERE kp.id = :id_kp
            			  ";
					SqlSetCommand(s1);
					SqlAddParameter("id_kp", TIdCennik[2]);
					SqlOpenQuery();
					TIsPrzel = (object[]) ReadSelect(0);
					if (!TIsPrzel[0])
					{
						// Both fields are cleared before returning, so no price is written.
						SaveField("id_mg_przeliczniki", @System.DBNull.Value, "ilosc_przel", @System.DBNull.Value);
						ShowM("Przy tym kontrahencie nie występują przeliczniki jednostek miar!", "Zamówienia", 0);
						return;
					}
					// Takes the newest price valid on or before the realization date for this
					// item, price list and unit.
					s1 =
						@"
            				SELECT coalesce(cena,0)
            				FROM mg_ceny a
            				JOIN mg_cennik c ON a.id_mg_cennik = c.id AND a.id_mg_slin = :slin
            				AND d_od <= :data AND c.id = :id_c AND coalesce(a.id_mg_jmiar,0) = coalesce (:jmp,0)
            				ORDER BY d_od DESC
            				LIMIT 1
            			  ";
					SqlSetCommand(s1);
					SqlAddParameter("slin", TGrid[3]);
					SqlAddParameterT<DateTime>("data", TIdCennik[1]);
					SqlAddParameter("id_c", TIdCennik[0]);
					SqlAddParameterT<long>("jmp", TJmP[0]);
					SqlOpenQuery();
					TCena = (object[]) ReadSelect(0);
					if (IsSelect)
					{
						// A zero price leaves cena1 unchanged.
						if (TCena[0] > 0)
						{
							SaveField("cena1", TCena[0]);
						}
					}
				}
			}
		}
	}
}
