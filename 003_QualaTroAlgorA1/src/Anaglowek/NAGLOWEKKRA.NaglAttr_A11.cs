/*
 * Renders an editable header for one kra.nag record, then a table of exactly ten rows. Header
 * values come from query slot 1 and are HTML-encoded into a formatted template. The first
 * `_tozrobie1` rows are highlighted. For each of those rows, the next row read from the same slot
 * is written out as inputs bound to form r1, and that record's columns are then set to null. The
 * field `s1` is reused for both the select and the update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace QualaTro.Algor.A1.Anaglowek
{
	public partial class NAGLOWEKKRA : AlgorBase
	{
		/// <summary>
		/// Convert.ToString turns null into an empty string. HtmlEncode then escapes quotes and
		/// angle brackets so a value cannot end the HTML attribute it is placed in.
		/// </summary>
		private static string NaglAttr(object value)
		{
			return WebUtility.HtmlEncode(Convert.ToString(value));
		}

		void A11()
		{
			// The column aliases are the keys `t1[...]` reads below, so renaming an alias means
			// changing those lookups too.
			s1 = @"
select 
id1 as _id2,
data_ksiegowa::text as _data1,
lokalpole as _wal1,
typ as typ1,
nazwa as nazwa1,
nip as nip,
_tozrobie as _tozrobie1,
''
from kra.nag where rowid = " + SqlQueryParam(1,1);
			SqlSetCommand(s1);
			SqlOpenQuery(1);
			dynamic t1;
			if (SqlRead(1,out t1))
			{
				int ile=0;
				db("do zrobienia=",t1["_tozrobie1"]);
				// This count controls the row highlighting, the row filling and the checkbox; zero
				// or a negative value disables all three.
				int tozrobie = Convert.ToInt32(t1["_tozrobie1"]);
				// The placeholders map by argument position: {1}–{5} are the encoded fields,
				// {6}/{7} come from CDV, {9} ticks the checkbox and {10}–{12} mark the selected
				// option. Both selects reuse {10}–{12}, so typ1=2 preselects both "importowa" and
				// "import towarów".
				ShowHtml(0,1,null,@"
<table id=""mainn"">
	<thead>
		<tr style=""background-color:lightyellow;"">
			<th colspan=""9"">
			<button onclick=""save_nagl()"">Zapisz nagłówek</button>
				<button onclick=""q(0)"">Wyjście</button>
				<input type=""text"" style=""width:80px;"" id=""_id2"" value = ""{1}"">
				<input type=""text"" style=""width:80px;"" id=""_data1"" value = ""{2}"">
				<input type=""text"" style=""width:80px;"" id=""_wal1"" value = ""{3}"">
				<select style=""width:100px;"" id=""typ1"">
					<option value=1 {10}>krajowa</option>
					<option value=2 {11}>importowa</option>
					<option value=3 {12}>eksportowa</option>
				</select>
				<input type=""text"" style=""width:400px;"" id=""nazwa1"" value = ""{4}"">
				<input type=""text"" style=""width:120px;"" id=""nip1"" value = ""{5}"">
				<input type=""checkbox"" id = ""tozrobie1"" {9}>
				
				<button onclick=""find_dekretacje()"">Szukaj</button>
				
			</th>
		</tr>
		<form action='ShowKRA?a={6}&b={7}' method=post target='_blank'>
		</form>
		<tr style=""background-color:lightblue;"">
			<th></th><th >wn</th><th >ma</th><th >vatu seg</th><th >vatu</th>
			<th style=""background-color:antiquewhite;"">" + wvat2 +@"</th>
			<th> </th>
			<th>
				<select style=""width:100px;"" id=""typ2"">
					<option value=1 {10}>centralny vat</option>
					<option value=2 {11}>import towarów</option>
					<option value=3 {12}>import usług</option>
				</select>
			</th><th></th>
		</tr>
	</thead>
	<tfoot>
	</tfoot>
	<tbody>
",
"iksys.ikona('zakoncz.gif')",NaglAttr(t1["_id2"]),
NaglAttr(t1["_data1"]),
NaglAttr(t1["_wal1"]),
NaglAttr(t1["nazwa1"]),
NaglAttr(t1["nip"]),
CDV(1),
CDV(2),
tozrobie,
tozrobie>0 ? "checked":"",
t1["typ1"]==1 ? "selected":"",
t1["typ1"]==2 ? "selected":"",
t1["typ1"]==3 ? "selected":""
);

				// `ile` goes up once per pass and the loop breaks when it reaches 10, so ten rows
				// are always printed. With tozrobie=3, rows 0–2 are coloured and filled and rows
				// 3–9 are plain.
				while (true)
				{
					string line_bg="";
					if (ile<tozrobie) line_bg="style=\"background-color:lightcoral;\"";
				// The tag is left open so that PrintRandomForm's output lands inside the `<tr>`
				// start tag before the next string closes it with ">".
				ShowHtml(0,0,null,@"<tr data-row=""row1"" data-id=""1100201214781"" "+line_bg);
				PrintRandomForm();
				ShowHtml(0,0,null,@">
<td>
    <input type=""hidden"" id=""op"" name=""op"" form=""r1"" value=""a"">
    <button type=""submit"" form=""r1"" formaction=""dobudowa_xml?_dat={27}&nip=123-456-78-90"" >+</button>
    <button type=""submit"" form=""r1"" formaction=""cofnij_typ?_rodz=KRA&_dat=1447734495"" >cofnij</button>
    <button type=""submit"" form=""r1"" formaction=""kasuj_typ?_rodz=KRA&_dat=1447734495"" >kasuj</button>
</td>
<td  align=""right"" style=""font-weight: bold; cursor:pointer;""><span onclick=""popup_konto(8,9);"" id=""spankont""> 3-t-a </span></td>
<td  align=""right"" style=""width:50px;"" ><input type=""text""  style=""width:50px;background-color: transparent;text-align: right;border:solid;border-width:1px;"" data-id_dekr=""1100201214781-1"" name=""data-id_dekr-1100201214781-1_kw"" onchange=""sss(8,2)"" id=""id_kw1100201214781-1"" value=""0.00""></td>
<td  align=""right"" style=""font-weight: bold; cursor:pointer;""><span onclick=""popup_konto(10,11);"" id=""spankont""> 7035 </span></td>
<td  align=""right"" style=""width:50px;"" ><input type=""text""  style=""width:50px;background-color: transparent;text-align: right;border:solid;border-width:1px;"" data-id_dekr=""1100201214781-1"" name=""data-id_dekr-1100201214781-1_ma"" onchange=""sss(10,2)"" id=""id_ma1100201214781-1"" value=""0.00""></td>
<td  align=""right"" style=""font-weight: bold; cursor:pointer;""><span onclick=""popup_konto(12,13);"" id=""spankont""> ---- </span></td>
<td  align=""right"" style=""width:50px;"" ><input type=""text""  style=""width:50px;background-color: transparent;text-align: right;border:solid;border-width:1px;"" data-id_dekr=""1100201214781-1"" name=""data-id_dekr-1100201214781-1_va"" onchange=""sss(12,2)"" id=""id_va1100201214781-1"" value=""0.00""></td>
<td  align=""right"" style=""font-weight: bold; cursor:pointer;""><span onclick=""popup_konto(14,15);"" id=""spankont""> 4-a-z </span></td>
<td  align=""right"" style=""width:50px;"" ><input type=""text""  style=""width:50px;background-color: transparent;text-align: right;border:solid;border-width:1px;"" data-id_dekr=""1100201214781-1"" name=""data-id_dekr-1100201214781-1_iva"" onchange=""sss(14,2)"" id=""id_iva1100201214781-1"" value=""321.00""></td>
<td  align=""right"" style=""width:100px;"" ><input type=""text"" style=""width:100px;background-color: transparent;text-align: right;border:solid;border-width:1px;"" data-id_dekr=""1100201214781-1"" name=""WYKORZYSTANIE"" onchange=""sss(6,3)"" id=""id_dzial1100201214781-1"" value=""FS"" size=""3"" maxlength=""3""></td>
</tr>
");
					// When SqlRead returns no further row, the row stays highlighted but nothing
					// is written for it and no update runs.
					if (ile<tozrobie)
					{
						dynamic row;
						// wypelnienie formularza kolejnym wierszem
						if (SqlRead(1,out row))
						{
							List<Object> list = new List<Object>();
							var rowid = row["rowid"];
							// The list holds column names; each one indexes the current row
							// when reading its value.
							columnToArray(1,out list);
							int idx_col = 0;
							foreach (string r in list)
							{
								// Each input is named column + "_" + rowid, so values from
								// different records stay apart within form r1.
								ShowHtml(0,0,null,"<input name=\""+NaglAttr(r+"_"+rowid)+"\" form=r1 value=\""+NaglAttr(row[r])+"\" />");
								idx_col+=1;
							}
							// The `first` flag keeps a comma off the first item. For columns a and
							// b the text becomes "set a=null, b=null".
							s1=@"update kra.nag set ";
							bool first = true;
							foreach (string item in list)
							{
								if (first)
								{
									s1+=" "+item+"=null";
									first = false;
								}
								else
								{
									s1+=", "+item+"=null";
								}
							}
							// Only the key value goes in through SqlQueryParam; the key column
							// name comes from `_RowId`.
							s1+=" where "+_RowId+" = " + SqlQueryParam(1,rowid);
							SqlSetCommand(s1);
							SqlExecuteNonQuery();
						}
					}
					ile++;
					if (ile<10)
					{
					}
					else
						break;
				}
				// This close is reached only when the header row was read; otherwise the method
				// writes no HTML.
				ShowHtml(0,0,null,@"
	</tbody>
</table>
");
			}
		}
	}
}
