/*
 * Turns invoice lines read from the database as InvoiceLinePl objects into UBL InvoiceLine objects
 * by copying them field by field. Nested item, price, classification and property objects are
 * rebuilt as new UBL instances, while identifiers, quantities, amounts, periods and references are
 * assigned as they are. The two ToUbl overloads handle allowances and charges and tax categories,
 * and the first calls the second for its tax category. A null at any nested level gives null at
 * the same level instead of an empty object.
 */
using System.Linq;
using QualaTro.Algor;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// The invoice lines of a document in the UBL types: InvoiceLinePlToPEF reads the rows of
        /// efaktura.invoiceline (sign 1 when none is given) and each line is copied into its UBL
        /// counterpart. Null when there are no lines.
        /// </summary>
        public static InvoiceLine[] InvoiceLineToPEF(this AlgorBase algor, string master, long id_master, string kodwal, int? sign = null)
        {
            // A missing sign reads the sign 1 rows, while 0 or 2 pass through unchanged. The
            // null-conditional Select returns null when the read gives null, and an empty array
            // yields an empty array.
            InvoiceLinePl[] lines = InvoiceLinePlToPEF(algor, master, id_master, kodwal, sign ?? 1);
            // Null entries inside the classification and property arrays stay null, so those
            // arrays keep their length and order. Identifications are rebuilt around their
            // existing Id object, not a copy of it.
            return lines?.Select(l => new InvoiceLine
            {
                Id = l.Id,
                Note = l.Note,
                InvoicedQuantity = l.InvoicedQuantity,
                CreditedQuantity = l.CreditedQuantity,
                LineExtensionAmount = l.LineExtensionAmount,
                AccountingCost = l.AccountingCost,
                InvoicePeriod = l.InvoicePeriod,
                OrderLineReference = l.OrderLineReference,
                DocumentReference = l.DocumentReference,
                AllowanceCharge = l.AllowanceCharge?.Select(ToUbl).ToArray(),
                Item = l.Item == null ? null : new Item
                {
                    Description = l.Item.Description,
                    Name = l.Item.Name,
                    BuyersItemIdentification = l.Item.BuyersItemIdentification == null ? null : new BuyersItemIdentification { Id = l.Item.BuyersItemIdentification.Id },
                    SellersItemIdentification = l.Item.SellersItemIdentification == null ? null : new SellersItemIdentification { Id = l.Item.SellersItemIdentification.Id },
                    StandardItemIdentification = l.Item.StandardItemIdentification == null ? null : new StandardItemIdentification { Id = l.Item.StandardItemIdentification.Id },
                    OriginCountry = l.Item.OriginCountry == null ? null : new Country { IdentificationCode = l.Item.OriginCountry.IdentificationCode },
                    CommodityClassification = l.Item.CommodityClassification?.Select(c => c == null ? null : new CommodityClassification { ItemClassificationCode = c.ItemClassificationCode }).ToArray(),
                    ClassifiedTaxCategory = ToUbl(l.Item.ClassifiedTaxCategory),
                    AdditionalItemProperty = l.Item.AdditionalItemProperty?.Select(p => p == null ? null : new AdditionalItemProperty { Name = p.Name, Value = p.Value }).ToArray()
                },
                Price = l.Price == null ? null : new Price { PriceAmount = l.Price.PriceAmount, BaseQuantity = l.Price.BaseQuantity, AllowanceCharge = ToUbl(l.Price.AllowanceCharge) }
            }).ToArray();
        }

        /// <summary>
        /// Shared by line-level allowance lists and the single price allowance; the tax category
        /// goes through the TaxCategoryPl overload.
        /// </summary>
        private static AllowanceCharge ToUbl(AllowanceChargePl a)
        {
            return a == null ? null : new AllowanceCharge
            {
                ChargeIndicator = a.ChargeIndicator,
                AllowanceChargeReasonCode = a.AllowanceChargeReasonCode,
                AllowanceChargeReason = a.AllowanceChargeReason,
                MultiplierFactorNumeric = a.MultiplierFactorNumeric,
                Amount = a.Amount,
                BaseAmount = a.BaseAmount,
                TaxCategory = ToUbl(a.TaxCategory)
            };
        }

        /// <summary>
        /// Of the tax scheme, only the Id is carried over into a new TaxScheme.
        /// </summary>
        private static TaxCategory ToUbl(TaxCategoryPl t)
        {
            return t == null ? null : new TaxCategory
            {
                Id = t.Id,
                Percent = t.Percent,
                TaxExemptionReasonCode = t.TaxExemptionReasonCode,
                TaxExemptionReason = t.TaxExemptionReason,
                TaxScheme = t.TaxScheme == null ? null : new TaxScheme { Id = t.TaxScheme.Id }
            };
        }
    }
}
