/*
 * Event handlers for a report's item rows: one reads the current database name to show or hide the
 * oddz column, two toggle the BFR08SCOPY2 button from the master record's korekta flag, and three
 * show a message and set result to false when adding, editing or deleting is not allowed.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using QualaTro;

namespace QualaTro.Algor.F1.AvFinanse
{
	public class FR08S: AlgorBase
	{
	  public void A00()
	  {
		// The query uses PostgreSQL cast syntax, and the single value read back is stored in BAZA.
		SqlSetCommand(" SELECT current_database()::text", 0);
		SqlOpenQuery(0, null);
		BAZA = ((object[])ReadSelect(0));
		if (BAZA[0] == "edenz_wody")
		{
		  HideColumn("oddz", false);
		}
		else
		{
		  HideColumn("oddz", true);
		}
	  }
	  public void A01()
	  {
		// A korekta of zero hides the second copy button, and any other value shows it.
		DN = ((object[])ReadFieldMaster(new String[]{"korekta"}));
		if (DN[0] == 0)
		{
		  HideButton("BFR08SCOPY2", true);
		}
		else
		{
		  HideButton("BFR08SCOPY2", false);
		}
	  }
	  public void A03()
	  {
		DN = ((object[])ReadFieldMaster(new String[]{"korekta"}));
		if (DN[0] == 0)
		{
		  HideButton("BFR08SCOPY2", true);
		}
		else
		{
		  HideButton("BFR08SCOPY2", false);
		}
	  }
	  public void A04()
	  {
		DN = ((object[])ReadFieldMaster(new String[]{"status"}));
		if (DN[0] == true)
		{
		  ShowM("Sprawozdanie zatwierdzone - nie można dodawać pozycji", "Finanse", 0, 2);
		  result = false;
		  
		}
	  }
	  public void A06()
	  {
		D = ((object[])ReadField(new String[]{"bloka"}));
		DN = ((object[])ReadFieldMaster(new String[]{"status"}));
		// Both checks run in turn, so a locked row in an approved report shows two messages.
		if (D[0])
		{
		  ShowM("Tej pozycji nie można poprawiać - można ją tylko wykluczyć ze sprawozdania", "Finanse", 0, 2);
		  result = false;
		  
		}
		if (DN[0])
		{
		  ShowM("Sprawozdanie zatwierdzone - nie można poprawiać", "Finanse", 0, 2);
		  result = false;
		  
		}
	  }
	  public void A11()
	  {
		D = ((object[])ReadField(new String[]{"bloka"}));
		DN = ((object[])ReadFieldMaster(new String[]{"status"}));
		if (D[0])
		{
		  ShowM("Tej pozycji nie można kasować - można ją tylko wykluczyć ze sprawozdania", "Finanse", 0, 2);
		  result = false;
		  
		}
		if (DN[0])
		{
		  ShowM("Sprawozdanie zatwierdzone - nie można kasować", "Finanse", 0, 2);
		  result = false;
		  
		}
	  }
	}
	
}
