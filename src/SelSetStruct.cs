/*
 * Three element-selection kinds with explicit values 0, 1 and 2.
 */
namespace UIFramework
{
    public enum SelSetStruct
    {
        SelMixedElems = 0,
        SelPartiallyElems = 1,
        SelEntirelyElems = 2
    }
}
