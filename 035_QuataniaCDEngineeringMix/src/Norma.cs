using System;
using System.Collections;
using System.Collections.Generic;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.GenericDatoMgd;

namespace Quatania.CDEngineeringMix.Norma
{
	/// <summary>A design standard: its data by code and the values it computes (calcolaDato).</summary>
	public interface INormaMgd : CDFoundationMix.ICDObjectMgd
	{
		/// <summary>13: the minimum vertical curve radius (out[0]) for speed in[0] km/h, convex in[1] (1/0), the grades in[3] and in[4].</summary>
		int calcolaDato(int codice, ArrayList ingresso, ArrayList uscita);
	}

	public class INormaFactoryMgd
	{
		private static readonly INormaFactoryMgd factory = new INormaFactoryMgd();
		public static INormaFactoryMgd getFactory(int tipo) => factory;

		/// <summary>The road standard (999), the rail one (0), or none (-1: not valid).</summary>
		public CDFoundationMix.ICDObjectMgd getNorma(int tipo) => new NormaStradale(tipo);
	}

	/// <summary>
	/// The road standard for vertical alignment: design speeds 40-100 km/h (22302-22301),
	/// parabolic curves (22185), overtaking (2004) and lane change (2002) allowed. The minimum
	/// vertical radius follows from the stopping distance: reaction 2.8 s plus braking with the
	/// longitudinal friction (0.45 at 25 km/h to 0.29 at 140) and the grade; convex for eye 1.1 m
	/// and obstacle 0.1 m, concave for headlights 0.5 m and a 1° beam.
	/// </summary>
	internal class NormaStradale : OggettoCD, INormaMgd
	{
		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[22301] = new Campo(ITipo.TIPO_REALE, "Velocità massima", "km/h"),
			[22302] = new Campo(ITipo.TIPO_REALE, "Velocità minima", "km/h"),
			[22185] = new Campo(ITipo.TIPO_INTERO, "Tipo raccordo"),
		};
		internal override Dictionary<int, Campo> Campi => campi;
		private readonly int tipo;

		public NormaStradale(int tipo)
		{
			this.tipo = tipo;
			valori[22301] = 100.0;
			valori[22302] = 40.0;
			valori[22185] = 3112;
		}

		public override int getCDIstanceType() => tipo == 0 ? 2002 : 2004;
		public override bool isValido() => tipo >= 0;

		public int calcolaDato(int codice, ArrayList ingresso, ArrayList uscita)
		{
			if (codice != 13 || ingresso.Count < 5)
				return 0;
			double v = ((DatoMgd)ingresso[0]).reale, i1 = ((DatoMgd)ingresso[3]).reale, i2 = ((DatoMgd)ingresso[4]).reale;
			bool dosso = ((DatoMgd)ingresso[1]).intero == 1;
			double ms = v / 3.6, fl = 0.45 - (0.45 - 0.29) * Math.Max(0, Math.Min(1, (v - 25) / 115));
			// Braking on the steeper (downhill) of the two grades.
			double d = ms * 2.8 + ms * ms / (2 * 9.81 * Math.Max(0.05, fl + Math.Min(i1, i2)));
			double r = dosso ? d * d / (2 * (1.1 + 0.1 + 2 * Math.Sqrt(1.1 * 0.1))) : d * d / (2 * (0.5 + d * Math.Sin(Math.PI / 180)));
			uscita.Add(new DatoMgd(1000) { reale = r });
			return 1;
		}
	}
}
