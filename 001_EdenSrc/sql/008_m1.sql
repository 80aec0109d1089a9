-- Part 008 (Telbetix.Eden.Algor.M1): the PEF e-document tables that BSEFAKHelper reads to build a
-- despatch advice (DespatchAdviceToPEF2 with its party, address, contact, shipment and item
-- property builders). Only the columns the scripts read.
CREATE SCHEMA IF NOT EXISTS efaktura;

CREATE TABLE IF NOT EXISTS efaktura.accountingparty (
    id bigserial PRIMARY KEY,
    endpointid_id text, endpointid_schemeid text, partyidentification_id text, partyname_name text,
    partytaxscheme_companyid text, partytaxscheme_taxscheme_id text,
    partylegalentity_registrationname text, partylegalentity_companyid text, partylegalentity_companylegalform text
);

CREATE TABLE IF NOT EXISTS efaktura.address (
    id bigserial PRIMARY KEY,
    id_accountingparty bigint, streetname text, additionalstreetname text, cityname text, postalzone text,
    countrysubentity text, addressline_line text, country_identificationcode text
);

CREATE TABLE IF NOT EXISTS efaktura.contact (
    id bigserial PRIMARY KEY,
    id_accountingparty bigint, _name text, telephone text, electronicmail text
);

CREATE TABLE IF NOT EXISTS efaktura.despatchadvice (
    id bigserial PRIMARY KEY,
    despatchid text, issuedate date, issuetime time, note text,
    orderreference_id text, orderreference_schemeid text, orderreference_salesorderid text,
    id_despatchsupplierparty_party bigint, id_despatchsupplierparty_address bigint, id_despatchsupplierparty_contact bigint,
    id_deliverycustomerparty_party bigint, id_deliverycustomerparty_address bigint, id_deliverycustomerparty_contact bigint,
    id_buyercustomerparty_party bigint, id_buyercustomerparty_address bigint, id_buyercustomerparty_contact bigint,
    id_sellersupplierparty_party bigint, id_sellersupplierparty_address bigint, id_sellersupplierparty_contact bigint,
    id_originatorcustomerparty_party bigint, id_originatorcustomerparty_address bigint, id_originatorcustomerparty_contact bigint
);

CREATE TABLE IF NOT EXISTS efaktura.despatchline (
    id bigserial PRIMARY KEY,
    id_despatchadvice bigint, despatchline_id text, despatchline_scheme text, note text,
    deliveredquantity_amount numeric, deliveredquantity_unitcode text,
    outstandingquantity_amount numeric, outstandingquantity_unitcode text, outstandingreason text,
    orderlinereference_lineid text, orderlinereference_id text, orderlinereference_schemeid text, orderlinereference_salesorderid text,
    item_description text, item_name text,
    item_buyersitem_identification_id text, item_buyersitem_identification_schemeid text,
    item_sellersitem_identification_id text, item_sellersitem_identification_schemeid text,
    item_standarditem_identification_id text, item_standarditem_identification_schemeid text,
    item_origincountry_identificationcode_listid text, item_origincountry_identificationcode_code text,
    item_commodityclassification_code text, item_commodityclassification_listid text, item_commodityclassification_listversionid text
);

CREATE TABLE IF NOT EXISTS efaktura.shipment (
    id bigserial PRIMARY KEY,
    id_despatchadvice bigint, id_desparchline bigint,
    itemidentification_id text, itemidentification_schemeid text, information text,
    grossweightmeasure_quote numeric, grossweightmeasure_unitcode text,
    grossvolumemeasure_quote numeric, grossvolumemeasure_unitcode text,
    totaltransporthandlingunitquantity numeric,
    consignment_id text, consignment_schemeid text, consignment_carrierparty_name text,
    consignment_currierparty_perso_id text, consignment_carrierparty_perso_schemeid text,
    consignment_carrierparty_perso_documenttype text
);

CREATE TABLE IF NOT EXISTS efaktura.additionalitemproperty (
    id bigserial PRIMARY KEY,
    id_desparchline bigint, _name text, _value text
);

