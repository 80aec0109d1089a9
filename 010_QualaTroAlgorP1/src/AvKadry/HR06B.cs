/*
 * Reads a contract id from a form field, looks up that contract's employee details with one SQL
 * query, and draws the results in blue beside fixed green labels.
 */
using System.Linq;

// dział personalno-kadry

namespace QualaTro.Algor.P1.AvKadry {
public class HR06B : AlgorBase {
    /// <summary>
    /// Only delegates to A03.
    /// </summary>
    public void A01 () {
        A03();
        return;
    }
    public void A03 () {
        font1 = Tabl( "Courier New", 10, 1 );
        color = "0;125;0";
        color1 = "0;0;125";
        T = ReadField( "id_ka_umowy" );
        id_ka_umowy = T[ 0 ];
        if ( !IsEmpty( id_ka_umowy ) ) {
            // The end date becomes 'nadal' when null. The subquery keeps, per contract, the
            // greatest [engagement date, position id] text array, and ang[2] is the position id,
            // since PostgreSQL arrays start at 1.
            s20 = @"
            	SELECT
            			nazwisko,
            			imie,
            			(to_char(d_start,'YYYY-MM-DD'))::varchar,
            			coalesce((to_char(d_end,'YYYY-MM-DD'))::varchar,'nadal'),
            			coalesce(grupa_st||' '||coalesce(opis,''),''),
            			coalesce(nazwa,'')

            	FROM ka_perso p
                 JOIN ka_umowy u ON p.id=u.id_ka_perso
            	LEFT JOIN ka_slownik_poz poz ON poz.kods = grupa_st AND
            		poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'GRUPSTAN')

            	LEFT JOIN ( SELECT id_ka_umowy, max( ARRAY[d_angazu::text,id_ka_stanowiska::text] ) as ang
                             FROM ka_angaze
            		       GROUP BY id_ka_umowy ) ang ON ang.id_ka_umowy=u.id

            	LEFT JOIN ka_stanowiska stan ON stan.id::text = ang[2]

            	WHERE u.id=:_id::int8
            ";
            SqlSetCommand( s20 );
            SqlAddParameter( "_id", id_ka_umowy );
            SqlOpenQuery();
            TG = ReadSelect();
            // Values are drawn only when a row came back. Indexes 2 to 5 are start date, end date,
            // staff group and position name; the surname and first name columns are not drawn.
            if ( IsSelect ) {
                DrawString( TG[ 5 ].ToString(), "font1", color1, 150, 10 );
                DrawString( TG[ 4 ].ToString(), "font1", color1, 200, 30 );
                DrawString( TG[ 2 ].ToString(), "font1", color1, 160, 50 );
                DrawString( TG[ 3 ].ToString(), "font1", color1, 405, 50 );
            }
        }
        // Labels are drawn even without a contract id, at coordinates matching the values above.
        DrawString( "Stanowisko:", "font1", color, 30, 10 );
        DrawString( "Grupa stanowiskowa:", "font1", color, 30, 30 );
        DrawString( "Data przyjęcia:", "font1", color, 30, 50 );
        DrawString( "Data zwolnienia:", "font1", color, 260, 50 );
    }
    
}
}
