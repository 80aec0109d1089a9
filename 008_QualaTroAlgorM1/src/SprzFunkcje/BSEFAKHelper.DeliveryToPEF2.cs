/*
 * Builds an e-invoice delivery from one efaktura.delivery row, found through a caller-named key
 * column, joining its date, location id and party name with an address from AddressToPEF2.
 */
using System;
using System.Linq;

using System.Windows.Forms;


using QualaTro.Algor;

using Nav = QualaTro.Algor.EFaktura;


namespace QualaTro.Algor.M1.SprzFunkcje {
	public static partial class BSEFAKHelper {

		public static Nav.Delivery DeliveryToPEF2(this AlgorBase algor, 
				string master, long id_master, long id_party) {

			Nav.Delivery en = null;
			string cmd;
			dynamic[] Rz;
			long id_address = 0;

			// The master name goes into the SQL text as a column name rather than a bound
			// parameter, so only identifier-shaped names pass; non-positive ids also skip the
			// query.
			if (id_master > 0 && id_party > 0
					&& System.Text.RegularExpressions.Regex.IsMatch(master ?? "", @"^[A-Za-z_][A-Za-z0-9_]*$")) {
				cmd = $" Select id, actualdeliverydate, coalesce(deliverylocation_id,''), id_address, "
					+ $"  coalesce(deliveryparty_partyname_name,'') " + "\n"
						+ $"   from efaktura.delivery " + "\n"
						+ $"   where {master}=:id_master ";
				algor.SqlSetCommand(cmd, 0);
				algor.SqlAddParameter("id_master", id_master);
				algor.SqlOpenQuery();
				// Rz is indexed in select order: 0 id, 1 date, 2 location id, 3 address id, 4
				// party name.
				Rz = algor.ReadSelect(0);

				if (algor.IsSelect) {
					// Uzupełnienie adresu dostawy
					if (!long.TryParse(Rz[3].ToString(), out id_address))
						id_address = 0;
					// A non-numeric address id becomes 0 before being passed on.
					Nav.Address ADR = AddressToPEF2(algor, id_party, id_address);

					Nav.ItemIdentification ITMID = null;
					if (E(Rz[2]) != null) {
						ITMID = new Nav.ItemIdentification();
						ITMID.Id = E(Rz[2]);
					}

					// Party name dostawy
					Nav.DeliveryParty DP = null;
					if (E(Rz[4]) != null) {
						DP = new Nav.DeliveryParty();
						Nav.PartyName PTN = new Nav.PartyName();
						PTN.Name = E(Rz[4]);
						DP.PartyName = PTN;
					}

					DateTime vtemp = DateTime.Today;
					if (E(Rz[1]) != null) {
						DateTime.TryParse(Rz[1].ToString(), out vtemp);
						en = new Nav.Delivery() {
							ActualDeliveryDate = vtemp,
							DeliveryLocation = new Nav.DeliveryLocation() {
								Id = ITMID,
								Address = ADR
							},
							DeliveryParty = DP
						};
					} else {
						// Without a date, ActualDeliveryDate keeps its default value.
						en = new Nav.Delivery() {
							DeliveryLocation = new Nav.DeliveryLocation() {
								Id = ITMID,
								Address = ADR
							},
							DeliveryParty = DP
						};
					}

					if (ITMID == null)
						en.DeliveryLocation.Id = null;
				}
			}

			// Stays null when the inputs fail the check or the query finds no row.
			return en;
		}
	}
}
