-- Part 006's gratings jobs on M1's production lists PRR03 (163): a list sent to production (PRR03FP),
-- finished (PRR03FZ) or cancelled (PRR03FA), as buttons on PRR03's tool strip, each on the list chosen.
-- The list's status as PRR03's own rules read it: -1 cancelled, 1 sent to production, 2 finished.
-- written from its callers: 006 KratyFunkcje/PRR03FA.cs, PRR03FP.cs, PRR03FZ.cs; 008 CalleMex/PRR03.cs

-- kraty.lp_produkcja: the list sent to production.
CREATE OR REPLACE FUNCTION kraty.lp_produkcja(_id bigint) RETURNS void LANGUAGE sql AS $$
    UPDATE kraty.kr_listyproduk SET status = 1 WHERE id = _id;
$$;

-- kraty.lp_finish: the list finished.
CREATE OR REPLACE FUNCTION kraty.lp_finish(_id bigint) RETURNS void LANGUAGE sql AS $$
    UPDATE kraty.kr_listyproduk SET status = 2 WHERE id = _id;
$$;

-- kraty.lp_anuluj: the list cancelled.
CREATE OR REPLACE FUNCTION kraty.lp_anuluj(_id bigint) RETURNS void LANGUAGE sql AS $$
    UPDATE kraty.kr_listyproduk SET status = -1 WHERE id = _id;
$$;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1PRR03FP', 'ToolButton', 'Prześlij do produkcji', 'RunAlgor', 'PRR03FP|0', ''),
    ('F1PRR03FZ', 'ToolButton', 'Zakończ listę', 'RunAlgor', 'PRR03FZ|0', ''),
    ('F1PRR03FA', 'ToolButton', 'Anuluj listę', 'RunAlgor', 'PRR03FA|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRR03', NULL, 'F1PRR03FP', 10), ('TBPRR03', NULL, 'F1PRR03FZ', 11), ('TBPRR03', NULL, 'F1PRR03FA', 12);
