using System.Windows.Forms;
using Quatania.CADFactoryMgd;

namespace CDPuntiMGD
{
	/// <summary>
	/// The commands that the dialogs' help topics name, Inspnt2 (FormInspnt) and Pntsost2 (FormPntsost),
	/// behind the licence check; each dialog gets the drawing's height planes through DrawUtlity.
	/// </summary>
	public static class CDPuntiCommand
	{
		public static void Inspnt2()
		{
			if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
				return;
			Inspnt();
		}

		public static void Pntsost2()
		{
			if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
				return;
			Pntsost();
		}

		/// <summary>
		/// Inspnt2 after the check: the point picked, the dialog, the point drawn; inserting continuously,
		/// each next point picked is drawn numbered on, at its own elevation or at the one typed.
		/// </summary>
		public static void Inspnt()
		{
			DrawUtlity du = new DrawUtlity();
			du.CaricaPianiQuotati();
			if (du.ScegliPunto(true) <= 0)
				return;
			FormInspnt f = new FormInspnt(false) { DrawUtils = du };
			f.InizializzaDati();
			if (f.ShowDialog() != DialogResult.OK)
				return;
			double quota = du.CDP.Pnt.z;
			while (du.DisegnaCDPunto() > 0 && !f.IsInserimentoSingolo && du.ScegliPunto(true) > 0)
			{
				du.CDP.Nome = (int.Parse(du.CDP.Nome) + 1).ToString();
				if (!f.Z_daDisegno)
					du.CDP.Pnt.z = quota;
			}
		}

		/// <summary>Pntsost2 after the check: the dialog (its plane 0 is a new one, named in it), then the blocks or points replaced.</summary>
		public static void Pntsost()
		{
			DrawUtlity du = new DrawUtlity();
			du.CaricaPianiQuotati();
			du.ElencoPianiQuotati.Insert(0, "");
			FormPntsost f = new FormPntsost { DrawUtils = du };
			f.InizializzaDati();
			if (f.ShowDialog() == DialogResult.OK)
				du.SostituisciPunti();
		}
	}
}
