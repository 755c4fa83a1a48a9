/*
 * Runs the section calculation. Start sets the standard variables through utility.impostaVarStd,
 * builds the command, then restores them with utility.ripristinaVar. The constructor stops if CD
 * is not initialized; otherwise it hands the cdplsez.dll dictionary and the activation type, as
 * mode, to CdCalcSez.
 */
using Quatania.CDTranslatorMgd;
using Quatania.CDFoundationMix;
using Quatania.CDEngineeringMix;
using Quatania.CADFactoryMgd;
using Quatania.CDFoundationMix.Group;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Sezione;

namespace Quatania.CDPlSez {
    public class CDCalcSezCommand {
        public static void Start(int activationType) {
            utility.impostaVarStd();
            new CDCalcSezCommand(activationType);
            utility.ripristinaVar();
        }

        public CDCalcSezCommand(int mode) {
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato()) {
                return;
            }

            IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("cdplsez.dll");
            new CdCalcSez(diz, mode);
        }
    }
}
