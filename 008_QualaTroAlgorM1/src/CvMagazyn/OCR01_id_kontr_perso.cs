/*
 * Checks the id_kontr_perso field when it changes and clears it if the linked contractor is
 * flagged blokada_ksi. A01 stores the field's value in TT1, and A03 compares its fresh read
 * against it, so A01 must run first.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class OCR01_id_kontr_perso : AlgorBase
    {
        public void A01()
        {
            this.TT1 = this.ReadField("id_kontr_perso", "zlepr");
        }

        public void A03()
        {
            this.TT2 = this.ReadField("id_kontr_perso", "id", "zlepr");
            if (!this.IsEmpty(this.TT2[0]))
            {
                this.SaveField("f_id_kontr_perso", this.TT2[0]);
            }

            // Only a changed value triggers the database check.
            if (!Equals(this.TT1[0], this.TT2[0]))
            {
                // The check also runs when the third value read is null, because Coalesce turns it
                // into "K".
                if (!this.IsEmpty(this.TT2[0]) && this.Coalesce(this.TT2[2], "K") == "K")
                {
                    this.s = @"
                            SELECT coalesce(k.blokada_ksi,false), 
                                   coalesce(k.skrot, k.nip) 
                            FROM kontr_perso p 
                            LEFT JOIN kontr k ON p.id_kontr = k.id 
                            WHERE p.id = :_id
                         ";
                    this.SqlSetCommand(this.s);
                    this.SqlAddParameterT<long>("_id", this.TT2[0]);
                    this.SqlOpenQuery();
                    this.TR = this.ReadSelect();
                    if (this.IsSelect)
                    {
                        // TR[0] is false when no contractor row joins, thanks to the coalesce in
                        // the query.
                        if (this.TR[0])
                        {
                            this.SaveField("id_kontr_perso", this.NULL);
                            this.ShowM("Kontrahent \n" + this.TR[1] + "\n jest zablokowany do księgowania", "Komunikat", 0, 2);
                        }
                    }
                }
            }
        }
    }
}
