using System;
using System.Xml.Serialization;
using DM2ContentIndexingMsg;

using Pelvevel.InfoRetrieval;

namespace Pelvevel.InfoRetrieval
{
    /// <summary>
    /// Every member throws NotImplementedException, property getters and setters included. None is
    /// virtual, so a subclass that declares nothing inherits the throwing versions. The factories
    /// fail as soon as they set Name on such a manager.
    /// </summary>
    public abstract class ASearchResultsManager : ISearchResultsManager
    {
        public string Name { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string ID { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IRContextInfo Context { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ulong CurrentOffset { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ulong CurrentPage { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int LastErrorCode { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string LastErrorMessage { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public bool DeInitializeSearchResultsManager()
        {
            throw new NotImplementedException();
        }

        public IRResultCollection ExecuteSearch(IRSearchCriteria criteria)
        {
            throw new NotImplementedException();
        }

        public bool InitializeSearchResultsManager(IRContextInfo context)
        {
            throw new NotImplementedException();
        }
    }
}
