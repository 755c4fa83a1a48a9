/*
 * Gathers matching drawing entities and opens GestDinForm on them, or loads the stored settings
 * into variables without any dialog. Start runs ShowForm, which selects entities through the
 * filter from creaFiltroSelezione and sorts the allocated objects by instance type into tracciati
 * and profili. It then hands both lists to the form, with the count of entities that could not be
 * allocated. InitVarDin instead goes through VarDin: it reads the file into a dictionary and
 * writes the totals out.
 */
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;
using Quatania.CDFoundationMix;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDEngineeringMix.Profilo;
using System.Collections.Generic;
using Quatania.GenericDatoMgd;
using System.Windows.Forms;

namespace Quatania.GestioneDinamicita
{
    public class GestDin
    {

        public static void Start()
        {
            GestDin gd = new GestDin();
            gd.ShowForm();
        }
        public static void InitVarDin()
        {
            GestDin gd = new GestDin();
            gd.InitVariable();
        }

        /// <summary>
        /// Passing a null TreeView makes leggiFile fill only the dictionary. Its return value is
        /// not checked, so SetVarValues runs even after a failed read.
        /// </summary>
        private void InitVariable()
        {
            VarDin varDin = new VarDin();

            Dictionary<string, int> varValues = new Dictionary<string, int> ();

            varDin.leggiFile(varValues, null);
            varDin.SetVarValues(varValues);
 
        }

        private void ShowForm()
        {
            // When the check reports not initialized, nothing is selected and no dialog appears.
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato()) return;
            IEntityUtilsMgd em = CADFactory.GetEntityUtils();
            CADDatoArrayMgd arList = new CADDatoArrayMgd();
            CADDatoArrayMgd filtAr = creaFiltroSelezione();
            // Mode "X" with the filter built below; arList receives the matching entities that the
            // progress form and loop work through.
            em.SSGetEntity(arList, "X", new CADDatoArrayMgd(), (Point3DMgd)null, filtAr, 10000);

            List<ITracciato> tracciati = new List<ITracciato>();
            List<IProfilo> profili = new List<IProfilo>();

            int countNotAllocable = 0;
            // The progress form is sized to the selection count and stepped once per entity, so it
            // reaches its end as the loop finishes.
            WaitForm wf = new WaitForm(arList.GetCount());
            wf.Show();
            wf.Refresh();
            foreach (CADDatoArrayMgd.CADDato ent in arList)
            {
                ICDObjectMgd obj = CDEngineeringFactory.allocaICDObject(ent.GetEntityID(), ICDObjectMgd.CdInterfaceTypes.CDENTITY);
                if (obj != null)
                {
                    // Only instance types 1300 and 1301 are kept. Any other allocated object is
                    // dropped without being counted, while a null allocation adds to
                    // countNotAllocable.
                    int istanceType = obj.getCDIstanceType();
                    if (istanceType == 1300)
                    {
                        tracciati.Add(obj as ITracciato);
                    }
                    if (istanceType == 1301)
                    {
                        profili.Add(obj as IProfilo);
                    }
                }
                else
                {
                    countNotAllocable++;
                }
                wf.PerformStep();
            }
            wf.Close();

            // The form gets the not-allocable count before its trees are loaded, and ShowDialog
            // blocks until the user closes it.
            GestDinForm f = new GestDinForm(countNotAllocable);
            f.caricaTreeViewEnt(tracciati, profili);
            f.caricaTreeViewGen();
            f.ShowDialog();
        }

        /// <summary>
        /// The outer OR matches CDTRACCIATO, a POLYLINE with the CD-PD app name, CDPROFILO, or the
        /// inner OR of a POLYLINE with flag 70 = 0 or an LWPOLYLINE, each with the CD-POLRR app
        /// name. Every "&lt;and" or "&lt;or" opens a group that its matching "and&gt;" or "or&gt;"
        /// closes, so adding or removing a term must keep the pairs balanced.
        /// </summary>
        private CADDatoArrayMgd creaFiltroSelezione()
        {
            CADDatoArrayMgd filter = new CADDatoArrayMgd();
            filter.Add(-4, "<or");

            filter.Add(-4, "<and");
            filter.Add(1001, "CD-CIVIL_DESIGN-CD-PD"); //AppName CD-CIVIL_DESIGN-CD-PD
            filter.Add(5020, "POLYLINE");
            filter.Add(-4, "and>");
            filter.Add(5020, "CDTRACCIATO");

            filter.Add(-4, "<or");
            filter.Add(-4, "<and");
            filter.Add(5020, "POLYLINE");
            filter.Add(70, 0);    //polyline2d flag 70=0
            filter.Add(1001, "CD-CIVIL_DESIGN-CD-POLRR");//AppName CD-CIVIL_DESIGN-CD-POLRR
            filter.Add(-4, "and>");
            filter.Add(-4, "<and");
            filter.Add(5020, "LWPOLYLINE");
            filter.Add(1001, "CD-CIVIL_DESIGN-CD-POLRR");//AppName CD-CIVIL_DESIGN-CD-POLRR
            filter.Add(-4, "and>");
            filter.Add(-4, "or>");

            filter.Add(5020, "CDPROFILO");
            filter.Add(-4, "or>");
            filter.Add(0);
            return filter;
        }

    }
}
