namespace Idraulica
{
    /// <summary>
    /// Value type, so assignment copies both fields; default is X = 0, Y = 0.
    /// </summary>
    public struct sp_coords
    {
        /// <summary>
        /// coordinate X
        /// </summary>
        public double X;
        /// <summary>
        /// coordinate Y
        /// </summary>
        public double Y;
    }
}
