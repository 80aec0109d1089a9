/*
 * Writes up to six columns of the ka_perso row matching _id, each from one of DANE[0] to DANE[5].
 * Each entry that IsEmpty does not flag gets its own UPDATE, and flagged entries leave their
 * column untouched. Every block runs the same steps in order: set the command, bind the
 * parameters, then execute with SqlOpenDml.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{
    public partial class BHR01DO : AlgorBase
    {
        public void A20()
        {
            if (!IsEmpty(DANE[0]))
            {
                SqlSetCommand("Update ka_perso set nazwisko=:wartosc where id=:_id ");
                SqlAddParameter("_id", _id);
                SqlAddParameterT<string>("wartosc", DANE[0]);
                SqlOpenDml();
            }
            if (!IsEmpty(DANE[1]))
            {
                SqlSetCommand("Update ka_perso set imie=:wartosc where id=:_id ");
                SqlAddParameter("_id", _id);
                SqlAddParameterT<string>("wartosc", DANE[1]);
                SqlOpenDml();
            }
            if (!IsEmpty(DANE[2]))
            {
                SqlSetCommand("Update ka_perso set imie2=:wartosc where id=:_id ");
                SqlAddParameter("_id", _id);
                SqlAddParameterT<string>("wartosc", DANE[2]);
                SqlOpenDml();
            }
            if (!IsEmpty(DANE[3]))
            {
                SqlSetCommand("Update ka_perso set pesel=trim(:wartosc) where id=:_id ");
                SqlAddParameter("_id", _id);
                // The value is padded with spaces and cut to exactly 11 characters, so a
                // 13-character input keeps its first 11. The SQL trim removes the padding that
                // short inputs gain.
                SqlAddParameterT<string>("wartosc", Substring(PadRight(DANE[3], 11, " "), 0, 11));
                SqlOpenDml();
            }
            if (!IsEmpty(DANE[4]))
            {
                SqlSetCommand("Update ka_perso set d_urodzenia=:wartosc where id=:_id ");
                SqlAddParameter("_id", _id);
                // Bound as a DateTime parameter, unlike the string columns.
                SqlAddParameterT<DateTime>("wartosc", DANE[4]);
                SqlOpenDml();
            }
            if (!IsEmpty(DANE[5]))
            {
                SqlSetCommand("Update ka_perso set nip=trim(:wartosc) where id=:_id ");
                SqlAddParameter("_id", _id);
                // Same pad-and-cut as above, but to 14 characters.
                SqlAddParameterT<string>("wartosc", Substring(PadRight(DANE[5], 14, " "), 0, 14));
                SqlOpenDml();
            }
        }

    }
}
