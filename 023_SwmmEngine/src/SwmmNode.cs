// modules
using SwmmEngine;
using System;
using System.Collections.Generic;
using System.Linq;

using PropertyGridEx;


namespace SwmmEngine
{
    /// <summary>
    /// SwmmNode wraps a Node and keeps the data that goes with it: a numeric type code and its
    /// label, optional inflow and dry-weather data, CD data, a 2D position and a list of run
    /// results. Name, Elev and MaxDepth read and write straight through NODE, so replacing NODE
    /// changes all three at once. SetNodeType stores a type code and derives the label from it.
    /// GetPropertyCollection then uses NodeTypeInt to cast NODE to a concrete subtype and fill a
    /// CustomPropertyCollection with input rows, optional inflow and dry-weather rows, and result
    /// rows when a result id is present. Picker rows carry the caller's callback in their Tag, and
    /// ctrl_click_event hands each click on to that callback.
    /// </summary>
    public class SwmmNode
    {
        /// <summary>
        /// Created up front so Name, Elev, MaxDepth and Rim have an object to read before any Node
        /// is assigned; the setter can still replace it with null, and those members would then
        /// throw.
        /// </summary>
        public Node NODE { get; set; } = new Node(); // main node with id, invert elevation, etc..


        /// <summary>
        /// Read-only here; a node is renamed by changing NODE.Id, since no name is stored in this
        /// class.
        /// </summary>
        public string Name {  get { return this.NODE.Id; } }
        // node type name DIVIDER, JUNCTION, OUTFALL, STORAGE .etc
        public string NodeType {
            // The label is kept apart from NodeTypeInt; setting it directly does not update the
            // code, so go through SetNodeType to keep the two in step.
            get { return nodeType; }
            set { nodeType = value; }
        }
        /// <summary>
        /// GetPropertyCollection chooses its branches from this code alone, never from the NodeType
        /// label; the setter does not touch the label.
        /// </summary>
        public int NodeTypeInt {
            get { return _type; }
            set
            {
                _type = value;
            }
        }

        
        public double Elev{get { return this.NODE.InvElev; }set { this.NODE.InvElev = value; }}
        public double MaxDepth { get { return this.NODE.MaxDepth; } set { this.NODE.MaxDepth = value; } }
        /// <summary>
        /// Worked out on each read and never stored, e.g. Elev 100.0 with MaxDepth 3.5 gives a Rim
        /// of 103.5.
        /// </summary>
        public double Rim => this.Elev + this.MaxDepth;
        /// <summary>
        /// INFLOW data, defined as node Inflow (QOUT) in SWMM it is time serie flow data, lateral etc..
        /// </summary>
        /// 
        private string nodeType;
        /// <summary>
        /// Defaults to 0, which SetNodeType labels "Junction" and GetPropertyCollection handles in
        /// its Junction branch.
        /// </summary>
        private int _type = 0;

        /// <summary>
        /// Stays null until assigned; GetPropertyCollection adds the inflow rows only when this is
        /// non-null.
        /// </summary>
        private Inflow _inflow;
        public Inflow INFLOW { get { return _inflow;} set { _inflow = value; } }
        /// <summary>
        /// Also null by default; the dry-weather row appears in the grid only after a value is set.
        /// </summary>
        private DryWeatherInflow _dryWf;
        public DryWeatherInflow DryWeather { get { return _dryWf; } set { _dryWf = value; } }
        /// <summary>
        /// CD data are part of the DRAINAGE data. Type of node, surcharde depth and ponded area,
        /// all node types have it exept the DIVIDER, because it is allot node more reffer as a parent, control.
        /// </summary>
        private CDNodeData nD;
        /// <summary>
        /// Has no default and stays null until set; the methods below do not read it.
        /// </summary>
        public CDNodeData CDdata {get { return nD; } set { nD = value; } }
        /// <summary>
        /// Created at construction, so Position is non-null unless a caller assigns null.
        /// </summary>
        private NodeCoordinate nC = new NodeCoordinate();
        /// <summary>
        /// Node posiotion in 2D space and rotation, all node types have it
        /// </summary>
        public NodeCoordinate Position {
            get { return this.nC; }
            set { this.nC = value; }
        }
        /// <summary>
        /// Starts as an empty list so callers can add to Results without checking for null first.
        /// </summary>
        private List<SwmmNodeResult> nR = new List<SwmmNodeResult>();
        /// <summary>
        /// Results for the current simulation found after a run inside the .out, output file. Result type is based on Node type parnet.
        /// </summary>
        public List<SwmmNodeResult> Results { get { return nR; } set { nR = value; } }

