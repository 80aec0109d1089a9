/*
 * Reads typ_cennik in A01 and again in A03, shows cennik_kontr_rodzaj only for values 2 or 4, and
 * clears it when the value changed.
 */
using QualaTro;
using System.Windows.Forms;

#region User Namespaces
#endregion

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01_typ_cennik : AlgorBase
    {
		public void A01()
		{
			T1 = ReadField( new string[] { 
				"typ_cennik"
				} );
			if (IsEmpty( T1[0] ))
				T1[0] = 0;
		}
		public void A03()
		{
			T2 = ReadField( new string[] { 
				"typ_cennik"
				} );
			if (IsEmpty( T2[0] )) 
				T2[0] = 0;
			// An empty value, defaulted to 0, falls to the hiding branch.
			if (( T2[0] == 2 ) || ( T2[0] == 4 ))
				HideColumn( "cennik_kontr_rodzaj", false );
			else
				HideColumn( "cennik_kontr_rodzaj", true );
			// Needs A01 to have filled T1 first; an unchanged value keeps the stored
			// cennik_kontr_rodzaj.
			if (!Equals( T1[0], T2[0] ))
				SaveField( "cennik_kontr_rodzaj", NULL );
		}
    }
}
