using Quatania.GenericDatoMgd;

namespace Quatania.CADInterfaceMgd
{
    /// <summary>General services of the CAD program: the product's folder, symbols, commands, prompts.</summary>
    public partial interface IGeneralUtilsMgd
    {
        /// <summary>Group codes of the selection filters and of the symbol lists.</summary>
        public enum CdCADCostanti { ENTITYTYPECODE = 0, BLOCKNAME = 2, LAYERNAME = 8, DXFSTRINGA = 1000, OPENCURLY = 1002, XDATA = -3 }

        /// <summary>The product's support folder, ending with the separator.</summary>
        string GetCDPath();
        /// <summary>True once the product's licence was accepted.</summary>
        bool IsCDInizializzato();
        int SendToExecute(string command);
        int PostCommand(string command);
        /// <summary>Reads the CAD symbol <paramref name="name"/> into <paramref name="dati"/>; &gt; 0 when it exists.</summary>
        int GetSym(string name, CADDatoArrayMgd dati);
        int PutSym(string name, CADDatoArrayMgd dati);
        /// <summary>Reads a system variable; &gt; 0 when it exists.</summary>
        int GetVar(string name, CADDatoArrayMgd dati);
        /// <summary>CADMgdReturnValue.RetSuccess when a drawing is open.</summary>
        int GetCurDb(out IDatabaseMgd db);
        string GetCurDocFullFileName();
        int LockCurDoc(bool lockDoc);
        int UpdateDisplay();
        int Prompt(string message);
        /// <summary>Prompts return &gt; 0 when answered, 0 when cancelled.</summary>
        int GetPoint(Point3DMgd basePoint, string prompt, out Point3DMgd point);
        int GetString(int allowSpaces, string prompt, out string value);
        int GetReal(string prompt, ref double value);
        /// <summary>The entity of the active object (alignment, profile...), or null.</summary>
        IEntityIDMgd GetOggettoAttivo();
        /// <summary>Temporary vectors through the points of <paramref name="vertici"/>.</summary>
        int GrDraw(CADDatoArrayMgd vertici, int color, int highlight);
    }
}
