/*
 * Validates a counterparty's bank account record. A09 checks the three account parts with a
 * database IBAN function, sets a colour flag from its answer and requires prefix, currency and
 * SWIFT address for currency accounts. A10 warns when the same account number is already on
 * another row.
 */
using System.Data.Common;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class KSRACHBANKKONTR : AlgorBase
	{
		public void A09()
		{
			TGr = ReadField("id","prefix","bank1","bank2","bank3","id_ks_waluta","adresswitf");
			if(!IsEmpty(TGr[2]) && !IsEmpty(TGr[3]) && !IsEmpty(TGr[4]))
			{
				rb = Trim(TGr[2]) + Trim(TGr[3]) + Trim(TGr[4]);
				//sprawdzenie poprawności rachunku bankowego
				SqlSetCommand(@" SELECT iksys.validate_iban(:_bank1::character varying, :_bank2::character varying, :_bank3::character varying, coalesce(:prefix::text,'PL'::text)) ");
				SqlAddParameter("_bank1",Trim(TGr[2]));
				SqlAddParameter("_bank2",Trim(TGr[3]));
				SqlAddParameter("_bank3",Trim(TGr[4]));
				// The prefix may be empty, and the SQL then falls back to PL.
				SqlAddParameterT<string>("prefix",TGr[1]);
				SqlOpenQuery(0);
				TWynik = (object[])ReadSelect(0);
				// A non-empty answer is shown as the error text and marks the row with colour 11;
				// an empty answer resets the colour to 0.
				if (!IsEmpty(TWynik[0]))
				{
					ShowM(TWynik[0],"Bank",0,2);
					SaveField("icolor",11);
				}
				else
					SaveField("icolor",0);

				// An empty prefix counts as PL, so this branch runs only for a set currency, a set
				// SWIFT address or a non-PL prefix. Each missing field gives its own message.
				if(!IsEmpty(TGr[5]) || !IsEmpty(TGr[6]) || Coalesce(TGr[1],"PL")!="PL")
				{
					if (IsEmpty(TGr[1]))
					{
						ShowM("Przy rachunku walutowym należy uzupełnić także 'Prefix'", "Bank",0,2);
						result = false;
					}
					if (IsEmpty(TGr[5]))
					{
						ShowM("Przy rachunku walutowym należy uzupełnić także 'Symbol waluty'", "Bank",0,2);
						result = false;
					}
					if (IsEmpty(TGr[6]))
					{
						ShowM("Przy rachunku walutowym należy uzupełnić także 'Adres SWIFT'", "Bank",0,2);
						result = false;
					}
				}
			}
		}
		
		public void A10()
		{
			TGr = ReadField("id","bank1","bank2","bank3");
			ch = "0";
			// The parts are padded to 2, 8 and 16 digits, so "5" becomes "05" and the key is 26
			// characters, compared with the joined stored columns.
			rb = PadLeft(Trim(TGr[1]),2,ch) + PadLeft(Trim(TGr[2]),8,ch) + PadLeft(Trim(TGr[3]),16,ch);
			
			// Skips the current id and rows with a non-zero colour, such as those flagged by A09.
			s1 = @"
            			SELECT k.nr_kontr
            			FROM ks_rach_bank b
            			LEFT JOIN kontr_perso kp ON kp.id=b.id_kontr_perso
            			LEFT JOIN kontr k ON k.id=coalesce(kp.id_kontr,b.id_kontr)
            			WHERE b.bank1||b.bank2||b.bank3=:r AND aktyw=false AND b.id<>:_id AND coalesce(b.icolor,0)=0 LIMIT 1
            		";
			SqlSetCommand(s1);
			SqlAddParameter("r",rb);
			SqlAddParameter("_id",TGr[0]);
			SqlOpenQuery(0);
			TWynikR = (object[])ReadSelect(0);
			// A match only shows a warning and leaves result unchanged.
			if(IsSelect)
			{
				opis="Rachunek bankowy występuje już u kontrahenta o numerze "+TWynikR[0]+" !";
				ShowM(opis,"Bank",0,2);
		    }
		}
	}
}
