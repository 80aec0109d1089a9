/*
 * Shows a person's latest postal address on the form and checks bank account numbers as they are
 * entered. A03 reads the person id from the master record, queries the address and draws it. A01,
 * A31 and A33 only rerun A03, so the address is redrawn. A09 acts only when all three bank parts
 * are filled: it asks the database whether another record already uses the account, then validates
 * the IBAN and records the outcome in the icolor field.
 */
#pragma warning disable 109, 114, 219, 612, 618


namespace QualaTro.Algor.P1.AvKadry
{

    public  class HR11RA : AlgorBase
    {
  
   public void A01()
        {
            A03();
        }
   public void A03()
        {
            RefreshPcBox();
            // T[0] is the person id bound to the address query below.
            T = (object[])ReadFieldMaster("id_ka_perso");
            font1 = Tabl("Courier New", 10, 1);
            color = "0;125;0";
            color1 = "0;0;125";
            // Per person, the subquery keeps the greatest address array among rows whose rodzaj is
            // '2' or null; since the array starts with d_od as text, the latest date wins. The
            // postal code loses its dashes and is re-split after two characters, so 00123 becomes
            // 00-123. The town is printed only when it differs from the post office, or in place
            // of an empty street.
            s1 = @"
            	SELECT coalesce(coalesce(adres[2],'')||'  '||coalesce(adres[3],'')||',  '||case when (upper(adres[3])=upper(adres[4])) then '' else adres[4]||' ' end||case when adres[5]='' then (case when (upper(adres[3])=upper(adres[4])) then adres[4] else ' ' end) else adres[5] end||' '||coalesce(adres[6],'')||case when trim(coalesce(adres[7],''))='' then '' else ' / '||coalesce(adres[7],'') end,'')
            	FROM ka_perso per
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),coalesce(poczta,''),coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,''),coalesce(kraj,'')]) AS adres FROM ka_adresy WHERE coalesce(rodzaj,'2')='2' GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            	WHERE per.id = :_id_perso
            	";
            SqlSetCommand(s1);
            SqlAddParameter("_id_perso", T[0]);
            SqlOpenQuery();
            TAdres = (object[])ReadSelect();
            DrawString("ADRES:", "font1", color, 10, 21);
            // IsSelect tells whether the query returned a row; with none, a blank string is drawn
            // instead of the address.
            if (IsSelect)
                DrawString((TAdres[0].ToString()), "font1", color1, 100, 21);
            else
                DrawString("                                                    ", "font1", color1, 100, 10);
        }
        // _pcBoxExit 
        public void A09()
        {
            TGr = (object[])ReadField("bank1", "bank2", "bank3", "prefix", "id");
            if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]) && !IsEmpty(TGr[2]))
            {
                ch = "0";
                rb = (Trim(TGr[0]) + Trim(TGr[1])) + Trim(TGr[2]);
                SqlSetCommand(" SELECT iksys.powtorzone_rach_bank( :_id::bigint, :_bank1::character varying, :_bank2::character varying, :_bank3::character varying) ");
                SqlAddParameter("_id", TGr[4]);
                SqlAddParameter("_bank1", TGr[0]);
                SqlAddParameter("_bank2", TGr[1]);
                SqlAddParameter("_bank3", TGr[2]);
                SqlOpenQuery();
                TSprawdz = (object[])ReadSelect();
                if (TSprawdz[0] != "")
                    ShowM("Podany rachunek bankowy występuje już u:\n" + TSprawdz[0], 0, "Bank", 0, 2);
                // A null prefix falls back to 'PL' as the country code.
                SqlSetCommand(" SELECT iksys.validate_iban(:_bank1::character varying, :_bank2::character varying, :_bank3::character varying, coalesce(:prefix::text,'PL'::text)) ");
                SqlAddParameter("_bank1", TGr[0]);
                SqlAddParameter("_bank2", TGr[1]);
                SqlAddParameter("_bank3", TGr[2]);
                SqlAddParameterT<string>("prefix", TGr[3]);
                SqlOpenQuery();
                TWynik = (object[])ReadSelect();
                // A non-empty result is an error message: icolor 11 marks the record, while 0
                // clears the mark.
                if (!IsEmpty(TWynik[0]))
                {
                    ShowM(TWynik[0], 0, "Bank", 0, 2);
                    SaveField("icolor", 11);
                }
                else
                {
                    SaveField("icolor", 0);
                }
            }
        }
        // _pcBoxCancel 
        public void A31()
        {
            A03();
        }
        // _pcBoxExitBeforeCancel 
        public void A33()
        {
            A03();
        }
    
  
    }

}
