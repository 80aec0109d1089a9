/*
 * Checks a change to id_kontr_perso: A01 keeps the old value and zlepr in TT1, and A03 reads the
 * new ones into TT2. A03 restores the old pair when the mg_velsavik row is linked and the ks_faz
 * row of the same id holds another id_kontr_perso. Otherwise it clears a new value whose kontr has
 * blokada_ksi set while zlepr is null or K.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    #region AAC

    public class MR01_id_kontr_perso : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("id_kontr_perso", "zlepr");
        }
        public void A03()
        {
            TT2 = ReadField("id_kontr_perso", "id", "zlepr");
            if ( ! Equals(TT1[0], TT2[0]) )
            {
                SqlSetCommand
		(
		    @" SELECT coalesce((select id_kontr_perso from ks_faz where id=mg_velsavik.id),0)=coalesce(id_kontr_perso,0) FROM mg_velsavik WHERE id_ks_faz IS NOT null AND id=:_id "
		, 0 );
		SqlAddParameterT<long> ( "_id" , TT2[1]);
		SqlOpenQuery(0);
		VAL = ReadSelect(0);
		// A null id_ks_faz returns no row, so this check is skipped.
		if ( IsSelect )
		if ( ! VAL[0] )
		{
			SaveField("id_kontr_perso", TT1[0], "zlepr", TT1[1]);
                    ShowM("Dokument jest podpięty do faktury zakupowej. \n Nie można zmienić kontrahenta", "Komunikat", 0, 2);
			return;
		}
                
		if ( ! IsEmpty(TT2[0]) && Coalesce(TT2[2], "K") == "K" )
		{
		SqlSetCommand
		(
		    @" SELECT coalesce(k.blokada_ksi,false), coalesce(k.skrot,k.nip) FROM kontr_perso p LEFT JOIN kontr k ON p.id_kontr=k.id WHERE p.id=:_id"
		, 0 );
		SqlAddParameterT<long> ( "_id" , TT2[0]);
		SqlOpenQuery(0);
		TR = ReadSelect(0);
		if ( IsSelect )
		if ( TR[0] )
		{
			SaveField("id_kontr_perso", NULL);
			ShowM("Kontrahent \n" + TR[1] + "\n jest zablokowany do księgowania", "Komunikat", 0, 2);
		}
		}
                
            }
	}
        
    }
    #endregion
}
