/*
 * Two actions for a contract form. A02 passes the master id and the chosen id_ka_umowy_z to the
 * database function kadry.sod_mj and treats any non-empty first column as a message. A03 loads one
 * contract's dates and latest termination and engagement data into five fields. Each action reads
 * its fields, then sets the command, adds parameters, opens the query and reads the row, in that
 * order.
 */
namespace QualaTro.Algor.P1.IxbeNia {
    using QualaTro.Algor;
    using System.Data.Odbc;

    public class HR11SOD_id_ka_umowy_z : AlgorBase {
        public void A02() {
            TM = ReadFieldMaster("id");
            T = ReadField("id_ka_umowy_z");
                
            SqlSetCommand(" SELECT kadry.sod_mj(:_id, :_id_ka_umowy_z) ");
            SqlAddParameterT<long>("_id", TM[0]);
            SqlAddParameterT<long>("_id_ka_umowy_z", T[0]);
            SqlOpenQuery();
            TVALID = ReadSelect();
            // An empty string means no message; otherwise the message is shown and result is set
            // to false.
            if (TVALID[0] != "") {
                ShowM(ToString(TVALID[0]), "Komunikat", 0, 2);
                result = false;
            } 
        }

        public void A03() {
            T  = ReadField("id_ka_umowy_z");
            // The max over text arrays keeps, per contract, the array with the greatest first
            // element, so tum[2] and ang[2..3] come from that row; the LEFT JOIN leaves them null
            // without engagements.
            s2 = @" SELECT d_start,d_end,tum[2]::bigint as id_ka_rozwiazanie,ang[2]::text as etatc, ang[3]::bigint as id_ka_stanowiska
            		FROM ka_umowy u
            		JOIN ( SELECT id_ka_umowy, max( ARRAY[d_od::text,id_ka_rozwiazanie::text] ) as tum
                                    FROM ka_umowa
                                    GROUP BY id_ka_umowy
            	       ) tum ON tum.id_ka_umowy=u.id
            		LEFT JOIN ( SELECT id_ka_umowy, max( ARRAY[d_angazu::text,
                                                             etatc,
                                                             id_ka_stanowiska::text
                                                            ] ) as ang
                                   FROM ka_angaze
                                   GROUP BY id_ka_umowy
                                  ) ang ON ang.id_ka_umowy=u.id
            		JOIN ka_perso p ON p.id = u.id_ka_perso
            		WHERE u.id = :_id_u";
            SqlSetCommand(s2);
            SqlAddParameterT<long>("_id_u", T[0]);
            SqlOpenQuery();
            TId = ReadSelect();
            // With no matching contract, no fields are written and existing values stay.
            if (IsSelect) {
                SaveField("d_start", TId[0],
                          "d_end", TId[1],
                          "id_ka_rozwiazanie", TId[2],
                          "etatc", TId[3],
                          "id_ka_stanowiska", TId[4]
                         );
            }
        }
    } // class
}
