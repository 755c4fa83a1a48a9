/*
 * Finds drawing entities through group-code selection filters and reads or writes the positional
 * extended data (xdata) they carry, turning them into alignment, 3D face, hydraulic and 3D object
 * models. Each loader runs SSGetEntity, walks the returned items by entity ID and reads values by
 * their index in the xdata. DrawObject3D builds a solid or mesh from faces, looks up the
 * longitudinal space that contains its midpoint along a matching alignment, then tags it through
 * SetEntityObject3DData. GetObject3DData reads back the same index layout that
 * SetEntityObject3DData writes, so the two must stay in step. LoadObjects3D builds on
 * GetObject3DData and then attaches classification and material data.
 */
using System;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;
using Quatania.CADFactoryMgd;
using System.Collections.Generic;
using System.Linq;
using WaitWnd;

using Quatania.CDBIM_Classifications;
using Quatania.CDBIM_Materials;
using Quatania.CDBIM_Objects;
using Quatania.CDEngineeringMix.Tracciato;
using BIM_REGAPPS_MGD;

namespace TALVIVIO
{
	public static partial class CadUtility
	{
		private static int echo;
		private static int blip;
		private static int snap;
		private static int limite;
		private static int filedia;
		private static int dimzin;

		#region AutoCAD WinForm Helper
		/// <summary>
		/// Attiva la finestra (WinForm AutoCAD)
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern IntPtr SetActiveWindow(IntPtr hwnd);

		/// <summary>
		/// Abilita o disabilita la finestra (WinForm AutoCAD)
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern bool EnableWindow(IntPtr HWnd, bool Enabled);

		/// <summary>
		/// Applica il Focus alla finestra (WinForm AutoCAD)
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern IntPtr SetFocus(IntPtr hwnd);
		#endregion

		/// <summary>
		/// With isFull true, returns every matched entity that loads as an alignment. With isFull
		/// false, only alignments of type 2 qualify, and at most one is returned.
		/// </summary>
		public static List<ITracciato> GetAllAlignments(bool isFull)
		{
			IEntityUtilsMgd eu = CADFactory.GetEntityUtils();
			var tf = ITracciatoFactoryMgd.getFactory();

			List<ITracciato> returnList = new List<ITracciato>();

			CADDatoArrayMgd selFilter = new CADDatoArrayMgd();
			// The -4 items bracket the conditions: (regapp CD-CIVIL_DESIGN-CD-PD and subclass
			// POLYLINE) or subclass CDTRACCIATO.
			selFilter.Add(-4, "<or");
			selFilter.Add(-4, "<and");
			selFilter.Add(1001, "CD-CIVIL_DESIGN-CD-PD");
			selFilter.Add((int)SignManager.Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "POLYLINE");
			selFilter.Add(-4, "and>");
			selFilter.Add((int)SignManager.Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "CDTRACCIATO");
			selFilter.Add(-4, "or>");

			// Eseguo la selezione
			CADDatoArrayMgd sel1 = new CADDatoArrayMgd();
			eu.SSGetEntity(sel1, "_X", new CADDatoArrayMgd(), null, selFilter);
			foreach (var o in sel1)
			{
				var d = (CADDatoArrayMgd.CADDato)o;
				IEntityIDMgd id = d.GetEntityID();
				// Carico il tracciato
				ITracciato tr = (ITracciato)tf.getTracciato();
				// caricaDaId must return a positive value; entities that fail to load are skipped
				// silently.
				if (tr.caricaDaId(id) > 0)
				{
					if (isFull || tr.getTipoTracciato() == 2)
					{
						// Ci basta che ci sia un solo tracciato!
						if (returnList.Count == 1 && !isFull)
							break;

						returnList.Add(tr);
					}
				}
			}

			return returnList;
		}

