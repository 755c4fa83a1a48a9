namespace Quatania.cdrilievo
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Descrizione di riepilogo per toolStripTab.
	/// </summary>
	public class toolStripTab : TabPage
	{
		/// <summary>
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public bool addToolStripTab(int tipo)
		{
			bool ok = true;
			return ok;
		}
		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are freed only on explicit disposal. The null check covers a
			// container that was never created, and the base call always runs last.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Codice generato da Progettazione componenti

		/// <summary> 
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
