/*
 * Builds a printout of one shipment's package lines. A00 resets the running state, asks whether to
 * hide contractor data, and runs setup steps with selekcja raised. A90 loads every package line
 * for the shipment id bound to :PRR06.id. A91 sets maluj again and calls A10 only when srt is
 * nonzero.
 */
using System;
using System.Windows.Forms;
using Microsoft.CSharp;

using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06DRUK5: ReportBase
    {
        /// <summary>
        /// Declared dynamic, but A00 stores a boolean true in it.
        /// </summary>
        private dynamic top;

        public void A90()
        {
            // The sort column ranks lines: 1 for a galvanized package on a pallet holding more
            // than one package, 2 for a non-galvanized one on such a pallet, 3 for a
            // non-galvanized single, 4 for a galvanized single, and 5 when ocynk is null. The opis
            // label carries the summed quantity only for multi-package pallets. The key column
            // pads the order number to 5 digits and the pallet and package numbers to 3, so order
            // 42, pallet 7, package 3 gives 00042…007003. Contractor fields fill only when kp is
            // 'K'; otherwise the name comes out as a single space.
            s1 = @"
            select zl.nr_zlec::text || '.' || zl.nr_podzlec::text || '/' ||rz.rejestr || '/' || zl.rok_kal  as zlecenie,
                   coalesce(zl.nr_zlec_obcy,'') as nr_zlec_obcy,
                   coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'') as kontr_nazwa,
                   coalesce(kon.miejsce,'')||' '||coalesce(kon.kod,'')||' '||coalesce(kon.ulica,'') as kontr_adres,
            	  kon.nr_kontr,
                   pa.paczkanr,
                   case when coalesce(dru_poz_kontrah,true) then coalesce(zs.poz_kontrah,zd.poz_kontrah_d,'') else '' end as poz_kontrah,
                   coalesce(zs.nazwa,zd.nazwa) as nazwa,
                   ps.ilosc,
                   pa.waga,
                  case when pa.ocynk and (select count(1) from kraty.kr_wysylki_spec where id_kr_wysylki_palety = wp.id) > 1  then 1
            	   when not pa.ocynk and (select count(1) from kraty.kr_wysylki_spec where id_kr_wysylki_palety = wp.id) > 1  then 2
            	   when not pa.ocynk then 3
                       when pa.ocynk then 4
                  else 5 end as sort,
            	 coalesce(wp.lporz,0),
                   lpad(zl.nr_zlec::text,5,'0')::text || zl.nr_podzlec::text || rz.rejestr || zl.rok_kal || lpad(wp.lporz::text,3,'0')::text||lpad(pa.paczkanr::text,3,'0')::text,
                    case when pa.ocynk and (select count(1) from kraty.kr_wysylki_spec where id_kr_wysylki_palety = wp.id) > 1  then 'Pallette '||wp.lporz::text||'|Σ '||(select sum(ilosc) from kraty.wysylki_palety_spec ws join kraty.kr_paczki_spec ps on ps.id_kr_paczki = ws.id_kr_paczki join kraty.kr_paczki pacz on pacz.id=ps.id_kr_paczki where pacz.ocynk=true and ws.id_kr_wysylki_palety = wp.id)||' szt'
            	   when not pa.ocynk and (select count(1) from kraty.kr_wysylki_spec where id_kr_wysylki_palety = wp.id) > 1  then 'Pallette czarne '||wp.lporz::text||'|Nie cynkować|Σ '||(select sum(ilosc) from kraty.wysylki_palety_spec ws join kraty.kr_paczki_spec ps on ps.id_kr_paczki = ws.id_kr_paczki join kraty.kr_paczki pacz on pacz.id=ps.id_kr_paczki where pacz.ocynk=false and ws.id_kr_wysylki_palety = wp.id)||' szt'
            	   when not pa.ocynk then 'Uwaga czarne|Nie cynkować'
                    end as opis,
                  ( select count(*) from kraty.kr_paczki_spec where id_kr_paczki = pa.id)::int as il_el_p,
                  mg.magazyn,
                  pa.id,
                 wy.id_kontr
            from kraty.kr_wysylki        wy
            join kraty.kr_wysylki_kontr  wk on wk.id_kr_wysylki=wy.id
            join kraty.kr_wysylki_palety wp on wp.id_kr_wysylki_kontr=wk.id
            join kraty.kr_wysylki_spec   ws on ws.id_kr_wysylki_palety=wp.id
            join kraty.kr_paczki         pa on pa.id=ws.id_kr_paczki
            join kraty.kr_paczki_spec    ps on ps.id_kr_paczki=pa.id
            left join kraty.kr_zlec_spec      zs on zs.id=ps.id_kr_zlec_spec
            left join kraty.kr_zlec_dodatki   zd on zd.id=ps.id_kr_zlec_dodatki
            join kraty.kr_zlec           zl on zl.id=coalesce(zs.id_kr_zlec,zd.id_kr_zlec)
            join kraty.kr_rejestry_zlec rz ON rz.id = zl.id_kr_rejestry_zlec
            LEFT JOIN kontr_perso    k_p ON k_p.id = zl.id_kontr_perso AND  k_p.kp::text = zl.zlepr
            LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
            LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            left join mg_magazyny mg on mg.id = zs.id_mg_magazyny
            where wy.id=:PRR06.id
            ORDER BY sort,wp.lporz, lpad(zl.nr_zlec::text,5,'0')::text || zl.nr_podzlec::text || rz.rejestr || zl.rok_kal || lpad(wp.lporz::text,3,'0')::text||lpad(pa.paczkanr::text,3,'0'), coalesce(zs.dlugl,0) desc, coalesce(zs.szerb,0) desc, coalesce(zs.lpkmk,0), zd.lporz
                     ";
            // The command must be set before SqlOpenQuery, which runs it.
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }

        public void A91()
        {
            maluj = true;
            // srt is reset to 0 in A00, so A10 runs here only after srt has been changed
            // elsewhere.
            if (srt != 0) A10();
        }

        public void A00()
        {
            // These marker strings start out matching no real value, so the first row compares as
            // a change.
            paczka = "<<>>";
            pallete = "<<>>";
            nr_pallete = 0;
            zlec = "<<>>";
            maluj = true;
            kodkreskowy = false;
            suma = 0;
            waga = 0;
            srt = 0;
            y = 0;
            top = true;
            // The answer to the hide-contractor-data question is stored in dane_d for later steps.
            dane_d = ShowM("Czy ukryć dane kontrahenta ?","Kraty",4,1);

            // selekcja stays true only for these two calls and is cleared right after them.
            selekcja = true;
            RunAlgor(raportShort,90);
            Header(raportShort,91);
            selekcja = false;

            // The work table is zeroed and empty order and cumulation tables are passed to
            // SqlSorti, so no sort or totals keys are supplied.
            t2 = SqlZerujT(t2);
            TOrder = Tabl(0); TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }


    }
}
