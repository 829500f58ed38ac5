/*
 * A search container pairs criteria with engine contexts, each a host type and identifier; a
 * result collection holds one engine's response.
 */
using System.Collections.Generic;
using DM2ContentIndexingMsg;

namespace Pelvevel.InfoRetrieval
{
    public class IRSearchCriteria
    {
    }

    public class IRContextInfo
    {
        public string HostType { get; set; }
        public string Identifier { get; set; }
    }

    public class IRSearchContainer
    {
        public IRSearchCriteria Criteria { get; set; }
        public List<IRContextInfo> ContextSet { get; set; }
    }

    public class IRResultCollection
    {
        public EngineResponse IndividualResponse { get; set; }
    }
}
