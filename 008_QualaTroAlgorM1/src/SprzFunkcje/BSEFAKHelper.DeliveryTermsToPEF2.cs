/*
 * Maps the efaktura.deliveryterms row of one master record into a DeliveryTerms object, attaching
 * a delivery location with an address from AddressToPEF2; null comes back when id_master is not
 * positive or no row is found.
 */
using QualaTro.Algor.EFaktura;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;
namespace QualaTro.Algor.M1.SprzFunkcje
{
	public static partial class BSEFAKHelper
	{
		public static QualaTro.Algor.EFaktura.DeliveryTerms DeliveryTermsToPEF2(this AlgorBase algor, string master, long id_master, long id_party) 
		{
			QualaTro.Algor.EFaktura.DeliveryTerms result = null;
			// Ids of zero or below skip the query entirely.
			if (id_master > 0)
			{
				string cmd = 
				" select deliveryterms_id, specialterms, deliverylocation_id, deliverylocation_schemeid, id_deliverylocation_address\n" + 
				"                                   from efaktura.deliveryterms \n" + 
				"                                   where " + master + "=:id_master ";
				algor.SqlSetCommand(cmd);
				algor.SqlAddParameter("id_master", id_master);
				algor.SqlOpenQuery();
				dynamic[] oa = algor.ReadSelect();
				if (algor.IsSelect)
				{
					long id_adr;
					// A missing or non-numeric address id becomes 0 before being passed on.
					if (!long.TryParse(oa[4].ToString(), out id_adr))
						id_adr = 0;
					QualaTro.Algor.EFaktura.Address a = AddressToPEF2(algor, id_party, id_adr);
					QualaTro.Algor.EFaktura.DeliveryLocation dl = null;
					if(E(oa[2] != null))
					{
						dl = new QualaTro.Algor.EFaktura.DeliveryLocation
						{
							Id = new QualaTro.Algor.EFaktura.ItemIdentification
							{
								Id = E(oa[2]),
								SchemeId = E(oa[3])
							},
							Address = a
						};
					}
					// Indexes 0 to 4 follow the select list order: terms id, special terms,
					// location id, location scheme, address id.
					result = new QualaTro.Algor.EFaktura.DeliveryTerms
					{
						Id = new QualaTro.Algor.EFaktura.ItemIdentification { Id = E(oa[0]) },
						SpecialTerms = E(oa[1]),
						DeliveryLocation = dl
					};
				}
			}
			return result;
		}
	}
}
