/*
 * Checks the bank account on the current record. First, a database function looks for the same
 * account elsewhere, and any text it returns is shown as a warning. When all three account parts
 * are filled, a second function validates the account and icolor is set to reflect the outcome.
 * For a foreign-currency account, the prefix, currency and SWIFT address must also be filled, or
 * result becomes false.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc {
    public partial class KSRACHBANK: AlgorBase {
        public void A09() {
            // Positions used below are 0 id, 1 prefix, 2 to 4 the account parts, 5 currency and 6
            // SWIFT address.
            this.TGr = ReadField("id", "prefix", "bank1", "bank2", "bank3", "id_ks_waluta", "adresswitf");
            this.SqlSetCommand(" SELECT iksys.powtorzone_rach_bank( :_id::bigint,  :_bank1::character varying, :_bank2::character varying, :_bank3::character varying) ");
            this.SqlAddParameter("_id", TGr[0]);
            this.SqlAddParameterT<string>("_bank1", TGr[2]);
            this.SqlAddParameterT<string>("_bank2", TGr[3]);
            this.SqlAddParameterT<string>("_bank3", TGr[4]);
            this.SqlOpenQuery();
            this.TSprawdz = this.ReadSelect();
            // A duplicate is only reported; it does not set result to false.
            if ((TSprawdz[0] != "")) {
                ShowM(("Podany rachunek bankowy występuje już u:\n" + TSprawdz[0]), "Bank", 0, 2);
            }
            if (!IsEmpty(TGr[2]) && !IsEmpty(TGr[3]) && !IsEmpty(TGr[4])) {
                this.rb = Trim(TGr[2]) + Trim(TGr[3]) + Trim(TGr[4]);
                // The parts are trimmed here, unlike in the duplicate query, and a null prefix
                // falls back to PL inside the SQL.
                this.SqlSetCommand(" SELECT iksys.validate_iban(:_bank1::character varying, :_bank2::character varying, :_bank3::character varying, coalesce(:prefix::text,'PL'::text)) ");
                this.SqlAddParameter("_bank1", Trim(TGr[2]));
                this.SqlAddParameter("_bank2", Trim(TGr[3]));
                this.SqlAddParameter("_bank3", Trim(TGr[4]));
                this.SqlAddParameterT<string>("prefix", TGr[1]);
                this.SqlOpenQuery();
                this.TWynik = this.ReadSelect();
                // A returned message sets icolor to 11, and a clean result resets it to 0.
                if (!IsEmpty(TWynik[0])) {
                    ShowM(TWynik[0], "Bank", 0, 2);
                    this.SaveField("icolor", 11);
                }
                else
                    this.SaveField("icolor", 0);
                // Currency, SWIFT or a prefix other than PL marks the account as foreign. For
                // example, prefix DE with no currency fails the currency check. Each missing field
                // gets its own message.
                if (!IsEmpty(TGr[5]) || !IsEmpty(TGr[6]) || Coalesce(TGr[1], "PL") != "PL") {
                    if (IsEmpty(TGr[1])) {
                        ShowM("Przy rachunku walutowym należy uzupełnić także 'Prefix'", "Bank", 0, 2);
                        this.result = false;
                    }
                    if (IsEmpty(TGr[5])) {
                        ShowM("Przy rachunku walutowym należy uzupełnić także 'Symbol waluty'", "Bank", 0, 2);
                        this.result = false;
                    }
                    if (IsEmpty(TGr[6])) {
                        ShowM("Przy rachunku walutowym należy uzupełnić także 'Adres SWIFT'", "Bank", 0, 2);
                        this.result = false;
                    }
                }
            }
        }
    }
}
