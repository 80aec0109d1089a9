/*
 * Reads the allowance and charge rows for one master record from efaktura.allowancecharge and
 * turns them into AllowanceChargePl objects. The query runs through the algor SQL helpers, and its
 * result is loaded into the TCHARG_FA data view. Each row is then read back by key and mapped, and
 * optional parts are left null when their values are zero or missing. The result is null, not an
 * empty array, when the inputs are rejected or no row matches.
 */
using QualaTro.Algor.EFaktura;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        public static AllowanceChargePl[] AllowanceChargePlToPEF2(this AlgorBase algor, string master, long id_master, string kodwal, int sign)
        {
            AllowanceChargePl[] ACPnew = null;
            // The master value is joined into the query text as a column name, so it must start
            // with a letter or underscore and contain only letters, digits, underscores or dots.
            // If it does not, or if id_master is not positive, no query runs and null is returned.
            if (id_master > 0 && Regex.IsMatch(master ?? "", @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
            {
                // Currency columns fall back to kodwal and then to an empty string, and the tax
                // scheme defaults to VAT, so a row with missing values still gives usable fields.
                String lQuery = " Select id, id_invoiceline, coalesce(chargeindicator,false), " +
                                "                 coalesce(allowancechargereasoncode,''), coalesce(allowancechargereason,''), " +
                                "                 coalesce(multiplierfactornumeric,0), coalesce(amount_currencyid,:kodwal,''), " +
                                "                 coalesce(amount_quote,0.0) as amount_quote, coalesce(baseamount_currencyid,:kodwal,''),  " +
                                "                 coalesce(baseamount_quote,0.0) as baseamount_quote, coalesce(taxcategory_id,''), " +
                                "                 coalesce(taxcategory_percent,0), coalesce(taxcategory_taxscheme_id,'VAT') " +
                                "          from efaktura.allowancecharge " +
                                "          where sign=:sign and " + master + "=:id_master ";
                algor.SqlSetCommand(lQuery);
                algor.SqlAddParameter("id_master", id_master);
                algor.SqlAddParameter("kodwal", kodwal);
                algor.SqlAddParameterT<int>("sign", sign);
                algor.SqlOpenQuery();
                algor.DTVRemove("TCHARG_FA");
                algor.DTVSqlLoad("TCHARG_FA");
                int facount = algor.DTVCount("TCHARG_FA");
                if (facount > 0)
                {
                    ACPnew = new AllowanceChargePl[facount];
                    // Data-view keys are read by 1-based position, so row i goes into array slot i
                    // - 1.
                    for (int i = 1; i <= facount; i++)
                    {
                        string dokkey = algor.DTVReadKeyV("TCHARG_FA", i);
                        // Indexes 4 to 14 are read in the same order as the selected columns, from
                        // chargeindicator through taxcategory_taxscheme_id.
                        dynamic drsc = algor.DTVTabl("TCHARG_FA", dokkey);
                        MultiplierFactorNumeric mfn = null;
                        if (drsc[7] != decimal.Zero)
                        {
                            mfn = new MultiplierFactorNumeric { Value = drsc[7] };
                        }
                        Amount aN = null;
                        // An amount is built only when there is a currency and a non-zero quote,
                        // so a zero amount leaves Amount null.
                        if (E(drsc[8]) != null && drsc[9] != decimal.Zero)
                        {
                            aN = new Amount { Quote = drsc[9], CurrencyId = E(drsc[8]) };
                        }
                        Amount bAN = null;
                        if (E(drsc[10]) != null && drsc[11] != decimal.Zero)
                        {
                            bAN = new Amount { Quote = drsc[11], CurrencyId = E(drsc[10]) };
                        }
                        TaxCategoryPl taxCat = null;
                        if (E(drsc[12]) != null)
                        {
                            // The percent and the tax scheme are attached only when a tax category
                            // id is present.
                            taxCat = new TaxCategoryPl { Id = new ItemIdentification { Id = E(drsc[12]) }, Percent = drsc[13], TaxScheme = new TaxSchemePl { Id = new ItemIdentification { Id = E(drsc[14]) } } };
                        }
                        ACPnew[i - 1] = new AllowanceChargePl
                        {
                            ChargeIndicator = drsc[4],
                            AllowanceChargeReasonCode = E(drsc[5]),
                            AllowanceChargeReason = E(drsc[6]),
                            MultiplierFactorNumeric = mfn,
                            Amount = aN,
                            BaseAmount = bAN,
                            TaxCategory = taxCat
                        };
                    }
                }
            }
            return ACPnew;
        }
    }
}
