/*
 * Snapshots typ_cennik in A01, then A03 rereads it, shows cennik_kontr_rodzaj only for types 2 and
 * 4, and clears that field if the type changed; A01 must run first so T1 holds the earlier value.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPECWYC_typ_cennik : AlgorBase
    {
        public void A01()
        {
            this.T1 = this.ReadField(new[] { "typ_cennik" });
            // Empty counts as 0, so T1 and T2 compare equal when both are empty.
            if (IsEmpty(this.T1[0]))
                this.T1[0] = 0;
        }

        public void A03()
        {
            this.T2 = this.ReadField(new[] { "typ_cennik" });
            if (IsEmpty(this.T2[0]))
                this.T2[0] = 0;

            // CENNIK KONTRAHENTA
            if (this.T2[0] == 2 || this.T2[0] == 4)
                this.HideColumn("cennik_kontr_rodzaj", false);
            else
                this.HideColumn("cennik_kontr_rodzaj", true);

            // JAK ZMIENIE RODZAJ TO ZERUJE POLE "cennik_kontr_rodzaj"
            if (!Equals(this.T1[0], this.T2[0]))
                this.SaveField("cennik_kontr_rodzaj", this.NULL);
        }
    }
}
