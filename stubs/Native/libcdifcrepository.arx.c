/* Stand-in for cdifcrepository.arx, the native IFC module of CDIFCApp (007): the export and the
   import run up to it, and it answers "nothing done". A model begins (init 1) but takes no
   element, facility, part, interference or aggregation (0), so the export ends on the caller's
   error message and writes no file; a read finds no importable element type (count 0), so the
   import stops with the caller's warning. Settings mirrors CDIFCApp.Settings (007). */
#include <stdint.h>

typedef const uint16_t *wstr;
typedef struct
{
    int isFull, representationType, isCDPunto;
    double pointThick, polyThick;
    int isPolyPntSolid;
    wstr givenName, familyName, organization, ifcVer;
    int importExistGeom, importExistProp, importNew, import3DRepresentionType, alignment_exports, isTraslazione;
    double X_vect, Y_vect, Z_vect;
    int spaceDecomposition, splitLV_ByLayer;
} Settings;

int unmanagedInitIFCModel(wstr name, Settings s) { return 1; }
int unmanagedAddElementToIFCModel(int type, wstr value, Settings s, wstr lvSpace) { return 0; }
int unmanagedFinalizeIFCModel(int type) { return 0; }
int unmanagedWriteIFC(wstr file) { return 0; }
int unmanagedFreeModel(void) { return 1; }
int unmanagedReadIFC(wstr file, Settings s, int *types) { *types = 0; return 1; }
int unmanagedGetIfcImpElementName(int i, uint16_t *name) { return 0; }
int unmanagedRemoveIfcImpElementName(int i) { return 0; }
int unmanagedSetIfcImpElementName(int i, wstr name) { return 0; }
int unmanagedImportIfcModel(Settings s) { return 0; }
int unmanagedGetIfcElementsCount(int *exists, int *news) { *exists = *news = 0; return 1; }
int unmanagedAddFacility(int type, wstr name, wstr internalName, wstr predefined) { return 0; }
int unmanagedAddFacilityPart(int type, wstr usage, wstr part, wstr id, wstr dest, wstr name, wstr desc) { return 0; }
int unmanagedSetInterference(wstr related, wstr relating, wstr kind) { return 0; }
int unmanagedAddAggregation(wstr name, wstr type, wstr guid, wstr trac, wstr space) { return 0; }
