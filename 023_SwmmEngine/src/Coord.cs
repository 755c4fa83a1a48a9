/*
 * Holds a mutable pair of double coordinates; the parameterless constructor leaves both values at
 * zero.
 */
namespace SwmmEngine
{
	public class Coord
	{
		public Coord()
		{
		}

		
		public Coord(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		
		public double X
		{
			get
			{
				return this.x;
			}
			set
			{
				this.x = value;
			}
		}

		
		public double Y
		{
			get
			{
				return this.y;
			}
			set
			{
				this.y = value;
			}
		}

		
		private double x;

		
		private double y;
	}
}
