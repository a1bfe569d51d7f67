using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// SearchVisitor
    /// </summary>
    public class SearchVisitor
    {      
        /// <summary>
        /// Visitors
        /// </summary>
        public IList<VisitorDto> Visitors;

        /// <summary>
        /// ItemLength
        /// </summary>
        public int ItemLength;
    }
}
