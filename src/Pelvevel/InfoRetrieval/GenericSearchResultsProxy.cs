/*
 * Forwards one search to a wrapped results manager and returns that manager's result collection.
 * The proxy first initializes the manager with its own Context, then runs the search. It then
 * overwrites the engine name and id in the response with its own values when those are non-empty.
 * It returns null when the context, the manager or the criteria is missing, or when initialization
 * fails. Any exception is logged, with its stack trace at level 5, and then thrown again to the
 * caller.
 */
using System;

using Pelvevel.InfoMgmt;
using Pelvevel.InfoRetrieval;

namespace Pelvevel.InfoRetrieval
{
    public class GenericSearchResultsProxy : ASearchResultsManagerProxy
    {
        public override object ExecuteSearch(object searchCriteria)
        {
            string methodName = "GenericSearchResultsProxy:ExecuteSearch";
            // Clearing the field first means a skipped or failed forward returns null instead of
            // the previous call's results.
            _results = null;
            try
            {
                PluginMgrMod.Recorder.debugLvl(2, "{0}: Search Proxy Forwarding search Execution ", methodName);
                // This is null when the argument is not an IRSearchCriteria, but the check below
                // tests searchCriteria, so such a call still reaches the manager with null
                // criteria.
                IRSearchCriteria crit = searchCriteria as IRSearchCriteria;
                
                if (this.Context != null && _resultsMgr != null && searchCriteria != null)
                {
                    PluginMgrMod.Recorder.debugLvl(5, "Forwarding Search Execution to: {0}", _resultsMgr.GetType().ToString());
    
                    if (_resultsMgr.InitializeSearchResultsManager(this.Context))
                    {
                        _results = _resultsMgr.ExecuteSearch(crit);
                        // The ID is copied from the manager before the checks below, so engineid
                        // ends up as the manager's ID whenever that ID is non-empty.
                        this.ID = _resultsMgr.ID;
                        if(!String.IsNullOrEmpty(this.Name)) 
                        {
                            // This assumes the manager filled IndividualResponse;
                            // ASearchResultsManager.ExecuteSearch always creates it.
                            _results.IndividualResponse.enginename = this.Name;
                        }
                        if(!String.IsNullOrEmpty(this.ID))
                        {
                            _results.IndividualResponse.engineid = this.ID;
                        }
                    }
                    else
                    {
                        PluginMgrMod.Recorder.debugLvl(1, "{0}:Failed to Initialize SearchResultsManager: {1} ", methodName, _resultsMgr.GetType().ToString());
                    }
                }
                else
                {
                    PluginMgrMod.Recorder.debugLvl(1, "{0}:SearchProxy Failed to Forward search Execution. Possibly null arguments", methodName);
                }
    
            }
            catch (Exception e)
            {
                PluginMgrMod.Recorder.debugLvl(1, "SearchProxy Failed to Forward search Execution . Reason: {0} :{1}", e.Source, e.Message);
                PluginMgrMod.Recorder.debugLvl(5, "Exception StackTrace:[{0}]\nInnerException:[{1}]", e.StackTrace, e.InnerException?.ToString());
                // Rethrowing after logging means callers see the failure instead of a null result.
                throw e;
            }
            return _results;
        }
    }
}
