using Pelvevel.InfoRetrieval;

namespace Pelvevel.InfoRetrieval.FAST
{
    /// <summary>
    /// Both classes add nothing; they inherit every member from ASearchResultsManager.
    /// </summary>
    public class FASTSearchResultsManager : ASearchResultsManager
    {
    }

    public class FAST4SearchResultsManager : ASearchResultsManager
    {
    }
}
