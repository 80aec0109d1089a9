/*
 * Draws a panel of labels and, when a contract id has been read, that contract's position,
 * position group, start and end dates, plus a warning when the contract's date range does not
 * cover the 'Data od' date. A01 and A10 both run A03, which reads two fields, runs two
 * parameterised SQL queries one after the other and draws each text at fixed coordinates.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry {
    /// <summary>
    /// Algorytm klasy P1.AvKadry.HB01S
    /// </summary>
    public class HB01S : AlgorBase {

        /// <summary>
        /// Algorytm - L01
        /// </summary>
		public void A01() {
			A03();
		}

        public void A03()
        {
            font1 = Tabl("Courier New", 10, 1);
            font2 = Tabl("Courier New", 12, 1);
            color = "0;125;0";
            color1 = "0;0;125";
            string color2 = "250;0;0";

            // T[0] holds the value read for id_ka_umowy and T[1] the value for d_od. Both queries
            // are skipped when T[0] is empty.
            T = ReadField("id_ka_umowy", "d_od");

            if (!IsEmpty(T[0]))
            {

                // The subquery takes, per contract, the greatest array of d_angazu text and
                // position id, compared as text arrays element by element. ang[2] is the position
                // id from that array, joined as text. The end date falls back to 'nadal' when
                // null.
                s0 = @"
            			SELECT
            			    nazwisko,
            			    imie,
            			    (to_char(d_start,'YYYY-MM-DD'))::varchar,
            			    coalesce((to_char(d_end,'YYYY-MM-DD'))::varchar,'nadal'),
            			    coalesce(grupa_st||' '||coalesce(opis,''),''),
            			    coalesce(nazwa,'')
            
            		    FROM ka_perso p

                        JOIN ka_umowy u ON p.id=u.id_ka_perso
            		    LEFT JOIN ka_slownik_poz poz ON poz.kods = grupa_st AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'GRUPSTAN')
                   	    LEFT JOIN ( SELECT id_ka_umowy, max( ARRAY[d_angazu::text,id_ka_stanowiska::text] ) as ang
                                    FROM ka_angaze
            		   		        GROUP BY id_ka_umowy ) ang ON ang.id_ka_umowy=u.id
                   		LEFT JOIN ka_stanowiska stan ON stan.id::text = ang[2]

                        WHERE u.id=:_id_ka_umowy::int8
            		";
                SqlSetCommand(s0);

                SqlAddParameter("_id_ka_umowy", T[0]);
                SqlOpenQuery();
                TG = ReadSelect();

                if (IsSelect)
                {
                    // TG columns are 0 surname, 1 first name, 2 start, 3 end, 4 group with
                    // description and 5 position name. Columns 0 and 1 are not drawn.
                    DrawString(ToString(TG[5]), "font1", color1, 150, 10);
                    DrawString(ToString(TG[4]), "font1", color1, 200, 30);
                    DrawString(ToString(TG[2]), "font1", color1, 160, 50);
                    DrawString(ToString(TG[3]), "font1", color1, 405, 50);
                }

                // An open-ended contract is given the end date 2099-12-31. For example, d_start
                // 2020-01-01, no d_end and d 2024-05-01 finds the row, while d equal to d_end does
                // not.
                SqlSetCommand(" SELECT id FROM ka_umowy WHERE id=:_id_ka_umowy AND d_start<=:d AND coalesce(d_end,'2099-12-31')>:d ORDER BY d_start DESC LIMIT 1");
                SqlAddParameter("_id_ka_umowy", T[0]);
                SqlAddParameterT<DateTime>("d", T[1]);

                SqlOpenQuery();
                UM = ReadSelect();

                if (!IsSelect)
                {
                    DrawString("Umowa niezgodna z datą z pola 'Data od' - Popraw !!!", "font1", color2, 30, 70);
                }
                else
                {
                    DrawString("", "font1", color2, 30, 70);
                }
            }

            // The labels are drawn whether or not a contract id was read.
            DrawString("Stanowisko:", "font1", color, 30, 10);
            DrawString("Grupa stanowiskowa:", "font1", color, 30, 30);
            DrawString("Data przyjęcia:", "font1", color, 30, 50);
            DrawString("Data zwolnienia:", "font1", color, 260, 50);
        }

        /// <summary>
        /// Algorytm - L02
        /// </summary>
        public void A10() {
			A03();
		}


    }
}
