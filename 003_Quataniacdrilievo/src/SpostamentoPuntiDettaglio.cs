/*
 * Dialog for moving a group of points onto a chosen survey element. setRilievo fills the list of
 * points and a tree with three category roots: stations, alignments and GPS stations. It also
 * keeps each category's group so the element can be found again later. On Ok, the selected tree
 * node's text is matched back to its group member, and PNT_CambiaStAll is called with the points,
 * that member and the antenna and prism heights. The heights are kept in the application settings
 * between sessions.
 */
namespace Quatania.cdrilievo
{
	using System;
	using System.Windows.Forms;
	using Quatania.CDFoundationMix;
	using Quatania.CDTranslatorMgd;
	using CDTOPOGRAFIA_MGD;

	using Quatania.CDFoundationMix.Group;
	using Quatania.GenericDatoMgd;

	/// <summary>
	/// Summary description for SpostamentoPuntiDettaglio.
	/// </summary>
	public partial class SpostamentoPuntiDettaglio : System.Windows.Forms.Form
	{
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Button		buttonCancel;
		private System.Windows.Forms.Button		buttonOk;

		/// <summary>
		/// Supplies the translated texts that traduciStringhe puts on the controls.
		/// </summary>
		private IDizionarioMgd _diz1 = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");
		private System.Windows.Forms.TreeView treeViewVistiDa;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxHa;
		private System.Windows.Forms.TextBox textBoxHp;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ListBox listBoxPunti;

		/// <summary>
		/// Set by setRilievo; the trova methods search the three table fields, so setRilievo must
		/// run before Ok is pressed.
		/// </summary>
		IGroup								punti;
		ITO_Rilievo							rilievo;
		IGroup								tableStazioni;
		IGroup								tableAllineamenti;
		IGroup								tableStazioniGPS;

		public SpostamentoPuntiDettaglio()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because it writes into the controls created there,
			// replacing the designer texts.
			traduciStringhe();
			// Restores the last heights saved by buttonOk_Click, overriding the designer default
			// of "1.500".
			textBoxHp.Text = Quatania.cdrilievo.Properties.Settings.Default.HPrisma;
			textBoxHa.Text = Quatania.cdrilievo.Properties.Settings.Default.HAntenna;
		}

		/// <summary>
		/// Traduzione delle stringhe nella lingua corrente di CAD
		/// </summary>
		private void traduciStringhe()
		{
			buttonCancel.Text				= _diz1.TrMsg("Annulla");
			groupBox2.Text					= _diz1.TrMsg("Altezze");
			label1.Text						= _diz1.TrMsg("Punti da spostare");
			label4.Text						= _diz1.TrMsg("Altezza prisma m.");
			label5.Text						= _diz1.TrMsg("Altezza antenna m.");

			this.Text						= _diz1.TrMsg("Spostamento Punti di Dettaglio");
		}

		/// <summary>
		/// Builds the tree with one root per category, each with one child per element whose
		/// content has the expected type. A single DatoMgd is reused for every read, so each value
		/// is copied into a string before the next read.
		/// </summary>
		public void setRilievo (ITO_Rilievo _rilievo, IGroup _punti)
		{
			rilievo = _rilievo;
			punti = _punti;

			DatoMgd dato = new DatoMgd();
			string strNode;
			TreeNode tNode;
			tNode = treeViewVistiDa.Nodes.Add(ElementiRilievo.stazioni);

			tableStazioni = rilievo.getStazioni();
			foreach (IGroupMember member in tableStazioni)
			{
				ITO_Stazione stat = member.getContenuto() as ITO_Stazione;
				if (stat != null)
				{
					stat.getDato(STAZIONI.NOME, dato);
					strNode = dato.stringa;				
					tNode.Nodes.Add(new TreeNode(strNode));
				}
			}

			
			tNode = treeViewVistiDa.Nodes.Add(ElementiRilievo.allineamenti);
			tableAllineamenti = rilievo.getAllineamenti();
			foreach (IGroupMember member in tableAllineamenti)
			{
				ITO_Allineamento alli = member.getContenuto() as ITO_Allineamento;
				if (alli != null)
				{
					// The node text is two fields joined by " - " (values "A" and "B" give "A -
					// B"); trovaAllineamento rebuilds the same string to match it.
					alli.getDato(25050, dato); 
					strNode = dato.stringa;				
					alli.getDato(25051, dato);
					strNode = strNode + " - " + dato.stringa;				
					tNode.Nodes.Add(new TreeNode(strNode));
				}
			}

			tNode = treeViewVistiDa.Nodes.Add(ElementiRilievo.stazioniGPS);
			tableStazioniGPS = rilievo.getStazioniGps();
			foreach (IGroupMember member in tableStazioniGPS)
			{
				ITO_StazioneGps stat = member.getContenuto() as ITO_StazioneGps;
				if (stat != null)
				{
					stat.getDato(STAZIONIGPS.NOME, dato);
					strNode = dato.stringa;				
					tNode.Nodes.Add(new TreeNode(strNode));
				}
			}
			treeViewVistiDa.ExpandAll();

			//punti sul rilievo
			foreach (IGroupMember member in punti)
			{
				ITO_Punto punto = member.getContenuto() as ITO_Punto; 
				if (punto != null)
				{
					punto.getDato(LIBRETTO.NOME, dato);
					strNode = dato.stringa;				
					listBoxPunti.Items.Add(strNode);
				}
			}
		}

