/* Plain stand-in for swmm5.dll (the EPA SWMM 5 engine and its output-file reader), which cannot be
 * had here and would outgrow all its callers. Nothing is simulated or read: open/start/end/report/
 * close succeed and do nothing; counts are zero (the model's objects are not counted); values are
 * zero; swmm_run and OpenSwmmOutFile answer a "nothing done" error code (nonzero), which the callers
 * already treat as a failed run / missing results. */
#include <string.h>

int swmm_getVersion(void) { return 52000; }
int swmm_run(const char *f1, const char *f2, const char *f3) { return 1; }
int swmm_open(const char *f1, const char *f2, const char *f3) { return 0; }
int swmm_start(int saveFlag) { return 0; }
int swmm_step(double *elapsedTime) { *elapsedTime = 0; return 0; }
int swmm_stride(int strideStep, double *elapsedTime) { *elapsedTime = 0; return 0; }
int swmm_end(void) { return 0; }
int swmm_report(void) { return 0; }
int swmm_close(void) { return 0; }
int swmm_getError(char *errMsg, int msgLen) { if (errMsg && msgLen > 0) errMsg[0] = 0; return 0; }
int swmm_getMassBalErr(float *runoff, float *flow, float *qual) { *runoff = *flow = *qual = 0; return 0; }
int swmm_getCount(int objType) { return 0; }
int swmm_getName(int objType, int index, char *name, int size) { if (name && size > 0) name[0] = 0; return 0; }
int swmm_getIndex(int objType, const char *name) { return -1; }
double swmm_getValue(int property, int index) { return 0; }
double swmm_getSavedValue(int property, int index, int period) { return 0; }
void swmm_decodeDate(double date, int *y, int *mo, int *d, int *h, int *mi, int *s, int *dow) { *y = 1900; *mo = *d = 1; *h = *mi = *s = 0; *dow = 1; }
int OpenSwmmOutFile(const char *outFile) { return 1; }
int GetSwmmResult(int iType, int iIndex, int vIndex, int period, float *value) { *value = 0; return 0; }
int GetOutParameter(int param, double *value) { *value = 0; return 0; }
void CloseSwmmOutFile(void) { }
