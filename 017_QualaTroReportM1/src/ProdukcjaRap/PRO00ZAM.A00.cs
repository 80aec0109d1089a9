using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ProdukcjaRap
{
    public partial class PRO00ZAM:ReportBase
    {
        /// <summary>
        /// Prints the order document; the panel name decides whether the record is
        /// read as a project (PRO00) or as a project offer.
        /// </summary>
        public void A00()
        {
            symbw="PLN";
            mpn=PanelName();
            if(mpn=="PRO00")
            {
                TGr=ReadField("id");
                // A project has no offer id, so the offer lookup is skipped and idf stays zero.
                idf=0;
            }else{
                TGr=ReadField("id_projekt");
                TF=ReadField("id");
                idf=TF[0];
                // Looks up the document type description from the PROPISMA dictionary, matched by
                // the offer's rodzaj code.
                s4=@"
            			SELECT
            				(select p.opis
            				 from firma_slownik f
            				 left join firma_slownik_poz p on p.id_firma_slownik = f.id
            				 where f.kods = 'PROPISMA' and p.kods = o.rodzaj)
            		    FROM produkcja.projekt_oferty o
            		    where id=:_idf
            		;
            			";
                SqlSetCommand(s4);
                SqlAddParameterT<long>("_idf", idf);
                SqlOpenQuery();
                TPISMA=ReadSelect();
            }
            raport="PRO00ZAM";
            RunAlgor(raport,90);
            Header("PRO00ZAM",91);
            netto=0;
            vat=0;
            wartosc=0;

            TOrder=Tabl(0);
            TKumul=Tabl(0);
            // Totals start at zero before sorting, since the closing block prints them.
            SqlSorti("t",TOrder,TKumul);

            // n runs 0 and 1: the first pass only measures the closing block (AutoMin(0)), the
            // second prints it once.
            for(int n=0;n<2;n++)
            {
                i=n;
                AutoMin(i);
                DruP("p02","","","","","RAZEM",netto,"",vat,wartosc);
                LineMove(2,"m02");
                // PLN spells the amount in words in złoty; any other currency uses its symbol with
                // hundredths.
                if(symbw=="PLN")
                {
                    slownie=Slownie(wartosc,"PLN");
                    wal="zł.";
                }else{
                    slownie=SlownieW(wartosc,symbw,"/100",symbw);
                    wal=symbw;
                }
                DruP("m03","Razem z Vat:",wartosc,wal,"","","","");
                DruP("m01","Słownie:",slownie,"","","","","");
                LineMove(1,"m01");
                DruP("m01","Temin realizacji:",TZam[3],"","","","","");
                // The person in charge is printed only for a project, not for an offer.
                if(mpn=="PRO00")
                {
                    DruP("m01","Osoba prowadząca:",TZam[18],"","","","","");
                }
                LineMove(5,"m02");
                DruP("m02","",TZam[14],"","",TZam[15],"","");
                DruP("m02","","......................................","","","......................................","","");
                DruP("m02","","Osoba wystawiająca","","","Osoba przyjmująca","","");
            }
        }
    }
}
