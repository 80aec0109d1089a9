/*
 * Exports the item rows of the selected group's numbered sheets to a CSV file once the user
 * confirms. A00 first checks that a group is chosen and that the toolbar year is not archival for
 * module S1. It then writes each query row as one text line and saves the buffer under a name
 * built from the third read field.
 */
using Excel = QualaTro.Algor;
using QualaTro.Algor;


namespace QualaTro.Algor.S1.Srodki
{
//=====================================================================
    public class BTI02C : Excel.AlgorBase
    {

public void A00()
{
  GR= ReadField("id_st_grupa", "grupa", "d_inwentaryzacji");
  if(IsEmpty(GR[0 ])) return;
//************** rok ksiegowy ************

  r=ToInt(GetToolStripValue("TI02", "TI02_rok"));  
  // The query returns one boolean, true when the module's stored year is at most r; false stops
  // generation with a warning.
  SqlSetCommand(" select rok_kal <= :_rok_kal from iksys.moduly where modul = 'S1' ");
  SqlAddParameter("_rok_kal",r);
  SqlOpenQuery();
	TN=ReadSelect();
	if(!TN[0 ]) 
	{ 
	ShowM("Rok generowania archiwalny - Generowanie anulowane", "Komunikat", MMB.OK, MMI.OSTRZEZENIE);
  	return;
 	 }
k=ShowM("Czy utworzyć plik wymiany?", "Komunikat", MMB.TAK_NIE, MMI.PYTANIE);
if(k == MDR.YES) 
{
// progress
ProgressStart();
TxtOpen();
// szczegoly
s1=@" select s.nrinw||'###'||s.nazwa||'###'||coalesce(d.kods,' ')||'###'||coalesce(d.opis,' ')||'###'||p.cena::text
            from st_arkusz a
            join st_arkusz_poz p on p.id_st_arkusz = a.id
            left join st_dzial d on d.id = a.id_st_dzial
            left join st_stewi s on s.id = p.id_st_stewi
            left join st_grupa g on g.id = a.id_st_grupa
            where a.nr_arkusza is not null and g.rok = :_rok_kal and g.id = :id_gr
      "; 
  		// The coalesce calls put a blank in place of a missing code or description, so the
  		// concatenated column is never null.
  		SqlSetCommand(s1);
//parametry
		SqlAddParameter<short>("_rok_kal", rokKal);
		// GR[0] is the group id; the empty check at the start ensures it is set here.
		SqlAddParameterT<long>("id_gr", GR[0 ]);
  		SqlOpenQuery(1);
		dynamic row;
		while(SqlRead(1, out row))
		{
		// SQL joins the columns with ###, which becomes ; here, so each row is one CSV line.
		row[0 ]=Replace(row[0 ], "###", ";");//zamiana	
		TxtWriteLn(row[0 ]);//zapis	
		}

// zapis			
		TxtSaveD(0, "C:", "srodki_trwale_" + ToString(GR[2 ]), "csv", "Pliki tekstowe (*.csv)|*.csv");	
//progress off		
ProgressStop();
ShowM("Generowanie pliku wymiany zakończone powodzeniem", "Komunikat");
//end-if
  } 
//end-A00
}
//end-class
    }
//end-namespace
}
