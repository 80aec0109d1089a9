/*
 * Prints QR labels for one parcel id taken from the PACZKI2POZ panel, five across and seven down
 * per page. A00 picks the id, A90 runs the label query and A00 sorts its rows into t. A01 draws
 * one row of t into the next cell, and A91 draws the page header for the parcel id in t[3]. A01
 * starts a new page whenever that id changes or the page is full.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
  public class KODYQR2:ReportBase
  {
    /// <summary>
    /// Id of the last drawn row; the "&gt;&lt;&gt;&lt;" sentinel means nothing is drawn yet, so the
    /// first header is printed without a page break.
    /// </summary>
    dynamic _id_old;


    public override void Init()
    {
      Rozmiar();
      MarginesInit();
    }
    public void A90()
    {
      s1 = @"SELECT poz_kontrah,
      			  kod,
      			  serial,
      			  id
      	   FROM kraty.wydryk_qr( :_id_paczki:: text , null :: text) x( kod text, serial text, firma text, wytwornia text, poz_kontrah character varying(60), waga text, obiekt text, wymiary text, id text)
      	   ORDER BY id, serial
      		";
      SqlSetCommand(s1);
      SqlAddParameterT<string>("_id_paczki",st2);

      SqlOpenQuery();


    }
    dynamic ZLEC;
    dynamic x_i, y_i;
    public void A91()
    {
      RunAlgor("NAGLOWEKKRA");
      Draw("REC",5,27,198,8,0,0,0,1);
      // Parcels whose repack flag is null or true are matched; the order number is
      // nr_zlec/nr_podzlec/rejestr/rok_kal.
      s0 = @"SELECT (z.nr_zlec::text ||'/'::text)||z.nr_podzlec::text||'/'||r.rejestr||'/'||z.rok_kal as zlecenie,
      			  p.paczkanr
      		FROM kraty.kr_paczki p
      		JOIN kraty.kr_zlec z ON z.id = p.id_kr_zlec
      		JOIN kraty.kr_rejestry_zlec r ON r.id = z.id_kr_rejestry_zlec
      		WHERE p.id = :_id_paczki AND coalesce(p.repack,true)!=false
      		";
      SqlSetCommand(s0);
      SqlAddParameterT<long>("_id_paczki",t[3]);
      SqlOpenQuery();

      ZLEC=(object[]) ReadSelect();

      // With no matching parcel, two empty strings keep ZLEC[0] and ZLEC[1] valid for the draws
      // below.
      if(!IsSelect)
      {
        ZLEC=Tabl("","");
      }
      Draw("STR","PACZKA NR:","Verdana",11,1,0,0,0,10,29,0);
      Draw("STR",ZLEC[1],"Verdana",10,0,0,0,0,50,29,0);
      Draw("STR","Numer zlecenia:","Verdana",11,1,0,0,0,90,29,0);
      Draw("STR",ZLEC[0],"Verdana",10,0,0,0,0,130,29,0);
    }


		public void A00()
		{
			TT=(object[]) ReadFieldPanel("PACZKI2POZ","id");

			st2=GridSelRow("PACZKI2POZ");
			// The selected grid row is used first; the panel's id field only when no row is
			// selected.
			if(IsEmpty(st2)) st2=ToString(TT[0]);

			i=0;
      dx=40;
      dy=36;
      x_i=0;
      y_i=0;
      _id_old="><><";

			raport="KODYQR2";

			A90();

			TOrder=Tabl(0);
			TKumul=Tabl(0);

			SqlSorti("t",TOrder,TKumul);

		}

    public void A01()
    {
      if(ToString(_id_old)=="><><")
			{
        A91();
      }
      // A changed parcel id or a full page starts a fresh page with its header and resets the grid
      // counters.
      if((ToString(_id_old)!=ToString(t[3])&&ToString(_id_old)!="><><")||y_i==7)		// Sprawdza czy drukować górę
      {
        NowaStrona();
        A91();
        i=0;
        y_i=0;
        x_i=0;
      }
      _id_old=t[3];
      i=i+1;

			// Example: the eighth label has x_i=2 and y_i=1, so its text sits at x 90, y 76.
			Draw("STR",t[0],"Courier New",8,0,0,0,0,10+x_i*dx,40+y_i*dy,0);
      // An empty code leaves the cell without a QR image but still prints both texts.
      if(!IsEmpty(t[1]))
      {
			  Draw("BAR","QR01",t[1],10+x_i*dx,43+y_i*dy,28,28);
      }

		Draw("STR",t[2],"Courier New",8,0,0,0,0,10+x_i*dx,70+y_i*dy,0);

        // After the 35th label, i is 35, so y_i becomes 7 while x_i is still 4, which starts a
        // new page before the next label is drawn.
        y_i = 0 == Mod(i,5)
            ? y_i+1 : y_i;  // Nowy wiersz!

        // After the 35th label i is 35, so x_i returns to 0.
        x_i = 0 == Mod(i,5)
            ? 0 : x_i+1;   // 5 kolumny!

    }
  			}
  }
