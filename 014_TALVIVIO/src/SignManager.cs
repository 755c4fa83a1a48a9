/*
 * Turns two-dimensional road-sign drawing entities into 3D BIM objects and records every failure
 * as a message in Errors. Init must run first: it builds the SignResources catalogue from the
 * "Road signs" folder and creates one vertical block bucket per resource type. Horizontal markings
 * (strips, solids, symbol blocks and texts) are each turned into 3D geometry by a CadUtility call
 * and then passed to DefineHorizontalSign, which gives them an object type and a white or yellow
 * paint. Vertical signs need a support chosen through SetVerticalSupport, and they reuse a
 * SupportStory per 2D pole handle, so several signs can share one pole. Advance-warning signs
 * (Create3DVerticalPreavviso) gather the entities inside a boundary, build poles and panels, and
 * tag every part with one shared GUID.
 */
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDBIM_Materials;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TALVIVIO
{
    public partial class SignManager
    {
        /// <summary>
        /// Dictionary used only by DefineHorizontalSign when it builds Objects3D; the public
        /// Create3D* methods use their own diz parameter for error messages.
        /// </summary>
        private IDizionarioMgd diz;
        /// <summary>
        /// White paint, given to horizontal signs when isBianco is true. If it is null the object
        /// gets no material.
        /// </summary>
        private CDMaterial verniceB;
        /// <summary>
        /// Yellow paint, given when isBianco is false. If it is null the object gets no material,
        /// and the white paint is not used in its place.
        /// </summary>
        private CDMaterial verniceG;

        /// <summary>
        /// Resource catalogue. It stays null until Init finds the signs folder, so every lookup
        /// method (IsBlockResource, GetSupporti, Create3D*) needs Init to have returned a nonzero
        /// count first.
        /// </summary>
        private SignResources sr;

        public bool DrawH_Strip { get; set; } = false;
        public bool DrawH_Iscr { get; set; } = false;
        public bool DrawH_Simb { get; set; } = false;
        public bool DrawH_Altro { get; set; } = false;

        /// <summary>
        /// Source entities for horizontal signs. Their counts are added up in GetSignsTotalCount.
        /// </summary>
        public List<IPolylineIDMgd> PolyH { get; } = new List<IPolylineIDMgd>();
        public List<IEntityIDMgd> SolidH { get; } = new List<IEntityIDMgd>();
        public List<IBlockRefIDMgd> BlkH { get; } = new List<IBlockRefIDMgd>();
        public List<IEntityIDMgd> TxtH { get; } = new List<IEntityIDMgd>();

        /// <summary>
        /// Support used by Create3DVertical. It stays null until SetVerticalSupport gets a valid
        /// index, and while it is null every vertical sign is refused.
        /// </summary>
        private SignSupport VerticalSupport { get; set; } = null;
        public bool DrawV_Per { get; set; } = false;
        public bool DrawV_Pre { get; set; } = false;
        public bool DrawV_Div { get; set; } = false;
        public bool DrawV_Obb { get; set; } = false;
        public bool DrawV_Alb { get; set; } = false;
        public bool DrawV_Uti { get; set; } = false;
        public bool DrawV_UsoC { get; set; } = false;
        public bool DrawV_VarC { get; set; } = false;
        public bool DrawV_Temp { get; set; } = false;
        public bool DrawV_Comp { get; set; } = false;
        public bool DrawV_Dir { get; set; } = false;
        public bool DrawV_Ide { get; set; } = false;
        public bool DrawV_Int { get; set; } = false;
        public bool DrawV_Pav { get; set; } = false;

        /// <summary>
        /// Layer names shared as static values, so they are the same for every SignManager
        /// instance.
        /// </summary>
        public static string LayerHorizontal2D { get; } = "CD-SEGNALI-H";
        public static string LayerVerticalPolyTxt { get; } = "CD-TXTEXP";
        public static string SignAssemblyType { get; } = "SIGNALASSEMBLY";

        /// <summary>
        /// Names of the 2D layers for vertical signs, one per sign colour.
        /// </summary>
        public static List<string> LayersVerticalSign2D { get; } = new List<string> { "BIANCO", "BIANCO-TRASP", "GIALLO", "VERDE", "BLUE", "MARRONE" };
        /// <summary>
        /// Layer name passed to every horizontal CadUtility draw call. It is empty by default.
        /// </summary>
        public string LayerDTM_H { get; set; } = "";
        /// <summary>
        /// Output layer for horizontal 3D objects. CreateLayers adds it, and every horizontal draw
        /// call receives it.
        /// </summary>
        private string layer_BIM_Horizontal = "BIM_HORIZONTAL_SIGNS";
        /// <summary>
        /// Vertical offset passed to every horizontal draw call, so each marking is drawn with the
        /// same 0.01 value.
        /// </summary>
        private double deltaZ = 0.01;

        /// <summary>
        /// Vertical sign block references grouped by resource type, then by a long key. Init adds
        /// 16 buckets with Dictionary.Add, which throws on a key that already exists, so Init must
        /// run only once per instance.
        /// </summary>
        public Dictionary<SignResources.RES_TYPE, Dictionary<long, IBlockRefIDMgd>> BlkV { get; } = new Dictionary<SignResources.RES_TYPE, Dictionary<long, IBlockRefIDMgd>>();
        /// <summary>
        /// Image entities. Create3DVertical searches them for one that lies inside a direction
        /// sign.
        /// </summary>
        public List<IEntityIDMgd> ImageSimbols { get; } = new List<IEntityIDMgd>();
        /// <summary>
        /// Boundary entities of advance-warning signs. GetVerticalCount counts these instead of
        /// PREAV_V blocks.
        /// </summary>
        public List<IEntityIDMgd> SolidPreavvisoBound { get; } = new List<IEntityIDMgd>();
        /// <summary>
        /// Integrative panel boundaries. Each is linked to its main boundary by the handle stored
        /// as the second item of its CD-C_SEGPAV xdata.
        /// </summary>
        public List<IEntityIDMgd> SolidPreavvisoIntegBound { get; } = new List<IEntityIDMgd>();
        /// <summary>
        /// 2D pole blocks. Create3DVertical matches them by handle against the pole handle stored
        /// in a sign's xdata.
        /// </summary>
        public List<IBlockRefIDMgd> BlkPali2D { get; set; } = new List<IBlockRefIDMgd>();
        public string LayerDTM_V { get; set; } = "";
        /// <summary>
        /// One SupportStory per 2D pole handle. It counts how many signs have been placed on the
        /// same pole.
        /// </summary>
        List<SupportStory> supportStory = new List<SupportStory>();

        /// <summary>
        /// Values passed unchanged to CadUtility.Segpav_CreatePoles when advance-warning supports
        /// are built.
        /// </summary>
        public double Segpav_HL { get; set; } = 1.6;
        public double Segpav_WS { get; set; } = 1.2;
        public double Segpav_IS { get; set; } = 1;
        /// <summary>
        /// Collects error messages. The Create3D* methods append here and return 0 instead of
        /// throwing.
        /// </summary>
        public List<string> Errors { get; set; } = new List<string>();

        public SignManager(IDizionarioMgd _diz, CDMaterial bianco, CDMaterial giallo)
        {
            this.diz = _diz;
            this.verniceB = bianco;
            this.verniceG = giallo;
        }

        /// <summary>
        /// Returns 0 and leaves sr null when the folder is missing. Otherwise it returns the number
        /// of resources SignResources.Load reports and prepares the BlkV buckets.
        /// </summary>
        public int Init()
        {
            // The subfolder name is appended with no separator added, so the path from GetCDPath
            // must already end with one.
            string signsFolder = CADFactory.GetGeneralUtils().GetCDPath();
            signsFolder += "Road signs\\";
            if (!Directory.Exists(signsFolder))
                return 0;

            this.sr = new SignResources(signsFolder);
            int count = this.sr.Load();

            // One empty bucket per vertical type, including IDENT_DIR_V and PREAV_V, which
            // GetVerticalCount leaves out of the total.
            this.BlkV.Add(SignResources.RES_TYPE.PERICOLO_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.PRECEDENZA_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.DIVIETO_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.OBBLIGO_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.ALBERGHIERO_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.UTILI_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.USOCORSIE_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.VARCORSIE_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.TEMP_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.COMP_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.DIREZIONE_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.IDENT_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.IDENT_DIR_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.INTEG_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.PREAV_V, new Dictionary<long, IBlockRefIDMgd>());
            this.BlkV.Add(SignResources.RES_TYPE.PREAV_FRECCE_V, new Dictionary<long, IBlockRefIDMgd>());

            return count;
        }

        public bool IsBlockResource(string blockName, SignResources.RES_TYPE resType)
        {
            // Delegates to the resource catalogue. Throws if Init has not created sr.
            return sr.Find(blockName, resType);
        }

        public bool IsBlockIscrizione(string text)
        {
            // The text is lowercased before the lookup, so a match depends on Iscrizioni holding
            // lowercase entries. A null text throws.
            if (this.sr.Iscrizioni.Contains(text.ToLower()))
                return true;
            return false;
        }

        public int GetSignsTotalCount()
        {
            // Adds the four horizontal lists to the vertical total from GetVerticalCount with its
            // default NONE argument.
            return this.PolyH.Count + this.SolidH.Count + this.BlkH.Count + this.TxtH.Count + this.GetVerticalCount();
        }

        /// <summary>
        /// With NONE, it sums every bucket except IDENT_DIR_V and PREAV_V and then adds the
        /// advance-warning boundaries. For example, 3 PERICOLO_V blocks, 2 PREAV_V blocks, 1
        /// IDENT_DIR_V block and 4 boundary solids give 3 + 4 = 7. With PREAV_V it returns only the
        /// boundary count. A type with no bucket gives 0.
        /// </summary>
        public int GetVerticalCount(SignResources.RES_TYPE _type = SignResources.RES_TYPE.NONE)
        {
            int count = 0;
            if (_type == SignResources.RES_TYPE.NONE)
            {
                foreach (var item in this.BlkV.Keys)
                {
                    switch (item)
                    {
                        case SignResources.RES_TYPE.IDENT_DIR_V:
                        case SignResources.RES_TYPE.PREAV_V:
                            break;
                        default:
                            count += this.BlkV[item].Count;
                            break;
                    }
                }
                count += this.SolidPreavvisoBound.Count;
            }
            else if (_type == SignResources.RES_TYPE.PREAV_V)
                count = this.SolidPreavvisoBound.Count;
            else if (this.BlkV.ContainsKey(_type))
                count = this.BlkV[_type].Count;
            return count;
        }

        public List<SignSupport> GetSupporti()
        {
            return this.sr.Supporti;
        }

        /// <summary>
        /// An index outside 0..Count-1 is ignored, and the previous support, possibly null, stays
        /// selected. For example, with 3 supports, idx 3 changes nothing.
        /// </summary>
        public void SetVerticalSupport(int idx)
        {
            if (idx >= 0 && idx < this.sr.Supporti.Count)
                this.VerticalSupport = this.sr.Supporti[idx];
        }

        public void CreateLayers()
        {
            ITableUtilsMgd tabUtils = CADFactory.GetTableUtils();
            ILayerIDMgd layer = null;

            // The layer id returned through out is not used. Only the layer's existence matters to
            // the later draw calls.
            tabUtils.AddLayer(out layer, this.layer_BIM_Horizontal, null, null);
        }

        /// <summary>
        /// Reads the polyline's linetype (group 6) and width (group 40), maps the linetype name to
        /// a pair of numbers for DrawSignStrips, and defines each returned piece as a line marking.
        /// </summary>
        public int Create3DStrip(IPolylineIDMgd pol, IDizionarioMgd diz)
        {
            List<IEntityIDMgd> solids = null;
            List<double> deltaHeight = null;
            int res = 0;

            string hdlPline = "";
            // The handle is kept only to identify the polyline in the error message.
            pol.GetAsciiHandle(ref hdlPline);

            CADDatoArrayMgd dati = new CADDatoArrayMgd();
            dati.Add(6);
            dati.Add(40);
            pol.GetDato(dati);
            string nomeLineTypeOriginal = dati[0].GetStringa();
            double spessore = dati[1].GetDouble();
            // A zero width would give degenerate strips, so it is replaced by 0.1.
            if (spessore == 0)
                spessore = 0.1;
            // Names are compared in upper case, so "Continuous" and "ByLayer" also count as
            // continuous and pass 0 for both numbers. Each DISCONTINUA-* name has its own fixed
            // pair.
            if (nomeLineTypeOriginal.ToUpper() == "CONTINUOUS" || nomeLineTypeOriginal.ToUpper() == "BYLAYER")
            {
                res = CadUtility.DrawSignStrips(out solids, out deltaHeight, pol, 0.0, 0.0, spessore, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ);
            }
            else
            {
                if (nomeLineTypeOriginal.ToUpper() == "DISCONTINUA-A")
                {
                    res = CadUtility.DrawSignStrips(out solids, out deltaHeight, pol, 4.5, 7.5, spessore, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ);
                }
                else
                {
                    if (nomeLineTypeOriginal.ToUpper() == "DISCONTINUA-B")
                    {
                        res = CadUtility.DrawSignStrips(out solids, out deltaHeight, pol, 3.0, 4.5, spessore, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ);
                    }
                    else
                    {
                        if (nomeLineTypeOriginal.ToUpper() == "DISCONTINUA-C-E")
                        {
                            res = CadUtility.DrawSignStrips(out solids, out deltaHeight, pol, 3.0, 3.0, spessore, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ);
                        }
                        else
                        {
                            if (nomeLineTypeOriginal.ToUpper() == "DISCONTINUA-D")
                            {
                                res = CadUtility.DrawSignStrips(out solids, out deltaHeight, pol, 4.5, 1.5, spessore, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ);
                            }
                            else
                            {
                                if (nomeLineTypeOriginal.ToUpper() == "DISCONTINUA-F")
                                {
                                    res = CadUtility.DrawSignStrips(out solids, out deltaHeight, pol, 1.0, 1.0, spessore, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ);
                                }
                                else
                                {
                                    if (nomeLineTypeOriginal.ToUpper() == "DISCONTINUA-G")
                                    {
                                        res = CadUtility.DrawSignStrips(out solids, out deltaHeight, pol, 1.0, 1.5, spessore, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ);
                                    }
                                    else
                                    {
                                        if (nomeLineTypeOriginal.ToUpper() == "DISCONTINUA-H")
                                        {
                                            res = CadUtility.DrawSignStrips(out solids, out deltaHeight, pol, 4.5, 3.0, spessore, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A linetype that matches no branch leaves res at 0, so the check stops at the first
            // test and never reads solids, which is still null. The counts must match because each
            // solid is paired with the deltaHeight entry at the same index.
            if (res == 0 || solids.Count == 0 || solids.Count != deltaHeight.Count)
            {
                this.Errors.Add(diz.TrMsg("Problemi nella creazione della striscia longitudinale ") + hdlPline);
                // Colour 1 is set on the source polyline so that a failed one can be seen in the
                // drawing.
                pol.SetColor(1);
                return 0;
            }

            // Every piece is defined as a white line marking with its deltaHeight as length. A
            // failure sets res to 0 and logs the error, but the remaining pieces are still
            // processed.
            for (int i = 0; i < solids.Count; i++)
            {
                string err = this.DefineHorizontalSign(solids[i], deltaHeight[i], true, true);
                if (err != "")
                {
                    res = 0;
                    this.Errors.Add(err);
                }
            }
            return res;
        }

        /// <summary>
        /// Converts one 2D solid into a white symbol marking with zero length. Returns 0, with an
        /// error logged, when the draw fails or the definition fails.
        /// </summary>
        public int Create3DSolid(IEntityIDMgd solid, IDizionarioMgd diz)
        {
            IEntityIDMgd outSolid = null;
            int res = 0;
            string hdlSolid = "";
            solid.GetAsciiHandle(ref hdlSolid);

            res = CadUtility.DrawSignSolid(out outSolid, solid, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ);
            if (res == 0 || outSolid == null)
            {
                this.Errors.Add(diz.TrMsg("Problemi nella creazione del segnale ") + hdlSolid);
                return 0;
            }

            string err = this.DefineHorizontalSign(outSolid, 0, false, true);
            if (err != "")
            {
                res = 0;
                this.Errors.Add(err);
            }
            return res;
        }

        /// <summary>
        /// Four named blocks have a dedicated "&lt;name&gt;_3d" DWG in SIMBOLI_H. Any other block
        /// is converted from its own geometry, with a null resource path.
        /// </summary>
        public int Create3DSimbolo(IBlockRefIDMgd blk, IDizionarioMgd diz)
        {
            IEntityIDMgd outSimbolo = null;
            int res = 0;
            bool isBianco = true;

            string blkName = CadUtility.GetBlockName(blk);
            string blkNameLow = blkName.ToLower();
            if (blkNameLow == "442b" || blkNameLow == "443" || blkNameLow == "442a_g" || blkNameLow == "442a_p")
            {
                string path = this.sr.GetResourcePath(blkNameLow + "_3d", SignResources.RES_TYPE.SIMBOLI_H, SignResources.RES_EXT.DWG);
                // If the dedicated DWG is missing, res stays 0 and the error below reports the
                // block.
                if (path != "")
                    res = CadUtility.DrawSignSimbolo(out outSimbolo, blk, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ, path);
            }
            else
            {
                res = CadUtility.DrawSignSimbolo(out outSimbolo, blk, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ, null);
            }

            if (res == 0 || outSimbolo == null)
            {
                this.Errors.Add(diz.TrMsg("Problemi nella creazione del simbolo " + blkName));
                return 0;
            }

            // Only 442b is painted yellow. Every other symbol, including the other three special
            // blocks, is white.
            if (blkNameLow == "442b")
                isBianco = false;

            string err = this.DefineHorizontalSign(outSimbolo, 0, false, isBianco);
            if (err != "")
            {
                res = 0;
                this.Errors.Add(err);
            }

            return res;
        }

        /// <summary>
        /// Reads the string (group 1), height (40), rotation (50) and insertion point (10). A
        /// height of exactly 4 selects the "_g_3d" resource and any other height selects "_p_3d":
        /// "STOP" at height 4 becomes "stop_g_3d". If that resource is missing, the method returns
        /// 0 without adding an error.
        /// </summary>
        public int Create3DText(IEntityIDMgd txt, IDizionarioMgd diz)
        {
            IEntityIDMgd outTxt = null;
            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            int res = 0;
            CADDatoArrayMgd dati = new CADDatoArrayMgd();
            string path = "";
            dati.Add(1);
            dati.Add(40);
            dati.Add(50);
            dati.Add(10);
            txt.GetDato(dati);
            if (dati[1].GetDouble() == 4)
                path = dati[0].GetStringa().ToLower() + "_g_3d";
            else
                path = dati[0].GetStringa().ToLower() + "_p_3d";
            path = this.sr.GetResourcePath(path, SignResources.RES_TYPE.SIMBOLI_H, SignResources.RES_EXT.DWG);
            if (path != "")
            {
                IBlockRefIDMgd blk = null;
                CADDatoArrayMgd arr = new CADDatoArrayMgd();
                arr.Add(10, dati[3].GetPunto());
                arr.Add(50, dati[2].GetDouble());

                // A temporary block is inserted at the text's point and rotation, converted to 3D,
                // and then erased, so only the 3D result is left. The result checked below comes
                // from the conversion.
                res = entUtils.DrawBlockRef(out blk, path, arr, null);
                res = CadUtility.DrawSignSimbolo(out outTxt, blk, this.LayerDTM_H, this.layer_BIM_Horizontal, this.deltaZ, null);
                entUtils.EraseEntity(blk);

                if (res == 0 || outTxt == null)
                {
                    this.Errors.Add(diz.TrMsg("Problemi nella creazione dell'iscrizione " + dati[0].GetStringa()));
                    return 0;
                }

                // Only the text "stop" (in any case) is painted white. Every other inscription is
                // painted yellow.
                bool isBianco = dati[0].GetStringa().ToLower() == "stop" ? true : false;
                string err = this.DefineHorizontalSign(outTxt, 0, false, isBianco);
                if (err != "")
                {
                    res = 0;
                    this.Errors.Add(err);
                }
            }

            return res;
        }

        /// <summary>
        /// Wraps one entity in an Obj3D of type 33, with its current layer and the given length,
        /// and defines it through CadUtility. Returns the error text, or an empty string on
        /// success.
        /// </summary>
        private string DefineHorizontalSign(IEntityIDMgd id, double len, bool isLine, bool isBianco)
        {
            string layer = "";
            id.GetLayer(ref layer);

            Objects3D objs = new Objects3D(diz);
            Obj3D obj = new Obj3D();
            obj.EntId = id;
            obj.Layer = layer;
            obj.Length = len;
            obj.ObjType = 33;

            // controlliamo se il tipo è diverso da quello previsto
            obj.ObjTypeEnum = "SYMBOLMARKING";
            if (isLine)
                obj.ObjTypeEnum = "LINEMARKING";
            // If the chosen marking name is not among the enum types allowed for type 33, the
            // object is defined with an empty enum instead.
            if (!CdObjectsManager.GetObjectEnumTypes(obj.ObjType).Contains(obj.ObjTypeEnum))
            {
                obj.ObjTypeEnum = "";
            }

            if (isBianco && this.verniceB != null)
            {
                obj.Material = this.verniceB;
            }
            else if (!isBianco && this.verniceG != null)
            {
                obj.Material = this.verniceG;
            }

            objs.Objs3D.Add(obj);
            string err = "";
            // The CadUtility call reports failure by returning 0 and filling err.
            if (CadUtility.DefineObjects3D(objs, null, ref err, false) == 0)
                return err;
            return "";
        }

        /// <summary>
        /// Flow: resource lookups, pole lookup through xdata, optional text meshes, direction-sign
        /// insert lookup, then one DrawSignVertical call. Returns 1 once the draw call is made, or
        /// 0 with an error logged when the support, the sign DWG or the pole file is missing.
        /// </summary>
        public int Create3DVertical(SignResources.RES_TYPE resType, IBlockRefIDMgd blk, IDizionarioMgd diz)
        {
            int res = 0;
            if (this.VerticalSupport == null)
            {
                this.Errors.Add(diz.TrMsg("Supporto verticale non valido!"));
                return 0;
            }

            SupportStory story = null;

            CADDatoArrayMgd arr = new CADDatoArrayMgd();
            string blkName = CadUtility.GetBlockName(blk);
            // All these lookups use the block name and resource type, so a name unknown to the
            // catalogue is caught by the empty-path check below.
            string pathSignBlk = this.sr.GetResourcePath(blkName, resType, SignResources.RES_EXT.DWG);
            double signHeight = this.sr.GetSignHeight(blkName, resType);
            bool signHasText = this.sr.GetSignHasText(blkName, resType);
            int signTextColor = this.sr.GetSignTextColor(blkName, resType);
            double signHzPct = this.sr.GetSignHzPct(blkName, resType);

            if (pathSignBlk == "")
            {
                this.Errors.Add(diz.TrMsg("Segnale 3D non trovato: ") + "\"" + blkName + "\"");
                return 0;
            }

            string pathPalo = this.VerticalSupport.PathPalo;
            // The pole DWG must exist on disk. The bracket path is passed through inside
            // VerticalSupport without a check here.
            if (!File.Exists(this.VerticalSupport.PathPalo))
            {
                this.Errors.Add(diz.TrMsg("Supporto 3D non trovato: ") + "\n" + pathPalo + "\n");
                return 0;
            }

            string pathZanca = this.VerticalSupport.PathZanca;

            Point3DMgd insPtPalo = new Point3DMgd();
            double paloLen = 0;

            string hdlPalo = "";
            arr = new CADDatoArrayMgd();
            // The second xdata item is read as the handle of the 2D pole that the sign is attached
            // to. There is none when the sign has no link yet.
            blk.GetXData("CD-C_SEGNALI", arr);
            if (arr.GetCount() > 0) // il blocco già ha dei dati xData agganciati (inserimento successivo)
                hdlPalo = arr[1].GetStringa();

            bool isFound = false;
            if (hdlPalo != "")
            {
                // When a pole with that handle exists, its insertion point and its group 50 value
                // are used as the pole position and paloLen in place of the sign's own values.
                foreach (IBlockRefIDMgd tmp in BlkPali2D)
                { // cerco tra i pali 2D quello con l'handle congruente
                    string hdlTmp = "";
                    tmp.GetAsciiHandle(ref hdlTmp);
                    if (hdlTmp == hdlPalo)
                    {
                        arr = new CADDatoArrayMgd();
                        arr.Add(10);
                        arr.Add(50);
                        tmp.GetDato(arr);
                        insPtPalo = arr[0].GetPunto();
                        paloLen = arr[1].GetDouble();

                        // The first sign on a pole creates its story, and each later sign on the
                        // same handle increments SignNumber. For three signs on one pole, the
                        // story is created once and incremented twice.
                        story = supportStory.FirstOrDefault(t => t.HandlePalo2d == hdlPalo);
                        if (story == null)
                        {
                            story = new SupportStory(hdlPalo);
                            supportStory.Add(story);
                        }
                        else
                            story.SignNumber++;
                        isFound = true;
                        break;
                    }
                }
            }
            else
                story = new SupportStory("");

            Point3DMgd insPtSign = new Point3DMgd();
            arr = new CADDatoArrayMgd();
            arr.Add(10);
            arr.Add(50);
            blk.GetDato(arr);
            insPtSign = arr[0].GetPunto();
            // With no matching pole, the sign gets a fresh story with an empty handle and its own
            // point and group 50 value become the pole data.
            if (!isFound)
            {
                story = new SupportStory("");
                insPtPalo = arr[0].GetPunto();
                paloLen = arr[1].GetDouble();
            }

            List<IEntityIDMgd> textMesh = null;
            if (signHasText)
            {
                double z = 0;
                // Integrative signs lift their text by the sign height. Every other type keeps z
                // at 0.
                if (resType == SignResources.RES_TYPE.INTEG_V)
                    z = signHeight;
                Point3DMgd min = null,
                           max = null;
                blk.GetGeomExtents(out min, out max);
                CadUtility.CreateLocalVerticalTextMesh(out textMesh, min, max, insPtSign, paloLen, isFound, z);

                // The document is locked while the text meshes are changed and unlocked after the
                // loop, so the lock and unlock calls stay paired.
                CADFactory.GetGeneralUtils().LockCurDoc(true);
                foreach (IEntityIDMgd tmp in textMesh)
                {
                    // A colour of 256 from the catalogue leaves the mesh colour unchanged. Any
                    // other value is applied.
                    if (signTextColor != 256)
                        tmp.SetColor(signTextColor);
                    CadUtility.DefineVerticalPanel("BIM_SIGN", tmp, diz, "");
                }
                CADFactory.GetGeneralUtils().LockCurDoc(false);
            }

            IEntityIDMgd preavviso = null;
            string pathPreavviso = "";
            // Direction signs look for an inner panel. An IDENT_DIR_V block with CD-C_SEGDIR xdata
            // lying inside the sign uses its "_sim.dwg" resource, and a later match replaces an
            // earlier one.
            if (resType == SignResources.RES_TYPE.DIREZIONE_V)
            {
                string hdlCartello = "";
                blk.GetAsciiHandle(ref hdlCartello);
                foreach (IBlockRefIDMgd tmp in this.BlkV[SignResources.RES_TYPE.IDENT_DIR_V].Values)
                {
                    CADDatoArrayMgd obj = new CADDatoArrayMgd();
                    tmp.GetXData("CD-C_SEGDIR", obj);
                    if (obj.GetCount() > 0)
                    {
                        Point3DMgd min = null,
                                   max = null,
                                   min2 = null,
                                   max2 = null;
                        blk.GetGeomExtents(out min, out max);
                        tmp.GetGeomExtents(out min2, out max2);
                        // The containment test compares only the X and Y extents, so Z is ignored.
                        if (min.x <= min2.x && min.y <= min2.y && max.x >= max2.x && max.y >= max2.y)
                        {
                            preavviso = tmp;
                            IBlockRefIDMgd b = preavviso as IBlockRefIDMgd;
                            pathPreavviso = this.sr.GetResourcePath(CadUtility.GetBlockName(b), SignResources.RES_TYPE.IDENT_DIR_V, SignResources.RES_EXT.DWG).ToLower();
                            pathPreavviso = pathPreavviso.Replace(".dwg", "_sim.dwg");
                        }
                    }
                }

                // Images are checked after the blocks, so an image inside the sign replaces any
                // block match with its BMP resource.
                foreach (IEntityIDMgd img in this.ImageSimbols)
                {
                    Point3DMgd min = null,
                               max = null,
                               min2 = null,
                               max2 = null;
                    blk.GetGeomExtents(out min, out max);
                    img.GetGeomExtents(out min2, out max2);
                    if (min.x <= min2.x && min.y <= min2.y && max.x >= max2.x && max.y >= max2.y)
                    {
                        CADDatoArrayMgd dati = new CADDatoArrayMgd();
                        dati.Add(10213);
                        img.GetDato(dati);
                        string tex = dati[0].GetStringa();
                        pathPreavviso = this.sr.GetResourcePath(tex, SignResources.RES_TYPE.IDENT_DIR_V, SignResources.RES_EXT.BMP).ToLower();
                        preavviso = img;
                    }
                }
            }

            // Every value collected above is passed to this one draw call. The pole position is
            // either the matched 2D pole or the sign itself.
            CadUtility.DrawSignVertical(insPtPalo, paloLen, this.LayerDTM_V, pathSignBlk, signHeight, signHzPct, textMesh, this.VerticalSupport, story, preavviso, pathPreavviso, insPtSign);
            res = 1;

            return res;
        }

        /// <summary>
        /// Flow: collect the entities inside the boundary, add up the integrative panel lengths,
        /// create poles, build the main panel, then add inner signs, images, backgrounds, texts and
        /// integrative panels. Every step that fails logs an error. Pole and panel failures return
        /// 0 at once, while inner items are skipped and the loop continues.
        /// </summary>
        public int Create3DVerticalPreavviso(IEntityIDMgd bound, IDizionarioMgd diz)
        {
            if(bound == null)
                return 0;

            int res = 0;
            // One GUID per advance-warning sign, passed to every part created below so that all of
            // them are grouped as one assembly.
            var supportiUUID = Guid.NewGuid().ToString();
            string sup3DUniqueId = supportiUUID;

            string hdl = "";
            bound.GetAsciiHandle(ref hdl);

            string appName = "CD-C_SEGPAV";
            // The "<or"/"or>" pair under group -4 wraps the conditions in a standard CAD selection
            // filter: app xdata CD-C_SEGPAV, or a TEXT entity, or an IMAGE entity.
            string appOr0 = "<or";
            string appOr1 = "or>";

            Point3DMgd min = null,
                       max = null;
            bound.GetGeomExtents(out min, out max);

            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            IPolylineIDMgd integBoundPoly = null;
            List<IBlockRefIDMgd> signs = new List<IBlockRefIDMgd>();
            List<IEntityIDMgd> pannelli = new List<IEntityIDMgd>();
            List<IEntityIDMgd> testi = new List<IEntityIDMgd>();
            List<IEntityIDMgd> solids = new List<IEntityIDMgd>();
            List<IEntityIDMgd> bound3Dinteg = new List<IEntityIDMgd>();
            CADDatoArrayMgd entities = new CADDatoArrayMgd();

            CADDatoArrayMgd filter = new CADDatoArrayMgd();
            filter.Add(-4, appOr0);
            filter.Add(1001, appName);
            filter.Add((int)Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "TEXT");
            filter.Add((int)Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "IMAGE");
            filter.Add(-4, appOr1);
            // Window selection between the boundary's minimum and maximum extents, so only
            // entities entirely inside it are collected.
            res = entUtils.SSGetEntity(entities,
                                       "_w",
                                       new CADDatoArrayMgd(0, min),
                                       max,
                                       filter,
                                       10003);
            if (res == 0)
            {
                this.Errors.Add(diz.TrMsg("Segnali di preavviso: errore nella ricerca dei segnali"));
                return res;
            }

            // Sorts the selection. Polylines tagged POLYLINE_BOUND become the integrative
            // boundary, block references become inner signs, images become panels, texts become
            // captions, and app-tagged 3D solids other than SOLID_BOUND become backgrounds.
            foreach (CADDatoArrayMgd.CADDato item in entities)
            {
                IEntityIDMgd tmp = item.GetEntityID();
                if (tmp is IPolylineIDMgd)
                {
                    CADDatoArrayMgd dat = new CADDatoArrayMgd();
                    tmp.GetXData(dat);
                    if (dat[1].GetStringa() == "POLYLINE_BOUND")
                        integBoundPoly = tmp as IPolylineIDMgd;
                }
                else if (tmp is IBlockRefIDMgd)
                    signs.Add(tmp as IBlockRefIDMgd);
                else if (tmp.GetGraphicalType() == (int)eGraphicType.IMAGE)
                    pannelli.Add(tmp);
                else if (tmp.GetGraphicalType() == (int)eGraphicType.TEXT)
                    testi.Add(tmp);
                else if (tmp.GetGraphicalType() == (int)eGraphicType._3DSOLID)
                {
                    CADDatoArrayMgd dat = new CADDatoArrayMgd();
                    tmp.GetXData(appName, dat);
                    if (dat.GetCount() > 1 && dat[1].GetStringa() != "SOLID_BOUND")
                        solids.Add(tmp);
                }
            }

            // calcolo i dati metrici del preavviso
            double integLen = 0;
            // Adds the planar distance between the group 10 and group 12 points of every
            // integrative boundary linked to this sign's handle. For example, points (0,0) and
            // (3,4) add 5.
            foreach (IEntityIDMgd item in this.SolidPreavvisoIntegBound)
            {
                CADDatoArrayMgd dat = new CADDatoArrayMgd();
                item.GetXData(appName, dat);
                string val = dat[1].GetStringa();
                if (val == hdl)
                {
                    bound3Dinteg.Add(item);
                    dat = new CADDatoArrayMgd();
                    dat.Add(10);
                    dat.Add(12);
                    item.GetDato(dat);
                    Point3DMgd pA = dat[0].GetPunto();
                    Point3DMgd pB = dat[1].GetPunto();
                    integLen += Math.Sqrt(Math.Pow(pA.x - pB.x, 2) + Math.Pow(pA.y - pB.y, 2));
                }
            }

            double paloLen = 0,
                   dirAngle = 0,
                   supHeight = 0;
            Point3DMgd supPos = null,
                       supBase = null,
                       startPoint = null,
                       endPoint = null;
            // Builds the poles and returns the placement used by every later step: supPos and
            // dirAngle position the parts, and startPoint and endPoint locate the bolts.
            res = CadUtility.Segpav_CreatePoles(bound,
                                          this.sr.Supporti3DFolder,
                                          this.LayerDTM_V,
                                          this.Segpav_HL,
                                          this.Segpav_WS,
                                          this.Segpav_IS,
                                          integLen,
                                          diz,
                                          sup3DUniqueId,
                                          out paloLen,
                                          out supHeight,
                                          out dirAngle,
                                          out startPoint,
                                          out endPoint,
                                          out supBase,
                                          out supPos);
            if (res == 0)
            {
                this.Errors.Add(diz.TrMsg("Segnali di preavviso: errore nella creazione dei supporti del segnale -> ") + hdl);
                return res;
            }

            IEntityIDMgd boundMesh = null,
                         boundSolid = null,
                         boundSolidMesh = null;
            res = CadUtility.Segpav_Create2DPanels_Frame(out boundMesh,
                                                   out boundSolid,
                                                   out boundSolidMesh,
                                                   bound,
                                                   integBoundPoly,
                                                   diz,
                                                   sup3DUniqueId);
            if (res == 0)
            {
                this.Errors.Add(diz.TrMsg("Segnali di preavviso: errore nella creazione del pannello principale del segnale -> ") + hdl);
                return res;
            }

            // Each panel part is moved so that supPos is the XY origin, rotated by dirAngle, and
            // moved back with supPos.z as its height. The solid mesh is given an extra 0.005 in Z
            // before rotation.
            CadUtility.Translation(boundMesh, new Point3DMgd(-supPos.x, -supPos.y, 0));
            CadUtility.Rot90onXY(boundMesh, dirAngle);
            CadUtility.Translation(boundMesh, new Point3DMgd(supPos.x, supPos.y, supPos.z));

            CadUtility.Translation(boundSolid, new Point3DMgd(-supPos.x, -supPos.y, 0));
            CadUtility.Rot90onXY(boundSolid, dirAngle);
            CadUtility.Translation(boundSolid, new Point3DMgd(supPos.x, supPos.y, supPos.z));

            CadUtility.Translation(boundSolidMesh, new Point3DMgd(-supPos.x, -supPos.y, 0.005));
            CadUtility.Rot90onXY(boundSolidMesh, dirAngle);
            CadUtility.Translation(boundSolidMesh, new Point3DMgd(supPos.x, supPos.y, supPos.z));

            foreach (IBlockRefIDMgd item in signs)
            {
                string blkName = CadUtility.GetBlockName(item);
                // The resource type is looked up from the block name, because inner signs can be
                // of any vertical type.
                SignResources.RES_TYPE resType = this.sr.GetResType(blkName);
                string path = this.sr.GetResourcePath(blkName, resType, SignResources.RES_EXT.DWG);
                if (resType == SignResources.RES_TYPE.NONE || path == "")
                {
                    this.Errors.Add(diz.TrMsg("Segnali di preavviso: blocco non trovato -> ") + blkName);
                    continue;
                }

                CADDatoArrayMgd arr = new CADDatoArrayMgd();
                arr.Add(10);
                arr.Add(41);
                item.GetDato(arr);
                // The X of group 41 is read as the sign size. It is multiplied by Scale_N_P for
                // every type except arrow blocks, which keep their size.
                double h = arr[1].GetPunto().x;
                if (resType != SignResources.RES_TYPE.PREAV_FRECCE_V)
                    h = h * SignResources.Scale_N_P;

                res = CadUtility.Segpav_CreateInternalSign(path, arr[0].GetPunto(), h, dirAngle, supPos, sup3DUniqueId);
                if (res == 0)
                {
                    this.Errors.Add(diz.TrMsg("Segnali di preavviso: errore nella creazione del sub-segnale -> ") + blkName + diz.TrMsg(" del segnale -> ") + hdl);
                    continue;
                }

                bool hasText = this.sr.GetSignHasText(blkName, resType);
                double signHeight = this.sr.GetSignHeight(blkName, resType);
                int signTextColor = this.sr.GetSignTextColor(blkName, resType);
                List<IEntityIDMgd> textMesh = null;
                if (hasText)
                {
                    double z = 0;
                    if (resType == SignResources.RES_TYPE.INTEG_V)
                        z = signHeight;
                    item.GetGeomExtents(out min, out max);
                    // The text mesh is built around supPos at z -0.015 and then translated by
                    // supPos inside the loop, so its final position depends on both steps.
                    CadUtility.CreateLocalVerticalTextMesh(out textMesh, min, max, new Point3DMgd(supPos.x, supPos.y, -0.015), dirAngle, false, z);
                    CADFactory.GetGeneralUtils().LockCurDoc(true);
                    foreach (IEntityIDMgd tmp in textMesh)
                    {
                        if (signTextColor != 256)
                            tmp.SetColor(signTextColor);
                        CadUtility.Translation(tmp, supPos);
                        CadUtility.DefineVerticalPanel("BIM_SIGN", tmp, diz, sup3DUniqueId);
                    }
                    CADFactory.GetGeneralUtils().LockCurDoc(false);
                }
            }

            foreach (IEntityIDMgd img in pannelli)
            {
                CADDatoArrayMgd arr = new CADDatoArrayMgd();
                // The group 10213 string is used as the image name and mapped to a BMP resource. A
                // missing file skips the image with an untranslated message.
                arr.Add(10213);
                img.GetDato(arr);
                string imgName = arr[0].GetStringa();
                string path = this.sr.GetResourcePath(imgName, SignResources.RES_TYPE.IDENT_DIR_V, SignResources.RES_EXT.BMP).ToLower();
                if (!File.Exists(path))
                {
                    this.Errors.Add("Segnali di preavviso: file non trovato -> " + imgName);
                    continue;
                }

                arr = new CADDatoArrayMgd();
                arr.Add(10);
                arr.Add(41);
                img.GetDato(arr);
                Point3DMgd pos = arr[0].GetPunto();
                Point3DMgd size = arr[1].GetPunto();
                size.z = size.x;

                // Only size.x is passed, so the image is placed at a single size. The true flag
                // marks the source as an image.
                res = CadUtility.Segpav_CreateInternalSign(path, pos, size.x, dirAngle, supPos, sup3DUniqueId, true);
                if (res == 0)
                {
                    this.Errors.Add(diz.TrMsg("Segnali di preavviso: errore nella creazione del sub-segnale -> ") + imgName + diz.TrMsg(" del segnale -> ") + hdl);
                    continue;
                }
            }

            foreach (IEntityIDMgd solid in solids)
            {
                IEntityIDMgd outSolid = null;
                res = CadUtility.Segpav_Create2DInternalSolidMesh(out outSolid, solid, diz, sup3DUniqueId);
                if (res == 0)
                {
                    this.Errors.Add(diz.TrMsg("Segnali di preavviso: errore nella creazione degli sfondi delle intestazioni del segnale -> ") + hdl);
                    continue;
                }

                // Background solids use a 0.013 Z offset, which puts them at a different depth
                // from the panel mesh (0.005) and the texts (-0.015).
                CadUtility.Translation(outSolid, new Point3DMgd(-supPos.x, -supPos.y, 0.013));
                CadUtility.Rot90onXY(outSolid, dirAngle);
                CadUtility.Translation(outSolid, supPos);
            }

            foreach (IEntityIDMgd item in testi)
            {
                List<IEntityIDMgd> textMesh = null;
                item.GetGeomExtents(out min, out max);
                string layer = "";
                item.GetLayer(ref layer);
                CadUtility.CreateLocalVerticalTextMesh(out textMesh, min, max, new Point3DMgd(supPos.x, supPos.y, -0.015), dirAngle, false, 0);
                CADFactory.GetGeneralUtils().LockCurDoc(true);
                foreach (IEntityIDMgd tmp in textMesh)
                {
                    // Caption colour comes from the source text's layer rather than from the
                    // catalogue's text colour.
                    int color = this.sr.GetVerticalColorFromLayer(layer);
                    tmp.SetColor(color);
                    CadUtility.Translation(tmp, supPos);
                    CadUtility.DefineVerticalPanel("BIM_SIGN", tmp, diz, sup3DUniqueId);
                }
                CADFactory.GetGeneralUtils().LockCurDoc(false);
            }

            // Each linked integrative panel is placed below the main one. antPos is the midpoint
            // of p2 and p3, dx is its planar distance from supPos and lowers the panel, and h is
            // the planar length from p0 to p2.
            foreach (IEntityIDMgd item in bound3Dinteg)
            {
                item.GetGeomExtents(out min, out max);

                Point3DMgd antPos = new Point3DMgd();
                CADDatoArrayMgd arr = new CADDatoArrayMgd();
                arr.Add(10);
                arr.Add(11);
                arr.Add(12);
                arr.Add(13);
                item.GetDato(arr);
                Point3DMgd p0 = arr[0].GetPunto();
                Point3DMgd p1 = arr[1].GetPunto();
                Point3DMgd p2 = arr[2].GetPunto();
                Point3DMgd p3 = arr[3].GetPunto();
                antPos.x = (p2.x + p3.x) / 2;
                antPos.y = (p2.y + p3.y) / 2;

                double dx = Math.Sqrt(Math.Pow(antPos.x - supPos.x, 2) + Math.Pow(antPos.y - supPos.y, 2));
                double h = Math.Sqrt(Math.Pow(p0.x - p2.x, 2) + Math.Pow(p0.y - p2.y, 2));

                IPolylineIDMgd boundLine = null;
                IEntityIDMgd boundText = null;
                IEntityIDMgd integBoundMesh = null,
                             integBoundSolid = null,
                             integBoundSolidMesh = null;
                // A second window selection inside the panel's extents finds its CD-C_SEGPAV
                // outline polyline and caption text. If several are found, the last of each kind
                // is kept.
                arr = new CADDatoArrayMgd();
                filter = new CADDatoArrayMgd();
                filter.Add(1001, appName);
                filter.Add(-4, appOr0);
                filter.Add((int)Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "POLYLINE");
                filter.Add((int)Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "TEXT");
                filter.Add(-4, appOr1);
                res = entUtils.SSGetEntity(arr,
                                           "_w",
                                           new CADDatoArrayMgd(0, min),
                                           max,
                                           filter,
                                           10001);
                foreach (CADDatoArrayMgd.CADDato val in arr)
                {
                    IEntityIDMgd tmp = val.GetEntityID();
                    if (tmp.GetGraphicalType() == (int)eGraphicType.POLYLINE)
                        boundLine = tmp as IPolylineIDMgd;
                    else if (tmp.GetGraphicalType() == (int)eGraphicType.TEXT)
                        boundText = tmp;
                }

                if (boundLine != null)
                {
                    res = CadUtility.Segpav_Create2DPanels_Frame(out integBoundMesh,
                                                                out integBoundSolid,
                                                                out integBoundSolidMesh,
                                                                item,
                                                                boundLine,
                                                                diz,
                                                                sup3DUniqueId);
                    if (res == 0)
                    {
                        this.Errors.Add(diz.TrMsg("Segnali di preavviso: errore nella creazione del pannello integrativo del segnale -> ") + hdl);
                        return res;
                    }

                    CadUtility.Translation(integBoundMesh, new Point3DMgd(-antPos.x, -antPos.y, 0));
                    CadUtility.Rot90onXY(integBoundMesh, dirAngle);
                    CadUtility.Translation(integBoundMesh, new Point3DMgd(supPos.x, supPos.y, supPos.z - dx));

                    CadUtility.Translation(integBoundSolid, new Point3DMgd(-antPos.x, -antPos.y, 0));
                    CadUtility.Rot90onXY(integBoundSolid, dirAngle);
                    CadUtility.Translation(integBoundSolid, new Point3DMgd(supPos.x, supPos.y, supPos.z - dx));

                    CadUtility.Translation(integBoundSolidMesh, new Point3DMgd(-antPos.x, -antPos.y, 0.005));
                    CadUtility.Rot90onXY(integBoundSolidMesh, dirAngle);
                    CadUtility.Translation(integBoundSolidMesh, new Point3DMgd(supPos.x, supPos.y, supPos.z - dx));

                    // Z_60 is used when there is one pole, and Z_90 when Segpav_CreatePoles
                    // returned an endPoint. The bolt sits at the panel's middle height, supPos.z -
                    // dx - h/2.
                    string boltPath = this.sr.Supporti3DFolder + "Z_60.dwg";
                    if (endPoint != null)
                        boltPath = this.sr.Supporti3DFolder + "Z_90.dwg";
                    IBlockRefIDMgd boltBlock = null,
                                   boltBlock2 = null;
                    CADDatoArrayMgd arr2 = new CADDatoArrayMgd();
                    arr2.Add(10, new Point3DMgd(startPoint.x, startPoint.y, supPos.z - dx - h / 2));
                    arr2.Add(50, dirAngle);
                    entUtils.DrawBlockRef(out boltBlock, boltPath, arr2, null);
                    if (boltBlock != null)
                    {
                        CADDatoArrayMgd blkEnts = new CADDatoArrayMgd();
                        CadUtility.GetBlockSubEnts(boltBlock, blkEnts);
                        CadUtility.SetObjects3DAggregation(blkEnts, sup3DUniqueId, SignAssemblyType);
                        // Sub-entities are tagged with the assembly GUID before the block is
                        // exploded and its reference erased.
                        boltBlock.Explode();
                        entUtils.EraseEntity(boltBlock);
                    }

                    if (endPoint != null)
                    {
                        // Only the insertion point changes, so the second bolt keeps the first
                        // bolt's rotation.
                        arr2[0].Set(new Point3DMgd(endPoint.x, endPoint.y, supPos.z - dx - h / 2));
                        entUtils.DrawBlockRef(out boltBlock2, boltPath, arr2, null);
                        if (boltBlock2 != null)
                        {
                            CADDatoArrayMgd blkEnts = new CADDatoArrayMgd();
                            CadUtility.GetBlockSubEnts(boltBlock2, blkEnts);
                            CadUtility.SetObjects3DAggregation(blkEnts, sup3DUniqueId, SignAssemblyType);
                            boltBlock2.Explode();
                            entUtils.EraseEntity(boltBlock2);
                        }
                    }
                }
                else
                {
                    // With no outline polyline the method returns at once, so the remaining
                    // integrative panels and this panel's text are not built.
                    this.Errors.Add(diz.TrMsg("Segnali di preavviso: errore nella creazione del pannello integrativo del segnale -> ") + hdl);
                    return res;
                }

                if (boundText != null)
                {
                    List<IEntityIDMgd> textMesh = null;
                    boundText.GetGeomExtents(out min, out max);
                    string layer = "";
                    boundText.GetLayer(ref layer);
                    CadUtility.CreateLocalVerticalTextMesh(out textMesh, min, max, new Point3DMgd(supPos.x, supPos.y, -0.015), dirAngle, false, 0);
                    CADFactory.GetGeneralUtils().LockCurDoc(true);
                    foreach (IEntityIDMgd tmp in textMesh)
                    {
                        int color = this.sr.GetVerticalColorFromLayer(layer);
                        tmp.SetColor(color);
                        CadUtility.Translation(tmp, supPos);
                        CadUtility.DefineVerticalPanel("BIM_SIGN", tmp, diz, sup3DUniqueId);
                    }
                    CADFactory.GetGeneralUtils().LockCurDoc(false);
                }
            }

            // Returns the result of the last CadUtility or selection call assigned to res, not a
            // count of parts built.
            return res;
        }
    }
}
