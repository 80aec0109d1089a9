/*
 * Loads a comma-separated file into my_tabela, then reads its rows and, for each 26-character
 * account number in field 9 not yet in ks_rach_bank, inserts a bank account record built from
 * field 10 and counts it in i_dopisanych.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankImpMeritum
{
    public class MERITUMIMPRB : AlgorBase
    {
        public void A00()
        {
    		SqlSetCommand("SELECT idfirm FROM iksys.v_firma "); SqlOpenQuery(); TFirma = ReadSelect();
			i_dopisanych = 0; sr = ",";
    		T = Tabl("d","d","c","N","N","c","N","c","c","c","c","c","c","c");
            CsvToPg("",sr,"my_tabela","dd-mm-yyyy",1,false,"T");
            SqlSetCommand("select 'BB',* from my_tabela order by 3,2 desc"); SqlOpenQuery(1);
            dynamic wiersz;
            while (SqlRead(1, out wiersz))
            { 
                // Only account numbers of exactly 26 characters are handled; any other length is
                // skipped.
                rach_kontr = Trim(wiersz[9]); p = Length(rach_kontr); 
                if ( p == 26 )
                {
                    // Splits the account as 2+8+16 characters (positions 0-1, 2-9, 10-25) to match
                    // bank1, bank2 and bank3.
                    b1 = Substring(rach_kontr, 0, 2); b2=Substring(rach_kontr, 2, 8); b3=Substring(rach_kontr, 10, 16); 
                    SqlSetCommand(@" SELECT id, bank3 FROM ks_rach_bank where bank1 = :b_1 AND bank2 = :b_2 AND bank3 = :b_3 ");
                    SqlAddParameter("b_1",b1); SqlAddParameter("b_2",b2); SqlAddParameter("b_3",b3);
                    SqlOpenQuery(18); TKn = ReadSelect(18); 
                    // No matching row means the account is new.
                    if( !IsSelect )
                    {
                        i_dopisanych+=1;
                        // The name joins pipe parts 1 and 2, cut to 60 characters; the address
                        // joins parts 3 and 4, cut to 40.
                        s1 = @"
            							INSERT INTO ks_rach_bank (lp,skrot,adres,bank1,bank2,bank3)
            							VALUES (1,substring((split_part(:_skr,'|',1)||' '||split_part(:_skr,'|',2)) for 60),substring((split_part(:_skr,'|',3)||' '||split_part(:_skr,'|',4)) for 40),:b_1,:b_2,:b_3)
            						";
                        SqlSetCommand(s1);
                        SqlAddParameter("b_1",b1);SqlAddParameter("b_2",b2);SqlAddParameter("b_3",b3);
                        SqlAddParameterT<string>("_skr",wiersz[10]);
                        SqlOpenDml();
                    }
                }         
            }
            DTVRemove("BB");
        }
    }
}
