/*
 * Holds subcatchment simulation output as plain data objects with no logic beyond field access.
 * SwmmSubcResult stores the values for one point in time: rainfall, evaporation and infiltration
 * losses, runoff, snow depth, groundwater outflow, groundwater table elevation and a list of
 * pollutant values. Its static show flags belong to the class, not to any one result. SwmmSubcRPT
 * stores one subcatchment's summary totals, peak runoff and runoff coefficient under a string Id.
 */
using System;
using System.Collections.Generic;
using OxyPlot;
using System.Windows.Forms;
using System.Xml.Serialization;
using OxyPlot.WindowsForms;

namespace SwmmEngine
{
	/// <summary>
	/// Subcatchment results
	/// </summary>
	public class SwmmSubcResult
	{
		/// <summary>
		/// These are static, so one setting is shared by every SwmmSubcResult and all callers, and
		/// each starts as false.
		/// </summary>
		public static Boolean showRainfall;
		public static Boolean showInfil;
		public static Boolean showEvap;
		public static Boolean showRunoff;
		public static Boolean showSnow;
		// groundwater
		public static Boolean showGWFlow;
		public static Boolean showGWTable;

		/// <summary>
		/// Until set, Time holds DateTime.MinValue and every float holds zero, so an unset value
		/// reads as zero rather than missing.
		/// </summary>
		private DateTime _time;
		private float _rainfall;
		private float _evaploss;
		private float _infilloss;
		private float _runoff;
		private float _snowdepth;
		private float _gwOutflow;
		private float _gwTableElev;
		/// <summary>
		/// Starts as an empty list, so C_Poll is not null unless a caller assigns null through the
		/// setter.
		/// </summary>
		private List<float> _c_Poll = new List<float>();

		public DateTime Time
		{
			get { return _time; }
			set { _time = value; }
		}

		public float Rainfall
		{
			get { return _rainfall; }
			set { _rainfall = value; }
		}

		public float EvapLoss
		{
			get { return _evaploss; }
			set { _evaploss = value; }
		}

		public float InfilLoss
		{
			get { return _infilloss; }
			set { _infilloss = value; }
		}

		public float Runoff
		{
			get { return _runoff; }
			set { _runoff = value; }
		}

		public float SnowDepth
		{
			get { return _snowdepth; }
			set { _snowdepth = value; }
		}
		public float GWOutflow
		{
			get { return _gwOutflow; }
			set { _gwOutflow = value; }
		}

		public float GWTableElev
		{
			get { return _gwTableElev; }
			set { _gwTableElev = value; }
		}

		/// <summary>
		/// The getter returns the stored list itself, so items a caller adds or changes alter this
		/// result; the setter swaps in a new reference.
		/// </summary>
		public List<float> C_Poll
		{
			get { return _c_Poll; }
			set { _c_Poll = value; }
		}

	}//SwmmSubcResult

	/// <summary>
	/// Subcatchment report
	/// </summary>
	public class SwmmSubcRPT
	{
		/// <summary>
		/// Id stays null and every total stays zero until it is assigned.
		/// </summary>
		private string _id;
		private double _precip;
		private double _runon;
		private double _evap;
		private double _infil;
		private double _impervRunoff;
		private double _pervRunoff;
		private double _totalRunoff;
		private double _totalVol;
		private double _peak_runoff;
		private double _runoff_coeff;

		public double TotalPrec
		{
			get { return _precip; }
			set { _precip = value; }
		}

		public double TotalRunon
		{
			get { return _runon; }
			set { _runon = value; }
		}

		public double TotalEvap
		{
			get { return _evap; }
			set { _evap = value; }
		}

		public double TotalInfil
		{
			get { return _infil; }
			set { _infil = value; }
		}

		public double ImpervRunoff
		{
			get { return _impervRunoff; }
			set { _impervRunoff = value; }
		}

		public double PervRunoff
		{
			get { return _pervRunoff; }
			set { _pervRunoff = value; }
		}

		public double TotalRunoff
		{
			get { return _totalRunoff; }
			set { _totalRunoff = value; }
		}

		public double TotalVolRunoff
		{
			get { return _totalVol; }
			set { _totalVol = value; }
		}

		public double PeakRunoff
		{
			get { return _peak_runoff; }
			set { _peak_runoff = value; }
		}

		public double RunoffCoef
		{
			get { return _runoff_coeff; }
			set { _runoff_coeff = value; }
		}

		public string Id
		{
			get { return _id; }
			set { _id = value; }
		}
	}
}
