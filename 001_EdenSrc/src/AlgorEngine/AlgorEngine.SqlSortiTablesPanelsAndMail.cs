using System;
using Eden.Src.AlgorRuntime;
using QualaTro.Algor;
using QualaTro.Algor.Core;
using Microsoft.CSharp.RuntimeBinder;

namespace Eden.Src.AlgorEngine;


public partial class AlgorEngine: IAlgorEngine
{
    /// <summary>
    /// fieldOrderBy and stepKumul are dynamic, so every call below is bound at run time and the
    /// ReportRuntimeHelper.SqlSorti overload is chosen from their actual types. Giving them a static
    /// type would move overload resolution to compile time against whatever static type the call site
    /// has.
    /// </summary>
    public void SqlSorti(string tabl, dynamic fieldOrderBy, dynamic stepKumul) => ReportRuntimeHelper.SqlSorti(runtime, tabl, fieldOrderBy, stepKumul);
    public void SqlSorti(string tabl, dynamic fieldOrderBy, dynamic stepKumul, int startAlg) => ReportRuntimeHelper.SqlSorti(runtime, tabl, fieldOrderBy, stepKumul, startAlg: startAlg);
    /// <summary>
    /// iTable is passed positionally right after stepKumul, so it has to stay in the same position
    /// as the helper's parameter. Reordering the helper's parameters would silently bind iTable and
    /// startAlg to the wrong slots.
    /// </summary>
    public void SqlSorti(int iTable, string tabl, dynamic fieldOrderBy, dynamic stepKumul, int startAlg) => ReportRuntimeHelper.SqlSorti(runtime, tabl, fieldOrderBy, stepKumul, iTable, startAlg);
    public void SqlSorti(int iTable, string tabl, dynamic fieldOrderBy, dynamic stepKumul) => ReportRuntimeHelper.SqlSorti(runtime, tabl, fieldOrderBy, stepKumul, iTable);


    /// <summary>
    /// These overloads mirror the SqlSorti set one for one and differ only in passing dictionary:
    /// true. A new SqlSorti overload needs a matching Dict variant to keep the two sets parallel.
    /// </summary>
    public void SqlSortiDict(string tabl, dynamic fieldOrderBy, dynamic stepKumul) => ReportRuntimeHelper.SqlSorti(runtime, tabl, fieldOrderBy, stepKumul, dictionary: true);
    public void SqlSortiDict(string tabl, dynamic fieldOrderBy, dynamic stepKumul, int startAlg) => ReportRuntimeHelper.SqlSorti(runtime, tabl, fieldOrderBy, stepKumul, startAlg: startAlg, dictionary: true);
    public void SqlSortiDict(int iTable, string tabl, dynamic fieldOrderBy, dynamic stepKumul, int startAlg) => ReportRuntimeHelper.SqlSorti(runtime, tabl, fieldOrderBy, stepKumul, iTable, startAlg, dictionary: true);
    public void SqlSortiDict(int iTable, string tabl, dynamic fieldOrderBy, dynamic stepKumul) => ReportRuntimeHelper.SqlSorti(runtime, tabl, fieldOrderBy, stepKumul, iTable, dictionary:true);

    /// <summary>
    /// Dodaje do tabeli wiersz zawierający przekazane wartości w kolejności wystąpienia 
    /// </summary>
    /// <param name="table">List Dictionary</param>
    /// <param name="valuesToAdd">Wartości dla kolejnych kolumn.</param>
    public dynamic TablAdd(dynamic table, params object[] valuesToAdd)
    {
        // Values go into the new row in argument order, one per column, so a script must list them
        // in the table's column order.
        return VariableHelper.TablAdd(table, valuesToAdd);
    }

    /// <summary>
    /// Dodaje zmienną o podanej nazwie
    /// </summary>
    /// <param name="name">Nazwa zmiennej</param>
    /// <param name="value">Wartość zmiennej</param>
    public void DodajZmienna(string name, dynamic value) => runtime.DodajZmienna(name, value);

    /// <summary>
    /// Without a name the panel is added to the runtime's current ControlPanel. With a name it goes
    /// to runtime.Owner and is looked up from there. The same split applies to PanelSave.
    /// </summary>
    public void PanelAdd() => ControlPanelHelper.PanelAdd(runtime.ControlPanel);
    public void PanelAdd(string panelName) => ControlPanelHelper.PanelAdd(runtime.Owner, panelName); 
    public void RtfEdytor()=> ControlPanelHelper.RtfEdytor(runtime.ControlPanel);
    public void HarmPL4Kolor(string nameKolor) => ControlPanelHelper.HarmPl4Kolor(runtime, nameKolor);

