/*
 * Writes parts of an e-invoice into efaktura tables through extension methods on AlgorBase:
 * allowance and charge arrays, payment means, the payee party, additional document references and
 * delivery terms. Every method follows the same sequence: set a SQL command on algor, bind its
 * named parameters one by one, then run it with SqlOpenDml. The master string supplied by the
 * caller becomes the name of the column that receives id_master, which ties each new row to its
 * parent record. Optional nested objects are flattened into columns, and NULL is bound wherever a
 * level of the object graph is missing. PayeeParty and DeliveryTerms rows take their ids from a
 * sequence read in a separate query before the insert. DeliveryTerms first stores its delivery
 * address through AddressToSql2.
 */
using QualaTro.Algor.EFaktura;
using System;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.SprzFunkcje
{
    /// <summary>
    /// Narzędzia, które nie powalą bazy BDUS na kolana
    /// </summary>
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// Inserts one efaktura.allowancecharge row for each array element, each linked to
        /// id_master through the column named by master. The same sign is bound on every row; it
        /// defaults to null, which stores NULL. A null array writes nothing, and an empty array
        /// runs no statement.
        /// </summary>
        public static void AllowanceChargeToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.AllowanceCharge[] allowanceCharge, string master, long id_master, int? sign = null)

        {
            if (allowanceCharge != null)
            {
                // The batch disables user-defined triggers on the table, runs the insert, then
                // enables them again, so those triggers do not fire for rows written here. The row
                // id comes from the table's sequence inside the insert itself, so the caller never
                // sees it.
                String sql = " \n" +
                             "alter table efaktura.allowancecharge disable trigger user;\n" +
                             "                                                   insert into efaktura.allowancecharge \n" +
                             "                                                   ( id,                                                      " + master + ",   chargeindicator,  allowancechargereasoncode,              \n" +
                             "                                                     allowancechargereason,  multiplierfactornumeric,  amount_currencyid,  amount_quote, \n" +
                             "                                                     baseamount_currencyid,  baseamount_quote,  taxcategory_id,  taxcategory_percent,  taxcategory_taxscheme_id,sign ) \n" +
                             "                                            values ( nextval('efaktura.allowancecharge_id_seq'::regclass), :id_master,  :chargeindicator, :allowancechargereasoncode, \n" +
                             "                                                    :allowancechargereason, :multiplierfactornumeric, :amount_currencyid, :amount_quote,\n" +
                             "                                                    :baseamount_currencyid, :baseamount_quote, :taxcategory_id, :taxcategory_percent, :taxcategory_taxscheme_id,:sign );\n" +
                             "\n" +
                             "alter table efaktura.allowancecharge enable trigger user;\n";
                // i holds the length and j walks the elements. Each element must be non-null,
                // because its members are read without a check.
                for (int i = allowanceCharge.Length, j = 0; j < i; j++)

                {
                    // The command is set again on every pass, before that element's parameters are
                    // bound. It runs at the end of the pass, so each element produces one insert.
                    algor.SqlSetCommand(sql);
                    algor.SqlAddParameter("id_master", id_master);
                    algor.SqlAddParameter("chargeindicator", allowanceCharge[j].ChargeIndicator);
                    algor.SqlAddParameter("allowancechargereasoncode", allowanceCharge[j].AllowanceChargeReasonCode);

                    algor.SqlAddParameter("allowancechargereason", allowanceCharge[j].AllowanceChargeReason);
                    algor.SqlAddParameterT<int>("sign", sign);
                    // When the multiplier is present, its Value is bound; otherwise the column
                    // gets NULL.
                    if ((object)allowanceCharge[j].MultiplierFactorNumeric != null)
                    {
                        algor.SqlAddParameterT<decimal>("multiplierfactornumeric", (allowanceCharge[j].MultiplierFactorNumeric).Value);
                    }
                    else
                        algor.SqlAddParameterT<decimal>("multiplierfactornumeric", null);


                    // Currency and quote are handled as a pair: a missing Amount binds NULL to
                    // both columns.
                    if (allowanceCharge[j].Amount != null)
                    {
                        algor.SqlAddParameterT<string>("amount_currencyid", allowanceCharge[j].Amount.CurrencyId);
                        algor.SqlAddParameterT<decimal>("amount_quote", allowanceCharge[j].Amount.Quote);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("amount_currencyid", null);
                        algor.SqlAddParameterT<decimal>("amount_quote", null);
                    }

                    // BaseAmount follows the same rule as Amount: without it, both base amount
                    // columns are NULL.
                    if ((object)allowanceCharge[j].BaseAmount != null)
                    {
                        algor.SqlAddParameterT<string>("baseamount_currencyid", allowanceCharge[j].BaseAmount.CurrencyId);
                        algor.SqlAddParameterT<decimal>("baseamount_quote", allowanceCharge[j].BaseAmount.Quote);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("baseamount_currencyid", null);
                        algor.SqlAddParameterT<decimal>("baseamount_quote", null);
                    }


                    // The tax category is flattened into three columns. The percent is bound
                    // whenever TaxCategory exists, even when its Id is missing; for example,
                    // Percent 23 with no Id stores taxcategory_id NULL and taxcategory_percent 23.
                    // The scheme id needs both TaxScheme and its Id, otherwise it is NULL.
                    if (allowanceCharge[j].TaxCategory != null)
                    {
                        if (allowanceCharge[j].TaxCategory.Id != null)
                        {
                            algor.SqlAddParameterT<string>("taxcategory_id", allowanceCharge[j].TaxCategory.Id.Id);
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("taxcategory_id", null);
                        }
                        algor.SqlAddParameterT<decimal>("taxcategory_percent", allowanceCharge[j].TaxCategory.Percent);
                        if (allowanceCharge[j].TaxCategory.TaxScheme != null && allowanceCharge[j].TaxCategory.TaxScheme.Id != null)
                        {
                            algor.SqlAddParameterT<string>("taxcategory_taxscheme_id", allowanceCharge[j].TaxCategory.TaxScheme.Id.Id);
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("taxcategory_taxscheme_id", null);
                        }
                    }
                    
                    else
                    {
                        // Without a TaxCategory, all three tax columns are stored as NULL.
                        algor.SqlAddParameterT<string>("taxcategory_id", null);
                        algor.SqlAddParameterT<decimal>("taxcategory_percent", null);
                        algor.SqlAddParameterT<decimal>("taxcategory_taxscheme_id", null);
                    }
                    // Runs this element's batch: trigger disable, insert, trigger enable.
                    algor.SqlOpenDml();
                }
            }
        }

        /// <summary>
        /// Performs the same insert into efaktura.allowancecharge for the AllowanceChargePl type,
        /// with identical columns and the same trigger toggling. Here sign has no default, so each
        /// caller passes it explicitly, possibly as null. A null array writes nothing.
        /// </summary>
        public static void AllowanceChargePlToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.AllowanceChargePl[] allowanceCharge, string master, long id_master,int? sign)
        {
            if (allowanceCharge != null)
            {
                // The SQL text is the same as in AllowanceChargeToSQL2, so a column change to the
                // table has to be made in both methods.
                String sql = " \n" +
                             "alter table efaktura.allowancecharge disable trigger user;\n" +
                             "                                                   insert into efaktura.allowancecharge \n" +
                             "                                                   ( id,                                                      " + master + ",   chargeindicator,  allowancechargereasoncode,              \n" +
                             "                                                     allowancechargereason,  multiplierfactornumeric,  amount_currencyid,  amount_quote, \n" +
                             "                                                     baseamount_currencyid,  baseamount_quote,  taxcategory_id,  taxcategory_percent,  taxcategory_taxscheme_id, sign ) \n" +
                             "                                            values ( nextval('efaktura.allowancecharge_id_seq'::regclass), :id_master,  :chargeindicator, :allowancechargereasoncode, \n" +
                             "                                                    :allowancechargereason, :multiplierfactornumeric, :amount_currencyid, :amount_quote,\n" +
                             "                                                    :baseamount_currencyid, :baseamount_quote, :taxcategory_id, :taxcategory_percent, :taxcategory_taxscheme_id, :sign );\n" +
                             "\n" +
                             "alter table efaktura.allowancecharge enable trigger user;\n";
                // Each element must be non-null, because its members are read directly.
                for (int i = allowanceCharge.Length, j = 0; j < i; j++)

                {
                    // The command is set again per element before binding, and it runs once at the
                    // end of the pass.
                    algor.SqlSetCommand(sql);
                    algor.SqlAddParameter("id_master", id_master);
                    algor.SqlAddParameter("chargeindicator", allowanceCharge[j].ChargeIndicator);
                    algor.SqlAddParameter("allowancechargereasoncode", allowanceCharge[j].AllowanceChargeReasonCode);

                    algor.SqlAddParameter("allowancechargereason", allowanceCharge[j].AllowanceChargeReason);

                    algor.SqlAddParameterT<int>("sign", sign);

                    // The multiplier's Value is bound only when it is present; otherwise the
                    // column gets NULL.
                    if ((object)allowanceCharge[j].MultiplierFactorNumeric != null)
                    {
                        algor.SqlAddParameterT<decimal>("multiplierfactornumeric", (allowanceCharge[j].MultiplierFactorNumeric).Value);
                    }
                    else
                        algor.SqlAddParameterT<decimal>("multiplierfactornumeric", null);


                    // A missing Amount stores NULL for both the currency and the quote.
                    if (allowanceCharge[j].Amount != null)
                    {
                        algor.SqlAddParameterT<string>("amount_currencyid", allowanceCharge[j].Amount.CurrencyId);
                        algor.SqlAddParameterT<decimal>("amount_quote", allowanceCharge[j].Amount.Quote);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("amount_currencyid", null);
                        algor.SqlAddParameterT<decimal>("amount_quote", null);
                    }

                    // A missing BaseAmount stores NULL for both base amount columns.
                    if ((object)allowanceCharge[j].BaseAmount != null)
                    {
                        algor.SqlAddParameterT<string>("baseamount_currencyid", allowanceCharge[j].BaseAmount.CurrencyId);
                        algor.SqlAddParameterT<decimal>("baseamount_quote", allowanceCharge[j].BaseAmount.Quote);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("baseamount_currencyid", null);
                        algor.SqlAddParameterT<decimal>("baseamount_quote", null);
                    }


                    // Unlike AllowanceChargeToSQL2, the percent is stored only together with a tax
                    // category Id. For example, Percent 23 with no Id stores NULL in both
                    // taxcategory_id and taxcategory_percent.
                    if (allowanceCharge[j].TaxCategory != null)
                    {
                        if (allowanceCharge[j].TaxCategory.Id != null)
                        {
                            algor.SqlAddParameterT<string>("taxcategory_id", allowanceCharge[j].TaxCategory.Id.Id);
                            algor.SqlAddParameterT<decimal>("taxcategory_percent", allowanceCharge[j].TaxCategory.Percent);
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("taxcategory_id", null);
                            algor.SqlAddParameterT<decimal>("taxcategory_percent", null);
                        }
                       

                        // The scheme id needs both TaxScheme and its Id; otherwise it is NULL.
                        if (allowanceCharge[j].TaxCategory.TaxScheme != null && allowanceCharge[j].TaxCategory.TaxScheme.Id != null)
                        {
                            algor.SqlAddParameterT<string>("taxcategory_taxscheme_id", allowanceCharge[j].TaxCategory.TaxScheme.Id.Id);
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("taxcategory_taxscheme_id", null);
                        }
                    }
                    else
                    {
                        // Without a TaxCategory, all three tax columns are NULL.
                        algor.SqlAddParameterT<string>("taxcategory_id", null);
                        algor.SqlAddParameterT<decimal>("taxcategory_percent", null);
                        algor.SqlAddParameterT<decimal>("taxcategory_taxscheme_id", null);
                    }
                    // Runs this element's batch, including the trigger toggles.
                    algor.SqlOpenDml();
                }
            }
        }

        /// <summary>
        /// Zapisuje paymentMeans wraz z CardAccount, PayeeFinancialAccount oraz PaymentMandate
        /// do tabelki efaktura.paymentmeans
        /// </summary>
        /// <param name="algor"></param>
        /// <param name="paymentMeans"></param>
        /// <param name="master"></param>
        /// <param name="id_master"></param>
        public static void PaymentMeansToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.PaymentMeans paymentMeans, string master, long id_master)

        {
            // Writes at most one row; a null paymentMeans writes nothing.
            if ((object)paymentMeans != null)
            {
                // The id is filled from the paymentmeans sequence within the insert. Every other
                // column comes from a named parameter bound below.
                String sql = " insert into efaktura.paymentmeans\n" +
                             "                          (  id,                                                 " + master + ",  paymentmeanscode,  _name,  paymentid,  cardaccount_primaryaccountnumberid, \n" +
                             "                             cardaccount_networkid,  cardaccount_holdername,  payeefinancialaccount_id,  payeefinancialaccount_name, \n" +
                             "                             payeefinancialaccount_financialinstitutionbranch_id,  paymentmandate_id,  paymentmandate_payerfinancialaccount_id ) \n" +
                             "                   values ( nextval('efaktura.paymentmeans_id_seq'::regclass), :id_master, :paymentmeanscode, :_name, :paymentid, :cardaccount_primaryaccountnumberid, \n" +
                             "                            :cardaccount_networkid, :cardaccount_holdername, :payeefinancialaccount_id, :payeefinancialaccount_name, \n" +
                             "                            :payeefinancialaccount_financialinstitutionbranch_id, :paymentmandate_id, :paymentmandate_payerfinancialaccount_id ) \n" +
                             "                        ";
                algor.SqlSetCommand(sql);
                algor.SqlAddParameter("id_master", id_master);
                string s;
                // PaymentMeansCode supplies two columns: its Id is bound as paymentmeanscode and
                // its Name as _name. Without the code, both columns are NULL.
                if ((object)paymentMeans.PaymentMeansCode != null)
                {
                    s = paymentMeans.PaymentMeansCode.Id;
                    algor.SqlAddParameterT<int>("paymentmeanscode", s);
                }
                else
                {
                    algor.SqlAddParameterT<int>("paymentmeanscode", null);
                }

                string _name = null;
                if ((object)paymentMeans.PaymentMeansCode != null)
                {
                    _name = paymentMeans.PaymentMeansCode.Name;
                }
                algor.SqlAddParameter("_name", _name);
                algor.SqlAddParameter("paymentid", paymentMeans.PaymentID);
                // Each optional nested value starts as a null local and is overwritten only when
                // its parent object exists, so every missing level leaves its columns NULL.
                string cardaccount_primaryaccountnumberid = null;
                string cardaccount_networkid = null;
                string cardaccount_holdername = null;
                string payeefinancialaccount_id = null;
                string payeefinancialaccount_name = null;
                string payeefinancialaccount_financialinstitutionbranch_id = null;
                string paymentmandate_id = null;
                string paymentmandate_payerfinancialaccount_id = null;
                // All three card columns come from CardAccount. They stay NULL when there is no
                // card account, and the individual fields may still be null even when it exists.
                if ((object)paymentMeans.CardAccount != null)
                {
                    cardaccount_primaryaccountnumberid = paymentMeans.CardAccount.PrimaryAccountNumberID;
                    cardaccount_networkid = paymentMeans.CardAccount.NetworkID;
                    cardaccount_holdername = paymentMeans.CardAccount.HolderName;
                }
                algor.SqlAddParameter("cardaccount_primaryaccountnumberid", cardaccount_primaryaccountnumberid);
                algor.SqlAddParameter("cardaccount_networkid", cardaccount_networkid);
                algor.SqlAddParameter("cardaccount_holdername", cardaccount_holdername);
                // The payee account id needs the account and its Id object. The branch id needs
                // both FinancialInstitutionBranch and its Id. The name is read straight from the
                // account.
                if ((object)paymentMeans.PayeeFinancialAccount != null)
                {
                    if ((object)paymentMeans.PayeeFinancialAccount.Id != null)
                    {
                        payeefinancialaccount_id = paymentMeans.PayeeFinancialAccount.Id.Id;
                    }
                    algor.SqlAddParameter("payeefinancialaccount_id", payeefinancialaccount_id);
                    algor.SqlAddParameter("payeefinancialaccount_name", paymentMeans.PayeeFinancialAccount.Name);
                    if ((object)paymentMeans.PayeeFinancialAccount.FinancialInstitutionBranch != null && (object)paymentMeans.PayeeFinancialAccount.FinancialInstitutionBranch.Id != null)
                    {
                        payeefinancialaccount_financialinstitutionbranch_id = paymentMeans.PayeeFinancialAccount.FinancialInstitutionBranch.Id.Id;
                    }
                    algor.SqlAddParameter("payeefinancialaccount_financialinstitutionbranch_id", payeefinancialaccount_financialinstitutionbranch_id);
                }
                else
                {
                    // With no payee account, its three columns are bound as NULL strings.
                    algor.SqlAddParameter<string>("payeefinancialaccount_id", null);
                    algor.SqlAddParameter<string>("payeefinancialaccount_name", null);
                    algor.SqlAddParameter<string>("payeefinancialaccount_financialinstitutionbranch_id", null);
                }
                // The mandate id needs the mandate's Id object. The payer account id needs both
                // PayerFinancialAccount and its Id. Without a mandate, both columns are NULL.
                if ((object)paymentMeans.PaymentMandate != null)
                {
                    if ((object)paymentMeans.PaymentMandate.Id != null)
                    {
                        paymentmandate_id = paymentMeans.PaymentMandate.Id.Id;
                    }
                    algor.SqlAddParameter("paymentmandate_id", paymentmandate_id);
                    if ((object)paymentMeans.PaymentMandate.PayerFinancialAccount != null && (object)paymentMeans.PaymentMandate.PayerFinancialAccount.Id != null)
                    {
                        paymentmandate_payerfinancialaccount_id = paymentMeans.PaymentMandate.PayerFinancialAccount.Id.Id;
                    }
                    algor.SqlAddParameter("paymentmandate_payerfinancialaccount_id", paymentmandate_payerfinancialaccount_id);
                }
                else
                {
                    algor.SqlAddParameter<string>("paymentmandate_id", null);
                    algor.SqlAddParameter<string>("paymentmandate_payerfinancialaccount_id", null);
                }
                // Runs the single insert for this payment means.
                algor.SqlOpenDml();
            }
        }

        /// <summary>
        /// Dodaje do tabelki efaktura.payeeparty PayeeParty wraz z PartyIdentification,
        /// PartyName oraz PartyLegalEntity
        /// </summary>
        /// <param name="algor"></param>
        /// <param name="payeeParty"></param>
        /// <param name="master"></param>
        /// <param name="id_master"></param>
        public static void PayeePartyToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.PayeeParty payeeParty, string master, long id_master)

        {
            // Writes at most one row; a null payeeParty writes nothing.
            if ((object)payeeParty != null)
            {
                // The id is drawn from the sequence in a separate query and then inserted
                // explicitly, unlike the inserts that call nextval inline. The value read back is
                // converted to long through its string form.
                algor.SqlSetCommand("select nextval('efaktura.payeeparty_id_seq'::regclass) ");
                algor.SqlOpenQuery(0);
                long id_payeeparty = Convert.ToInt64(algor.ReadSelect(0)[0].ToString());
                string sql = " insert into efaktura.payeeparty\n" +
                             "                                  (  id,      " + master + ",   partyidentification_id,  partyname_name,  partylegalentity_registrationname,  partylegalentity_companyid,  partylegalentity_companylegalform )\n" +
                             "                           values ( :id_payeeparty, :id_master, :partyidentification_id, :partyname_name, :partylegalentity_registrationname, :partylegalentity_companyid, :partylegalentity_companylegalform ) ";
                // The insert command replaces the sequence query on algor before its parameters
                // are bound.
                algor.SqlSetCommand(sql);
                algor.SqlAddParameter("id_payeeparty", id_payeeparty);
                algor.SqlAddParameter("id_master", id_master);
                string partyidentification_id = null;
                // The identification id needs both PartyIdentification and its Id object.
                if ((object)payeeParty.PartyIdentification != null && (object)payeeParty.PartyIdentification.Id != null)
                {
                    partyidentification_id = payeeParty.PartyIdentification.Id.Id;
                }
                algor.SqlAddParameter("partyidentification_id", partyidentification_id);
                string partyname_name = null;
                // Without a PartyName, partyname_name is NULL.
                if ((object)payeeParty.PartyName != null)
                {
                    partyname_name = payeeParty.PartyName.Name;
                }
                algor.SqlAddParameter("partyname_name", partyname_name);
                string partylegalentity_registrationname = null;
                // Each of the three legal entity columns checks PartyLegalEntity on its own. A
                // missing entity leaves all three NULL; a present one can still supply null
                // fields.
                if ((object)payeeParty.PartyLegalEntity != null)
                {
                    partylegalentity_registrationname = payeeParty.PartyLegalEntity.RegistrationName;
                }
                algor.SqlAddParameter("partylegalentity_registrationname", partylegalentity_registrationname);
                string partylegalentity_companyid = null;
                if ((object)payeeParty.PartyLegalEntity != null)
                {
                    partylegalentity_companyid = payeeParty.PartyLegalEntity.CompanyID;
                }
                algor.SqlAddParameter("partylegalentity_companyid", partylegalentity_companyid);
                string partylegalentity_companylegalform = null;
                if ((object)payeeParty.PartyLegalEntity != null)
                {
                    partylegalentity_companylegalform = payeeParty.PartyLegalEntity.CompanyLegalForm;
                }
                algor.SqlAddParameter("partylegalentity_companylegalform", partylegalentity_companylegalform);
                // Runs the payee party insert, using the id taken from the sequence above.
                algor.SqlOpenDml();
            }
        }

        /// <summary>
        /// Inserts one efaktura.additionaldocumentreference row for each non-null element, linked
        /// to id_master through the column named by master. Null elements are skipped, and a null
        /// array writes nothing.
        /// </summary>
        public static void AdditionalDocumentReferenceToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.AdditionalDocumentReference[] adr, string master, long id_master)

        {
            if (adr != null)
            {
                // The id comes from the table's sequence inside the insert. The other nine columns
                // describe the reference and its attachment.
                String sql = " insert into efaktura.additionaldocumentreference \n" +
                                 "                     ( id,                                                         " + master + ",   attachment_embeddeddocumentbinaryobject,  reference_id,  documenttypecode,  schemeid,  documentdescription,  attachment_externalreference,  podpiety_plik,mimecode ) \n" +
                                 "              values ( nextval('efaktura.additionaldocumentreference_id_seq'::regclass), :id_master, :attachment_embeddeddocumentbinaryobject, :reference_id, :documenttypecode, :schemeid, :documentdescription, :attachment_externalreference, :podpiety_plik,:mimecode ) ";
                for (int i = 0; i < adr.Length; i++)
                {
                    if (adr[i] != null)
                    {
                        // The command is set again for each stored element, and it runs once at
                        // the end of that element's pass.
                        algor.SqlSetCommand(sql);
                        algor.SqlAddParameter("id_master", id_master);
                        string reference_id = null;
                        // reference_id and schemeid both come from the same Id object, as its Id
                        // and SchemeId, so a missing Id makes both columns NULL.
                        if ((object)adr[i].Id != null)
                        {
                            reference_id = adr[i].Id.Id;
                        }
                        algor.SqlAddParameter("reference_id", reference_id);
                        // The document type code is kept as a nullable int; it is NULL without
                        // DocumentTypeCode.
                        int? documenttypecode = null;
                        if ((object)adr[i].DocumentTypeCode != null)
                        {
                            documenttypecode = adr[i].DocumentTypeCode.Code;
                        }
                        algor.SqlAddParameterT<int>("documenttypecode", documenttypecode);
                        string schemeid = null;
                        if ((object)adr[i].Id != null)
                        {
                            schemeid = adr[i].Id.SchemeId;
                        }
                        algor.SqlAddParameter("schemeid", schemeid);
                        algor.SqlAddParameter("documentdescription", adr[i].DocumentDescription);
                        string attachment_externalreference = null;
                        // The external URI needs both Attachment and ExternalReference.
                        if ((object)adr[i].Attachment != null && (object)adr[i].Attachment.ExternalReference != null)
                        {
                            attachment_externalreference = adr[i].Attachment.ExternalReference.Uri;
                        }
                        algor.SqlAddParameter("attachment_externalreference", attachment_externalreference);
                        string podpiety_plik = null;
                        // The embedded object fills three columns: the file name into
                        // podpiety_plik, the MIME code, and the raw bytes. Each of these needs
                        // both Attachment and EmbeddedDocumentBinaryObject. An attachment carrying
                        // both an external URI and an embedded file has both stored.
                        if ((object)adr[i].Attachment != null && (object)adr[i].Attachment.EmbeddedDocumentBinaryObject != null)
                        {
                            podpiety_plik = adr[i].Attachment.EmbeddedDocumentBinaryObject.FileName;
                        }
                        algor.SqlAddParameter("podpiety_plik", podpiety_plik);

                        string mimecode = null;
                        if ((object)adr[i].Attachment != null && (object)adr[i].Attachment.EmbeddedDocumentBinaryObject != null)
                        {
                            mimecode = adr[i].Attachment.EmbeddedDocumentBinaryObject.MimeCode;
                        }
                        algor.SqlAddParameter("mimecode", mimecode);

                        // The file content is bound as a byte array. It is NULL when no embedded
                        // object exists.
                        byte[] attachment_embeddeddocumentbinaryobject = null;
                        if ((object)adr[i].Attachment != null && (object)adr[i].Attachment.EmbeddedDocumentBinaryObject != null)
                        {
                            attachment_embeddeddocumentbinaryobject = adr[i].Attachment.EmbeddedDocumentBinaryObject.File;
                        }
                        algor.SqlAddParameter("attachment_embeddeddocumentbinaryobject", attachment_embeddeddocumentbinaryobject);
                        // Runs the insert for this reference only.
                        algor.SqlOpenDml();
                    }
                }
            }
        }

        /// <summary>
        /// zapisywanko do SQL deliveryterms i deliveryterms_id w jednym
        /// </summary>
        /// <param name="algor"></param>
        /// <param name="deliveryTerms"></param>
        /// <param name="id_party"></param>
        /// <param name="master"></param>
        /// <param name="id_master"></param>
        public static void DeliveryTermsToSql2(this AlgorBase algor, QualaTro.Algor.EFaktura.DeliveryTerms deliveryTerms, long? id_party, string master, long id_master)
        {
            // Holds the new row's id, taken from the sequence below.
            long id_deliveryterms = 0;
            if ((object)deliveryTerms != null)
            {
                // The id is bound explicitly from the sequence value rather than drawn inline.
                // id_deliverylocation_address points to the address stored just before the insert.
                String sql = "  insert into efaktura.deliveryterms \n" +
                    "                          (  id," + master + ",  deliveryterms_id,  specialterms,  deliverylocation_id,  deliverylocation_schemeid,  id_deliverylocation_address ) \n" +
                    "                   values ( :id, :id_master,     :deliveryterms_id, :specialterms, :deliverylocation_id, :deliverylocation_schemeid, :id_deliverylocation_address )";
                // The delivery address is written first, so its id is known when the terms row is
                // inserted. With no DeliveryLocation, no address is stored and id_address stays
                // null.
                long? id_address = deliveryTerms.DeliveryLocation != null ? AddressToSql2(algor, deliveryTerms.DeliveryLocation.Address, id_party) : null;
                // As in PayeePartyToSQL2, the id comes from a separate sequence query and is
                // converted to long through its string form.
                algor.SqlSetCommand("select nextval('efaktura.deliveryterms_id_seq'::regclass) ");
                algor.SqlOpenQuery(0);
                id_deliveryterms = Convert.ToInt64(algor.ReadSelect(0)[0].ToString());


                // The insert command replaces the sequence query before any parameter is bound.
                algor.SqlSetCommand(sql);

                algor.SqlAddParameter("id", id_deliveryterms);
                algor.SqlAddParameter("id_master", id_master);
                // The terms' own identifier is taken from Id.Id, or NULL when Id is missing.
                algor.SqlAddParameter("deliveryterms_id", (object)deliveryTerms.Id != null ? deliveryTerms.Id.Id : null);
                algor.SqlAddParameter("SpecialTerms", deliveryTerms.SpecialTerms);
                string deliverylocation_id = null;
                // Both location columns come from DeliveryLocation.Id, so a missing location or Id
                // makes both NULL.
                if ((object)deliveryTerms.DeliveryLocation != null && (object)deliveryTerms.DeliveryLocation.Id != null)
                {
                    deliverylocation_id = deliveryTerms.DeliveryLocation.Id.Id;
                }
                algor.SqlAddParameter("deliverylocation_id", deliverylocation_id);
                string deliverylocation_schemeid = null;
                if ((object)deliveryTerms.DeliveryLocation != null && (object)deliveryTerms.DeliveryLocation.Id != null)
                {
                    deliverylocation_schemeid = deliveryTerms.DeliveryLocation.Id.SchemeId;
                }
                algor.SqlAddParameter("deliverylocation_schemeid", deliverylocation_schemeid);
                // An address id of 0 is stored as NULL. A null id_address also ends up NULL: null
                // == 0 is false, so the else branch runs and passes the null on. For example, 57
                // stores 57, while 0 or null stores NULL.
                if (id_address == 0)
                {
                    algor.SqlAddParameterT<long>("id_deliverylocation_address", null);
                }
                else
                {
                    algor.SqlAddParameterT<long>("id_deliverylocation_address", id_address);
                }
                // Runs the delivery terms insert once the address row (when there is one) already
                // exists.
                algor.SqlOpenDml();
            }
        }




    }
}
