/*
 * When the record is new, copies the columns of the kraty.kr_wysylki_adres row chosen in
 * id_kr_wysylki_adres into same-named fields, and under master panel PRR06KPOZ also copies the
 * master's id_kr_zlec.
 */
using System.Windows.Forms;
using QualaTro;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.M1.LanraVan 
{
	public class PRR06KPOZA_id_kr_wysylki_adres : AlgorBase
	{
		public void A03()
		{
			r = IsNewRecord(); if ( r ) {
			T = ReadField("id_kr_wysylki_adres");
			if ( !IsEmpty(T[0]) ) {
			SqlSetCommand(" SELECT opis,miejsce,ulica,kod,poczta,kraj,transport_osoba,transport_telefon,nazwa FROM kraty.kr_wysylki_adres WHERE id=:_id");
			SqlAddParameter("_id",T[0]);
			SqlOpenQuery();
			TS = ReadSelect();
			// TS indexes follow the SELECT column order, so reordering either one requires
			// reordering the other.
			SaveField("opis",TS[0],
			"miejsce",TS[1],
			"ulica",TS[2],
			"kod",TS[3],
			"poczta",TS[4],
			"kraj",TS[5],
			"transport_osoba",TS[6],
			"transport_telefon",TS[7],
			"nazwa",TS[8]);
			}
			p = MasterPanelName();
			if ( p=="PRR06KPOZ" ) {
			T1 = ReadFieldMaster("id_kr_zlec");
			SaveField("id_kr_zlec",T1[0]);
			}
			}
		}
	}
}
