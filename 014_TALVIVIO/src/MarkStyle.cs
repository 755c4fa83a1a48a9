/*
 * Defines the records that map CAD layers to 3D object settings, groups them into named definition
 * styles, and loads or saves those styles as XML files under the CD path. ReadDefinitionStyles
 * looks in "<CD path><scenario>\ObjDefinitionStyles\" and turns each file there into a
 * DefinitionStyle. Write saves a style into the same folder as "<styleName>.defo3d". StyleName is
 * excluded from the XML, so the reader recovers it from the file name. Properties marked XmlIgnore
 * are kept out of the XML, so they hold only values set while the program runs.
 */
using System;
using System.Collections.Generic;
using Quatania.CDBIM_Materials;
using System.Xml.Serialization;
using Quatania.CADFactoryMgd;
using System.IO;
using System.Linq;
using Quatania.CDBIM_Classifications;
using Quatania.CADInterfaceMgd;
using CDIFCApp;


namespace TALVIVIO
{
    /// <summary>
    /// Settings for the objects of one CAD layer inside a DefinitionStyle; string fields start as
    /// "" so they are not null until a value is set.
    /// </summary>
    [Serializable]
    public class Obj3D
    {
        #region private_members
        private string layer = "";
        private string classificationName = "";
        private string userStyleName = "";
        private IEntityIDMgd entId;
        private int objType;
        private CDMaterial material;
        private string _IFC_GUID = "";
        private string nomeInteroTrac = "";
        private ClassificationElement classificationElement;
        private bool hasCADMaterial = false;
        string objTypeEnum = "";
        private double length = 0;
        private int readOnly = 0;

        private string longitudinalSpace = "";
        private string otherSpaceDecomposition = "";
        private string aggregationName = "";
        private string aggregationType= "";
        private bool exportLinearPlacement = false;
        string objUserDefType = "";
        private bool reset = false;
        private string name = "";
        private string description = "";
        #endregion

        /// <summary>
        /// Entity ID
        /// </summary>
        [XmlIgnore]
        public IEntityIDMgd EntId { get => entId; set => entId = value; }

        /// <summary>
        /// Object type
        /// </summary>
        public int ObjType { get => objType; set => objType = value; }
        /// <summary>
        /// Material
        /// </summary>
        public CDMaterial Material { get => material; set => material = value; }
        /// <summary>
        /// Layer
        /// </summary>
        public string Layer { get => layer; set => layer = value; }
        /// <summary>
        /// Classification name
        /// </summary>
        public string ClassificationName { get => classificationName; set => classificationName = value; }
        /// <summary>
        /// Classification element
        /// </summary>
        public ClassificationElement ClassificationElement { get => classificationElement; set => classificationElement = value; }
        /// <summary>
        /// User style name
        /// </summary>
        public string UserStyleName { get => userStyleName; set => userStyleName = value; }
        /// <summary>
        /// Has CADMaterial
        /// </summary>
        [XmlIgnore]
        public bool HasCADMaterial { get => hasCADMaterial; set => hasCADMaterial = value; }

        /// <summary>
        /// Element length
        /// </summary>
        [XmlIgnore]
        public double Length { get => length; set => length = value; }
        /// <summary>
        /// ReadOnly
        /// </summary>
        [XmlIgnore]
        public int ReadOnly { get => readOnly; set => readOnly = value; }
        //Per l'IFC 

        /// <summary>
        /// Global id ifc
        /// </summary>
        [XmlIgnore]
        public string IFC_GUID { get => _IFC_GUID; set => _IFC_GUID = value; }
        /// <summary>
        /// Unlike the IFC-related properties around it, ObjTypeEnum has no XmlIgnore, so it is
        /// written to and read from the style file.
        /// </summary>
        public string ObjTypeEnum { get => objTypeEnum; set => objTypeEnum = value; }
        [XmlIgnore]
        public bool Reset { get => reset; set => reset = value; }
        
        [XmlIgnore]
        public string LongitudinalSpace { get => longitudinalSpace; set => longitudinalSpace = value; }
        [XmlIgnore]
        public string NomeInteroTrac { get => nomeInteroTrac; set => nomeInteroTrac = value; }
        [XmlIgnore]
        public string OtherSpaceDecomposition { get => otherSpaceDecomposition; set => otherSpaceDecomposition = value; }
        [XmlIgnore]
        public string AggregationName { get => aggregationName; set => aggregationName = value; }
        [XmlIgnore]
        public string AggregationType { get => aggregationType; set => aggregationType = value; }
        [XmlIgnore]
        public bool ExportLinearPlacement { get => exportLinearPlacement; set => exportLinearPlacement = value; }
        //User define type
        public string ObjUserDefType { get => objUserDefType; set => objUserDefType = value; }
        /// <summary>
        /// Name and Description are also serialized, together with ObjType, Material, Layer,
        /// ClassificationName, ClassificationElement, UserStyleName and ObjUserDefType.
        /// </summary>
        public string Name { get => name; set => name = value; }
        public string Description { get => description; set => description = value; }
    }

    /// <summary>
    /// Gestore dei DefinitionStyle
    /// </summary>
    public class DefinitionStyleManager
    {


        const string ext = ".defo3d";

