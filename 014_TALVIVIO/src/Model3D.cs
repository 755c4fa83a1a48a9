using System.Collections.Generic;
using System.Linq;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.GenericDatoMgd;

namespace TALVIVIO
{
    /// <summary>
    /// A 3DFACE of a "3D_" layer made by the section programs: its layer and colour, the id of the
    /// 3D object it belongs to, its block and chainage, and the internal name of its alignment.
    /// </summary>
    public class Model3DElement
    {
        public string Layer { get; set; } = "";
        public int ColorIndex { get; set; }
        public int Obj3DId { get; set; }
        public string Blocco { get; set; } = "";
        public double Prog { get; set; }
        public IEntityIDMgd EntID { get; set; }
        public string TracInternalName { get; set; } = "";
        public bool IsUsed { get; set; }
    }

    /// <summary>
    /// The object ids of one block of a layer.
    /// </summary>
    public class BlockIds
    {
        public string BlockName { get; set; } = "";
        public List<int> Ids { get; set; } = new List<int>();
    }

    /// <summary>
    /// The 3DFACEs of the "3D_" layers, by layer, block and alignment: each 3D object is the faces
    /// of one layer, object id and alignment.
    /// </summary>
    public class Model3D
    {
        public bool RPM { get; }
        /// <summary>The alignment loaded alone when not in RPM mode.</summary>
        public ITracciato TracNotFull { get; set; }
        public List<Model3DElement> Elements { get; } = new List<Model3DElement>();
        public Dictionary<string, List<int>> Lay_ids { get; } = new Dictionary<string, List<int>>();
        public Dictionary<string, List<BlockIds>> LayBlock_ids { get; } = new Dictionary<string, List<BlockIds>>();
        /// <summary>The layer's off/frozen state: 0 when it is on.</summary>
        public Dictionary<string, int> Lay_state { get; } = new Dictionary<string, int>();
        /// <summary>Internal name of each alignment met -> its name.</summary>
        public Dictionary<string, string> TracNames { get; } = new Dictionary<string, string>();

        public Model3D(bool rpm)
        {
            RPM = rpm;
        }

        /// <summary>
        /// Gives each internal name met its alignment's name (the internal name itself when the
        /// alignment is not in the drawing).
        /// </summary>
        public void LoadTracNames()
        {
            var alignments = CadUtility.GetAllAlignments(true);
            foreach (string nix in TracNames.Keys.ToList())
            {
                TracNames[nix] = nix;
                foreach (ITracciato tr in alignments)
                {
                    DatoMgd dNix = new DatoMgd((int)ITracciatoMgd.TracciatoSchema.NIX);
                    DatoMgd dNome = new DatoMgd((int)ITracciatoMgd.TracciatoSchema.NOME);
                    tr.getDato(dNix);
                    tr.getDato(dNome);
                    if (dNix.stringa == nix)
                        TracNames[nix] = dNome.stringa;
                }
            }
            alignments.ForEach(t => t.liberaPtr());
        }

        /// <summary>The used faces grouped into 3D objects (alignment, layer, object id).</summary>
        public List<List<Model3DElement>> GetAllUsedObjectsElements()
        {
            return Elements.Where(t => t.IsUsed).GroupBy(t => new { t.TracInternalName, t.Layer, t.Obj3DId }).Select(g => g.ToList()).ToList();
        }

        public CADDatoArrayMgd GetObject3DFaces(List<Model3DElement> obj)
        {
            CADDatoArrayMgd faces = new CADDatoArrayMgd();
            int i = 0;
            obj.ForEach(t => faces.Add(i++, t.EntID));
            return faces;
        }

        /// <summary>The length of the object along its alignment: the span of its faces' chainages.</summary>
        public double GetObject3DLength(List<Model3DElement> obj)
        {
            return obj.Count == 0 ? 0 : obj.Max(t => t.Prog) - obj.Min(t => t.Prog);
        }
    }
}
