/*
 * Contracts for federated search: a factory turns a search container into managers, or proxies
 * wrapping them, for its contexts. A manager is initialized with one context, runs searches with
 * typed criteria, tracks offset, page and last error, and can be de-initialized. A proxy exposes
 * the same identity, holds its manager and takes untyped criteria.
 */
using System.Collections.Generic;

namespace Pelvevel.InfoRetrieval
{
    public interface ISearchResultsManager
    {
        string Name { get; set; }
        string ID { get; set; }
        IRContextInfo Context { get; set; }
        ulong CurrentOffset { get; set; }
        ulong CurrentPage { get; set; }
        int LastErrorCode { get; set; }
        string LastErrorMessage { get; set; }

        bool DeInitializeSearchResultsManager();
        IRResultCollection ExecuteSearch(IRSearchCriteria criteria);
        bool InitializeSearchResultsManager(IRContextInfo context);
    }

    public interface ISearchResultsManagerProxy
    {
        string Name { get; set; }
        string ID { get; set; }
        IRContextInfo Context { get; set; }
        ISearchResultsManager ResultsMgr { get; set; }

        object ExecuteSearch(object searchCriteria);
    }

    public interface ISearchResultsFactory
    {
        List<ISearchResultsManager> GetSearchResultsManager(IRSearchContainer criteriaBox);
        List<ISearchResultsManagerProxy> GetSearchResultsManagerProxy(IRSearchContainer criteriaBox);
    }
}
