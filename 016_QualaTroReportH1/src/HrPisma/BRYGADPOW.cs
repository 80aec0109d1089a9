/*
 * Loads the company header fields, then builds and opens the SQL for the report's employee list.
 * The text of that SQL is changed in a fixed order before it runs: a sort expression goes in where
 * the word sortuj stands, a contract-status filter replaces 1=1, and an optional selection
 * condition is added after where. Only then are the command and the :datap parameter set.
 */
using QualaTro.Algor;


#pragma warning disable 109

namespace QualaTro.Report.H1.HrPisma
{
   public partial class BRYGADPOW: ReportBase
   {
      /// Main procedure or inner procedure for invocation by SubReport
      public void A90()
      {
         #region Firma
         // Reads the single company row from iksys.v_firma1 into TFirma through query slot 0,
         // before the main query reuses that slot.
         SqlSetCommand("SELECT "+
            "nazwa1,"+
            "nazwa2,"+
            "nazwa3,"+
            "miejsce,"+
            "adres,"+
            "numer,"+
            "naznip,"+
            "miejsc,"+
            "regon "+
	         "FROM iksys.v_firma1 ");
	      SqlOpenQuery(0);
         TFirma = ReadSelect(0);
         // The second and third name lines become empty strings when null.
         TFirma[1] = Coalesce(TFirma[1], "");
         TFirma[2] = Coalesce(TFirma[2], "");
         #endregion
		
         // The main report, which contains all processed databands
         s1 = "SELECT\r\n            \t\t\t"+
            "per.nr_prac,\r\n            "+
            "\t\t     per.nazwisko,\r\n            \t\t\t"+
            "per.imie,\r\n            "+
            "\t\t     to_char(d_urodzenia,'dd.mm.yyyy'::text),\r\n            "+
            "\t\t\tst.nazwa,\r\n            \t\t  \t'Oddz./ "+
            "'||coalesce(mp.oddzial,'')||', P-kt: '||coalesce(mp.punkt,'') as "+
            "miejsce2,\r\n            \t\t\t(select "+
            "kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE "+
            "grupa='BRYGADPOW')::varchar,(per.nr_prac)::varchar, null, (SELECT "+
            "EXTRACT(YEAR FROM :datap::date))::int2)),\r\n            \t\t\tsortuj"+
            "\r\n            \tFROM ka_umowy um\r\n            \tJOIN ka_perso "+
            "per ON per.id=um.id_ka_perso\r\n            \tLEFT JOIN (SELECT "+
            "id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') "+
            "for "+
            "2)||'-'||substring(replace(kod_pocztowy,'-','') from "+
            "3),poczta,miejscowosc,coalesce(ulica,''),nr_domu,coalesce(nr_lokalu,'')]) as "+
            "adres\r\n            \t\t\t   \tFROM ka_adresy\r\n            \t\t\t\tWHERE "+
            "coalesce(rodzaj,'2')='2'\r\n            \t\t\t\tGROUP BY id_ka_perso"+
            "\r\n            \t\t  \t\t   ) ad ON ad.id_ka_perso = per.id\r\n            \t"+
            "LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_angazu::text,id_ka_stanowiska::text]) "+
            "as angaz\r\n            \t\t\t   \tFROM ka_angaze\r\n            \t\t\t\t"+
            "GROUP BY id_ka_umowy\r\n            \t\t  \t\t   ) ang ON "+
            "ang.id_ka_umowy = um.id\r\n            \tLEFT JOIN ka_stanowiska st "+
            "on st.id = angaz[2]::int8\r\n            "+
            "     LEFT JOIN ka_miejsce_prac mp ON "+
            "mp.id=um.id_ka_miejsce_prac\r\n            \twhere per.prac is not "+
            "null and 1=1\r\n            \tORDER BY sort";
         // The query takes each person's greatest address array and each contract's greatest
         // engagement array, so the date in the first element decides which row wins. Every branch
         // below fills the sortuj placeholder, so ORDER BY sort always refers to a column that
         // exists.
         if (IsEmpty(this.sort)){
            // Padding keeps the parts aligned: rpad sets the surname to 60 characters, and lpad
            // turns contract id 42 into eight spaces followed by 42, so that ids sort in numeric
            // order.
            s1 = Replace(s1, "sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");}
         else {
            if (this.sort=="E"){
                  // Sort code E orders by employee number; any other value orders by surname and
                  // first name.
                  s1 = Replace(s1, "sortuj","rpad(nr_prac::text,120)||lpad(um.id::text,10) as sort");
            }else{
               if (this.sort=="N"){
                   s1 = Replace(s1, "sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");}
               else{
                  s1 = Replace(s1, "sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");}}}
         // Shows only contracts with no end date when aktywne is set, and otherwise only contracts
         // that have ended.
         if (this.aktywne){
            s1 = Replace(s1, "1=1"," um.d_end is null");}else{
            if (!(this.aktywne)){
               s1 = Replace(s1, "1=1"," um.d_end is not null");}}
         // Puts the caller's condition first in the WHERE clause, joined to the existing filters
         // with AND.
         if (this.WarSelekt!=""){
            s1 = Replace(s1, "where", ("where " + this.WarSelekt) + " AND ");}
         SqlSetCommand(s1);
         // The year of datap selects the signature year that kadry.sygnatura uses.
         SqlAddParameter("datap", this.datap);
         SqlOpenQuery(0);

      }
   }
}
