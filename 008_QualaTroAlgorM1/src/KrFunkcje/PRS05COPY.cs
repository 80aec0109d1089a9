using System;

namespace QualaTro.Algor.M1.KrFunkcje{public class PRS05COPY:AlgorBase{
public void A00()
{
// $A51=id
T=ReadField("id");
// $A0
k=ShowM("Czy chcesz skopiowac cennik?","Cennik",4,1);
// Only answer 6 from the dialog copies; any other answer shows the cancel message.
if(k==6)
{
// $1768 SqlSetCommand parametry= SELECT
SqlSetCommand(@" SELECT now()::date ");
// $1769 SqlOpenQuery
SqlOpenQuery();
// $1770 SqlGetData
TData=ReadSelect();
// The server's current date is the default validity date offered in the picker.
data=TData[0];
// $1771 MyInputBox object_type="DateTimePicker" title="Wprowadź datę obowiązywania cennika" value=Date parametryF1=""
data=MyInputBox("DateTimePicker","Wprowadź datę obowiązywania cennika",ToString(data),"");
// A cancelled or empty date skips the copy and the refresh, with no cancel message.
if(data != "Cancel"&&!IsEmpty(data))
{
// $1775 SqlSetCommand
SqlSetCommand(@" SELECT kraty.sl_kurier_cennik_copy(:_id::bigint,:_data::date) ");
// $1776 SqlAddParameterT
SqlAddParameterT<long>("_id",T[0]);
// $1777 SqlAddParameterT
SqlAddParameterT<DateTime>("_data",data);
// $1778 SqlOpenDml
SqlOpenDml();
// $1779 GridRefresh
GridRefresh("PRS05");
}
}
else
{
// $1781 ShowM
ShowM("Kopiowanie anulowane.","Cennik");
}
}}}
