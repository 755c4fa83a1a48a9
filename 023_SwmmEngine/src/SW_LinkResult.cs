/*
 * Holds one link's summary values as a plain mutable record: three strings and four doubles, each
 * exposed through a get/set property with no checks or conversions, so whatever code fills it
 * decides units and formats.
 */
namespace SwmmEngine
{
	public class SW_LinkResult
	{
		/// <summary>
		/// String defaults come from Module1 calls during construction rather than literals; time
		/// uses the same call as SW_NodeResult's element and depthTime.
		/// </summary>
		private string id = Module1.aab<string>(-87303117);

		private string element = Module1.aad<string>(812682158);

		private string time = Module1.aac<string>(-1301826456);

		private double maxFlow;

		private double maxVel;

		private double maxFullFlow;

		private double maxFullDepth;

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

		public double MaxFlow
		{
			get
			{
				return this.maxFlow;
			}
			set
			{
				this.maxFlow = value;
			}
		}

		public string Time
		{
			get
			{
				return this.time;
			}
			set
			{
				this.time = value;
			}
		}

		public double MaxVel
		{
			get
			{
				return this.maxVel;
			}
			set
			{
				this.maxVel = value;
			}
		}

		public double MaxFullFlow
		{
			get
			{
				return this.maxFullFlow;
			}
			set
			{
				this.maxFullFlow = value;
			}
		}

		public double MaxFullDepth
		{
			get
			{
				return this.maxFullDepth;
			}
			set
			{
				this.maxFullDepth = value;
			}
		}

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
	}
}
