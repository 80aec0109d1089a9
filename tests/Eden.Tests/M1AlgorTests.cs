/*
 * Tests the e-invoice builders of the warehouse and sales scripts by running them on Eden's
 * runtime. Each test logs in, inserts supplier and buyer rows plus a document's rows into the
 * efaktura tables, and calls one builder of the BSEFAKHelper type with the BSEFAK1E script
 * instance, as that script does. The builder's result is serialized to UBL XML and parsed back,
 * and the assertions walk it by local element names. The walk fails not only on wrong values but
 * also on a missing or repeated element.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Eden.Src.AlgorRuntime;
using QualaTro.Algor;
using QualaTro.Algor.EFaktura;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's warehouse and sales scripts (Telbetix.Eden.Algor.M1), run on Eden's runtime.</summary>
    [Collection("Eden")]
    public class M1AlgorTests
    {
        /// <summary>
        /// Every test starts with this login, which gives the runtime a session before the builders
        /// read the database.
        /// </summary>
        internal static void LogIn() => EdenHost.LogInNewUser("edenm1", "Marek Magazyn", "Mag#2026azyn", "Magazyn Testowy", null, "DEM", 1);

        internal static long Id(string sql, params object[] nameValuePairs)
        {
            // Appends RETURNING id so the INSERT yields the new row's key. The statement must
            // insert a single row and carry no RETURNING clause of its own.
            return Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));
        }

        /// <summary>The script's instance as the runtime's runner keeps it (engine injected), for helpers called with it.</summary>
        internal static AlgorBase Instance(IAlgorRuntime runtime, string name)
        {
            // Reads the runtime's private algorRunner field by reflection. The runtime passed must
            // be an Eden.Src.AlgorRuntime.AlgorRuntime, otherwise GetValue throws.
            var runner = (AlgorRunner)typeof(Eden.Src.AlgorRuntime.AlgorRuntime).GetField("algorRunner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(runtime);
            return runner.GetInstance(name);
        }

        /// <summary>A supplier (with address and contact) and a buyer (with address) in efaktura.accountingparty.</summary>
        private static void Parties(out long seller, out long sellerAddress, out long sellerContact, out long buyer, out long buyerAddress)
        {
            // The seller row is full: endpoint, tax scheme, legal name, and below it an address
            // with country and a contact. The buyer has only a name and an address without a
            // country, so each builder is exercised on a sparse party as well as a full one.
            seller = Id("INSERT INTO efaktura.accountingparty (endpointid_id, endpointid_schemeid, partyname_name, partytaxscheme_companyid, partytaxscheme_taxscheme_id, partylegalentity_registrationname) " +
                "VALUES ('5260001122', '9945', 'Huta Próbna', 'PL5260001122', 'VAT', 'Huta Próbna sp. z o.o.')");
            sellerAddress = Id("INSERT INTO efaktura.address (id_accountingparty, streetname, cityname, postalzone, country_identificationcode) VALUES (:p, 'Stalowa 1', 'Kraków', '30-001', 'PL')", "p", seller);
            sellerContact = Id("INSERT INTO efaktura.contact (id_accountingparty, _name, electronicmail) VALUES (:p, 'Jan Wysyłka', 'wz@huta.pl')", "p", seller);
            buyer = Id("INSERT INTO efaktura.accountingparty (partyname_name) VALUES ('Szkoła nr 5')");
            buyerAddress = Id("INSERT INTO efaktura.address (id_accountingparty, streetname, cityname, postalzone) VALUES (:p, 'Szkolna 5', 'Tarnów', '33-100')", "p", buyer);
        }

        /// <summary>Builds a PEF document by the named BSEFAKHelper builder, called with BSEFAK1E as that script calls it, as its UBL XML.</summary>
        private static XElement Document(string builder, long id)
        {
            // The builders take the script instance as their first argument, so the instance the
            // runner holds is fetched rather than a new one.
            var algor = Instance(EdenHost.Runtime(), "BSEFAK1E");
            // The helper type is looked up by full name in the script's own assembly.
            var helper = algor.GetType().Assembly.GetType("QualaTro.Algor.M1.SprzFunkcje.BSEFAKHelper");
            // Calls the named static builder with (script, document id). WithDialogsClosed
            // dismisses any dialog the builder raises, and a null result fails the test showing
            // those dialogs.
            var document = (PefDocumentBase)EdenHost.WithDialogsClosed(() => helper.GetMethod(builder).Invoke(null, new object[] { algor, id }));
            Assert.True(document != null, string.Join(" | ", EdenHost.Dialogs));
            // Parses ToXml's text so the assertions work on the document element.
            return XDocument.Parse(document.ToXml()).Root;
        }

        private static XElement Child(XElement element, string name)
        {
            // Matches by local name, ignoring UBL namespaces. Single throws when the child is
            // absent or repeated, so every step of Path also asserts that the element occurs
            // exactly once.
            return element.Elements().Single(c => c.Name.LocalName == name);
        }

        private static string Path(XElement element, params string[] names)
        {
            // Walks down one child per name; for example, Path(root, "OrderReference", "ID") is
            // Child(Child(root, "OrderReference"), "ID").Value.
            return names.Aggregate(element, Child).Value;
        }

        [Fact]
        public void BsefakHelperBuildsTheDespatchAdviceFromEfakturaRowsAndItsUblXml()
        {
            LogIn();
            long seller, sellerAddress, sellerContact, buyer, buyerAddress;
            Parties(out seller, out sellerAddress, out sellerContact, out buyer, out buyerAddress);
            var advice = Id("INSERT INTO efaktura.despatchadvice (despatchid, issuedate, issuetime, note, orderreference_id, " +
                "id_despatchsupplierparty_party, id_despatchsupplierparty_address, id_despatchsupplierparty_contact, id_deliverycustomerparty_party, id_deliverycustomerparty_address) " +
                "VALUES ('AW/7/2026', '2026-12-01', '08:30', 'Rampa 2', 'ZAM/15', :s, :sa, :sc, :b, :ba)",
                "s", seller, "sa", sellerAddress, "sc", sellerContact, "b", buyer, "ba", buyerAddress);
            // The first line carries an order line reference, the seller's item id and, through
            // the insert below, an additional item property.
            var line = Id("INSERT INTO efaktura.despatchline (id_despatchadvice, despatchline_id, deliveredquantity_amount, deliveredquantity_unitcode, orderlinereference_lineid, orderlinereference_id, item_name, item_sellersitem_identification_id) " +
                "VALUES (:a, '1', 12.5, 'KGM', '3', 'ZAM/15', 'Krata pomostowa', 'KR-30')", "a", advice);
            EdenHost.Execute("INSERT INTO efaktura.additionalitemproperty (id_desparchline, _name, _value) VALUES (:l, 'Ocynk', 'tak')", "l", line);
            Id("INSERT INTO efaktura.despatchline (id_despatchadvice, despatchline_id, deliveredquantity_amount, deliveredquantity_unitcode, item_name) VALUES (:a, '2', 4, 'H87', 'Kotwa')", "a", advice);

            var root = Document("DespatchAdviceToPEF2", advice);

            Assert.Equal("DespatchAdvice", root.Name.LocalName);
            Assert.Equal("AW/7/2026", Path(root, "ID"));
            Assert.Equal("2026-12-01", Path(root, "IssueDate"));
            Assert.Equal("Rampa 2", Path(root, "Note"));
            Assert.Equal("ZAM/15", Path(root, "OrderReference", "ID"));
            Assert.Equal("Huta Próbna", Path(root, "DespatchSupplierParty", "Party", "PartyName", "Name"));
            Assert.Equal("PL5260001122", Path(root, "DespatchSupplierParty", "Party", "PartyTaxScheme", "CompanyID"));
            Assert.Equal("Kraków", Path(root, "DespatchSupplierParty", "Party", "PostalAddress", "CityName"));
            Assert.Equal("wz@huta.pl", Path(root, "DespatchSupplierParty", "Party", "Contact", "ElectronicMail"));
            Assert.Equal("Szkolna 5", Path(root, "DeliveryCustomerParty", "Party", "PostalAddress", "StreetName"));
            Assert.DoesNotContain(root.Elements(), e => e.Name.LocalName == "BuyerCustomerParty" || e.Name.LocalName == "Shipment");
            var lines = root.Elements().Where(e => e.Name.LocalName == "DespatchLine").ToList();
            Assert.Equal(2, lines.Count);
            var quantity = Child(lines[0], "DeliveredQuantity");
            // Parsed with the invariant culture, so the check depends neither on the machine's
            // culture nor on trailing zeros; 12.5 compares equal to 12.50.
            Assert.Equal(12.5m, decimal.Parse(quantity.Value, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal("KGM", (string)quantity.Attribute("unitCode"));
            Assert.Equal("3", Path(lines[0], "OrderLineReference", "LineID"));
            Assert.Equal("Krata pomostowa", Path(lines[0], "Item", "Name"));
            Assert.Equal("KR-30", Path(lines[0], "Item", "SellersItemIdentification", "ID"));
            Assert.Equal("tak", Path(lines[0], "Item", "AdditionalItemProperty", "Value"));
            Assert.Equal("Kotwa", Path(lines[1], "Item", "Name"));
            Assert.DoesNotContain(lines[1].Elements(), e => e.Name.LocalName == "OrderLineReference");
        }

        [Fact]
        public void BsefakHelperBuildsTheInvoiceFromEfakturaRowsAndItsUblXml()
        {
            LogIn();
            long seller, sellerAddress, sellerContact, buyer, buyerAddress;
            Parties(out seller, out sellerAddress, out sellerContact, out buyer, out buyerAddress);
            // Type code 380 with a tax point of 2026-11-30, before the issue date of 2026-12-02,
            // so that TaxPointDate is expected in the output.
            var invoice = Id("INSERT INTO efaktura.invoice (invoiceid, issuedate, duedate, invoicetypecode, taxpointdate, documentcurrencycode, orderreference_id, paymentterms_note, " +
                "id_accountingsupplierparty, id_addresssupplier, id_contactsupplier, id_accountingcustomerparty, id_addresscustomer) " +
                "VALUES ('FV/12/2026', '2026-12-02', '2026-12-16', 380, '2026-11-30', 'PLN', 'ZAM/15', 'Przelew 14 dni', :s, :sa, :sc, :b, :ba)",
                "s", seller, "sa", sellerAddress, "sc", sellerContact, "b", buyer, "ba", buyerAddress);
            EdenHost.Execute("INSERT INTO efaktura.delivery (id_invoice, actualdeliverydate, id_address) VALUES (:i, '2026-11-30', :a)", "i", invoice, "a", buyerAddress);
            EdenHost.Execute("INSERT INTO efaktura.paymentmeans (id_invoice, paymentmeanscode, payeefinancialaccount_id) VALUES (:i, 30, 'PL61109010140000071219812874')", "i", invoice);
            // One subtotal: 100 taxable and 23 tax at 23 percent. The header's TaxAmount of 23.00
            // is taken from the subtotals.
            EdenHost.Execute("INSERT INTO efaktura.taxtotal (id_invoice, taxamount_currencyid, taxsubtotal_taxableamount_quote, taxsubtotal_taxamount_quote, taxsubtotal_taxcategory_id, taxsubtotal_taxcategory_percent) " +
                "VALUES (:i, 'PLN', 100, 23, 'S', 23)", "i", invoice);
            // Totals of 100 net and 123 gross, with 123 payable.
            EdenHost.Execute("INSERT INTO efaktura.legalmonetarytotal (id_invoice, lineextensionamount_quote, taxexclusiveamount_quote, taxinclusiveamount_quote, payableamount_quote) " +
                "VALUES (:i, 100, 100, 123, 123)", "i", invoice);
            // Sign 1 marks the line's row; it is 2 units at a price of 50, so 100 net.
            var line = Id("INSERT INTO efaktura.invoiceline (id_invoice, sign, invoiceline_id, invoicedquantity_unitcode, invoicedquantity_amount, lineextensionamount_quote, item_name, " +
                "classifiedtaxcategory_id, classifiedtaxcategory_percent, classifiedtaxcategory_taxscheme_id, priceamount_quote) " +
                "VALUES (:i, 1, '1', 'H87', 2, 100, 'Krata pomostowa', 'S', 23, 'VAT', 50)", "i", invoice);
            EdenHost.Execute("INSERT INTO efaktura.additionalitemproperty (id_invoiceline, _name, _value) VALUES (:l, 'Ocynk', 'tak')", "l", line);

            var root = Document("InvoiceToPEF2", invoice);
            Assert.Equal("Invoice", root.Name.LocalName);
            Assert.Equal("FV/12/2026", Path(root, "ID"));
            Assert.Equal("2026-12-16", Path(root, "DueDate"));
            Assert.Equal("380", Path(root, "InvoiceTypeCode"));
            // The tax point differs from the issue date, so it goes out.
            Assert.Equal("2026-11-30", Path(root, "TaxPointDate"));
            Assert.Equal("Huta Próbna", Path(root, "AccountingSupplierParty", "Party", "PartyName", "Name"));
            Assert.Equal("VAT", Path(root, "AccountingSupplierParty", "Party", "PartyTaxScheme", "TaxScheme", "ID"));
            Assert.Equal("ZAM/15", Path(root, "OrderReference", "ID"));
            Assert.Equal("Szkoła nr 5", Path(root, "AccountingCustomerParty", "Party", "PartyName", "Name"));
            Assert.Equal("Szkolna 5", Path(root, "Delivery", "DeliveryLocation", "Address", "StreetName"));
            Assert.Equal("30", Path(root, "PaymentMeans", "PaymentMeansCode"));
            Assert.Equal("PL61109010140000071219812874", Path(root, "PaymentMeans", "PayeeFinancialAccount", "ID"));
            Assert.Equal("Przelew 14 dni", Path(root, "PaymentTerms", "Note"));
            // The header tax amount is the sum of the subtotals, in the subtotals' currency.
            Assert.Equal("23.00", Path(root, "TaxTotal", "TaxAmount"));
            Assert.Equal("PLN", (string)Child(Child(root, "TaxTotal"), "TaxAmount").Attribute("currencyID"));
            Assert.Equal("S", Path(root, "TaxTotal", "TaxSubtotal", "TaxCategory", "ID"));
            Assert.Equal("123.00", Path(root, "LegalMonetaryTotal", "PayableAmount"));
            Assert.Equal("PLN", (string)Child(Child(root, "LegalMonetaryTotal"), "PayableAmount").Attribute("currencyID"));
            var invoiceLine = Child(root, "InvoiceLine");
            // The quantity is written as stored ("2"), while amounts come out with two decimals,
            // so a price of 50 becomes "50.00".
            Assert.Equal("2", Path(invoiceLine, "InvoicedQuantity"));
            Assert.Equal("Krata pomostowa", Path(invoiceLine, "Item", "Name"));
            Assert.Equal("23", Path(invoiceLine, "Item", "ClassifiedTaxCategory", "Percent"));
            Assert.Equal("tak", Path(invoiceLine, "Item", "AdditionalItemProperty", "Value"));
            Assert.Equal("50.00", Path(invoiceLine, "Price", "PriceAmount"));
        }

        [Fact]
        public void BsefakHelperBuildsTheInvoiceCorrectionWithTheOriginalDataAndTheDifferences()
        {
            LogIn();
            long seller, sellerAddress, sellerContact, buyer, buyerAddress;
            Parties(out seller, out sellerAddress, out sellerContact, out buyer, out buyerAddress);
            // Type code 381 with no order reference and no supplier contact; the builder must then
            // omit OrderReference rather than write an empty ID.
            var invoice = Id("INSERT INTO efaktura.invoice (invoiceid, issuedate, duedate, invoicetypecode, taxpointdate, documentcurrencycode, " +
                "id_accountingsupplierparty, id_addresssupplier, id_accountingcustomerparty, id_addresscustomer) " +
                "VALUES ('KOR/3/2026', '2026-12-05', '2026-12-19', 381, '2026-12-05', 'PLN', :s, :sa, :b, :ba)",
                "s", seller, "sa", sellerAddress, "b", buyer, "ba", buyerAddress);
            // sign 0: the corrected invoice as it was, 1: after the correction, 2: the differences.
            foreach (var row in new[] { new object[] { 0, 184.5m }, new object[] { 1, 123m }, new object[] { 2, -61.5m } })
            {
                // Each pass writes the payable total for one sign: 184.5 before the correction,
                // 123 after it, and −61.5 for the difference.
                EdenHost.Execute("INSERT INTO efaktura.legalmonetarytotal (id_invoice, sign, payableamount_quote) VALUES (:i, :sign, :payable)", "i", invoice, "sign", row[0], "payable", row[1]);
                EdenHost.Execute("INSERT INTO efaktura.taxtotal (id_invoice, sign, taxamount_currencyid, taxsubtotal_taxamount_quote, taxsubtotal_taxcategory_id, taxsubtotal_taxcategory_percent) " +
                    "VALUES (:i, :sign, 'PLN', :tax, 'S', 23)", "i", invoice, "sign", row[0], "tax", (decimal)row[1] * 23m / 123m);
            }
            // Invoice lines exist only for signs 0 and 1: 3 units worth 150 before the correction
            // and 2 units worth 100 after it, with no difference line.
            foreach (var row in new[] { new object[] { 0, 3m, 150m }, new object[] { 1, 2m, 100m } })
            {
                EdenHost.Execute("INSERT INTO efaktura.invoiceline (id_invoice, sign, invoiceline_id, invoicedquantity_unitcode, invoicedquantity_amount, lineextensionamount_quote, item_name, " +
                    "classifiedtaxcategory_id, classifiedtaxcategory_percent, classifiedtaxcategory_taxscheme_id, priceamount_quote) " +
                    "VALUES (:i, :sign, '1', 'H87', :qty, :value, 'Krata pomostowa', 'S', 23, 'VAT', 50)", "i", invoice, "sign", row[0], "qty", row[1], "value", row[2]);
            }

            // The builder's name is used exactly as the helper declares it; the correction comes
            // out as a CreditNote document.
            var root = Document("InvoiceCorectionToPEF2", invoice);
            Assert.Equal("CreditNote", root.Name.LocalName);
            Assert.Equal("KOR/3/2026", Path(root, "ID"));
            Assert.Equal("381", Path(root, "CreditNoteTypeCode"));
            // No order reference on the invoice: none goes out (not an empty ID).
            Assert.DoesNotContain(root.Elements(), e => e.Name.LocalName == "OrderReference");
            // UBLExtensions holds the two extensions in this order: the corrected invoice's data
            // first, then the differences.
            var extensions = Child(root, "UBLExtensions").Elements().ToList();
            Assert.Equal(new[] { "Dane faktury korygowanej", "Różnice Wartości faktury po uwzględnieniu korekty" }, extensions.Select(e => Path(e, "Name")));
            var originalData = Child(Child(extensions[0], "ExtensionContent"), "OriginalInvoiceData");
            Assert.Equal("3", Path(originalData, "InvoiceLine", "InvoicedQuantity"));
            Assert.Equal("150.00", Path(originalData, "InvoiceLine", "LineExtensionAmount"));
            // The original data comes from the sign 0 rows: 3 units, 150.00 net, 34.50 tax and
            // 184.50 payable.
            Assert.Equal("34.50", Path(originalData, "TaxTotal", "TaxAmount"));
            Assert.Equal("184.50", Path(originalData, "LegalMonetaryTotal", "PayableAmount"));
            var differences = Child(Child(extensions[1], "ExtensionContent"), "InvoiceCorrection");
            // The differences come from the sign 2 rows, so both values are negative.
            Assert.Equal("-11.50", Path(differences, "TaxTotal", "TaxAmount"));
            Assert.Equal("-61.50", Path(differences, "LegalMonetaryTotal", "PayableAmount"));
            // The invoice after the correction.
            Assert.Equal("23.00", Path(root, "TaxTotal", "TaxAmount"));
            // The document's own totals and line carry the sign 1 rows.
            Assert.Equal("123.00", Path(root, "LegalMonetaryTotal", "PayableAmount"));
            Assert.Equal("100.00", Path(root, "CreditNoteLine", "LineExtensionAmount"));
        }
    }
}
