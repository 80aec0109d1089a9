/*
 * Builds the printout of one grating return shipment. A00 reads the return's number and date,
 * resets the counters and tracking values, and asks whether to hide customer data. It then calls
 * RunAlgor with 90 and Header with 91, numbers that match A90 and A91 here, and sorts. A90 builds
 * and opens the detail query, and A91 draws the page-number and title header.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki {
    public partial class BPRR08DRUK2 : ReportBase {
        /// <summary>
        /// Główny select
        /// </summary>
        public void A90() {
            // The sort column ranks rows: 1 for galvanized pallets with more than one shipment
            // row, 2 for non-galvanized ones, 3 for other non-galvanized rows, 4 for other
            // galvanized rows and 5 when ocynk is null. The key string zero-pads fields, so order
            // 42, pallet 3 and package 7 give 00042…003007. Opis sums quantities only over
            // packages whose galvanizing flag matches the row's. Rows whose spec links to neither
            // an order item nor an addition drop out at the inner join on zl.
            s1 = @"
            select zl.nr_zlec::text || '.' || zl.nr_podzlec::text || '/' ||rz.rejestr || '/' || zl.rok_kal as zlecenie,
                   coalesce(zl.nr_zlec_obcy,'') as nr_zlec_obcy,
                   coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'') as kontr_nazwa,
                   coalesce(kon.miejsce,'')||' '||coalesce(kon.kod,'')||' '||coalesce(kon.ulica,'') as kontr_adres,
            	 kon.nr_kontr,
                   pa.paczkanr,
                   case when coalesce(dru_poz_kontrah,true) then coalesce(zs.poz_kontrah,zd.poz_kontrah_d,'') else '' end as poz_kontrah,
            	 coalesce(zs.nazwa,zd.nazwa) as nazwa,
                   ps.ilosc,
                   pa.waga,
                  case when pa.ocynk and (select count(1) from kraty.kr_wysylki_spec where id_kr_wysylki_palety = wp.id) > 1 then 1
            	     when not pa.ocynk and (select count(1) from kraty.kr_wysylki_spec where id_kr_wysylki_palety = wp.id) > 1 then 2
            	     when not pa.ocynk then 3
                       when pa.ocynk then 4
                  else 5 end as sort ,
            	 coalesce(wp.lporz,0),
                   lpad(zl.nr_zlec::text,5,'0')::text || zl.nr_podzlec::text || rz.rejestr || zl.rok_kal || lpad(wp.lporz::text,3,'0')::text||lpad(pa.paczkanr::text,3,'0')::text,
                    case when pa.ocynk and (select count(1) from kraty.kr_wysylki_spec where id_kr_wysylki_palety = wp.id) > 1 then 'Pallette '||wp.lporz::text||'|Σ '||(select sum(ilosc) from kraty.wysylki_palety_spec ws join kraty.kr_paczki_spec ps on ps.id_kr_paczki = ws.id_kr_paczki join kraty.kr_paczki pacz on pacz.id=ps.id_kr_paczki where pacz.ocynk=true and ws.id_kr_wysylki_palety = wp.id)||' szt'
            	   when not pa.ocynk and (select count(1) from kraty.kr_wysylki_spec where id_kr_wysylki_palety = wp.id) > 1 then 'Pallette czarne '||wp.lporz::text||'|Nie cynkować|Σ '||(select sum(ilosc) from kraty.wysylki_palety_spec ws join kraty.kr_paczki_spec ps on ps.id_kr_paczki = ws.id_kr_paczki join kraty.kr_paczki pacz on pacz.id=ps.id_kr_paczki where pacz.ocynk=false and ws.id_kr_wysylki_palety = wp.id)||' szt'
            	   when not pa.ocynk then 'Uwaga czarne|Nie cynkować'
                    end as opis,
                  ( select count(*) from kraty.kr_paczki_spec where id_kr_paczki = pa.id)::int as il_el_p,
                  mg.magazyn
            from kraty.kr_wysylki_powrot wy
            join kraty.kr_wysylki_spec   ws on ws.id_kr_wysylki_powrot=wy.id
            join kraty.kr_wysylki_palety wp on wp.id=ws.id_kr_wysylki_palety
            join kraty.kr_paczki         pa on pa.id=ws.id_kr_paczki
            join kraty.kr_paczki_spec    ps on ps.id_kr_paczki=pa.id
            left join kraty.kr_zlec_spec      zs on zs.id=ps.id_kr_zlec_spec
            left join kraty.kr_zlec_dodatki   zd on zd.id=ps.id_kr_zlec_dodatki
            join kraty.kr_zlec           zl on zl.id=coalesce(zs.id_kr_zlec,zd.id_kr_zlec)
            join kraty.kr_rejestry_zlec rz ON rz.id = zl.id_kr_rejestry_zlec
            LEFT JOIN kontr_perso    k_p ON k_p.id = zl.id_kontr_perso AND  k_p.kp::text = zl.zlepr
            LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
            LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            LEFT JOIN mg_magazyny mg on mg.id = zs.id_mg_magazyny
            where wy.id=:PRR08.id
            ORDER BY sort, lpad(zl.nr_zlec::text,5,'0')::text || zl.nr_podzlec::text || rz.rejestr || zl.rok_kal || lpad(wp.lporz::text,3,'0')::text||lpad(pa.paczkanr::text,3,'0'), coalesce(zs.dlugl,0) desc, coalesce(zs.szerb,0) desc, zd.lporz
                    ";
            // The query text has to be set before SqlOpenQuery opens it.
            SqlSetCommand(s1);
            SqlOpenQuery();
        }
        
        /// <summary>
        /// Nagłówek + strona
        /// </summary>
        public void A91() {
            maluj = true;
            // A10 runs here only after srt is no longer zero; A00 sets it to 0 at the start.
            if (srt!=0) A10();
            strona = true;
            // Draws the page number in 8-point Verdana.
            Draw("NRS", "Strona + | Strona +/ *", "Verdana",8,0,0,0,0,181,8,0);
            // The title takes the return number from T[0] and the date from T[1], formatted as
            // day.month.year.
            Draw("STR", "Powrót nr "+ToString(T[0])+" z dnia "+Format(T[1],"dd.MM.yyyy"), "Verdana",14,0,0,0,0,60,10,0);
            LineMove(1,15);
        }

        public void A00() {
            // T keeps lporz and datapow for the header that A91 draws on each page.
            T = (object[])ReadField("lporz", "datapow");
            // These start values for the package, pallet and order tracking and the two totals are
            // reset on every run.
            paczka = "-1";
            pallete = "-2";
            nr_pallette = 0;
            zlec = "<<>>";
            maluj = true;
            suma = 0;
            waga = 0;
            srt = 0;
            // The answer to the hide-customer-data question is kept in dane_d.
            dane_d = ShowM("Czy ukryć dane kontrahenta na wydruku ?","Kraty",4,1);
            // selekcja stays true only while the query runs and the header is registered.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;
            t2 = SqlZerujT(t2);
            // Sorting is called with empty order and cumulation tables.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
