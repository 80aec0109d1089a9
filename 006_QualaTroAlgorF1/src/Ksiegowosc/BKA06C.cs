/*
 * After the user confirms, calls przepisz_vat with the selected row's date and refreshes grid
 * KA06. It does nothing when ShowM returns anything other than 6.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKA06C : AlgorBase
    {
        public void A00()
        {
        	// The id is read, but only the date in T[1] is passed.
        	T = ReadField("id","data");
			y = ShowM("Czy przekopiować deklarację na nową wersję ?", "Administracja",4,1);
        	if (y==6)
        	{
	            SqlSetCommand("SELECT przepisz_vat(:_data::date)");
	            SqlAddParameterT<DateTime>("_data",T[1]);
	            SqlOpenDml();
	            GridRefresh("KA06");		  
        	}
        }
    }
}
