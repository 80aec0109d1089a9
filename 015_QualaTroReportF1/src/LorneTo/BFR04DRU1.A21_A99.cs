/*
 * A21 runs two parameterized queries, one joining a record to its counterparty's bank account and
 * one reading a user's real name, then fills the <<osoba>> and <<konto>> placeholders of an RTF
 * template section and draws it; A99 only sets x.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{   
    public partial class BFR04DRU1 : ReportBase {
        public void A21() {
            tp = Tabl(-1,-1,-1,-1,1,2,-1,3);
            DTVDru("SUMA","p04","tp");
            // The bank account is built from the three bank columns, joined with single spaces.
            s3 = @"
            	select
            		rach.bank1||' '||rach.bank2||' '||rach.bank3 as konto
            	from ks_notaods nota
            	left join kontr_perso kont on nota.id_kontr_perso=kont.id
            	left join kontr kontr on kont.id_kontr=kontr.id
            	left join ks_rach_bank rach on kontr.id_ks_rach_bank=rach.id
            	where nota.id=:_id
            	";
            SqlSetCommand(s3);
            SqlAddParameter("_id",t[8]);
            SqlOpenQuery(2);
            Konto=ReadSelect(2);
             
            SqlSetCommand(@" SELECT real_name FROM iksys.users WHERE osoba=:_osoba ");
            SqlAddParameter("_osoba",t1[7]);
            SqlOpenQuery(3);
            Osoba=ReadSelect(3);
	
            // The section name is built by appending ToString(Kont[9]) to the fixed prefix.
            RtfToSpoolStream(sciezka, "OSOBA","##"+@"NOTAODSETKOWA2"+ToString(Kont[9]), "##");	
            Param("OSOBA_POLA","<<osoba>>","<<konto>>");
            // Only the first element of each query result is used, in the same order as the
            // placeholders on the previous line.
            Param("OSOBA_WART", Osoba[0], Konto[0]);
             
            LineMin(0, 40) ;
            Draw("RTF", 10, 0, 180, 5, "OSOBA", "OSOBA_POLA", "OSOBA_WART", 1,0) ;
                        
            
            // This removes the SUMA entry registered at the start of A21.
            DTVRemove("SUMA");    }
        
        public void A99() {
            x = 1;
        }
    }
}
