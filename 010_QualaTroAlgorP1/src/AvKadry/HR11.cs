/*
 * Sets up an HR form: A00 hides tabs by firm id, runs PRDZ2 and, through A03, draws a red notice
 * when the person has a seizure row with no d_zakon. A05 and A10 redraw it; A10 also warns about
 * another contract, but only if A09 found the record new beforehand.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class HR11 : AlgorBase
    {
        public void A00()
        {
            if (Contains("WELBELOR,ODG,WPK", idfirm)) HideTabs("HR11SW",true)  ;
            if (!Contains("DEM,WPK", idfirm)) HideTabs("HR11GMINA",true) ;
              // The P tab stays visible only under IsTelbetix and only for DEM or WPK.
              if (!IsTelbetix || !Contains("DEM,WPK", idfirm)) HideTabs("HR11P",true) ;
            RunAlgor("PRDZ2");
            A03();

        }
        public void A03()
        {
            font = Tabl("Courier New",10,0);
            color = "255;0;0";
            TGr = ReadField("id_ka_perso");
            // Only seizure rows whose d_zakon is still null count, so a closed seizure returns no
            // row and the notice is blanked.
            SqlSetCommand(" SELECT true FROM pl_komornik k JOIN ka_perso p ON p.id=k.id_ka_perso WHERE d_zakon is null AND p.id=:_id_ka_perso ");
            SqlAddParameterT<long>("_id_ka_perso", TGr[0]);
            SqlOpenQuery();
            TKom = ReadSelect();
            if (IsSelect)
            {
                if (TKom[0])
                 DrawString("Zajęcie komorniczo-sądownicze","font",color,750,33);
            }
            else
            {
                // Blank text at the same spot covers a notice drawn earlier for another person.
                DrawString("                             ","font",color,750,33);
            }
            RefreshPcBox();

        }
        public void A05()
        {
            A03();

        }
        public void A09()
        {
            // r is kept in a field so that A10, called later, can tell whether the record was new.
            r = IsNewRecord();

        }
        public void A10()
        {
            A03();
            if (r)
            {
                T = ReadField("id","id_ka_perso");
                // Excluding the current contract by id means any row found is a different contract
                // for the same person.
                SqlSetCommand(" SELECT 1 FROM ka_umowy where  id<>:_ida  and   id_ka_perso=:_id_ka_perso ");
                SqlAddParameterT<long>("_id_ka_perso",T[1]);
                SqlAddParameterT<long>("_ida",T[0]);
                SqlOpenQuery();
                TKom = ReadSelect();
                if (IsSelect)
                 {
                     ShowM("Istnieje już inne zatrudnienie dla tego pracownika. \r\n Na tym zatrudnieniu program  nie będzie widział poprzednich podstaw do urlopu i chorobowego ");
                 }
            }
        }
    }
}
