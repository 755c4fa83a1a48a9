/*
 * Static CAD helpers that move BIM 3D entities between layers, switch their visibility and
 * transparency, and sort a user selection of 2D signage into a SignManager. Isolation renames
 * "BIM_" layers by inserting a track and longitudinal-space infix, then sets the BIM_Visibile flag
 * to 1 on every other BIM_ layer. Unisolation strips the infix, sets the flags from a list
 * gathered earlier by GetLayersBIM_Off, and erases the infixed layers. Every document edit here
 * sits between LockCurDoc(true) and LockCurDoc(false), and the visibility methods call
 * UpdateDisplay only after unlocking.
 */
using System.Collections.Generic;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDBIM_Objects;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix.Group;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace TALVIVIO
{
    public static partial class CadUtility
    {
        /// <summary>
        /// Copies the track's GE_3D group and, for each member whose name field equals a
        /// longitudinal space's Name, writes that space's SpaceInterfereRelating and
        /// InterferenceType into the member's 3D interference fields; members with no matching
        /// space keep their values.
        /// </summary>
        public static void UpdateInterferenceData(ITracciato tr, CDFacility cdf)
        {
            CADFactory.GetGeneralUtils().LockCurDoc(true);

            //Aggiorna il dato di spazio di interferenza e tipologia dell'interferenza 
            IGroup grp = (tr.getGroup(GROUPS.GE_3D)).getCopia() as IGroup;

            // Edits go to the copy only; they reach the track when setContainer is called below.
            foreach (IGroupMember member in grp)
            {
                DatoMgd name = new DatoMgd();
                member.getDato((int)GE_GROUPFIELDS.FLD_NOME, name);
                foreach (CDLongitudinalSpace ls in cdf.LongitudinalSpaces)
                {
                    // The first space with an equal name wins, because of the break after the two
                    // writes.
                    if (ls.Name == name.stringa)
                    {
                        DatoMgd dInter = new DatoMgd((int)GE_GROUPFIELDS.FLD_INT_3D);
                        dInter.stringa = ls.SpaceInterfereRelating;
                        member.setDato(dInter);
                        DatoMgd dInterType = new DatoMgd((int)GE_GROUPFIELDS.FLD_INTTYPE_3D);
                        dInterType.stringa = ls.InterferenceType;
                        member.setDato(dInterType);
                        break;
                    }
                }
            }

            // The edited copy replaces the track's container, and aggiornaDisegno redraws it so
            // the new fields take effect.
            tr.setContainer(grp);
            tr.aggiornaDisegno();

            CADFactory.GetGeneralUtils().LockCurDoc(false);
        }

        // Duplica i layer dei 3D e li rende visibili
        public static void SplitLayersByLongSpaces(List<Obj3D> o3d, CDFacility cdf)
        {
            // For each longitudinal space, groups that space's objects by layer and moves them to
            // a per-space layer; for example layer "BIM_WALL" in space "LS1" becomes
            // "BIM_LS1_WALL".
            CADFactory.GetGeneralUtils().LockCurDoc(true);

            ITableUtilsMgd tble = CADFactory.GetTableUtils();

            foreach (var ls in cdf.LongitudinalSpaces)
            {
                // Objects are matched by exact space name, so an object whose LongitudinalSpace
                // equals no space's Name is never moved.
                var o3dls = o3d.Where(e => e.LongitudinalSpace == ls.Name).ToList();

                var o3dlsByLay = o3dls.GroupBy(e => e.Layer).ToList();

                foreach (var li in o3dlsByLay)
                {
                    // Replace acts on every occurrence of "BIM_" in the name, not only the prefix.
                    var newLayName = li.Key.Replace("BIM_", "BIM_" + ls.Name + "_");

                    ILayerIDMgd newLay = null;
                    // The three colour field codes are filled from the source layer, if found, and
                    // then passed to AddLayer so the new layer gets the same 2D and 3D colours.
                    CADDatoArrayMgd colori = new CADDatoArrayMgd();
                    colori.Add((int)eCADLayerField.RGB2DLay);
                    colori.Add((int)eCADLayerField.RGB3DDLay);
                    colori.Add((int)eCADLayerField.RGB3DLLay);
                    {
                        //Copia i colori da quello originale
                        tble.FindLayerByName(out newLay, li.Key, null);
                        // When the source layer is not found, no colours are read and colori is
                        // passed on as built.
                        if (newLay != null)
                            newLay.GetDato(colori);
                    }
                    // Entities are moved only when AddLayer returns a positive value.
                    if (tble.AddLayer(out newLay, newLayName, colori) > 0)
                        for (int i = 0; i < li.Count(); i++)
                            li.ElementAt(i).EntId.SetLayer(newLayName);
                }
            }
            CADFactory.GetGeneralUtils().LockCurDoc(false);
        }

        /// <summary>
        /// Appends to layoff the name of each layer starting with "BIM_" whose BIM field is 1;
        /// entries already in the list are kept, so repeated calls can add the same name twice.
        /// </summary>
        public static void GetLayersBIM_Off(ref List<string> layoff)
        {
            ITableUtilsMgd tble = CADFactory.GetTableUtils();

            CADDatoArrayMgd layers = new CADDatoArrayMgd();
            tble.FindLayerNamesByNamePrefix("BIM_", layers, null);

            foreach (var l in layers) // itero tra tutti i BIM_
            {
                ILayerIDMgd lay = null;
                tble.FindLayerByName(out lay, l.GetStringa(), null);
                CADDatoArrayMgd dBIM = new CADDatoArrayMgd(eCADLayerField.BIM);
                lay.GetDato(dBIM);

                // Only the first element of the returned array is read.
                if (dBIM[0].GetIntero() == 1) // mi prendo solo quelli che sono dei BIM (dato BIM = 1)
                {
                    layoff.Add(l.GetStringa());

                }
            }
        }

        // Nasconde tutti i 3D tranne quelli della LS
        public static void IsolateLogitudinalSpace(List<Obj3D> o3d, string trac, string ls)
        {
            // Moves every given object onto an infixed layer, for example "BIM_PIPE" with trac
            // "T1" and ls "LS2" becomes "BIM_T1_LS2_PIPE", then sets BIM_Visibile to 1 on every
            // BIM_ layer not in that new set.
            CADFactory.GetGeneralUtils().LockCurDoc(true);
            ITableUtilsMgd tble = CADFactory.GetTableUtils();

            var o3dlsByLay = o3d.GroupBy(t => t.Layer).ToList();
            var layNewNames = new List<string>();

            foreach (var li in o3dlsByLay)
                layNewNames.Add(li.Key.Replace("BIM_", "BIM_" + trac + "_" + ls + "_"));

            // The target layers are added before any entity is moved onto them.
            foreach (var layName in layNewNames)
            {
                ILayerIDMgd newLay = null;
                tble.AddLayer(out newLay, layName, null);
            }

            foreach (var l in o3d)
            {
                var newLayName = l.Layer.Replace("BIM_", "BIM_" + trac + "_" + ls + "_");
                l.EntId.SetLayer(newLayName);
                // Updating Layer as well lets UnisolateLongitudinalSpace later find the infixed
                // names on the same objects and strip them.
                l.Layer = newLayName;
            }

            // Gestisco layer non della ls
            CADDatoArrayMgd layers = new CADDatoArrayMgd();
            tble.FindLayerNamesByNamePrefix("BIM_", layers, null);
            foreach (var l in layers)
            {
                // The membership test is an exact, case-sensitive string match against the newly
                // built names.
                if (!layNewNames.Contains(l.GetStringa()))
                {
                    ILayerIDMgd lay = null;
                    tble.FindLayerByName(out lay, l.GetStringa(), null);
                    CADDatoArrayMgd newdato = new CADDatoArrayMgd();
                    newdato.Add((int)eCADLayerField.BIM_Visibile, 1);
                    if (lay != null)
                        lay.SetDato(newdato);
                }
            }

            CADFactory.GetGeneralUtils().LockCurDoc(false);
            CADFactory.GetGeneralUtils().UpdateDisplay();
        }

        // Rende visibili tutti i 3D tranne quelli dei BIM_ iniziali
        public static void UnisolateLongitudinalSpace(List<Obj3D> o3d, string trac, string ls, List<string> layBIMoff)
        {
            // Reverses IsolateLongitudinalSpace: "BIM_T1_LS2_PIPE" with trac "T1" and ls "LS2"
            // goes back to "BIM_PIPE", the base layers are added, and the entities are moved onto
            // them.
            CADFactory.GetGeneralUtils().LockCurDoc(true);
            ITableUtilsMgd tble = CADFactory.GetTableUtils();

            var o3dlsByLay = o3d.GroupBy(t => t.Layer).ToList();
            var layNewNames = new List<string>();

            foreach (var li in o3dlsByLay)
                layNewNames.Add(li.Key.Replace("BIM_" + trac + "_" + ls + "_", "BIM_"));

            foreach (var layName in layNewNames)
            {
                ILayerIDMgd newLay = null;
                tble.AddLayer(out newLay, layName, null);
            }

            foreach (var l in o3d)
            {
                var newLayName = l.Layer.Replace("BIM_" + trac + "_" + ls + "_", "BIM_");
                l.EntId.SetLayer(newLayName);
                l.Layer = newLayName;
            }

            // Gestisco tutti i layer BIM in output
            CADDatoArrayMgd layers = new CADDatoArrayMgd();
            tble.FindLayerNamesByNamePrefix("BIM_", layers, null);
            foreach (var l in layers)
            {
                // Each BIM_ layer gets BIM_Visibile 1 when its name is in layBIMoff and 0
                // otherwise, so the list must come from GetLayersBIM_Off, called before isolating.
                int visible = 0;
                if (layBIMoff.Contains(l.GetStringa()))
                    visible = 1;

                ILayerIDMgd lay = null;
                // The flag is written first, and the erase test then looks for trac + "_" + ls
                // anywhere in the name.
                tble.FindLayerByName(out lay, l.GetStringa(), null);
                CADDatoArrayMgd newdato = new CADDatoArrayMgd();
                newdato.Add((int)eCADLayerField.BIM_Visibile, visible);
                if (lay != null)
                    lay.SetDato(newdato);

                // Se è un layer della LS (risultato di un isolate), lo cancella
                if (l.GetStringa().Contains(trac + "_" + ls))
                    tble.EraseTableRecord(lay);
            }

            CADFactory.GetGeneralUtils().LockCurDoc(false);
            CADFactory.GetGeneralUtils().UpdateDisplay();
        }

        // Rende visibili/non visibili tutti i 3D del BIM
        public static void SetVisibility(List<Obj3D> o3d, bool visible)
        {
            // Applies one of two prebuilt arrays, Visibile 1 or Visibile 0, to each entity, then
            // unlocks, refreshes the display and calls _SetFocusMainWindow.
            CADFactory.GetGeneralUtils().LockCurDoc(true);

            CADDatoArrayMgd inv = new CADDatoArrayMgd();
            CADDatoArrayMgd vis = new CADDatoArrayMgd();
            inv.Add((int)eCADEntityField.Visibile, 0);
            vis.Add((int)eCADEntityField.Visibile, 1);

            foreach (var l in o3d)
            {
                if (visible)
                    l.EntId.SetDato(vis);
                else
                    l.EntId.SetDato(inv);
            }

            CADFactory.GetGeneralUtils().LockCurDoc(false);
            CADFactory.GetGeneralUtils().UpdateDisplay();
            _SetFocusMainWindow();
        }

        // Imposta la trasparenza di tutti i 3D del BIM
        public static void SetTransparency(List<Obj3D> o3d, int transparency)
        {
            // Values outside 0..255 are ignored before the document is locked, so nothing changes.
            if (transparency < 0 || transparency > 255) return;

            var gu = CADFactory.GetGeneralUtils();
            gu.LockCurDoc(true);

            CADDatoArrayMgd trasp = new CADDatoArrayMgd();
            trasp.Add((int)eCADEntityField.Trasparenza, transparency);

            // The same array instance is applied to every entity.
            o3d.ForEach(t => t.EntId.SetDato(trasp));

            gu.LockCurDoc(false);
            gu.UpdateDisplay();
        }

        /// <summary>
        /// Prompts for a selection and sorts each picked entity into sm's lists by type, layer,
        /// block name and extended data. It returns the selection result, or -1 if any entity lay
        /// on an unexpected layer; sorting still goes on after a -1.
        /// </summary>
        public static int SelectAndLoadSigns(ref SignManager sm, IDizionarioMgd diz)
        {
            int ret = 0;
            var eu = CADFactory.GetEntityUtils();
            var gu = CADFactory.GetGeneralUtils();

            CADDatoArrayMgd out_c = new CADDatoArrayMgd();
            CADDatoArrayMgd inp_c = new CADDatoArrayMgd();
            // The "<or" and "or>" markers bracket the five type codes, so the selection accepts an
            // entity of any one of these types.
            inp_c.Add((int)eCADGroupCode.LISTA_ENTITA_OR, "<or");
            inp_c.Add((int)eCADFields.TIPO, "INSERT");
            inp_c.Add((int)eCADFields.TIPO, "POLYLINE");
            inp_c.Add((int)eCADFields.TIPO, "SOLID");
            inp_c.Add((int)eCADFields.TIPO, "TEXT");
            inp_c.Add((int)eCADFields.TIPO, "IMAGE");
            inp_c.Add((int)eCADGroupCode.LISTA_ENTITA_OR, "or>");
            gu.Prompt(diz.TrMsg("\nSelezionare la segnaletica 2D..."));
            ret = eu.SSGetEntity(out_c, null, null, null, inp_c, (int)eCADErrors.CAD_NO_ERROR);

            // A 0 from the selection call ends the method before sm is touched.
            if (ret == 0) return ret;

            // One counter serves every BlkV category, so keys follow selection order across all
            // categories; for example a first danger sign gets key 0 and a following prohibition
            // sign gets key 1.
            int indiceIntegr = 0;
            foreach (var item in out_c)
            {
                var tipoId = item.GetEntityID();

                // Only entities whose graphical type is POLYLINE are used; entities on the old or
                // merged vertical layers are skipped without error.
                if (tipoId is IPolylineIDMgd)
                {
                    if (tipoId.GetGraphicalType() == (int)CADGraphicalTypes.POLYLINE)
                    {
                        string layer = "";
                        tipoId.GetLayer(ref layer);
                        // Old: POLYLINE_V (NON USATO PIU')
                        if (layer.ToUpper() == SignManager.LayerVerticalPolyTxt) continue;

                        // New: Merged H+V
                        if (SignManager.LayersVerticalSign2D.Contains(layer.ToUpper())) continue;
                        // The horizontal layer test uses the upper-cased name; a polyline on any
                        // other layer sets ret to -1.
                        if (layer.ToUpper() == SignManager.LayerHorizontal2D)
                            sm.PolyH.Add((IPolylineIDMgd)tipoId);
                        else
                            ret = -1;
                    }
                }
                else if (tipoId is IBlockRefIDMgd)
                {
                    IBlockRefIDMgd blkId = (IBlockRefIDMgd)tipoId;
                    CADDatoArrayMgd market = new CADDatoArrayMgd();
                    // Both extended data sets are read up front: CD-C_SEGPAV decides the
                    // advance-warning case, and CD-C_SEGDIR only splits the identification signs.
                    blkId.GetXData("CD-C_SEGDIR", market);
                    CADDatoArrayMgd mpave = new CADDatoArrayMgd();
                    blkId.GetXData("CD-C_SEGPAV", mpave);
                    string blkName = GetBlockName(blkId);
                    // Blocks named SUPPORTO_SEGN, in any case, are taken as poles and skip every
                    // other test.
                    if (blkName.ToUpper() == "SUPPORTO_SEGN")
                    {
                        sm.BlkPali2D.Add(blkId);
                        continue;
                    }
                    // The tests run in order: horizontal symbols first, then any block carrying
                    // CD-C_SEGPAV data becomes PREAV_V whatever its name, then the named
                    // categories; a block matching none of them is left out without changing ret.
                    if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.SIMBOLI_H))
                    {
                        sm.BlkH.Add(blkId);
                    }
                    else if (mpave.GetCount() > 0)
                    {
                        sm.BlkV[SignResources.RES_TYPE.PREAV_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.PERICOLO_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.PERICOLO_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.PRECEDENZA_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.PRECEDENZA_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.DIVIETO_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.DIVIETO_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.OBBLIGO_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.OBBLIGO_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.ALBERGHIERO_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.ALBERGHIERO_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.UTILI_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.UTILI_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.USOCORSIE_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.USOCORSIE_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.VARCORSIE_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.VARCORSIE_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.TEMP_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.TEMP_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.COMP_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.COMP_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.DIREZIONE_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.DIREZIONE_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.IDENT_V))
                    {
                        // An identification block that carries CD-C_SEGDIR data goes to
                        // IDENT_DIR_V instead of IDENT_V.
                        if (market.GetCount() == 0)
                        {
                            sm.BlkV[SignResources.RES_TYPE.IDENT_V].Add(indiceIntegr++, blkId);
                        }
                        else
                        {
                            sm.BlkV[SignResources.RES_TYPE.IDENT_DIR_V].Add(indiceIntegr++, blkId);
                        }
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.INTEG_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.INTEG_V].Add(indiceIntegr++, blkId);
                    }
                    else if (sm.IsBlockResource(blkName, SignResources.RES_TYPE.PREAV_FRECCE_V))
                    {
                        sm.BlkV[SignResources.RES_TYPE.PREAV_FRECCE_V].Add(indiceIntegr++, blkId);
                    }
                }
                else if (tipoId.GetGraphicalType() == (int)CADGraphicalTypes.IMAGE)
                {
                    CADDatoArrayMgd mpave = new CADDatoArrayMgd();
                    tipoId.GetXData("CD-C_SEGPAV", mpave);
                    // Images are kept as symbols only when they carry no CD-C_SEGPAV data.
                    if (mpave.GetCount() <= 0)
                        sm.ImageSimbols.Add(tipoId);
                }
                else if (tipoId.GetGraphicalType() == (int)CADGraphicalTypes.TEXT)
                {
                    string layer = "";
                    tipoId.GetLayer(ref layer);
                    // The horizontal layer is compared as stored while the vertical list is
                    // checked with the upper-cased name; text on any other layer sets ret to -1
                    // and is skipped.
                    if (layer != SignManager.LayerHorizontal2D && !SignManager.LayersVerticalSign2D.Contains(layer.ToUpper()))
                    {
                        ret = -1;
                        continue;
                    }
                    CADDatoArrayMgd dato = new CADDatoArrayMgd();
                    dato.Add((int)eCADFields.TEXTSTRING);
                    tipoId.GetDato(dato);
                    // The text is lower-cased before the check, and only texts that
                    // IsBlockIscrizione accepts are added to TxtH.
                    string lineText = dato[0].GetStringa().ToLower();
                    if (sm.IsBlockIscrizione(lineText))
                        sm.TxtH.Add(tipoId);
                }
                else if (tipoId.GetGraphicalType() == (int)CADGraphicalTypes.SOLID)
                {
                    string layer = "";
                    tipoId.GetLayer(ref layer);
                    // Solids on the horizontal layer go to SolidH; any other solid needs
                    // CD-C_SEGPAV data.
                    if (layer == SignManager.LayerHorizontal2D)
                    {
                        sm.SolidH.Add(tipoId);
                    }
                    else
                    {
                        CADDatoArrayMgd mpave = new CADDatoArrayMgd();
                        tipoId.GetXData("CD-C_SEGPAV", mpave);
                        // The second element decides the list: "SOLID_BOUND" goes to
                        // SolidPreavvisoBound, "SOLID" is left out, and any other value goes to
                        // SolidPreavvisoIntegBound. A solid without this data sets ret to -1.
                        if (mpave.GetCount() > 0)
                        {
                            ////////////preavviso e integrativi di preavviso		
                            if (mpave[1].GetStringa() == "SOLID_BOUND")
                                sm.SolidPreavvisoBound.Add(tipoId);
                            else if (mpave[1].GetStringa() != "SOLID")
                                sm.SolidPreavvisoIntegBound.Add(tipoId);
                        }
                        else
                        {
                            ret = -1;
                        }
                    }
                }

            }
            // ret is still the selection result unless some entity set it to -1.
            return ret;
        }
    }
}
