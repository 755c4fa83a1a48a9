using System.Collections.Generic;

namespace TALVIVIO
{
    /// <summary>
    /// The hydraulic works of the drawing that can get their 3D: sewer and water networks, culverts.
    /// </summary>
    public class Hydraulics
    {
        public List<Sewer> RetiSewer { get; } = new List<Sewer>();
        public List<Acq> RetiAcq { get; } = new List<Acq>();
        public List<Culvert> Cultverts { get; } = new List<Culvert>();
    }

    /// <summary>A sewer network. Its 3D is built by the sewer module, which is not part of this
    /// program: Create3D builds nothing here.</summary>
    public class Sewer
    {
        public string NomeRete { get; set; } = "";
        public bool IsUsed { get; set; }

        public int Create3D()
        {
            return 0;
        }
    }

    /// <summary>A water network. Its 3D is built by the network module, which is not part of this
    /// program: Create3D builds nothing here.</summary>
    public class Acq
    {
        public string NomeRete { get; set; } = "";
        public bool IsUsed { get; set; }

        public int Create3D()
        {
            return 0;
        }
    }

    /// <summary>A culvert of the HY8 module. Its 3D is built by that module, which is not part of
    /// this program: Create3D builds nothing here (0).</summary>
    public class Culvert
    {
        public string Nome { get; set; } = "";
        public string NomeTracciatoAssociato { get; set; } = "";
        public string Handle { get; set; } = "";
        public bool IsUsed { get; set; }

        public int Create3D()
        {
            return 0;
        }
    }
}
