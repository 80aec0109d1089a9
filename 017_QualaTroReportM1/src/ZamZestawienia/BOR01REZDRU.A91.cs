/*
 * Builds the opening of the reservation printout: it picks the title lines from panelName and
 * TKlient, sets the raport_ flags, then runs one of two header algorithms chosen by pol_str. It
 * then emits the v01 row with orgkop, a block of v02 label rows filled from TKlient, and the
 * two-row p01/p02 column heading. The v02 block has two variants selected by TKlient[15]. Both
 * share the warehouse, date, description, project and order rows; only the non-"NIE" variant adds
 * the contractor row and third-column values on several rows.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamZestawienia
{
    public partial class BOR01REZDRU : ReportBase
    {
        public void A91()
        {
            // For OR02REZ the title is just type and number, e.g. TKlient[1]="ZW" and
            // TKlient[5]=12 give "ZW nr 12", with an empty second line; other panels get the
            // "Rezerwacja do : " prefix and the reservation number from TKlient[44].
            if( panelName == "OR02REZ" )
            {
                tytRaport = this.TKlient[1] + " nr " + ToString( this.TKlient[5] );
                tytRaport2 = "";
            }
            else
            {
                tytRaport = "Rezerwacja do : " + this.TKlient[1] + " nr " + ToString( this.TKlient[5] );
                tytRaport2 = "Numer rezerwacji : " + this.TKlient[44];
            }
            raport_strona = true;
            raport_move = true;
            raport_nazwa = tytRaport;
            raport_selekcja = false;
            raport_nazwa_rm1 = tytRaport2;
            raport_nazwa_rm2 = "";
            // raport_dy is set only on the NAGLOWEK2 path; the NAGLOWEK0 path leaves its existing
            // value.
            if( this.pol_str )
            {
                raport_dy = 147;
                RunAlgor( "NAGLOWEK2" );
            }
            else
            {
                RunAlgor( "NAGLOWEK0" );
            }
            DruP( "v01", this.orgkop );
            // Any value other than exactly "NIE", including an empty one, takes this fuller
            // variant; the comparison is case-sensitive.
            if( this.TKlient[15] != "NIE" )
            {
                LineMove( 2, "v01" );
                DruP( "v02", "Magazyn:", this.TKlient[3] + " - " + this.TKlient[4], this.TKlient[9] );
                if( !IsEmpty( this.TKlient[31] ) )
                {
                    // After trimming, exactly "MM-" gives "Do magazynu:"; every other type gives
                    // "Z magazynu:".
                    if( Trim( this.TKlient[1] ) == "MM-" )
                    {
                        DruP( "v02", "Do magazynu:", this.TKlient[31] + " - " + this.TKlient[32], "" );
                    }
                    else
                    {
                        DruP( "v02", "Z magazynu:", this.TKlient[31] + " - " + this.TKlient[32], "" );
                    }
                }
                DruP( "v02", "Data dokumentu: ", this.TKlient[6], this.TKlient[10] );
                DruP( "v02", "Nr kontrahenta:", this.TKlient[16], this.TKlient[11] );
                // This row is always emitted here; an empty TKlient[7] only blanks the label, so
                // TKlient[13] and TKlient[14] still appear in the third column.
                tekst = Length( this.TKlient[7] ) > 0 ? "Osoba pobierająca:" : "";
                DruP( "v02", tekst, this.TKlient[7], this.TKlient[13] + " " + this.TKlient[14] );
                if( Length( this.TKlient[8] ) > 0 )
                {
                    DruP( "v02", "Opis:", this.TKlient[8], "" );
                }
                if( !IsEmpty( this.TKlient[40] ) )
                {
                    // The extra column with TKlient[42] and TKlient[43] appears only when
                    // TKlient[42] is filled; TKlient[43] is not checked.
                    if( !IsEmpty( this.TKlient[42] ) )
                    {
                        DruP( "v02", "Projekt:", this.TKlient[40], "Osob. prow. " + this.TKlient[42] + " Autom. " + this.TKlient[43] );
                    }
                    else
                    {
                        DruP( "v02", "Projekt:", this.TKlient[40], "" );
                    }
                }
                if( !IsEmpty( this.TKlient[41] ) )
                {
                    DruP( "v02", "Nr zamówienia:", this.TKlient[41], "" );
                }
            }
            else
            {
                LineMove( 2, "v01" );
                DruP( "v02", "Magazyn:", this.TKlient[3] + " - " + this.TKlient[4], "" );
                if( !IsEmpty( this.TKlient[31] ) )
                {
                    if( Trim( this.TKlient[1] ) == "MM-" )
                    {
                        DruP( "v02", "Do magazynu:", this.TKlient[31] + " - " + this.TKlient[32], "" );
                    }
                    else
                    {
                        DruP( "v02", "Z magazynu:", this.TKlient[31] + " - " + this.TKlient[32], "" );
                    }
                }
                DruP( "v02", "Data dokumentu: ", this.TKlient[6], this.TKlient[10] );
                // In this variant the person row is skipped entirely when TKlient[7] is empty, and
                // it carries no third value.
                if( Length( this.TKlient[7] ) > 0 )
                {
                    DruP( "v02", "Osoba pobierająca:", this.TKlient[7] );
                }
                if( Length( this.TKlient[8] ) > 0 )
                {
                    DruP( "v02", "Opis:", this.TKlient[8], "" );
                }
                if( !IsEmpty( this.TKlient[40] ) )
                {
                    if( !IsEmpty( this.TKlient[42] ) )
                    {
                        DruP( "v02", "Projekt:", this.TKlient[40], "Osob. prow. " + this.TKlient[42] + " Autom. " + this.TKlient[43] );
                    }
                    else
                    {
                        DruP( "v02", "Projekt:", this.TKlient[40], "" );
                    }
                }
                if( !IsEmpty( this.TKlient[41] ) )
                {
                    DruP( "v02", "Nr zamówienia:", this.TKlient[41], "" );
                }
            }
            // Each p02 value sits under the p01 value in the same position, forming a two-line
            // heading over twelve columns, so a new column needs a value in both calls.
            LineMove( 1, "p01" );
            DruP( "p01" ,"Lp","Indeks","Indeks  ","Nazwa","Nazwa","Jm","Ilość","Cena  ","Wartość","Nr seryjny","Lokalizacja","Konto");
            DruP( "p02" ,"  ","      ","odbiorcy","   ","     ","  ","     ","zakupu","netto  ","          ","            ","     ");
        }
    }
}