		/// <summary>
		/// Selects 3DFACE entities and keeps only those on layers starting with "3D_" that carry
		/// CD-C_SEZAUT3D xdata, filling m3d with elements and per-layer indexes. Returns 1 after
		/// calling m3d.LoadTracNames, or 0 with errMsg set if any step throws; elements added
		/// before the exception stay in m3d.
		/// </summary>
		public static int LoadModel3DElements(ref Model3D m3d, ref string errMsg)
		{
			IEntityUtilsMgd eu = CADFactory.GetEntityUtils();
			ITableUtilsMgd tu = CADFactory.GetTableUtils();
			CADDatoArrayMgd selFilter = new CADDatoArrayMgd();
			selFilter.Add((int)SignManager.Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "3DFACE");
			CADDatoArrayMgd sel1 = new CADDatoArrayMgd();
			eu.SSGetEntity(sel1, "X", new CADDatoArrayMgd(), null, selFilter);
			try
			{
				foreach (CADDatoArrayMgd.CADDato d in sel1)
				{
					IEntityIDMgd id = d.GetEntityID();
					CADDatoArrayMgd data = new CADDatoArrayMgd();
					data.Add(8);
					id.GetDato(data);
					string layerName = data[0].GetStringa();
					ILayerIDMgd lid = null;
					tu.FindLayerByName(out lid, layerName);
					data = new CADDatoArrayMgd();
					data.Add(62);
					data.Add(10209);
					data.Add(10208);
					lid.GetDato(data);
					int colr = data[0].GetIntero();
					// The layer state is the sum of two layer values, so IsUsed below is true only
					// when that sum is 0.
					int state = data[1].GetIntero() + data[2].GetIntero();
					string trName = "";
					// Entità 3D di CDBIM: il Layer dell'entità inizia per "3D_"
					if (layerName.StartsWith("3D_"))
					{
						// Lay_ids and LayBlock_ids receive a key together, so a layer added here
						// is present in both. Lay_state keeps the first state seen for a layer.
						if (!m3d.Lay_ids.ContainsKey(layerName))
						{
							m3d.Lay_ids.Add(layerName, new List<int>());
							m3d.LayBlock_ids.Add(layerName, new List<BlockIds>());
						}
						if (!m3d.Lay_state.ContainsKey(layerName))
						{
							m3d.Lay_state.Add(layerName, state);
						}

						// Leggo i dati relativi all'entità
						CADDatoArrayMgd xdata = new CADDatoArrayMgd();
						id.GetXData(xdata);
						bool isInRegApps = false;
						bool isBimElem = false;
						int obj3d_id = -1;
						string blocco = "";
						double prog = 0.0;


						// Entities whose xdata has fewer than 6 items are ignored entirely.
						if (xdata.GetCount() >= 6)
						{
							// Each 1001 item starts a new application block. The 1070, 1000 and
							// 1040 values are taken only inside a CD-C_SEZAUT3D block, and a later
							// value of the same type overwrites an earlier one.
							for (int j = 0; j < xdata.GetCount(); j++)
							{
								CADDatoArrayMgd.CADDato dato = xdata[j];
								// Verifico che appartenga ad un'entità di CDBIM. Cerco il "BimRegApps" nel tipo dato e verifico che sia all'inizio di xdata
								if (dato.Tipo == 1001)
								{
									string sn = dato.GetStringa();
									if (sn.StartsWith("CD-C_SEZAUT3D"))
									{
										isInRegApps = true;
										isBimElem = true;
										// Skips the 13-character prefix "CD-C_SEZAUT3D", so
										// "CD-C_SEZAUT3DAX1" gives "AX1".
										trName = sn.Substring(13);
									}
									else
									{
										isInRegApps = false;
									}
								}

								// Flag per individuazione dei dati nel XDATA
								if (isInRegApps & dato.Tipo == 1070)
								{
									obj3d_id = dato.GetIntero();
								}
								else if (isInRegApps & dato.Tipo == 1000)
								{
									blocco = dato.GetStringa();
								}
								else if (isInRegApps & dato.Tipo == 1040)
								{
									prog = dato.GetDouble();
								}

							}

							// isBimElem stays true once set, even if a later block belongs to
							// another application.
							if (isBimElem)
							{
								// Salvo l'entità 3D in un elenco con i dati del tracciato di appartenenza
								Model3DElement e = new Model3DElement();
								e.Layer = layerName;
								e.ColorIndex = colr;
								e.Obj3DId = obj3d_id;
								e.Blocco = blocco;
								e.Prog = prog;
								e.EntID = id;
								e.TracInternalName = trName;
								e.IsUsed = state == 0;
								m3d.Elements.Add(e);

								// obj3d_id stays -1 when no 1070 item was found, and that -1 is
								// recorded like any other id.
								if (!m3d.Lay_ids[layerName].Contains(obj3d_id))
								{
									m3d.Lay_ids[layerName].Add(obj3d_id);
								}
								// Ids are grouped per layer by block name, with no duplicate id
								// inside a block.
								BlockIds bl = m3d.LayBlock_ids[layerName].FirstOrDefault(t => t.BlockName == blocco);

								if (bl == null)
								{
									bl = new BlockIds();
									bl.BlockName = blocco;
									bl.Ids.Add(obj3d_id);
									m3d.LayBlock_ids[layerName].Add(bl);
								}
								else
								{
									if (!bl.Ids.Contains(obj3d_id))
									{
										bl.Ids.Add(obj3d_id);
									}
								}
								// Records each alignment internal name once, with an empty value.
								if (!m3d.TracNames.Keys.Contains(trName))
								{
									m3d.TracNames.Add(trName, "");
								}
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				errMsg = ex.Message;
				return 0;
			}
			m3d.LoadTracNames();
			return 1;
		}

		/// <summary>
		/// Fills hyd from three separate selections: sewer settings, culvert inserts and water
		/// network settings. Returns the sum of the three SSGetEntity results.
		/// </summary>
		public static int LoadHydraulics(ref Hydraulics hyd)
		{
			IEntityUtilsMgd eu = CADFactory.GetEntityUtils();

			// 1. Impostazioni di rete Sewer
			CADDatoArrayMgd selFilter = new CADDatoArrayMgd();
			CADDatoArrayMgd sel1 = new CADDatoArrayMgd();
			selFilter.Add(-4, "<and");
			selFilter.Add(1001, "CD-C_SEWER_IMPOSTAZIONI");
			selFilter.Add(8, "CD-RISERVATO");
			selFilter.Add(-4, "and>");
			int count = eu.SSGetEntity(sel1, "X", new CADDatoArrayMgd(), null, selFilter);
			CADDatoArrayMgd xData = new CADDatoArrayMgd();
			foreach (var o in sel1)
			{
				var d = (CADDatoArrayMgd.CADDato)o;
				IEntityIDMgd id = d.GetEntityID();
				id.GetXData(xData);
				// xData [2] RETE
				if (xData.GetCount() > 2)
				{
					// Index 2 holds the sewer network name.
					string network = xData[2].GetStringa();
					Sewer s = new Sewer();
					s.NomeRete = network;
					hyd.RetiSewer.Add(s);
				}
			}

			// 2. Impostazioni CULVERT
			selFilter = new CADDatoArrayMgd();
			sel1 = new CADDatoArrayMgd();
			selFilter.Add(1001, "CD-C_CULVERTHY8");
			selFilter.Add((int)SignManager.Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "INSERT");
			int culvertCount = eu.SSGetEntity(sel1, "X", new CADDatoArrayMgd(), null, selFilter, 10002);

			xData = new CADDatoArrayMgd();
			foreach (var o in sel1)
			{
				var d = (CADDatoArrayMgd.CADDato)o;
				IEntityIDMgd id = d.GetEntityID();
				id.GetXData(xData);
				string handle = "";
				// The ASCII handle is stored so the culvert entity can be identified later.
				id.GetAsciiHandle(ref handle);
				if (xData.GetCount() > 4)
				{
					// xData [3] Tracciato, [4] Culvert
					string culvertName = xData[4].GetStringa();
					string NomeTracciato = xData[3].GetStringa();
					Culvert c = new Culvert();
					c.Nome = culvertName;
					c.NomeTracciatoAssociato = NomeTracciato;
					c.Handle = handle;
					hyd.Cultverts.Add(c);
				}
			}

			// 3. Impostazioni di rete ACQUA
			selFilter = new CADDatoArrayMgd();
			sel1 = new CADDatoArrayMgd();
			selFilter.Add(-4, "<and");
			selFilter.Add(1001, "CD-C_EPA_IMPOSTAZIONI");
			selFilter.Add(8, "CD-RISERVATO");
			selFilter.Add(-4, "and>");
			int acqCount = eu.SSGetEntity(sel1, "X", new CADDatoArrayMgd(), null, selFilter);
			xData = new CADDatoArrayMgd();
			foreach (var o in sel1)
			{
				var d = (CADDatoArrayMgd.CADDato)o;
				IEntityIDMgd id = d.GetEntityID();
				id.GetXData(xData);
				// xData [0] QD_XDATA_APP_NAME, [1] RETE
				if (xData.GetCount() > 0)
				{
					// Index 1 holds the water network name.
					string network = xData[1].GetStringa();
					Acq s = new Acq();
					s.NomeRete = network;
					hyd.RetiAcq.Add(s);
				}
			}
			// The separate results are kept only to build this sum.
			return count + culvertCount + acqCount;
		}

		/// <summary>
		/// Recreates the layer with the given color if needed, then builds the 3D object. In MESH
		/// mode only a mesh is tried; otherwise a solid is tried first, falling back to a mesh when
		/// the solid call returns 0. The return value maps the creation result: 1 gives SOLID3D, 2
		/// gives MESH, and anything else gives NONE.
		/// </summary>
		public static OBJECT3D_TYPE DrawObject3D(out IEntityIDMgd obj3D_ID, CADDatoArrayMgd facesIDs, string layer, int layerColorIndex, double lengthObj3D, string mode3d, string trName, List<ITracciato> tracciati)
		{
			// Se il layer è stato cancellato, lo rifaccio
			CADDatoArrayMgd dato = new CADDatoArrayMgd();
			dato.Add(62, layerColorIndex);
			ILayerIDMgd layerID = null;
			CADFactory.GetTableUtils().AddLayer(out layerID, layer, dato);
			// Che tipo di oggetto tridimensionale creare?
			IModelingUtilsMgd modutils = CADFactory.GetModelingUtils();

			int isSolid = 0;
			if (mode3d == "MESH")
				isSolid = modutils.CreateMeshFromFaces(out obj3D_ID, facesIDs, layer, true);
			else
			{
				// Provo a creare un solido. Se non ci riesco creo una mesh
				isSolid = modutils.CreateSolid3dFromFaces(out obj3D_ID, facesIDs, layer, false);
				if (isSolid == 0)
					isSolid = modutils.CreateMeshFromFaces(out obj3D_ID, facesIDs, layer, true);
			}

			#region Spazi longitudinali
			ITracciato tr = null;
			// Picks the first alignment whose data item read with code 22403 equals trName; if
			// none matches, lsName stays empty.
			foreach (ITracciato t in tracciati)
			{
				DatoMgd _d = new DatoMgd(22403);
				t.getDato(_d);
				if (_d.stringa == trName)
				{
					tr = t;
					break;
				}
			}
			string lsName = "";
			if (tr != null && obj3D_ID.IsValid())
			{
				CDFacility cdf = CdSpacesManager.GetFacilityFromAlignment(tr);
				
				// Recupero punto di mezzo del 3D
				Point3DMgd locationMIn = null, locationMax = null;
				obj3D_ID.GetGeomExtents(out locationMIn, out locationMax);
				// Takes the XY midpoint of the bounding box with z set to 0; extents (0,0)-(10,4)
				// give (5,2,0).
				Point3DMgd p = new Point3DMgd((locationMIn.x + locationMax.x) / 2.0, (locationMIn.y + locationMax.y) / 2.0, 0.0);

				double curProgAlign = 0.0;
				// A positive result means the point projects onto the alignment, and curProgAlign
				// then holds its position along the alignment.
				if (tr.getDatiSuPunto(p, ref curProgAlign) > 0)
				{
					// Recupero SL
					foreach (CDLongitudinalSpace sl in cdf.LongitudinalSpaces)
					{
						// Ranges are half-open: with ProgI 100 and ProgF 200, 100 matches but 200
						// does not. The first matching space wins.
						if (curProgAlign < sl.ProgF && curProgAlign >= sl.ProgI)
						{
							lsName = sl.Name;
							break;
						}
					}
				}
			}
			#endregion
			// Se è stato creato con successo, aggiungo XDATA e identifico l'oggetto
			if (obj3D_ID.IsValid())
			{
				Obj3D _obj = new Obj3D();
				_obj.Length = lengthObj3D;
				_obj.NomeInteroTrac = trName;
				_obj.LongitudinalSpace = lsName;
				SetEntityObject3DData(_obj, obj3D_ID);
			}
			if (isSolid == 1)
				return OBJECT3D_TYPE.SOLID3D;
			else if (isSolid == 2)
				return OBJECT3D_TYPE.MESH;
			else return OBJECT3D_TYPE.NONE;
		}

		/// <summary>
		/// For a "CULVERT_" layer, erases culvert entities of the two accepted graphical types
		/// whose xdata item 1 equals the text after the first underscore ("CULVERT_C1" gives "C1").
		/// For any other layer, erases CD_BIM entities on BIMlayer: all of them when nomeIntTr
		/// starts with "sew" or "acq", otherwise only those whose stored alignment name equals
		/// nomeIntTr.
		/// </summary>
		public static void DeleteObj3D(string nomeIntTr, string BIMlayer)
		{
			IEntityUtilsMgd eu = CADFactory.GetEntityUtils();

			if (BIMlayer.StartsWith("CULVERT_"))
			{
				// Culvert 
				// Pulisco eventuale precedente
				string nomeInterno = BIMlayer.Substring(BIMlayer.IndexOf("_") + 1);

				// 1. Impostazioni CULVERT
				CADDatoArrayMgd selFilter = new CADDatoArrayMgd();
				selFilter.Add(1001, "CD-C_CULVERTHY8");
				CADDatoArrayMgd sel1 = new CADDatoArrayMgd();
				eu.SSGetEntity(sel1, "X", null, null, selFilter);

				foreach (var o in sel1)
				{
					var d = (CADDatoArrayMgd.CADDato)o;
					IEntityIDMgd id = d.GetEntityID();
					if (id.GetGraphicalType() == 10042 ||
						id.GetGraphicalType() == 10044)
					{
						CADDatoArrayMgd xData = new CADDatoArrayMgd();
						id.GetXData("CD-C_CULVERTHY8", xData);
						if (xData.GetCount() > 0)
						{
							if (xData[1].GetStringa() == nomeInterno)
							{
								eu.EraseEntity(id);
							}
						}
					}
				}
			}
			else
			{
				CADDatoArrayMgd selFilter = new CADDatoArrayMgd();
				selFilter.Add(1001, BimRegApps.CD_BIM);
				selFilter.Add(8, BIMlayer);
				CADDatoArrayMgd sel1 = new CADDatoArrayMgd();
				eu.SSGetEntity(sel1, "X", null, null, selFilter);

				foreach (CADDatoArrayMgd.CADDato d in sel1)
				{
					if (nomeIntTr.StartsWith("sew") || nomeIntTr.StartsWith("acq"))
					{
						eu.EraseEntity(d.GetEntityID());
					}
					else
					{
						Obj3D o = new Obj3D();
						// The alignment name comes from xdata index 6, as read by GetObject3DData.
						GetObject3DData(ref o, d.GetEntityID());
						if (o.NomeInteroTrac == nomeIntTr)
						{
							eu.EraseEntity(d.GetEntityID());
						}
					}

				}
			}

		}

		/// <summary>
		/// Caricamento degli oggetti 3D
		/// </summary>
		public static int LoadObjects3D(ref Objects3D o3d, CdClassificationManager clsmgr, CDMaterialManager matmgr, ref string errMsg, bool isSingle = false, bool isUser = false, bool loadUndefined = false)
		{
			// When isSingle is true, the only entity read is o3d.Objs3D[0].EntId, and the list is
			// replaced by its reloaded object. Otherwise the method selects CD_BIM entities, or
			// with loadUndefined also any MESH or 3DSOLID. The return value is whatever the last
			// inner call produced, not a count, and it is 0 after a data error.
			int sel = 0;
			IEntityUtilsMgd eu = CADFactory.GetEntityUtils();
			CADDatoArrayMgd sel1 = new CADDatoArrayMgd();
			if (!isSingle)
			{
				CADDatoArrayMgd selFilter = new CADDatoArrayMgd();
				selFilter.Add(1001, BimRegApps.CD_BIM);
				if (loadUndefined)
				{
					selFilter = new CADDatoArrayMgd();
					selFilter.Add(-4, "<or");
					selFilter.Add(1001, BimRegApps.CD_BIM);
					selFilter.Add((int)SignManager.Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "MESH");
					selFilter.Add((int)SignManager.Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "3DSOLID");
					selFilter.Add(-4, "or>");
				}

				if (!isUser)
					sel = eu.SSGetEntity(sel1, "_X", new CADDatoArrayMgd(), null, selFilter);
				else
					sel = eu.SSGetEntity(sel1, null, null, null, selFilter);
			}
			else
			{
				if (o3d.Objs3D.Count == 0)
				{
					errMsg = "Problemi durante la lettura dell'entità!";
					return 0;
				}
				else
				{
					sel1.Add(0, o3d.Objs3D[0].EntId);
					sel = 1;
				}
			}
			if (sel != 0)
			{
				foreach (CADDatoArrayMgd.CADDato d in sel1)
				{
					var id = d.GetEntityID();
					CADDatoArrayMgd data = new CADDatoArrayMgd();
					data.Add(8);
					sel = id.GetDato(data);
					string layer = data[0].GetStringa();
					// Only layers starting with "BIM_" are processed, unless a single entity was
					// requested.
					if (layer.StartsWith("BIM_") | isSingle)
					{
						Obj3D _obj = new Obj3D();
						_obj.Layer = layer;


						sel = GetObject3DData(ref _obj, id, isSingle);
						// Without CD_BIM xdata, the entity is reset to an xdata block holding only
						// the application name, errMsg is set and the loop stops. Objects added
						// before that remain in o3d.
						if (sel == 0 && !loadUndefined)
						{
							errMsg = "Errore nei dati dell'oggetto. Oggetto ripristinato.\nRipetere il comando.";
							CADDatoArrayMgd dat = new CADDatoArrayMgd();
							dat.Add(1001, BimRegApps.CD_BIM);
							id.SetXData(dat);
							sel = 0;
							break;
						}
						// Entities selected only by their MESH or 3DSOLID type are given a full
						// CD_BIM xdata block here, built from the Obj3D defaults.
						if (loadUndefined)
						{
							_obj.EntId = id;
							sel = SetEntityObject3DData(_obj, id);
						}


						CADDatoArrayMgd xData = new CADDatoArrayMgd();
						id.GetXData(BimRegApps.CD_BIM_CLASSIFICATION, xData);
						// Classification xdata holds the classification name at index 1, the user
						// style at index 2 and the element code at index 3. ObjType is taken from
						// the element only while it is still 0.
						if (xData.GetCount() >= 4)
						{
							if (clsmgr != null)
							{
								_obj.ClassificationName = xData[1].GetStringa();
								_obj.UserStyleName = xData[2].GetStringa();
								Classification c = clsmgr.Classifications.FirstOrDefault(t => t.Name == _obj.ClassificationName);

								if (c != null)
								{
									UserStyle us = c.UserStyles.FirstOrDefault(t => t.Name == _obj.UserStyleName);

									if (us != null)
									{
										// Come clefe cerco Codice + Layer oggetto. Questo perché posso avere più categorie col medesimo codice
										ClassificationElement cat = us.Elements.FirstOrDefault(t => t.Code == xData[3].GetStringa() && t.ObjectLayer == layer);

										if (cat != null)
										{
											_obj.ClassificationElement = cat;
											if (_obj.ObjType == 0)
											{
												_obj.ObjType = cat.ObjectType;
											}
										}
										else
										{
											//Provo a cercare solo col codice, ma mi porterà ad un risultato errato che sarà sistemato nel commer di EditProp
											cat = us.Elements.FirstOrDefault(t => t.Code == xData[3].GetStringa());
											if (cat != null)
											{
												_obj.ClassificationElement = cat;
												if (_obj.ObjType == 0)
												{
													_obj.ObjType = cat.ObjectType;
												}
											}
										}
									}
								}
								else
								{
									// Names are cleared when the stored classification is unknown.
									// The fallback below then applies the current classification,
									// because no element was set.
									_obj.ClassificationName = "";
									_obj.UserStyleName = "";
								}
							}
						}

						// Classificazioni che valgono per tutti, se non mi hanno salvato nulla
						if (_obj.ClassificationElement == null)
							if (clsmgr != null)
							{
								string curCls = "";
								string curUs = "";
								clsmgr.LoadCurrent(ref curCls, ref curUs);
								_obj.ClassificationName = curCls;
								_obj.UserStyleName = curUs;
								Classification c = clsmgr.Classifications.FirstOrDefault(t => t.Name == curCls);

								if (c != null)
								{
									UserStyle us = c.UserStyles.FirstOrDefault(t => t.Name == curUs);

									if (us != null)
									{
										ClassificationElement cat = us.Elements.FirstOrDefault(t => t.ObjectLayer == _obj.Layer);

										if (cat != null)
										{
											_obj.ClassificationElement = cat;
											if (_obj.ObjType == 0)
											{
												_obj.ObjType = cat.ObjectType;
											}
										}
									}
								}
							}
						xData = new CADDatoArrayMgd();
						id.GetXData(BimRegApps.CD_BIM_MATERIAL, xData);
						// Both material name (index 1) and category (index 2) must match.
						// Otherwise the first material listing the object's layer is used, which
						// may be null.
						if (xData.GetCount() >= 7)
						{
							if (matmgr != null)
							{
								string nome = xData[1].GetStringa();
								string categoria = xData[2].GetStringa();
								CDMaterial m = matmgr.Materials.FirstOrDefault(t => t.Name == nome && t.Category == categoria);
								if (m != null)
								{
									_obj.Material = m;
								}
							}
						}
						if (_obj.Material == null)
						{
							if (matmgr != null)
							{
								CDMaterial m = matmgr.Materials.FirstOrDefault(t => t.Layers.Contains(_obj.Layer));
								_obj.Material = m;
							}
						}
						CADDatoArrayMgd matData = new CADDatoArrayMgd();
						// HasCADMaterial is only ever set to true here, never cleared.
						if (CADFactory.GetModelingUtils().GetMaterialData(id, matData) == 1)
						{
							_obj.HasCADMaterial = true;
						}

						if (isSingle)
						{
							o3d.Objs3D.Clear();
						}
						o3d.Objs3D.Add(_obj);

						if (!o3d.LayerList.Contains(layer))
						{
							o3d.LayerList.Add(layer);
						}
					}
				}
			}
			else
			{
				errMsg = "Impossibile trovare o caricare gli Oggetti 3D!";
			}
			return sel;
		}

		/// <summary>
		/// Copies CD_BIM xdata into _obj by index and returns 1. Index 0 is the application name
		/// and is skipped. Only indexes present are read, so shorter data leaves the later fields
		/// unchanged. With no xdata, returns 1 only when isSingle is true (ObjType reset to 0), and
		/// 0 otherwise.
		/// </summary>
		public static int GetObject3DData(ref Obj3D _obj, IEntityIDMgd id, bool isSingle = false)
		{
			int scel1 = 1;

			CADDatoArrayMgd data = new CADDatoArrayMgd();
				
			id.GetXData(BimRegApps.CD_BIM, data);
			if (data.GetCount() > 0)
			{
				//Dato Comune a tutti gli oggetti 3D
				//XDATA Standard
				_obj.EntId = id;
				// xData [0] QD_XDATA_APP_NAME, [1] OBJ_TYPE, [2] length, [3] tratto_modificabile (-1 no 0 si) [4] GUID
				for (int i = 0; i < data.GetCount(); i++)
				{
					// SetEntityObject3DData writes control strings at indexes 5 and 7 around the
					// alignment name, which is why only index 6 is read between them.
					switch (i)
					{
						case 1:
							_obj.ObjType = data[i].GetIntero();
							break;
						case 2:
							_obj.Length = data[i].GetDouble();
							break;
						case 3:
							_obj.ReadOnly = data[i].GetIntero();
							break;
						case 4:
							_obj.IFC_GUID = data[4].GetStringa();
							break;
						//Case 5 reservered for assembly type
						case 6:
							_obj.NomeInteroTrac = data[i].GetStringa();
							break;
						case 8:
							_obj.ObjTypeEnum = data[i].GetStringa();
							// Splits the combined form written by SetEntityObject3DData:
							// "USERDEFINEDPIPE" gives the enum "USERDEFINED" and the user type
							// "PIPE". A bare "USERDEFINED" is left unchanged.
							if (_obj.ObjTypeEnum.StartsWith("USERDEFINED") && _obj.ObjTypeEnum.Length > 11)
							{
								_obj.ObjUserDefType = _obj.ObjTypeEnum.Substring(11);
								_obj.ObjTypeEnum = "USERDEFINED";
							}
							break;
						case 9:
							_obj.LongitudinalSpace = data[i].GetStringa();
							break;
						case 10:
							_obj.OtherSpaceDecomposition = data[i].GetStringa();
							break;
						case 11:
							_obj.AggregationName = data[i].GetStringa();
							break;
						case 12:
							_obj.AggregationType = data[i].GetStringa();
							break;
						case 13:
							// Compatibilità con file vecchi
							if (data[i].Tipo != 1002)
								_obj.ExportLinearPlacement = data[i].GetIntero() == 1 ? true : false;
							else
								_obj.ExportLinearPlacement = false;
							break;
						case 14:
							_obj.Name = data[i].GetStringa();
							break;
						case 15:
							_obj.Description = data[i].GetStringa();
							break;
					}
				}
			}
			// Gestione compatibilità oggetti 3D realizzati in versioni CDBIM precedenti alla 0.2
			else if (data.GetCount() == 0 & isSingle)
			{
				_obj.ObjType = 0;
				_obj.EntId = id;
			}
			else
			{
				scel1 = 0;
			}

			return scel1;
		}

		/// <summary>
		/// Writes a complete CD_BIM block in the index order GetObject3DData expects, replacing the
		/// entity's xdata for that application through SetXData. Returns 0 for a null id, otherwise
		/// the SetXData result. Reordering or inserting items here would shift every index read
		/// back.
		/// </summary>
		public static int SetEntityObject3DData(Obj3D obj, IEntityIDMgd id)
		{
			if (id == null)
				return 0;
			CADDatoArrayMgd xData = new CADDatoArrayMgd();
			xData.Add(1001, BimRegApps.CD_BIM);
			xData.Add(1070, obj.ObjType);
			xData.Add(1040, obj.Length);
			xData.Add(1070, obj.ReadOnly);
			xData.Add(1000, obj.IFC_GUID);
			// The braces form a 1002 group around the alignment internal name.
			xData.Add(1002, "{");
			xData.Add(1000, obj.NomeInteroTrac);
			xData.Add(1002, "}");
			// An empty user type writes the enum alone; otherwise the two are concatenated, which
			// GetObject3DData splits again after the 11-character "USERDEFINED" prefix.
			xData.Add(1000, (obj.ObjUserDefType == "" ? obj.ObjTypeEnum : (obj.ObjTypeEnum + obj.ObjUserDefType)));
			xData.Add(1000, obj.LongitudinalSpace);
			xData.Add(1000, obj.OtherSpaceDecomposition);
			xData.Add(1000, obj.AggregationName);
			xData.Add(1000, obj.AggregationType);
			// Stored as 1 or 0; GetObject3DData treats only 1 as true.
			xData.Add(1070, obj.ExportLinearPlacement == true ? 1 : 0);
			xData.Add(1000, obj.Name);
			xData.Add(1000, obj.Description);

			return id.SetXData(xData);
		}
	}
}
