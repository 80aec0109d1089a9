/*
 * Builds a Peppol BIS Billing 3.0 EFaktura.Invoice from one row of efaktura.invoice, read by
 * column position into a dynamic array. InvoiceToPEF2 returns null when the id is not positive,
 * when no row is found, or when the supplier or customer party or address id is 0; in those last
 * two cases it first shows a message. Otherwise it calls the sibling ...ToPEF2 helpers for
 * parties, addresses, contacts, delivery, payment, totals, references and lines, all with the same
 * algor and invoice id. Optional header parts are created only when their columns give a value,
 * and ToXml is called on the finished invoice before it is returned.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        public static EFaktura.Invoice InvoiceToPEF2(this AlgorBase algor, long id_invoice)
        {
            // Party, address and contact ids parsed from the row; each falls back to 0 when its
            // text does not parse as a long.
            long id_accountingsupplierparty, id_addresssupplier, id_contactsupplier, id_accountingcustomerparty, id_addresscustomer, id_contactcustomer, id_TaxRepresentativeParty_party, id_TaxRepresentativeParty_address;
            DateTime invoiceperiod_startdate, invoiceperiod_enddate, issuedate, taxpointdate;
            // Stays null when id_invoice is not positive, so no query runs, the ToXml call at the
            // end is skipped and null is returned.
            EFaktura.Invoice document = null;
            if (id_invoice > 0)
            {
                // Every later obj[n] relies on the position of a column in this select list, for
                // example 7 is documentcurrencycode and 23 is id_accountingsupplierparty. Adding,
                // removing or reordering a column shifts all of those indexes. The coalesce calls
                // turn null text into '' and null ids into 0, so the checks below compare against
                // 0.
                string ssql = @" Select id, invoiceid, issuedate, duedate, coalesce(invoicetypecode,0), 
                        coalesce(note,''), taxpointdate,  coalesce(documentcurrencycode, ''), taxcurrencycode, 
                        coalesce(accountingcost, ''), coalesce(buyerreference, ''),  
                        invoiceperiod_startdate, invoiceperiod_enddate, invoiceperiod_descriptioncode,  
                        coalesce(orderreference_id, ''), coalesce(orderreference_salesorderid, ''),  coalesce(billingreference_invoicedocumentreference_id, ''), 
                        billingreference_invoicedocumentreference_issuedate, coalesce(despatchdocumentreference_id, ''), coalesce(receiptdocumentreference_id, ''), coalesce(originatordocumentreference_id, ''), 
                        coalesce(contractdocumentreference_id, ''),  coalesce(projectreference_id, ''),  coalesce(id_accountingsupplierparty, 0), coalesce(id_addresssupplier, 0), 
                        coalesce(id_contactsupplier, 0), coalesce(id_accountingcustomerparty, 0), coalesce(id_addresscustomer, 0), coalesce(id_contactcustomer, 0), 
                        coalesce(paymentterms_note, ''), original_id_invoice, original_InvoiceID, coalesce(original_IssueDate, current_date),  
                        coalesce(creditNoteTypeCode, 0), id_TaxRepresentativeParty_party, id_TaxRepresentativeParty_address
                 from efaktura.invoice
                 where id =:id::bigint ";
                // Runs as a command, a bound parameter and an open, in that order; :id::bigint
                // binds id_invoice as a bigint.
                algor.SqlSetCommand(ssql);
                algor.SqlAddParameter<long>("id", id_invoice);
                algor.SqlOpenQuery();
                dynamic[] obj = algor.ReadSelect();

                // No matching row ends the method with null before any obj index is read.
                if (!algor.IsSelect)
                    return null;
                // The supplier needs both a party id and an address id. The contact id at 25 is
                // not checked, so a 0 contact is passed on to ContactToPEF2.
                if (obj[23] == 0 || obj[24] == 0)
                {
                    algor.ShowM("Sprzedawca nie określony. Popraw.", "Komunikat", EdenMessageShowButtons.OK, EdenMessageShowIcons.Information);
                    return null;
                }
                // Same rule for the customer, using columns 26 and 27.
                if (obj[26] == 0 || obj[27] == 0)
                {
                    algor.ShowM("Nabywca, klient nie określony. Popraw.", "Komunikat", EdenMessageShowButtons.OK, EdenMessageShowIcons.Information);
                    return null;
                }
                // Columns 23, 24, 26 and 27 are known to be nonzero here; the others may still be
                // 0 after parsing.
                if (!long.TryParse(obj[23].ToString(), out id_accountingsupplierparty)) id_accountingsupplierparty  = 0;
                if (!long.TryParse(obj[24].ToString(), out id_addresssupplier)) id_addresssupplier = 0;

                if (!long.TryParse(obj[25].ToString(), out id_contactsupplier)) id_contactsupplier = 0;

                if (!long.TryParse(obj[26].ToString(), out id_accountingcustomerparty)) id_accountingcustomerparty = 0;
                if (!long.TryParse(obj[27].ToString(), out id_addresscustomer)) id_addresscustomer = 0;

                if (!long.TryParse(obj[28].ToString(), out id_contactcustomer)) id_contactcustomer = 0;

                if (!long.TryParse(obj[34].ToString(), out id_TaxRepresentativeParty_party)) id_TaxRepresentativeParty_party = 0;

                if (!long.TryParse(obj[35].ToString(), out id_TaxRepresentativeParty_address)) id_TaxRepresentativeParty_address = 0;

                // The address and contact are fetched before the party. They are attached only
                // when PartyToPEF2 returns a party, so a null party loses them.
                EFaktura.Address addresssupplier = AddressToPEF2(algor, id_accountingsupplierparty, id_addresssupplier);
                    EFaktura.Contact contactsupplier = ContactToPEF2(algor, id_accountingsupplierparty, id_contactsupplier);
                EFaktura.Party partySupplier = PartyToPEF2(algor, id_accountingsupplierparty);
                if (partySupplier != null)
                {
                    partySupplier.PostalAddress = addresssupplier;
                    partySupplier.Contact = contactsupplier;
                }
                // Created even when partySupplier is null, so the invoice then carries a supplier
                // wrapper whose Party is null.
                EFaktura.AccountingSupplierParty accountingsupplierparty = new EFaktura.AccountingSupplierParty();
                accountingsupplierparty.Party = partySupplier;

                // Mirrors the supplier block with the customer ids; AccountingCustomerParty is
                // likewise always created.
                EFaktura.Address addresscustomer = AddressToPEF2(algor, id_accountingcustomerparty, id_addresscustomer);
                EFaktura.Contact contactcustomer = ContactToPEF2(algor, id_accountingcustomerparty, id_contactcustomer);
                EFaktura.Party partyCustomer = PartyToPEF2(algor, id_accountingcustomerparty);
                if (partyCustomer != null)
                {
                    partyCustomer.PostalAddress = addresscustomer;
                    partyCustomer.Contact = contactcustomer;
                }
                EFaktura.AccountingCustomerParty accountingcustomerparty = new EFaktura.AccountingCustomerParty();
                accountingcustomerparty.Party = partyCustomer;

                // Stays null unless PartyToPEF2 returns a party for column 34. Only the party's
                // name and tax scheme are copied; its postal address is fetched again with the
                // representative address id from column 35.
                EFaktura.TaxRepresentativeParty taxrepresentative = null;
                EFaktura.Party party = PartyToPEF2(algor, id_TaxRepresentativeParty_party);
                if (party != null)
                {
                    taxrepresentative = new EFaktura.TaxRepresentativeParty()
                    {
                        PartyName = party.PartyName,
                        PartyTaxScheme = party.PartyTaxScheme,
                        PostalAddress = AddressToPEF2(algor, id_TaxRepresentativeParty_party, id_TaxRepresentativeParty_address)
                    };
                }
                
                

                // Each helper gets the key column name "id_invoice" and the invoice id. Delivery
                // also receives the customer party id.
                EFaktura.Delivery delivery = DeliveryToPEF2(algor, "id_invoice", id_invoice, id_accountingcustomerparty);

                EFaktura.PaymentMeans paymentmeans = PaymentMeansToPEF2(algor, "id_invoice", id_invoice);

                EFaktura.PayeeParty payeeparty = PayeePartyToPEF2(algor, "id_invoice", id_invoice);

                // obj[7] is the documentcurrencycode column, coalesced to ''. It is the value
                // passed as the last argument to the allowance, tax total, monetary total,
                // additional reference and invoice line helpers.
                string allowancechargereason = obj[7];
                EFaktura.AllowanceCharge[] tel = AllowanceChargeToPEF2(algor, "id_invoice", id_invoice, allowancechargereason);

                EFaktura.TaxTotal[] taxtotal = TaxTotalToPEF2(algor, "id_invoice", id_invoice, allowancechargereason);

                EFaktura.LegalMonetaryTotal legalmonetarytotal = LegalMonetaryTotalToPEF2(algor, "id_invoice", id_invoice, allowancechargereason);

                string args = obj[7]; //document.DocumentCurrencyCode
                EFaktura.AdditionalDocumentReference[] adr = AdditionalDocumentReferencesToPEF2(algor, "id_invoice", id_invoice, args);

                // Stays null unless both dates parse and fall after the year 2000. A failed
                // TryParse leaves DateTime.MinValue (year 1), and a start of 2000-12-31 also
                // fails, since its year is not above 2000.
                EFaktura.InvoicePeriod invoiceperiod = null;
                DateTime.TryParse(obj[11].ToString(), out invoiceperiod_startdate);
                DateTime.TryParse(obj[12].ToString(), out invoiceperiod_enddate);
                if (invoiceperiod_startdate.Year > 2000 && invoiceperiod_enddate.Year > 2000)
                {
                    invoiceperiod = new EFaktura.InvoicePeriod()
                    {
                        StartDate = invoiceperiod_startdate,
                        EndDate = invoiceperiod_enddate,
                        DescriptionCode = E(obj[13])
                    };
                }
                
                // Lines are built after the supplier and customer wrappers exist, because the tax
                // scheme check below changes those parties.
                EFaktura.InvoiceLine[] invoiceline = InvoiceLineToPEF(algor, "id_invoice", id_invoice, allowancechargereason);
                // Whether the supplier and buyer tax schemes are kept depends only on the first
                // line's tax percent; decimal.MinValue there drops both. An invoice without lines
                // keeps both, and a party that PartyToPEF2 returned as null is skipped.
                if (invoiceline != null && invoiceline.Length > 0 && invoiceline[0].Item.ClassifiedTaxCategory.Percent == decimal.MinValue)
                {
                    if (accountingsupplierparty.Party != null) accountingsupplierparty.Party.PartyTaxScheme = null;
                    if (accountingcustomerparty.Party != null) accountingcustomerparty.Party.PartyTaxScheme = null;
                }

                // If issuedate and taxpointdate are equal, or the period description code gives a
                // non-null E result, the tax point date stays DateTime.MinValue. For example, an
                // issue date of 2020-03-03 with a tax point of 2020-01-05 and no description code
                // keeps 2020-01-05.
                DateTime.TryParse(obj[2].ToString(), out issuedate);
                DateTime.TryParse(obj[6].ToString(), out taxpointdate);
                DateTime taxpointdate_value = DateTime.MinValue;
                if (issuedate != taxpointdate)
                    if (E(obj[13]) == null)
                        taxpointdate_value = taxpointdate;

                // Needs both a non-null E result for the referenced invoice id and a non-null raw
                // issue date at 17; that date column is not coalesced in the query.
                EFaktura.BillingReference billingreference = null;
                if (E(obj[16]) != null && obj[17] != null)
                {
                    billingreference = new EFaktura.BillingReference()
                    {
                        InvoiceDocumentReference = new EFaktura.InvoiceDocumentReference()
                                                    {
                                                        Id = new EFaktura.ItemIdentification() { Id = obj[16] },                                                                                            //string  //'2020/001'
                                                        IssueDate = obj[17] //DateTime //Convert.ToDateTime("2020-03-03")
                                                    }
                    };
                }

                // Each of the despatch, receipt, originator, contract and project references below
                // follows the same pattern: it is created only when E gives non-null for its
                // column (18 to 22) and otherwise stays null.
                EFaktura.DespatchDocumentReference despatchdocumentreferenceK = null;
                if (E(obj[18]) != null)
                {
                    despatchdocumentreferenceK = new EFaktura.DespatchDocumentReference()
                    {
                        Id = new EFaktura.ItemIdentification() { Id = obj[18] },                                                                                           //string  //'2020/001'
                    };
                }

                EFaktura.ReceiptDocumentReference receiptdocumentreference = null;
                if (E(obj[19]) != null)
                {
                    receiptdocumentreference = new EFaktura.ReceiptDocumentReference()
                    {
                        Id = new EFaktura.ItemIdentification() { Id = obj[19] },                                                                                           //string  //'2020/001'
                    };
                }

                EFaktura.OriginatorDocumentReference originatordocumentreference = null;
                if (E(obj[20]) != null)
                {
                    originatordocumentreference = new EFaktura.OriginatorDocumentReference()
                    {
                        Id = new EFaktura.ItemIdentification() { Id = obj[20] },                                                                                           //string  //'2020/001'
                    };
                }

                EFaktura.ContractDocumentReference contractdocumentreference = null;
                if (E(obj[21]) != null)
                {
                    contractdocumentreference = new EFaktura.ContractDocumentReference()
                    {
                        Id = new EFaktura.ItemIdentification() { Id = obj[21] },                                                                                           //string  //'2020/001'
                    };
                }

                EFaktura.ProjectReference projectreference = null;
                if (E(obj[22]) != null)
                {
                    projectreference = new EFaktura.ProjectReference()
                    {
                        Id = new EFaktura.ItemIdentification() { Id = obj[22] },                                                                                           //string  //'2020/001'
                    };
                }

                // Payment terms exist only when E gives non-null for paymentterms_note (column
                // 29); the raw obj[29] is what is stored.
                EFaktura.PaymentTerms paymentterms = null;

                if (E(obj[29]) != null)
                {
                    paymentterms = new EFaktura.PaymentTerms()
                    {
                        Note = obj[29]                         //string //'Nie zapłacone dziś, będzie trudniej w przyszłym miesiącu.'
                    };
                }


                // CustomizationID and ProfileID are the fixed Peppol BIS Billing 3.0 identifiers
                // and do not come from the row. The other values are taken from the row by
                // position or from the objects built above. OrderReference is created when E gives
                // a value for either the order id or the sales order id, so its Id may hold a null
                // id.
                document = new EFaktura.Invoice()
                {
                    CustomizationID = "urn:cen.eu:en16931:2017#compliant#urn:fdc:peppol.eu:2017:poacc:billing:3.0",
                    ProfileID = "urn:fdc:peppol.eu:2017:poacc:billing:01:1.0",

                        Id = new EFaktura.ItemIdentification() { Id = obj[1] },             //string  //'2020/001'
                      IssueDate = obj[2],   //DateTime  // Convert.ToDateTime("2020-03-03")
                        DueDate = obj[3],   //DateTime  //Convert.ToDateTime("2020-04-03")
                 InvoiceTypeCode = new EFaktura.DocumentTypeCode() { Code = obj[4] },     //int
           DocumentCurrencyCode  = obj[7],                      //'PLN'
                TaxCurrencyCode  = E(obj[8]),                   //string //'PLN'
                     Note        = E(obj[5]),                   //string => coalesce(note,'')  //'Do wyjaśnienia po powrocie.'
             TaxPointDate        = taxpointdate_value,          //DateTime  //Convert.ToDateTime("2020-01-05")
             AccountingCost  = E(obj[9]),                       //'11/58'
             BuyerReference  = E(obj[10]),                      //string                 //'FA 3 4567-12'

                     OrderReference = E(obj[14]) == null && E(obj[15]) == null ? null : new EFaktura.OrderReference {Id = new EFaktura.ItemIdentification() { Id = E(obj[14]) },
                                                                   SalesOrderId = E(obj[15]) },
                 
                    BillingReference = billingreference,
                  
           DespatchDocumentReference = despatchdocumentreferenceK,

              ReceiptDocumentReference = receiptdocumentreference,

            OriginatorDocumentReference = originatordocumentreference,

                ContractDocumentReference = contractdocumentreference,

             AdditionalDocumentReference = adr,

                      ProjectReference = projectreference,
                AccountingSupplierParty = accountingsupplierparty,
                AccountingCustomerParty = accountingcustomerparty,
                             PayeeParty = payeeparty,
                  TaxRepresentativeParty = taxrepresentative,
                                Delivery = delivery,
                           PaymentMeans = paymentmeans,
                                    PaymentTerms = paymentterms,

                                 InvoicePeriod = invoiceperiod,
                               AllowanceCharge = tel,
                                      TaxTotal = taxtotal,
                            LegalMonetaryTotal = legalmonetarytotal,
                                   InvoiceLine = invoiceline
                };

            }
            // Reached also on the early id_invoice <= 0 path, where document is still null and
            // ToXml is skipped.
            if (document != null)
                ((EFaktura.PefDocumentBase)document).ToXml();
            return document;
        }
    }
}
