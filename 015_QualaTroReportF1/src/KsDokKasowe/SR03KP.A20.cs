/*
 * Prints the closing block of a report: the "SUM" table, its "RAZEM" value passed through Slownie
 * under a "Słownie:" label, one line per row of the m0 query, then signature captions over dotted
 * fields. Both branches run the same steps in the same order. They differ only in the first
 * LineMin count and in the signature layout.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
public partial class SR03KP: ReportBase
{
    public void A20()
    {
        ab = ab + 1;
        
        kropki = "......................";
        // The first two characters of Rap[3] pick the layout. Only "KP" takes this branch; every
        // other value takes the else branch.
        if (Substring(Rap[3], 0, 2) == "KP")
        {        
            LineMin(3, "n02");
            LineMinAdd(1, "n03");
            LineMinAdd(2, "n01");
            LineMinAdd(1, "p04"); // linia dodatkowa
            tm = Tabl(-1, -1, 1,  5, -1);
            DTVDru("SUM", "p04", "tm");
            LineMove(1,"n01");
            // DTVRead runs only after DTVDru has handled "SUM", and its value is passed through
            // ToDecimal before Slownie.
            cnum = DTVRead("SUM", "RAZEM", 5);
            DruY("n01", "Słownie:", Slownie(ToDecimal(cnum)));
            DruP("n02");
            ss = "";        
            SqlSetCommand(m0);     
            SqlOpenQuery(5, null);  
            dynamic row;
    	    // Cursor 5 is opened just above on m0. Each row prints its first two columns joined by
    	    // one space.
    	    while (SqlRead(5, out row))
    	    {
    	       mm = Equals(row[0], ss); 
    	        if (mm)
    	        {
                    z1 = "";
                }
                else
                {
                    z1 = row[0];
                }
                DruY("n04", row[0] + " " + row[1]);
                ss = row[0];

    	    }	

    	    DruP("n02");    
    	      // This branch has one payee caption and only two dotted fields.
    	      DruP("n02", "Wystawił", " ", " ", "       Kwotę powyższą otrzymałem", "");	
    	    DruP("n02");
            DruP("n03", kropki, "", "", kropki, ""); 
    	}
    	else
    	{
    	        // This starts at 4 instead of 3 and adds LineMove calls.
    	        LineMin(4, "n02");
            LineMinAdd(1, "n03");
            LineMinAdd(2, "n01");
            LineMinAdd(1, "p04"); // linia dodatkowa
            tm = Tabl(-1, -1, 1,  5, -1);
            DTVDru("SUM", "p04", "tm");
            LineMove(1,"n01");
            cnum = DTVRead("SUM", "RAZEM", 5);
            DruY("n01", "Słownie:", Slownie(ToDecimal(cnum)));
            LineMove(1,"n02");
            DruP("n02");
            ss = "";        
            SqlSetCommand(m0);     
            SqlOpenQuery(5, null);  
            dynamic row;
    	    while (SqlRead(5, out row))
    	    {
    	    
    	        mm = Equals(row[0], ss); 
    	        if (mm)
    	        {
                    z1 = "";
                }
                else
                {
                    z1 = row[0];
                }
                DruY("n04", row[0] + " " + row[1]);
                ss = row[0];

    	    }	

    	    DruP("n02");
    	    // The caption is split so its second line can print "wypłaciłem" and "otrzymałem" in
    	    // two columns, each over its own dotted field.
    	    DruP("n02", "Wystawił", " ", " ", "    Kwotę powyższą", "");	
    	    LineMove(1,"n02");
    	    	 DruP("n03", " ", " ",  "", "wypłaciłem ", "otrzymałem");	
    	    LineMove(1,"n02");
            DruP("n03", kropki, "", "", kropki, kropki);   
    	    
    	    
    	}
    }
}
}
