-- Part 006's gratings job on M1's shipments to customers PRR06K (204): a shipment sent to the customer (BPRR06KW on
-- PRR06K's tool strip), refused without a shipping date (datawys); it takes status 1, the state PRR06K's own rules
-- (008 CalleMex/PRR06K.cs A06/A11) read as sent: no longer edited or deleted. The callers show nothing else it changes
-- (the button also refreshes the orders PRR02, not what of an order changes).
-- written from its callers: 006 KratyFunkcje/BPRR06KW.cs; 008 CalleMex/PRR06K.cs

-- kraty.wys_klient: the shipment sent to the customer.
CREATE OR REPLACE FUNCTION kraty.wys_klient(_id bigint) RETURNS void LANGUAGE sql AS $$
    UPDATE kraty.kr_wysylki SET status = 1 WHERE id = _id;
$$;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1BPRR06KW', 'ToolButton', 'Wyślij do klienta', 'RunAlgor', 'BPRR06KW|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRR06K', NULL, 'F1BPRR06KW', 2);
