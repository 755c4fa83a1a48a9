using System;
using ZedGraph;

namespace Lamina
{
	/// <summary>
	/// Marked serializable so a whole project can be saved and reloaded; every field is included,
	/// so renaming one affects stored files.
	/// </summary>
	[Serializable]
	public class ProjectData
	{
		private int tipoLaminazione;
		private double _S;
		private PointPairList _Qin;
		private double _mu;
		private double _LA;
		private int tipoScarico;
		private double _DT;
		private double _CPP_a;
		private double _CPP_n;
		private double fi;
		private double _Qu;
		private double k;
		private double tc;

		public int TipoLaminazione
		{
			get { return tipoLaminazione; }
			set { tipoLaminazione = value; }
		}

		public double S
		{
			get { return _S; }
			set { _S = value; }
		}

		public PointPairList Qin
		{
			get { return _Qin; }
			set { _Qin = value; }
		}

		public double Mu
		{
			get { return _mu; }
			set { _mu = value; }
		}

		public double LA
		{
			get { return _LA; }
			set { _LA = value; }
		}

		public int TipoScarico
		{
			get { return tipoScarico; }
			set { tipoScarico = value; }
		}

		public double DT
		{
			get { return _DT; }
			set { _DT = value; }
		}

		public double CPP_a
		{
			get { return _CPP_a; }
			set { _CPP_a = value; }
		}

		public double CPP_n
		{
			get { return _CPP_n; }
			set { _CPP_n = value; }
		}

		public double Fi
		{
			get { return fi; }
			set { fi = value; }
		}

		public double Qu
		{
			get { return _Qu; }
			set { _Qu = value; }
		}

		public double K
		{
			get { return k; }
			set { k = value; }
		}

		public double Tc
		{
			get { return tc; }
			set { tc = value; }
		}

		/// <summary>
		/// Qin starts as an empty list, so a new project never has a null hydrograph; the Qin
		/// setter still accepts null.
		/// </summary>
		public ProjectData()
		{
			_Qin = new PointPairList();
		}
	}
}
