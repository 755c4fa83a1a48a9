/*
 * Computes numeric results from double inputs that callers assign through properties before
 * calling the compute methods. ComputeBase and ComputeAlternate store their results in Result and
 * SecondaryResult and also return them. RunStateMachine picks one of four formulas by mode, writes
 * Response and returns a status code. ComputeAlternate reads Response, so a successful
 * RunStateMachine call before it supplies that input.
 */
using App.Core;
using System.Runtime.CompilerServices;

internal class Simulation
{
	public double Result
	{
		get
		{
			return this.result;
		}
		set
		{
			this.result = value;
		}
	}

	public double SecondaryResult
	{
		get
		{
			return this.secondaryResult;
		}
		set
		{
			this.secondaryResult = value;
		}
	}

	public double Rate
	{
		get
		{
			return this.rate;
		}
		set
		{
			this.rate = value;
		}
	}

	public double Scale
	{
		get
		{
			return this.scale;
		}
		set
		{
			this.scale = value;
		}
	}

	public double Depth
	{
		get
		{
			return this.depth;
		}
		set
		{
			this.depth = value;
		}
	}

	public double Weight
	{
		get
		{
			return this.weight;
		}
		set
		{
			this.weight = value;
		}
	}

	public double Phase
	{
		get
		{
			return this.phase;
		}
		set
		{
			this.phase = value;
		}
	}

	public double Response
	{
		get
		{
			return this.response;
		}
		set
		{
			this.response = value;
		}
	}

	public double Offset
	{
		get
		{
			return this.offset;
		}
		set
		{
			this.offset = value;
		}
	}

	public double Threshold
	{
		get
		{
			return this.threshold;
		}
		set
		{
			this.threshold = value;
		}
	}

	public double UpperBound
	{
		get
		{
			return this.upperBound;
		}
		set
		{
			this.upperBound = value;
		}
	}

	public double LowerBound
	{
		get
		{
			return this.lowerBound;
		}
		set
		{
			this.lowerBound = value;
		}
	}

	public double Limit
	{
		get
		{
			return this.limit;
		}
		set
		{
			this.limit = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public double ComputeBase()
	{
		// Product of Scale, Rate and Depth, scaled by two Module1-supplied constants; storing it
		// in Result means a later read of Result gives this same number.
		this.Result = this.Scale * this.Rate * this.Depth * Module1.qh<double>(1785960498) / Module1.qj<double>(2022259700);
		return this.Result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public double ComputeAlternate()
	{
		// Response is raised to a power of Phase minus a constant, so its current value, possibly
		// set by RunStateMachine, directly shapes this result.
		this.SecondaryResult = this.Scale * this.Rate * this.Weight * Calls.Pow.Invoke(this.Response, this.Phase - Module1.qf<double>(-574485299)) * Module1.qh<double>(1785960498) / Module1.qi<double>(-932798642);
		return this.SecondaryResult;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int RunStateMachine(int mode)
	{
		// Starting status equals the code case 3 assigns on failure.
		int status = Module1.qh<int>(-1500551687);
		switch (mode)
		{
		case 0:
			// Rate and the UpperBound minus LowerBound span must both exceed Module1 thresholds
			// before they reach the square roots and the divisor; on failure, Response keeps its
			// previous value and only the status changes.
			if (!(this.Rate <= Module1.qj<double>(-2110470672)) && !(this.UpperBound - this.LowerBound <= Module1.qi<double>(-17094302)))
			{
				this.Response = (Module1.qh<double>(771453218) * Calls.Sqrt.Invoke(this.Rate / Module1.qf<double>(-795762891)) + Module1.qh<double>(1688764360) * this.Offset) / (Module1.qf<double>(155220859) * Calls.Sqrt.Invoke(this.UpperBound - this.LowerBound));
				status = Module1.qg<int>(-1813522258);
			}
			else
			{
				status = Module1.qg<int>(-395956309);
			}
			break;
		case 1:
			// Rate, Offset and Threshold must each exceed a threshold; Threshold then feeds the
			// square root in the divisor.
			if (this.Rate > Module1.qg<double>(-976760348) && this.Offset > Module1.qf<double>(-384288549) && this.Threshold > Module1.qg<double>(-976760348))
			{
				this.Response = Module1.qj<double>(-206342410) * Calls.Pow.Invoke(this.Rate * this.Offset / Module1.qj<double>(-1826987174), Module1.qg<double>(-2053829528)) / Calls.Sqrt.Invoke(this.Threshold);
				status = Module1.qg<int>(-1813522258);
			}
			else
			{
				status = Module1.qg<int>(-395956309);
			}
			break;
		case 2:
			// Only Rate is checked here, and success returns a status from a different Module1
			// call than cases 0 and 1 use.
			if (this.Rate <= Module1.qf<double>(-384288549))
			{
				status = Module1.qg<int>(-395956309);
			}
			else
			{
				this.Response = Module1.qf<double>(-34975891) * Calls.Sqrt.Invoke(this.Rate / Module1.qj<double>(-1826987174)) * Module1.qi<double>(1188098186);
				status = Module1.qj<int>(280368362);
			}
			break;
		case 3:
			// Case 3 reads the backing fields directly; since the properties only forward to them,
			// the values match the property values.
			if (this.Offset > Module1.qh<double>(674257080) && this.Threshold > Module1.qj<double>(-2110470672) && !(this.limit <= Module1.qf<double>(-384288549)))
			{
				// Weight and Offset are rescaled into locals first; the guard above keeps limit
				// from being at or below its threshold before it is used as a divisor.
				double scaledWeight = this.weight / Module1.qh<double>(-1494499518);
				double scaledOffset = this.offset * Module1.qi<double>(2065405732);
				this.Response = Calls.Pow.Invoke(Module1.qj<double>(-85095836) * Calls.Pow.Invoke(scaledOffset / this.limit, Module1.qh<double>(1980352774)) / (Calls.Pow.Invoke(Module1.qf<double>(-985959641), (Module1.qj<double>(-773309406) - this.phase) * Module1.qj<double>(1535548928)) * Calls.Pow.Invoke(scaledWeight, Module1.qj<double>(1535548928)) * Calls.Pow.Invoke(this.threshold, Module1.qg<double>(781302370))), Module1.qf<double>(-574485299) / (Module1.qg<double>(15769934) + Module1.qj<double>(1535548928) * this.phase));
				// The outer power result is then divided by the same Module1 call that
				// ComputeAlternate divides by.
				this.Response /= Module1.qi<double>(-932798642);
				status = Module1.qi<int>(677072376);
			}
			else
			{
				status = Module1.qh<int>(-1500551687);
			}
			break;
		default:
			// Any other mode still overwrites Response with a Module1 value and returns its own
			// status, so an unknown mode does change state.
			this.Response = Module1.qf<double>(-384288549);
			status = Module1.qj<int>(-894555980);
			break;
		}
		return status;
	}

	private double result;

	private double secondaryResult;

	private double rate;

	private double scale;

	private double depth;

	private double weight;

	private double phase;

	private double response;

	private double offset;

	private double threshold;

	private double upperBound;

	private double lowerBound;

	private double limit;
}
