/*
 * Moves the order whose id is in field id_mg_zam_obce to a cost-estimate item of another project.
 * The user first picks a project, then an item of that project, and a database function makes the
 * change. Both pick lists come from SQL queries that return v as the value and k as the label.
 * Cancel or an empty choice at either step stops with no change; afterwards any returned message
 * is shown and three grids are refreshed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    #region BPRO10ZA
    /// <summary>
    /// Zmień projekt zamówienia na wybraną pozycję kosztorysu z innego projektu
    /// </summary> 
    
    public class BPRO10ZA : AlgorBase
    {
        public void A00()
        {
            #region Procedura
            T = ReadField( "id_mg_zam_obce");

            if (IsEmpty(T[0]))
            { return;}
            st = GridSelRow( );

            if (IsEmpty( st )) st = ToString(T[0]);
            // Offers only register K projects that have a number and a status other than 100,
            // where a null status counts as 0. lpad turns nr_projekt 42 into 0042 in the label.
            sel = "select  p.id  as v,rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2 as k from produkcja.projekt p left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr where rejestr='K' and nr_projekt is not null  and coalesce(p.status,0)<>100 order by k  desc";
            id = "";
            id = MyInputBox("ComboBox", "Wybierz nowy projekt", id, sel);
            if (id=="Cancel" || IsEmpty(id)) { return; }
            
            // Convert.ToInt64 turns the chosen id into a number before it is joined into the SQL.
            // The ~ regex keeps only items whose zrodlo contains M or H.
            sel1 = "select id as v,sciezka_t||' '||zrodlo||'  '||coalesce(nazwa,'') as k from produkcja.kosztorys where zrodlo~'M|H' and id_table="+ToString(Convert.ToInt64(id))+" order by sciezka";
            string e = "";
            e = MyInputBox("ComboBox", "Wybierz pozycje kosztorysu", e, sel1);
            if (e=="Cancel" || IsEmpty(e)) { return; }
            
            SqlSetCommand(" SELECT produkcja.zamowienie_zmiana_projektu(:idzam::bigint, :idkosz::bigint) ");
            // The order id comes from the field read at the start, not from the selected grid row.
            SqlAddParameterT<long>("idzam" ,T[0]);
            SqlAddParameterT<long>("idkosz" ,e);
            SqlOpenQuery();
            KOM = (object[])ReadSelect();

            // A non-empty first column in the function's result is shown to the user as a message.
            if (KOM[0]!=("")) { ShowM(KOM[0],"Komunikat",0,2); }
            
             
            GridRefreshMyForm( "PRO01");
            GridRefresh("PRO01Z");
            GridRefreshMyForm( "PRO01DM");

            #endregion
        }

    }
    #endregion

}
