/*
 * Holds the per-category lists of drawing elements chosen for IFC export and derives counts,
 * network groupings, lateral/vertical spaces and aggregations from them. It also defines the
 * element classes, the export settings and XML save/load helpers. IFCManagerMgd keeps seven lists
 * that callers fill, and every query reads the IsToExport flag of their elements. GetLVSpaces
 * writes LateralVerticalSpaceName back into the elements, and GetAggregations reads that field
 * when decomposition is above 1, so the lateral/vertical names it uses come from an earlier
 * GetLVSpaces call unless they were set elsewhere. IfcSettings is the object that ObjectSerializer
 * saves to and loads from XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CDIFCApp
{
	/// <summary>
	/// Each list starts empty and each setter replaces the whole list; a null list would make the
	/// LINQ queries below throw ArgumentNullException.
	/// </summary>
	public class IFCManagerMgd
	{
		public List<SEWER_Single_Element> SEWER_Elements { get => _SEWER_elements; set => _SEWER_elements = value; }
		public List<CULVERT_Single_Element> CULVERT_Elements { get => _CULVERT_elements ; set => _CULVERT_elements = value; }
		public List<OBJ3D_Single_Element> OBJ3D_Elements { get => _OBJ3D_elements ; set => _OBJ3D_elements = value; }
		public List<POLYLINE_Single_Element> POLYLINE_elements { get => _POLYLINE_elements; set => _POLYLINE_elements = value; }
		public List<POINT_Single_Element> POINT_elements { get => _POINT_elements ; set => _POINT_elements = value; } 
		public List<ALIGNMENT_Single_Element> ALIGNMENT_elements { get => _ALIGNMENT_elements ; set => _ALIGNMENT_elements = value; }
		public List<NET_Single_Element> NET_elements { get => _NET_elements; set => _NET_elements = value; }

		List<SEWER_Single_Element> _SEWER_elements = new List<SEWER_Single_Element>();
		List<CULVERT_Single_Element> _CULVERT_elements = new List<CULVERT_Single_Element>();
		List<OBJ3D_Single_Element> _OBJ3D_elements = new List<OBJ3D_Single_Element>();
		List<POLYLINE_Single_Element> _POLYLINE_elements = new List<POLYLINE_Single_Element>();
		List<POINT_Single_Element> _POINT_elements = new List<POINT_Single_Element>();
		List<ALIGNMENT_Single_Element> _ALIGNMENT_elements = new List<ALIGNMENT_Single_Element>();
		List<NET_Single_Element> _NET_elements = new List<NET_Single_Element>();

		/// <summary>
		/// Ritorna il numero totale degli elementi che saranno esportati in IFC
		/// </summary>
		/// <returns></returns>
		internal int GetMacroElementNumber()
		{
			int i = 0;

			// Counts how many MACRO_ELEMENT kinds have at least one exportable element: two
			// exportable OBJ3D elements and one exportable 2D polyline give 2, whatever the
			// per-kind totals are.
			foreach (MACRO_ELEMENT el in Enum.GetValues(typeof(MACRO_ELEMENT)))
			{
				if (GetSubElementNumberToExport(el) > 0)
				{
					i = i + 1;
				}
			}

			return i;
		}

		/// <summary>
		/// Ritorna il numero di elementi da esportare per tipologia di macroelemento
		/// </summary>
		/// <param name="_macro_el">TIpo di macro elemento</param>
		/// <returns></returns>
		internal int GetSubElementNumberToExport(MACRO_ELEMENT _macro_el)
		{
			int j = 0;

			// Maps each enum value to a list. The polyline list feeds two kinds, split by Is2D. A
			// value not tested here returns 0 and so is never counted by GetMacroElementNumber.
			if (_macro_el == MACRO_ELEMENT.OBJ3D)
			{
				j = OBJ3D_Elements.Where(t => t.IsToExport).Count();
			}
			else if (_macro_el == MACRO_ELEMENT.SEWER)
			{
				j = SEWER_Elements.Where(t => t.IsToExport).Count();
			}
			else if (_macro_el == MACRO_ELEMENT.CULVERT)
			{
				j = CULVERT_Elements.Where(t => t.IsToExport).Count();
			}
			else if (_macro_el == MACRO_ELEMENT.POLYLINE2D)
			{
				j = POLYLINE_elements.Where(t => t.Is2D && t.IsToExport).ToList().Count();
			}
			else if (_macro_el == MACRO_ELEMENT.POLYLINE3D)
			{
				j = POLYLINE_elements.Where(t => !t.Is2D && t.IsToExport).ToList().Count();
			}
			else if (_macro_el == MACRO_ELEMENT.POINT)
			{
				j = POINT_elements.Where(t => t.IsToExport).ToList().Count();
			}
			else if (_macro_el == MACRO_ELEMENT.ALIGNMENT)
			{
				j = ALIGNMENT_elements.Where(t => t.IsToExport).ToList().Count();
			}
			else if (_macro_el == MACRO_ELEMENT.NET)
			{
				j = NET_elements.Where(t => t.IsToExport).ToList().Count();
			}

			return j;
		}

		#region RETE
		/// <summary>
		/// Ritorna una lista di reti, la quale a sua volta contine una lista di Sewer
		/// </summary>
		/// <returns></returns>
		public List<List<SEWER_Single_Element>> GetRetiSewer()
		{
			List<List<SEWER_Single_Element>> li = new List<List<SEWER_Single_Element>>();

			// ToLookup yields one group per distinct NomeRete, in order of first appearance. Each
			// network is then rebuilt with Where, keeping list order, so names A, B, A give
			// [[first, third], [second]]. There is no IsToExport filter: every sewer is included.
			var nomiReti = SEWER_Elements.ToLookup(t => t.NomeRete).ToList();

			for (int i = 0; i < nomiReti.Count; i++)
			{
				var _rete = SEWER_Elements.Where(t => t.NomeRete == nomiReti[i].Key).ToList();
				li.Add(_rete);
			}

			return li;
		}

		/// <summary>
		/// Ritorna una lista di reti, la quale a sua volta contine una lista di Net
		/// </summary>
		/// <returns></returns>
		public List<List<NET_Single_Element>> GetRetiTecnologiche()
		{
			List<List<NET_Single_Element>> li = new List<List<NET_Single_Element>>();

			// Same grouping as GetRetiSewer, applied to the NET list and also without an export
			// filter.
			var nomiReti = NET_elements.ToLookup(t => t.NomeRete).ToList();

			for (int i = 0; i < nomiReti.Count; i++)
			{
				var _rete = NET_elements.Where(t => t.NomeRete == nomiReti[i].Key).ToList();
				li.Add(_rete);
			}

			return li;
		}
		#endregion

		#region TRACCIATI
		/// <summary>
		/// True when any exportable alignment, OBJ3D, sewer, culvert or net element carries this
		/// NomeInternoTrac, so an alignment counts as exported when any exportable element tied to
		/// it is. Points and polylines are not searched.
		/// </summary>
		public bool IsAlignmentToExport(string ni)
		{
			List<SingleElement> _all = new List<SingleElement>();
			_all.AddRange( ALIGNMENT_elements );
			_all.AddRange( OBJ3D_Elements );
			_all.AddRange( SEWER_Elements );
			_all.AddRange( CULVERT_Elements );
			_all.AddRange( NET_elements );

			var item = _all.FirstOrDefault( t => t.NomeInternoTrac == ni && t.IsToExport );

			if ( item != null)
			{
				return true;
			}

			return false;
		}
		#endregion

		#region JUNC
		/// <summary>
		/// Builds the lateral (decomposition 2, names LT_n) or vertical (3, names VT_n) spaces
		/// inside one longitudinal space. facilityType 0 selects the road dictionary; any other
		/// value selects the rail one. Only 2 and 3 pick a dictionary, and with any other value it
		/// stays null. As a side effect, each matching exportable element is given the space name
		/// in LateralVerticalSpaceName.
		/// </summary>
		public List<LVSpace> GetLVSpaces(int decomposition, int facilityType, string ni_trac,string longitudinalSpace, bool spliLV_ByLayer = false)
		{
			var decomp = Quatania.CDBIM_Objects.CdSpacesManager.ReadSecondarySpaces();

			List<SingleElement> allElements = new List<SingleElement>();
			allElements.AddRange(OBJ3D_Elements);
			allElements.AddRange(SEWER_Elements);
			allElements.AddRange(NET_elements);
			allElements.AddRange(CULVERT_Elements);
			
			List<LVSpace> lvSpaces = new List<LVSpace>();

			//recupero i dizionari delle decomposizioni
			Dictionary<string, Quatania.CDBIM_Objects.CDSecondaryElement> dictLongitudinal = null;
			string prefix = "";
		
			if (decomposition == 2)
			{
				prefix = "LT_";
				if (facilityType == 0)
				{
					dictLongitudinal = decomp.Laterals.RoadSpaces;
				}
				else
				{
					dictLongitudinal = decomp.Laterals.RailSpaces;
				}
			}
			else if (decomposition == 3)
			{
				prefix = "VT_";
				if (facilityType == 0)
				{
					dictLongitudinal = decomp.Verticals.RoadSpaces;
				}
				else
				{
					dictLongitudinal = decomp.Verticals.RailSpaces;
				}
			}

			// j is shared by all keys and layers, so names run LT_1, LT_2, … in the order new
			// spaces appear, not per key.
			int j = 1;

			foreach (var el in allElements)
			{
				if(el.IsToExport && el.LongitudinalSpaceName == longitudinalSpace)
				{
					// An exportable element in this longitudinal space matches a key when both its
					// ObjType and its Layer are listed for it. If several keys match, a space is
					// found or created for each, and the last match sets the element's name.
					foreach (var key in dictLongitudinal.Keys)
					{
						if (dictLongitudinal[key].ObjIds.Contains(el.ObjType) && dictLongitudinal[key].Layers.Contains(el.Layer))
						{
							LVSpace lvSpace = null;

							// Without the layer split there is one space per key. With it, there
							// is one space per key and layer, found by its Id, which carries the
							// "_" + layer suffix after the name.
							if (!spliLV_ByLayer)
							{
								// Trace with split on, alignment T1, space S1, key K: a first
								// element on layer L1 finds nothing and creates LT_1 with Id
								// T1|S1|LT_1_L1. A second on L2 looks for T1|S1|LT_1_L2, finds
								// nothing and creates LT_2 with Id T1|S1|LT_2_L2. A third on L1
								// reuses LT_1.
								lvSpace = lvSpaces.FirstOrDefault(t => t.SpaceType == key);
							}
							else
							{
								lvSpace = lvSpaces.FirstOrDefault(t => t.SpaceType == key && t.Id == $"{ni_trac}|{longitudinalSpace}|{t.Name}_{el.Layer}");
							}
							
							string suffix = spliLV_ByLayer ? "_" + el.Layer : "";

							if (lvSpace == null)
							{
								lvSpace = new LVSpace();

								lvSpace.SpaceType = key;
								lvSpace.Name = $"{prefix}{j}";
								lvSpace.Id = $"{ni_trac}|{longitudinalSpace}|{lvSpace.Name}{suffix}";
								lvSpace.Description = key;

								lvSpaces.Add(lvSpace);

								// The element's name is the longitudinal space plus the LV name
								// and layer suffix, without the ni_trac part that the Id carries.
								el.LateralVerticalSpaceName = $"{longitudinalSpace}|{lvSpace.Name}{suffix}";

								j++;
							}
							else
							{						
								el.LateralVerticalSpaceName = $"{longitudinalSpace}|{lvSpace.Name}{suffix}";
							}
						}
					}
				}

				// Runs for every element, exportable or not. Only an empty name is replaced, so a
				// name set earlier, including by a previous call for another longitudinal space,
				// is kept.
				if (el.LateralVerticalSpaceName == "")
					el.LateralVerticalSpaceName = el.LongitudinalSpaceName;
			}

			return lvSpaces;
		}
		#endregion

		/// <summary>
		/// Only exportable elements with a non-empty AggregationName are used. Points, polylines
		/// and alignments are not searched. GroupBy keeps the first element per name, in order of
		/// first appearance, and that element alone decides the type, alignment and space of the
		/// aggregation.
		/// </summary>
		public Dictionary<string,AggregationElement> GetAggregations(int decomposition)
		{
			Dictionary<string, AggregationElement> dict = new Dictionary<string, AggregationElement>();

			List<SingleElement> allElements = new List<SingleElement>();
			allElements.AddRange(OBJ3D_Elements.Where(t => t.IsToExport && t.AggregationName != ""));
			allElements.AddRange(SEWER_Elements.Where(t => t.IsToExport && t.AggregationName != ""));
			allElements.AddRange(CULVERT_Elements.Where(t => t.IsToExport && t.AggregationName != ""));
			allElements.AddRange(NET_elements.Where(t => t.IsToExport && t.AggregationName != ""));

			var distinctElementAggregation = allElements.GroupBy(t => t.AggregationName).Select(x => x.First()).ToList();

			// i counts the aggregations added, starting at 1, and numbers the renamed ones.
			int i = 1;

			distinctElementAggregation.ForEach(t =>
			{
				if (!dict.ContainsKey(t.AggregationName))
				{
					AggregationElement el = new AggregationElement();

					el.Name = t.AggregationName;
					el.Type = t.AggregationType;
					el.NI_trac = t.NomeInternoTrac;

					// When AggregationType is not a name in BIM_OBJ.AggregationType (an exact
					// string match), the aggregation name moves to Guid and Name becomes type plus
					// counter. For example, the third aggregation with an empty type is named
					// NOTDEFINED_3. Known types keep the aggregation name as both Name and Guid.
					if (!Enum.GetNames(typeof(BIM_OBJ.AggregationType)).Contains(t.AggregationType))
					{
						el.Guid = t.AggregationName;
						el.SetNameByType(i);
					}
					else
					{						
						el.Guid = el.Name;
					}

					// Decomposition 1 uses the longitudinal space, above 1 the lateral/vertical
					// name set by GetLVSpaces, and 0 or less none. With no longitudinal name,
					// OtherSpaceDecomposition is used only for decomposition 1; otherwise
					// SpaceName stays "".
					if(t.LongitudinalSpaceName != "")
					{
						if (decomposition == 1)
						{
							el.SpaceName = t.LongitudinalSpaceName;
						}
						else if (decomposition > 1)
						{
							el.SpaceName = t.LateralVerticalSpaceName;
						}
						else
						{
							el.SpaceName = "";
						}
					}
					else
					{
						//Gestione degli altri space
						if(t.OtherSpaceDecomposition != "" && decomposition== 1)
							el.SpaceName = t.OtherSpaceDecomposition;
					}

					dict.Add(t.AggregationName, el);

					i++;
				}
			});

			return dict;
		}
	}

	/// <summary>
	/// Every field defaults to "", so SpaceName reads "" when GetAggregations assigns nothing.
	/// </summary>
	public class AggregationElement
	{
		public string Name { get; set; } = "";
		public string Type { get; set; } = "";
		public string Guid { get; set; } = "";
		public string NI_trac { get; set; } = "";
		public string SpaceName { get; set; } = "";

		/// <summary>
		/// Example: Type "X" with counter 2 gives Name "X_2".
		/// </summary>
		public void SetNameByType(int counter)
		{
			if (Type == "")
				this.Name = "NOTDEFINED_" + counter.ToString();
			else
				this.Name = Type + "_" + counter.ToString();
		}
	}

	/// <summary>
	/// Base of all element kinds. The string fields default to "", which the manager's comparisons
	/// with "" depend on. Subclass constructors set _elementType; the base class leaves it at the
	/// enum's default value.
	/// </summary>
	public class SingleElement
	{
		protected IFCEXP_CDOBJ.Type _elementType;

		private int _objType;
		private bool isToExport;
		private string nomeInternoTrac = "";
		private string layer = "";
		private string longitudinalSpaceName = "";
		private string lateralVerticalSpaceName = "";
		private string otherSpaceDecomposition = "";
		private string aggrgationName = "";
		private string aggrgationType = "";

		public IFCEXP_CDOBJ.Type ElementType { get => _elementType; }
		/// <summary>
		/// Any type not listed here, including any type handed to NET_Single_Element that is not
		/// among these cases, returns an empty string.
		/// </summary>
		public string ElementTypeString
		{
			get
			{ 
				switch (_elementType)
				{
					case IFCEXP_CDOBJ.Type.SEWER:
						return "SEWER";
					case IFCEXP_CDOBJ.Type.SEWER_JUNC:
						return "SEWER_JUNC";
					case IFCEXP_CDOBJ.Type.SEWER_COND:
						return "SEWER_COND";
					case IFCEXP_CDOBJ.Type.CULVERT:
						return "CULVERT";
					case IFCEXP_CDOBJ.Type.OBJ3D:
						return "OBJ3D";
					case IFCEXP_CDOBJ.Type.POLYLINE:
						return "POLYLINE";
					case IFCEXP_CDOBJ.Type.POINT:
						return "POINT";
					case IFCEXP_CDOBJ.Type.ALIGNMENT:
						return "ALIGNMENT";
					default:
						return "";
				}
			}
		}
		public bool IsToExport { get => isToExport; set => isToExport = value; }
		public int ObjType { get => _objType; set => _objType = value; }
		public string NomeInternoTrac { get => nomeInternoTrac; set => nomeInternoTrac = value; }
		public string Layer { get => layer; set => layer = value; }
		public string LateralVerticalSpaceName { get => lateralVerticalSpaceName; set => lateralVerticalSpaceName = value; }
		public string LongitudinalSpaceName { get => longitudinalSpaceName; set => longitudinalSpaceName = value; }
		public string OtherSpaceDecomposition { get => otherSpaceDecomposition; set => otherSpaceDecomposition = value; }
		public string AggregationName { get => aggrgationName; set => aggrgationName = value; }
		public string AggregationType { get => aggrgationType; set => aggrgationType = value; }
	}

	public class OBJ3D_Single_Element : SingleElement
	{
		private string _handle = "";
		private string _handled_TR = "";

		public OBJ3D_Single_Element(string _layer)
		{
			_elementType = IFCEXP_CDOBJ.Type.OBJ3D;
			this.Layer = _layer;
		}

		public string Handle { get => _handle; set => _handle = value; }
		public string Handled_TR { get => _handled_TR; set => _handled_TR = value; }
	}

	public class POLYLINE_Single_Element : SingleElement
	{
		/// <summary>
		/// Decides whether GetSubElementNumberToExport counts this polyline as POLYLINE2D or
		/// POLYLINE3D.
		/// </summary>
		private bool _is2D; //vero se la polilinea non è solida, falso se solida
		private string _handle = "";

		public POLYLINE_Single_Element(string layer)
		{
			_elementType = IFCEXP_CDOBJ.Type.POLYLINE;
			Layer = layer;
		}

		public string Handle { get => _handle; set => _handle = value; }
		public bool Is2D { get => _is2D; set => _is2D = value; }
	}

	public class POINT_Single_Element : SingleElement
	{
		private bool _isCDPunto; //vero se il punto è del tabular
		private string _handle = "";

		public POINT_Single_Element(string layer)
		{
			_elementType = IFCEXP_CDOBJ.Type.POINT;
			Layer = layer;
		}

		public string Handle { get => _handle; set => _handle = value; }
		public bool IsCDPunto { get => _isCDPunto; set => _isCDPunto = value; }
	}

	public class SEWER_Single_Element : SingleElement
	{
		private Quatania.CADInterfaceMgd.IEntityIDMgd _entID;
		/// <summary>
		/// The constructor always overwrites the network name, so only the junction and branch
		/// names keep their "-" default until set.
		/// </summary>
		private string _nomeRete = "-";
		private string _nomeJunc = "-";
		private string nomeRamo = "-";
		private string _handled_TR = "";

		/// <summary>
		/// The type is passed in rather than fixed, so this one class holds every sewer type its
		/// callers use, such as pipes and junctions.
		/// </summary>
		public SEWER_Single_Element(string _nomeRete, IFCEXP_CDOBJ.Type _elType)
		{
			this._nomeRete = _nomeRete;
			this._elementType = _elType;
		}

		public string NomeRete { get => _nomeRete; set => _nomeRete = value; }
		public Quatania.CADInterfaceMgd.IEntityIDMgd EntID { get => _entID; set => _entID = value; }
		public string NomeJunc { get => _nomeJunc; set => _nomeJunc = value; }
		public string NomeRamo { get => nomeRamo; set => nomeRamo = value; }
		public string Handled_TR { get => _handled_TR; set => _handled_TR = value; }
	}

	public class CULVERT_Single_Element : SingleElement
	{
		private string _nome = "";
		private string _handle = "";
		private string _handled_TR = "";

		public CULVERT_Single_Element(string _nome)
		{
			this._nome = _nome;
			_elementType = IFCEXP_CDOBJ.Type.CULVERT;
		}

		public string Nome { get => _nome; set => _nome = value; } 
		public string Handle { get => _handle; set => _handle = value; }
		public string Handled_TR { get => _handled_TR; set => _handled_TR = value; }
	}

	public class ALIGNMENT_Single_Element : SingleElement
	{
		private string _nome = "";
		private string _handle = "";

		public ALIGNMENT_Single_Element()
		{
			_elementType = IFCEXP_CDOBJ.Type.ALIGNMENT;
		}

		public string Nome { get => _nome; set => _nome = value; } 
		public string Handle { get => _handle; set => _handle = value; } 
	}

	public class NET_Single_Element : SingleElement
	{
		public string NomeRete { get; set; } = "";
		public Quatania.CADInterfaceMgd.IEntityIDMgd EntID { get; set; }
		public string NomeNodo { get; set; } = "";
		public string NomeRamo { get; set; } = "";
		public string Handle { get; set; } = "";

		/// <summary>
		/// As with sewers, the element type comes from the caller. NomeRete here is what
		/// GetRetiTecnologiche groups by.
		/// </summary>
		public NET_Single_Element(string nomerete, IFCEXP_CDOBJ.Type elType)
		{
			NomeRete = nomerete;
			_elementType = elType;
		}
	}

	/// <summary>
	/// Id has the form alignment|longitudinal space|Name plus an optional _layer suffix. SpaceType
	/// and Description both hold the dictionary key that produced the space.
	/// </summary>
	public class LVSpace
	{
		public string SpaceType { get; set; } = "";
		public string Id { get; set; } = "";
		public string Name { get; set; } = "";
		public string Description { get; set; } = "";
	}

	/// <summary>
	/// Saved and loaded through ObjectSerializer, whose XmlSerializer writes the public read/write
	/// properties below.
	/// </summary>
	[Serializable]
	public class IfcSettings
	{
		/// <summary>
		/// Default point and polyline thickness is 0.3; pntFrom and pntTo start at the origin.
		/// </summary>
		private double pointThick = 0.3;
		private double polyThick = 0.3;
		private int representationType;
		private bool isPolyPntSolid;
		private string givenName = "";
		private string familyName = "";
		private string organization = "";
		private bool isModelTraslation;
		private bool alignment_offset;
		private bool alignment_rot;
		private bool alignment_plsez;
		private bool alignment_vertical;
		private Quatania.GenericDatoMgd.Point3DMgd pntFrom = new Quatania.GenericDatoMgd.Point3DMgd(0,0,0);
		private Quatania.GenericDatoMgd.Point3DMgd pntTo = new Quatania.GenericDatoMgd.Point3DMgd(0, 0, 0);
		private int spaceDecomposition;
		private bool splitLV_ByLayer;
		private string currentIDS = "";

		public double PointThick { get => pointThick; set => pointThick = value; }
		public double PolyThick { get => polyThick; set => polyThick = value; }
		/// <summary>
		/// 0: Brep - 1: Tesselation - 2: Brep/Swept - 3: Tesselation/Swept 
		/// </summary>
		public int RepresentationType { get => representationType; set => representationType = value; }
		public bool IsPolyPntSolid { get => isPolyPntSolid; set => isPolyPntSolid = value; }
		public string GivenName { get => givenName; set => givenName = value; }
		public string FamilyName { get => familyName; set => familyName = value; }
		public string Organization { get => organization; set => organization = value; }
		public bool Alignment_offset { get => alignment_offset; set => alignment_offset = value; }
		public bool IsModelTraslation { get => isModelTraslation; set => isModelTraslation = value; }
		public Quatania.GenericDatoMgd.Point3DMgd PntFrom { get => pntFrom; set => pntFrom = value; }
		public Quatania.GenericDatoMgd.Point3DMgd PntTo { get => pntTo; set => pntTo = value; }
		public int SpaceDecomposition { get => spaceDecomposition; set => spaceDecomposition = value; }
		public bool SplitLV_ByLayer { get => splitLV_ByLayer; set => splitLV_ByLayer = value; }
		public bool Alignment_rot { get => alignment_rot; set => alignment_rot = value; }
		public bool Alignment_plsez { get => alignment_plsez; set => alignment_plsez = value; }
		public bool Alignment_vertical { get => alignment_vertical; set => alignment_vertical = value; }
		public string CurrentIDS { get => currentIDS; set => currentIDS = value; }

		/// <summary>
		/// Ritorna il dizionario del tipo di rappresentazione: <br/>
		/// 0: Brep - 1: Tesselation - 2: Brep/Swept - 3: Tesselation/Swept 
		/// </summary>
		/// <returns></returns>
		public Dictionary<int, string> GetRepresentationStrings()
		{
			Dictionary<int, string> dict = new Dictionary<int, string>()
			{
				{0 , "Brep" },
				{1 , "Tessellation" },
				{2 , "Brep/Swept" },
				{3 , "Tesselation/Swept" }
			};

			return dict;
		}

	}

	/// <summary>
	/// Metodi per oggetti serializzabili
	/// </summary>
	public static class ObjectSerializer
	{
		/// <summary>
		/// Metodo di estensione per scrivere un oggetto in un file xml
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="path"></param>
		public static void WriteXML(this object obj, string path)
		{
			TextWriter sw = null;

			try
			{
				System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(obj.GetType());
				// StreamWriter(path) creates the file or overwrites an existing one.
				sw = new StreamWriter(path);
				Serializer.Serialize(sw, obj);
				sw.Close();

			}
			catch (Exception ex)
			{
				if (sw != null)
					sw.Close();

				System.Windows.Forms.MessageBox.Show(null, ex.Message, "Attenzione!");
			}
		}

		/// <summary>
		/// Metodo per leggere un oggetto da file xml
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public static object ReadXML(object obj, string path)
		{
			TextReader sr = null;

			try
			{

				// The existence check returns null before any reader is opened, so nothing needs
				// closing on that path.
				if (!File.Exists(path))
					return null;

				System.Xml.Serialization.XmlSerializer Deserializer = new System.Xml.Serialization.XmlSerializer(obj.GetType());

				sr = new StreamReader(path);
				var support = Deserializer.Deserialize(sr);
				sr.Close();

				return support;
			}
			catch
			{
				if (sr != null)
					sr.Close();

				return null;
			}
		}
	}
}
