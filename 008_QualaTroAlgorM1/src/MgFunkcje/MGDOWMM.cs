/*
 * Creates an MM+ warehouse receipt from the current record after a chain of checks. A00 reads the
 * record's fields into TGr. It refuses when id_mg_velsavik_mm is already filled or id_mg_magazyny2
 * is empty, then looks up the MM document declared on the record's mg_dowody row and confirms that
 * it is declared for that warehouse. After the user confirms, it rejects documents with no
 * positions or a zero minimum quantity, and otherwise calls the database function mg.mg_auto_mm.
 */
namespace QualaTro.Algor.M1.MgFunkcje
{
public class MGDOWMM : AlgorBase
{
    public void A00()
	{
			il_rek = RecCount();
			// Nothing is done when the dataset has no records.
			if (il_rek > 0)
			{
				// Each index in TGr follows this argument order: TGr[0] is id, TGr[2] is
				// id_mg_magazyny2 and TGr[5] is id_mg_dowody.
				TGr=(object[])ReadField("id","id_mg_magazyny","id_mg_magazyny2","opera","id_mg_velsavik_mm","id_mg_dowody","rok","mc","data","rok_kal","mc_kal") ;
			// A filled id_mg_velsavik_mm means the MM+ receipt already exists, so sending it again is
			// refused to avoid a duplicate.
			if (!IsEmpty(TGr[4]))
			{
				ShowM("Dokument MM+ już był utworzony - ponowne przesłanie nie nastąpi", "Magazyn", 0, 0);
			}
			else if (IsEmpty(TGr[2]))
			{
				ShowM("Brak wypełnionego pola Magazyn dla MM", "Magazyn", 0, 2);
			}
			else
			{
//Brak dokumentu MM - sprawdzanie
				
			//Start
				//Wprowadzenie danych dok MM			
				SqlSetCommand(" SELECT coalesce(id_mg_dowody_mm,0) FROM mg_dowody WHERE id = :id_d ");
				SqlAddParameter("id_d",TGr[5] );
				SqlOpenQuery();
				TMM=(object[])ReadSelect();
				// coalesce turns a missing MM declaration into 0, so both null and zero stop here.
				if (TMM[0] == 0)
				{
					ShowM("Brak deklaracji dokumentu MM+", "Magazyn", 0, 2);
					}
					else
					{
						//Sprawdzenie deklaracji magazynu			
						SqlSetCommand(" SELECT count(1) FROM mg_dowody_combo WHERE id_mg_dowody = :id_d and id_mg_magazyny=:id_m ");
						SqlAddParameter("id_d",TMM[0] );
						SqlAddParameter("id_m",TGr[2] );
						SqlOpenQuery();
						TMMM=(object[])ReadSelect();
						// A count of 0 means the MM document is not linked to the chosen warehouse
						// in mg_dowody_combo.
						if (TMMM[0] == 0)
						{
							ShowM("Brak deklaracji dokumentu MM+ dla wybranego magazynu", "Magazyn", 0, 2);
							}
							else
							{

								//Wprowadzenie danych dok MM				
								SqlSetCommand(" SELECT coalesce(magazyn,''), coalesce(nazwa,'') FROM mg_magazyny WHERE id = :id_m ");
								SqlAddParameter("id_m",TGr[2] );
								SqlOpenQuery();
								TMagNazwa=(object[])ReadSelect();
								k = ShowM("Czy dopisać dokument MM+ na magazynie "+TMagNazwa[0]+" - "+TMagNazwa[1]+"?", "Magazyn", 4, 1);
				 				// Creation goes ahead only when ShowM returns 6.
				 				if (k == 6)
								{
										{
												SqlSetCommand(" SELECT count(*), min(ilosc) FROM mg_velsavik velsavik JOIN mg_velsavik_pozycje poz on poz.id_mg_velsavik = velsavik.id AND velsavik.id = :idd ");
												SqlAddParameter("idd",TGr[0] );
												SqlOpenQuery();
												TCo=(object[])ReadSelect();
												if (TCo[0]==0)
												{
													ShowM("Dokument nie ma pozycji. MM+ nie zostanie utworzony!", "Magazyn", 0, 0);
												}
												else
												{
													// A min(ilosc) of 0 means at least one position has
													// zero quantity, and that blocks the whole document.
													if (TCo[1]==0)
													{
														ShowM("Dokument jest z zerowymi pozycjami. MM+ nie zostanie utworzony!", "Magazyn", 0, 0);
													}
													else{
														SqlSetCommand(" SELECT mg.mg_auto_mm(:id_velsavik::bigint, :id_dowody_mm::bigint, :id_magazyny_mm::bigint ) ");
														SqlAddParameter("id_velsavik",TGr[0]);
														SqlAddParameter("id_dowody_mm",TMM[0]);
														SqlAddParameter("id_magazyny_mm",TGr[2]);
														SqlOpenDml();
														GetCurrentRec();
														ShowM("Dokument MM+ został utworzony", "Magazyn", 0, 0);
													}	

													
												}
										}
									}

							}
					}
			}
		}

	}

}
}
