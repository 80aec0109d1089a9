using System.IO.Compression;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;
using M1 = QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.CalleMex
{
public partial class PRR02D:AlgorBase
{
	/// <summary>
	/// Edit check for an order: cancelled orders are always refused; processed orders, or orders
	/// with packages, are refused unless the user is a service user. Only false is ever written to
	/// result, so its prior value stands when no rule refuses.
	/// </summary>
	public void A06()
		{
			T=
			(object[])ReadFieldMaster2( new string[]{"status"} ); 
			// Status -1 is a cancelled order; the warning is shown and editing is refused.
			if(T[0]==-1){
//=2'W zleceniach 'Anulowanych' nie mo\u017Cna poprawia\u0107'\Kraty\False\2n
				ShowM("W zleceniach 'Anulowanych' nie można poprawiać","Kraty",(int)MessageBoxButtons.OK,2 );
//=L1'False'
				result=false;
			}
			if(T[0]==2){
//=2'W zleceniach 'Opracowanych' nie mo\u017Cna poprawia\u0107'\Kraty\False\2n
				ShowM("W zleceniach 'Opracowanych' nie można poprawiać","Kraty",(int)MessageBoxButtons.OK,2 );
//=C+S'SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba '
				SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ", 0 );
				// No :osoba parameter is added here, so the query depends on the command binding
				// it; coalesce turns a missing flag into false.
				SqlOpenQuery(0, null);
				OS=
				(object[])ReadSelect(0); 
				if(!OS[0]){
//=L1'False'
				result=false;
				}
			}
			// Status 2 has already run its own check above and is checked again here; a refusal
			// set there is never undone.
			if(T[0]>0){
				Tid=
(object[])ReadField(new string[]{"id"} ); 
//=C+S'SELECT exists( SELECT id FROM kraty.kr_paczki_spec WHERE id_kr_zlec_dodatki=:_id_kr_zlec_dodatki ) '
				SqlSetCommand(" SELECT exists( SELECT id FROM kraty.kr_paczki_spec WHERE id_kr_zlec_dodatki=:_id_kr_zlec_dodatki ) ", 0 );
//=Z+S'_id_kr_zlec_dodatki' $Tid
				SqlAddParameter("_id_kr_zlec_dodatki", Tid[0]);
				// Any package row for this additional item locks the order for non-service users.
				SqlOpenQuery(0, null);
				TL=
				(object[])ReadSelect(0); 
				if(TL[0]==true){
//=C+S'SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba '
				SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ", 0 );
				SqlOpenQuery(0, null);
				OS=
				(object[])ReadSelect(0); 
				if(!OS[0]){
//=L1'False'
				result=false;
				}
				}

//=F+sqlField  : $Dx1:Fkraty.kr_zlecenie_dodatki.id_kr_zlec_spec
				Tid1=
(object[])ReadField(new string[]{"id_kr_zlec_spec"} ); 
//=C+S'SELECT exists( select id from kraty.kr_paczki_spec WHERE id_kr_zlec_spec=:_id1 ) '
				SqlSetCommand(" SELECT exists( select id from kraty.kr_paczki_spec WHERE id_kr_zlec_spec=:_id1 ) ", 0 );
//=Z+I'_id1' $Dx1
				SqlAddParameterT<long>("_id1", Tid1[0]);
				// A second lookup by the specification id, so packages made from the specification
				// lock the order too.
				SqlOpenQuery(0, null);
				TL=
				(object[])ReadSelect(0); 
				if(TL[0]==true){
//=C+S'SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba '
				SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ", 0 );
				SqlOpenQuery(0, null);
				OS=
				(object[])ReadSelect(0); 
				if(!OS[0]){
//=L1'False'
				result=false;
				}
				}

			}
		}
}
}
