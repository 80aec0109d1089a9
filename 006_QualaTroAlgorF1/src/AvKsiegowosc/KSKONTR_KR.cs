/*
 * Manages contractor records: clears the toolbar filters and saves the NIP filter, generates and
 * length-checks the accounting number on new records, fills a blank NIP and name, and copies
 * contact persons onto the master record.
 */
using System.Data.SqlTypes;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
public class KSKONTR_KR : QualaTro.Algor.AlgorBase
{
	public void A01()
	{
	SetControlText("KSKONTR_KR_anip","");
	SetControlText("KSKONTR_KR_anumer","");
	SetControlText("KSKONTR_KR_askrot","");
	}

	public void A05()
	{
	nip=GetToolStripValue("KSKONTR_KR","KSKONTR_KR_anip");
	if(nip=="KSKONTR_KR_anip")
	{
	nip="";
	}
	SaveField("nip",nip);
	}

	public void A09()
	{
	r=IsNewRecord();
	SqlSetCommand(" SELECT nrkontr_dl, nrkontr_rodz FROM firma");
	SqlOpenQuery();
	TWynik=ReadSelect();
	DN=ReadField("nr_kontr","skrot","nip","nazwa1","miejsce","kraj","kat_priorytet");
	a=IsEmpty(DN[0]);
	if(a && r)
	{
	// The key passed to numer_kontr depends on the company's numbering kind in TWynik[1]: PAN uses
	// miejsce|kraj, RAB uses skrot|kat_priorytet, and any other kind uses skrot alone.
	if(TWynik[1]=="PAN")
	{
	_skrot=DN[4]+"|"+DN[5];
	}
	else if(TWynik[1]!="RAB")
	{
	_skrot=DN[1];
	}
	else
	{
	_skrot=DN[1]+"|"+DN[6];
	}
	SqlSetCommand(" SELECT iksys.numer_kontr(:_skrot::varchar)");
	SqlAddParameter("_skrot",_skrot);
	SqlOpenQuery();
	NR=ReadSelect();
	SaveField("nr_kontr",NR[0]);
	// Updating DN[0] lets the blank-NIP fallback below use the newly generated number.
	DN[0]=NR[0];
	}
	// nr_kontr is read back, so a typed-in number is also checked against the company length
	// nrkontr_dl.
	TValue=ReadField("nr_kontr");
	x=Length(TValue[0]);
	if(x!=TWynik[0])
	{
	ShowM("Niewłaściwa długość numeru księgowego - Popraw!!","Komunikat",0,3);
	result=false;
	}
	b=IsEmpty(DN[2]);
	if(b)
	{
	SaveField("nip",DN[0]);
	}
	if(IsEmpty(DN[3]))
	{
	SaveField("nazwa1",DN[1]);
	}
	}

	public void A10()
	{
	}

	public void A16()
	{
	if(SpecPanelName=="KS01KONTRP")
	{
	RunAlgor("KS01",16);
	}
	}

	public void A27()
	{
	TID=ReadFieldPanel("KS01C_KR","id");
	TIM=ReadFieldMaster("id");
	SqlSetCommand(" SELECT kraty.przepisz_os_kontakt(:_id_kon::bigint,:_id_ofer::bigint ) ");
	SqlAddParameterT<long>("_id_kon",TID[0]);
	SqlAddParameterT<long>("_id_ofer",TIM[0]);
	SqlOpenDml();
	p=MasterPanelName();
	if(p=="PRR01")
	{
	// Any master panel other than PRR01 is handled as PRR02.
	GridSetComboSelectMyForm("PRR01_KONTAKT","id_kontr_os_kontakt");
	ReloadComboData("PRR01_KONTAKT_id_kontr_os_kontakt");
	GridRefresh("PRR01_KONTAKT");
	}
	else 
	{
	GridSetComboSelectMyForm("PRR02_KONTAKT","id_kontr_os_kontakt");
	ReloadComboData("PRR02_KONTAKT_id_kontr_os_kontakt");
	GridRefreshMyForm("PRR02_KONTAKT");
	}
	}
}
}
