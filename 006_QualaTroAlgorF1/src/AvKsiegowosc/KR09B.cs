/*
 * When an existing record is edited, compares the old and new values of its date, description,
 * number, VAT date, payment term and the zlepr/id_kontr_perso pair, and for each change asks the
 * user whether to copy it to the ks_dekvat_dekret rows whose id_ks_dekvat_faz matches the record
 * id. Each confirmed change runs its own UPDATE, so the user can accept some changes and decline
 * others.
 */
using System;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class KR09B : AlgorBase
	{
		public void A10()
		{
			// A new record has no old values to compare, so the whole check is skipped.
			r = IsNewRecord();
			if (r == false)
			{
				// Both reads list the same columns in the same order, so index i in TOLD and TNEW
				// is the same column; index 0, the id, is the key in every update.
				TOLD = ReadFieldOld("id", "d_dowodu", "opis", "nr_dowodu", "d_vat", "term_p", "zlepr", "id_kontr_perso");
				TNEW = ReadField("id", "d_dowodu", "opis", "nr_dowodu", "d_vat", "term_p", "zlepr", "id_kontr_perso");
				k = 0;
				
				a = Equals(TOLD[1], TNEW[1]);
				if (!a)
				{	
				    // 4 matches MessageBoxButtons.YesNo in Windows Forms, and the 6 tested below
				    // is DialogResult.Yes.
				    k = ShowM("Zmieniono datę dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
				    
				    if (k == 6)
				    {
				    	// Each update sets the command, binds its named parameters, then runs it.
				    	SqlSetCommand("Update ks_dekvat_dekret set d_dowodu=:_d where  id_ks_dekvat_faz=:_id ", 0);
				    	SqlAddParameter("_id", TNEW[0]);
				    	SqlAddParameterT<DateTime>("_d", TNEW[1]);
				    	SqlOpenDml();
				    }
				}
				
				a = Equals(TOLD[2], TNEW[2]);
				if (!a)
				{	
				    k = ShowM("Zmieniono opis dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
				    
				    if (k == 6)
				    {
				    	SqlSetCommand("Update ks_dekvat_dekret set opis=:_d where  id_ks_dekvat_faz=:_id ", 0);
				    	SqlAddParameter("_id", TNEW[0]);
				    	SqlAddParameterT<string>("_d", TNEW[2]);
				    	SqlOpenDml();
				    }
				}
				
				a = Equals(TOLD[3], TNEW[3]);
				if (!a)
				{	
				    k = ShowM("Zmieniono numer dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
				    
				    if (k == 6)
				    {
				    	SqlSetCommand("Update ks_dekvat_dekret set nr_dowodu=:_d where  id_ks_dekvat_faz=:_id ", 0);
				    	SqlAddParameter("_id", TNEW[0]);
				    	SqlAddParameterT<string>("_d", TNEW[3]);
				    	SqlOpenDml();
				    }
				}
				
				a = Equals(TOLD[4], TNEW[4]);
				if (!a)
				{	
				    k = ShowM("Zmieniono datę VAT dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
				    
				    if (k == 6)
				    {
				    	SqlSetCommand("Update ks_dekvat_dekret set d_vat=:_d where  id_ks_dekvat_faz=:_id ", 0);
				    	SqlAddParameter("_id", TNEW[0]);
				    	SqlAddParameterT<DateTime>("_d", TNEW[4]);
				    	SqlOpenDml();
				    }
				}
				
				a = Equals(TOLD[5], TNEW[5]);
				if (!a)
				{	
				    k = ShowM("Zmieniono termin płatności dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
				    
				    if (k == 6)
				    {
				    	SqlSetCommand("Update ks_dekvat_dekret set term_p=:_d where  id_ks_dekvat_faz=:_id ", 0);
				    	SqlAddParameter("_id", TNEW[0]);
				    	SqlAddParameterT<DateTime>("_d", TNEW[5]);
				    	SqlOpenDml();
				    }
				}
				
				// The two columns count as one change: c is true if either differs, and both are
				// then written together, so a change only to id_kontr_perso also rewrites zlepr
				// with its current value.
				a = Equals(TOLD[6], TNEW[6]);
				b = Equals(TOLD[7], TNEW[7]);
				c = !(a && b);
				if (c)
				{	
				    k = ShowM("Zmieniono NIP na dokumencie, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
				    
				    if (k == 6)
				    {
				    	SqlSetCommand("Update ks_dekvat_dekret set zlepr=:_d, id_kontr_perso=:_f where  id_ks_dekvat_faz=:_id ", 0);
				    	SqlAddParameter("_id", TNEW[0]);
				    	SqlAddParameterT<string>("_d", TNEW[6]);
				    	SqlAddParameterT<long>("_f", TNEW[7]);
				    	SqlOpenDml();
				    }
				}
			}
		}
	}
}
