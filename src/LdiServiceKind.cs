/*
 * Lookup kinds; the two document queries count as search by document.
 */
namespace Peltafen.Compliance.LdiModule
{
    public enum LdiServiceKind
    {
        CorporateCreateQuery,
        NaturalCreateQuery,
        CorporateDocumentQuery,
        NaturalDocumentQuery
    }
}
