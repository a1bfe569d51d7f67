namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// Join row between a service, a link and an execution mode, with no ID of its own. It carries
    /// objects for the link and the mode, but only the id for the service.
    /// </summary>
    public class ServiceLinks
    {
        private int serviceId;
        private int linkId;
        private int executionModeId;
        private ExecutionModes executionModes;
        private Links links;

        public int ServiceId
        {
            set => serviceId = value;
        }
        
        public int LinkId
        {
            set => linkId = value;
        }
        
        public int ExecutionModeId
        {
            set => executionModeId = value;
        }

        public virtual ExecutionModes ExecutionModes
        {
            set => executionModes = value;
        }

        public virtual Links Links
        {
            set => links = value;
        }
    }
}
