/*
 * Adjusts the MUSELDANE form: unless IsTelbetix is set, it hides parameter-name, permission and
 * template columns and two buttons and makes descriptive columns read-only, then captions
 * parameter columns from the name fields. A03 runs this adjustment, and A04 and A11 report
 * IsTelbetix as their result.
 */
using Microsoft.VisualBasic;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.A1.AvAdministracja
{
	public class MUSELDANE: AlgorBase
	{
		/// <summary>Tunning of form based on MUS architecture</summary>
		public void A00()
		{
			// With IsTelbetix true, every column and button keeps its default visibility and
			// editability.
			if(! IsTelbetix)
			{
				HideColumn("MUSELDANE","name_par1",true);
				HideColumn("MUSELDANE","name_par2",true);
				HideColumn("MUSELDANE","name_par3",true);
				HideColumn("MUSELDANE","name_par4",true);
				HideColumn("MUSELDANE","name_par5",true);
				HideColumn("MUSELDANE","name_par6",true);
				HideColumn("MUSELDANE","name_par7",true);
				HideColumn("MUSELDANE","name_par8",true);
				HideColumn("MUSELDANE","name_par9",true);
				HideColumn("MUSELDANE","osoba_upraw",true);
				HideColumn("MUSELDANE","grupa_upraw",true);
				HideColumn("MUSELDANE","modul_upraw",true);
				HideColumn("MUSELDANE","szablon2",true);
				HideColumn("MUSELDANE","szablon1",true);
				ReadOnlyColumn("lporz",true);
				ReadOnlyColumn("nazwa",true);
				ReadOnlyColumn("opis",true);
				ReadOnlyColumn("uwagi",true);
				HideButton("BMUSELDANEKOD",true);
				HideButton("BMUSELG3DANE",true);
			}
			T=ReadField("name_par1","name_par2","name_par3","name_par4","name_par5",
			"name_par6","name_par7","name_par8","name_par9");
			Z=Tabl("par1","par2","par3","par4","par5","par6","par7","par8","par9");
			T[5]="Transponowanie";
			// Indexes 0 to 3 only, so just par1 through par4 receive captions from name_par1
			// through name_par4.
			for(int I=0; I<4; I++)
			{
				j=I+1;
				// An empty name value becomes "" before it is passed to TextColumn.
				T[I]=(IsEmpty(T[I]))?"":T[I];
				par ="par"+ToString(j);
				TextColumn(Z[I],T[I]);
			}
			// Runs once, after all four captions are set.
			RefreshPcBox();
		}
		/// <summary>Zrobiona</summary>
		public void A04()
		{
			// A11 sets result to the same flag.
			result=IsTelbetix;
		}


		/// <summary>Aktywny</summary>
		public void A03()
		{
			A00();		// Tunning of form based on MUS architecture
		}
		/// <summary>Zrobiony</summary>
		public void A11()
		{
			result=IsTelbetix;
		}
	}
}
