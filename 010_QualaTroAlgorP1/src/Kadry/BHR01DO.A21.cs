/*
 * Overwrites up to six personal fields of one ka_persoa row (surname, first names, pesel, birth
 * date, nip), one UPDATE per field, skipping any field whose DANE entry is empty. Every UPDATE
 * targets the row whose id_ka_perso equals _id and whose d_zmiany is later than qd_zmiany. DANE,
 * _id and qd_zmiany must be set before A21 runs.
 */
namespace QualaTro.Algor.P1.Kadry
{
    using System;



    public partial class BHR01DO : AlgorBase
    {
        public void A21()
        {
            // Fields are independent: an empty entry skips only its own UPDATE, and the remaining
            // fields are still written.
            if (!this.IsEmpty(this.DANE[0]))    /*nazwisko*/
            {
                // If the row's d_zmiany is not later than qd_zmiany, the WHERE matches nothing and
                // the field keeps its old value.
                this.SqlSetCommand("Update ka_persoa set nazwisko=:wartosc where id_ka_perso=:_id and d_zmiany>:d_zmiany ");
				// Each block sets a fresh command and binds all three parameters before SqlOpenDml
				// executes it.
				this.SqlAddParameter("_id", this._id);
				this.SqlAddParameterT<string>("wartosc", this.DANE[0]);
				this.SqlAddParameterT<DateTime>("d_zmiany", this.qd_zmiany);

				this.SqlOpenDml();
            }
            if (!this.IsEmpty(this.DANE[1]))    /*imie*/
            {
                this.SqlSetCommand("Update ka_persoa set imie=:wartosc where id_ka_perso=:_id and d_zmiany>:d_zmiany ");
				this.SqlAddParameter("_id", this._id);
				this.SqlAddParameterT<string>("wartosc", this.DANE[1]);
				this.SqlAddParameterT<DateTime>("d_zmiany", this.qd_zmiany);

				this.SqlOpenDml();
            }
            if (!this.IsEmpty(this.DANE[2]))    /*imie2*/
            {
                this.SqlSetCommand("Update ka_persoa set imie2=:wartosc where id_ka_perso=:_id and d_zmiany>:d_zmiany ");
				this.SqlAddParameter("_id", this._id);
				this.SqlAddParameterT<string>("wartosc", this.DANE[2]);
				this.SqlAddParameterT<DateTime>("d_zmiany", this.qd_zmiany);

				this.SqlOpenDml();
            }
            if (!this.IsEmpty(this.DANE[3]))    /*pesel*/
            {
                this.SqlSetCommand("Update ka_persoa set pesel=:wartosc where id_ka_perso=:_id and d_zmiany>:d_zmiany ");
				this.SqlAddParameter("_id", this._id);
				// Width is forced to exactly 11: "123" gains eight trailing spaces, while a
				// 13-character value keeps only its first 11.
				this.SqlAddParameterT<string>("wartosc", this.Substring(this.PadRight(this.DANE[3], 11, " "), 0, 11));
				this.SqlAddParameterT<DateTime>("d_zmiany", this.qd_zmiany);

				this.SqlOpenDml();
            }
            if (!this.IsEmpty(this.DANE[4]))    /*d_urodzenia*/
            {
                this.SqlSetCommand("Update ka_persoa set d_urodzenia=:wartosc where id_ka_perso=:_id and d_zmiany>:d_zmiany ");
				this.SqlAddParameter("_id", this._id);
				// The birth date is bound as a DateTime, unlike the string fields.
				this.SqlAddParameterT<DateTime>("wartosc", this.DANE[4]);
				this.SqlAddParameterT<DateTime>("d_zmiany", this.qd_zmiany);

				this.SqlOpenDml();
            }
            if (!this.IsEmpty(this.DANE[5]))    /*nip*/
            {
                this.SqlSetCommand("Update ka_persoa set nip=:wartosc where id_ka_perso=:_id and d_zmiany>:d_zmiany ");
				this.SqlAddParameter("_id", this._id);
				// Same fixed-width handling as pesel, at 14 characters.
				this.SqlAddParameterT<string>("wartosc", this.Substring(this.PadRight(this.DANE[5], 14, " "), 0, 14));
				this.SqlAddParameterT<DateTime>("d_zmiany", this.qd_zmiany);

				this.SqlOpenDml();
            }
        }
    }
}
