/*
 * Attaches a file the user picks to the record selected on the master panel, as a row of
 * efaktura.additionaldocumentreference. A00 reads the master id and the panel name, then opens a
 * file dialog. It checks the file's extension against a list of allowed types for that panel and
 * maps the extension to a MIME type. It then takes an id from the table's sequence and inserts a
 * row linked to an invoice (SEFAK1) or an order (SEORD1). A second statement fills in the file
 * name, path, MIME type and bytes, and the matching detail grid is refreshed.
 */
using QualaTro.Algor.F1;
using System.Windows.Forms;
using System.IO;
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BSEFAK2P : AlgorBase
    {
        public void A00()
        {
            // The path is cleared before the dialog opens, so the empty check below skips the
            // whole method when no new path has been set.
            MyPathFile = "";
            // T[0] is the master record's id, which becomes the foreign key of the new row.
            T = ReadFieldMaster("id");
            // The panel name selects the allowed extensions, the foreign-key column and the grid
            // to refresh. Only SEFAK1 and SEORD1 get those branches.
            mpn = MasterPanelName();
            a = OpenDialog("Wszystkie pliki (*.*)|*.*");
            // The MIME type stays empty for any extension the chain below does not map. This can
            // happen on panels that have no list of allowed extensions.
            string mimeType = "";

            if( MyPathFile != "" )
            {
                dynamic fileName = Path.GetFileName( MyPathFile );
                // The extension is lower-cased so that "Scan.JPG" yields ".jpg" and matches the
                // lower-case comparisons below.
                dynamic extension = Lower( Path.GetExtension ( MyPathFile ) );

                // For invoice attachments, csv is allowed, but tif, tiff and the drawing formats
                // are rejected with a message.
                if( mpn == "SEFAK1" )
                {
                    if(
                        (extension != ".pdf")&&(extension != ".png")&&(extension != ".jpg")&&(extension != ".jpeg")&&
                        (extension != ".csv")&&(extension != ".ods")&&(extension != ".xlsx")
                       )
                    {
                        ShowM(  "Tylko pliki o rozszerzeniu: pdf, png, jpg, jpeg, csv, ods,xlsx mogą być dodawane jako załączniki", "Komunikat",0,2);
                        return;
                    }
                }
                else
                {
                    // For order attachments, tif, tiff, dwg, dws and dwt are allowed, but csv is
                    // not. Panels other than these two get no extension check at all.
                    if( mpn == "SEORD1" )
                    {
                        if(
                            (extension != ".pdf")&&(extension != ".png")&&(extension != ".jpg")&&(extension != ".jpeg")&&(extension != ".tif")&&(extension != ".tiff")&&(extension != ".dwg")&&(extension != ".dws")&&
                            (extension != ".dwt")&&( extension != ".xlsx")&&(extension != ".ods")
                           )
                        {
                            ShowM(  "Tylko pliki o rozszerzeniu: pdf, png, jpg, jpeg, tif,tiff,dwg,dws,dwt,ods,xlsx mogą być dodawane jako załączniki", "Komunikat",0,2);
                            return;
                        }
                    }
                }

                // Maps the extension to a MIME type. For example, ".jpg" and ".jpeg" both give
                // image/jpeg, and ".tif" and ".tiff" both give image/tiff.
                if( extension == ".pdf" )
                {
                    mimeType =  "application/pdf" ;
                }
                else
                {
                    if( extension == ".png" )
                    {
                        mimeType =  "image/png" ;
                    }
                    else
                    {
                        if( extension == ".jpg" )
                        {
                            mimeType =  "image/jpeg" ;
                        }
                        else
                        {
                            if( extension == ".jpeg" )
                            {
                                mimeType =  "image/jpeg" ;
                            }
                            else
                            {
                                if( extension == ".tif" )
                                {
                                    mimeType =  "image/tiff" ;
                                }
                                else
                                {
                                    if( extension == ".tiff" )
                                    {
                                        mimeType =  "image/tiff" ;
                                    }
                                    else
                                    {
                                        if( extension == ".csv" )
                                        {
                                            mimeType =  "text/csv" ;
                                        }
                                        else
                                        {
                                            if( extension == ".ods" )
                                            {
                                                mimeType =  "application/vnd.oasis.opendocument.spreadsheet" ;
                                            }
                                            else
                                            {
                                                if( extension == ".xlsx" )
                                                {
                                                    mimeType =  "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" ;
                                                }
                                                else
                                                {
                                                    if( extension == ".dwg" )
                                                    {
                                                        mimeType =  "application/dwg" ;
                                                    }
                                                    else
                                                    {
                                                        if( extension == ".dwt" )
                                                        {
                                                            mimeType =  "application/dwt" ;
                                                        }
                                                        else
                                                        {
                                                            if( extension == ".dws" )
                                                            {
                                                                mimeType =  "application/dws" ;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // If the file no longer exists at this point, nothing is written, but the grid
                // below is still refreshed.
                if( File.Exists( MyPathFile ) )
                {
                    byte[] fileBytes = File.ReadAllBytes( MyPathFile );
                    // The id is taken from the sequence first, so that the insert and the
                    // following update address the same row.
                    SqlSetCommand("select nextval('efaktura.additionaldocumentreference_id_seq'::regclass) ");
                    SqlOpenQuery();
                    object[] nextId = ReadSelect();

                    // On SEFAK1 the row is linked to an invoice through id_invoice. On SEORD1 it
                    // is linked to an order through id_order.
                    if( mpn == "SEFAK1" )
                    {
                        SqlSetCommand( "insert into   efaktura.additionaldocumentreference (id,id_invoice) values (:_id,:_idv)" );
                    }
                    else
                    {
                        if( mpn == "SEORD1" )
                        {
                            SqlSetCommand( "insert into   efaktura.additionaldocumentreference (id,id_order) values (:_id,:_idv)" );
                        }
                    }
                    // The parameters are bound after the command text is set, and they are matched
                    // by name to :_idv and :_id.
                    SqlAddParameter ("_idv",  T[0]);
                    SqlAddParameter ("_id",nextId[0]);

                    SqlOpenDml();

                    // The second statement stores the file content in the row created above. The
                    // file name is used both as the description and as the attached-file name, and
                    // the full local path is kept as well.
                    SqlSetCommand( "update  efaktura.additionaldocumentreference  set documentdescription=:_opis,path=:path,mimecode=:mime_code,podpiety_plik =:_filename,attachment_embeddeddocumentbinaryobject=:_plik where id=:_id" );
                    SqlAddParameter ( "_filename", fileName);
                    SqlAddParameter ( "path", MyPathFile);
                    SqlAddParameter ( "_id", nextId[0]);
                    SqlAddParameter ( "_plik",fileBytes);
                    SqlAddParameter ( "_opis",fileName);

                    SqlAddParameterT<string>  ( "mime_code",mimeType);
                    SqlOpenDml();
                }

                // Refreshes the detail grid paired with the master panel: SEFAK2 for SEFAK1 and
                // SEORD2 for SEORD1.
                if( mpn == "SEFAK1" )
                {
                    GridRefresh("SEFAK2");
                }
                else
                {
                    if( mpn == "SEORD1" )
                    {
                        GridRefresh("SEORD2");
                    }
                }
            }
        }
    }
}
