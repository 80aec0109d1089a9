/*
 * Checks the project chosen on a warehouse document against produkcja.projekt. A01 keeps the
 * field's earlier value in TT1. A02 compares it with the current one, and only on a change queries
 * the project, then rejects it, warns, or copies its data.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01_id_projekt : AlgorBase
    {
        public void A01()
        {
            // TT1 keeps the previous project id so A02 can detect a change and write it back.
            TT1 = (System.Object[])ReadField("id_projekt");
        }
        
        public void A02()
        {
            TT2 = (System.Object[])ReadField("id_projekt", "opera", "id_mg_dowody");
            if (!Equals(TT1[0], TT2[0]))
            {
    // Columns are read back by index: 0 label, 1 status, 2 zlepr, 3 id_kontr_perso, 4 document
    // type, 5 execution date, 6 mg.valid_insert2 result.
    s1 = @" select rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2,
                               coalesce(status,0),
            				   p.zlepr,
                               p.id_kontr_perso,
            				   (select typdo from mg_dowody where id=:_id_dowody),to_char(data_wykonania,'yyyy.MM.dd'),
            				   mg.valid_insert2(:_id_projekt::bigint)
            			from produkcja.projekt p
            			left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr 
                        where p.id=:_id_projekt";
                SqlSetCommand( s1);
                SqlAddParameterT<long>("_id_projekt", TT2[0]);
                SqlAddParameterT<long>("_id_dowody", TT2[2]);
                SqlOpenQuery(0);
                TInd = (System.Object[])ReadSelect(0);
                if (IsSelect)
                {
                    if (TInd[1] == 100 && TInd[6] != "")
                    {
                        ShowM("Projekt " + TInd[0] + " jest zamknięty.\n Nie można wydawać na zamknięty projekt","Komunikat",0,2);
                        // Rejecting writes the earlier id back and sets result to false.
                        SaveField("id_projekt", TT1[0]);
                        result = false;
                        return;
                    }
                    if (!IsEmpty(TInd[5]))
                    {
                        ShowM("UWAGA !!! \n Projekt " + TInd[0] + " jest już wykonany z datą wykonania " + TInd[5],"Komunikat",0,2);
                        // A finished project only gets a warning, and the new id is kept.
                        SaveField("id_projekt", TT2[0]);
                        return;
                    }
                    // Only when opera is "2" are zlepr and id_kontr_perso copied from the project.
                    if ((TT2[1]=="2"))
                    {
                        SaveField("zlepr", TInd[2], "id_kontr_perso", TInd[3]);
                    }
                }
            }
        }
    }
}
