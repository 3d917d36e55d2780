/*
 * Decides whether an evaluation searched by document: the two create-query service kinds return
 * false, and every other kind returns true.
 */
namespace Peltafen.Compliance.LdiModule
{
    public static class BusinessExtensions
    {
        public static bool IsSearchByDocument(this Evaluation evaluation)
        {
            switch (evaluation.ServiceKind)
            {
                case LdiServiceKind.CorporateCreateQuery:
                case LdiServiceKind.NaturalCreateQuery:
                    return false;
                // Any service kind not listed above, including one added later, lands here and
                // counts as a document search.
                default:
                    return true;
            }
        }
    }
}