        /// <summary>
        /// Set the class parent node type
        /// </summary>
        public void SetNodeType(int ntype)
        {
            // The code is stored first, and the if chain below then derives the matching label
            // from the same argument.
            this.NodeTypeInt = ntype;

          
            // Example: SetNodeType(4) leaves NodeTypeInt at 4 and NodeType at "Storage"; a code of
            // 3, or any code not listed, takes the last branch and gets the value from
            // Module1.aab.
            if (ntype == 0) NodeType = "Junction";
            else if (ntype == 1) NodeType = "Outfall";
            else if (ntype == 2) NodeType = "Divider";
            else if (ntype == 4) NodeType = "Storage";
            else NodeType = Module1.aab<string>(-87303117);
        }

        /// <summary>
        /// Generate a result grid for propertyies collection at current simulation result.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="udm"></param>
        /// <param name="clickEvent"></param>
        public void GetPropertyCollection(CustomPropertyCollection items, UdmStrings udm, Func<int, string, int> clickEvent)
        {
            // These are declared as object locals because each CustomProperty constructor below
            // takes its bound object by ref.
            object obc = null;
            // This default category stays in place when NodeTypeInt matches none of the four
            // branches; nodeobj then stays null as well.
            string category = Module1.aab<string>(-87303117);
            object resobj;
            // Copied into an object local so one row can bind to this wrapper instead of to NODE.
            object object_node = this;
            object nodeobj = null;
            object obi = null;

            // Each branch casts NODE to the subtype that matches the code; if NODE is not that
            // subtype at runtime, the cast throws InvalidCastException.
            if (this.NodeTypeInt == 0)
            {
                // Junction branch: the rows that follow read their fields from this cast object.
                nodeobj = (Junction)this.NODE;
                category = Module1.aad<string>(-182893203);
            }
            else if (this.NodeTypeInt == Module1.aab<int>(561153815))
            {
                // This branch is chosen by the value from Module1.aab, not by a literal code.
                nodeobj = (Divider)this.NODE;
                category = Module1.aab<string>(-670661913);
            }
            else if (this.NodeTypeInt == 1)
            {
                // Code 1 is the Outfall case here, in SetNodeType and in the branches further
                // down.
                nodeobj = (Outfall)this.NODE;
                category = Module1.aae<string>(-242499672);
            }
            else if (this.NodeTypeInt == Module1.aad<int>(1079991251))
            {
                // The Storage cast also provides CurveId, which the picker row reads later.
                nodeobj = (Storage)this.NODE;
                category = Module1.aac<string>(237337698);
            }

            // Taken before any rows are added; every result row below binds to this same object.
            resobj = this.NODE.Result;

            // Standard properties collection
            items.Add(new CustomProperty(Module1.aae<string>(-250782386), ref nodeobj, Module1.aae<string>(-442281930), true, category, Module1.aab<string>(-519077274), true));
            // This is the one standard row bound to the SwmmNode wrapper rather than to the cast
            // Node.
            items.Add(new CustomProperty(Module1.aac<string>(-259650932), ref object_node, Module1.aab<string>(-1018752846), true, category, Module1.aab<string>(-1967575777), true));
            // The read-only flag for this row comes from a Module1 value instead of a literal
            // true.
            items.Add(new CustomProperty(Module1.aae<string>(1765361877), ref nodeobj, Module1.aae<string>(1765361877), Module1.aad<int>(-2145739673) != 0, category, Module1.aae<string>(960057637), true));
            items.Add(new CustomProperty(Module1.aaf<string>(-2037233611), ref nodeobj, Module1.aae<string>(2101327379), true, category, Module1.aac<string>(-1301826456), true));
            // The unit string from udm is added to both the row name and its description, so the
            // grid shows units in the caller's chosen system.
            items.Add(new CustomProperty(string.Concat(Module1.aaf<string>(1901397307), udm.u_length), ref nodeobj, Module1.aac<string>(-1539612245), true, category, string.Concat(Module1.aaf<string>(8481555), udm.u_length), true));

            // Outfalls (code 1) skip this group of length and area rows.
            if (this.NodeTypeInt != 1)
            {
                // Each row here joins a Module1 label to udm.u_length and reads from nodeobj.
                items.Add(new CustomProperty(string.Concat(Module1.aad<string>(-766065352), udm.u_length), ref nodeobj, Module1.aad<string>(-2027067319), true, category, string.Concat(Module1.aaf<string>(990846285), udm.u_length), true));
                items.Add(new CustomProperty(string.Concat(Module1.aab<string>(1580681440), udm.u_length), ref nodeobj, Module1.aae<string>(-1241410962), true, category, string.Concat(Module1.aac<string>(-649410301), udm.u_length), true));
                items.Add(new CustomProperty(string.Concat(Module1.aae<string>(-1277703077), udm.u_length), ref nodeobj, Module1.aab<string>(1428543273), true, category, string.Concat(Module1.aae<string>(1573511082), udm.u_length), true));

                // This one extra length row is left out for the code tested again under the
                // STORAGE heading further down.
                if (this.NodeTypeInt != Module1.aab<int>(-1785639406))
                    items.Add(new CustomProperty(string.Concat(Module1.aab<string>(-2113553858), udm.u_length), ref nodeobj, Module1.aab<string>(928867701), true, category, string.Concat(Module1.aae<string>(-1813450837), udm.u_length), true));

                // The area row uses udm.u_area where the rows above it use the length unit.
                items.Add(new CustomProperty(string.Concat(Module1.aad<string>(414801311), udm.u_area), ref nodeobj, Module1.aab<string>(-614527142), true, category, string.Concat(Module1.aae<string>(-1740866607), udm.u_area), true));
            }

            // The type test comes from a Module1 value; several rows in this branch set their own
            // category, so the grid groups them apart from the main category.
            if (this.NodeTypeInt == Module1.aad<int>(-1339306942))
            {
                items.Add(new CustomProperty(Module1.aab<string>(-1462293647), ref nodeobj, Module1.aab<string>(-1961969219), true, category, Module1.aaf<string>(2066198068), true));
                items.Add(new CustomProperty(Module1.aaf<string>(565622735), ref nodeobj, Module1.aab<string>(1029924127), true, category, Module1.aaf<string>(-536561091), true));
                // The flow rows take udm.u_flow and pass a category other than the local variable.
                items.Add(new CustomProperty(string.Concat(Module1.aae<string>(-1341302091), udm.u_flow), ref nodeobj, Module1.aac<string>(-499124452), true, Module1.aad<string>(-128827779), Module1.aaf<string>(-1210497644), true));
                items.Add(new CustomProperty(string.Concat(Module1.aab<string>(1687344424), udm.u_flow), ref nodeobj, Module1.aac<string>(1872060997), true, Module1.aac<string>(687043930), string.Concat(Module1.aaf<string>(-716095361), udm.u_flow), true));
                items.Add(new CustomProperty(string.Concat(Module1.aab<string>(-867168207), udm.u_length), ref nodeobj, Module1.aab<string>(839577919), true, Module1.aae<string>(1282822911), string.Concat(Module1.aac<string>(96262369), udm.u_length), true));
                items.Add(new CustomProperty(Module1.aac<string>(-1785535722), ref nodeobj, Module1.aad<string>(339214636), true, Module1.aab<string>(1238197065), Module1.aab<string>(991162558), true));
            }
            else if (this.NodeTypeInt == 1)
            {
                // Outfall input rows, which share the category chosen in the Outfall cast branch
                // above.
                items.Add(new CustomProperty(Module1.aaf<string>(565622735), ref nodeobj, Module1.aac<string>(-259650932), true, category, Module1.aab<string>(1041690771), true));
                items.Add(new CustomProperty(Module1.aac<string>(-1235586602), ref nodeobj, Module1.aac<string>(393380122), true, category, Module1.aaf<string>(571087059), true));
                items.Add(new CustomProperty(Module1.aab<string>(-620479655), ref nodeobj, Module1.aad<string>(1150195996), true, Module1.aac<string>(1283582066), Module1.aaf<string>(-1759150777), true));

                // outfall tidal curve and time serie pickers
                items.Add(new CustomProperty(Module1.aaf<string>(-776786047), (nodeobj as Outfall).TidalCurve, true, Module1.aab<string>(-968570588), Module1.aaf<string>(442193152), true));
                // Tag and OnClick must be set on items[items.Count - 1] right after each Add, so
                // no other Add may come between; ctrl_click_event reads the callback back out of
                // Tag.
                items[items.Count - 1].Tag = clickEvent;
                items[items.Count - 1].OnClick += this.ctrl_click_event;

                // The time-series picker is wired up the same way as the tidal-curve row, with the
                // same Tag and click handler.
                items.Add(new CustomProperty(Module1.aaf<string>(2119667780), (nodeobj as Outfall).TimeSerie, true, Module1.aac<string>(1728683038), Module1.aae<string>(-2059212928), true));
                items[items.Count - 1].Tag = clickEvent;
                items[items.Count - 1].OnClick += this.ctrl_click_event;
            }
            else if (this.NodeTypeInt == Module1.aaf<int>(1242535328))
            {
                // The branch test uses a Module1 value; the first row uses the same Module1 string
                // for both its name and its bound field.
                items.Add(new CustomProperty(Module1.aaf<string>(565622735), ref nodeobj, Module1.aaf<string>(565622735), true, category, Module1.aad<string>(-725473107), true));
                items.Add(new CustomProperty(Module1.aaf<string>(-920413463), ref nodeobj, Module1.aac<string>(1237529466), true, Module1.aac<string>(-1232132657), Module1.aae<string>(-2095505043), true));
                items.Add(new CustomProperty(Module1.aae<string>(1427640120), ref nodeobj, Module1.aad<string>(624588714), true, Module1.aae<string>(1963387880), Module1.aae<string>(292545586), true));
                items.Add(new CustomProperty(Module1.aaf<string>(792968019), ref nodeobj, Module1.aab<string>(1434357404), true, Module1.aad<string>(887392355), Module1.aae<string>(528619959), true));

                // storage curve picker
                items.Add(new CustomProperty(Module1.aab<string>(-362232032), (nodeobj as Storage).CurveId, Module1.aaf<int>(1679857412) != 0, Module1.aad<string>(660632330), Module1.aaf<string>(-1773884286), true));
                // The storage curve row gets the same callback wiring as the outfall pickers.
                items[items.Count - 1].Tag = clickEvent;
                items[items.Count - 1].OnClick += this.ctrl_click_event;
            }

            // inflow data was assigned
            if (this.INFLOW != null)
            {
                // Bound through obi, so these rows read from INFLOW and not from NODE.
                obi = this.INFLOW;
                // The flow unit string is added to the inflow row name.
                items.Add(new CustomProperty(string.Concat(Module1.aad<string>(642610522), udm.u_flow), ref obi, Module1.aac<string>(-191644864), true, Module1.aad<string>(-70213726), Module1.aac<string>(252304793), true));

                // open inflow editing 
                items.Add(new CustomProperty(Module1.aae<string>(2035972110), this.INFLOW.inflowTS, Module1.aad<int>(-2145739673) != 0, Module1.aaf<string>(-1028134025), Module1.aad<string>(-2097056179), true));
                // The inflow time-series row is a picker too; clicks on it reach the same
                // callback.
                items[items.Count - 1].Tag = clickEvent;
                items[items.Count - 1].OnClick += this.ctrl_click_event;

                // This row binds to obi again, under its own category.
                items.Add(new CustomProperty(Module1.aae<string>(2108556340), ref obi, Module1.aae<string>(900877576), true, Module1.aae<string>(-1151207551), Module1.aaf<string>(2104934271), true));
            }

            // As with INFLOW, this row appears only once dry-weather data is assigned.
            if (this.DryWeather != null)
            {
                // Bound through obc so this row reads from the DryWeather object.
                obc = this.DryWeather;
                items.Add(new CustomProperty(string.Concat(Module1.aad<string>(1935107476), udm.u_flow), ref obc, Module1.aab<string>(-8534541), true, Module1.aae<string>(-1151207551), Module1.aad<string>(-746994358), true));
            }

            // result data are visable only after a simulation
            if (this.NODE.Result.Id == null || this.NODE.Result.Id == Module1.aac<string>(-1301826456)) return;

            // Reached only when the result id is non-null and differs from the Module1 value
            // checked just above; these rows bind to resobj with their units attached.
            items.Add(new CustomProperty(string.Concat(Module1.aae<string>(-1214806565), udm.u_length), ref resobj, Module1.aac<string>(-634443206), true, Module1.aaf<string>(-1644990379), string.Concat(Module1.aae<string>(-1314697694), udm.u_length), true));
            items.Add(new CustomProperty(string.Concat(Module1.aad<string>(-766065352), udm.u_length), ref resobj, Module1.aae<string>(-50297626), true, Module1.aab<string>(-906829259), string.Concat(Module1.aab<string>(-1366843779), udm.u_length), true));
            items.Add(new CustomProperty(string.Concat(Module1.aac<string>(1143658052), udm.u_length), ref resobj, Module1.aad<string>(1747890510), true, Module1.aaf<string>(-1644990379), string.Concat(Module1.aac<string>(1587607709), udm.u_length), true));
            // Rows without a unit suffix pass their Module1 label and description unchanged.
            items.Add(new CustomProperty(Module1.aac<string>(1588759024), ref resobj, Module1.aae<string>(-842197697), true, Module1.aac<string>(994523518), Module1.aae<string>(-2049876461), true));
            items.Add(new CustomProperty(string.Concat(Module1.aaf<string>(1582918807), udm.u_flow), ref resobj, Module1.aab<string>(311523602), true, Module1.aae<string>(2108907591), string.Concat(Module1.aaf<string>(1855440130), udm.u_flow), true));
            items.Add(new CustomProperty(string.Concat(Module1.aae<string>(-978380941), udm.u_flow), ref resobj, Module1.aad<string>(-2079034371), true, Module1.aad<string>(153046856), string.Concat(Module1.aac<string>(849994244), udm.u_flow), true));
            // Volume rows take udm.u_volume instead of length or flow.
            items.Add(new CustomProperty(string.Concat(Module1.aae<string>(-1514128701), udm.u_volume), ref resobj, Module1.aac<string>(1295095216), true, Module1.aae<string>(2108907591), string.Concat(Module1.aaf<string>(1675905860), udm.u_volume), true));
            items.Add(new CustomProperty(string.Concat(Module1.aab<string>(1063840239), udm.u_volume), ref resobj, Module1.aaf<string>(-926853299), true, Module1.aac<string>(108926834), string.Concat(Module1.aab<string>(1164896665), udm.u_volume), true));
            items.Add(new CustomProperty(Module1.aad<string>(732719562), ref resobj, Module1.aad<string>(-898167708), true, Module1.aac<string>(108926834), Module1.aac<string>(-386831998), true));
            items.Add(new CustomProperty(Module1.aad<string>(-804559225), ref resobj, Module1.aac<string>(-1073787603), true, Module1.aad<string>(808306237), Module1.aaf<string>(-1091654060), true));
            items.Add(new CustomProperty(string.Concat(Module1.aad<string>(451894113), udm.u_flow), ref resobj, Module1.aaf<string>(-2052845445), true, Module1.aae<string>(-1341653342), string.Concat(Module1.aae<string>(-1704925743), udm.u_flow), true));
            items.Add(new CustomProperty(string.Concat(Module1.aac<string>(-1220619507), udm.u_volume), ref resobj, Module1.aaf<string>(1331570829), true, Module1.aac<string>(408347217), string.Concat(Module1.aae<string>(-2140782374), udm.u_volume), true));
            // This is the last result row shared by all node types; the type-specific result rows
            // follow.
            items.Add(new CustomProperty(string.Concat(Module1.aaf<string>(-1034573861), udm.u_length), ref resobj, Module1.aab<string>(-1726493783), true, Module1.aaf<string>(1274490630), string.Concat(Module1.aad<string>(469915921), udm.u_length), true));

            // STORAGE
            if (this.NodeTypeInt == Module1.aab<int>(-1785639406))
            {
                // Storage-only result rows, added after the common result rows and using the same
                // code as the length-row check earlier.
                items.Add(new CustomProperty(string.Concat(Module1.aae<string>(374466283), udm.u_volume), ref resobj, Module1.aaf<string>(1876613475), true, Module1.aae<string>(-324771620), string.Concat(Module1.aac<string>(-477249467), udm.u_volume), true));
                // Some storage rows share a category with the next rows, so the grid shows them as
                // one group.
                items.Add(new CustomProperty(Module1.aaf<string>(1187943413), ref resobj, Module1.aaf<string>(714714475), true, Module1.aac<string>(855750819), Module1.aad<string>(-469668352), true));
                items.Add(new CustomProperty(string.Concat(Module1.aac<string>(708918915), udm.u_volume), ref resobj, Module1.aae<string>(-2004599130), true, Module1.aaf<string>(-504264724), string.Concat(Module1.aac<string>(-476098152), udm.u_volume), true));
                items.Add(new CustomProperty(Module1.aab<string>(126230424), ref resobj, Module1.aad<string>(-750493801), true, Module1.aad<string>(-1463318049), Module1.aae<string>(-124989362), true));
                items.Add(new CustomProperty(Module1.aad<string>(617589828), ref resobj, Module1.aab<string>(1642146005), true, Module1.aad<string>(-1463318049), Module1.aab<string>(-1153794575), true));
                items.Add(new CustomProperty(string.Concat(Module1.aac<string>(1451137640), udm.u_flow), ref resobj, Module1.aaf<string>(-635012468), true, Module1.aae<string>(-324771620), string.Concat(Module1.aad<string>(-1632513207), udm.u_flow), true));
            }

            // OUTFALL
            if (this.NodeTypeInt == 1)
            {
                // Outfall result rows (code 1), which add flow and volume totals to the common
                // set.
                items.Add(new CustomProperty(string.Concat(Module1.aac<string>(859204764), udm.u_flow), ref resobj, Module1.aac<string>(-1953627712), true, Module1.aaf<string>(-2018792428), string.Concat(Module1.aaf<string>(1802945930), udm.u_flow), true));
                items.Add(new CustomProperty(string.Concat(Module1.aad<string>(1383430314), udm.u_flow), ref resobj, Module1.aac<string>(120439984), true, Module1.aae<string>(519283492), string.Concat(Module1.aac<string>(623721605), udm.u_flow), true));
                items.Add(new CustomProperty(string.Concat(Module1.aab<string>(1063840239), udm.u_volume), ref resobj, Module1.aad<string>(-696428377), true, Module1.aae<string>(519283492), string.Concat(Module1.aab<string>(1164896665), udm.u_volume), true));
            }
        }

