/*
 * Sets up the report's parameter form. It first sets shared display settings that every later WARS
 * call reads, then loads the analytic codes mapped to sub1 through sub8 for the current year into
 * an1 to an8. It then adds three input fields: a settlement-type combo, a numeric stage field and
 * a department combo. The year and month selector is added last.
 */
using System.Linq;
using QualaTro.Algor;
using System.Dynamic;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT3 : ReportBase
    {
        public void A99()
        {          
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
            numLength = 10;
            dotLength = 0;            
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Only mappings for the current year, module 'P' and variant '2' are read.
            s1 = @"
                                    select mapping_name,analityki
                                    from ks_wariant_kont
                                    where (rok,modul,wariant)=(:_rok,'P','2')
                                    order by mapping_name
                                ";
            
            SqlSetCommand(s1);
            SqlAddParameter<short>("_rok", rok);
            SqlOpenQuery();
            // All eight are cleared first, so any sub name with no row for this year ends up empty
            // and keeps no earlier value.
            an1 = "";
            an2 = "";
            an3 = "";
            an4 = "";
            an5 = "";
            an6 = "";
            an7 = "";
            an8 = "";
            // Each row is checked against all eight names. Rows with other mapping names are
            // ignored, and if a name appears twice, the later row overwrites the earlier one.
            while (SqlRead(out dynamic linia0))
            {                                        
                if (linia0[0] == "sub1")
                {
                    an1 = linia0[1];                    
                }
                if (linia0[0] == "sub2")
                {
                    an2 = linia0[1];                   
                }
                if (linia0[0] == "sub3")
                {
                    an3 = linia0[1];
                }
                if (linia0[0] == "sub4")
                {
                    an4 = linia0[1];                   
                    
                }
                if (linia0[0] == "sub5")
                {
                    an5 = linia0[1];                    
                }
                if (linia0[0] == "sub6")
                {
                    an6 = linia0[1];
                    
                }
                if (linia0[0] == "sub7")
                {
                    an7 = linia0[1];
                    
                }
                if (linia0[0] == "sub8")
                {
                    an8 = linia0[1];
                    
                }
            }
            // The choices are three fixed literal rows: v is the stored code and k the label
            // shown. Sorting by v gives AP, BM, CW.
            s2 = " select 'AP'::text as v, 'R,M,P Plan '::text as k "+
            "union "+
            " select 'BM'::text as v, 'R,M,P Meldunki z wykonania rzeczowego'::text as k "+
            "union "+
            "select 'CW'::text as v, 'R,M,P Wykonanie finansowe z księgowości'::text as k ";
            s2 += " order by v ";

            WARS("ComboBox", maxLength, numLength, dotLength, s2, dropDownStyle, maskEdit, "pmw", "", "", widocznosc, "Rodzaj rozliczenia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);


            // The stage field has no choice list and passes 1 for visibility instead of
            // widocznosc.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "etap", "", "", 1, "Etap  ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // s1 can be reused because the mapping query has already been read. The choices are
            // the 'NRZA' subanalytic codes for the year and ledger, and coalesce keeps a code with
            // no description from getting a null label.
            s1 = "SELECT ss.kods as v, ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'NRZA') order by ss.kods ";
            WARS("ComboBox", maxLength, numLength, dotLength, s1, dropDownStyle, "C", "so.sub3", "so.sub3", "so.sub3", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            ComboRokMc(true);            
        }
    }
}
