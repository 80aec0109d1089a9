/*
 * Finishes a note printout: it looks up the note's bank account and the user's real name, draws
 * them as an RTF block, then either starts another copy pass or resets the copy counters.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR04DRU2 : ReportBase 
    {
        public void A21()
        {
            
        
            tp = Tabl(-1, -1, -1, -1,1,2,-1,3);  
            DTVDru("SUMA", "p04", "tp");
                b = true;

                // Joins the three bank fields with spaces, reaching the account through note,
                // contractor person and contractor; t[1] supplies the note id.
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
                SqlAddParameterT<long>("_id", t[1]);
                SqlOpenQuery(2);
                Konto = ReadSelect(2);

                // coalesce turns a null person into an empty string, so the comparison runs
                // against '' instead of against null.
                SqlSetCommand(" SELECT real_name FROM iksys.users WHERE osoba=coalesce(:_osoba,'') ");
                SqlAddParameterT<string>("_osoba", t1[7]);
                SqlOpenQuery(3);
                Osoba = ReadSelect(3);
                RtfToSpoolStream(sciezka, "OSOBA" + ToString(Kontr[9]), "##NOTAODSETKOWA2" + ToString(Kontr[9]), "##");
                Param("OSOBA_POLA", "<<osoba>>", "<<konto>>");
                // The set name carries t[1], so each note keeps its own values, given in the field
                // order osoba, then konto.
                Param("OSOBA_WART" + ToString(t[1]), Osoba[0], Konto[0]);
                LineMin(0, 40);

                Draw("RTF", 10, 0, 180, 5, "OSOBA", "OSOBA_POLA", "OSOBA_WART" + ToString(t[1]), 1, 0);
            

            DTVRemove("SUMA");

            licz_str = 1;
            // While licz_kop is at most il_kop, a new page is labelled "Kopia", the counter is
            // raised and algorithm 1 is run again.
            if (licz_kop <= il_kop)
            {
                
                org_kop = "Kopia";
                NowaStrona();
                PartAdd();
                id_old = -1;
                licz_kop = licz_kop + 1;
                RunAlgor(raport, 1);
            }
            // Restores the original label and counters for the next document.
            org_kop = "Oryginał";
            licz_kop = 1;
            licz_str = 1;
        }
    }
}