        /// <summary>
        /// Click event for the curve and timeseries property buttons, passes the property event and its value to the click callback
        /// </summary>
        private object ctrl_click_event(object sender, EventArgs e)
        {
            // The sender must be a CustomPropertyDescriptor, or this cast throws; its
            // CustomProperty is then cast to CustomProperty.
            CustomProperty property = (CustomProperty)((CustomProperty.CustomPropertyDescriptor)sender).CustomProperty;
            // This Module1 value is used as the default tag when the property name matches none of
            // the checks below.
            int tag = Module1.aaf<int>(1679857412);
            // Convert.ToString turns a null value into an empty string, so the callback always
            // gets a non-null string.
            string result = Convert.ToString(property.Value);

            // The tag code is chosen by comparing the clicked property's name with Module1
            // strings.
            if (property.Name == Module1.aad<string>(62937816))
            {
                tag = Module1.aad<int>(-1066004972);
            }
            else if (property.Name == Module1.aae<string>(2099571124) || property.Name == Module1.aac<string>(1881271517))
            {
                // Either of two property names leads to this same tag.
                tag = Module1.aaf<int>(-1391544686);
            }
            else if (property.Name == Module1.aaf<string>(1065489342))
            {
                tag = Module1.aad<int>(1259684738);
            }

            // The callback placed in Tag by GetPropertyCollection is cast back here; a Tag holding
            // any other delegate type would make the cast throw.
            Func<int, string, int> click = (Func<int, string, int>)property.Tag;
            // A null Tag skips the callback, but the value is still returned.
            if (click != null)
            {
                // The callback's int return value is ignored here.
                click(tag, result);
            }

            // Returns the property's value as a string, whether or not a callback ran.
            return result;
        }

        /// <summary>
        /// These values start at 200, so they never overlap the 0 to 9 range of PROPERTY_TAGS.
        /// </summary>
        public enum GRID_BUTTON_EVENTS : int
        {
            TIDAL_CURVE = 200,
            TIMESERIE = 201,
            STORAGE_CURVE = 202,
        }

        /// <summary>
        /// NONE is 0, and the other tags run in order from 1 to 9.
        /// </summary>
        public enum PROPERTY_TAGS : int
        {
            NONE = 0,
            INV_ELEV = 1,
            MAX_DEPTH = 2,
            DIM_X = 3,
            DIM_Y = 4,
            ROTATION = 5,
            OUTF_CURVE = 6,
            OUTF_TS = 7,
            STOR_CURVE = 8,
            INFLOW_TS = 9,
        }
    }
}
