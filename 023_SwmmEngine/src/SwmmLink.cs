/*
 * Builds property-grid rows that describe one link of a drainage network and wires click callbacks
 * onto its curve rows. The class wraps a Link object and keeps an integer type code, which
 * SetLinkType turns into a type name. GetPropertyCollection and GetCDPropertyCollection are two
 * alternative fillers of a CustomPropertyCollection. Each adds section geometry, offsets and
 * type-specific rows, then adds output rows once results exist. Both branch on LinkTypeInt, so
 * SetLinkType must run first, and an unmatched code makes them return right after the offset rows.
 * Curve rows keep a caller-supplied delegate in their Tag, and one of the two private handlers
 * casts that Tag back and calls it with a code chosen from the row's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using PropertyGridEx;
using SwmmEngine;

namespace SwmmEngine
{
    /// <summary>
    /// Name, NodeIN, NodeOUT, Length and both offsets read and write straight through to LINK,
    /// while LinkType, LinkTypeInt, Slope, FullDepth and XSECTION are stored on this object.
    /// </summary>
    public class SwmmLink
    {
        /// <summary>
        /// Codes passed to the Func&lt;int,int&gt; callback by EventHandleClickButtonPump for
        /// custom-shape and transect rows; they start at 100, so they don't overlap PROPERTY_TAGS,
        /// which run from 0 to 19.
        /// </summary>
        public enum GRID_BUTTON_EVENTS
        {
            CULVERT_CODE = 100,
            ENTRY_LOSSES = 101,
            TRANSECT_CURVE = 102,
            CUSTOM_CURVE = 103
        }

        /// <summary>
        /// Numeric row tags; of these, EventHandleClickButtonPump sends PUMP_CURVE (17) or
        /// OUTL_CURVE (19) to its callback.
        /// </summary>
        public enum PROPERTY_TAGS
        {
            NONE = 0,
            OFFSET_IN = 1,
            OFFSET_OUT = 2,
            LENGTH = 3,
            SLOPE = 4,
            SEZ_CAT = 5,
            SEZ_NAME = 6,
            MATERIAL = 7,
            SHAPE = 8,
            G1 = 9,
            G2 = 10,
            G3 = 11,
            G4 = 12,
            BARRELS = 13,
            COND_CURVE = 14,
            OUTL_A = 15,
            OUTL_B = 16,
            PUMP_CURVE = 17,
            WEIR_CURVE = 18,
            OUTL_CURVE = 19
        }

        #region Field

        /// <summary>
        /// Data read by GetCDPropertyCollection for material, barrels, pump levels, curves and
        /// results; that method reads its members without a null check, so it must be set before
        /// that call.
        /// </summary>
        public CDLinkData CDdata;

        #endregion

        #region Property

        /// <summary>
        /// The fillers cast this with as to Conduit, Pump, Weir, Orifice or Outlet; unless it is
        /// replaced with the subclass that matches LinkTypeInt, the cast yields null and the
        /// PropertyToDisplay call throws.
        /// </summary>
        public Link LINK { get; set; } = new Link();
        public string Name { get => LINK.Id; set => LINK.Id = value; }
        public string LinkType { get; set; }
        public int LinkTypeInt { get; set; }
        public string NodeIN { get => LINK.NodeIN; set => LINK.NodeIN = value; }
        public string NodeOUT { get => LINK.NodeOUT; set => LINK.NodeOUT = value; }
        /// <summary>
        /// Length has no setter here, so it can only be changed through LINK.
        /// </summary>
        public double Length { get => LINK.Length; }
        public double Slope { get; set; }
        public double FullDepth { get; set; }
        public double OffsetIN { get => LINK.OffsetIN; set => LINK.OffsetIN = value; }
        public double OffsetOUT { get => LINK.OffsetOUT; set => LINK.OffsetOUT = value; }
        /// <summary>
        /// May be null; both fillers then skip every section row, and the unit string for the
        /// offset rows stays null.
        /// </summary>
        public Xsection XSECTION { get; set; }
        public List<SwmmLinkResult> Results { get; set; } = new List<SwmmLinkResult>();
        public LinkVertices Vertices { get; set; } = new LinkVertices();

        #endregion

        #region Method

        /// <summary>
        /// Maps the code as 0 conduit, 1 orifice, 2 outlet, 3 pump and 4 weir; any other value,
        /// negatives included, gives the unknown type name, while LinkTypeInt still keeps the raw
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLinkType(int ltype)
        {
            LinkTypeInt = ltype;
            if (ltype == 0)
                LinkType = ConstStrings.conduitType;
            else if (ltype == 1)
                LinkType = ConstStrings.orificeType;
            else if (ltype == 2)
                LinkType = ConstStrings.outletType;
            else if (ltype == 3)
                LinkType = ConstStrings.pumpType;
            else if (ltype == 4)
                LinkType = ConstStrings.weirType;
            else
                LinkType = ConstStrings.unknownType;
        }

        /// <summary>
        /// Standard view: section rows from XSECTION, then offsets and length, then the rows the
        /// Link subclass adds for itself, then output rows once LINK.Result has an Id. clickEvent
        /// later receives 1 for a shape-curve click or 2 for a transect-curve click, together with
        /// the row's value as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetPropertyCollection(CustomPropertyCollection items, UdmStrings udm, Func<int, string, int> clickEvent)
        {
            object link = null;
            string linkType = null;

            object section = this;

            //propri dell'oggetto Xsection
            if (XSECTION != null)
            {
                // A section being present is what gives the offset rows a length unit; without
                // one, linkType stays null and those rows get no unit.
                linkType = udm.u_length;

                // Custom shapes show curve names instead of numeric geometry: Geom1 is shown as
                // the shape curve and Geom2, when non-null, as the transect curve.
                if (XSECTION.Shape == ConstStrings.customType)
                {
                    if (XSECTION.Geom2 != null)
                        items.Add(Language.LINE_GRID_TRC_CURVE_LABEL, XSECTION.Geom2, Language.H5_DATA_SEC, false, Language.TRC_CURVE_DESCRIPTION,"\u2026", true);              //Transect curve
                    items.Add(Language.LINE_GRID_SHP_CURVE_LABEL, XSECTION.Geom1, Language.H5_DATA_SEC, false, Language.SHP_CURVE_DESCRIPTION, "\u2026", true);                     //Shape curve
                    
                    // Picks up the property added last, which here is always the shape curve, and
                    // the transect row above it when there is one; each gets the callback and
                    // click handler.
                    CustomProperty psc = items[items.Count - 1];
                    // EventHandleClickButtonSectionCurve casts this Tag back to
                    // Func<int,string,int>, so the stored callback must have that type or be null.
                    psc.Tag = clickEvent;
                    psc.OnClick += new UICustomEventEditor.OnClick(this.EventHandleClickButtonSectionCurve);
                    if (XSECTION.Geom2 != null)
                    {
                        psc = items[items.Count - 2];
                        psc.Tag = clickEvent;
                        psc.OnClick += new UICustomEventEditor.OnClick(this.EventHandleClickButtonSectionCurve);
                    }
                }
                
                else
                {
                    items.Add(Language.LINE_GRID_SEZ_TYPE_LABEL, XSECTION.Shape, Language.H1_CARATTERISTICHE_IDRAULICHE, false, Language.FLOWTYPE_DESCRIPTION, "");                            //Section type

                    // Each of the geometry, flow and velocity rows casts XSECTION.Result to
                    // Dict2TOut; a Result of another type throws InvalidCastException, and a null
                    // Result throws on the member read.
                    items.Add("Geom. 1", ((Dict2TOut)XSECTION.Result).Geom1, Language.H5_DATA_SEC, false, Language.GEOM1_DESCRIPTION, udm.u_length, true);
                    items.Add("Geom. 2", ((Dict2TOut)XSECTION.Result).Geom2, Language.H5_DATA_SEC, false, Language.YBOT_DESCRIPTION, udm.u_length, true);
                    items.Add("Geom. 3", ((Dict2TOut)XSECTION.Result).Geom3, Language.H5_DATA_SEC, false, Language.YFULL_DESCRIPTION, udm.u_length, false);
                    // Geom. 4 is labelled as a full area, so its unit is the length unit string
                    // with "2" appended.
                    items.Add("Geom. 4", ((Dict2TOut)XSECTION.Result).Geom4, Language.H5_DATA_SEC, false, Language.AFULL_DESCRIPTION, udm.u_length +"2", false);

                    //solo output
                    items.Add(Language.GRID_SEZ_FLOW_LABEL, ((Dict2TOut)XSECTION.Result).Q, Language.RESULT, true, Language.DEFNODE_OUT_FLOW_DESCRIPTION, udm.u_flow, true);
                    items.Add(Language.GRID_SEZ_VELOCITY_LABEL, ((Dict2TOut)XSECTION.Result).V, Language.RESULT, true, Language.DEFNODE_OUT_VELOCITY_DESCRIPTION, udm.u_velocity, true);   
                }
            }

            items.Add(Language.LINE_GRID_IN_OFFSET_LABEL, OffsetIN, Language.H1_GENERALE, false, Language.RDII_DESCRIPTION, linkType, true);           //Inlet offset
            items.Add(Language.LINE_GRID_OUT_OFFSET_LABEL, OffsetOUT, Language.H1_GENERALE, false, Language.RDII_DESCRIPTION, linkType, true);          //Outlet offset
            items.Add(Language.LINE_GRID_LENGTH1_LABEL, Length, Language.H1_GENERALE, false, "", "", false);            //Length --- (+Geom1: only for Pump, Outlet,Weir)
            
            // Each known type casts LINK to its subclass and lets that subclass add its own rows.
            // An unmatched LinkTypeInt returns here, so such a link never shows result rows.
            if (LinkTypeInt == (int)LinkType_IDX.Conduit)
            {
                link = LINK as Conduit;
                (link as Conduit).PropertyToDisplay(items, udm.u_length, clickEvent);
            }
            else if (LinkTypeInt == (int)LinkType_IDX.Pump)
            {
                link = LINK as Pump;
                (link as Pump).PropertyToDisplay(items, udm.u_length, udm.u_flow);
            }
            else if (LinkTypeInt == (int)LinkType_IDX.Weir)
            {
                link = LINK as Weir;
                (link as Weir).PropertyToDisplay(items);
            }
            else if (LinkTypeInt == (int)LinkType_IDX.Orifice)
            {
                link = LINK as Orifice;
                (link as Orifice).PropertyToDisplay(items, udm.u_length, clickEvent);
            }
            else if (LinkTypeInt == (int)LinkType_IDX.Outlet)
            {
                link = LINK as Outlet;
                (link as Outlet).PropertyToDisplay(items, udm.u_length, udm.u_flow);
            }
            else
                return;

            // A non-null LINK.Result.Id is the sign that results are loaded; the result is read as
            // RResult2TOut, and the Geom2 and Geom3 rows are left out when their values appear in
            // XSectionManager.SHAPELESS.
            if (LINK.Result.Id != null)                                                          //output
            {
                section = LINK.Result;
                linkType = udm.u_length;
                RResult2TOut result = (section as RResult2TOut);

                if (!XSectionManager.SHAPELESS.Contains(result.Geom2))
                    items.Add(Language.LINE_GRID_GEOM2_LABEL, result.Geom2, Language.RESULT,true, Language.RESULT_GEOM2_DESCRIPTION, linkType, true);
                if (!XSectionManager.SHAPELESS.Contains(result.Geom3))
                    items.Add(Language.LINE_GRID_GEOM3_LABEL, result.Geom3, Language.RESULT, true, Language.RESULT_GEOM3_DESCRIPTION, linkType, true);
                items.Add(Language.LINE_GRID_HEIGHT_MEDIO_LABEL, result.Hmed, Language.RESULT, true, Language.HMED_DESCRIPTION, linkType, true);
                
               
                items.Add(Language.LINE_GRID_VELOCITY_LABEL, result.V, Language.RESULT, true, Language.RESULT_VELOCITY_DESCRIPTION, udm.u_velocity, true);
            }
        }

        /// <summary>
        /// Alternative view: section geometry, a section-name row and a material row with choice
        /// lists, then offsets, then per-type rows drawn mostly from CDdata, then outputs taken
        /// from both LINK.Result and CDdata.Result. Curve rows get PGridButtonEvent as their Tag
        /// and EventHandleClickButtonPump as their handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetCDPropertyCollection(CustomPropertyCollection items, UdmStrings udm, List<String> materials, List<TimeSerie> timeSeries, List<Curve> curves,Dictionary<String, List<String>> sezioni, Func<int, int> PGridButtonEvent)
        {
            string linkType = null;

            CDLinkData section = CDdata;
            Link section1 = LINK;
         

            //propri dell'oggetto Xsection ==> INPUT
            if(XSECTION != null)
            {
                linkType = udm.u_length;

                //se presenti, percorso dell'acqua e personalizzata
                if (XSECTION.Shape != ConstStrings.customType &&  !XSectionManager.SHAPELESS.Contains(XSECTION.Shape))       
                {
                    // Numeric geometry appears only for shapes that are neither custom nor in
                    // SHAPELESS; for Geom2 to Geom4 the final flag is also false when that
                    // geometry value itself is in SHAPELESS.
                    items.Add(Language.LINE_GRID_G1_LABEL, XSECTION.Geom1, Language.H1_CARATTERISTICHE_IDRAULICHE, true, Language.GEOM1_DESCRIPTION, udm.u_length, XSectionManager.SHAPELESS.Contains(XSECTION.Shape) ? false : true);
                    items.Add(Language.LINE_GRID_G2_LABEL, XSECTION.Geom2, Language.H1_CARATTERISTICHE_IDRAULICHE, true, Language.GEOM2_DESCRIPTION, udm.u_length, XSectionManager.SHAPELESS.Contains(XSECTION.Geom2) ? false : true);           
                    items.Add(Language.LINE_GRID_G3_LABEL, XSECTION.Geom3, Language.H1_CARATTERISTICHE_IDRAULICHE, true, Language.GEOM3_DESCRIPTION, udm.u_length, XSectionManager.SHAPELESS.Contains(XSECTION.Geom3) ? false : true);       
                    items.Add(Language.LINE_GRID_G4_LABEL, XSECTION.Geom4, Language.H1_CARATTERISTICHE_IDRAULICHE, true, Language.GEOM4_DESCRIPTION, udm.u_length + "2", XSectionManager.SHAPELESS.Contains(XSECTION.Geom4) ? false : true);       
                }
                else if (XSECTION.Shape == ConstStrings.customType)
                {
                    items.Add(Language.LINE_GRID_CS_CURVE_LABEL, XSECTION.Geom1, Language.H1_CARATTERISTICHE_IDRAULICHE, false, Language.CS_CURVE_DESCRIPTION, "\u2026", true);             //Shape                   

                    if (XSECTION.Geom2 != null)
                        items.Add(Language.LINE_GRID_TRC_CURVE_LABEL, XSECTION.Geom2, Language.H1_CARATTERISTICHE_IDRAULICHE, false, Language.TRC_CURVE_DESCRIPTION, "\u2026", true);   //if present transect    
                   
                    // The last property added is the transect curve when Geom2 is non-null and the
                    // shape curve otherwise; each curve row gets the click handler and the
                    // PGridButtonEvent tag.
                    CustomProperty psc = items[items.Count - 1];
                    // EventHandleClickButtonPump casts the Tag to Func<int,int> and maps the shape
                    // and transect row names to CUSTOM_CURVE and TRANSECT_CURVE before calling it.
                    psc.Tag = PGridButtonEvent;
                    psc.OnClick += new UICustomEventEditor.OnClick(this.EventHandleClickButtonPump);
                    if (XSECTION.Geom2 != null)
                    {
                        psc = items[items.Count - 2];
                        psc.Tag = PGridButtonEvent;
                        psc.OnClick += new UICustomEventEditor.OnClick(this.EventHandleClickButtonPump);
                    }
                }
                
                // The section adds its own rows only when the type is not conduit, outlet or pump,
                // which leaves orifice, weir and any unknown code.
                if(LinkTypeInt != (int)LinkType_IDX.Conduit && LinkTypeInt !=(int)LinkType_IDX.Outlet && LinkTypeInt != (int)LinkType_IDX.Pump)
                    XSECTION.GetPropertyCollection(items, udm);
                
                //name sez
                if(LinkTypeInt != (int)LinkType_IDX.Conduit)
                {
                    // Fixed choice list for the section-name row; the row's value is the current
                    // XSECTION.Shape, which this list does not have to contain.
                    List<String> s1 = new List<String> { Language.CUSTOM,ConstStrings.user_defined, "F", "DWF", "DAILY POLLUTION CYCLE CODE" };
                    items.Add(Language.LINE_GRID_XSECT_NAME_LABEL, XSECTION.Shape, Language.H1_CARATTERISTICHE_IDRAULICHE, true, Language.XSECT_NAME_DESCRIPTION, "");
                    // Choices attach to the row just added through Count - 1, so no other row may
                    // be added between the Add and this line.
                    items[items.Count - 1].Choices = new CustomChoices(s1.ToArray());
                }                                
                //materiale
                List<String> s = new List<String>(materials);
                // The caller's materials list is copied before the custom entry goes in at index
                // 0, so the caller's list stays unchanged; a null Material is shown as that custom
                // entry.
                s.Insert(0, Language.CUSTOM);
                items.Add(Language.LINE_GRID_MATERIAL_LABEL, CDdata.Material??Language.CUSTOM, Language.H1_CARATTERISTICHE_IDRAULICHE, true, Language.LINE_GRID_MATERIAL_DESCRIPTION, "");
                items[items.Count - 1].Choices = new CustomChoices(s.ToArray());
            }

            items.Add(Language.LINE_GRID_IN_OFFSET_LABEL, OffsetIN, Language.H2_CARATTERISTICHE_LINK, true, Language.RDII_DESCRIPTION, linkType, true);             //Inlet offset
            items.Add(Language.LINE_GRID_OUT_OFFSET_LABEL, OffsetOUT, Language.H2_CARATTERISTICHE_LINK, true, Language.RDII_DESCRIPTION, linkType, true);          //Outlet offset
            
            // Per-type rows come from CDdata rather than the Link subclass. Orifices add nothing
            // here, and an unknown code returns before any result rows are added.
            if (LinkTypeInt == (int)LinkType_IDX.Conduit)
            {
                items.Add(Language.LINE_GRID_LENGTH_LABEL, Length, Language.H2_CARATTERISTICHE_LINK, false, Language.LENGTH_CONDUIT_DESCRIPTION, linkType, true);      //Length --- (+Geom1: only for Pump, Outlet,Weir)  
                items.Add(Language.LINE_GRID_LENGTH_KIN_LABEL, CDdata.t3, Language.H2_CARATTERISTICHE_LINK, false, Language.SQRTL_CONDUIT_DESCRIPTION, Language.MEASURE_TIME, true);
                items.Add(Language.LINE_GRID_BARRELS_NUMBER_LABEL, CDdata.Barrels, Language.H2_CARATTERISTICHE_LINK, true, Language.BARRELS_DESCRIPTION, "#");
            }
            else if (LinkTypeInt == (int)LinkType_IDX.Pump)                                                               //GUI Pump
            {
                // With this Tag, a click sends PUMP_CURVE unless the row's name matches
                // ConstStrings.H2_CURVE_LINK or one of the section-curve labels.
                items.Add(Language.H2_TITLE_CURVE_PROPERTIES, CDdata.PumpCurve, Language.H2_CURVE_LINK, false, Language.CURVE_DESCRIPTION, "\u2026", true);        //Pump curve
                items[items.Count - 1].Tag = PGridButtonEvent;
                items[items.Count - 1].OnClick += new UICustomEventEditor.OnClick(this.EventHandleClickButtonPump);
                items.Add(Language.LINE_GRID_PUMP_STATUS_LABEL, CDdata.Base, Language.H2_PUMP_STATUS, false, Language.LINE_GRID_PUMP_STATUS_DESCRIPTION, "");                            //Pump status
                
                // The initial-status, depth, elevation, wet-well, on and off rows all read
                // CDdata.Startup or CDdata.Shutoff; none of them has a backing field of its own
                // here.
                items.Add(Language.H2_PUMP_STATION_INITIAL_STATUS, CDdata.Startup, Language.H2_PUMP_OFF, false, Language.H2_PUMP_ON_DESCRIPTION, "");             //Startup level
                items.Add(Language.H2_PUMP_STATION_OFF_DEPTH, CDdata.Shutoff, Language.H2_PUMP_OFF, false, Language.H2_PUMP_OFF_DESCRIPTION, udm.u_length, true);                            //Shutoff level
                items.Add(Language.H2_PUMP_STATION_OFF_ELEV, CDdata.Shutoff, Language.H2_PUMP_OFF, false, Language.H2_PUMP_OFF_DESCRIPTION, udm.u_length, true);                            //Shutoff level
                items.Add(Language.H2_PUMP_STATION_OFF_ELEV, CDdata.Shutoff, Language.H2_PUMP_OFF, false, Language.H2_PUMP_OFF_DESCRIPTION, udm.u_length,false);                            //Shutoff level
                items.Add(Language.H2_PUMP_STATION_OFF_DEPTH, CDdata.Shutoff, Language.H2_PUMP_OFF, false, Language.H2_PUMP_OFF_DESCRIPTION, udm.u_length,false);                            //Shutoff level
                items.Add(Language.H2_PUMP_STATION_WET_WELL, CDdata.Shutoff, Language.H2_PUMP_OFF, false, Language.H2_PUMP_OFF_DESCRIPTION, udm.u_length, false);                            //Shutoff level

                items.Add(Language.H2_PUMP_ON, CDdata.Startup, Language.H2_PUMP_ON, false, Language.H2_PUMP_ON_DESCRIPTION, udm.u_length, true);             //Startup level
                items.Add(Language.H2_PUMP_ON, CDdata.Startup, Language.H2_PUMP_ON, false, Language.H2_PUMP_ON_DESCRIPTION, udm.u_length,false);             //Startup level
                
                items.Add(Language.H2_PUMP_OFF, CDdata.Shutoff, Language.H2_PUMP_OFF, false, Language.H2_PUMP_OFF_DESCRIPTION, udm.u_length, true);                            //Shutoff level
                items.Add(Language.H2_PUMP_OFF, CDdata.Shutoff, Language.H2_PUMP_OFF, false, Language.H2_PUMP_OFF_DESCRIPTION, udm.u_length,false);                            //Shutoff level
 
                // Collects the ids of curves whose Type equals one fixed type constant, keeping
                // their input order; when none match, the list holds only the user-defined entry
                // inserted next.
                List<string> cList = Enumerable.ToList<string>(Enumerable.Select<Curve, string>(Enumerable.Where<Curve>(curves, c => c.Type == ConstStrings.b6ca92a183a088b5), (Curve c) => {
                    return c.Id;
                }));
                cList.Insert(0,ConstStrings.user_defined);
                // The current value is CDdata.SezNome, or the user-defined entry when that is
                // null, and the row offers the curve ids gathered above as choices.
                items.Add(Language.H2_PUMP_WEIR_CURVE, CDdata.SezNome??ConstStrings.user_defined, Language.H2_CURVE_LINK, false, Language.H2_PUMP_WEIR_CURVE_DESCRIPTION, Language.CHOICHE);      //Weir calibration curve                
                items[items.Count - 1].Choices = new CustomChoices(cList.ToArray());
                
            }
            else if (LinkTypeInt == (int)LinkType_IDX.Weir)                                              //GUI Weir
            {
                // The overflow-height row uses linkType, so it has no unit when there is no
                // section. The weir curve row below gets no Tag or click handler, unlike the pump
                // and outlet curve rows.
                items.Add(Language.LINE_GRID_G4_LABEL, CDdata.Q, Language.H2_G4, true, Language.LINE_GRID_G4_DESCRIPTION, linkType, true);                          //Overflow height
                items.Add(Language.H2_TITLE_CURVE_PROPERTIES, CDdata.Fcal, Language.H2_CURVE_LINK, false, Language.H2_WEIR_CURVE_DESCRIPTION, "\u2026", true);    //Weir curve
            }
            else if (LinkTypeInt == (int)LinkType_IDX.Orifice)                                          //GUI Orifice
            {
            }
            else if (LinkTypeInt == (int)LinkType_IDX.Outlet)                                        //GUI Outlet
            {
                // Clicks on this row go through EventHandleClickButtonPump, which sends OUTL_CURVE
                // only when the row's name equals ConstStrings.H2_CURVE_LINK.
                items.Add(Language.H2_TITLE_CURVE_PROPERTIES, CDdata.FB, Language.H2_CURVE_LINK, false, Language.H2_OUTLET_CURVE_DESCRIPTION, "\u2026", true);   //Tabulated wiers... discharge/head curve
                items[items.Count - 1].Tag = PGridButtonEvent;
                items[items.Count - 1].OnClick += new UICustomEventEditor.OnClick(this.EventHandleClickButtonPump);

                // Discharge follows Flow = a*H^b. The rows below hold the outlet's a and b.
                items.Add(Language.PARAM_K + "H", (LINK as Outlet).Acoef, Language.H2_PARAMETER_DISCHARGE, false, "",  "", false);                        //Flow = a*H^b

                // Each row casts LINK to Outlet again; if LINK is not an Outlet, the cast yields
                // null and reading Acoef or Bexponent throws.
                items.Add(Language.LINE_GRID_G4_LABEL, (LINK as Outlet).Acoef, Language.H2_PARAMETER_DISCHARGE, false, Language.DISCHARGE_COEFFICIENT_DESCRIPTION , "", true);     //Discharge coefficient
                items.Add(Language.PARAM_exp, (LINK as Outlet).Bexponent, Language.H2_PARAMETER_DISCHARGE, false, Language.EXP_DESCRIPTION, "", false);     //Weir or orifice flow exponent
            }
            else
                return;

            // Outputs combine two result objects: the geometry and average-depth rows come from
            // LINK.Result as RResult2TOut, and the flow, pressure, energy and balance rows come
            // from CDdata.Result as CDRResult2TOut.
            if (LINK.Result.Id != null)                                                              //output
            {
                section=CDdata;
                section1 = LINK;

                linkType = udm.u_length;
                RResult2TOut result = (section1.Result as RResult2TOut);
                CDRResult2TOut resultCD = (section.Result as CDRResult2TOut);

                // Values equal to CDRResult2TOut.XRESULT are left out for Geom2, Geom3, Theta,
                // MAX_PAV and MOL, while the average and maximum flow rows, the energy row and the
                // time rows are added whatever their value.
                if (!XSectionManager.SHAPELESS.Contains(result.Geom2) && result.Geom2 != CDRResult2TOut.XRESULT)
                    items.Add(Language.LINE_GRID_GEOM2_LABEL, result.Geom2, Language.RESULT, true, Language.RESULT_GEOM2_DESCRIPTION, linkType, true);
                // Geom3 also needs a non-null section, while the Geom2 row does not check
                // XSECTION.
                if (XSECTION != null && !XSectionManager.SHAPELESS.Contains(result.Geom3) && result.Geom3 != CDRResult2TOut.XRESULT)
                    items.Add(Language.LINE_GRID_GEOM3_LABEL, result.Geom3, Language.RESULT, true, Language.RESULT_GEOM3_DESCRIPTION, linkType, true);
                items.Add(Language.LINE_GRID_HEIGHT_MEDIO_LABEL, result.Hmed, Language.RESULT, true, Language.HMED_DESCRIPTION, linkType, true);                           //Average depth

                items.Add(Language.LINE_GRID_AVQ_MT3S_LABEL, resultCD.AVQ_mt3s, Language.RESULT, true, Language.RESULT_AVQ_MT3S_DESCRIPTION, udm.u_flow, true);            //Ave. flow
                items.Add(Language.LINE_GRID_MAXQ_MT3S_LABEL, resultCD.MAXQ_mt3s, Language.RESULT, true, Language.RESULT_MAXQ_MT3S_DESCRIPTION, udm.u_flow, true);        //Max. flow
                items.Add(Language.LINE_GRID_MAXQ_MT3S_TIME_LABEL, resultCD.TIME_MAXQ_mt3s, Language.RESULT, true, Language.RESULT_MAXQ_MT3S_TIME_DESCRIPTION, Language.MEASURE_TIME, true);      //time of max flow

                if (resultCD.Theta != CDRResult2TOut.XRESULT)
                    items.Add(Language.LINE_GRID_OUTF_THETA_LABEL, resultCD.Theta, Language.RESULT, true, Language.RESULT_OUTF_THETA_DESCRIPTION, linkType, true);      //Flooding losses

                if (resultCD.MAX_PAV != CDRResult2TOut.XRESULT)
                    items.Add(Language.LINE_GRID_MAX_PAV_LABEL, resultCD.MAX_PAV, Language.RESULT, true, Language.RESULT_MAX_PAV_DESCRIPTION, (XSECTION != null && XSECTION.Shape == ConstStrings.customType) ? linkType + "2" : linkType, true);       //Max. pressure
                items.Add(Language.LINE_GRID_MAX_PAV_TIME_LABEL, resultCD.MAX_PAV_TIME, Language.RESULT, true, Language.RESULT_MAX_PAV_TIME_DESCRIPTION, Language.MEASURE_TIME, true);

                items.Add(Language.MAX_ZENERGY, resultCD.MAX_ZENERGY, Language.RESULT, true, Language.RESULT_MAX_ZENERGY_DESCRIPTION, udm.u_length, true);
                items.Add(Language.MAX_ZENERGY_TIME, resultCD.MAX_ZENERGY_TIME, Language.RESULT, true, Language.RESULT_MAX_ZENERGY_TIME_DESCRIPTION, Language.MEASURE_TIME, true);

                if (resultCD.MOL != CDRResult2TOut.XRESULT)
                    items.Add(Language.LINE_GRID_OUT_MASS_BALANCE_LABEL, resultCD.MOL, Language.RESULT, true, Language.LINE_GRID_OUT_MASS_BALANCE_DESCRIPTION, "", true);
            }
        }
        
        /// <summary>
        /// Handles the curve button on pump and outlet rows. The default tag is PUMP_CURVE, and a
        /// row named after the curve-link header switches it to OUTL_CURVE. Custom-shape and
        /// transect rows send their GRID_BUTTON_EVENTS codes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object EventHandleClickButtonPump(object sender, EventArgs e)
        {
            // sender must be a CustomPropertyDescriptor; any other sender throws
            // InvalidCastException.
            CustomProperty cb = (CustomProperty)((CustomProperty.CustomPropertyDescriptor)sender).CustomProperty;
            int tag = (int)PROPERTY_TAGS.PUMP_CURVE;

            // The section-curve checks run after the outlet check and overwrite its result, so a
            // row matching both names ends up with the GRID_BUTTON_EVENTS code.
            if (cb.Name.Equals(ConstStrings.H2_CURVE_LINK)) //Outlet
                tag = (int)PROPERTY_TAGS.OUTL_CURVE;
            if (cb.Name.Equals(Language.LINE_GRID_CS_CURVE_LABEL))
                tag = (int)GRID_BUTTON_EVENTS.CUSTOM_CURVE;
            else if (cb.Name.Equals(Language.LINE_GRID_TRC_CURVE_LABEL))
                tag = (int)GRID_BUTTON_EVENTS.TRANSECT_CURVE;

            if (tag >= 0)
            {
                // The Tag must be a Func<int,int> or null; a Func<int,string,int> stored by
                // GetPropertyCollection would fail this cast.
                Func<int, int> func = (Func<int, int>)cb.Tag;
                if (func != null)
                    func(tag);
            }
            // Returns 1 whether or not a callback ran.
            return 1;
        }

        /// <summary>
        /// Sends gtag 1 for the shape-curve row, 2 for the transect row and 0 for any other name,
        /// together with the row value as text; a null value becomes an empty string, and that same
        /// text is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object EventHandleClickButtonSectionCurve(object sender, EventArgs e)
        {
            CustomProperty cb = (CustomProperty)((CustomProperty.CustomPropertyDescriptor)sender).CustomProperty;
            int gtag = 0;
            string sd = Convert.ToString(cb.Value);

            if (cb.Name.Equals(Language.LINE_GRID_SHP_CURVE_LABEL))
                gtag = 1;
            else if (cb.Name.Equals(Language.LINE_GRID_TRC_CURVE_LABEL))
                gtag = 2;

            // The Tag must be the Func<int,string,int> stored by GetPropertyCollection or null; a
            // Func<int,int> from the other filler would fail this cast.
            Func<int, string, int> func = (Func<int, string, int>)cb.Tag;
            if (func != null)
                func(gtag, sd);
            return sd;
        }
        #endregion
    }
}
