/*
 * Numbers the export kinds: two Word exports and one Excel export.
 */
namespace ReportVolumiViewer
{
    public enum TIPO_EXPORT
    {
        WORD_CALCVOL = 1,
        EXCEL_CALCVOL = 2,
        WORD_SRMOD = 3
    }
}
