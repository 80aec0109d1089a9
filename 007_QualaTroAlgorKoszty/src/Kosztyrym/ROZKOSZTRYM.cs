/*
 * A report step set that books cost-settlement documents and deletes them again. A00 reads the
 * period fields and stops with a message if the month is archived. Otherwise it stores id_users_mc
 * in aaa and a date in d_dowodu, then hands the chosen step number to RunAlgor. A01, A02 and A10
 * each start from aaa and the branch o, set document symbol 90, 91 or 99, and post their entries.
 * A40 deletes documents of those symbols.
 */
using System;

namespace QualaTro.Algor.Koszty.Kosztyrym
{
	public class ROZKOSZTRYM: QualaTro.Algor.ReportBase
	{
		public override void Init()
		{

        }
	    public void A00 ()
	        {

				// _rok and _mc come from the calendar fields, while _r and _m come from rok and
				// mc. Only _r and _m feed the archive check.
				this._rok = ToInt(this.rokKal);
				this._mc = ToInt(this.mcKal);
				this._r = ToInt(this.rok);
				this._m = ToInt(this.mc);
				this.TN = RMArchiw(_r,_m);
				// Returning here skips RunAlgor, so nothing is posted for an archived month.
				if (this.TN)
				   {
				   this.ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
				   return;
		           }	
				this.aaa = this.id_users_mc;
				this.d_ksi =this.Data();
				this.ZSINIT("d_dowodu", this.d_ksi);
				// The step number r is converted to an int before RunAlgor receives it.
				this.RunAlgor(this.ToInt(this.r));
				this.ProgressStop();
	        }

        public void A01()  //----ROZLICZENIE ODCHYLEŃ
        {
				this.ProgressStart();   
				// aaa is assigned only in A00 within this class.
				this.ZSINIT(this.aaa);
                this.ZSINIT("id_ks_oddzial", this.o);

				this.ZSINIT("sdowo", "90");
				this.ZSINIT("opis", "Rozliczenie odchyleń");

				this.ZSP("hw", "5801", "", 1, "6201", 2, "5801");
				this.ZSP("hw", "5802", "", 1, "6202", 2, "5802");

				// Account 6202 is listed twice, paired first with 6011-style account 6012 and then
				// with 6013.
				this.ZSK("sw", "6201", "", "sr", "6011", "", 1, "7162", 2, "6201");
				this.ZSK("sw", "6202", "", "sr", "6012", "", 1, "7162", 2, "6202");
				this.ZSK("sw", "6202", "", "sr", "6013", "", 1, "7162", 2, "6202");

				this.ProgressStop();
        }

        public void A02()   //-----PRZENIESIENIE KOSZTÓW
        {
                this.ProgressStart();
                this.ZSINIT(this.aaa);
                this.ZSINIT("id_ks_oddzial", this.o);

				this.ZSINIT("sdowo", "91");
				this.ZSINIT("opis", "Przeniesienie kosztów");
			
				this.ZSP("sw", "555", "...", 1, "7163", 2, "555999");
				this.ZSP("sw", "521", "...", 1, "7166", 2, "521999");
				this.ZSP("sw", "530", "...", 1, "7167", 2, "530999");

				this.ProgressStop();
        }

        public void A10()   //-----ZAMKNIECIE O OTWARCIE O
		{
                this.ProgressStart();
                this.ZSINIT(this.aaa);
                this.ZSINIT("id_ks_oddzial", this.o);
				this.ZSINIT("sdowo", "99");
                // Besides an empty varchar, koszt.zamkniecie receives the :rok and :ksiegi
                // parameters. SqlOpenDml then executes it.
                this.SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
				this.SqlOpenDml();
                this.ProgressStop();
        }

        public void A40()    //---Kasowanie dowodu kosztowego
		{
		        this.ZSINIT(this.aaa);
                this.ZSINIT("id_ks_oddzial", this.o);
				x = "";
				x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
				if (x != "Cancel")
				   {
				   // An empty entry deletes symbols 90, 91 and 99 together.
				   if (this.IsEmpty(x))
					  {
					  this.ProgressStart();
                      this.ZSDELSD(this.aaa,"90");
                      this.ZSDELSD(this.aaa,"91");
                      this.ZSDELSD(this.aaa,"99");
					  this.ProgressStop();
					  this.sm = "Wszystkie dowody kosztowe zostały skasowane";
					  this.ShowM(this.sm, "Komunikat", 0);
					  return;
					  }

			       if ( this.IsEmpty(x) == false && x != "Cancel")
					  {
					  this.y = x.Trim();
					  this.g = "90,91,99";
					  // For example, input " 91 " is trimmed to "91" and found at index 1, so only
					  // sd 91 is deleted. Input "92" gives -1 and reaches the message below.
					  if (Array.IndexOf(this.g.Split(','), this.y) >= 0)
					     {
						 this.ProgressStart();
                         this.ZSDELSD(this.aaa,this.y);
						 this.ProgressStop();
						 this.sm = "Dowody sd= " + this.y + " zostały skasowane";
                         this.ShowM(this.sm, "Komunikat", 0);
						 return;
						 }
                       this.ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
					  }
			       }
		}

	}
}
