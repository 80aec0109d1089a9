/*
 * Prints a QR label for each row that the database function kraty.wydryk_qr returns for one
 * package. A00 takes the package id (T) and an optional spec filter (st) from the active panel,
 * and stops if the grid selection covers other packages. It then opens the query through A90 and
 * passes the row name "t" to SqlSorti. A01 draws the row in t on its own page, using the shared
 * counter i, which A00 resets.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.TelnoLin
{
	public class KODYQR : ReportBase
	{
	public void A90()
	{
s1=@"SELECT x.poz_kontrah,
            			  x.kod,
            			  x.serial,
            			  x.firma,
            			  x.wytwornia,
            			  x.obiekt,
            			  x.waga,
            			  x.wymiary
            		FROM kraty.wydryk_qr( :_id_paczki :: text , :_st :: text) x ( kod text, serial text, firma text, wytwornia text, poz_kontrah character varying(60), waga text, obiekt text, wymiary text, id text)
            		ORDER BY split_part(replace(split_part(wymiary,']/[',1),'[',''),',',1)::integer, replace(split_part(wymiary,']/[',3),']','')::integer,
            			    split_part(poz_kontrah,'-',1), split_part(poz_kontrah,'-',2), split_part(poz_kontrah,'-',3), lpad(split_part(poz_kontrah,'-',4),10,'0')
            		";
		this.SqlSetCommand(s1);
		this.SqlAddParameterT<string>("_id_paczki",(T[0]));
		this.SqlAddParameterT<string>("_st",(st));
		this.SqlOpenQuery(0);
	}
	public void A00()
	{
		panel=this.PanelName();
		if(panel=="PACZKI2POZ")
		{
			T=(object[])this.ReadField(new[]{"id"});
			st=this.NULL;
			st2=this.GridSelRow("PACZKI2POZ");
			// A non-empty grid selection that differs from the current id means more than this
			// package is selected, so the method returns before any query runs.
			if(!this.IsEmpty(st2) && st2!=this.ToString(T[0])) {
				this.ShowM("Wydruk działa tylko na pojedyńczej paczce nie na paczkach zaznaczonych","Kraty",0,2);
				return;
			}
		}
		else
		{
			if(panel=="PACZKI2SPEC")
			{
				T=(object[])this.ReadFieldPanel(new[]{"PACZKI2POZ","id"});
				// The spec filter comes from the grid selection, or else from the current spec
				// row.
				st=this.GridSelRow("PACZKI2SPEC");
				if(this.IsEmpty(st)) {
					TGr=(object[])this.ReadFieldPanel(new[]{"PACZKI2SPEC","id"});
					st=this.ToString(TGr[0]);
				}
				
			}
			else
			{
				T=(object[])this.ReadFieldPanel(new[]{"PRR04","id"});
				st2=this.GridSelRow("PRR04");
				if(!this.IsEmpty(st2) && st2!=this.ToString(T[0])) {
					this.ShowM("Wydruk działa tylko na pojedyńczej paczce nie na paczkach zaznaczonych","Kraty",0,2);
					return;
				}
				st=this.NULL;
			}
		}
		raport="KODYQR";
		this.A90();
		i=0;
		TOrder=this.Tabl(0);
		TKumul=this.Tabl(0);
		this.SqlSorti("t",TOrder,TKumul);
	}
	public void A01()
	{
		i+=1;
		// The page break comes before drawing, so only the second and later labels start a new
		// page.
		if(i>1) this.NowaStrona();
		this.Draw("STR",(t[0]),"Courier New",8,0,0,0,0,2,1,0);
		if(!this.IsEmpty(t[1])) {
				// The text fields start at x 28, to the right of the 28-wide QR code.
				this.Draw("BAR","QR01",(t[1]),0,4,28,28);
			}
		this.Draw("STR","["+this.ToString(t[2])+"]","Courier New",8,0,0,0,0,28,5,0);
		this.Draw("STR","FIRMA: "+this.ToString(t[3]),"Courier New",8,0,0,0,0,28,10,0);
		this.Draw("STR","WYTWORNIA: "+this.ToString(t[4]),"Courier New",8,0,0,0,0,28,13,0);
		this.Draw("STR","OBIEKT: "+this.ToString(t[5]),"Courier New",8,0,0,0,0,28,18,0);
		this.Draw("STR","WAGA: "+this.ToString(t[6])+" [kg]","Courier New",8,0,0,0,0,28,23,0);
		this.Draw("STR","WYMIARY: "+this.ToString(t[7]),"Courier New",8,0,0,0,0,28,26,0);
	}
	public override void Init()
	{
		this.Rozmiar(0,0);
		this.MarginesInit(2,2,0,0);
	}
  }
}
