/*
 * Joins a service, a link and an execution mode by their ids and also holds the Links and
 * ExecutionModes objects; its properties can be both read and written.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class ServiceLinks
    {
        private int serviceId;
        private int linkId;
        private int executionModeId;
        private ExecutionModes executionModes;
        private Links links;

        public int ServiceId
        {
            get => serviceId;
            set => serviceId = value;
        }
        
        public int LinkId
        {
            get => linkId;
            set => linkId = value;
        }
        
        public int ExecutionModeId
        {
            get => executionModeId;
            set => executionModeId = value;
        }

        /// <summary>
        /// The ids and the related objects are separate fields, so setting ExecutionModeId or
        /// LinkId does not change ExecutionModes or Links, nor the reverse.
        /// </summary>
        public virtual ExecutionModes ExecutionModes
        {
            get => executionModes;
            set => executionModes = value;
        }

        public virtual Links Links
        {
            get => links;
            set => links = value;
        }
    }
}
