/*
 * Generic build-step delegates: two lists, a node, and a string list passed by ref, which the
 * callee may replace.
 */
namespace Eden.Src.CodeGenerator {
    delegate void BuildDelegate<TListA, TListB, TNode, TStringList>(
        TListA list1,
        TListB list2,
        TNode node,
        ref TStringList stringList);

    delegate TRet BuildDelegateWithReturn<TList1, TList2, TNode, TStringList, TRet>(
        TList1 list1,
        TList2 list2,
        TNode node,
        ref TStringList stringList);
}