-- The invoice (InvoiceToPEF2) with its delivery, payment, payee, charges, tax and monetary totals,
-- document references and lines; sign tells an original (1) from a correction's rows.
CREATE TABLE IF NOT EXISTS efaktura.invoice (
    id bigserial PRIMARY KEY,
    invoiceid text, issuedate date, duedate date, invoicetypecode integer, note text, taxpointdate date,
    documentcurrencycode text, taxcurrencycode text, accountingcost text, buyerreference text,
    invoiceperiod_startdate date, invoiceperiod_enddate date, invoiceperiod_descriptioncode text,
    orderreference_id text, orderreference_salesorderid text,
    billingreference_invoicedocumentreference_id text, billingreference_invoicedocumentreference_issuedate date,
    despatchdocumentreference_id text, receiptdocumentreference_id text, originatordocumentreference_id text,
    contractdocumentreference_id text, projectreference_id text,
    id_accountingsupplierparty bigint, id_addresssupplier bigint, id_contactsupplier bigint,
    id_accountingcustomerparty bigint, id_addresscustomer bigint, id_contactcustomer bigint,
    paymentterms_note text, original_id_invoice bigint, original_invoiceid text, original_issuedate date,
    creditnotetypecode integer, id_taxrepresentativeparty_party bigint, id_taxrepresentativeparty_address bigint
);

CREATE TABLE IF NOT EXISTS efaktura.delivery (
    id bigserial PRIMARY KEY,
    id_invoice bigint, actualdeliverydate date, deliverylocation_id text, id_address bigint, deliveryparty_partyname_name text
);

CREATE TABLE IF NOT EXISTS efaktura.paymentmeans (
    id bigserial PRIMARY KEY,
    id_invoice bigint, paymentmeanscode integer, _name text, paymentid text,
    cardaccount_primaryaccountnumberid text, cardaccount_networkid text, cardaccount_holdername text,
    payeefinancialaccount_id text, payeefinancialaccount_name text, payeefinancialaccount_financialinstitutionbranch_id text,
    paymentmandate_id text, paymentmandate_payerfinancialaccount_id text
);

CREATE TABLE IF NOT EXISTS efaktura.payeeparty (
    id bigserial PRIMARY KEY,
    id_invoice bigint, partyidentification_id text,
    partylegalentity_companyid text, partylegalentity_companylegalform text, partylegalentity_registrationname text, partyname_name text
);

CREATE TABLE IF NOT EXISTS efaktura.allowancecharge (
    id bigserial PRIMARY KEY,
    id_invoice bigint, id_invoiceline bigint, sign integer, chargeindicator boolean,
    allowancechargereasoncode text, allowancechargereason text, multiplierfactornumeric numeric,
    amount_currencyid text, amount_quote numeric, baseamount_currencyid text, baseamount_quote numeric,
    taxcategory_id text, taxcategory_percent numeric, taxcategory_taxscheme_id text
);

CREATE TABLE IF NOT EXISTS efaktura.taxtotal (
    id bigserial PRIMARY KEY,
    id_invoice bigint, sign integer, taxamount_currencyid text, taxamount_quote numeric,
    taxsubtotal_taxableamount_currencyid text, taxsubtotal_taxableamount_quote numeric,
    taxsubtotal_taxamount_currencyid text, taxsubtotal_taxamount_quote numeric,
    taxsubtotal_taxcategory_id text, taxsubtotal_taxcategory_percent numeric,
    taxsubtotal_taxcategory_taxexemptionreasoncode text, taxsubtotal_taxcategory_taxexemptionreason text,
    taxsubtotal_taxcategory_taxscheme_id text
);

CREATE TABLE IF NOT EXISTS efaktura.legalmonetarytotal (
    id bigserial PRIMARY KEY,
    id_invoice bigint, sign integer,
    lineextensionamount_currencyid text, lineextensionamount_quote numeric,
    taxexclusiveamount_currencyid text, taxexclusiveamount_quote numeric,
    taxinclusiveamount_currencyid text, taxinclusiveamount_quote numeric,
    allowancetotalamount_currencyid text, allowancetotalamount_quote numeric,
    chargetotalamount_currencyid text, chargetotalamount_quote numeric,
    prepaidamount_currencyid text, prepaidamount_quote numeric,
    payableroundingamount_currencyid text, payableroundingamount_quote numeric,
    payableamount_currencyid text, payableamount_quote numeric
);

CREATE TABLE IF NOT EXISTS efaktura.additionaldocumentreference (
    id bigserial PRIMARY KEY,
    id_invoice bigint, id_invoiceline bigint, reference_id text, documenttypecode integer, schemeid text,
    documentdescription text, attachment_embeddeddocumentbinaryobject bytea, attachment_externalreference text,
    podpiety_plik text, mimecode text
);

