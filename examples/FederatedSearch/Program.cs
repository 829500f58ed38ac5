/*
 * Parses each HOSTTYPE=IDENTIFIER argument into a search context. It asks the shared factory for
 * one proxy per usable context, runs the same empty criteria through each proxy and prints which
 * engine answered. It then prints the type names of the Solr layers and export handlers that
 * QueryLayerFactory returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Pelvevel.InfoRetrieval;

namespace FederatedSearch
{
    /// <summary>
    /// Runs one federated search over the engines named as HOSTTYPE=IDENTIFIER arguments, then
    /// shows the Solr query and export layers that QueryLayerFactory hands out.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Sends Trace output, including the factory's log lines, to the console.
            Trace.Listeners.Add(new ConsoleTraceListener());

            IRSearchContainer box = new IRSearchContainer { Criteria = new IRSearchCriteria(), ContextSet = new List<IRContextInfo>() };
            foreach (string arg in args)
            {
                // The limit of 2 keeps any later '=' in the identifier: "SPP=a=b" gives SPP and
                // "a=b", while "SPP" alone leaves Identifier null.
                string[] parts = arg.Split('=', 2);
                box.ContextSet.Add(new IRContextInfo { HostType = parts[0], Identifier = parts.Length > 1 ? parts[1] : null });
            }

            List<ISearchResultsManagerProxy> proxies = SearchResultsFactory.GetInstance("Instance001").GetSearchResultsManagerProxy(box);
            if (proxies == null)
            {
                Console.WriteLine("No search context was given: pass HOSTTYPE=IDENTIFIER, e.g. FAST5=fast-01 SPP=sp-01");
            }
            else
            {
                foreach (ISearchResultsManagerProxy proxy in proxies)
                {
                    // ExecuteSearch returns object, so the IRResultCollection it hands back for a
                    // non-null criteria must be cast here.
                    IRResultCollection results = (IRResultCollection)proxy.ExecuteSearch(box.Criteria);
                    Console.WriteLine("result: {0} {1}", results.IndividualResponse.enginename, results.IndividualResponse.engineid);
                }
            }

            IQueryLayer search = QueryLayerFactory.GetQueryLayer(SearchProvider.Solr, QueryLayerType.Search);
            Console.WriteLine("Solr Analytics: {0}", QueryLayerFactory.GetQueryLayer(SearchProvider.Solr, QueryLayerType.Analytics).GetType().Name);
            Console.WriteLine("Solr Search: {0}", search.GetType().Name);
            // The tests expect an export handler to be built over a SolrQueryLayer and to throw
            // for any other base, so the search layer from above is passed.
            Console.WriteLine("Select export: {0}", QueryLayerFactory.GetExportLayer(SearchProvider.Solr, ExportType.Select, search).GetType().Name);
            Console.WriteLine("SelectCursor export: {0}", QueryLayerFactory.GetExportLayer(SearchProvider.Solr, ExportType.SelectCursor, search).GetType().Name);
        }
    }
}
