/*
 * Settles and reverses cost postings for the accounting month read from the form fields. A00 must
 * run first: it stops with a message when RMArchiw reports the month as archived, and otherwise
 * stores the user-month id in aaa and the document date, then runs the algorithm numbered r
 * between ProgressStart and ProgressStop. A01, A02, A10 and A40 each start their postings from
 * aaa, so they rely on A00 having set it, then add the branch o and a document symbol before
 * posting or deleting. A88 runs a database function for the chosen year, month, books and calendar
 * period.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.Koszty
{
namespace Kosztyrsa
{
public class ROZKOSZTRSA : ReportBase
{
    public void A00 ()
    {
            this._rok=this.ToInt(this.rokKal);
            this._mc=this.ToInt(this.mcKal);
            this._r=this.ToInt(this.rok);
            this._m=this.ToInt(this.mc); 
            // TN is true for an archived month, and the return below leaves aaa, the date and the
            // algorithm untouched.
            this.TN=this.RMArchiw("F1",this._r,this._m);
            if (this.TN)
                {
                this.ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Księgowość",0);
                return;
                }
            this.aaa=this.id_users_mc;
            this.d_ksi=this.Data();
            this.ZSINIT("d_dowodu",this.d_ksi);
            this.ProgressStart();
            this.RunAlgor(this.ToInt(this.r));
            this.ProgressStop();
    }
    public void A01()
    {
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial",this.o);
            this.ZSINIT("sdowo","KO1");
            this.ZSINIT("opis","Rozliczenie kosztów zaplecza");
            // Counting from 100 to 199 gives the strings "100" to "199", so each has three digits,
            // and the Substring call cuts a two-character piece from each to form the account
            // suffix after 503.
            for(int i=100;i<200;i++)
                    {
                    this.sam=this.Substring(this.ToString(i),1,2);
                    this.ll=this.ZSO("mw","503"+this.sam,"..");
                    // A suffix whose ZSO result is zero gets no ratio and no posting.
                    if (this.ll!=0)
                        {
                        this.lm=this.ZSO("mw","501...","..");
                        this.wsp=this.ZSWSP(this.ll,this.lm);
                        this.ZSN("mw","501xxx","..",1,"501xxx53",2,"503"+this.sam+"99",true,true);
                        }
                 }
            // Account 509 gets the same total, ratio and posting sequence as the 503 accounts, but
            // only once and with the 59 and 50999 suffixes.
            this.ZSINIT("opis","Rozliczenie kosztów ogólne budów");
            this.ll=this.ZSO("mw","509","..");
            this.lm=this.ZSO("mw","501...","..");
            this.wsp=this.ZSWSP(this.ll,this.lm);
            this.ZSN("mw","501xxx","..",1,"501xxx59",2,"50999",true,true);
    }
    public void A02()
    {
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial",this.o);
            this.ZSINIT("sdowo","KO2");
            this.ZSINIT("opis","Przeniesienie kosztów");
            // Each ZSP call names a source account, then a target after 1 and a target after 2.
            this.ZSP("sw","502","..",1,"735",2,"50299");
            this.ZSP("sw","550","..",1,"725",2,"55099");
            // przeniesienie calego kosztu sprzedazy
            this.ZSPRT("sw","501xxx","..",1,"711xxx1",2,"501xxx99");
            return;
    }
    public void A10 ()
    {
            this.ProgressStart();
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial",this.o);
            this.ZSINIT("sdowo","KOS");
            this.SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            this.SqlOpenDml();
            this.ProgressStop();
    }
    public void A88 ()
    {
            this.ProgressStart();
            // The named placeholders r, m, k, rk and mk are each filled by the SqlAddParameter
            // call with the same name below.
            this.SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
            this.SqlAddParameter("r",this.rok);
            this.SqlAddParameter("m",this.mc);
            this.SqlAddParameter("k",this.ksiegi);
            this.SqlAddParameter("mk",this.mcKal);
            this.SqlAddParameter("rk",this.rokKal);
            this.SqlOpenDml();
            this.ProgressStop();
    }
    public void A40()
    {
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial",this.o);
            this.x="";
            this.x=this.MyInputBox("TextBox","Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ",this.x,"");
            // Cancelling the dialog skips both deletion branches, but the grid is still refreshed
            // at the end.
            if (this.x!="Cancel")
            {
                // Empty input deletes all five cost symbols: KO1, KO2, KO3, KO4 and KOS.
                if (this.IsEmpty(this.x))
                    {
                    this.ProgressStart();
                    this.ZSDELSD(this.aaa,"KO1");
                    this.ZSDELSD(this.aaa,"KO2");
                    this.ZSDELSD(this.aaa,"KO3");
                    this.ZSDELSD(this.aaa,"KO4");
                    this.ZSDELSD(this.aaa,"KOS");
                    this.ProgressStop();
                    this.sm="Wszystkie dowody kosztowe zostały skasowane";
                    this.ShowM(this.sm,"Komunikat",0);
                    }
                else
                    {
                    if (this.IsEmpty(this.x)==false && this.x!="Cancel")
                        {
                        this.y=this.Trim(this.x);
                        // Wrapping both the list and the input in commas makes only whole symbols
                        // match: "KO1" becomes ",KO1," and is found, while "KO" becomes ",KO," and
                        // is rejected.
                        this.g=this.Contains(",KOS,KO1,KO2,KO3,KO4,",","+this.y+",");
                        if (this.g)
                            {
                            this.ProgressStart();
                            this.ZSDELSD(this.aaa,this.y);
                            this.ProgressStop();
                            this.sm="Dowody sd= "+this.y + " zostały skasowane";
                            this.ShowM(this.sm,"Komunikat",0);
                            }
                        else
                            {
                            this.ShowM("Kasować można tylko dokumenty kosztowe","Księgowość",0,2);
                            }
                        }
                    }
            }
            this.GridRefreshForm("Księgowość","KR01");
    }

    public override void Init()
    {
    }

	public ROZKOSZTRSA()
	{}
    }
}
}
