/*
 * Reads one contact of an accounting party from efaktura.contact and builds a Contact from its
 * name, telephone and e-mail columns, returning null when either id is not positive or no row is
 * read.
 */
using System.Data.OleDb;
using System.Windows.Forms;

using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
	public static partial class BSEFAKHelper
	{
		#region contact

		public static Contact ContactToPEF2(this AlgorBase algor, long id_party, long id_contact)
		{
			Contact c = null;

			// Either id being zero or negative skips the query entirely.
			if (id_party > 0 && id_contact > 0)
			{

				string select = @" Select id, _name, telephone, electronicmail
                                   from efaktura.contact 
                                   where id_accountingparty=:id_party and id=:id_contact";


				algor.SqlSetCommand(select);
				algor.SqlAddParameter("id_party", id_party);
				algor.SqlAddParameter("id_contact", id_contact);
				algor.SqlOpenQuery();
				// Columns come back in select order, so index 0 is the id, which the Contact does
				// not use.
				var a = algor.ReadSelect();

				if (algor.IsSelect)
				{
					c = new Contact
					{
						Name = E(a[1]), Telephone = E(a[2]), ElectronicMail = E(a[3])
					};
				}
			}
			return c;
		}

		#endregion
	}
}
