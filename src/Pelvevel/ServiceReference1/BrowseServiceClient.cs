using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace pelvevel.ServiceReference1
{

    [GeneratedCode("svcutil", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BrowseServiceClient
    {
        public string processXmlMessage(string arg0)
        {
            throw new NotImplementedException("This functionality is not yet implemented for .Net core!!");
        }

    }
}
