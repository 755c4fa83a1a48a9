/* Plain stand-in for the product's native module cd_pd_2.arx (section extraction of CDCalcSez).
   The native engine is not available: picking an alignment answers 0 (none picked), counts are
   zero and extraction reports nothing done; CdCalcSez ends on these codes as it does on a cancel. */
#include <wchar.h>

int CDCalcSez_SelezionaTracciato(wchar_t *tracName, int mode) { if (tracName) tracName[0] = 0; return 0; }
int CDCalcSez_CaricaSezioni(const wchar_t *layer) { return 0; }
void CDCalcSez_LiberaTracciato(void) { }
int CDCalcSez_SetImpostazioni(void *settings) { return 0; }
void CDCalcSez_GetDatiSez(int index, wchar_t *nome, double *prog) { if (nome) nome[0] = 0; if (prog) *prog = 0; }
int CDCalcSez_GetSezCount(void) { return 0; }
void CDCalcSez_SetDatiSez(int index, int flagSN) { }
int CDCalcSez_EstraiSezioni(void) { return 0; }
