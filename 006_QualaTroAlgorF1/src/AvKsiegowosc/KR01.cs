using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.F1.AvKsiegowosc {
	/// <summary> Klasa obliczeń dotyczących zablokowania dokumentow.
	/// </summary>
	public partial class KR01:AlgorBase {
		/// <summary> Ustawienia startowe obiektu.
		/// </summary>
		public void A00() {
			font = Tabl("Courier New",20,1);
			color = "255;0;0";
			A03();
		}
                /// <summary> Zaznaczanie pola bloka na ekranie.
		/// </summary>
		public void A03() {
			// \Modul\Begin
                        SaveView(":VelsavikUpdate");
                        TB = ReadField("bloka");
                        // A null bloka is treated as unlocked, so the marker is cleared instead of
                        // failing on the test below.
                        TB[0] = Coalesce(TB[0],false);
                        if(TB[0]) DrawString("☻","font",color,970,16);
                        else DrawString(" ","font",color,970,16);
                        RefreshPcBox();
			// \Modul\End
		}

		/// <summary> Algorytm sprawdza czy dokument jest zablokowany
		/// </summary>
		public void A06() {
			// \Modul\Begin
                        T = ReadField("id");
                        // The document counts as locked when the bloka flag is set or when lp_dz
                        // holds any value, so a posted document is refused even if bloka is false
                        // or null.
                        SqlSetCommand(@" select coalesce(bloka,false) or lp_dz is not null from ks_velsavik where id=:id");
                        SqlAddParameter("id",T[0]);
                        SqlOpenQuery();
			T6 = ReadSelect(); 
                        if(T6[0]) 
                        {ShowM("Dokument zablokowany nie można poprawiać.","Komunikat");
                        // A false result tells the caller to refuse the edit; if the document is
                        // not locked, result is left unchanged.
                        result=false;                        
                        return;}
			// \Modul\End
		}
        }
}
