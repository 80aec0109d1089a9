/*
 * Generates a Word document for the selected fee record. It reads the record's fields and looks up
 * a template path in wpx_oplaty_config by the record's oddz and zlew. It then fills placeholders
 * in that path from the record and passes the path, with a SQL query of v and k pairs, to
 * WordReplaceShow. A00 uses path_info3 with a numeric suffix from pole_int3. oldA00 uses
 * path_wzor1 and path_info1 and picks its suffix and query function by year. Both methods reuse
 * the inherited fields T, TT, path, x and panelName, so each call overwrites them.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BOPLATY_ZASWDRU : AlgorBase
    {
        public void A00(){
            T = ReadField( "id", "oddz", "zlew", "osoba", "rok", "lporz", "znak_sprawy" );
            // An empty id means there is no record to generate for, so nothing is opened or
            // refreshed.
            if( IsEmpty( T[ 0 ] ) ){
                return;
            }

            path = "";
            // The leading '|' and the coalesce keep the path a string when path_info3 is null, and
            // pole_int3 defaults to 1 so a suffix always exists.
            SqlSetCommand( @" select '|'||trim(coalesce(path_info3,'')), refer4, coalesce(pole_int3,1) from wpx_oplaty_config where (oddz,zlew)=(:oddz,:zlew) " );
            SqlAddParameterT<string>( "oddz", T[ 1 ] );
            SqlAddParameterT<string>( "zlew", T[ 2 ] );
            SqlOpenQuery();
            TT = ReadSelect();
            // With no config row for this oddz and zlew pair the method stops here, which the
            // later TT[2] read relies on.
            if( ! IsSelect ){
                return;
            }
            if( IsSelect ){
                path = TT[ 0 ];
                // Template placeholders are filled from the record: info by znak_sprawy, LPORZ by
                // lporz, OSOBA by osoba and ROK by rok.
                path = Replace( path, "info", T[ 6 ] );
                path = Replace( path, "LPORZ", ToString( T[ 5 ] ) );
                path = Replace( path, "OSOBA", T[ 3 ] );
                path = Replace( path, "ROK", T[ 4 ].ToString() );

            }
            panelName = PanelName();


            // The config number selects the template variant; with pole_int3 = 1, a path ending in
            // report.doc becomes report1.doc.
            path = Replace( path, ".doc", TT[ 2 ] + ".doc" );

            // The record's id from T[0] is bound to :id, and WordReplaceShow gets the returned v
            // and k columns.
            x = @" select v,k from  public.wpx_oplaty_zasw_znaczniki1( :id ) x( v text, k text) ";
            WordReplaceShow( path, x, T[ 0 ], panelName, "" );


            GridRefresh( panelName );
        }
        public void oldA00(){
            T = ReadField( "id" );
            if( ! IsEmpty( T[ 0 ] ) ){
                if( Coalesce( T[ 5 ], false ) == false ){
                    path = "";
                    string pp = "";
                    tt2 = 0;
                    rr = T[ 6 ];

                    SqlSetCommand( @" select trim(coalesce(path_wzor1,''))||'|'||trim(coalesce(path_info1,'')), refer1, coalesce(pole_int1,0),coalesce(pole_int2,0) from wpx_oplaty_config where (oddz,zlew)=(:oddz,:zlew) " );
                    SqlAddParameterT<string>( "oddz", T[ 1 ] );
                    SqlAddParameterT<string>( "zlew", T[ 2 ] );
                    SqlOpenQuery();
                    TT = ReadSelect();
                    if( IsSelect ){
                        path = TT[ 0 ];
                        path = Replace( path, "info", TT[ 1 ] );
                        path = Replace( path, "LPORZ", ToString( T[ 3 ] ) );
                        path = Replace( path, "OSOBA", T[ 4 ] );
                        path = Replace( path, "ROK", ToString( T[ 6 ] ) );

                        // pp is a second path built from the same template, with info followed by
                        // _20, and is rendered only outside 2018.
                        pp = TT[ 0 ];
                        pp = Replace( pp, "info", TT[ 1 ] + "_20" );
                        pp = Replace( pp, "LPORZ", ToString( T[ 3 ] ) );
                        pp = Replace( pp, "OSOBA", T[ 4 ] );
                        pp = Replace( pp, "ROK", ToString( T[ 6 ] ) );

                        // Year 2018 takes the version from pole_int1 and any other year from
                        // pole_int2; both default to 0.
                        if( rr == 2018 ){
                            tt2 = TT[ 2 ];
                        }
                        else{
                            tt2 = TT[ 3 ];
                        }
                    }
                    panelName = PanelName();
                    if( rr == 2018 ){
                        // In 2018, version 2 switches to the 2.doc template and the znaczniki2
                        // function; any other version keeps the plain path and function.
                        if( tt2 == 2 ){
                            path = Replace( path, ".doc", "2.doc" );
                            WordReplaceShow( path, " select v,k from  public.wpx_oplaty_info_znaczniki2( :id, false ) x( v text, k text) ", T[ 0 ], panelName, "" );
                        }
                        else{
                            WordReplaceShow( path, " select v,k from  public.wpx_oplaty_info_znaczniki( :id, false ) x( v text, k text) ", T[ 0 ], panelName, "" );
                        }
                    }
                    else{

                        // Outside 2018 the version names both the file suffix and the function.
                        // For example, tt2 = 3 gives report3.doc with
                        // wpx_oplaty_info_znaczniki3(:id, false, true), then the pp document with
                        // false as the third argument.
                        if( ! IsEmpty( tt2 ) ){
                            x = tt2 + ".doc";
                            path = Replace( path, ".doc", x );

                            x = " select v,k from  public.wpx_oplaty_info_znaczniki" + tt2 + "( :id, false, true ) x( v text, k text) ";
                            WordReplaceShow( path, x, T[ 0 ], panelName, "" );

                            x = tt2 + ".doc";
                            pp = Replace( pp, ".doc", x );

                            x = " select v,k from  public.wpx_oplaty_info_znaczniki" + tt2 + "( :id, false, false) x( v text, k text) ";
                            WordReplaceShow( pp, x, T[ 0 ], panelName, "" );
                        }
                        else{
                            // Reached when no version number is configured for a year other than
                            // 2018, so no document is produced.
                            ShowM( "Brak deklaracji wersji pliku" );
                        }
                    }
                    GridRefresh( panelName );
                }
            }
        }
    }
}
