/*
 * A lazily created singleton that builds search results managers, or GenericSearchResultsProxy
 * wrappers around them, from the contexts in a search container. The manager type is chosen by
 * each context's HostType. GetInstance creates the instance and initializes logging under the
 * given focus name. Both list builders return null when the container, its Criteria or its
 * ContextSet is missing, or when the ContextSet is empty. They skip null contexts, empty host
 * types and unrecognised host types, so a returned list can be shorter than the ContextSet, or
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DM2ContentIndexingMsg;
using System.Linq;

using Pelvevel.InfoMgmt;
using Pelvevel.InfoRetrieval;

namespace Pelvevel.InfoRetrieval
{
    public class SearchResultsFactory : ISearchResultsFactory
    {
        /// <summary>
        /// Guards the one-time creation of instance, together with the logging setup that goes with
        /// it.
        /// </summary>
        private static object lockObj = new object();
        private static ISearchResultsFactory instance = null;

        private SearchResultsFactory()
        {
        }

        ///<summary>Initialize Logging</summary>
        public static void InitializeLogging( string instance, string app)
        {
            try
            {
                // Any exception from Initialize reaches GetInstance's caller, so instance stays
                // null and the next GetInstance call tries again.
                CVInfoRetrievalModule.Recorder.Initialize(instance, app);
            }
            catch( Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Double-checked locking: the outer test avoids taking the lock once the instance exists.
        /// The inner test stops two threads that both saw null from each creating an instance and
        /// initializing logging. Only the first successful caller's focus is used; later focus
        /// values are ignored.
        /// </summary>
        public static ISearchResultsFactory GetInstance(string focus)
        {
            if (instance == null)
            {
                lock(lockObj)
                {
                    if(instance == null)
                    {
                        SearchResultsFactory.InitializeLogging(focus, "InfoRetriever");
                        instance = new SearchResultsFactory();   
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Returns bare managers, one per context with a known host type, each carrying the
        /// context's Identifier as its ID.
        /// </summary>
        public List<ISearchResultsManager> GetSearchResultsManager(IRSearchContainer criteriaBox)
        {
            string methodName = "SearchResultsFactory:GetSearchResultsManager";
            if (criteriaBox == null || criteriaBox.Criteria == null || criteriaBox.ContextSet == null || criteriaBox.ContextSet.Count < 1)
            {
                PluginMgrMod.Recorder.debugLvl(1, "{0}:Couldnt fetch Search Results Manager(s) ", methodName);
                return null;
            }
            PluginMgrMod.Recorder.debugLvl(2, "{0}:Fetching Search Results Manager(s) ", methodName);
            
            List<ISearchResultsManager>  searchResultMgrs = new List<ISearchResultsManager>();
            foreach (IRContextInfo ir in criteriaBox.ContextSet)
            {
                // Null contexts, or contexts with an empty HostType, are passed over without a log
                // entry.
                if( ir != null && !String.IsNullOrEmpty(ir.HostType))
                {
                    ISearchResultsManager searchResultMgr = null;
                    
                    //Fetch the SearchResultManager as per the search host type
                    if (ir.HostType.CompareTo("FAST5") == 0)
                    {
                        searchResultMgr = new Pelvevel.InfoRetrieval.FAST.FASTSearchResultsManager();
                        searchResultMgr.Name = "FAST5";
                    }
                    else if( ir.HostType.CompareTo("FAST4") == 0)
                    {
                        // FAST4 gets no manager, so contexts of that host type add nothing to the
                        // list.
                        searchResultMgr = null;
                    }
                    else if (ir.HostType.CompareTo("SPP") == 0)
                    {
                        searchResultMgr = new Pelvevel.InfoRetrieval.SharePoint.SharePointSearchResultsManager();
                        searchResultMgr.Name = "SPP";
                    }
                    if (searchResultMgr != null)
                    {
                        // Context is not assigned on this path; InitializeSearchResultsManager
                        // sets it later.
                        searchResultMgr.ID = ir.Identifier;

                        searchResultMgrs.Add(searchResultMgr);
                        PluginMgrMod.Recorder.debugLvl(5, "Adding Search Results Manager:{0} ", searchResultMgr.Name);
                    }
                }
            }
            // Logs the names joined by commas; for example, one FAST5 context and one SPP context
            // give "FAST5,SPP".
            PluginMgrMod.Recorder.debugLvl(2, "Returning a total of {0} SearchResultsManagers:{1} ", searchResultMgrs.Count, String.Join(",", searchResultMgrs.Select(m => m.Name)));
    
            return searchResultMgrs;
        }

        /// <summary>
        /// Same selection as GetSearchResultsManager, but each manager is wrapped in a
        /// GenericSearchResultsProxy that shares the manager's context, ID and name.
        /// </summary>
        public List<ISearchResultsManagerProxy> GetSearchResultsManagerProxy(IRSearchContainer criteriaBox)
        {
            string methodName = "SearchResultsFactory:GetSearchResultsManagerProxy";
        
            if (criteriaBox == null || criteriaBox.Criteria == null || criteriaBox.ContextSet == null || criteriaBox.ContextSet.Count < 1)
            {
                PluginMgrMod.Recorder.debugLvl(1, "{0}:Couldnt fetch SearchResultsManagerProx(y)(ies) ", methodName);
                return null;
            }
            PluginMgrMod.Recorder.debugLvl(2, "{0}:Fetching SearchResultsManagerProx(y)(ies) ", methodName);
            
            List<ISearchResultsManagerProxy>  searchResultMgrProxies = new List<ISearchResultsManagerProxy>();
            foreach (IRContextInfo ir in criteriaBox.ContextSet)
            {
                if( ir != null && !String.IsNullOrEmpty(ir.HostType))
                {
                    ISearchResultsManager searchResultMgr = null;
                    // A proxy is created for every non-empty host type, but it is kept only when a
                    // manager was also created for it.
                    ISearchResultsManagerProxy searchResultMgrProxy = new GenericSearchResultsProxy();
                
                    //Fetch the SearchResultManager as per the search host type
                    if (ir.HostType.CompareTo("FAST5") == 0)
                    {
                        searchResultMgrProxy.Name = "FAST5";
                        searchResultMgr = new Pelvevel.InfoRetrieval.FAST.FASTSearchResultsManager();
                        
                    }
                    else if( ir.HostType.CompareTo("FAST4") == 0)
                    {
                        searchResultMgr = null;
                        // The proxy is named, but with no manager it is dropped at the check
                        // below.
                        searchResultMgrProxy.Name = "FAST4";
                    }
                    else if (ir.HostType.CompareTo("SPP") == 0)
                    {
                        searchResultMgr = new Pelvevel.InfoRetrieval.SharePoint.SharePointSearchResultsManager();
                        searchResultMgrProxy.Name = "SPP";
                    }
                    if (searchResultMgr != null)
                    {
                        searchResultMgr.ID = ir.Identifier;
                        // Manager and proxy report the same engine name, which the proxy also
                        // writes into each response when it forwards a search.
                        searchResultMgr.Name = searchResultMgrProxy.Name;
                        // Both objects get the same context; the proxy later passes its own
                        // Context to InitializeSearchResultsManager before each search.
                        searchResultMgr.Context = ir;
                        
                        searchResultMgrProxy.ID = searchResultMgr.ID;
                        searchResultMgrProxy.Context = ir;
                        searchResultMgrProxy.ResultsMgr = searchResultMgr;
                        searchResultMgrProxies.Add(searchResultMgrProxy);
                        PluginMgrMod.Recorder.debugLvl(5, "Adding SearchResultsManager/Proxy:{0} ", searchResultMgr.Name);
                    }
                }
            }
            PluginMgrMod.Recorder.debugLvl(2, "Returning a total of {0} SearchResultsManagerProxies", searchResultMgrProxies.Count);
    
            return searchResultMgrProxies;
        }
    }
}
