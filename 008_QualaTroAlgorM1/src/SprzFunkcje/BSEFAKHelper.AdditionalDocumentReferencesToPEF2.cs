/*
 * Reads rows of efaktura.additionaldocumentreference whose column named by master equals id_master
 * and loads them into the ADREF data view. Each row becomes one AdditionalDocumentReference. Its
 * attachment bytes come either from a second query on the same table or from a file on disk whose
 * path the row holds, and an external reference URI is added when the row has one. Reference ids
 * are built from numer_dokum and the row position, so the order of rows in the view fixes the
 * numbering.
 */
using QualaTro.Algor.EFaktura;
using System;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        public static QualaTro.Algor.EFaktura.AdditionalDocumentReference[] AdditionalDocumentReferencesToPEF2(this QualaTro.Algor.AlgorBase algor, string master, long id_master, string numer_dokum)
        {
            // Stays null, not an empty array, when the guard fails or the query returns no rows,
            // so callers must handle null.
            QualaTro.Algor.EFaktura.AdditionalDocumentReference[] Result = null;
            
            // master is spliced into the SQL as a column name, so it must look like an identifier:
            // "id_invoice" passes, while "id;drop" or "1x" fail and make the method return null.
            if (id_master > 0 && master != null && Regex.IsMatch(master, @"^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                var sql = @" 
                    SELECT id, id_invoice, id_invoiceline, 
                               reference_id, documenttypecode, 
                               schemeid, documentdescription,  coalesce(length(attachment_embeddeddocumentbinaryobject),0),
                               attachment_externalreference, podpiety_plik as filename, mimecode
                    FROM efaktura.additionaldocumentreference 
                    WHERE " + master + "=:id_master"; 
                algor.SqlSetCommand(sql);
                algor.SqlAddParameter("id_master", id_master);
                algor.SqlOpenQuery();
                // Clears any earlier ADREF contents before loading, so rows from a previous call
                // cannot add to Count.
                algor.DTVRemove("ADREF");
                algor.DTVSqlLoad("ADREF");
                int Count = algor.DTVCount("ADREF");
                if (Count > 0)
                {
                    Result = new QualaTro.Algor.EFaktura.AdditionalDocumentReference[Count];
                    // The view is read 1-based: r runs from 1 to Count and each row is stored at r
                    // - 1.
                    for (int r = 1; r <= Count; r++)
                    {
                        var key = algor.DTVReadKeyV("ADREF", r);
                        var Row = algor.DTVTabl("ADREF", key);
                        QualaTro.Algor.EFaktura.Attachment Attachment = null;
                        // A positive Row[9] means the bytes are stored in the table, so they are
                        // fetched in a separate query instead of being loaded into the view with
                        // the other columns.
                        if (Row[9] > 0) // ma plik
                        {//podpiety plik
                        
                            sql = @" SELECT attachment_embeddeddocumentbinaryobject 
                            FROM efaktura.additionaldocumentreference  
                            WHERE id = :id ";
                            algor.SqlSetCommand(sql);
                            algor.SqlAddParameter("id", Row[2]);
                            // The scalar result is cast straight to byte[] and becomes the
                            // embedded file content.
                            var embedded = (byte[])algor.SqlOpenFun();
                            Attachment = new Attachment
                            {
                                EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObject
                                {
                                    MimeCode = E(Row[12]),
                                    FileName = E(Row[11]),
                                    File = embedded
                                }
                            };
                            if (E(Row[10]) != null) // external reference Url
                            {
                                Attachment.ExternalReference = new ExternalReference
                                {
                                    Uri = E(Row[10])
                                };
                            }
                        }
                        else
                        {
                            // Without stored bytes, Row[11] is treated as a path on disk. If no
                            // file is at that path, Attachment stays null and the reference is
                            // emitted without one.
                            if (E(Row[11]) != null)
                            {
                                if (File.Exists(Row[11]) )
                                {
                                    var bytes = File.ReadAllBytes(Row[11]);
                                    Attachment = new Attachment
                                    {
                                        EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObject
                                        {
                                            MimeCode = E(Row[12]),
                                            FileName = E(Row[11]),
                                            File = bytes
                                        }
                                    };
                                    if (E(Row[10]) != null) // external reference Url
                                    {
                                        Attachment.ExternalReference = new ExternalReference
                                        {
                                            Uri = E(Row[10])
                                        };
                                    }
                                }
                            }
                            else
                            {/*nie ma pliku - wyślij pusty element Attachment*/
                                // When there is neither stored bytes nor a path, an Attachment
                                // holding only the external reference is created.
                                if (E(Row[10] != null))
                                {
                                    Attachment = new Attachment();
                                    if (E(Row[10]) != null) // external reference Url
                                    {
                                        Attachment.ExternalReference = new ExternalReference
                                        {
                                            Uri = E(Row[10])
                                        };
                                    }
                                }
                            }
                        }
                        // The reference id is the document number plus the 1-based row position,
                        // e.g. numer_dokum "FV/1" and r = 2 give "FV/1-2".
                        var id = numer_dokum + "-" + r.ToString();
                        Result[r - 1] = new AdditionalDocumentReference
                        {
                            Id = new ItemIdentification { Id = id },
                            DocumentDescription = E(Row[8]),
                            Attachment = Attachment
                        };
                    }
                }
            }
            return Result;
        }
    }
}
