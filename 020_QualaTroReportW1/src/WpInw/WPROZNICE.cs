/*
 * Builds an inventory-differences report for one inventory group. The group id is read from a
 * field, and the same id feeds two queries that share the s1 command text and query slot 0. The
 * first query returns the header row: dates, register, committee, responsible person and place.
 * That row is stored in TGr before the second query is opened on the same slot. The second query
 * lists every item whose counted quantity differs from its book quantity, with surplus and
 * shortage quantities and values, ordered by place and inventory number.
 */
namespace QualaTro.Report.W1.WpInw
{

    using Algor;

    public partial class WPROZNICE: ReportBase
    {
        
        public void A90()
        {
            // T[0] is bound as the group id in both queries.
            T = ReadField("id_wp_grupy_inw"); 

            // The person and place come from a sheet when one is joined, otherwise from the group.
            // The code is blanked when the description already starts with it: code A1 with
            // description "A1 store" gives ''. limit 1 keeps one header row even when the group
            // has several sheets.
            s1 = @"
            		SELECT to_char(grp.d_inw, 'dd.MM.yyyy r.'), 
                           to_char(grp.d_spisu_od,'dd.MM.yyyy r.'),
            		   to_char(grp.d_spisu_do,'dd.MM.yyyy r.'), 
                           rej.symbol, 
                           rej.nazwa,
            		   grp.przewodniczacy, 
                           grp.czlonek1, 
                           grp.czlonek2, 
                           grp.czlonek3, 
                           grp.os_materialna,
                           case when oso.opis~('^'||oso.osoba) then '' else oso.osoba end,
            		   oso.opis as osoba_opis,
            		   case when mie.opis~('^'||mie.miejsce) then '' else mie.miejsce end,
            	       mie.opis as miejsce_opis,
                        grp.rodzaj,
                      grp.sposob,
                      grp.osoba_obecna1,
                      grp.osoba_obecna2,
                      grp.opis_numeru_ark,
                      grp.pole_spisowe  
            		FROM wp_grupy_inw grp
                    left join wp_arkusze_inw ark on ark.id_wp_grupy_inw =grp.id 
            		JOIN wp_rejestry rej ON grp.id_wp_rejestry = rej.id
                    LEFT JOIN wp_osoby oso on coalesce(ark.id_wp_osoby,grp.id_wp_osoby) = oso.id
                    LEFT JOIN wp_miejsca mie on coalesce(ark.id_wp_miejsca,grp.id_wp_miejsca) = mie.id
                    WHERE grp.id=:_id
                    limit 1
            	";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id", T[0]);   

            SqlOpenQuery(0);  
            // Captured here because the next query opens on the same slot 0.
            TGr = ReadSelect(0);   
          
     
// A missing price counts as 0. A missing counted quantity falls back to the book quantity, so such
// a row passes the where clause but shows no surplus or shortage. Example: counted 3, book 5,
// price 2 gives shortage 2 worth 4 and surplus 0.
s1=@"
            	select
            		miejsce,
            		nr_inw,
            		ewi.kod_kreskowy,
            		coalesce(ewi.nazwa,poz.nazwa),
            		jm.jmiar,
            		coalesce(poz.cena,0),
            		coalesce(i_spisana,0),
            		coalesce(poz.cena,0)*coalesce(i_spisana,0) as wart_spis,
            		coalesce(i_kartotek,0),
            		coalesce(poz.cena,0)*coalesce(i_kartotek,0) as wart_kart,
            		case when coalesce(i_spisana,i_kartotek,0)-coalesce(i_kartotek,0) > 0 then coalesce(i_spisana,i_kartotek,0)- coalesce(i_kartotek,0) else 0 end as il_nadwyzki,
            		case when coalesce(i_spisana,i_kartotek,0)-coalesce(i_kartotek,0) > 0 then coalesce(poz.cena,0)*(coalesce(i_spisana,i_kartotek,0)- coalesce(i_kartotek,0)) else 0 end as wart_nadwyzki,
            		case when coalesce(i_spisana,i_kartotek,0)-coalesce(i_kartotek,0) < 0 then coalesce(i_kartotek,0)- coalesce(i_spisana,i_kartotek,0) else 0 end as il_niedobory,
            		case when coalesce(i_spisana,i_kartotek,0)-coalesce(i_kartotek,0) < 0 then coalesce(poz.cena,0)*(coalesce(i_kartotek,0)- coalesce(i_spisana,i_kartotek,0)) else 0 end as wart_niedobory
            from wyp.v_wp_roznice_inw  ark
            join wp_grupy_inw gr on gr.id = ark.id_wp_grupy_inw
            join wp_roznice_inw_poz poz on poz. id_wp_roznice_inw = ark.id
            LEFT join wp_ewidencja ewi on ewi.id = poz.id_wp_ewidencja
            join wp_rejestry rej on rej.id = gr.id_wp_rejestry
            left join wp_miejsca msc on msc.id = gr.id_wp_miejsca
            left join wp_jmiar jm on jm.id = ewi.id_wp_jmiar
            where coalesce(i_spisana,0) <> coalesce(i_kartotek,0)
                    and gr.id=:_id
            order by miejsce,nr_inw
                
                
                ";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id", T[0]);   

           
            // Opened after TGr was taken, so the header row is already held.
            SqlOpenQuery(0);  
          }
        }
}
