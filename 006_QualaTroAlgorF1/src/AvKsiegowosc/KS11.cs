/*
 * Checks a bank account entered on a form, in two handlers that read the form's fields into TGr
 * and then run database calls through SqlSetCommand, SqlAddParameter, SqlOpenQuery and ReadSelect.
 * A09 warns when the three account parts are already used elsewhere, shows the IBAN validation
 * message and sets the row's icolor to 11 or 0. It also requires prefix, currency symbol and SWIFT
 * address together for a currency account. A10 pads the parts to fixed widths and warns when
 * another record holds the same number.
 */
using QualaTro.Algor;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KS11 : AlgorBase
    {
        public void A09()
        {
            // id prefix bank1 bank2 bank3 "id_ks_waluta"
            TGr = (object)(ReadField(new string[] { "id" , "prefix", "bank1", "bank2", "bank3", "id_ks_waluta", "adresswitf" }));
            // The duplicate, IBAN and currency checks run only when all three account parts are
            // filled; otherwise nothing is checked and icolor is left as it was.
            if ((!(IsEmpty(TGr[2]))) && (!(IsEmpty(TGr[3]))) && (!(IsEmpty(TGr[4]))))
            {
                SqlSetCommand(" SELECT iksys.powtorzone_rach_bank( :_id::bigint,  :_bank1::character varying, :_bank2::character varying, :_bank3::character varying) ");
                SqlAddParameter("_id", TGr[0]);
                SqlAddParameterT<string>("_bank1", TGr[2]);
                SqlAddParameterT<string>("_bank2", TGr[3]);
                SqlAddParameterT<string>("_bank3", TGr[4]);
                SqlOpenQuery();
                TSprawdz = (object)(ReadSelect(0));
                // A non-empty first column names where the account is already used; this is only a
                // warning and does not change result.
                if(TSprawdz[0] != "")
                {
                    ShowM("Podany rachunek bankowy występuje już u:\n" + TSprawdz[0], "Bank");
                }
                rb = Trim(TGr[2]) + Trim(TGr[3]) + Trim(TGr[4]);
                // A null prefix becomes PL inside the query, so the IBAN is validated as Polish by
                // default.
                SqlSetCommand(" SELECT iksys.validate_iban(:_bank1::character varying, :_bank2::character varying, :_bank3::character varying, coalesce(:prefix::text,'PL'::text)) ");
                SqlAddParameter("_bank1", Trim(TGr[2]));
                SqlAddParameter("_bank2", Trim(TGr[3]));
                SqlAddParameter("_bank3", Trim(TGr[4]));
                SqlAddParameterT<string>("prefix", TGr[1]);
                SqlOpenQuery();
                TWynik = (object)(ReadSelect(0));
                if ((!(IsEmpty(TWynik[0]))))
                {
                    ShowM(TWynik[0], "Bank");
                    // Code 11 marks the row as failing validation; A10's duplicate query skips
                    // rows with a non-zero icolor.
                    SaveField("icolor", 11);
                }
                else
                {
                    SaveField("icolor", 0);
                }
                // A currency symbol, a SWIFT address or a prefix other than PL makes this a
                // currency account; each missing field then gets its own message and sets result
                // to false, so several messages can appear.
                if ((!(IsEmpty(TGr[5]))) || (!(IsEmpty(TGr[6]))) || Coalesce(TGr[1], "PL") != "PL") {
					if ((IsEmpty(TGr[1]))) {
						ShowM("Przy rachunku walutowym należy uzupełnić także 'Prefix'", "Bank");
						result = false;
					}
					if ((IsEmpty(TGr[5]))) {
						ShowM("Przy rachunku walutowym należy uzupełnić także 'Symbol waluty'", "Bank");
						result = false;
					}
					if ((IsEmpty(TGr[6]))) {
						ShowM("Przy rachunku walutowym należy uzupełnić także 'Adres SWIFT'", "Bank");
						result = false;
					}
				}
				

            }
        }


        public void A10()
        {
            //  id bank1 bank2 bank3
            TGr = (object)(ReadField(new string[] { "id" , "bank1", "bank2", "bank3" }));
            ch = (object)("0");
            
            // Each part is left-padded with zeros to 2, 8 and 16 characters, e.g. 12, 1090 and
            // 1234 become 12 + 00001090 + 0000000000001234, a 26-character value compared with the
            // stored parts joined unpadded.
            rb = PadLeft(Trim(TGr[1]), 2, ch) + PadLeft(Trim(TGr[2]), 8, ch) + PadLeft(Trim(TGr[3]), 16, ch);
            // Only rows not marked wrong by A09 (icolor 0 or null, not 11) are matched; the holder
            // is found through the row's contractor person or its contractor.
            s1 = (object)("\r\n            \t\t\tSELECT k.nr_kontr\r\n            \t\t\tFROM ks_rach_bank b\r\n            \t\t\tLEFT JOIN kontr_perso kp ON kp.id=b.id_kontr_perso\r\n            \t\t\tLEFT JOIN kontr k ON k.id=coalesce(kp.id_kontr,b.id_kontr)\r\n            \t\t\tWHERE b.bank1||b.bank2||b.bank3=:r AND aktyw=false AND b.id<>:_id AND coalesce(b.icolor,0)=0 LIMIT 1\r\n            \t\t");
            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("r", this.rb);
            this.SqlAddParameter("_id", TGr[0]);
            this.SqlOpenQuery();
            this.TWynikR = (object)(this.ReadSelect(0));
            // When IsSelect is set, the contractor number of the single row allowed by LIMIT 1 is
            // shown as a warning; result is not changed.
            if ((this.IsSelect))
            {
                this.opis = (object)("Rachunek bankowy występuje już u kontrahenta o numerze " + this.TWynikR[0]) + " !";
                this.ShowM(this.opis, "Bank");
            }
        }
    }
}