        /// <summary>
        /// Scenario
        /// </summary>
        public string Scenario { get; set; } = "Default";
        /// <summary>
        /// Plain wrapper over the list field; the setter replaces the list instance itself, so
        /// anything still holding the old list no longer sees this manager's changes.
        /// </summary>
        public List<string> Layer_3D { get => layer_3D; set => layer_3D = value; }

        List<string> layer_3D = new List<string>();
        /// <summary>
        /// Layers in which references are to be searched
        /// </summary>
        List<string> drawLayers = new List<string>();

        List<string> cadMaterialLayers = new List<string>();

        public List<string> DrawLayers { get => drawLayers; set => drawLayers = value; }
        public List<string> CadMaterialLayers { get => cadMaterialLayers; set => cadMaterialLayers = value; }


        /// <summary>
        /// Filled only by ReadDefinitionStyles, which clears it first, so it holds the styles of
        /// the last scenario read.
        /// </summary>
        List<DefinitionStyle> styles = new List<DefinitionStyle>();


        /// <summary>
        /// Styles
        /// </summary>
        public List<DefinitionStyle> Styles { get => styles; set => styles = value; }


        /// <summary>
        /// La lettura legge ciascun file definitionStyle dall'apposita cartella
        /// </summary>
        public int ReadDefinitionStyles(string folderScenario)
        {
            // Clearing first means an exception later in the loop leaves only the styles loaded up
            // to that point.
            styles.Clear();

            // Plain string concatenation, so the backslash between the CD path and folderScenario
            // must come from one of them; for example "C:\CD\" + "Proj\A" gives
            // "C:\CD\Proj\A\ObjDefinitionStyles\".
            string folderStail = CADFactory.GetGeneralUtils().GetCDPath()+ folderScenario+ "\\ObjDefinitionStyles\\";
            // Takes the last path segment as the scenario name, e.g. "Proj\A" gives index 4 and
            // Scenario "A"; with no backslash (index -1) or one only at index 0, Scenario keeps
            // its previous value.
            int findSlash = folderScenario.LastIndexOf("\\");
            if (findSlash > 0 && findSlash < folderScenario.Length)
            {
                Scenario = folderScenario.Substring(findSlash + 1);
            }

            //if styles folder doesn't exist
            if (!Directory.Exists(folderStail))
            {
                // A missing folder is created empty and counts as success: the method returns 1
                // with no styles loaded.
                Directory.CreateDirectory(folderStail);
                return 1;
            }

            // Every file in the folder is read, whatever its extension.
            List<string> filesTail = Directory.GetFiles(folderStail).ToList();
            try
            {
                filesTail.ForEach(delegate (string t)
                {
                    // A fresh DefinitionStyle instance is passed to ReadXML; the result is cast to
                    // DefinitionStyle, and null results are skipped.
                    DefinitionStyle style = (DefinitionStyle)ObjectSerializer.ReadXML(new DefinitionStyle(), t);
                    if (style != null)
                    {
                        // StyleName is XmlIgnore, so the name is restored from the file name, e.g.
                        // "Walls.defo3d" gives "Walls".
                        style.StyleName = Path.GetFileNameWithoutExtension(t);
                        styles.Add(style);
                    }
                });
                return 1;
            }
            catch
            {
                // Any exception while reading stops the loop and returns 0 instead of 1, keeping
                // the styles added before the failure.
                return 0;
            }
        }
    }

    /// <summary>
    /// Un DefinitionStyle, e' costituito e finalizzato alla scrittura 3d secondo lo schema delle tail 
    /// </summary>
    [Serializable]
    public class DefinitionStyle
    {

        const string ext = ".defo3d";
        string styleName;

        /// <summary>
        /// Elementi del definition style
        /// </summary>
        private List<Obj3D> elements = new List<Obj3D>();

        /// <summary>
        /// Parameterless constructor used when a style is read back from XML.
        /// </summary>
        public DefinitionStyle()
        {

        }

        /// <summary>
        /// Creo un defintion style con gli elementi relativi ai layers passati.
        /// </summary>
        public DefinitionStyle(string name, List<string> layers)
        {
            // Builds one element per layer in list order, with only Layer set; a layer listed
            // twice gives two elements.
            styleName = name;
            layers.ForEach(delegate (string t)
            {
                Obj3D element = new Obj3D();
                element.Layer = t;
                elements.Add(element);
            });


        }
        /// <summary>
        /// Elementi del definition style
        /// </summary>

        public List<Obj3D> Elements { get => elements; set => elements = value; }
        /// <summary>
        /// Nome dello stile
        /// </summary>
        [XmlIgnore]
        public string StyleName { get => styleName; set => styleName = value; }

        /// <summary>
        /// Scrittura del defintion style
        /// </summary>
        public int Write(string folder)
        {
            int rv = 0;
            // Same folder layout as ReadDefinitionStyles, so a style written under a scenario
            // folder is found again when that scenario is read.
            string fileDSDPTail = CADFactory.GetGeneralUtils().GetCDPath() + folder + "\\ObjDefinitionStyles\\" + styleName + ext;
            ObjectSerializer.WriteXML(this, fileDSDPTail);
            // rv is never reassigned, so the method returns 0.
            return rv;
        }
    }


}
