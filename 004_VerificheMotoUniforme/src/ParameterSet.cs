/*
 * Holds five tunable values (a ratio, step count, seed, tolerance and bias), each behind a plain
 * get/set property over a private field whose starting value comes from a generic Module1 call.
 */
using System.Runtime.CompilerServices;

internal class ParameterSet
{
	public double Ratio
	{
		get
		{
			return this.ratio;
		}
		set
		{
			this.ratio = value;
		}
	}

	public int Steps
	{
		get
		{
			return this.steps;
		}
		set
		{
			this.steps = value;
		}
	}

	public int Seed
	{
		get
		{
			return this.seed;
		}
		set
		{
			this.seed = value;
		}
	}

	public double Tolerance
	{
		get
		{
			return this.tolerance;
		}
		set
		{
			this.tolerance = value;
		}
	}

	public double Bias
	{
		get
		{
			return this.bias;
		}
		set
		{
			this.bias = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ParameterSet()
	{
	}

	/// <summary>
	/// Field initializers run before the empty constructor body, so every new instance starts with
	/// these Module1-supplied values until a caller assigns the properties.
	/// </summary>
	private int seed = Module1.qi<int>(-2137991130);

	private double tolerance = Module1.qh<double>(1208835839);

	private double bias = Module1.qj<double>(948086757);

	private int steps = Module1.qf<int>(2088269201);

	private double ratio = Module1.qg<double>(512035075);
}
