/*
 * Prints the closing part of one counterparty's settlement block: a totals row ("Razem") of
 * receivables and liabilities in złoty and in the currency held in wal, those amounts in words,
 * and bank account lines when a receivable is due. It then prints a signature RTF block when druk1
 * is false. Last, it adds the block's totals to running sums.
 */
using System;


namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU2 : Algor.ReportBase
    {
        
        public void A02()
        {
            Odbiorca = Tabl("", "", "", "", "", "", "", "", "");
            LineMove(-1, "p03");
            DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            DruP("p02", "","","","","Razem","",kw_nal, kw_nalw, kw_zob, kw_zobw);
            
            LineMove(1, 5);      
            // Receivables and liabilities in words
            if (druk_kwo_zl)
            {
                // Only non-zero totals are written out in words, so a zero receivable or liability
                // adds no line.
                if (kw_nal != (Decimal)0)
                {
                    DruY("e03", "","Słownie należności.zł.",Slownie(kw_nal));
                }
                if (kw_zob != (Decimal)0)
                {
                    DruY("e03", "","Słownie zobowiązania.zł.",Slownie(kw_zob));
                }
            }    

            if (druk_wal)
            {
                if (kw_nalw != (Decimal)0)
                {
                    DruY("e03", "", "Słownie nal." + wal, SlownieW(kw_nalw, wal, "/100"));
                }
                if (kw_zobw != (Decimal)0)
                {
                    DruY("e03", "", "Słownie zob." + wal, SlownieW(kw_zobw, wal, "/100"));
                }
            }
            LineMove(1 ,3);

            // Bank accounts
            if (druk_kwo_zl)
            {
                // Unlike the wording above, the account line needs a positive receivable, so a
                // zero or negative total omits it.
                if (kw_nal > (Decimal)0)
                {
                    DruP("k02", "", "Rachunek bankowy zł  ", kontob);                
                }

            }
            if  (druk_wal)
            {
                if (kw_nalw > (Decimal)0)
                {
                    DruP("k02", "", "Rachunek bankowy " + wal, kontobw);
                }
            }

            abcNADRUK = "B";
            A71();

            if (druk1 == false)
            {
                // Param stores values under the same "RTF2" + c_kontr key that Draw reads next, so
                // it must come first.
                Param("RTF2" + c_kontr, Osoba[0], Osoba[1], kontob);
                Draw("RTF",5,0,185,5,"RTF2","RTF2_POLA","RTF2" + c_kontr);
            }

            // Calculate total sum for (kwo, zob) = Nalezności+Zobowiązanie
            rkw_nal = rkw_nal + kw_nal;
            // Each call adds to these sums, so one call per block counts each block once.
            rkw_zob = rkw_zob + kw_zob;
            rkw_nalw = rkw_nalw + kw_nalw;
            rkw_zobw = rkw_zobw + kw_zobw;

        }

    }

}
