/*
 * Names an execution mode by id and mode text and holds the ServiceLinks entries that refer to it.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class ExecutionModes
    {
        private int id;
        private string mode;
        private System.Collections.Generic.ICollection<ServiceLinks> serviceLinks;

        public int ID
        {
            set => id = value;
        }
        
        public string Mode
        {
            set => mode = value;
        }

        /// <summary>
        /// Virtual so a derived type can override it; the collection is stored as given, null
        /// included.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<ServiceLinks> ServiceLinks
        {
            set => serviceLinks = value;
        }
    }
}