    public void TextColumns(params object[] values) => ControlPanelHelper.TextColumns(runtime.ControlPanel, values);

    public dynamic ReadCombo(string name) => ControlPanelHelper.ReadCombo(runtime.ControlPanel, name);

    /// <summary>
    /// Unlike TopBorder, this also takes wzorzecLinii, passed straight through to
    /// MyImageHelper.BottomBorder.
    /// </summary>
    public void BottomBorder(string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding,
        int wzorzecLinii)
    {
        MyImageHelper.BottomBorder(runtime.MyImage, runtime.AName, format, borderFromColumn, borderToColumn,
            borderHeight, rowPadding, wzorzecLinii);
    }

    /// <summary>
    /// Rysuje górną linię w wierszu bieżącym.
    /// </summary>
    /// <param name="format">Układ kolumn dla wierszy w xml</param>
    /// <param name="borderFromColumn">Kolumna początkowa linii w xml</param>
    /// <param name="borderToColumn">Kolumna końcowa linii w xml</param>
    /// <param name="borderHeight">Wysokość linii</param>
    /// <param name="rowPadding">Padding wiersza w xml</param>
    public void TopBorder(string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding) =>
        MyImageHelper.TopBorder(runtime.MyImage, runtime.AName, format, borderFromColumn, borderToColumn, borderHeight,
            rowPadding);

    /// <summary>
    /// Formatuje wiersz na Eden Printer
    /// </summary>
    /// <param name="format">Parentname w tabelce w XML zawierający wiersze kolumn</param>
    /// <param name="rowBorder">Czy ma być rysowana linia na dole wiersza</param>
    /// <param name="ejectPageAfter">Czy ma być podana nowa strona po wierszu</param>
    /// <param name="rowIdent">Wcięcie wiersza</param>
    public void FormatRow(string format, int rowBorder, int ejectPageAfter, int rowIdent, int topPadding,
        int bottomPadding) =>
        MyImageHelper.FormatRow(runtime.MyImage, runtime.AName, format, rowBorder, ejectPageAfter, rowIdent, topPadding,
            bottomPadding);

    /// <summary>
    /// The table is looked up by variable name in the runtime, not passed as a value, so a script
    /// passes the name of a variable holding the table.
    /// </summary>
    public dynamic TablCopy(string tableName) => EnumerableExtensions.TablCopy(runtime.GetVariableValue(tableName));
    public dynamic ReadFieldSingle(string panelName, string fieldName) =>
        ControlPanelHelper.ReadFieldSingle(runtime.Owner, panelName, fieldName);

    public void PrintFileAnnex(long id)
    {
        AnnexHelper.PrintFileAnnex(runtime.ControlPanel, id);
        
    }

    public void DeleteFileAnnex() => AnnexHelper.DeleteFileAnnex(runtime.ControlPanel);
     
    
    public void WorkMail()
    {
        MailHelper.WorkMail();
    }

    public void WebHtml()
    {
        MailHelper.WebHtml(runtime.ControlPanel);
        
    }

    public int DTVCount(string name)
    {
        // The Dtv is read on every call, so the count reflects its state at call time rather than
        // a cached snapshot.
        var dtv = runtime.ReadDtv();
        return DtvHelper.DTVCount(dtv, name);
    }

    public void WebHtmlRead() => MailHelper.WebHtmlRead();




    public void WebHtmlWrite()
    {
        MailHelper.WebHtmlWrite();
        
    }
    
    public int PdfMaxPage(string pathPdf) => MyImageHelper.PdfMaxPage(pathPdf);

    /// <summary>
    /// Any script that calls this gets a NotImplementedException at run time. So does OpenPanelAlg
    /// below.
    /// </summary>
    public void SendMailOdp() => throw new NotImplementedException("Ta funkcja nie jest jeszcze zaimplementowana");

    public void OpenPanelAlg(string name) => throw new NotImplementedException("Ta funkcja nie jest jeszcze zaimplementowana");

    public void PanelSave() => ControlPanelHelper.PanelSave(runtime.ControlPanel);
    public void PanelSave(string name) => ControlPanelHelper.PanelSave(runtime.Owner, name);
    public void PanelBeginEdit() => ControlPanelHelper.PanelBeginEdit(runtime.ControlPanel);
}
