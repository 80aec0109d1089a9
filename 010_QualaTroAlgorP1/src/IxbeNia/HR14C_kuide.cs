/*
 * Looks up the absence code field kuide in ka_kcslow to either block a flagged code or copy its
 * linked kodswz and procz values.
 */
using System;
using QualaTro.Algor;
namespace QualaTro.Algor.P1.IxbeNia
{ //HR14C_kuide

public class HR14C_kuide : AlgorBase
{
     public void A02( ) // Status kodu nieobecności
	{
		//DN.kuide;8,0;; //kod nieobecności
		this.DN = (Object[])ReadField2( @"kuide" );
		// lpad zero-pads the code to three characters, so 7 matches 007; coalesce treats a null
		// status as false.
		SqlSetCommand( @" SELECT coalesce(status,false) FROM ka_kcslow WHERE kuide=lpad(:_kuide,3,'0') " );
		this.SqlAddParameter( @"_kuide", this.DN[0] );
		SqlOpenQuery( );
		this.Td = (Object[])ReadSelect( );
		if( IsSelect )
		{
			if( (Td[0] == true) )
			{
				ShowM( @"Kod nieobecności zablokowany. Proszę wybrać inny.", "Kadry" , 0, 3  );
				this.result = false;
			};
		};
	}
	public void A03( ) // Pobierz kasę (kod_z,proc_z) powiązaną z nieobecnością
	{
		//DN.kuide;8,0;; //kod nieobecności
		this.DN = (Object[])ReadField2( @"kuide" );
		
		SqlSetCommand( @" SELECT kodswz, procz FROM ka_kcslow WHERE kuide=lpad(:_kuide,3,'0') " );
		SqlAddParameter( @"_kuide", this.DN[0] );
		SqlOpenQuery( );
		this.Td = (Object[])ReadSelect( );
		if( IsSelect )
		{
			// Runs only when a row matched, so an unknown code leaves kod_z and proc_z untouched.
			SaveField( "kod_z", Td[0] , "proc_z" , Td[1] );
		};
	}

	public HR14C_kuide(  ) {}
}//P1_HR14C_kuide
}
