/*
 * Gathers the data for one order report: A90 runs parameterized queries one after another, each
 * through SqlSetCommand, parameter adds and SqlOpenQuery on slot 0, and keeps the rows read into
 * KONTR, ZLECE, OSOBA and WERSJA. TK[0] is the order id, TK[1] and TK[2] identify the contractor
 * person, and OFER[3] selects the template text. Marker pairs are added to RTF_POLA and RTF_WART,
 * and the last query, the order lines, is left open.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR07OFERDRU : ReportBase
    {
        public void A90()
        {
            // The name joins nazwa1 to nazwa3 with two spaces each and goes to iksys.enter_text
            // with 50; the address joins postcode, place and street. A row is found only when both
            // the person id and kp, compared as text, match.
            select = @"
                        select iksys.enter_text((select coalesce(kon.nazwa1,'')||'  '||coalesce(kon.nazwa2,'')||'  '||coalesce(kon.nazwa3,'') as nazwa from kontr where id=kon.id)::text, 50::smallint),
                               coalesce(kon.kod,'')||' '||coalesce(kon.miejsce,'')||'  '||coalesce(kon.ulica,'') as adres
                        from kontr_perso k_p
                        join kontr kon on kon.id = k_p.id_kontr
                        where k_p.id = :id_kontr_perso and k_p.kp :: text = :zlepr
                      ";
            SqlSetCommand( select );
            SqlAddParameterT<long>( "id_kontr_perso" , TK[ 1 ] );
            SqlAddParameterT<string>( "zlepr" , TK[ 2 ] );
            SqlOpenQuery( 0 );
            KONTR = ReadSelect( 0 );
            // With no row, KONTR gets two empty fields, one for each selected column.
            if ( ! IsSelect )
                 KONTR = Tabl( "" , "" );
            

            // The order number joins lpkmk_z, register and year with '/'; a null register or year
            // is left empty in the number.
            select = @"
                        select 	coalesce(kz.lpkmk_z::text,'')||'/'||coalesce(rejestr::text,'')||'/'||coalesce(kz.rok_kal::text,'') as nr_zam,
            			        '' as user,
            				    coalesce(kz.data_zamowienia,current_date) as data,
            				    'PLN' as waluta
                        from kraty.kro_zamowienia kz
                        /*left join iksys.users us on us.id=kz.id_users*/
            		    left join  kraty.kr_rejestry_zamowien r on r.id=kz.id_kr_rejestry_zamowien
            		    /*left join ks_waluta                 w on w.id=kz.id_ks_waluta*/
                        where kz.id=:_id
                       ";
            SqlSetCommand( select );
            SqlAddParameter( "_id" , TK[ 0 ] );
            SqlOpenQuery( 0 );
            ZLECE = ReadSelect( 0 );

            // Only the first contact by osk.id is used; the phone is the work number, else the
            // mobile, else empty.
            select = @"
                        select coalesce(kok.imie,'')||' '||coalesce(kok.nazwisko,'')||'     tel. '||coalesce(kok.tel_praca,kok.tel_kom,'') as osoba
                        from kraty.kro_os_kontakt  osk
                        join kontr_os_kontakt      kok on kok.id = osk.id_kontr_os_kontakt
                        where osk.id_kro_zamowienia=:_id
                        order by osk.id
                        limit 1
                       ";
            SqlSetCommand( select );
            SqlAddParameter( "_id" , TK[ 0 ] );
            SqlOpenQuery( 0 );
            OSOBA = ReadSelect( 0 );
            // With no contact, OSOBA holds one empty field.
            if ( ! IsSelect )
                 OSOBA = Tabl( "" );

            SqlSetCommand(" SELECT wersja FROM kraty.kr_szablony_teksty where id=:_id " );
            SqlAddParameter( "_id" , OFER[ 3 ] );
            SqlOpenQuery( 0 );
            WERSJA = ReadSelect( 0 );

            SqlSetCommand( " SELECT name, wartosc FROM kraty.panel_znaczniki( ':panel', :_id ) x ( name text, wartosc text ) " );
            SqlAddParameter( "panel" , _panel );
            SqlAddParameter( "_id" , TK[ 0 ] );
            SqlOpenQuery( 0 );
            dynamic r;
            // Each row adds its name wrapped as a marker to RTF_POLA and its value to RTF_WART in
            // the same order, so name X with value 5 gives "<<X>>" and "5".
            while ( SqlRead( out r ) ) {
                znacznik = "<<" + r[ 0 ] + ">>";
                ParamAdd( "RTF_POLA" , znacznik );
                ParamAdd( "RTF_WART" , r[ 1 ] );
            }

            // Selects every line sharing lpkmk_z and rok_kal with order :_id, ordered by lporz;
            // price falls back to cena_wyl and value to 0. The last column is null when no
            // kro_zlec row is linked.
            select = @"
                        SELECT t.lporz,t.nazwa,jm.jmiar,t.ilosc,coalesce(t.cena, t.cena_wyl), coalesce(t.wartosc,0) as wartosc, z.nr_zlec||'.'||nr_podzlec||E' \/ '||r.rejestr::text||E' \/ '||z.rok_kal::int::text
                        FROM kraty.kro_zamowienia t
                        JOIN mg_jmiar jm ON jm.id=t.id_mg_jmiar
                        LEFT JOIN kraty.kro_zlec z ON z.id=t.id_kro_zlec
                        LEFT JOIN kraty.kr_rejestry_ofert r ON r.id=z.id_kr_rejestry_ofert
                        WHERE t.lpkmk_z||','||t.rok_kal=(select lpkmk_z||','||rok_kal from kraty.kro_zamowienia where id = :_id )
                        ORDER BY t.lporz
                       ";
            SqlSetCommand( select );
            SqlAddParameter( "_id" , TK[ 0 ] );
            // This result is not read here and stays open on slot 0.
            SqlOpenQuery( 0 );
        }
    }
}
