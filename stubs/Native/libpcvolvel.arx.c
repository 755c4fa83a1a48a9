/* Plain stand-in for the product's native module pcvolvel.arx (cut and fill volumes between a
   project mesh and a terrain model). The native engine is not available: CalculateMeshDTMVolume
   computes nothing, writes no result mesh and answers 0 (not the -1 of a failed mesh). */
#include <wchar.h>

int CalculateMeshDTMVolume(const wchar_t *handleMesh, const wchar_t *layerDTM) { (void)handleMesh; (void)layerDTM; return 0; }