CREATE TABLE IF NOT EXISTS efaktura.invoiceline (
    id bigserial PRIMARY KEY,
    id_invoice bigint, sign integer, invoiceline_id text, note text,
    invoicedquantity_unitcode text, invoicedquantity_unitcodelistid text, invoicedquantity_amount numeric,
    lineextensionamount_currencyid text, lineextensionamount_quote numeric, accountingcost text,
    invoiceperiod_startdate date, invoiceperiod_enddate date, invoiceperiod_descriptioncode text,
    orderlinereference_lineid text, documentreference_id text, documentreference_shemeid text, documentreference_documenttypecode integer,
    item_description text, item_name text,
    item_buyersitemidentification_id text, item_buyersitemidentification_shemeid text,
    item_sellersitemidentification_id text, item_sellersitemidentification_shemeid text,
    item_standarditemidentification_id text, item_standarditemidentification_shemeid text,
    item_origincountry_identificationcode text,
    item_commodityclassification_code text, item_commodityclassification_listid text, item_commodityclassification_listversionid text,
    classifiedtaxcategory_id text, classifiedtaxcategory_percent numeric, classifiedtaxcategory_taxscheme_id text,
    priceamount_currencyid text, priceamount_quote numeric,
    basequantity_unitcode text, basequantity_unitcodelistid text, basequantity_amount numeric,
    allowancecharge_chargeindicator boolean, allowancecharge_ammount_currencyid text, allowancecharge_amount numeric,
    allowancecharge_baseamount_currencyid text, allowancecharge_baseamount numeric
);

ALTER TABLE efaktura.additionalitemproperty ADD COLUMN IF NOT EXISTS id_invoiceline bigint;

-- The galvanizing plant's batches (OCR06), hangers and recipe sends that BOCR06G exports: only the
-- columns it reads and writes. receptura_to_csv gives the batch's recipe as one CSV line.
CREATE SCHEMA IF NOT EXISTS ocynk;

CREATE TABLE IF NOT EXISTS ocynk.sl_trawersa (id bigserial PRIMARY KEY, numer integer);

CREATE TABLE IF NOT EXISTS ocynk.oc_podwieszanie (
    id bigserial PRIMARY KEY, id_sl_trawersa bigint, data_send timestamp, icolor integer
);

CREATE TABLE IF NOT EXISTS ocynk.oc_podwieszanie_receptura (
    id bigserial PRIMARY KEY, id_oc_podwieszanie bigint, numer text, nazwa text, t_odtluszczanie numeric, t_trawienie numeric
);

CREATE TABLE IF NOT EXISTS ocynk.oc_receptura_send (
    id bigserial PRIMARY KEY, rok_kal integer, mc_kal integer, dzien integer, d_send timestamp, receptura text
);

CREATE OR REPLACE FUNCTION ocynk.receptura_to_csv(bigint) RETURNS text
LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT concat_ws(';', r.id_oc_podwieszanie, r.numer, r.nazwa, 60 * r.t_odtluszczanie, 60 * r.t_trawienie)
                     FROM ocynk.oc_podwieszanie_receptura r WHERE r.id_oc_podwieszanie = $1 ORDER BY r.id LIMIT 1), 'BŁĄD')
$$;

-- Cost estimates (MR02) and their items that BMR02A approves and locks.
CREATE TABLE IF NOT EXISTS mg_kosztorys (id bigserial PRIMARY KEY, numer text);

CREATE TABLE IF NOT EXISTS mg_kosztorys_poz (
    id bigserial PRIMARY KEY, id_mg_kosztorys bigint, nazwa text,
    blokada boolean NOT NULL DEFAULT false, poz_dodana boolean NOT NULL DEFAULT false
);

-- Orders (OR01) and their lines: the planned delivery dates OR01_d_rezerwacji copies to the lines
-- (017_report_m1.sql adds the other columns and the lines' order link).
CREATE TABLE IF NOT EXISTS mg_zam_wlasne (id bigserial PRIMARY KEY, d_rezerwacji date);
CREATE TABLE IF NOT EXISTS mg_zam_wlasne_poz (id bigserial PRIMARY KEY, d_rezerwacji_poz date);

-- Sales invoices (SR01): the recurring-invoice flag ZMIANAFCYKL switches (017_report_m1.sql adds the other columns).
CREATE TABLE IF NOT EXISTS mg_sprzedaz (id bigserial PRIMARY KEY, b_cykliczna boolean NOT NULL DEFAULT false, b_przepisana boolean NOT NULL DEFAULT false);
