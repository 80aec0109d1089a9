/*
 * Reads one address row of an accounting party from the efaktura.address table through the algor
 * query helpers and maps its columns to an EFak.Address. It returns null when either id is not
 * positive or no row matches.
 */
using System.Linq;
using System.Windows.Forms;

using QualaTro.Algor.EFaktura;


 
namespace QualaTro.Algor.M1.SprzFunkcje
{
    using EFak = QualaTro.Algor.EFaktura;
    public static partial class BSEFAKHelper
    {


        #region convert Address

        public static EFak.Address AddressToPEF2(this AlgorBase algor, long id_party, long id_address)
        {
            EFak.Address res = null;
            // Both ids must be positive; zero or a negative id returns null without running a
            // query.
            if (id_party > 0 && id_address > 0)
            {
                // The select order fixes the v1 indexes used below (2 to 8), so reordering columns
                // breaks the mapping. Coalesce turns NULL line and country code into empty
                // strings.
                string sql = @" Select id, id_accountingparty, streetname, additionalstreetname, cityname, postalzone, 
                                         countrysubentity, coalesce(addressline_line,''), coalesce(country_identificationcode,'') 
                                  from efaktura.address 
                                  where id_accountingparty=:id_party and id=:id_address ";
                algor.SqlSetCommand(sql, 0);
                algor.SqlAddParameter("id_party", id_party);
                algor.SqlAddParameter("id_address", id_address);
                algor.SqlOpenQuery(0, null);
                dynamic[] v1 = algor.ReadSelect(0);

                // Mapping runs only when IsSelect is set after the read; otherwise res stays null.
                if (algor.IsSelect)
                {
                    EFak.AddressLine addressLine = null;
                    // AddressLine and Country stay null unless the E result for their column is
                    // non-null.
                    if (E(v1[7]) != null)
                    {
                        addressLine = new EFak.AddressLine
                        {

                            Line = (string)E(v1[7])

                        };
                    }

                    EFak.Country country = null;
                    if (E(v1[8]) != null)
                    {
                        country = new EFak.Country
                        {
                            IdentificationCode = new EFak.IdentificationCode { Code = (string)E(v1[8]) }
                        };
                    }


                    // Columns 0 and 1 (id, id_accountingparty) are not copied into the result.
                    res = new EFak.Address
                    {
                        StreetName = (string)E(v1[2]),
                        AdditionalStreetName = (string)E(v1[3]),
                        CityName = (string)E(v1[4]),
                        PostalZone = (string)E(v1[5]),
                        CountrySubentity = (string)E(v1[6]),
                        AddressLine = addressLine,
                        Country = country
                    };
                }
            }

            return res;
        }
        #endregion

    }
}
