using System;
using System.Xml.Serialization;
using DM2ContentIndexingMsg;

using Pelvevel.InfoRetrieval;

namespace Pelvevel.InfoRetrieval
{
    /// <summary>
    /// Holds the manager's state and answers a search with a response that names this engine. None
    /// is virtual, so a subclass that declares nothing inherits these versions.
    /// </summary>
    public abstract class ASearchResultsManager : ISearchResultsManager
    {
        public string Name { get; set; }
        public string ID { get; set; }
        public IRContextInfo Context { get; set; }
        public ulong CurrentOffset { get; set; }
        public ulong CurrentPage { get; set; }
        public int LastErrorCode { get; set; }
        public string LastErrorMessage { get; set; }

        public bool DeInitializeSearchResultsManager()
        {
            Context = null;
            return true;
        }

        public IRResultCollection ExecuteSearch(IRSearchCriteria criteria)
        {
            IRResultCollection results = new IRResultCollection();
            results.IndividualResponse = new EngineResponse { enginename = Name, engineid = ID };
            return results;
        }

        public bool InitializeSearchResultsManager(IRContextInfo context)
        {
            Context = context;
            return true;
        }
    }
}
