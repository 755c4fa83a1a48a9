/*
 * Holds one node's summary values as a mutable record, covering depths, inflows, volumes, outfall,
 * flooding, surcharge and storage figures. Every property reads or writes its backing field
 * directly with no validation, so NaN, negative or null values pass through unchanged, and setting
 * one property never updates another. Doubles start at zero and strings start from Module1 calls,
 * so an unfilled instance reports zero for every numeric figure.
 */
namespace SwmmEngine
{
	public class SW_NodeResult
	{
		private double averageDepth;

		private double maxDepth;

		private string id = Module1.aae<string>(960057637);

		/// <summary>
		/// element and depthTime start from the same Module1 call, as element and time do in
		/// SW_LinkResult, so the two fields hold equal starting values until one is set.
		/// </summary>
		private string element = Module1.aac<string>(-1301826456);

		private double maxHead;

		private string depthTime = Module1.aac<string>(-1301826456);

		private double maxLateralInflow;

		private double maxTotalInflow;

		/// <summary>
		/// flowTime is seeded by a different Module1 call than depthTime, so the two time strings
		/// need not start equal.
		/// </summary>
		private string flowTime = Module1.aaf<string>(1825094787);

		private double lateralVolume;

		private double totalVolume;

		public double AverageDepth
		{
			get
			{
				return this.averageDepth;
			}
			set
			{
				this.averageDepth = value;
			}
		}

		public double MaxDepth
		{
			get
			{
				return this.maxDepth;
			}
			set
			{
				this.maxDepth = value;
			}
		}

		public double MaxHead
		{
			get
			{
				return this.maxHead;
			}
			set
			{
				this.maxHead = value;
			}
		}

		public string DepthTime
		{
			get
			{
				return this.depthTime;
			}
			set
			{
				this.depthTime = value;
			}
		}

		public double MaxLateralInflow
		{
			get
			{
				return this.maxLateralInflow;
			}
			set
			{
				this.maxLateralInflow = value;
			}
		}

		public double MaxTotalInflow
		{
			get
			{
				return this.maxTotalInflow;
			}
			set
			{
				this.maxTotalInflow = value;
			}
		}

		public double LateralVolume
		{
			get
			{
				return this.lateralVolume;
			}
			set
			{
				this.lateralVolume = value;
			}
		}

		public double TotalVolume
		{
			get
			{
				return this.totalVolume;
			}
			set
			{
				this.totalVolume = value;
			}
		}

		public string FlowTime
		{
			get
			{
				return this.flowTime;
			}
			set
			{
				this.flowTime = value;
			}
		}

		/// <summary>
		/// Numeric fields are declared in groups between the properties; their position has no
		/// effect on the properties, and as doubles without initializers they all start at zero.
		/// </summary>
		private double storageMaxOutflow;

		private double outfallAvgFlow;

		private double outfallMaxFlow;

		private double outfallTotVol;

		public double OutfallAvgFlow
		{
			get
			{
				return this.outfallAvgFlow;
			}
			set
			{
				this.outfallAvgFlow = value;
			}
		}

		public double OutfallMaxFlow
		{
			get
			{
				return this.outfallMaxFlow;
			}
			set
			{
				this.outfallMaxFlow = value;
			}
		}

		public double OutfallTotVol
		{
			get
			{
				return this.outfallTotVol;
			}
			set
			{
				this.outfallTotVol = value;
			}
		}

		private double hoursFlooded;

		private double maxFloodRate;

		private double totFloodVolume;

		private double storageAvgVolume;

		private double storageAvgPcntFull;

		private double storageMaxVolume;

		private double storageMaxPcntFull;

		public string Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public string Element
		{
			get
			{
				return this.element;
			}
			set
			{
				this.element = value;
			}
		}

		public double StorageAvgVolume
		{
			get
			{
				return this.storageAvgVolume;
			}
			set
			{
				this.storageAvgVolume = value;
			}
		}

		public double StorageAvgPcntFull
		{
			get
			{
				return this.storageAvgPcntFull;
			}
			set
			{
				this.storageAvgPcntFull = value;
			}
		}

		public double StorageMaxVolume
		{
			get
			{
				return this.storageMaxVolume;
			}
			set
			{
				this.storageMaxVolume = value;
			}
		}

		public double StorageMaxPcntFull
		{
			get
			{
				return this.storageMaxPcntFull;
			}
			set
			{
				this.storageMaxPcntFull = value;
			}
		}

		/// <summary>
		/// StorageTime reads a field declared at the end of the class; C# resolves members
		/// regardless of position, and that field's initializer runs with the others before any
		/// constructor body, so a fresh instance already holds the seeded value.
		/// </summary>
		public string StorageTime
		{
			get
			{
				return this.storageTime;
			}
			set
			{
				this.storageTime = value;
			}
		}

		public double StorageMaxOutflow
		{
			get
			{
				return this.storageMaxOutflow;
			}
			set
			{
				this.storageMaxOutflow = value;
			}
		}

		public double HoursFlooded
		{
			get
			{
				return this.hoursFlooded;
			}
			set
			{
				this.hoursFlooded = value;
			}
		}

		public double MaxFloodRate
		{
			get
			{
				return this.maxFloodRate;
			}
			set
			{
				this.maxFloodRate = value;
			}
		}

		public double TotFloodVolume
		{
			get
			{
				return this.totFloodVolume;
			}
			set
			{
				this.totFloodVolume = value;
			}
		}

		/// <summary>
		/// The surcharge and rim figures are independent of the flooding and storage fields; none
		/// is derived from depths or heads here, so callers must supply each one.
		/// </summary>
		private double maxPondedDepth;

		private double hoursSurcharged;

		private double heightAboveCrown;

		public double MaxPondedDepth
		{
			get
			{
				return this.maxPondedDepth;
			}
			set
			{
				this.maxPondedDepth = value;
			}
		}

		public double HoursSurcharged
		{
			get
			{
				return this.hoursSurcharged;
			}
			set
			{
				this.hoursSurcharged = value;
			}
		}

		public double HeightAboveCrown
		{
			get
			{
				return this.heightAboveCrown;
			}
			set
			{
				this.heightAboveCrown = value;
			}
		}

		private double depthBelowRim;

		public double DepthBelowRim
		{
			get
			{
				return this.depthBelowRim;
			}
			set
			{
				this.depthBelowRim = value;
			}
		}

		/// <summary>
		/// Seeded by the same Module1 call as id, so the storage time and the identifier start
		/// equal until the caller assigns one of them.
		/// </summary>
		private string storageTime = Module1.aae<string>(960057637);
	}
}
