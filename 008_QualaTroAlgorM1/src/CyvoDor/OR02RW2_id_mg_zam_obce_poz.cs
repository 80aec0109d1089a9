using System.Windows.Forms;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02RW2_id_mg_zam_obce_poz : AlgorBase
    {
        public void A01()
        {  /*  przed odczytaniem wiersza tabeli
		* obowiazuje: TT1 TT2 */
		TT1 = (object[])ReadField("id_mg_zam_obce_poz");
    }
        public void A03()
        {  /*  po odczytaniu wiersza tabeli
		* obowiazuje: TT1 TT2 */
		TT2 = (object[])ReadField("id_mg_zam_obce_poz");
        // The lookup runs only when the linked line id differs between the snapshot taken before
        // reading and the one after, so an unchanged row keeps its stored values.
        if (!Equals(TT1[0], TT2[0]))
        {  /*  czytaj  SELECT  z  tabela_pochodna
		* ustawia:TGrid */
		TGrid = (object[])ReadField("id_mg_zam_obce_poz");
        if (!IsEmpty(TGrid[0]))
        {  /* zwraca: TJ */
		SqlSetCommand(" SELECT id_mg_magazyny,id_mg_slin,nazwa,id_mg_jmiar from mg_zam_obce_poz WHERE id = :id_p ",0);
		SqlAddParameterT<long>("id_p",TGrid[0]);
		SqlOpenQuery(0);
		TJ = (object[])ReadSelect(0);
		// When the query returns no row, TJ is reset and the method returns without saving any
		// field.
		if (!IsSelect)
		{  /*  czytaj  SELECT TGrid  na podstawie tabeli główne
		* zwraca: TJ */
		TJ =      Tabl(0,0);
		return;
		}
		// The save depends on the column order of the SELECT above.
		SaveField("id_mg_magazyny",TJ[0],"id_mg_slin",TJ[1],"nazwa",TJ[2],"id_mg_jmiar",TJ[3]) ;
        }
        }
    }
    }
} 
