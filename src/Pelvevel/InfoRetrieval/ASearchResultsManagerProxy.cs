/*
 * Base for proxies wrapping an ISearchResultsManager: it holds their name, ID, context and
 * manager, and leaves ExecuteSearch, with untyped criteria and result, to subclasses.
 */
namespace Pelvevel.InfoRetrieval
{
    public abstract class ASearchResultsManagerProxy : ISearchResultsManagerProxy
    {
        protected ISearchResultsManager _resultsMgr;
        protected IRResultCollection _results;

        public string Name { get; set; }
        public string ID { get; set; }
        public IRContextInfo Context { get; set; }
        public ISearchResultsManager ResultsMgr { get => _resultsMgr; set => _resultsMgr = value; }

        public abstract object ExecuteSearch(object searchCriteria);
    }
}
