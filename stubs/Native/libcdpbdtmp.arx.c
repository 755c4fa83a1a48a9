/* Plain stand-in for the product's native module cdpbdtmp.arx (terrain model of the faces inside a
   closed polyline). The native engine is not available: InternalDtmPoly makes no faces. */
#include <wchar.h>

void InternalDtmPoly(const wchar_t *handle, const wchar_t *layDtm) { (void)handle; (void)layDtm; }
