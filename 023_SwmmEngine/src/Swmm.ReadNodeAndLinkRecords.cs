using OxyPlot;
using PropertyGridEx;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SwmmEngine
{
	public partial class Swmm
	{
		/// <summary>
		/// Id, InvElev and Type are always read; which further fields are read depends on the Type
		/// token.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadOutfall(string[] b)
		{
			Outfall e = new Outfall();
			e.Id = b[Module1.aae<int>(1663788148)];
			e.InvElev = Utility.ToDouble(b[Module1.aab<int>(-1437548473)]);
			e.Type = b[Module1.aab<int>(-1785639406)];
			// A Type matching none of the four branches keeps only Id, InvElev and Type, and Gate
			// stays unassigned.
			if (e.Type == Module1.aad<string>(600969091))
			{
				e.FixedStage = b[Module1.aae<int>(-515495007)];
				e.Gate = b[Module1.aab<int>(-1836167619)];
			}
			else if (e.Type == Module1.aaf<string>(1740401407) || e.Type == Module1.aae<string>(-1803060617))
			{
				// These two types read no stage token; FixedStage gets a Module1 value instead of
				// a field from b.
				e.FixedStage = Module1.aac<string>(-1301826456);
				e.Gate = b[Module1.aab<int>(561153815)];
			}
			else if (e.Type == Module1.aab<string>(-1378748805))
			{
				e.TidalCurve = b[Module1.aac<int>(-1672360161)];
				e.Gate = b[Module1.aac<int>(-783309532)];
			}
			else if (e.Type == Module1.aaf<string>(-862357752))
			{
				e.TimeSerie = b[Module1.aab<int>(-1785639406)];
				e.Gate = b[Module1.aad<int>(-1339306942)];
			}
			// Resetting after the copy means a description attaches only to the record read right
			// after it, never to later ones.
			e.Description = currentDescription;
			currentDescription = Module1.aae<string>(960057637);
			Outfalls.Add(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadDivider(string[] b)
		{
			Divider e = new Divider();
			e.Id = b[Module1.aae<int>(1663788148)];
			e.InvElev = Utility.ToDouble(b[Module1.aac<int>(1437590068)]);
			e.DivLink = b[Module1.aad<int>(1079991251)];
			e.Type = b[Module1.aaf<int>(-449672809)];
			// Each recognised Type reads a different set of trailing fields. MaxDepth, InitDepth
			// and PondArea are read in all three branches but from different positions. Any other
			// Type leaves the depths unassigned.
			if (e.Type == Module1.aac<string>(-712811109))
			{
				e.MaxDepth = Utility.ToDouble(b[Module1.aad<int>(629970644)]);
				e.InitDepth = Utility.ToDouble(b[Module1.aaf<int>(769306390)]);
				e.PondArea = Utility.ToDouble(b[Module1.aac<int>(1141623630)]);
			}
			else if (e.Type == Module1.aab<string>(-1148464781))
			{
				e.CutOff = Utility.ToDouble(b[Module1.aaf<int>(-922901747)]);
				e.MaxDepth = Utility.ToDouble(b[Module1.aae<int>(-1223718126)]);
				e.InitDepth = Utility.ToDouble(b[Module1.aae<int>(-1623282642)]);
				e.SurDepth = Utility.ToDouble(b[Module1.aac<int>(1141623630)]);
				e.PondArea = Utility.ToDouble(b[Module1.aae<int>(1128040388)]);
			}
			else if (e.Type == Module1.aad<string>(1015470675))
			{
				e.WminFlow = Utility.ToDouble(b[Module1.aae<int>(1028149259)]);
				e.Wheight = Utility.ToDouble(b[Module1.aaf<int>(769306390)]);
				e.Wcoeff = Utility.ToDouble(b[Module1.aac<int>(-339359875)]);
				e.MaxDepth = Utility.ToDouble(b[Module1.aac<int>(1141623630)]);
				e.InitDepth = Utility.ToDouble(b[Module1.aac<int>(993640411)]);
				e.SurDepth = Utility.ToDouble(b[Module1.aaf<int>(-141244632)]);
				e.PondArea = Utility.ToDouble(b[Module1.aad<int>(1155577926)]);
			}
			e.Description = currentDescription;
			currentDescription = Module1.aac<string>(-1301826456);
			Dividers.Add(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadStorage(string[] b)
		{
			Storage e = new Storage();
			e.Id = b[Module1.aaf<int>(1679857412)];
			e.InvElev = Utility.ToDouble(b[Module1.aae<int>(20252753)]);
			e.MaxDepth = Utility.ToDouble(b[Module1.aac<int>(-1672360161)]);
			e.InitDepth = Utility.ToDouble(b[Module1.aac<int>(-783309532)]);
			e.Type = b[Module1.aaf<int>(-922901747)];
			// The first type takes its shape from coefficients and blanks CurveId; the second
			// takes a curve id instead. Bcoef, Ccoef and PondArea are optional, each read only
			// when b has more tokens than its guard count, so a short line leaves them unassigned.
			if (e.Type == Module1.aaf<string>(2012922730))
			{
				e.Acoef = Utility.ToDouble(b[Module1.aae<int>(-1223718126)]);
				e.CurveId = Module1.aac<string>(-1301826456);
				if (b.Length > Module1.aae<int>(-1623282642))
				{
					e.Bcoef = Utility.ToDouble(b[Module1.aaf<int>(1715764266)]);
				}
				if (b.Length > Module1.aab<int>(-836816475))
				{
					e.Ccoef = Utility.ToDouble(b[Module1.aae<int>(-851460509)]);
				}
				if (b.Length > Module1.aaf<int>(-2105974092))
				{
					e.PondArea = Utility.ToDouble(b[Module1.aae<int>(1128040388)]);
				}
			}
			else if (e.Type == Module1.aab<string>(-1097936568))
			{
				// In this branch PondArea comes from a different position than in the coefficient
				// branch.
				e.CurveId = b[Module1.aaf<int>(769306390)];
				if (b.Length > Module1.aae<int>(-1623282642))
				{
					e.PondArea = Utility.ToDouble(b[Module1.aaf<int>(1715764266)]);
				}
			}
			e.Description = currentDescription;
			currentDescription = Module1.aab<string>(-87303117);
			Storages.Add(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadConduit(string[] b)
		{
			// All nine fields are read with no length checks. A line with too few tokens throws
			// IndexOutOfRangeException before the conduit is added and before currentDescription
			// is reset.
			Conduit e = new Conduit();
			e.Id = b[Module1.aab<int>(1010301174)];
			e.NodeIN = b[Module1.aab<int>(-1437548473)];
			e.NodeOUT = b[Module1.aab<int>(-1785639406)];
			e.Length = Utility.ToDouble(b[Module1.aad<int>(-1339306942)]);
			e.Manning = Utility.ToDouble(b[Module1.aac<int>(-2116309818)]);
			e.OffsetIN = Utility.ToDouble(b[Module1.aab<int>(2110708744)]);
			e.OffsetOUT = Utility.ToDouble(b[Module1.aab<int>(611682028)]);
			e.InitFlow = Utility.ToDouble(b[Module1.aab<int>(-836816475)]);
			e.MaxFLow = Utility.ToDouble(b[Module1.aaf<int>(-2105974092)]);
			e.Description = currentDescription;
			currentDescription = Module1.aaf<string>(1825094787);
			Conduits.Add(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadPump(string[] b)
		{
			Pump e = new Pump();
			e.Id = b[Module1.aab<int>(1010301174)];
			e.NodeIN = b[Module1.aab<int>(-1437548473)];
			e.NodeOUT = b[Module1.aad<int>(1079991251)];
			e.CurveId = b[Module1.aab<int>(561153815)];
			// Start-up and shut-off levels are converted to numbers, while InitState is kept as
			// text.
			e.StUp = Utility.ToDouble(b[Module1.aad<int>(-550896019)]);
			e.ShOff = Utility.ToDouble(b[Module1.aab<int>(611682028)]);
			e.InitState = b[Module1.aad<int>(629970644)];
			e.Description = currentDescription;
			currentDescription = Module1.aab<string>(-87303117);
			Pumps.Add(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadWeir(string[] b)
		{
			Weir e = new Weir();
			e.Id = b[Module1.aaf<int>(1679857412)];
			e.NodeIN = b[Module1.aaf<int>(-958808601)];
			e.NodeOUT = b[Module1.aad<int>(1079991251)];
			e.Type = b[Module1.aae<int>(-515495007)];
			e.OffsetIN = Utility.ToDouble(b[Module1.aad<int>(629970644)]);
			e.DiscCoef = Utility.ToDouble(b[Module1.aab<int>(2110708744)]);
			e.Flap = b[Module1.aae<int>(-1623282642)];
			e.EndContractions = Utility.ToInt(b[Module1.aae<int>(-851460509)]);
			e.EndCoef = Utility.ToDouble(b[Module1.aac<int>(993640411)]);
			// Surcharge, road width, road surface and coefficient curve are optional trailing
			// fields, each read only when the line is long enough. Height, Length and SideSlope
			// are not set here; ReadXsection fills them.
			if (b.Length > Module1.aaf<int>(-141244632))
			{
				e.Surcharge = b[Module1.aac<int>(-782158217)];
			}
			if (b.Length > Module1.aab<int>(763266667))
			{
				e.RoadWidth = Utility.ToDouble(b[Module1.aac<int>(1735859136)]);
			}
			if (b.Length > Module1.aad<int>(-813699660))
			{
				e.RoadSurf = b[Module1.aab<int>(-2133730339)];
			}
			if (b.Length > Module1.aaf<int>(-1087702508))
			{
				e.CoefCurve = b[Module1.aab<int>(-1583526554)];
			}
			e.Description = currentDescription;
			currentDescription = Module1.aac<string>(-1301826456);
			Weirs.Add(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadOrifice(string[] b)
		{
			Orifice e = new Orifice();
			e.Id = b[Module1.aad<int>(-2145739673)];
			e.NodeIN = b[Module1.aaf<int>(-958808601)];
			e.NodeOUT = b[Module1.aac<int>(-1672360161)];
			e.Type = b[Module1.aae<int>(-515495007)];
			e.OffsetIN = Utility.ToDouble(b[Module1.aab<int>(-1836167619)]);
			e.DiscCoef = Utility.ToDouble(b[Module1.aad<int>(-550896019)]);
			e.Flap = b[Module1.aac<int>(-339359875)];
			// TimeToClose is optional; without it the property is left unassigned here.
			if (b.Length > Module1.aab<int>(-836816475))
			{
				e.TimeToClose = Utility.ToDouble(b[Module1.aaf<int>(1479149797)]);
			}
			e.Description = currentDescription;
			currentDescription = Module1.aad<string>(812682158);
			Orifices.Add(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadOutlet(string[] b)
		{
			Outlet e = new Outlet();
			e.Id = b[Module1.aab<int>(1010301174)];
			e.NodeIN = b[Module1.aad<int>(86341554)];
			e.NodeOUT = b[Module1.aaf<int>(1242535328)];
			e.OffsetIN = Utility.ToDouble(b[Module1.aaf<int>(-449672809)]);
			e.RatingCurve = b[Module1.aac<int>(-2116309818)];
			// The RatingCurve token decides the layout. If it lacks the Module1 marker string, the
			// next fields are a curve id and a flap. Otherwise they are a coefficient and an
			// exponent, kept as text, with the flap at a later position.
			if (!e.RatingCurve.Contains(Module1.aab<string>(1698004012)))
			{
				e.Curve = b[Module1.aad<int>(-550896019)];
				e.Flap = b[Module1.aac<int>(-339359875)];
			}
			else
			{
				e.Acoef = b[Module1.aab<int>(2110708744)];
				e.Bexponent = b[Module1.aab<int>(611682028)];
				e.Flap = b[Module1.aae<int>(-851460509)];
			}
			e.Description = currentDescription;
			currentDescription = Module1.aab<string>(-87303117);
			Outlets.Add(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadXsection(string[] b)
		{
			// All geometry stays as strings, and only Shape and Geom1 are read without a length
			// check.
			Xsection xsection = new Xsection();
			xsection.Id = b[Module1.aaf<int>(1679857412)];
			xsection.Shape = b[Module1.aad<int>(86341554)];
			xsection.Geom1 = b[Module1.aad<int>(1079991251)];
			if (b.Length > Module1.aad<int>(-1339306942))
			{
				xsection.Geom2 = b[Module1.aad<int>(-1339306942)];
			}
			if (b.Length > Module1.aaf<int>(-922901747))
			{
				xsection.Geom3 = b[Module1.aad<int>(629970644)];
			}
			if (b.Length > Module1.aab<int>(2110708744))
			{
				xsection.Geom4 = b[Module1.aaf<int>(769306390)];
			}
			if (b.Length > Module1.aab<int>(611682028))
			{
				xsection.Barrels = b[Module1.aac<int>(-339359875)];
			}
			else
			{
				// A missing barrel token gets a Module1 default instead of leaving Barrels unset,
				// and CulvertCode below is handled the same way.
				xsection.Barrels = Module1.aab<string>(-188359543);
			}
			if (b.Length > Module1.aac<int>(1141623630))
			{
				xsection.CulvertCode = b[Module1.aae<int>(-851460509)];
			}
			else
			{
				xsection.CulvertCode = Module1.aad<string>(812682158);
			}
			// The first weir whose Id matches takes Geom1, Geom2 and Geom3 as its height, length
			// and side slope. A weir read after this line is never updated, because the lookup
			// runs only once, here.
			Weir weir = Weirs.FirstOrDefault((Weir f) => f.Id == xsection.Id);
			if (weir != null)
			{
				weir.Height = Utility.ToDouble(xsection.Geom1);
				weir.Length = Utility.ToDouble(xsection.Geom2);
				weir.SideSlope = Utility.ToDouble(xsection.Geom3);
			}
			// The section is stored even when it matched a weir. It does not touch
			// currentDescription, so a pending description passes on to the next record that uses
			// it.
			Xsections.Add(xsection);
		}
	}
}
