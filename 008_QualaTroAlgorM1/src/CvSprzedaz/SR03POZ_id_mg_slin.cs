using System.Windows.Forms;
using System.Xml.Serialization;

namespace QualaTro.Algor.M1.CvSprzedaz
{
	 	//klasa: SR03POZ_id_mg_slin
	 	//swiat: Algor
		//witryna:src-%opera%-%id_mg_slin%
		public class SR03POZ_id_mg_slin : AlgorBase
		{
			public void A02()
			{
				//'---nazwa_przed	
				dynamic[] TOpe = ReadField( "opera","id_mg_slin");
				// For operation codes 1, U and K with no item chosen yet, the picker opens instead
				// of accepting the field.
				if( ( TOpe[ 0 ] == "1" || TOpe[ 0 ] == "U" || TOpe[ 0 ] == "K" ) && IsEmpty( TOpe[ 1 ] ) ) 
				{
					result = false ;
					OpenKropki();
				}
			}
	
			public void A03()
			{
				//'---podpowiedz
				dynamic[] TOpe = ReadField2( "opera","id_mg_slin");
				// The catalogue is only read when an item id is set and the operation is 1, U or
				// K.
				if( TOpe[ 1 ] != 0 && ( TOpe[ 0 ] == "1" || TOpe[ 0 ] == "U" || TOpe[ 0 ] == "K" ) ) 
				{
					s1 = @"
            			SELECT nazwa, id_mg_jmiar, id_sl_vat, pkwiu
            			FROM mg_slin
            			WHERE id = :id_s
            		";
					SqlSetCommand( s1);
					SqlAddParameter( "id_s", TOpe[ 1 ] );
					
					SqlOpenQuery();
					TSl = (object[])ReadSelect();
					// Item name, unit, VAT rate and classification code are copied from the
					// catalogue row into the line.
					SaveField("nazwa2", TSl[ 0 ], "id_mg_jmiar",TSl[ 1 ], "id_sl_vat",TSl[ 2 ], "pkwiu", TSl[ 3 ]); 
					}
	
				//'---GLV_jmiarZaplVisible	
				//'musi byc wyrazony w GL
				TGrc = (object[])ReadField( "opera","id_mg_slin");
				// Here index 0 is read as the operation and index 1 as the item, as in
				// A02.
				if( TGrc[ 1 ] != 0 && ( TGrc[ 0 ] == "1" || TGrc[ 0 ] == "U" ) ) 
				{
					result = false ;
					OpenKropki();
				}
			}
		}
	}
