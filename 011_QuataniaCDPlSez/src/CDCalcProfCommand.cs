/*
 * Both Start methods build a command whose constructor first checks that CD is initialized. If it
 * is, the constructor loads the cdplsez.dll dictionary and passes it with a mode to CdCalcProf.
 * Start uses the caller's activation type as the mode, while Start2 and the parameterless
 * constructor pass -1.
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
    public class CDCalcProfCommand {
        public static void Start(int activationType) {
            new CDCalcProfCommand(activationType);
        }

        public static void Start2() {
            new CDCalcProfCommand();
        }

        public CDCalcProfCommand(int mode) {
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato()) {
                return;
            }

            IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("cdplsez.dll");
            // The created CdCalcProf is not kept by this command.
            new CdCalcProf(diz, mode);
        }

        public CDCalcProfCommand() {
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato()) {
                return;
            }

            IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("cdplsez.dll");
            // The fixed mode -1 is what separates this path from Start, which forwards the
            // activation type.
            new CdCalcProf(diz, -1);
        }
    }
}
