/*
 * Prepares and opens the data for the ZASWNAGJUBODG report on employees whose jubilee length of
 * service for the selected year reaches a round anniversary. The company header row is read into
 * TFirma first. The employee query is then built, optionally narrowed by WarSelekt, bound to the
 * year and month, and opened on query slot 0.
 */
namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWNAGJUBODG : QualaTro.Algor.ReportBase
    {
        public void A90()
        {
            // Kept in s2 for later use. This statement returns the decision-period rows for one
            // employee and contract, with the columns typed by the column list after the function
            // call.
            s2 = "\n            \tselect * from\n            \t  place.jubileusz_lata_odg_decyzja(:_id_perso::bigint, 5::smallint, :_rok::smallint, :_mc::smallint, :_id_umowy::bigint) x\n            \t   (nazwa_firmy text,d_od text,d_do text,sposob text,lata int2,mc int2,dni int2)\n            \t\t";

            base.SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,miejsc,regon FROM iksys.v_firma_naglowek ", 0);
            base.SqlOpenQuery(0, null);
            // TFirma is read before the employee query reopens slot 0, so this call has to stay
            // above it.
            TFirma = (object[])base.ReadSelect(0);
            TFirma[1] = Coalesce(TFirma[1], "");
            TFirma[2] = Coalesce(TFirma[2], "");

            // Each employee's contract is chosen by max() over a text array, which compares
            // element by element, so the first element, the start date as text, decides. The
            // jubilee is computed for December of :_rok. Only 20, 25, 30, 35, 40 or 45 years pass,
            // for example 25 gives lata 25 and the percentage lookup for the grade with 25. d_end
            // falls back to the ka_umowa period end, then to 'nadal'. The town is left out of the
            // address when it equals the post office.
            s1 = "\n            select nr_prac,\n            \t  nazwisko,\n                   imie,\n                   nip,\n                   d_start,\n                   d_end,\n            \t  to_char(jubileusz_rec[2]::date,'dd.mm.yyyy'::text) as data,\n            \t  jubileusz_rec[1] as lata,\n            \t  id,\n            \t  umid,\n            \t  d_m_urodz,\n            \t  adres,\n            \t  dzial,\n            \t  stanowisko,\n            \t  grupa,\n            \t  nr_akt,\n                   (place.jubileusz_lata_odg_procent(grupa::text,jubileusz_rec[1]::smallint))[1] as procent,\n                   (place.jubileusz_lata_odg_procent(grupa::text,jubileusz_rec[1]::smallint))[2] as podstawa\n            from(\n            \tSELECT\n            \t\t\t  per.nr_prac,\n            \t\t       per.nazwisko,\n            \t\t\t  per.imie,\n            \t\t\t  nip,\n            \t\t\t  to_char(umowy[1]::date,'dd.mm.yyyy'::text) as d_start,\n            \t\t\t  coalesce((to_char(umowy[2]::date,'dd.mm.yyyy'::text)),(to_char(umowa[2]::date,'dd.mm.yyyy'::text)),'nadal') as d_end,\n            \t\t\t  per.id,\n            \t\t \t  umowy[3]::int8 as umid,\n            \t\t\t  to_char(per.d_urodzenia,'dd.mm.yyyy'::text)||' '||coalesce(per.miejur,'') as d_m_urodz,\n            \t\t       adres[2]||'  '||adres[3]||', '||case when adres[3]=adres[4] then '' else adres[4]||\n            \t\t       (case when trim(adres[5])='' then '' else ',' end)\n            \t\t       end||' '||adres[5]||' '||adres[6]||case when trim(adres[7])='' then '' else '/'||adres[7] end as adres,\n                             umowy[4] as dzial,\n            \t\t\t  place.jubileusz_lata_odg(per.id,5::int2,:_rok::int2,12::int2,umowy[3]::int8) as jubileusz_rec,\n            \t\t\t  angaz[2] as stanowisko,\n            \t\t\t  angaz[3] as grupa,\n                             umowy[5] as nr_akt\n            \tFROM ka_perso per\n            \tJOIN (SELECT id_ka_perso,max(ARRAY[u.d_start::text,u.d_end::text,u.id::text,s.opis,nr_akt::text]) AS umowy\n            \t\t\t   \tFROM ka_umowy u\n                                            LEFT JOIN (SELECT sk_p.kods as kods_p,sk_p.opis,sk.kods FROM ka_slownik_poz sk_p\n                                                            LEFT JOIN ka_slownik sk on sk.id=sk_p.id_ka_slownik\n                                                            ) s on s.kods='DZIAŁ' and s.kods_p=u.dzial\n            \t\t\t\tGROUP BY id_ka_perso\n            \t\t  \t    ) umy ON umy.id_ka_perso = per.id\n            \tLEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_od::text,d_do::text]) AS umowa\n            \t\t\t   \tFROM ka_umowa\n            \t\t\t\tGROUP BY id_ka_umowy\n            \t\t  \t\t   ) umm ON umm.id_ka_umowy = umowy[3]::int8\n            \tLEFT JOIN (SELECT id_ka_umowy, max(ARRAY[a.d_angazu::text,s.nazwa::text,a.grupa::text]) AS angaz\n            \t\t\t   \tFROM ka_angaze a\n                                            LEFT JOIN ka_stanowiska s on s.id=a.id_ka_stanowiska\n            \t\t\t\tGROUP BY id_ka_umowy\n            \t\t  \t\t   ) angaz ON angaz.id_ka_umowy = umowy[3]::int8\n            \tLEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,coalesce(kod_pocztowy,''),coalesce(poczta,''),coalesce(miejscowosc,''),\n            \t\t\t\tcoalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,'')]) as adres\n            \t\t\t   \tFROM ka_adresy\n            \t\t\t\twhere coalesce(rodzaj,'2')='2'\n            \t\t\t\tGROUP BY id_ka_perso\n            \t\t  \t\t   ) ad ON ad.id_ka_perso = per.id\n            \twhere per.prac is not null\n            )\n            x\n            WHERE  jubileusz_rec[1]::int in  (20,25,30,35,40,45)\n            \tORDER BY nazwisko,imie,nip\n            \t\t";
            if ((WarSelekt != ""))
            {
                // In s1 the only upper-case WHERE is the outer filter, so WarSelekt can use the
                // computed columns such as lata or grupa and is combined with the anniversary
                // filter by AND.
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            };
            SqlSetCommand(s1);
            SqlAddParameter("_rok", _roki);
            // s1 itself uses only :_rok, and :_mc is a parameter of the statement in s2.
            SqlAddParameter("_mc", _mci);
            base.SqlOpenQuery(0, null);
        }
    }
}
