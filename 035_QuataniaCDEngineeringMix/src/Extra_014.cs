using System.Collections.Generic;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;

namespace Quatania.CDEngineeringMix.Tracciato
{
	/// <summary>Codes of an alignment's data (the mesh step of the zoom sampling: the alignment keeps none).</summary>
	public enum TracciatoDati { CODICE_TRACCIATO_SCALAMAGLIATURA = 22157 }

	public partial class ITracciatoFactoryMgd
	{
		public enum CdTracciatoTypes { MIX = 0 }
	}

	public partial interface ITracciato
	{
		/// <summary>The container of kind tipo (GROUPS), as kept in the drawing.</summary>
		IGroup getGroup(int tipo);
		/// <summary>Replaces the container of the group's kind in the drawing.</summary>
		int setContainer(IGroup gruppo);
	}

	internal partial class Tracciato
	{
		public IGroup getGroup(int tipo) => getEntityID() == null ? Contenitori.Nuovo(tipo) : Contenitori.Leggi(getEntityID(), tipo);

		public int setContainer(IGroup gruppo)
		{
			if (getEntityID() == null)
				return 0;
			Contenitori.Scrivi(getEntityID(), gruppo);
			return 1;
		}
	}
}

namespace Quatania.CDEngineeringMix.GestOggetto
{
	public partial class IGestioneOggettoFactoryMgd
	{
		public enum CdCivilGgTypes { GG_PLANIMETRIA = 1, GG_SEZIONE = 2, GG_PROFILO = 3 }
	}
}

namespace Quatania.CDEngineeringMix.Sezione
{
	public partial interface ISezioniMgd
	{
		/// <summary>The requesters (Inizializza): plan grid, one plan section, names, profile grid, one profile section, BIM.</summary>
		public enum InizializzaType { CDPLSEZ = 4017, CDPLSEZ1 = 4018, CDNSEZ = 4019, CDPRSEZ = 4021, CDPRSEZ1 = 4022, BIMBUTILS = 4030 }
	}

	public partial interface ISezioneMgd
	{
		public enum SezioneSchema { NOME = 4000, PARZIALE = 4001, PROGRESSIVA = 4002 }

		/// <summary>The matrix placing the section's drawing (x offset to the right, y elevation) in 3D at its station.</summary>
		int GetMatrix3DSezTr(out double[,] matrice);
	}

	public abstract partial class SezioneMgdBase
	{
		public int GetMatrix3DSezTr(out double[,] matrice)
		{
			matrice = new double[4, 4];
			Tracciato.Tracciato t = Insieme?.Tracciato;
			Point3DMgd p = new Point3DMgd(), tg = new Point3DMgd();
			double ang = 0, curv = 0;
			if (t == null || t.getDatiAProg(Prog, p, ref ang, tg, ref curv) == 0)
				return 0;
			// columns: x to the right of the axis (tg.y, -tg.x, 0), y up (0, 0, 1), z along the axis
			double[,] m = { { tg.y, 0, tg.x, p.x }, { -tg.x, 0, tg.y, p.y }, { 0, 1, 0, p.z }, { 0, 0, 0, 1 } };
			matrice = m;
			return 1;
		}
	}
}
