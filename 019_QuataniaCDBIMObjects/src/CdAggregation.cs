using Quatania.CADInterfaceMgd;

namespace Quatania.CDBIM_Objects
{
    /// <summary>
    /// Base class for aggregations (Assembly or Pavement).
    /// </summary>
    public class CdAggregation
    {
        /// <summary>
        /// Assembly / Pavement name
        /// </summary>
        public string Name { get; set; }       // An identifier

        /// <summary>
        /// Assembly / Pavement Description
        /// </summary>
        public string Description { get; set; } // An optional additional user definable meta data

        /// <summary>
        /// Assembly / Pavement Value 
        /// </summary>
        public string TypeEnum { get; set; }
        /// <summary>
        /// Entity Id of aggregation
        /// </summary>
        internal IEntityIDMgd EntId { get; set; }

        /// <summary>
        /// Get aggregation Entity Id
        /// </summary>
        /// <returns></returns>
        public IEntityIDMgd GetEntityID()
        {
            // Null until the aggregation has been saved or loaded from the drawing.
            return EntId;
        }
    }
}
