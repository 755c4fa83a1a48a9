/* Plain stand-in for the product's native module cd_pdpro.arx (profile extraction from a terrain
   model). The native engine is not available: CDCalcProf does nothing and draws no profile. */
#include <wchar.h>

void CDCalcProf(const wchar_t *handleTr, int PlRifPl, int modello, int modl, int profmod, int profcart,
                int nopuntiall, int profsez, int ver_ridotta, double passolarco, double distmediapunti,
                const wchar_t *LayPlRif, const wchar_t *NomePlRif, const wchar_t *laymod, const wchar_t *laysez) { }

/* Pol2dMod drapes a polyline on the faces of a layer: not available, no draped polyline is made. */
void Pol2dMod(const wchar_t *handle, const wchar_t *layDTM, int noptall) { (void)handle; (void)layDTM; (void)noptall; }
