-- Part 017: the state of reservations MGREZERWACJA ("Stan rezerwacji") on the warehouse documents MR01 (it reads no panel's
-- fields, only its form's warehouse, item and name): mg.v_rezerwacje, the reserving lines of the warehouse documents
-- (operation '8', a quantity still held, as SIKM08 and BOR01REZDRU read the reservations) with the document's warehouse,
-- date and project and the line's item, unit and price.
CREATE OR REPLACE VIEW mg.v_rezerwacje AS
SELECT m.magazyn, s.indek, s.nazwa, j.jmiar, p.ilosc, p.cena0, d.data, produkcja.projekt_numer(d.id_projekt) AS projekt,
       p.id_mg_slin, d.id_mg_magazyny, p.id AS id_mg_velsavik_pozycje
FROM mg_velsavik_pozycje p
JOIN mg_velsavik d ON d.id = p.id_mg_velsavik
LEFT JOIN mg_magazyny m ON m.id = d.id_mg_magazyny
LEFT JOIN mg_slin s ON s.id = p.id_mg_slin
LEFT JOIN mg_jmiar j ON j.id = coalesce(p.id_mg_jmiar, s.id_mg_jmiar)
WHERE p.opera = '8' AND p.ilosc <> 0;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1MGREZERWACJA', 'ToolButton', 'Stan rezerwacji', 'RapGrid', 'MGREZERWACJA');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMR01', NULL, 'M1MGREZERWACJA', 64);

-- BPRO00PTDRU on the project's offers PRO00P: the chosen offer's lines marked for printing (druk), their net, VAT and
-- gross values in the offer's currency, and the totals.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1BPRO00PTDRU', 'ToolButton', 'Wydruk oferty', 'RapGrid', 'BPRO00PTDRU');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRO00P', NULL, 'M1BPRO00PTDRU', 3);
