/*
 * Reads one tax category from efaktura.taxcategory, selecting the row by a caller-named master
 * column equal to id_master, and maps it to a TaxCategory. The column name is spliced into the SQL
 * text, so it is checked against an identifier pattern first, while the id goes in as a bound
 * parameter.
 */
using System.Linq;
using System.Text.RegularExpressions;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        public static TaxCategory TaxCategoryPEF2(this AlgorBase algor, string master, long id_master)
        {
            TaxCategory taxCategory = null;
            // A non-positive id or a name like "id_doc; drop" skips the query entirely; "id_doc"
            // passes.
            if (id_master > 0 && Regex.IsMatch(master ?? "", @"^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                string sql = @"                  

                   select id,  taxCategoryid_id,  taxCategoryid_schemeid,  taxCategory_Percent,  
                               taxCategory_TaxExemptionReason, taxCategory_TaxExemptionReasonCode,  
                               taxCategory_TaxSchemeId_Id,  taxCategory_TaxSchemeId_SchemeId
                   from efaktura.taxcategory 
                   where " + master + @"=:id_master ";

                algor.SqlSetCommand(sql);
                algor.SqlAddParameter("id_master", id_master);
                algor.SqlOpenQuery();
                // Indexes follow the select list: 1-2 category id and scheme, 3 percent, 4-5
                // exemption reason and code, 6-7 tax scheme id and scheme.
                dynamic[] rd = algor.ReadSelect();
                if (algor.IsSelect)
                {
                    ItemIdentification item_i = null;
                    // Id stays null unless E gives a non-null value for column 1.
                    if (E(rd[1]) != null)
                    {
                        item_i = new ItemIdentification()
                        {
                            Id = rd[1],
                            SchemeId = E(rd[2])
                        };
                    }
                    TaxScheme taxScheme = null;
                    // TaxScheme is built only when E gives a non-null value for column 6.
                    if (E(rd[6]) != null)
                    {
                        taxScheme = new TaxScheme()
                        {
                            Id = new ItemIdentification()
                            {
                                Id = rd[6],
                                SchemeId = E(rd[7])
                            }
                        };
                    }
                    taxCategory = new TaxCategory()
                    {
                        Id = item_i,
                        Percent = rd[3],
                        TaxExemptionReasonCode = E(rd[5]),
                        TaxExemptionReason = E(rd[4]),
                        TaxScheme = taxScheme
                    };
                }
            }
            // Null when validation fails or no row was read.
            return taxCategory;
        }
    }
}
