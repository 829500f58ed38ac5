/*
 * Picks query and export handlers by search provider and type. Solr analytics queries and Solr
 * Select or SelectCursor exports are built here, and every other combination falls back to
 * QueryLayerFactoryCommon with the same arguments.
 */
using System;
using System.Xml.Serialization;
using DM2ContentIndexingMsg;

using Pelvevel.InfoMgmt;
using Pelvevel.InfoRetrieval;
using SolrIRPlugin;

namespace Pelvevel.InfoRetrieval
{
    public class QueryLayerFactory
    {
        public static IQueryLayer GetQueryLayer(SearchProvider provider, 
                    QueryLayerType type, bool isCloud = false, bool isMultiNode = false)
        {
            IQueryLayer qHandler = null;

            // Only the Solr and Analytics pair is built locally. Solr with any other type leaves
            // qHandler null and goes to the common factory along with isCloud and isMultiNode.
            if( provider == SearchProvider.Solr && type == QueryLayerType.Analytics)
            {
                qHandler = new SolrQueryLayerAnalytics();    
            }
            
            if (qHandler == null)
                qHandler = QueryLayerFactoryCommon.GetQueryLayer(provider, type, 
                                    isCloud, isMultiNode);

            return qHandler;
        }

        public static IQueryLayer GetExportLayer(SearchProvider provider, 
                    ExportType type, IQueryLayer baseQL)
        {
            IQueryLayer qHandler = null;

            // The base layer must be a SolrQueryLayer whatever the provider, so a null or non-Solr
            // baseQL throws here before the common fallback can be reached.
            SolrQueryLayer  sQL = baseQL as SolrQueryLayer;
            if (sQL == null)
                throw new Exception("Base QueryLayer cannot be null for");

            if ( provider == SearchProvider.Solr )
            {
                switch (type)
                {
                    case ExportType.Select:
                        qHandler = new SolrSelectExportHandler(sQL);
                        break;
                    case ExportType.SelectCursor:
                        qHandler = new SelectCursorExportHandler(sQL);
                        break;
                    default:
                        break;
                }
            }

            // This is reached by non-Solr providers and by Solr export types other than Select and
            // SelectCursor.
            if (qHandler == null)
                qHandler = QueryLayerFactoryCommon.GetExportLayer(provider, type, baseQL);

            return qHandler;
        }
    }
}
