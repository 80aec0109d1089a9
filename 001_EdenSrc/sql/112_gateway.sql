-- The declarations sent to the gateways (stubs/Gateway).
-- PODPISZPIT11, WYSLIJPIT11TEST/PROD, POBPIT11TEST/PROD (DeklHelper, TabelaDeklaracji of PA09A): the PIT-11
-- declarations of 2010 on, their XML and its CMS signature kept in base64, the gateway's reference number
-- and status, and the UPO's fields.
CREATE TABLE IF NOT EXISTS pl_pit11_2010 (id bigserial PRIMARY KEY);
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS rok integer;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS kod_deklaracji text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS save boolean;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS podpis boolean;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS deklaracja text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS typ text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS dekl_signed text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS refid text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS status integer;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS status_opis text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS nazwa_podmiotu_przyjmujacego text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS numer_referencyjny text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS skrot_dokumentu text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS skrot_zlozonej_struktury text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS nazwa_struktury_logicznej text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS data_wplyniecia timestamp;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS stempel_czasu text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS nip text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS nip2 text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS przyjeto boolean;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS upo text;
-- DeklaracjeSfSender's metrics (DeklaracjeSfMetricsDataProvider) name the statement's schema as its form keeps it.
ALTER TABLE e_deklaracje_conf ADD COLUMN IF NOT EXISTS xsd text;
