using Pelvevel.InfoRetrieval;

namespace Pelvevel.InfoRetrieval.SharePoint
{
    /// <summary>
    /// Declares no members, so every inherited call throws NotImplementedException.
    /// </summary>
    public class SharePointSearchResultsManager : ASearchResultsManager
    {
    }
}
