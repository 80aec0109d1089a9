/*
 * Prints the closing rows of one section: a "Razem" row with the six kw_ amounts, amounts in words
 * and bank account rows chosen by the print flags, then A71 and an optional RTF block, and last
 * adds the six amounts into the matching rkw_ running totals.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiSaldaEuro {
	public partial class SALDAPOTWWAL : ReportBase {    
        public void A02() {
            LineMove(-1, "p03");
            DruP("p03","","","","","","","","","","","","","","");
            DruP("p02","","","","","Razem","",kw_nal,kw_zob,kw_ods,kw_nalw,kw_zobw,kw_odsw);
            LineMove(1, 05);

            if(druk_zl) {
                // A value "Z" in n_z skips the receivables-in-words line, "N" skips the
                // liabilities one, and any other value prints both.
                if(n_z != "Z")
                    DruY("e03","","Słownie należności zł. ",Slownie(kw_nal));

                if(n_z != "N")
                    DruY("e03","","Słownie zobowiązania zł. ",Slownie(kw_zob));
            }

            if(druk_wal && n_z != "Z") 
                DruY("e03","","Słownie należności "+wal, SlownieW(kw_nalw,wal,"/100"));
            
            if(druk_wal && n_z != "N") 
                DruY("e03","","Słownie zobowiązania "+wal, SlownieW(kw_zobw,wal,"/100"));

            LineMove(1, 03);
            if(druk_bank_zl) {
                if(druk_zl)
                    DruP("k02","","Rachunek bankowy zł  ",kontob);
            }

            if(druk_bank_wal && druk_wal)  {
                DruP("k02","","Rachunek bankowy "+wal,kontobw);   
            }

            abcNADRUK="B";   //podpinamy nadruk, który jest na poniższej funkcji !!!
            A71();

            if(druk1 == false) {
                Param("RTF2"+c_kontr,Osoba[0],Osoba[1]);
                // The parameter key carries c_kontr, so each value of c_kontr gets its own RTF2
                // entry.
                Draw("RTF",5,0,185,5,"RTF2","RTF2_POLA", "RTF2"+c_kontr);
            }

            // This adds on every call, so calling A02 twice for one section counts its amounts
            // twice.
            rkw_nal +=kw_nal;
            rkw_zob +=kw_zob;
            rkw_ods +=kw_ods;
            rkw_nalw +=kw_nalw;
            rkw_zobw +=kw_zobw;
            rkw_odsw +=kw_odsw;
        }
    }
}
