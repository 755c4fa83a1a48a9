/*
 * Places 3D turnout drawings on the 2D turnouts of a rail alignment the user picks. From a TURNOUT
 * entry it takes the last path segment as the turnout family, requires a matching folder under
 * Rail\Turnouts, then loads the alignment's turnouts and its design profile. Each turnout whose
 * relative folder ends with that family name gets its 3D drawing inserted at the turnout point,
 * raised to the profile elevation and oriented by azimuth and slope angle. Failures return 0 with
 * ErrorMessage set; a failed selection returns -1 and sets no message.
 */
using CdTurnout;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDEngineeringMix;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using System;
using System.IO;
using System.Windows.Forms;

namespace TALVIVIO
{
    public class TurnoutPointObjectManager
    {
        public string ErrorMessage { get; set; } = "";
        public int InsertTurnout3DObjects(SinglePointObject spo, IDizionarioMgd diz)
        {
            int ret = 1;

            string folderName;
            // Both separators are accepted. A DwgFileName with neither fails here, because no
            // folder name can be cut out.
            int lastIndex = spo.DwgFileName.LastIndexOfAny(new[] { '\\', '/' });
            if (lastIndex < 0)
                return ThrowError(diz.TrMsg("Impossibile recuperare la cartella degli scambi 3D!"));
            folderName = spo.DwgFileName.Substring(lastIndex + 1);

            string pathCd = CADFactory.GetGeneralUtils().GetCDPath();
            if (!Directory.Exists(pathCd + "Rail\\Turnouts\\" + folderName))
                return ThrowError(diz.TrMsg("Impossibile recuperare la cartella degli scambi 2D!"));

            /// Seleziono tracciato
            ITracciato align = null;
            ret = CadHelper.SelectRailAlignment(ref align, diz.TrMsg("Seleziona tracciato: "), diz.TrMsg("Il tracciato selezionato non è di tipo FERROVIARIO"));
            // CadHelper returning 0 means no usable rail alignment was selected.
            if (ret == 0)
                return -1;
            
            /// Carico scambi
            TurnoutManager tm = new TurnoutManager(pathCd, align);
            tm.LoadTurnoutResources();
            tm.LoadTurnoutsFromDrawing(null, true);

            if (tm.AlignmentTurnouts.Count == 0)
                return ThrowError(diz.TrMsg("Il tracciato selezionato non contiene nessuno scambio 2D!"));
            /// carico tutti gli elementi di profilo
            if (tm.GetProfilo() == null)
                return ThrowError(diz.TrMsg("Profilo di progetto non trovato!"));

            foreach (TurnoutElement te in tm.AlignmentTurnouts)
            {
                // Case-insensitive suffix match on the 2D turnout's folder selects which turnouts
                // belong to this 3D family.
                if(te.DwgFile.DwgCDRelativeFolder.ToLower().EndsWith(folderName.ToLower()))
                {
                    string fName = spo.DwgFileName + "\\" + te.DwgFile.DwgName + "_3D.dwg";
                    // Back-direction drawings live in a Back subfolder; their lowercased name has
                    // "_back" turned into "_3d_back", so "tr60_back" becomes
                    // Back\tr60_3d_back.dwg.
                    if (te.DwgFile.TurnoutDir == (int)TurnoutDirection.Back)
                        fName = spo.DwgFileName + "\\Back\\" + te.DwgFile.DwgNameBack.ToLower().Replace("_back","_3d_back") + ".dwg";

                    Point3DMgd ptIns = te.Point;
                    ptIns.z = te.ProfileElevation;
                    double azimuth = te.Azimuth;
                    // Atan converts the profile gradient to an angle in radians: a gradient of
                    // 0.01 gives about 0.0099997.
                    double slope = Math.Atan(te.ProfileSlope);
                    ret = CadUtility.InsertSpecialObject3D_Turnout(fName, ptIns, azimuth, slope);
                    // A missing file only shows a message and the loop goes on. The returned value
                    // is the last insertion's result, and stays CadHelper's value if no turnout
                    // matched.
                    if(ret < 0)
                    {
                        MessageBox.Show(null, fName + "\n\n" + diz.TrMsg("File non trovato!"), "CIVIL Design");
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Does not throw: it stores the message for the caller and returns the 0 failure code.
        /// </summary>
        private int ThrowError(string err)
        {
            ErrorMessage = err;
            return 0;
        }
    }
}
