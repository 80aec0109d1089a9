/*
 * Checks a bank-account record on its form against the database and warns the user when a check
 * fails. Each handler reads its values with ReadField into the shared TGr array and builds the
 * joined account number in the shared rb. Validation reports problems with ShowM, stores an icolor
 * flag on the record and clears result. The duplicate check searches other stored accounts for the
 * same number and names the counterparty holding it.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KSRACHBANKKONTRV2 : AlgorBase
    {
        public void A01()
        {


            _panel = MasterMasterPanelName();
            // The extra button is hidden for every master panel except KR05RAP and BF01WYC.
            if (_panel != "KR05RAP" && _panel != "BF01WYC")
                HideButton("BKSRACHBANKKONTRV2DOD", true);




        }
        public void A09()
        {
            TGr = ReadField("id", "prefix", "bank1", "bank2", "bank3", "id_ks_waluta", "adresswitf");
            ch = "0";


            // Nothing is validated, and icolor is left as it was, unless all three account parts
            // are filled in.
            if (!IsEmpty(TGr[2]) && !IsEmpty(TGr[3]) && !IsEmpty(TGr[4]))
            {
                rb = Trim(TGr[2]) + Trim(TGr[3]) + Trim(TGr[4]);
                SqlSetCommand(" SELECT iksys.validate_iban(:_bank1::character varying, :_bank2::character varying, :_bank3::character varying, coalesce(:prefix::text,'PL'::text)) ", 0);
                SqlAddParameter("_bank1", Trim(TGr[2]));
                SqlAddParameter("_bank2", Trim(TGr[3]));
                SqlAddParameter("_bank3", Trim(TGr[4]));
                // A null prefix becomes 'PL' through the SQL coalesce.
                SqlAddParameterT<string>("prefix", TGr[1]);
                SqlOpenQuery();
                TWynik = ReadSelect();
                // Any non-empty text returned by the function is shown as an error, and icolor 11
                // marks the record; otherwise icolor is reset to 0.
                if (!IsEmpty(TWynik[0]))
                {
                    ShowM(TWynik[0], "Bank", 0, 2);
                    SaveField("icolor", 11);
                }
                else
                {
                    SaveField("icolor", 0);
                }
                // The account counts as foreign when currency or SWIFT is set, or when the prefix
                // is anything but PL (empty counts as PL). Each missing field gets its own message
                // and clears result.
                if (!IsEmpty(TGr[5]) || !IsEmpty(TGr[6]) || Coalesce(TGr[1], "PL") != "PL")
                {
                    if (IsEmpty(TGr[1]))
                    {
                        ShowM("Przy rachunku walutowym należy uzupełnić także 'Prefix'", "Bank", 0, 2);
                        result = false;
                    }
                    if (IsEmpty(TGr[5]))
                    {
                        ShowM("Przy rachunku walutowym należy uzupełnić także 'Symbol waluty'", "Bank", 0, 2);
                        result = false;
                    }
                    if (IsEmpty(TGr[6]))
                    {
                        ShowM("Przy rachunku walutowym należy uzupełnić także 'Adres SWIFT'", "Bank", 0, 2);
                        result = false;
                    }
                }
            }
        }
        public void A10()
        {
            TGr = ReadField("id", "bank1", "bank2", "bank3");
            ch = "0";
            // Each part is padded on the left with '0' to 2, 8 and 16 characters, so bank2 "12"
            // becomes "00000012".
            rb = PadLeft(Trim(TGr[1]), 2, ch) + PadLeft(Trim(TGr[2]), 8, ch) + PadLeft(Trim(TGr[3]), 16, ch);
            // The match covers other rows only, with aktyw false and icolor 0 or null. The owner
            // comes from kontr_perso when linked, otherwise from the row's own id_kontr.
            s1 = @"
            			SELECT k.nr_kontr
            			FROM ks_rach_bank b
            			LEFT JOIN kontr_perso kp ON kp.id=b.id_kontr_perso
            			LEFT JOIN kontr k ON k.id=coalesce(kp.id_kontr,b.id_kontr)
            			WHERE b.bank1||b.bank2||b.bank3=:r AND aktyw=false AND b.id<>:_id AND coalesce(b.icolor,0)=0 LIMIT 1
            		";
            SqlSetCommand(s1);
            SqlAddParameter("r", rb);
            SqlAddParameter("_id", TGr[0]);
            SqlOpenQuery();
            TWynikR = ReadSelect();
            // Only the first match is reported; this is a warning and result is left unchanged.
            if (IsSelect)
            {
                opis = "Rachunek bankowy występuje już u kontrahenta o numerze " + TWynikR[0] + " !";
                ShowM(opis, "Bank", 0, 2);
            }
        }
    }
}