		/// <summary>
		/// Linear scan with no early exit, so with duplicate names the last match is returned; null
		/// when nothing matches.
		/// </summary>
		IGroupMember trovaStazione(string strNode)
		{
			IGroupMember	trovata	= null;
			DatoMgd			dato	= new DatoMgd();

			foreach (IGroupMember member in tableStazioni)
			{
				ITO_Stazione stat = member.getContenuto() as ITO_Stazione;
				if (stat != null)
				{
					stat.getDato(STAZIONI.NOME, dato);
					if (strNode == dato.stringa)
					{
						trovata = member;
					}
				}
			}
			return trovata;
		}

		/// <summary>
		/// Same scan as trovaStazione, comparing against the joined alignment text.
		/// </summary>
		IGroupMember trovaAllineamento(string strNode)
		{
			IGroupMember	trovata	= null;
			DatoMgd			dato	= new DatoMgd();
	
			foreach (IGroupMember member in tableAllineamenti)
			{
				ITO_Allineamento alli = member.getContenuto() as ITO_Allineamento;
				if (alli != null)
				{
					alli.getDato(25050, dato); 
					string strNodeAli = dato.stringa;				
					alli.getDato(25051, dato);
					if (strNodeAli + " - " + dato.stringa == strNode)
					{
						trovata = member;
					}
				}
			}
			return trovata;
		}

		/// <summary>
		/// Same scan as trovaStazione over the GPS stations.
		/// </summary>
		IGroupMember trovaStazioneGPS(string strNode)
		{
			IGroupMember	trovata	= null;
			DatoMgd			dato	= new DatoMgd();

			foreach (IGroupMember member in tableStazioniGPS)
			{
				ITO_StazioneGps stat = member.getContenuto() as ITO_StazioneGps;
				if (stat != null)
				{
					stat.getDato(STAZIONIGPS.NOME, dato);
					if (strNode == dato.stringa)
					{
						trovata = member;
					}
				}
			}
			return trovata;
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			TreeNode tNode;
			tNode = treeViewVistiDa.SelectedNode;
			// Climbs from the selected element to its level 0 root, whose text tells which
			// category to search.
			while (tNode != null && tNode.Level != 0)
			{
				tNode = tNode.Parent;
			}
			// Nothing is selected in the tree.
			if (tNode == null)
			{
				return;
			}

			IGroupMember vistoDa = null;

			if (tNode.Text == ElementiRilievo.stazioni)
			{
				vistoDa = trovaStazione(treeViewVistiDa.SelectedNode.Text);
			}
			else if (tNode.Text == ElementiRilievo.allineamenti)
			{
				vistoDa = trovaAllineamento(treeViewVistiDa.SelectedNode.Text);
			}
			if (tNode.Text == ElementiRilievo.stazioniGPS)
			{
				vistoDa = trovaStazioneGPS(treeViewVistiDa.SelectedNode.Text);
			}

			double ha;
			double hp;
			// The move happens only when an element was found and both heights parse as doubles.
			// Because buttonOk carries DialogResult.OK, the dialog still closes when this check
			// fails.
			if (vistoDa != null
				&& double.TryParse(textBoxHa.Text, out ha)
				&& double.TryParse(textBoxHp.Text, out hp)
				)
			{
				rilievo.PNT_CambiaStAll(0, "", punti, vistoDa, ha, hp);

				// Heights are saved only after a move, so they are restored by the constructor
				// next time.
				Quatania.cdrilievo.Properties.Settings.Default.HPrisma = textBoxHp.Text;
				Quatania.cdrilievo.Properties.Settings.Default.HAntenna = textBoxHa.Text;
				Quatania.cdrilievo.Properties.Settings.Default.Save();
			}
		}

		/// <summary>
		/// Stops category roots from being selected, so SelectedNode in buttonOk_Click is normally
		/// an element node or null.
		/// </summary>
		private void treeViewVistiDa_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			if (e.Node.Level == 0)
			{
				e.Cancel = true;
			}
		}
	}
}
