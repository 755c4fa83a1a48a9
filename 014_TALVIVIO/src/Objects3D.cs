using System.Collections.Generic;
using Quatania.CDTranslatorMgd;

namespace TALVIVIO
{
    /// <summary>
    /// The 3D objects read from the drawing, and the layers they lie on.
    /// </summary>
    public class Objects3D
    {
        private IDizionarioMgd diz;

        public List<Obj3D> Objs3D { get; set; } = new List<Obj3D>();
        public List<string> LayerList { get; set; } = new List<string>();

        public Objects3D(IDizionarioMgd _diz)
        {
            diz = _diz;
        }
    }

    /// <summary>
    /// How far Define3DObjSingle extends the picked object's definition to the other selected ones:
    /// the index of FormDefineSingle3DObj's cb_ext.
    /// </summary>
    public enum EstendiDefinizioneType
    {
        NonEstendere = 0,
        EstendiInserimento,
        EstendiDefaultGlob,
        EstendiTipoOggetto,
        EstendiClassifica,
        EstendiMateriale,
        StrictEstendi,
        ModificaPosizione
    }

    /// <summary>
    /// A loft section drawn in 3D: its polyline, its order along the alignment and its side.
    /// </summary>
    public class PolySection
    {
        public Quatania.CADInterfaceMgd.IPolylineIDMgd id;
        public int SectionIndex;
        public int ElementSide;
    }

    /// <summary>
    /// One volume mesh's result: reference DTM, kind (cut, fill, neutral), volume and area.
    /// </summary>
    public class VolumeData
    {
        public string DTM { get; set; } = "";
        public string Tipo { get; set; } = "";
        public double Volume { get; set; }
        public double Area { get; set; }
    }

    /// <summary>
    /// The totals of one DTM for the volume report.
    /// </summary>
    public class VolumeReport
    {
        public string Model { get; set; } = "";
        public double TotStArea { get; set; }
        public double TotStVolume { get; set; }
        public double TotRiArea { get; set; }
        public double TotRiVolume { get; set; }
        public double TotNeArea { get; set; }
    }
}
