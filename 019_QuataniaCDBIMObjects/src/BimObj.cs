using System.Collections.Generic;

namespace Quatania.CDBIM_Objects
{
    /// <summary>
    /// A BIM object
    /// </summary>
    public class BimObj
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Category (layers where the object is mapped)
        /// </summary>
        public List<string> Categories { get; set; } = new List<string>();

        /// <summary>
        /// IFC Class
        /// </summary>
        public string IfcClass { get; set; } = "";

        /// <summary>
        /// IFC Enumeration types
        /// </summary>
        public List<string> IfcEnumTypes = new List<string>();

        /// <summary>
        /// Is a Space object (Es. a Bridge)
        /// </summary>
        public bool IsSpaceObj { get; set; } = false;

        /// <summary>
        /// Is an Aggregation Object (Is a group of elements)
        /// </summary>
        public bool IsAggregationObj { get; set; } = false;
        
        /// <summary>
        /// Constructor void
        /// </summary>
        public BimObj()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_name">Name</param>
        /// <param name="_category">Category</param>
        /// <param name="_ifcCalss">IFC class</param>
        /// <param name="_isSpaceObj">Is a Space object type</param>
        /// <param name="_isAggregationObj">Is an Aggegation object type</param>
        public BimObj(string _name, string _category, string _ifcCalss, bool _isSpaceObj, bool _isAggregationObj)
        {
            Name = _name;
            // The single category given is stored even when empty.
            Categories.Add(_category);
            IfcClass = _ifcCalss;
            IsSpaceObj = _isSpaceObj;
            IsAggregationObj = _isAggregationObj;
        }
    }
    /// <summary>
    /// Class for the IFC project definition
    /// </summary>
    public class BimProject : BimObj
    {
        /// <summary>
        /// Italian defaults; the base Name is set from the language in the constructor.
        /// </summary>
        private string name = "Progetto";
        private string ifcClass = "IfcProject";

        /// <summary>
        /// Categories (layer) used to manage the project
        /// </summary>
        public List<string> Categories { get; } = new List<string>();
 
        /// <summary>
        /// IFC Enum types (all null)
        /// </summary>
        public List<string> IfcEnumTypes { get; } = new List<string>();
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lang">ITA or ENG</param>
        public BimProject(string lang = "ITA") //constructor
        {
            if (lang == "ENG")
                base.Name = "Project";
            else
                base.Name = name;
            base.IfcClass = ifcClass;
        }

        /// <summary>
        /// Name
        /// </summary>
        public new string Name
        {
            // The localized name set in the constructor is held on the base property
            // and is returned here.
            get { return base.Name; }
        }
        /// <summary>
        /// IFC class
        /// </summary>
        public new string IfcClass
        {
            get { return ifcClass; }
        }
        /// <summary>
        /// Not a Space Object
        /// </summary>
        public new bool IsSpaceObj { get; }
        /// <summary>
        /// Not an Aggregation object
        /// </summary>
        public new bool IsAggregationObj { get; }
    }
}
