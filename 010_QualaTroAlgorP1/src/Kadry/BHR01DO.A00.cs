/*
 * Records a dated change of a person's name, PESEL, birth date and NIP fields in the ka_persoa
 * history table. A00 reads the master's current values and the newly entered ones, requires a
 * change date, then looks up the earliest history row dated on or after that date. Whether such a
 * row exists, and whether its date matches exactly, decides how A20 and A21 are called and whether
 * A00 inserts a history row itself. It then refreshes the HR01 and HR01D grids and closes the
 * form.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{
    public partial class BHR01DO : AlgorBase
    {
        public void A00()

        {
            // R holds the master record's values before this edit, in the listed order; indexes 0
            // to 5 are reused below as poprzednie.
            base.R = base.ReadFieldMaster("nazwisko", "imie", "imie2", "pesel", "d_urodzenia", "nip");
            base.r = base.ReadFieldMaster("id");
            base._id = base.r[0];
            base.s2 = "";
            qd_zmiany = base.GetValueC("_d_zmiany");
            string nazwisko = base.GetValueC("_nazwisko");
            string imie = base.GetValueC("_imie");
            string imie2 = base.GetValueC("_imie2");
            string pesel = base.GetValueC("_pesel");
            qd_urodzenia = base.GetValueC("_d_urodzenia");
            string nip = base.GetValueC("_nip");
            // An empty birth date is replaced by base.NULL, so the birth-date value passed on is
            // NULL instead of empty text.
            if (IsEmpty(qd_urodzenia))
                qd_urodzenia = base.NULL;
            base.Tabl("nazwisko", "imie", "imie2", "pesel", "d_urodzenia", "nip");
            dynamic poprzednie = Tabl(base.R[0], base.R[1], base.R[2], base.R[3], base.R[4], base.R[5]);
            base.DANE = Tabl(nazwisko, imie, imie2, pesel, qd_urodzenia, nip);
            // This check runs only after R, DANE and _id are set; without a change date nothing is
            // written and CloseSpec is never reached.
            if (IsEmpty(qd_zmiany))
            {
                base.ShowM("Data obowiązywania od jest pusta - uzupełnij.", "Kadry", 0, 2);
                return;
            }
            // ORDER BY with limit 1 makes D the earliest row on or after the change date; column 6
            // is that row's date.
            base.SqlSetCommand(" SELECT nazwisko,imie,imie2,pesel,d_urodzenia,nip,d_zmiany::date FROM ka_persoa WHERE id_ka_perso=:_id AND d_zmiany>=:d_zmiany ORDER BY d_zmiany limit 1");
            SqlAddParameter("_id", base._id);
            SqlAddParameterT<DateTime>("d_zmiany", qd_zmiany);
            base.SqlOpenQuery();
            base.D = base.ReadSelect();
            if (base.IsSelect)
            {
                // Both dates are compared as text, so only a row dated exactly on the entered date
                // counts as a match.
                if (ToString(base.D[6]) == ToString(qd_zmiany))
                {
                    A20();// DELETE
                    A21();// INSERT
                }
                else
                {
                   A20();// DELETE
                   A21();// INSERT
                   // Here the nearest row is later than the change date, so a row at the change
                   // date is added carrying that later row's values from D.
                   base.s2 = "Insert into ka_persoa (id_ka_perso,d_zmiany,nazwisko,imie,imie2,pesel,d_urodzenia,nip) values(:_id,:d_zmiany,:nazwisko,:imie,:imie2,:pesel,:d_urodzenia,:nip) ";
                   SqlSetCommand(base.s2);
                   SqlAddParameter("_id", base._id);
                   SqlAddParameterT<DateTime>("d_zmiany", qd_zmiany);
                   SqlAddParameterT<string>("nazwisko", base.D[0]); // Muszą być wszystkie !!
                   SqlAddParameterT<string>("imie", base.D[1]);
                   SqlAddParameterT<string>("imie2", base.D[2]);
                   SqlAddParameterT<string>("pesel", base.D[3]);
                   SqlAddParameterT<DateTime>("d_urodzenia", base.D[4]);
                   SqlAddParameterT<string>("nip", base.D[5]);
                   base.SqlOpenDml();
                }
            }
            else
            {
                // No row on or after the date exists, so the new row keeps the pre-edit master
                // values from poprzednie, and A20 runs only after this insert.
                base.s2 = "Insert into ka_persoa (id_ka_perso,d_zmiany,nazwisko,imie,imie2,pesel,d_urodzenia,nip) values(:_id,:d_zmiany,:nazwisko,:imie,:imie2,:pesel,:d_urodzenia,:nip) ";
                SqlSetCommand(base.s2);
                SqlAddParameter("_id", base._id);
                SqlAddParameterT<DateTime>("d_zmiany", qd_zmiany);
                SqlAddParameterT<string>("nazwisko", poprzednie[0]); // Muszą być wszystkie !!
                SqlAddParameterT<string>("imie", poprzednie[1]);
                SqlAddParameterT<string>("imie2", poprzednie[2]);
                SqlAddParameterT<string>("pesel", poprzednie[3]);
                SqlAddParameterT<DateTime>("d_urodzenia", poprzednie[4]);
                SqlAddParameterT<string>("nip", poprzednie[5]);
                base.SqlOpenDml();
                A20();

            }
            // Every path that passes the date check ends here, refreshing both grids and closing
            // the form.
            GridRefresh("HR01", base._id);
            base.GridRefresh("HR01D");
            base.CloseSpec();
        }

    }
}
