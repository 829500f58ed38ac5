using Pelvevel.InfoRetrieval;

namespace Pelvevel.InfoRetrieval.SharePoint
{
    /// <summary>
    /// Declares no members; it inherits every member from ASearchResultsManager.
    /// </summary>
    public class SharePointSearchResultsManager : ASearchResultsManager
    {
    }
}
