/*
 * Checks a pl_listy row before it is changed: A04 and A06 look up the master record's id, then set
 * result to false and return when the row's status is set, or, for idfirm WPK with a payout date
 * before today, when Haslo2 returns false.
 */
namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN03S : AlgorBase
    {
        
        public void A04()
        {
            T = ReadFieldMaster("id");
            // coalesce turns a null status or payout date into false, so a missing value neither
            // blocks the row nor asks for the second password.
            SqlSetCommand(" SELECT coalesce(status,false),coalesce(d_wyplaty<now()::date,false) from pl_listy where id=:id ");
            SqlAddParameter("id", T[0]);
            SqlOpenQuery();
            T1 = ReadSelect();
            if (T1[0])
            {
                ShowM("Lista zablokowana "  ,"Płace");
                // When every check passes, result is not assigned here and keeps its earlier
                // value.
                result=false;
                return;
            }
            // Both must hold: at any other idfirm a past payout date passes.
            if ((T1[1]) && (idfirm=="WPK"))
            {
                ShowM("Data wypłaty już jest archiwalna - konieczne jest drugie hasło żeby poprawiać wypłatę","Płace");
                this.b=Haslo2();
                if (this.b==false) 
                {
                    this.result=false;
                    return;
                }
            }
        } 
        
        public void A05()
        {
            this.A03() ;
        }
        
        public void A06()
        {
            T = ReadFieldMaster("id");
            SqlSetCommand(" SELECT coalesce(status,false),coalesce(d_wyplaty<now()::date,false) from pl_listy where id=:id ");
            SqlAddParameter("id", T[0]);
            SqlOpenQuery();
            T1 = ReadSelect();
            if (T1[0])
            {
                // Same checks as A04; only this message differs.
                ShowM("Lista zablokowana - nie można poprawiać","Płace");
                result=false;
                return;
            }
            if ((T1[1]) && (idfirm=="WPK"))
            {
                ShowM("Data wypłaty już jest archiwalna - konieczne jest drugie hasło żeby poprawiać wypłatę","Płace");
                this.b=Haslo2();
                if (this.b==false) 
                {
                    this.result=false;
                    return;
                }
            }
        } 
    }
}
