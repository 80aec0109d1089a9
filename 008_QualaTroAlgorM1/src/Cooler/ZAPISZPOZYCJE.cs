/*
 * Inserts one row into mg_velsavik_pozycje, taking the 21 column values by position from TPozycja.
 * The SQL text is stored in s2 and passed to SqlSetCommand. Each TPozycja[i] is then bound to
 * placeholder pi with a fixed type, and SqlOpenDml is called last.
 */
using System;

namespace QualaTro.Algor.M1.Cooler
{
    public class ZAPISZPOZYCJE : AlgorBase
    {
        /// <summary>
        /// Procedura zapisuje dane do tabeli w bazie danych
        /// </summary>

        public void A00()
        {

            // p19 and p20 are cast with PostgreSQL's ::bool, so drugi_sam and um_cyw reach the
            // server as strings and must be text it accepts as a boolean.
            s2 = @"
            	INSERT INTO mg_velsavik_pozycje (id, id_mg_velsavik, opera, id_mg_slin, lporz, id_mg_kpr, nazwa, nazwa2, id_mg_jmiar, id_sl_vat, pkwiu, ilosc, cena1, pr_rabatu, cena2, cena0, d_od, d_do, il_mc, drugi_sam, um_cyw)
            	VALUES (:p0, :p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8, :p9, :p10, :p11, :p12, :p13, :p14, :p15, :p16, :p17, :p18, :p19::bool, :p20::bool)
            	";
            SqlSetCommand(s2);
            // Index i always feeds placeholder pi, in the column order of the INSERT list.
            // Reordering either side shifts every value into the wrong column.
            SqlAddParameterT<long>("p0", TPozycja[0]);
            SqlAddParameterT<long>("p1", TPozycja[1]);
            SqlAddParameterT<short>("p2", TPozycja[2]);
            SqlAddParameterT<long>("p3", TPozycja[3]);
            SqlAddParameterT<short>("p4", TPozycja[4]);
            SqlAddParameterT<long>("p5", TPozycja[5]);
            SqlAddParameterT<string>("p6", TPozycja[6]);
            SqlAddParameterT<string>("p7", TPozycja[7]);
            SqlAddParameterT<long>("p8", TPozycja[8]);
            SqlAddParameterT<long>("p9", TPozycja[9]);
            SqlAddParameterT<string>("p10", TPozycja[10]);
            SqlAddParameterT<short>("p11", TPozycja[11]);
            SqlAddParameterT<decimal>("p12", TPozycja[12]);
            SqlAddParameterT<decimal>("p13", TPozycja[13]);
            SqlAddParameterT<decimal>("p14", TPozycja[14]);
            SqlAddParameterT<decimal>("p15", TPozycja[15]);
            SqlAddParameterT<DateTime>("p16", TPozycja[16]);
            SqlAddParameterT<DateTime>("p17", TPozycja[17]);
            SqlAddParameterT<short>("p18", TPozycja[18]);
            SqlAddParameterT<string>("p19", TPozycja[19]);
            SqlAddParameterT<string>("p20", TPozycja[20]);
            // Called only after the command text and all 21 parameters have been set.
            SqlOpenDml();
        }
    }
}
