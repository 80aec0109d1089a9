/*
 * Recalculates the selected purchase entry at a user-entered exchange rate and rate date by
 * calling the database function ks_faz_wal_vat. It then refreshes the ZAR01DEKR_ZAK grid and its
 * counters, and shows any message the function returns.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;



namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class DEKRZAKUPPRZELICZ : AlgorBase
    {

public void A00()
{
if (IsPanelLocked())
{
ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat");
return;
}
st=GridSelRow();
if   (IsEmpty(st))
{
ShowM("Nie zaznaczono żadnego rekordu!", "Komunikat",0,2);
return;
}
// The reply holds both inputs separated by |@|, so splitting on @ and stripping | recovers each
// value.
String _a=MyInputBox("Currency|@|DateTimePicker","Podaj nowy kurs do przeliczenia|@|Podaj date kursu","|@|",".");
if (_a=="Cancel"|| IsEmpty(_a)){return;}

String _kurs=Split(_a,"@",0);
_kurs=Replace(_kurs,"|","");
kurs=ToDecimal(_kurs);

String _data=Split(_a,"@",1);
_data=Replace(_data,"|","");
data=ToDate(_data);

// An empty or zero rate ends the method without calling the database.
if(IsEmpty(kurs)){return;}
if(kurs==0){return;}


SqlSetCommand("SELECT public.ks_faz_wal_vat(:_st::text,:kurs::numeric,:data::date)");
SqlAddParameter("_st",st);
SqlAddParameterT<decimal>("kurs",kurs);
SqlAddParameterT<DateTime>("data",data);

SqlOpenQuery();
IDREFRESH = (object[])ReadSelect();
GridRefresh("ZAR01DEKR_ZAK"); 
RefreshCounters("ZAR01DEKR_ZAK"); 
 
// The message appears only after the grid refresh, and only when the function's first returned
// value is non-empty.
if (!String.IsNullOrEmpty(Convert.ToString(IDREFRESH[0])))
{
ShowM(IDREFRESH[0], "Komunikat",0,0);
}
}

}

}
