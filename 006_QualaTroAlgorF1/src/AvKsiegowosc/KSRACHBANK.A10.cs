/*
 * Warns when the entered bank account number is already stored on another record. The three
 * account parts are padded and joined, then matched against other rows of ks_rach_bank, and the
 * first match's contractor number is shown in a message.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc {
    public partial class KSRACHBANK: AlgorBase {
        public void A10() {
            this.TGr = this.ReadField("id", "bank1", "bank2", "bank3");
            // Parts are left-padded with zeros to 2, 8 and 16 digits, giving 26 characters; for
            // example "5" becomes "05".
            this.ch = "0";
            this.rb = PadLeft(Trim(this.TGr[1]), 2, ch) + PadLeft(Trim(this.TGr[2]), 8, ch) + PadLeft(Trim(this.TGr[3]), 16, ch);
            // The stored parts are joined without padding, so they match only if they were stored
            // already padded. LIMIT 1 names just one contractor.
            this.s1 = @"
            			SELECT k.nr_kontr
            			FROM ks_rach_bank b
            			LEFT JOIN kontr_perso kp ON kp.id=b.id_kontr_perso
            			LEFT JOIN kontr k ON k.id=coalesce(kp.id_kontr,b.id_kontr)
            			WHERE b.bank1||b.bank2||b.bank3=:r AND aktyw=false AND b.id<>:_id AND coalesce(b.icolor,0)=0 LIMIT 1
            		";
            SqlSetCommand(s1);
            SqlAddParameter("r", this.rb);
            // Excluding the current id stops the record from matching itself.
            SqlAddParameter("_id", this.TGr[0]);
            this.SqlOpenQuery();
            this.TWynikR = this.ReadSelect();
            // This finding only warns and never blocks the save.
            if (this.IsSelect) {
                this.opis = ("Rachunek bankowy występuje już u kontrahenta o numerze " + this.TWynikR[0] + " !");
                ShowM(this.opis, "Bank", 0, 2);
            }
        }
    }
}
