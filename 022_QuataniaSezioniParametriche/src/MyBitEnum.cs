using Quatania.CDEngineeringMix.Sezione;

namespace Quatania.SezioniParametriche
{
    /// <summary>The laws of a vertex as a set of TipoLegge bits.</summary>
    public class MyBitEnum
    {
        readonly int _bits;

        public MyBitEnum(int bits)
        {
            _bits = bits;
        }

        public bool has(TipoLegge legge)
        {
            return (_bits & (int)legge) != 0;
        }
    }
}
