/*
 * Builds an .xlsx workbook from one or more IDataReader result sets by writing the package parts
 * as loose files in a temporary directory and zipping that directory when the object is disposed.
 * The constructor opens sheet 1, and each Fill call passes the reader to the current WorkSheet;
 * when the sheet refuses the data, a new numbered sheet takes over. Dispose closes the last sheet,
 * writes the content types, relationships, workbook, shared strings and styles parts for every
 * sheet counted so far, zips the directory and deletes it. The object must therefore be disposed
 * for any file to appear at fileName.
 */
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace Eden.Src.Utils.Export
{
    public class SpreadsheetML : IDisposable
    {
        /// <summary>
        /// Destination path of the zip archive that Dispose creates.
        /// </summary>
        private readonly string fileName;
        /// <summary>
        /// Temporary working folder that holds every package part until Dispose zips it.
        /// </summary>
        private string directory;

        /// <summary>
        /// Count of sheets opened so far; it is also the 1-based number of the current sheet. Each
        /// config part loops 1..numberOfSheets, so this value decides which sheet files the
        /// workbook lists.
        /// </summary>
        private int numberOfSheets;
        public WorkSheet CurrentSheet { get; private set; }
        public MyControlPanel Panel { get; private set; }
        public int Lp { get; set; }

        /// <summary>
        /// One entry per column of the first reader's schema, or null before the first Fill; it is
        /// computed once and kept for later sheets.
        /// </summary>
        public List<int> NumericScales { get; private set; }

        /// <summary>
        /// Creates the temporary directory and opens sheet 1 straight away, so CurrentSheet is
        /// never null after construction.
        /// </summary>
        public SpreadsheetML(MyControlPanel panel, string fileName)
        {
            Panel = panel;
            this.fileName = fileName;
            directory = IOHelper.GetTemporaryDirectory();
            StartNewSheet();
        }

        /// <summary>
        /// Delegates to the current sheet only; it neither sets NumericScales nor can start a new
        /// sheet.
        /// </summary>
        public void FillSchemaOnly(IDataReader dr)
        {
            CurrentSheet.FillSchemaOnly(dr);
        }

        /// <summary>
        /// Computes NumericScales from the first reader passed here, then writes rows into the
        /// current sheet, rolling over to a new sheet when the current one returns false.
        /// </summary>
        public void Fill(IDataReader dr)
        {
            if (NumericScales == null)
            {
                int index = 0;

                DataTable schema = dr.GetSchemaTable();

                // Pre-sizes the list with zeros so the loop below can assign by index, one slot
                // per schema row.
                NumericScales = Enumerable.Repeat(0, schema.Rows.Count).ToList();

                foreach (DataRow row in schema.Rows)
                    NumericScales[index++] = (int)row.ItemArray[20];
            }

            // A false result makes the same reader be passed to a freshly opened sheet. The second
            // call's result is ignored, so there is at most one rollover per Fill call.
            if (!CurrentSheet.Fill(dr))
            {
                StartNewSheet();
                CurrentSheet.Fill(dr);
            }
        }

        /// <summary>
        /// Closes the previous sheet before numbering the next, so sheet files are completed in
        /// order. Example: from sheet 1, the count becomes 2 and a WorkSheet for number 2 is
        /// created in the same directory.
        /// </summary>
        private void StartNewSheet()
        {
            CurrentSheet?.Close();

            numberOfSheets++;
            CurrentSheet = new WorkSheet(this, directory, numberOfSheets);
        }

        /// <summary>
        /// Closes the current sheet first so its file is finished before the package parts that
        /// reference it are written.
        /// </summary>
        private void CreateConfigFiles()
        {
            CurrentSheet.Close();

            CreateContentTypes();
            CreateRels();
            CreateWorkBook();
            CreateWorkBookRels();
            CreateSharedStrings();
            CreateStyles();
        }

        /// <summary>
        /// Declares content types: the Default for the xml extension covers workbook.xml, and
        /// explicit overrides mark styles, shared strings and each sheet file 1..numberOfSheets.
        /// </summary>
        private void CreateContentTypes()
        {
            StringBuilder builder = new StringBuilder(@"<?xml version=""1.0"" encoding=""UTF-8""?>
                <Types xmlns=""http://schemas.openxmlformats.org/package/2006/content-types"">
                    <Default ContentType=""application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml"" Extension=""xml""/>
                    <Default ContentType=""application/vnd.openxmlformats-package.relationships+xml"" Extension=""rels""/>
                    <Override ContentType=""application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml"" PartName=""/xl/styles.xml""/>
                    <Override ContentType=""application/vnd.openxmlformats-officedocument.spreadsheetml.sharedStrings+xml"" PartName=""/xl/sharedStrings.xml""/>
            ");

            for (int i = 1; i <= numberOfSheets; i++)
            {
                builder.Append(string.Format(@"<Override ContentType=""application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml"" PartName=""/xl/worksheets/sheet{0}.xml""/>", i));
            }

            builder.Append("</Types>");

            CreateEntry(@"[Content_Types].xml", builder);
        }

        /// <summary>
        /// Root relationship that points the package at xl/workbook.xml; without it the archive has
        /// no entry point.
        /// </summary>
        private void CreateRels()
        {
            StringBuilder builder = new StringBuilder(@"<?xml version=""1.0"" encoding=""UTF-8""?>
                <Relationships xmlns=""http://schemas.openxmlformats.org/package/2006/relationships"">
                    <Relationship Id=""RW"" Target=""/xl/workbook.xml"" Type=""http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument""/>
                </Relationships>
            ");

            CreateEntry(@"_rels\.rels", builder);
        }

        /// <summary>
        /// Lists one sheet per counted sheet. Its r:id values R1..Rn must match the Ids written by
        /// CreateWorkBookRels.
        /// </summary>
        private void CreateWorkBook()
        {
            StringBuilder builder = new StringBuilder(@"<?xml version=""1.0"" encoding=""UTF-8""?>
                <x:workbook xmlns:x=""http://schemas.openxmlformats.org/spreadsheetml/2006/main"">
                    <x:sheets>
            ");

            for (int i = 1; i <= numberOfSheets; i++)
            {
                // The same i fills the name suffix, sheetId and relationship id. For example,
                // sheet 3 gets sheetId 3 and r:id R3, which resolves to sheet3.xml.
                builder.Append(string.Format(@"<x:sheet name=""Arkusz{0}"" sheetId=""{1}"" r:id=""R{2}"" xmlns:r=""http://schemas.openxmlformats.org/officeDocument/2006/relationships""/>", i, i, i));
            }

            builder.Append(@"
                    </x:sheets>
                </x:workbook>
            ");

            CreateEntry(@"xl\workbook.xml", builder);
        }

        /// <summary>
        /// Maps relationship ids to part files. The fixed Ids for styles and shared strings only
        /// need to be unique within this file, and R{i} pairs with the r:id used in workbook.xml.
        /// </summary>
        private void CreateWorkBookRels()
        {
            StringBuilder builder = new StringBuilder(@"<?xml version=""1.0"" encoding=""UTF-8""?>
                <Relationships xmlns=""http://schemas.openxmlformats.org/package/2006/relationships"">
                    <Relationship Id=""R00b30229b4e94ca7"" Target=""/xl/styles.xml"" Type=""http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles""/>
                    <Relationship Id=""R71b7a3cb6da14d21"" Target=""/xl/sharedStrings.xml"" Type=""http://schemas.openxmlformats.org/officeDocument/2006/relationships/sharedStrings""/>
            ");

            for (int i = 1; i <= numberOfSheets; i++)
            {
                builder.Append(string.Format(@"<Relationship Id=""R{0}"" Target=""/xl/worksheets/sheet{1}.xml"" Type=""http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet""/>", i, i));
            }

            builder.Append("</Relationships>");

            CreateEntry(@"xl\_rels\workbook.xml.rels", builder);
        }

        /// <summary>
        /// A fixed shared string table with two entries. Their order fixes their indices at 0 and
        /// 1.
        /// </summary>
        private void CreateSharedStrings()
        {
            StringBuilder builder = new StringBuilder(@"<?xml version=""1.0"" encoding=""UTF-8""?>
                <sst xmlns=""http://schemas.openxmlformats.org/spreadsheetml/2006/main"">
                    <si><t>Nie</t></si>
                    <si><t>Tak</t></si>
                </sst>
            ");

            CreateEntry(@"xl\sharedStrings.xml", builder);
        }

        /// <summary>
        /// Writes a fixed stylesheet. Each count attribute must equal the number of child elements:
        /// 18 custom number formats (165..182) and 22 cell formats.
        /// </summary>
        private void CreateStyles()
        {
            StringBuilder builder = new StringBuilder(@"<?xml version=""1.0"" encoding=""UTF-8""?>
                <styleSheet xmlns=""http://schemas.openxmlformats.org/spreadsheetml/2006/main"">
	                <numFmts count=""18"">
                        <numFmt numFmtId=""165"" formatCode=""yyyy\-mm\-dd;@""/>
                        <numFmt numFmtId=""166"" formatCode=""0""/>
                        <numFmt numFmtId=""167"" formatCode=""0.0""/>
                        <numFmt numFmtId=""168"" formatCode=""0.00""/>
                        <numFmt numFmtId=""169"" formatCode=""0.000""/>
                        <numFmt numFmtId=""170"" formatCode=""0.0000""/>
                        <numFmt numFmtId=""171"" formatCode=""0.00000""/>
                        <numFmt numFmtId=""172"" formatCode=""0.000000""/>
                        <numFmt numFmtId=""173"" formatCode=""0.0000000""/>
                        <numFmt numFmtId=""174"" formatCode=""0.00000000""/>
                        <numFmt numFmtId=""175"" formatCode=""0.000000000""/>
                        <numFmt numFmtId=""176"" formatCode=""0.0000000000""/>
                        <numFmt numFmtId=""177"" formatCode=""0.00000000000""/>
                        <numFmt numFmtId=""178"" formatCode=""0.000000000000""/>
                        <numFmt numFmtId=""179"" formatCode=""0.0000000000000""/>
                        <numFmt numFmtId=""180"" formatCode=""0.00000000000000""/>
                        <numFmt numFmtId=""181"" formatCode=""0.000000000000000""/>
                        <numFmt numFmtId=""182"" formatCode=""0.0000000000000000""/>
                    </numFmts>
                    <fonts count=""2"">
                        <font>
                            <sz val=""11""/>
                            <name val=""Calibri""/>
                        </font>
                        <font>
                            <sz val=""11""/>
                            <color rgb=""ffffff""/>
                            <name val=""Calibri""/>
                        </font>
                    </fonts>
                    <fills count=""3"">
                        <fill>
                            <patternFill patternType=""none""/>
                        </fill>
                        <fill>
                            <patternFill patternType=""gray125""/>
                        </fill>
                        <fill>
                            <patternFill patternType=""solid"">
                                <fgColor rgb=""6D70B3""/>
                            </patternFill>
                        </fill>
                    </fills>            
                    <borders count=""1"">
                        <border>
                            <left/>
                            <right/>
                            <top/>
                            <bottom/>
                            <diagonal/>
                        </border>
                    </borders>
                    <cellXfs count=""22"">
                        <xf numFmtId=""0"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0""/>
                        <xf numFmtId=""165"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""0"" borderId=""0"" fillId=""2"" fontId=""1"" xfId=""0"" applyFill=""1"" applyFont=""1""/>
                        <xf numFmtId=""49"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0""><alignment wrapText=""1""/></xf>
                        <xf numFmtId=""1"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""166"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""167"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""168"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""169"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""170"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""171"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""172"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""173"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""174"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""175"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""176"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""177"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""178"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""179"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""180"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""181"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                        <xf numFmtId=""182"" borderId=""0"" fillId=""0"" fontId=""0"" xfId=""0"" applyNumberFormat=""1""/>
                    </cellXfs>
                    <cellStyles count=""1"">
                        <cellStyle xfId=""0"" builtinId=""0"" name=""Normal""/>
                    </cellStyles>
                </styleSheet>
            ");

            CreateEntry(@"xl\styles.xml", builder);
        }

        /// <summary>
        /// Writes one part under the temporary directory, creating any missing subfolders such as
        /// xl\_rels first. StreamWriter's default UTF-8 matches the declared XML encoding, and an
        /// existing file at the path is overwritten.
        /// </summary>
        private void CreateEntry(string entryName, StringBuilder builder)
        {
            string workPath = Path.Combine(directory, entryName);

            Directory.CreateDirectory(Path.GetDirectoryName(workPath));

            using (var sw = new StreamWriter(workPath))
            {
                sw.Write(builder.ToString());
            }
        }

        /// <summary>
        /// Finalizes the package: config parts, then the zip, then removal of the temporary folder.
        /// ZipFile.CreateFromDirectory throws if fileName already exists.
        /// </summary>
        public void Dispose()
        {
            CreateConfigFiles();

            ZipFile.CreateFromDirectory(directory, fileName);

            IOHelper.DeleteDirectoryIfExists(directory, true);
        }
    }
}
