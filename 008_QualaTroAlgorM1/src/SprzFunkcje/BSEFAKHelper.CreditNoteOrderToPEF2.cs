/*
 * Builds an electronic credit note object for one credit note id from the efaktura schema tables,
 * as an extension method on AlgorBase. It first reads the header row through the algor object's
 * shared SQL command state. It then resolves the supplier and customer parties, with their address
 * and contact, through sibling helpers and fetches the monetary totals. A second query loads the
 * lines into the algor data table DLINE, and each row becomes a CreditNoteLine. The result is null
 * unless the id is positive, the header row exists and at least one line exists.
 */
using System;
using System.Linq;
using QualaTro.Algor.EFaktura;


namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// Callers get null in three cases: a non-positive id, no header row, or a credit note with
        /// no lines.
        /// </summary>
        public static QualaTro.Algor.EFaktura.CreditNote CreditNoteOrderToPEF2(this AlgorBase algor, long id_creditNote)
        {
            QualaTro.Algor.EFaktura.CreditNote eFactura = null;
            if (id_creditNote > 0)
            {
                // Columns 0 to 12 are read by position below, so reordering this select list
                // breaks the mapping. Party, address and contact ids are coalesced to 0 so the
                // parsing below always receives a number instead of null.
                string parCommand =
                   @"
                       select id, creditNoteId, issuedate, documentCurrencyCode, accountingCost,
                              contractDocumentReference_id,
                              coalesce(id_accountingsupplierparty, 0), coalesce(id_addresssupplier, 0), coalesce(id_contactsupplier, 0), 
                              coalesce(id_accountingcustomerparty, 0), coalesce(id_addresscustomer, 0), coalesce(id_contactcustomer, 0),
                              note  
                       from efaktura.creditnote
                       where  id=:id::bigint ";
                algor.SqlSetCommand(parCommand);
                // ustaw parametry i wykonaj
                algor.SqlAddParameter("id", id_creditNote);
                // The header row must be taken with ReadSelect before the line query below
                // replaces the shared command and parameters.
                algor.SqlOpenQuery();

                dynamic[] rowObject = algor.ReadSelect();
                // IsSelect reflects the ReadSelect just before it; with no matching row there is
                // no credit note to build.
                if (!algor.IsSelect)
                    return null;

                // The currency from column 3 falls back to PLN when E yields null. The same value
                // feeds the totals lookup and serves as the default line currency in the second
                // query.
                string waluta = E(rowObject[3]) ?? "PLN";

                ItemIdentification id = null;
                if (E(rowObject[1]) != null) id = new ItemIdentification { Id = (string)rowObject[1] };

                ContractDocumentReference ccdr = null;
                if (E(rowObject[5]) != null)
                {
                    ccdr = new ContractDocumentReference
                    {
                        Id = new ItemIdentification { Id = rowObject[5], SchemeId = null }
                    };
                }

                long id_accountingSupplier = 0;
                long id_addresSupplier = 0;
                long id_contactSupplier = 0;
                // A value that fails to parse also becomes 0, so the helpers below receive 0 for
                // both missing and malformed ids.
                if (!Int64.TryParse(rowObject[6].ToString(), out id_accountingSupplier)) id_accountingSupplier = 0;
                if (!Int64.TryParse(rowObject[7].ToString(), out id_addresSupplier)) id_addresSupplier = 0;
                if (!Int64.TryParse(rowObject[8].ToString(), out id_contactSupplier)) id_contactSupplier = 0;
                QualaTro.Algor.EFaktura.Address addresSupplier = AddressToPEF2(algor, id_accountingSupplier, id_addresSupplier);
                QualaTro.Algor.EFaktura.Contact contactSupplier = ContactToPEF2(algor, id_accountingSupplier, id_contactSupplier);
                QualaTro.Algor.EFaktura.Party partyAccountingSupplier = PartyToPEF2(algor, id_accountingSupplier);

                // If PartyToPEF2 returns null, the address and contact are never attached and the
                // supplier wrapper carries a null Party.
                if (partyAccountingSupplier != null)
                {
                    partyAccountingSupplier.PostalAddress = addresSupplier;
                    partyAccountingSupplier.Contact = contactSupplier;
                }

                AccountingSupplierParty accountingSupplierParty = new AccountingSupplierParty();
                accountingSupplierParty.Party = partyAccountingSupplier;

                long id_accountingCustomer = 0;
                long id_addresCustomer = 0;
                long id_contactCustomer = 0;
                if (!Int64.TryParse(rowObject[9].ToString(), out id_accountingCustomer)) id_accountingCustomer = 0;
                if (!Int64.TryParse(rowObject[10].ToString(), out id_addresCustomer)) id_addresCustomer = 0;
                if (!Int64.TryParse(rowObject[11].ToString(), out id_contactCustomer)) id_contactCustomer = 0;
                QualaTro.Algor.EFaktura.Address addresCustomer = AddressToPEF2(algor, id_accountingCustomer, id_addresCustomer);
                QualaTro.Algor.EFaktura.Contact contactCustomer = ContactToPEF2(algor, id_accountingCustomer, id_contactCustomer);
                QualaTro.Algor.EFaktura.Party partyAccountingCustomer = PartyToPEF2(algor, id_accountingCustomer);

                if (partyAccountingCustomer != null)
                {
                    partyAccountingCustomer.PostalAddress = addresCustomer;
                    partyAccountingCustomer.Contact = contactCustomer;
                }

                AccountingCustomerParty accountingCustomerParty = new AccountingCustomerParty();
                accountingCustomerParty.Party = partyAccountingCustomer;

                // Totals are looked up by the key column name id_creditNote together with this id
                // and the resolved currency.
                LegalMonetaryTotal legalMonetaryTotal = LegalMonetaryTotalToPEF2(algor, "id_creditNote", id_creditNote, waluta);

                string parCommand2 =
                   @"
                               select id, creditNoteLine_id, creditNoteLine_schemeid, note,
                                      coalesce(lineExtensionAmount_currencyId,:kodwal,''), 
                                      lineExtensionAmount_Quote,  accountingCost
                               from efaktura.creditNote_Line
                               where id_creditNote=:id_creditnote
                                               ";
                algor.SqlSetCommand(parCommand2);
                // ustaw parametry i wykonaj
                algor.SqlAddParameter("id_creditnote", id_creditNote);
                algor.SqlAddParameter("kodwal", waluta);
                algor.SqlOpenQuery();

                // Clearing DLINE first keeps rows left from an earlier call out of this credit
                // note's lines.
                algor.DTVRemove("DLINE");
                algor.DTVSqlLoad("DLINE");
                int ile = algor.DTVCount("DLINE");
                CreditNoteLine[] lineCreditNote = null;
                if (ile > 0)
                {
                    lineCreditNote = new CreditNoteLine[ile];
                    // DTV keys are read by 1-based position while the array is 0-based, hence tel
                    // - 1. With ile = 3, positions 1, 2 and 3 fill slots 0, 1 and 2.
                    for (int tel = 1; tel <= ile; tel++)
                    {
                        string key = algor.DTVReadKeyV("DLINE", tel);
                        // Row values sit two places higher than in the select list: index 3 is
                        // creditNoteLine_id, 4 the scheme id, 5 the note, 6 the currency, 7 the
                        // amount and 8 accountingCost.
                        dynamic tabl = algor.DTVTabl("DLINE", key);
                        long id_line = tabl[2];

                        ItemIdentification itemIdentification = null;
                        itemIdentification = new ItemIdentification { Id = tabl[3], SchemeId = E(tabl[4]) };

                        Amount amount = null;
                        amount = new Amount { CurrencyId = tabl[6], Quote = tabl[7] };

                        lineCreditNote[tel - 1] = new CreditNoteLine
                        {
                            Id = itemIdentification,
                            Note = E(tabl[5]),
                            LineExtensionAmount = amount,
                            AccountingCost = E(tabl[8])
                        };
                    }

                    // The credit note is built only inside the ile > 0 branch, so a header without
                    // lines still returns null. CustomizationID and ProfileID are fixed strings,
                    // and IssueDate and DocumentCurrencyCode are taken raw from the header row.
                    eFactura = new CreditNote
                    {
                        CustomizationID = "urn:fdc:www.efaktura.gov.pl:ver1.0:trns:account_corr:ver1.0",
                        ProfileID = "urn:fdc:www.efaktura.gov.pl:ver1.0:account_corr:ver1.0",
                        Id = id,
                        IssueDate = rowObject[2],
                        Note = E(rowObject[12]),
                        DocumentCurrencyCode = rowObject[3],
                        AccountingCost = E(rowObject[4]),
                        ContractDocumentReference = ccdr,
                        AccountingSupplierParty = accountingSupplierParty,
                        AccountingCustomerParty = accountingCustomerParty,
                        LegalMonetaryTotal = legalMonetaryTotal,
                        CreditNoteLine = lineCreditNote
                    };
                }
            }
            return eFactura;
        }
    }
}
