/*
 * Declares the AMBIENTE enumeration, a set of four named values beginning with NONE.
 */
using acApp = Autodesk.AutoCAD.ApplicationServices.Application;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;

using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace Quatania.PaletteCivil
{
    public enum AMBIENTE
    {
        /// <summary>
        /// As the first member, NONE has value 0, so any AMBIENTE field left unassigned defaults to
        /// it.
        /// </summary>
        NONE,
        CD_PX,
        CD_SE,
        CD_RR
    }
 
}
