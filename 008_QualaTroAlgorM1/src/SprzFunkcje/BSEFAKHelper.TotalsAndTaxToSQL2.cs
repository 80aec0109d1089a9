/*
 * Writes the monetary totals and tax data of an e-invoice model into tables of the efaktura schema
 * through the AlgorBase command helpers. Each method follows the same sequence: build an insert
 * statement, register it with SqlSetCommand, bind every named placeholder with SqlAddParameter or
 * SqlAddParameterT, then run it with SqlOpenDml. The caller passes the name of the foreign-key
 * column as master, which is spliced into the column list, and its value as id_master, so one
 * helper can attach rows to different parent tables. The monetary-total and tax-total inserts
 * switch user triggers off and back on around the insert, while the tax-category insert leaves
 * triggers active.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// Inserts one efaktura.legalmonetarytotal row for the given totals and links it to a
        /// parent row through the column named by master. Each of the eight amounts contributes a
        /// currency id and a quote. An amount object that is absent writes null into both of its
        /// columns rather than skipping them. sign and taxAmaunt_Quote are optional and are stored
        /// as given, null included. A null legalMonetaryTotal writes nothing and raises no error.
        /// </summary>
        public static void LegalMonetaryTotalToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.LegalMonetaryTotal legalMonetaryTotal, string master, long id_master, int? sign = null, decimal? taxAmaunt_Quote = null)
        {
            // A null totals object ends the call before any command is set, so the AlgorBase
            // command state is left as it was.
            if (legalMonetaryTotal != null)
            {
                // Under PostgreSQL, DISABLE TRIGGER USER turns off the table's user-defined
                // triggers but not the internally generated constraint triggers. The insert
                // therefore runs without the table's own trigger logic. The id comes from nextval
                // on the table's sequence, so callers never supply it. master is placed verbatim
                // as a column name, so it must name a real column of efaktura.legalmonetarytotal
                // that can hold id_master.
                string dml=@" 

 alter table efaktura.legalmonetarytotal disable trigger user;
insert into efaktura.legalmonetarytotal 
                                                      (  id,                                                       " + master + @",  lineextensionamount_currencyid,  lineextensionamount_quote, 
                                                         taxexclusiveamount_currencyid,  taxexclusiveamount_quote,  taxinclusiveamount_currencyid,  taxinclusiveamount_quote, 
                                                         allowancetotalamount_currencyid,  allowancetotalamount_quote,  chargetotalamount_currencyid,  chargetotalamount_quote, 
                                                         prepaidamount_currencyid,  prepaidamount_quote,  payableroundingamount_currencyid,  payableroundingamount_quote, 
                                                         payableamount_currencyid,  payableamount_quote, sign ,taxamount_quote) 
                                               values (  nextval('efaktura.legalmonetarytotal_id_seq'::regclass), :id_master, :lineextensionamount_currencyid, :lineextensionamount_quote, 
                                                        :taxexclusiveamount_currencyid, :taxexclusiveamount_quote, :taxinclusiveamount_currencyid, :taxinclusiveamount_quote, 
                                                        :allowancetotalamount_currencyid, :allowancetotalamount_quote, :chargetotalamount_currencyid, :chargetotalamount_quote, 
                                                        :prepaidamount_currencyid, :prepaidamount_quote, :payableroundingamount_currencyid, :payableroundingamount_quote, 
                                                        :payableamount_currencyid, :payableamount_quote, :sign,:taxamount_quote );
alter table efaktura.legalmonetarytotal enable trigger user;
";
                // The command must be set before any parameter is added, because the parameters
                // that follow are bound to this statement.
                algor.SqlSetCommand(dml);
                // Bound with the untyped overload because id_master is a non-nullable long. It
                // fills the column whose name came in through master.
                algor.SqlAddParameter("id_master", id_master);

                // A null sign is passed through as a typed null int, so the sign column receives
                // NULL.
                algor.SqlAddParameterT<int>("sign", sign);
                // Each amount block binds both its currency id and its quote parameters on either
                // branch. This keeps the bound names in step with the sixteen amount placeholders
                // in the statement.
                if (legalMonetaryTotal.LineExtensionAmount != null)
                {
                    algor.SqlAddParameterT<string>("lineextensionamount_currencyid", legalMonetaryTotal.LineExtensionAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("lineextensionamount_quote", legalMonetaryTotal.LineExtensionAmount.Quote);
                }
                else
                {
                    // The typed overload is used with null so the parameter still carries a string
                    // type even though it has no value.
                    algor.SqlAddParameterT<string>("lineextensionamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("lineextensionamount_quote", null);
                }
                // The tax-exclusive amount follows the same pattern as the line-extension amount:
                // both columns come from the object, or both are null.
                if (legalMonetaryTotal.TaxExclusiveAmount != null)
                {                    
                    algor.SqlAddParameterT<string>("taxexclusiveamount_currencyid", legalMonetaryTotal.TaxExclusiveAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("taxexclusiveamount_quote", legalMonetaryTotal.TaxExclusiveAmount.Quote);
                }
                else
                {                    
                    algor.SqlAddParameterT<string>("taxexclusiveamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("taxexclusiveamount_quote", null);
                }
                // The tax-inclusive amount is handled the same way. No check is made here that it
                // equals the exclusive amount plus tax; the values are stored as received.
                if (legalMonetaryTotal.TaxInclusiveAmount != null)
                {                   
                    algor.SqlAddParameterT<string>("taxinclusiveamount_currencyid", legalMonetaryTotal.TaxInclusiveAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("taxinclusiveamount_quote", legalMonetaryTotal.TaxInclusiveAmount.Quote);
                }
                else
                {                    
                    algor.SqlAddParameterT<string>("taxinclusiveamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("taxinclusiveamount_quote", null);
                }
                // The allowance total is stored as given, with no sign change, so a discount keeps
                // whatever sign the model holds.
                if (legalMonetaryTotal.AllowanceTotalAmount != null)
                {                   
                    algor.SqlAddParameterT<string>("allowancetotalamount_currencyid", legalMonetaryTotal.AllowanceTotalAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("allowancetotalamount_quote", legalMonetaryTotal.AllowanceTotalAmount.Quote);
                }
                else
                {                    
                    algor.SqlAddParameterT<string>("allowancetotalamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("allowancetotalamount_quote", null);
                }
                // The charge total follows the same null-or-both rule as the other amounts.
                if (legalMonetaryTotal.ChargeTotalAmount != null)
                {                    
                    algor.SqlAddParameterT<string>("chargetotalamount_currencyid", legalMonetaryTotal.ChargeTotalAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("chargetotalamount_quote", legalMonetaryTotal.ChargeTotalAmount.Quote);           
                }
                else
                {                    
                    algor.SqlAddParameterT<string>("chargetotalamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("chargetotalamount_quote", null);           
                }
                // A missing prepaid amount stores NULL, not zero. Later readers must therefore
                // treat NULL as "not given" rather than as a prepaid value of zero.
                if (legalMonetaryTotal.PrepaidAmount != null)
                {                    
                    algor.SqlAddParameterT<string>("prepaidamount_currencyid", legalMonetaryTotal.PrepaidAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("prepaidamount_quote", legalMonetaryTotal.PrepaidAmount.Quote);
                }
                else
                {                    
                    algor.SqlAddParameterT<string>("prepaidamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("prepaidamount_quote", null);
                }
                // The rounding amount follows the same rule. A missing object stores NULL in both
                // columns, not a zero correction.
                if (legalMonetaryTotal.PayableRoundingAmount != null)
                {                    
                    algor.SqlAddParameterT<string>("payableroundingamount_currencyid", legalMonetaryTotal.PayableRoundingAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("payableroundingamount_quote", legalMonetaryTotal.PayableRoundingAmount.Quote);
                }
                else
                {                    
                    algor.SqlAddParameterT<string>("payableroundingamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("payableroundingamount_quote", null);
                }
                // The payable amount is the last of the eight amount pairs. Its currency id and
                // quote columns are bound as a pair, like the others.
                if (legalMonetaryTotal.PayableAmount != null)
                {                    
                    algor.SqlAddParameterT<string>("payableamount_currencyid", legalMonetaryTotal.PayableAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("payableamount_quote", legalMonetaryTotal.PayableAmount.Quote);
                }
                else
                {                    
                    algor.SqlAddParameterT<string>("payableamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("payableamount_quote", null);
                }

                // The tax amount is taken from the argument, not from legalMonetaryTotal. The
                // caller supplies it separately, and a null leaves the column empty.
                algor.SqlAddParameterT<decimal>("taxamount_quote", taxAmaunt_Quote );
                // Runs the statement with all parameters bound. The same command text also holds
                // the trigger disable and enable statements, so all three statements are sent
                // together.
                algor.SqlOpenDml();
            }
        }
        /// <summary>
        /// Mirrors LegalMonetaryTotalToSQL2 for the LegalMonetaryTotalPl model and writes into the
        /// same efaktura.legalmonetarytotal table with the same column list. Unlike that method,
        /// sign and taxAmount_Quote have no defaults, so every caller must pass them, though null
        /// is still accepted. A null totals object again writes nothing.
        /// </summary>
        public static void LegalMonetaryTotalPlToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.LegalMonetaryTotalPl legalMonetaryTotal, string master, long id_master, int? sign, decimal? taxAmount_Quote)
        {
            // A null totals object skips the whole method, so no command is set and no parameter
            // is added.
            if (legalMonetaryTotal != null)
            {
                // The statement text matches the one in LegalMonetaryTotalToSQL2, so any column
                // change to the table has to be made in both places. Triggers are disabled and
                // re-enabled around the insert in the same way.
                string dml = @" 

 alter table efaktura.legalmonetarytotal disable trigger user;
insert into efaktura.legalmonetarytotal 
                                                      (  id,                                                       " + master + @",  lineextensionamount_currencyid,  lineextensionamount_quote, 
                                                         taxexclusiveamount_currencyid,  taxexclusiveamount_quote,  taxinclusiveamount_currencyid,  taxinclusiveamount_quote, 
                                                         allowancetotalamount_currencyid,  allowancetotalamount_quote,  chargetotalamount_currencyid,  chargetotalamount_quote, 
                                                         prepaidamount_currencyid,  prepaidamount_quote,  payableroundingamount_currencyid,  payableroundingamount_quote, 
                                                         payableamount_currencyid,  payableamount_quote, sign ,taxamount_quote) 
                                               values (  nextval('efaktura.legalmonetarytotal_id_seq'::regclass), :id_master, :lineextensionamount_currencyid, :lineextensionamount_quote, 
                                                        :taxexclusiveamount_currencyid, :taxexclusiveamount_quote, :taxinclusiveamount_currencyid, :taxinclusiveamount_quote, 
                                                        :allowancetotalamount_currencyid, :allowancetotalamount_quote, :chargetotalamount_currencyid, :chargetotalamount_quote, 
                                                        :prepaidamount_currencyid, :prepaidamount_quote, :payableroundingamount_currencyid, :payableroundingamount_quote, 
                                                        :payableamount_currencyid, :payableamount_quote, :sign ,:taxamount_quote );
alter table efaktura.legalmonetarytotal enable trigger user;
";
                // Sets the command first so that the parameter calls below attach to this insert.
                algor.SqlSetCommand(dml);
                // Links the new row to its parent through the column named by master.
                algor.SqlAddParameter("id_master", id_master);

                // The sign value is stored as passed, and null becomes NULL.
                algor.SqlAddParameterT<int>("sign", sign);
                // The eight amount blocks below repeat the pattern from the non-Pl method. Each
                // one binds both the currency and the quote placeholder whether or not the amount
                // object exists.
                if (legalMonetaryTotal.LineExtensionAmount != null)
                {
                    algor.SqlAddParameterT<string>("lineextensionamount_currencyid", legalMonetaryTotal.LineExtensionAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("lineextensionamount_quote", legalMonetaryTotal.LineExtensionAmount.Quote);
                }
                else
                {
                    algor.SqlAddParameterT<string>("lineextensionamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("lineextensionamount_quote", null);
                }
                // A missing tax-exclusive amount writes NULL into both of its columns.
                if (legalMonetaryTotal.TaxExclusiveAmount != null)
                {                    
                    algor.SqlAddParameterT<string>("taxexclusiveamount_currencyid", legalMonetaryTotal.TaxExclusiveAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("taxexclusiveamount_quote", legalMonetaryTotal.TaxExclusiveAmount.Quote);
                }
                else
                {                   
                    algor.SqlAddParameterT<string>("taxexclusiveamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("taxexclusiveamount_quote", null);
                }
                // A missing tax-inclusive amount writes NULL into both of its columns.
                if (legalMonetaryTotal.TaxInclusiveAmount != null)
                {                    
                    algor.SqlAddParameterT<string>("taxinclusiveamount_currencyid", legalMonetaryTotal.TaxInclusiveAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("taxinclusiveamount_quote", legalMonetaryTotal.TaxInclusiveAmount.Quote);
                }
                else
                {
                    algor.SqlAddParameterT<string>("taxinclusiveamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("taxinclusiveamount_quote", null);
                }
                // The allowance total is copied unchanged when present.
                if (legalMonetaryTotal.AllowanceTotalAmount != null)
                {                    
                    algor.SqlAddParameterT<string>("allowancetotalamount_currencyid", legalMonetaryTotal.AllowanceTotalAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("allowancetotalamount_quote", legalMonetaryTotal.AllowanceTotalAmount.Quote);
                }
                else
                {                   
                    algor.SqlAddParameterT<string>("allowancetotalamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("allowancetotalamount_quote", null);
                }
                // The charge total is copied unchanged when present, and both of its columns are
                // null when it is absent.
                if (legalMonetaryTotal.ChargeTotalAmount != null)
                {                  
                    algor.SqlAddParameterT<string>("chargetotalamount_currencyid", legalMonetaryTotal.ChargeTotalAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("chargetotalamount_quote", legalMonetaryTotal.ChargeTotalAmount.Quote);
                }
                else
                {                   
                    algor.SqlAddParameterT<string>("chargetotalamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("chargetotalamount_quote", null);
                }
                // A missing prepaid amount stores NULL rather than zero.
                if (legalMonetaryTotal.PrepaidAmount != null)
                {                   
                    algor.SqlAddParameterT<string>("prepaidamount_currencyid", legalMonetaryTotal.PrepaidAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("prepaidamount_quote", legalMonetaryTotal.PrepaidAmount.Quote);
                }
                else
                {                    
                    algor.SqlAddParameterT<string>("prepaidamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("prepaidamount_quote", null);
                }
                // A missing rounding amount stores NULL rather than zero.
                if (legalMonetaryTotal.PayableRoundingAmount != null)
                {                   
                    algor.SqlAddParameterT<string>("payableroundingamount_currencyid", legalMonetaryTotal.PayableRoundingAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("payableroundingamount_quote", legalMonetaryTotal.PayableRoundingAmount.Quote);
                }
                else
                {
                    algor.SqlAddParameterT<string>("payableroundingamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("payableroundingamount_quote", null);
                }
                // The payable amount is the final pair. Its absence leaves both columns NULL.
                if (legalMonetaryTotal.PayableAmount != null)
                {
                    algor.SqlAddParameterT<string>("payableamount_currencyid", legalMonetaryTotal.PayableAmount.CurrencyId);
                    algor.SqlAddParameterT<decimal>("payableamount_quote", legalMonetaryTotal.PayableAmount.Quote);
                }
                else
                {
                    algor.SqlAddParameterT<string>("payableamount_currencyid", null);
                    algor.SqlAddParameterT<decimal>("payableamount_quote", null);
                }

                // As in the non-Pl variant, the tax amount comes from the caller rather than from
                // the totals model.
                algor.SqlAddParameterT<decimal>("taxamount_quote", taxAmount_Quote);


                // Runs the combined disable, insert and enable command against the database.
                algor.SqlOpenDml();
            }
        }
        /// <summary>
        /// Inserts a single efaktura.taxcategory row describing one tax category: its identifier
        /// and scheme, percent, exemption reason and code, and tax scheme identifier. It is linked
        /// to its parent through the column named by master. This is the only insert here that does
        /// not disable triggers, so any user triggers on efaktura.taxcategory fire for it. The row
        /// id is drawn from the sequence named inside the statement. A null taxCategory writes
        /// nothing.
        /// </summary>
        public static void TaxCategoryToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.TaxCategory taxCategory, string master, long id_master)
        {
            // With a null category, nothing is set or executed.
            if (taxCategory != null)
            {
                // The column list holds nine columns, with master spliced in as the second, and
                // the placeholders follow the same order. The parameter names are matched by name,
                // so their mixed casing must stay identical to the names used in the calls below.
                string dml = @" 
                               insert into efaktura.taxcategory 
                                     ( id,                                       " + master + @",  
                                       taxCategoryid_id,  taxCategoryid_schemeid,  taxcategory_percent,  
                                       taxCategory_TaxExemptionReason, taxCategory_TaxExemptionReasonCode,  
                                       taxCategory_TaxSchemeId_Id,  taxCategory_TaxSchemeId_SchemeId) 
                               values( nextval('efaktura.taxtotal_id_seq'::regclass), :id_master, 
                                      :taxCategoryid_id,  :taxCategoryid_schemeid,  :taxCategory_Percent,  
                                       :taxCategory_TaxExemptionReason, :taxCategory_TaxExemptionReasonCode,  
                                       :taxCategory_TaxSchemeId_Id,  :taxCategory_TaxSchemeId_SchemeId);
                                      ";

                // Registers the statement before binding, so the parameters below belong to it.
                algor.SqlSetCommand(dml);
                // Fills the parent-link column named by master.
                algor.SqlAddParameter("id_master", id_master);

                // The category identifier is an object holding both a value and a scheme. If it is
                // missing, both columns are stored as NULL together.
                if (taxCategory.Id != null)
                {
                    algor.SqlAddParameterT<string>("taxCategoryid_id", taxCategory.Id.Id);
                    algor.SqlAddParameterT<string>("taxCategoryid_schemeid", taxCategory.Id.SchemeId);
                }
                else
                {
                    algor.SqlAddParameterT<string>("taxCategoryid_id", null);
                    algor.SqlAddParameterT<string>("taxCategoryid_schemeid", null);
                }
                // Percent is bound through the typed decimal overload. The model's value, null
                // included, goes straight to the column.
                algor.SqlAddParameterT<decimal>("taxCategory_Percent", taxCategory.Percent);
                // The exemption reason and its code are stored as plain strings without checks.
                // Either one can be null on its own.
                algor.SqlAddParameterT<string>("taxCategory_TaxExemptionReason", taxCategory.TaxExemptionReason);
                algor.SqlAddParameterT<string>("taxCategory_TaxExemptionReasonCode", taxCategory.TaxExemptionReasonCode);

                // The nested scheme id is read only when both TaxScheme and its Id exist, which
                // guards against a null at either level. Otherwise both scheme columns are NULL.
                if (taxCategory.TaxScheme != null && taxCategory.TaxScheme.Id != null)
                {
                    algor.SqlAddParameterT<string>("taxCategory_TaxSchemeId_Id", taxCategory.TaxScheme.Id.Id);
                    algor.SqlAddParameterT<string>("taxCategory_TaxSchemeId_SchemeId", taxCategory.TaxScheme.Id.SchemeId);
                }
                else
                {
                    algor.SqlAddParameterT<string>("taxCategory_TaxSchemeId_Id", null);
                    algor.SqlAddParameterT<string>("taxCategory_TaxSchemeId_SchemeId", null);
                }
                // Runs the single insert. There is no enable or disable step here, so the table's
                // triggers see the row.
                algor.SqlOpenDml();
                
            }
        }
        /// <summary>
        /// Writes an array of TaxTotal entries into efaktura.taxtotal as a flat set of rows. Each
        /// subtotal becomes its own row, and the parent's TaxAmount is repeated on every row. An
        /// entry whose TaxSubtotal is null or empty still produces one row carrying only the parent
        /// tax amount. For example, two entries, the first with three subtotals and the second with
        /// a null subtotal array, give 3 + 1 = 4 inserts. A null array writes nothing, and an empty
        /// array loops zero times.
        /// </summary>
        public static void TaxTotalToSQL2(this AlgorBase algor,
        QualaTro.Algor.EFaktura.TaxTotal[] taxTotal,
        string master, 
        long id_master, 
            int? sign = null)
        {
            // A null array skips everything. An empty array passes this check but inserts no rows,
            // because the outer loop never runs.
            if (taxTotal!=null)
            {
                // This is the full statement used for each subtotal row. Only the category's Id.Id
                // goes into taxsubtotal_taxcategory_id; the category scheme id has no column here,
                // unlike in TaxCategoryToSQL2. The statement is built once and reused on every
                // pass through the inner loop.
                string dml = @" 
alter table efaktura.taxtotal disable trigger user;
                               insert into efaktura.taxtotal 
                                     ( id,                                                " + master + @",  taxamount_currencyid,  taxamount_quote, 
                                       taxsubtotal_taxableamount_currencyid,  taxsubtotal_taxableamount_quote,  taxsubtotal_taxamount_currencyid, 
                                       taxsubtotal_taxamount_quote,  taxsubtotal_taxcategory_id,  taxsubtotal_taxcategory_percent, 
                                       taxsubtotal_taxcategory_taxexemptionreasoncode,  taxsubtotal_taxcategory_taxexemptionreason,  
                                       taxsubtotal_taxcategory_taxscheme_id , sign ) 
                               values( nextval('efaktura.taxtotal_id_seq'::regclass), :id_master, :taxamount_currencyid, :taxamount_quote, 
                                      :taxsubtotal_taxableamount_currencyid, :taxsubtotal_taxableamount_quote, :taxsubtotal_taxamount_currencyid, 
                                      :taxsubtotal_taxamount_quote, :taxsubtotal_taxcategory_id, :taxsubtotal_taxcategory_percent, 
                                      :taxsubtotal_taxcategory_taxexemptionreasoncode, :taxsubtotal_taxcategory_taxexemptionreason, 
                                      :taxsubtotal_taxcategory_taxscheme_id, :sign );
alter table efaktura.taxtotal enable trigger user;
                                      ";
                // Caches the entry count before looping. Each element is indexed directly and must
                // be non-null, because its members are read without a check.
                int u = taxTotal.Length;

                for (int ii = 0; ii < u; ii++)
                {
                    int x;
                    // A null subtotal array is treated like an empty one: x becomes 0, the inner
                    // loop is skipped, and the fallback insert below runs instead.
                    if (taxTotal[ii].TaxSubtotal == null)
                    {
                        x = 0;
                    }
                    else
                    {
                        x = taxTotal[ii].TaxSubtotal.Length;
                    }                  
                    
                    // Runs once per subtotal. Each pass is a complete set, bind and execute cycle,
                    // so one database round trip is made per row. Every element TaxSubtotal[i] is
                    // dereferenced directly and must be non-null.
                    for (int i = 0; i < x; i++)
                    {

                        // The command is set again on every pass so that each row gets its own
                        // freshly bound parameter set before SqlOpenDml runs.
                        algor.SqlSetCommand(dml);
                        algor.SqlAddParameter("id_master", id_master);

                        // The parent's TaxAmount is read without a null check, so every TaxTotal
                        // that has subtotals must carry one. The same currency and quote are
                        // repeated on each subtotal row of that entry.
                        algor.SqlAddParameter("taxamount_currencyid", taxTotal[ii].TaxAmount.CurrencyId);
                        algor.SqlAddParameter("taxamount_quote", taxTotal[ii].TaxAmount.Quote);

                        // The same sign is applied to every subtotal row of every entry.
                        algor.SqlAddParameterT<int>("sign", sign);
                        // The taxable base of this subtotal is written as a currency and quote
                        // pair, with both set to NULL when it is absent.
                        if (taxTotal[ii].TaxSubtotal[i].TaxableAmount != null)
                        {                           
                            algor.SqlAddParameterT<string>("taxsubtotal_taxableamount_currencyid", taxTotal[ii].TaxSubtotal[i].TaxableAmount.CurrencyId);
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxableamount_quote", taxTotal[ii].TaxSubtotal[i].TaxableAmount.Quote);
                        }
                        else
                        {                           
                            algor.SqlAddParameterT<string>("taxsubtotal_taxableamount_currencyid", null);
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxableamount_quote", null);
                        }
                        // The tax of this subtotal, as distinct from the parent's total tax amount
                        // bound above, is written as a pair, with both set to NULL when it is
                        // absent.
                        if (taxTotal[ii].TaxSubtotal[i].TaxAmount != null)
                        {                            
                            algor.SqlAddParameterT<string>("taxsubtotal_taxamount_currencyid", taxTotal[ii].TaxSubtotal[i].TaxAmount.CurrencyId);
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxamount_quote", taxTotal[ii].TaxSubtotal[i].TaxAmount.Quote);
                        }
                        else
                        {                            
                            algor.SqlAddParameterT<string>("taxsubtotal_taxamount_currencyid", null);
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxamount_quote", null);
                        }
                        // When the category exists, the id, percent, reason code, reason and
                        // scheme id are each taken from it, with nested nulls handled one by one.
                        // When the category is absent, all five are bound as null in the else
                        // branch.
                        if (taxTotal[ii].TaxSubtotal[i].TaxCategory != null)
                        {
                            // The category's Id object can be missing even when the category
                            // itself exists. In that case only this column is null, and the rest
                            // still come from the category.
                            if (taxTotal[ii].TaxSubtotal[i].TaxCategory.Id != null)
                            {
                                algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_id", taxTotal[ii].TaxSubtotal[i].TaxCategory.Id.Id);  
                            }
                            else
                            {
                                algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_id", null);
                            }
                            // Percent, the reason code and the reason are read straight from the
                            // category, each possibly null.
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxcategory_percent", taxTotal[ii].TaxSubtotal[i].TaxCategory.Percent);
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxexemptionreasoncode", taxTotal[ii].TaxSubtotal[i].TaxCategory.TaxExemptionReasonCode);
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxexemptionreason", taxTotal[ii].TaxSubtotal[i].TaxCategory.TaxExemptionReason);
                            // Both the scheme and its Id must exist before Id.Id is read.
                            // Otherwise the scheme-id column is NULL.
                            if (taxTotal[ii].TaxSubtotal[i].TaxCategory.TaxScheme != null && taxTotal[ii].TaxSubtotal[i].TaxCategory.TaxScheme.Id != null)
                            {
                                algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxscheme_id", taxTotal[ii].TaxSubtotal[i].TaxCategory.TaxScheme.Id.Id);
                            }
                            else
                            {
                                algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxscheme_id", null);
                            }
                        }
                        else
                        {                            
                            // With no category at all, all five category parameters are still
                            // bound, so the statement's placeholder list stays fully covered.
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_id", null);
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxcategory_percent", null);
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxexemptionreasoncode", null);
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxexemptionreason", null);
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxscheme_id", null);
                        }

                        // Executes one subtotal row. The disable and enable statements run again
                        // with every row because they are part of the same command text.
                        algor.SqlOpenDml();
                    }
                    // Runs only when the entry contributed no subtotal rows, so every TaxTotal
                    // leaves at least one row and its tax amount is not lost.
                    if (x == 0)
                    {
                                                // This shorter statement inserts only the parent
                                                // link and the tax amount. It has no sign column, so
                                                // that column takes the table's default on this row
                                                // rather than the sign argument.
                                                string dml1 = @" 
                                alter table efaktura.taxtotal disable trigger user;
                               insert into efaktura.taxtotal 
                                     ( id,  " + master + @",  taxamount_currencyid,  taxamount_quote 
                                      ) 
                               values( nextval('efaktura.taxtotal_id_seq'::regclass), :id_master, :taxamount_currencyid, :taxamount_quote 
                                       );
                                    alter table efaktura.taxtotal enable trigger user;
                                      ";


                        // Replaces the command with the short statement. Only the three parameters
                        // named in it are bound below.
                        algor.SqlSetCommand(dml1);
                        algor.SqlAddParameter("id_master", id_master);

                        // The parent TaxAmount is dereferenced here as well, so an entry without
                        // subtotals must also carry a tax amount.
                        algor.SqlAddParameter("taxamount_currencyid", taxTotal[ii].TaxAmount.CurrencyId);
                        algor.SqlAddParameter("taxamount_quote", taxTotal[ii].TaxAmount.Quote);

                        // Executes the single fallback row for this entry before the outer loop
                        // moves on to the next TaxTotal.
                        algor.SqlOpenDml();
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors TaxTotalToSQL2 for TaxTotalPl entries and writes into the same efaktura.taxtotal
        /// table. It uses the same per-subtotal flattening and the same fallback row for entries
        /// without subtotals. Here sign has no default, so callers must pass it explicitly, though
        /// null is accepted.
        /// </summary>
        public static void TaxTotalPlToSQL2(this AlgorBase algor,
        QualaTro.Algor.EFaktura.TaxTotalPl[] taxTotal,
        string master,
        long id_master,
            int? sign)
        {
            // A null array writes nothing. Each element of a non-null array must itself be
            // non-null.
            if (taxTotal != null)
            {
                // The statement text matches the one in TaxTotalToSQL2, so any change to the
                // table's columns has to be applied to both methods. Triggers are disabled and
                // re-enabled around each insert.
                string dml = @" 
alter table efaktura.taxtotal disable trigger user;
                               insert into efaktura.taxtotal 
                                     ( id,                                                " + master + @",  taxamount_currencyid,  taxamount_quote, 
                                       taxsubtotal_taxableamount_currencyid,  taxsubtotal_taxableamount_quote,  taxsubtotal_taxamount_currencyid, 
                                       taxsubtotal_taxamount_quote,  taxsubtotal_taxcategory_id,  taxsubtotal_taxcategory_percent, 
                                       taxsubtotal_taxcategory_taxexemptionreasoncode,  taxsubtotal_taxcategory_taxexemptionreason,  
                                       taxsubtotal_taxcategory_taxscheme_id,  sign ) 
                               values( nextval('efaktura.taxtotal_id_seq'::regclass), :id_master, :taxamount_currencyid, :taxamount_quote, 
                                      :taxsubtotal_taxableamount_currencyid, :taxsubtotal_taxableamount_quote, :taxsubtotal_taxamount_currencyid, 
                                      :taxsubtotal_taxamount_quote, :taxsubtotal_taxcategory_id, :taxsubtotal_taxcategory_percent, 
                                      :taxsubtotal_taxcategory_taxexemptionreasoncode, :taxsubtotal_taxcategory_taxexemptionreason, 
                                      :taxsubtotal_taxcategory_taxscheme_id, :sign );
alter table efaktura.taxtotal enable trigger user;
                                      ";
                // Caches the entry count. The outer loop visits entries in array order, so rows
                // are inserted in that order.
                int u = taxTotal.Length;

                for (int ii = 0; ii < u; ii++)
                {
                    int x;
                    // A null subtotal array gives x = 0 and leads to the fallback insert after the
                    // inner loop.
                    if (taxTotal[ii].TaxSubtotal == null)
                    {
                        x = 0;
                    }
                    else
                    {
                        x = taxTotal[ii].TaxSubtotal.Length;
                    }

                    // One insert per subtotal. Three subtotals give three rows, each repeating the
                    // parent's tax amount.
                    for (int i = 0; i < x; i++)
                    {

                        // Sets the full statement again for each row, so parameters are bound to a
                        // fresh command every time.
                        algor.SqlSetCommand(dml);
                        algor.SqlAddParameter("id_master", id_master);

                        // The parent TaxAmount must be present, because its CurrencyId and Quote
                        // are read without a check.
                        algor.SqlAddParameter("taxamount_currencyid", taxTotal[ii].TaxAmount.CurrencyId);
                        algor.SqlAddParameter("taxamount_quote", taxTotal[ii].TaxAmount.Quote);

                        // The sign is applied uniformly to every subtotal row.
                        algor.SqlAddParameterT<int>("sign", sign);
                        // The taxable base becomes a currency and quote pair, or two NULLs when it
                        // is missing.
                        if (taxTotal[ii].TaxSubtotal[i].TaxableAmount != null)
                        {

                            algor.SqlAddParameterT<string>("taxsubtotal_taxableamount_currencyid", taxTotal[ii].TaxSubtotal[i].TaxableAmount.CurrencyId);
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxableamount_quote", taxTotal[ii].TaxSubtotal[i].TaxableAmount.Quote);
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("taxsubtotal_taxableamount_currencyid", null);
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxableamount_quote", null);
                        }
                        // The subtotal's own tax amount becomes a currency and quote pair, or two
                        // NULLs when it is missing.
                        if (taxTotal[ii].TaxSubtotal[i].TaxAmount != null)
                        {
                            algor.SqlAddParameterT<string>("taxsubtotal_taxamount_currencyid", taxTotal[ii].TaxSubtotal[i].TaxAmount.CurrencyId);
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxamount_quote", taxTotal[ii].TaxSubtotal[i].TaxAmount.Quote);
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("taxsubtotal_taxamount_currencyid", null);
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxamount_quote", null);
                        }
                        // The category fields are filled from the category when it exists,
                        // checking the nested Id and TaxScheme separately. Otherwise all five are
                        // null.
                        if (taxTotal[ii].TaxSubtotal[i].TaxCategory != null)
                        {
                            // A missing category Id nulls only the id column and leaves the other
                            // category fields in place.
                            if (taxTotal[ii].TaxSubtotal[i].TaxCategory.Id != null)
                            {
                                algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_id", taxTotal[ii].TaxSubtotal[i].TaxCategory.Id.Id);
                            }
                            else
                            {
                                algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_id", null);
                            }
                            // Percent, the reason code and the reason are copied from the category
                            // as they stand.
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxcategory_percent", taxTotal[ii].TaxSubtotal[i].TaxCategory.Percent);
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxexemptionreasoncode", taxTotal[ii].TaxSubtotal[i].TaxCategory.TaxExemptionReasonCode);
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxexemptionreason", taxTotal[ii].TaxSubtotal[i].TaxCategory.TaxExemptionReason);
                            // Requires both TaxScheme and TaxScheme.Id before reading Id.Id. Only
                            // that inner Id value is stored.
                            if (taxTotal[ii].TaxSubtotal[i].TaxCategory.TaxScheme != null && taxTotal[ii].TaxSubtotal[i].TaxCategory.TaxScheme.Id != null)
                            {
                                algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxscheme_id", taxTotal[ii].TaxSubtotal[i].TaxCategory.TaxScheme.Id.Id);
                            }
                            else
                            {
                                algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxscheme_id", null);
                            }
                        }
                        else
                        {
                            // With no category, all five placeholders are bound as null so the
                            // bound set still matches the statement.
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_id", null);
                            algor.SqlAddParameterT<decimal>("taxsubtotal_taxcategory_percent", null);
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxexemptionreasoncode", null);
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxexemptionreason", null);
                            algor.SqlAddParameterT<string>("taxsubtotal_taxcategory_taxscheme_id", null);
                        }

                        // Executes this subtotal's row, including the trigger toggles in the same
                        // command.
                        algor.SqlOpenDml();
                    }
                    // Entries without any subtotal rows still get one row carrying their tax
                    // amount.
                    if (x == 0)
                    {
                        // The short fallback statement omits the sign column and every subtotal
                        // column, so those columns take the table's defaults.
                        string dml1 = @" 
                                alter table efaktura.taxtotal disable trigger user;
                               insert into efaktura.taxtotal 
                                     ( id,  " + master + @",  taxamount_currencyid,  taxamount_quote 
                                      ) 
                               values( nextval('efaktura.taxtotal_id_seq'::regclass), :id_master, :taxamount_currencyid, :taxamount_quote 
                                       );
                                    alter table efaktura.taxtotal enable trigger user;
                                      ";


                        // Switches to the short statement. Only id_master and the two tax-amount
                        // parameters are bound below.
                        algor.SqlSetCommand(dml1);
                        algor.SqlAddParameter("id_master", id_master);

                        // The parent tax amount is required here too. Its currency and quote are
                        // the only data values stored in the fallback row.
                        algor.SqlAddParameter("taxamount_currencyid", taxTotal[ii].TaxAmount.CurrencyId);
                        algor.SqlAddParameter("taxamount_quote", taxTotal[ii].TaxAmount.Quote);

                        // Executes the fallback row. The loop then continues with the next
                        // TaxTotalPl entry.
                        algor.SqlOpenDml();
                    }
                }
            }
        }
    }
}
