/*
 * Prepares the OR01SPEC line-item screen in two stages. A00 runs before event handlers are
 * attached and sets font, colours, number masks, empty Tpoz/Tzam rows and counters. A01 runs
 * afterwards: it reads the header record and queries the order register, then shows or hides
 * quantity-conversion, currency and p_cena columns. It also sets the netto flag before calling
 * A41, refreshing counters and calling A40.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR01SPEC : AlgorBase
    {
		/// <summary>
		/// Reset to false at the start of A01.
		/// </summary>
		private dynamic delete;

		#region A00 - Czynności przed uruchomieniem ekranu, przed przypisaniem obsługi zdarzeń
		public void A00()
		{
			font = Tabl("Verdana", 9, 0);
			color0 = "64;0;64";
			color = "64;32;64";
			// The first mask keeps up to four decimals and the second up to two; the third section
			// of each formats zero.
			maska1 = "####### ### ##0.####;-####### ### ##0.####;0.####";
			maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
			Tpoz = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
			Tzam = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
			RefreshCounters("OR01SPEC");
		}
		#endregion A00 - Czynności przed uruchomieniem ekranu, przed przypisaniem obsługi zdarzeń

		#region A01 - Czynności po przypisaniu obsługi zdarzeń
		public void A01()
		{
			delete = false;
			GridRefresh("OR01SPEC");
			{
				// Later code uses TGr[0] as the currency id, TGr[2] as the order id and TGr[3] as
				// the register id.
				TGr = ReadFieldMaster2("id_ks_waluta", "id_kontr_perso", "id", "id_mg_zam_rejestry");
				// TPr[0] is the register's conversion flag, with null read as false; TPr[1] is
				// true only for the 'MAT' register in that one database.
				SqlSetCommand("\tSELECT coalesce(mg_jmiar_przel,false),case when  current_database()='edenz_welbelor' and rejestr='MAT' then true else false end as p_cena\tFROM mg_zam_rejestry \tWHERE id = :_id ");
				SqlAddParameter("_id", TGr[3]);
				SqlOpenQuery(0, null);
				TPr = ReadSelect(0);
				if (TPr[0])
				{
					HideColumn("id_mg_przeliczniki", false);
					HideColumn("ilosc_przel", false);
				}
				else
				{
					HideColumn("id_mg_przeliczniki", true);
					HideColumn("ilosc_przel", true);
					// The TPr[1] check below can still show one p_cena column again.
					HideColumn("p_cena0", true);
					HideColumn("p_cena0w", true);
				}

				// A currency id above zero selects the foreign-currency price column.
				if (TGr[0] > 0) // dany rejestr waluty
				{
					HideColumn("cena0", true);		//ukryj standardową summie netto
					HideColumn("cena0w", false);		// wyświetlaj sume w walucie
				}
				else
				{
					HideColumn("cena0", false); //wyświetlaj standardową summie netto
					HideColumn("cena0w", true);		// ukryj sume w walucie
				}

				if (TPr[1]) // gdy rejestr i aplikacja dopuszcza
				{
					if (TGr[0] > 0)
					{
						HideColumn("p_cena0", true);
						HideColumn("p_cena0w", false);
					}
					else
					{ 
						HideColumn("p_cena0", false);
						HideColumn("p_cena0w", true);
					}
				}
				else
				{
					HideColumn("p_cena0", true);
					HideColumn("p_cena0w", true);
				}

				// Yields true when netto_brutto is null or 'N', meaning net prices.
				s2 = @"
            		SELECT case when coalesce(netto_brutto,'N') ='N' then true else false end
            		from 	mg_zam_wlasne zam
                       JOIN mg_zam_rejestry rz ON zam.id_mg_zam_rejestry = rz.id
                       LEFT JOIN mg_rejestry rs on rs.id=rz.id_mg_zam_rejestry
            		WHERE zam.id = :id_zam
            	";
				SqlSetCommand(s2);
				SqlAddParameter("id_zam", TGr[2]);
				SqlOpenQuery(0, null);
				NB = ReadSelect(0);
				// With no matching order row, prices default to net.
				if (IsSelect)
				{
					netto = NB[0];
				}
				else
				{
					netto = true;
				}
				
				A41();

				RefreshCounters("OR01");
				RefreshCounters("OR01SPEC");
				A40();
			}

			#endregion A01 - Czynności po przypisaniu obsługi zdarzeń
		}
    }
}
