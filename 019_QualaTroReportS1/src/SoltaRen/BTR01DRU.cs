/*
 * Builds a printable card for one fixed asset. A00 sets the number format and report name, then
 * runs step 90, which loads the asset's row into T. It then runs step 91 with selection on,
 * registers 91 as the header and 92 as the footer, and finally runs step 1. A91 draws the title
 * under the shared heading produced by NAGLOWEK0.
 */
using System;
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTR01DRU : ReportBase
    {
        public void A90()
        {
 d = Data();
// Each distinct-on subquery ordered by d_dowodu DESC keeps, per asset, the latest document up to
// :_data that names a person, place or country, and coalesce turns a missing one into empty text.
// The depreciation plan is left-joined for the year with type 'B', so with no plan s.metld is null
// and the method column reads 'Degresywna'.
s20=@"
            	select 		nrinw,nazwa,
            		rd.opis,
            		k.kods,
            		to_char(e.b_dat1p,'dd.MM.yyyy'),
            		to_char(e.b_datli,'dd.MM.yyyy'),
            		case when s.metld='L' then 'Liniowa' else 'Degresywna' end,
            		s.st_am,
            		e.b_wspml,
            		case when e.nowy then 'Tak' else 'Nie' end,
            		e.b_wspmd,
            		e.b_staw30,
            		e.b_rok_pu||'-'||lpad(e.b_mc_pu::text, 2,'0'),
            		e.b_rok_ku||'-'||lpad(e.b_mc_ku::text, 2,'0'),
            		e.b_war1p,
            		coalesce(ddo.opis,''),
            		coalesce(ddm.opis,''),
            		coalesce(ddk.opis,''),
            		e.opis,
            		e.nr_fabryczny,
            		e.nr_dzialki,
            		e.wojewodztwo,
              		e.powiat,
              		e.gmina,
            		e.obreb,
            	     e.miejscowosc,
                    e.nr_rej
            from st_stewi e
            left join st_rodzs rd on rd.id=e.id_st_rodzs
            left join
            (select distinct on(id_st_stewi) id_st_stewi,d_nabycia,d_przyjecia from st_stdow order by id_st_stewi,d_dowodu ) dd
            on dd.id_st_stewi=e.id
            left join
            (select distinct on(id_st_stewi) id_st_stewi,st_osoba.opis from st_stdow
            		left join st_osoba on st_osoba.id=st_stdow.id_st_osoba
            		where id_st_osoba is not null and d_dowodu <= :_data order by id_st_stewi,d_dowodu DESC) ddo
            on ddo.id_st_stewi=e.id
            left join
            (select distinct on(id_st_stewi) id_st_stewi,st_miejsce.opis from st_stdow
            		left join st_miejsce on st_miejsce.id=st_stdow.id_st_miejsce
            		where id_st_miejsce is not null and d_dowodu <= :_data order by id_st_stewi,d_dowodu DESC) ddm
            on ddm.id_st_stewi=e.id
            left join
            (select distinct on(id_st_stewi) id_st_stewi,st_kraj.opis from st_stdow
            		left join st_kraj on st_kraj.id=st_stdow.id_st_kraj
            		where id_st_kraj is not null and d_dowodu <= :_data order by id_st_stewi,d_dowodu DESC) ddk
            on ddk.id_st_stewi=e.id
             left join
            (select * from st_stam f where f.rok=:rok
            	 and f.typam='B' ) s on e.id=s.id_st_stewi
            left join st_kst k  on e.id_st_kst=k.id
            WHERE  e.id=:TR01.id
            	";
            SqlSetCommand(s20);
 // Only the cut-off date is bound here, from the value Data() returned.
 SqlAddParameterT<DateTime>("_data", d);
SqlOpenQuery();
// The fetched row is cast to an object array whose columns follow the select list's order.
T = (object[])ReadSelect();
        }
        public void A91()
        {
 raport_strona = true;raport_move = true;raport_nazwa = "";raport_nazwa_rm1 = "";raport_nazwa_rm2 = "";
 raport_selekcja = false;RunAlgor("NAGLOWEK0", 0);
Draw("STR","Karta środka trwałego","Verdana",13,1,0,0,0,75,27,0);
        }
        public void A92()
        {
 p14 = 1;
        }
        public void A00()
        {
 // The three format sections cover positive, negative and zero values, so zero prints as a blank.
 format = "### ### ### ###.00;-### ### ### ###.00; ";
 p1 = 1;
 raport = "BTR01DRU";
 RunAlgor(raport, 90);
 // Selection is on only while step 91 runs directly, and off again before it is registered as the
 // header.
 selekcja = true;RunAlgor(raport, 91);
 selekcja = false;Header(raport, 91);
Footer(raport, 92);
 RunAlgor(raport, 1);
        }
    }
}
