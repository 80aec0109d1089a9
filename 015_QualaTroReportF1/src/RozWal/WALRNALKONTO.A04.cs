/*
 * Closes a group of report rows: it nets two pairs of running sums into one-sided balances, then
 * prints summary rows through DruP. When sortg is "2" it prints a group footer, adds the group
 * sums into the og_, sog_ and rsra_ accumulators and zeroes the group fields. Otherwise it prints
 * a closing block with the turnover row and the rskw_ and rsko_ balance rows. The ra_ fields are
 * read as already filled by other members before the call. Both branches finish with LineMove and
 * a p20 row whose columns are all empty.
 */
using QualaTro.Algor;

#pragma warning disable 618
#pragma warning disable 67
namespace QualaTro.Report.F1.RozWal {
public partial class WALRNALKONTO : ReportBase {
public void A04() {
// Keeps only the larger side of the z pair. With ra_f_z 150 and ra_z_z 90, sra_f_z becomes 60 and
// sra_z_z becomes 0. Equal sums fall to the else branch and leave both at 0.
if(this.ra_f_z > this.ra_z_z)    {
					
			this.sra_f_z    =                     (this.    ra_f_z    -    this.    ra_z_z    )    ;
			this.sra_z_z    =    0m    ;
 

    } else    {
					
			this.sra_f_z    =    0m    ;
			this.sra_z_z    =                     (this.    ra_z_z    -    this.    ra_f_z    )    ;
 

    }
// Same netting for the w pair, so at most one of sra_f_w and sra_z_w is nonzero.
if(this.ra_f_w > this.ra_z_w)    {
					
			this.sra_f_w    =                     (this.    ra_f_w    -    this.    ra_z_w    )    ;
			this.sra_z_w    =    0m    ;
 

    } else    {
					
			this.sra_f_w    =    0m    ;
			this.sra_z_w    =                     (this.    ra_z_w    -    this.    ra_f_w    )    ;
 

    }
// Only the exact string "2" selects the group footer path. Any other value, including null, takes
// the else branch.
if(this.sortg == "2")        {
				
		this.    og_f    =                     (this.    og_f   +    this.    ra_f  )    ;
		this.    og_fw    =                     (this.    og_fw   +    this.    ra_fw  )    ;
		this.    og_z    =                     (this.    og_z   +    this.    ra_z  )    ;
		this.    og_zw    =                     (this.    og_zw   +    this.    ra_zw  )    ;
		this.    og_o    =                     (this.    og_o   +    this.    ra_o  )    ;
				
		// The Razem, Saldo and blank p20 rows print only when lp_4 exceeds 1. With lp_4 at 1 the
		// group sums are still added to the accumulators and reset below, but nothing is printed.
		if(   this.    lp_4 > 1  )  
 {
			
	// The amount columns are passed in the order f_w, z_w, f_z, z_z, so on the printed row the w
	// pair comes before the z pair.
	this.    DruP                     (    "p04"    ,    ""    ,    ""    ,    ""    ,    this.    naz_kon    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    "Razem"    ,    this.    ra_f_w    ,    this.    ra_z_w    ,    this.    ra_f_z    ,    this.    ra_z_z    ,    ""    ,    this.    ra_o    )   ; 

			
				// The Saldo row is skipped when both pairs net to zero, for example 50 against 50
				// on each side.
				if(     (this.    sra_f_z    != 0 )   ||   (this.    sra_z_z    != 0 )   ||   (this.    sra_f_w    != 0 )   ||   (this.    sra_z_w    != 0 )    ) {
															
	this.    DruP                     (    "p04"    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    "Saldo"    ,    this.    sra_f_w    ,    this.    sra_z_w    ,    this.    sra_f_z    ,    this.    sra_z_z    ,    ""    ,    ""    )   ; 
 
				}
			
		this    .    LineMove     (  -1, "p20" )    ; 
	
		this    .    DruP     (  "p20"  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""    ) ; 
 
		}
	
		// These additions run whether or not the footer was printed, so the og_, sog_ and rsra_
		// accumulators take in every group.
		this.    og_f_z    =                     (this.    og_f_z   +    this.    ra_f_z  )    ;
		this.    og_f_w    =                     (this.    og_f_w   +    this.    ra_f_w  )    ;
		this.    sog_f_z    =                     (this.    sog_f_z   +    this.    sra_f_z  )    ;
		this.    sog_f_w    =                     (this.    sog_f_w   +    this.    sra_f_w  )    ;
		this.    rsra_f_z    =                     (this.    rsra_f_z   +    this.    sra_f_z  )    ;
		this.    rsra_f_w    =                     (this.    rsra_f_w   +    this.    sra_f_w  )    ;
		this.    og_z_z    =                     (this.    og_z_z   +    this.    ra_z_z  )    ;
		this.    og_z_w    =                     (this.    og_z_w   +    this.    ra_z_w  )    ;
		this.    sog_z_z    =                     (this.    sog_z_z   +    this.    sra_z_z  )    ;
		this.    sog_z_w    =                     (this.    sog_z_w   +    this.    sra_z_w  )    ;
		this.    rsra_z_z    =                     (this.    rsra_z_z   +    this.    sra_z_z  )    ;
		this.    rsra_z_w    =                     (this.    rsra_z_w   +    this.    sra_z_w  )    ;
					
					
			// Zeroing the counter and the per-group sums here keeps one group's amounts out of the
			// next group's rows and accumulator additions.
			this.    lp_4    =                     0    ;
					
			this.    ra_f_z    =                     0m    ;
					
			this.    ra_f_w    =                     0m    ;
					
			this.    sra_f_z    =                     0m    ;
					
			this.    sra_f_w    =                     0m    ;
					
			this.    ra_z_z    =                     0m    ;
					
			this.    ra_z_w    =                     0m    ;
					
			this.    sra_z_z    =                     0m    ;
					
			this.    sra_z_w    =                     0m    ;
					
			this.    ra_o    =                     0m    ;
			}
		else {
		// On this path the turnover row is always printed. It is followed by the rskw_ and rsko_
		// balance rows, which this method reads but never changes.
		this    .    DruP                     (    "p04"    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    "Ogółem obroty"    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    this.    ra_f_w    ,    this.    ra_z_w    ,    this.    ra_f_z    ,    this.    ra_z_z    ,    ""    ,    this.    ra_o    )   ; 
 
 
		this    .    DruP                     (    "p04"    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    "Saldo faktur "    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    this.    rskw_f_w    ,    this.    rskw_z_w    ,    this.    rskw_f_z    ,    this.    rskw_z_z    ,    ""    ,    ""    )   ; 
 
 
 
		this    .    DruP                     (    "p04"    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    "Saldo kont   "    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    this.    rsko_f_w    ,    this.    rsko_z_w    ,    this.    rsko_f_z    ,    this.    rsko_z_z    ,    ""    ,    ""    )   ; 
 
 
 
 
 
				// Same zero test as in the footer, applied to the balances netted at the top of
				// the method.
				if(     (this.    sra_f_z    != 0 )   ||   (this.    sra_z_z    != 0 )   ||   (this.    sra_f_w    != 0 )   ||   (this.    sra_z_w    != 0 )    ) {
															
	this.    DruP                     (    "p04"    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    "Saldo"    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    ""    ,    this.    sra_f_w    ,    this.    sra_z_w    ,    this.    sra_f_z    ,    this.    sra_z_z    ,    ""    ,    ""    )   ; 
 
				}
			
		this    .    LineMove     (  -1, "p20" )    ; 
	
		this    .    DruP     (  "p20"  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""  ,  ""    ) ; 
 
}
} }
}
