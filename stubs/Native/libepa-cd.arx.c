/* Plain stand-in for epa-cd.arx, the product's native EPANET module of the CAD program (writes a
 * network's EPANET input file, imports the report into the drawing, draws the network in 3D). It
 * would outgrow all its callers: nothing is written, imported or drawn, and each entry answers 0
 * ("nothing done"). The water-supply palette already handles it: with no input file written it
 * shows "Impossibile scrivere il file di input!" and runs no calculation. */
#include <stdint.h>

int ScriviInp(const uint16_t *file, const uint16_t *nomerete) { (void)file; (void)nomerete; return 0; }
int ImportaRpt(const uint16_t *file, const uint16_t *nomerete) { (void)file; (void)nomerete; return 0; }
int Create3DAcq(const uint16_t *nomeRete, int resolveInterf, double nDimX, double nDimY, double nh, double nSp, int select)
{ (void)nomeRete; (void)resolveInterf; (void)nDimX; (void)nDimY; (void)nh; (void)nSp; (void)select; return 0; }
