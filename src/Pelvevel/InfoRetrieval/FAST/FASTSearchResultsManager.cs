using Pelvevel.InfoRetrieval;

namespace Pelvevel.InfoRetrieval.FAST
{
    /// <summary>
    /// Both classes add nothing; all their members throw NotImplementedException.
    /// </summary>
    public class FASTSearchResultsManager : ASearchResultsManager
    {
    }

    public class FAST4SearchResultsManager : ASearchResultsManager
    {
    }
}
