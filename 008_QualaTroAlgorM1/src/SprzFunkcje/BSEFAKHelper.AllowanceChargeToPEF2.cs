/*
 * Reads the allowance and charge rows that belong to one master record and turns them into an
 * AllowanceCharge array. The rows are queried from efaktura.allowancecharge, loaded into the
 * TCHARG_FA table and read back row by row. Sub-objects are built only when their source values
 * are present. The method returns null when the arguments fail the checks or no rows match.
 */
using QualaTro.Algor.EFaktura;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        public static AllowanceCharge[] AllowanceChargeToPEF2(this AlgorBase algor,
            String master, long id_master, String kodwal, int? sign = null)
        {
            AllowanceCharge[] ret = null;

            // The master column name is spliced into the SQL text rather than bound, so only
            // identifier-shaped names pass: "id_invoice" or "a.b_1" are accepted, while "1x" or "a
            // b" are rejected and yield null.
            if (id_master > 0 && Regex.IsMatch(master ?? String.Empty, @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
            {
                // A null stored sign and a null sign argument both count as 1, so sign = null
                // matches rows whose sign is null or 1. Missing currencies fall back to kodwal,
                // then to an empty string.
                String sql = @"Select id, id_invoiceline, coalesce(chargeindicator,false), 
                                 coalesce(allowancechargereasoncode,''), coalesce(allowancechargereason,''), 
                                 coalesce(multiplierfactornumeric,0), coalesce(amount_currencyid,:kodwal,''), 
                                 coalesce(amount_quote,0.0) as amount_quote, coalesce(baseamount_currencyid,:kodwal,''),  
                                 coalesce(baseamount_quote,0.0) as baseamount_quote, coalesce(taxcategory_id,''), 
                                 coalesce(taxcategory_percent,0), coalesce(taxcategory_taxscheme_id,'VAT') 
                      from efaktura.allowancecharge 
                      where coalesce(sign,1)=coalesce(:sign,1) and " + master + "=:id_master ";

                algor.SqlSetCommand(sql);
                algor.SqlAddParameter<long>("id_master", id_master);
                algor.SqlAddParameter<String>("kodwal", kodwal);
                algor.SqlAddParameterT<int>("sign", sign);
                algor.SqlOpenQuery();
               
                // TCHARG_FA is removed before loading so that rows from an earlier call do not
                // remain in it.
                algor.DTVRemove("TCHARG_FA");
                algor.DTVSqlLoad("TCHARG_FA");
                int cnt = algor.DTVCount("TCHARG_FA");
                if (cnt > 0)
                {
                    ret = new AllowanceCharge[cnt];


                    // Keys are read with 1-based positions, while the result array is 0-based,
                    // hence i - 1.
                    for (int i = 1; i <= cnt; i++)
                    {
                        String obj = algor.DTVReadKeyV("TCHARG_FA", i);
                        dynamic row = algor.DTVTabl("TCHARG_FA", obj);

                        MultiplierFactorNumeric multiplierfactornumeric = null;
                        // A multiplier of zero, including a null stored value, leaves
                        // MultiplierFactorNumeric null.
                        if (row[7] != 0m)
                        {
                            multiplierfactornumeric = new MultiplierFactorNumeric() { Value = row[7] };
                        }
                        Amount amount1 = null;
                        // An amount needs both a currency that E does not turn into null and a
                        // non-zero quote; a quote of 0.0 leaves Amount null.
                        if (E(row[8]) != null && row[9] != 0m)
                        {
                            amount1 = new Amount() { Quote = row[9], CurrencyId = E(row[8]) };
                        }
                        Amount amount2 = null;
                        if (E(row[10]) != null && row[11] != 0m)
                        {
                            amount2 = new Amount() { Quote = row[11], CurrencyId = E(row[10]) };
                        }
                        TaxCategory taxcategory = null;
                        // The tax scheme id defaults to 'VAT' in the query when none is stored.
                        if (E(row[12]) != null)
                        {
                            taxcategory = new TaxCategory() 
                            {
                                Id = new ItemIdentification() { Id = E(row[12]) }, 
                                Percent = row[13],  
                                TaxScheme = new TaxScheme() { Id = new ItemIdentification() { Id = E(row[14]) } } 
                            };
                        }
                        ret[i - 1] = new AllowanceCharge()
                        {
                            ChargeIndicator = row[4],
                            AllowanceChargeReasonCode = E(row[5]),
                            AllowanceChargeReason = E(row[6]),
                            MultiplierFactorNumeric = multiplierfactornumeric,
                            Amount = amount1,
                            BaseAmount = amount2,
                            TaxCategory = taxcategory
                        };
                    }
                }
            }
            // Null rather than an empty array signals that nothing matched.
            return ret;
        }



    }
}
