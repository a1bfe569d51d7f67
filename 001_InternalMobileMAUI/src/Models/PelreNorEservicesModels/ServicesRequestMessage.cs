using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class ServicesRequestMessage
    {
        /// <summary>
        /// Getters are private, so other code can set these values but cannot read them back.
        /// </summary>
        public WFBaseData wfData { set; private get; }
        public string RequestNumber { set; private get; }
        public string Source { set; private get; }
        public string Project { set; private get; }
        public string ActivityName { set; private get; }

        /// <summary>
        /// Typed as object, so it can carry any request shape.
        /// </summary>
        public object RequestInfo { set; private get; }

        public List<Attachment> Attachments { set; private get; }
    }
}
