-- Part 015 (F1 reports): the function of the cash desks' and banks' balances SIKF01/SIKF02 (on F1ZSZ) and PLANPK on KA08.

-- written from its callers: 015 SIKF01.cs ("Zestawienie sald kas, wpłaty, wypłaty", _typ 'kasa') and
-- SyreRen/SIKF02.cs ("Zestawienie sald banków, wpłaty, wypłaty", _typ 'bank'). One row a desk (sl_kasa)
-- or bank (sl_bank): its code (kods), description (nazwa) and currency's symbol (waluta, PLN when none),
-- its balance at the end of the range (saldo) and what came in (wplaty) and went out (wyplaty) within it,
-- in zł (kwota) and in the currency (kwotaw); its lines by their document date, those of a KP entry or a
-- BP line in, the others out, as the reports and kontrola_sald_bankowych count them.
CREATE OR REPLACE FUNCTION modulf1.raport_saldo_kb(_data1 date, _data2 date, _typ text)
RETURNS SETOF record LANGUAGE sql STABLE AS $$
    WITH p AS (
        SELECT k.id_sl_kasa AS zrodlo, p.d_dowodu, CASE WHEN sd.sd LIKE 'KP%' THEN 1 ELSE -1 END AS znak, p.kwota, p.kwotaw
        FROM ks_kasa_poz p JOIN ks_kasa k ON k.id = p.id_ks_kasa LEFT JOIN sl_sd sd ON sd.id = p.id_sl_sd
        WHERE _typ = 'kasa'
        UNION ALL
        SELECT b.id_sl_bank, p.d_dowodu, CASE WHEN sd.sd = 'BP' THEN 1 ELSE -1 END, p.kwota, p.kwotaw
        FROM ks_bank_poz p JOIN ks_bank b ON b.id = p.id_ks_bank LEFT JOIN sl_sd sd ON sd.id = p.id_sl_sd
        WHERE _typ = 'bank'
    ), z AS (
        SELECT id, kods, opis, id_ks_waluta FROM sl_kasa WHERE _typ = 'kasa'
        UNION ALL
        SELECT id, kods, opis, id_ks_waluta FROM sl_bank WHERE _typ = 'bank'
    )
    SELECT z.kods::text, z.opis::text, coalesce(w.symbw, 'PLN')::text,
           coalesce(sum(p.znak * p.kwota) FILTER (WHERE p.d_dowodu <= _data2), 0.00),
           coalesce(sum(p.kwota) FILTER (WHERE p.znak = 1 AND p.d_dowodu BETWEEN _data1 AND _data2), 0.00),
           coalesce(sum(p.kwota) FILTER (WHERE p.znak = -1 AND p.d_dowodu BETWEEN _data1 AND _data2), 0.00),
           coalesce(sum(p.znak * p.kwotaw) FILTER (WHERE p.d_dowodu <= _data2), 0.00),
           coalesce(sum(p.kwotaw) FILTER (WHERE p.znak = 1 AND p.d_dowodu BETWEEN _data1 AND _data2), 0.00),
           coalesce(sum(p.kwotaw) FILTER (WHERE p.znak = -1 AND p.d_dowodu BETWEEN _data1 AND _data2), 0.00)
    FROM z LEFT JOIN ks_waluta w ON w.id = z.id_ks_waluta LEFT JOIN p ON p.zrodlo = z.id
    GROUP BY z.id, z.kods, z.opis, w.symbw
$$;

-- PLANPK ("Pozycje analityczne kosztów"): the items of the year KA08 shows (its query, :select) from an item on
-- KA08's tool strip.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('F1RPLANPK', 'ToolButton', 'Pozycje analityczne kosztów (wydruk)', 'RapGrid', 'PLANPK');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKA08', NULL, 'F1RPLANPK', 3);
