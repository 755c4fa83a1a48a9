/*
 * Edits the property sets and quantity sets that a PQ_Manager holds for one object type.
 * LoadTreeView lists the object's custom sets, plus the standard ones under IFC4, with each set
 * object in its node's Tag. Selecting a set fills the grid with one row per property or quantity.
 * tvPQset_BeforeSelect copies the grid back into the set being left, and selecting the root node
 * flushes the last edits, which FormClosing and B_selent_Click both do. Context menus add, edit or
 * delete sets, import them from IDS or bsDD, and copy or remove a set on other object types, while
 * IDS specifications supply the descriptions and patterns that CellValidating enforces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using BIM_QUANTITY_UNITS;
using System.Text.RegularExpressions;
using QuataniaIng.IDSDomain.Entities;
using System.Reflection;
using QuataniaIng.IDSDomain.Extensions;
using System.Globalization;
using System.Diagnostics;
using Quatania.CADFactoryMgd;

namespace Quatania.CDBIM_PQ_Set
{
    public partial class FormPQSet : Form
    {
		/// <summary>
		/// Quantity values are formatted with "N3" and parsed back with this fixed culture, so the
		/// separator does not depend on the user's culture; for example 12.34567 becomes "12.346"
		/// and is read back as 12.346, so shown quantities keep three decimals.
		/// </summary>
		private System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
		/// <summary>
		/// Command name given by the caller; it is compared with the constants below to pick the
		/// title, the visible buttons and the help topic.
		/// </summary>
		private string cmd = "";
		/// <summary>
		/// Compared with CdObjectsManager.IFC4 and IFC4X3 to decide which standard sets, link text
		/// and menu items appear.
		/// </summary>
		private string ifcver = "";
        private PQ_Manager pqManager;
		private IDizionarioMgd diz;
		/// <summary>
		/// Plain tooltip for the b_selent button; ttgv below is a balloon tooltip that
		/// CellValidating shows over a rejected cell.
		/// </summary>
		private ToolTip tt = new ToolTip();
		private ToolTip ttgv = new ToolTip();

		/// <summary>
		/// The root has the custom property and quantity group nodes at child indexes 0 and 1, and
		/// under IFC4 the standard groups at 2 and 3. Outside IFC4, psetNode and qsetNode are
		/// detached nodes, so no node in the tree has them as its parent.
		/// </summary>
		TreeNode rootNode, psetNode, qsetNode, customPsetNode, customQsetNode;
		/// <summary>
		/// Taken by reference from pqManager.Psets and Qsets for the current IFC class, so adding
		/// or removing sets here changes the manager's data directly.
		/// </summary>
		List<PropertySet> psList;
		List<QuantitySet> qsList;
		/// <summary>
		/// Set by B_selent_Click just before the form closes with OK; the caller reads it through
		/// IsRequestSelEnt.
		/// </summary>
		bool requestSelEnt = false;

		List<Specification> idsSpecs = null;
		string idsName = "";
		/// <summary>
		/// Properties of the IDS specification that applies to the current object's IFC class, or
		/// null when there is none; filled by LoadObjIdsProperties.
		/// </summary>
		List<Property> objIdsProps = null;

		/// <summary>
		/// Static, so they outlive the form: FormClosing stores the last size, splitter distance
		/// and position, and the next constructor restores them. Zero width or height means no form
		/// has closed yet.
		/// </summary>
		static int W = 0, H = 0, SPDIST = 0;
		static Point LOC = new Point();

		/// <summary>
		/// Command names compared against cmd.
		/// </summary>
		private const string CDBIMPQMAN = "CDBIMPQMAN";
		private const string CDBIMQSET = "CDBIMPQSET";
		private const string CDBIMSPACES = "CDBIMSPACES";
		private const string CDBIMAGG = "CDBIMAGG";
		private const string CDBIMSET = "CDBIMSET";

		#region Constructors

		/// <summary>
		/// InitializeComponent must run first because every later step uses its controls. The grid
		/// columns are added by index in a fixed order, 0 name, 1 type, 2 value, 3 unit, 4 info
		/// button, and every handler below addresses cells by these numbers.
		/// </summary>
		public FormPQSet(PQ_Manager _pqManager, IDizionarioMgd _diz, string command, string _ifcver, List<Specification> _idsSpecs = null, string _idsName = "")
        {
            InitializeComponent();

			pqManager = _pqManager;
			diz = _diz;
			cmd = command;
			ifcver = _ifcver;
			idsSpecs = _idsSpecs;
			idsName = _idsName;
			// The tooltip stays visible for 10000 ms.
			tt.IsBalloon = false;
			tt.AutoPopDelay = 10000;
			this.tt.SetToolTip(b_selent, diz.TrMsg("Salva e seleziona un'altro oggetto 3D dal disegno"));
			b_selent.Visible = false;
			ttgv.IsBalloon = true;

			l_IfcObj.Text = diz.TrMsg(l_IfcObj.Text);
			b_cancel.Text = diz.TrMsg(b_cancel.Text);

			if (cmd != CDBIMPQMAN)
			{
				this.Text = diz.TrMsg("Assegna/Edita Proprietà e Quantità");
			}
			else
			{
				this.Text = diz.TrMsg("Gestione Proprietà e Quantità");
			}

			this.Text += " - Scenario " + pqManager.GetScenarioName();

			foreach (ToolStripItem ms in cmsTV.Items)
			{
				ms.Text = diz.TrMsg(ms.Text);
			}

			// The object chooser in the top panel is shown only in OnlyManage mode; otherwise the
			// form works on the object type already set in pqManager.
			this.splitContainer3.Panel1Collapsed = !this.pqManager.OnlyManage;

			this.b_IfcObj.Click += new EventHandler(b_IfcObj_Click);
			this.linkIfc.Click += new EventHandler(linkIfc_Click);

			b_IfcObj.Text = CdObjectsManager.GetObjectName(0);

			// The tree starts without a menu; tvPQset_NodeMouseClick attaches cmsTV and picks its
			// items on each right-click.
			tvPQset.ContextMenuStrip = null;
			dgvData.ContextMenuStrip = cmsDGV;
			LoadTreeView();

			dgvData.Columns.Add("tag", diz.TrMsg("Dato"));
			dgvData.Columns.Add("type", diz.TrMsg("Tipo"));
			dgvData.Columns.Add("value", diz.TrMsg("Valore"));
			dgvData.Columns.Add("unit", diz.TrMsg("Unità"));

			DataGridViewButtonColumn dvgButton = new DataGridViewButtonColumn();
			dvgButton.HeaderText = diz.TrMsg("Info");
			dgvData.Columns.Add(dvgButton);

			dgvData.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

			// When not in OnlyManage mode, the value column takes the spare width; in OnlyManage
			// mode the value column is hidden and the type column fills instead, since there only
			// the set definitions are edited.
			if (!this.pqManager.OnlyManage)
			{
				dgvData.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
				dgvData.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				dgvData.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
				dgvData.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			}
			else
			{
				dgvData.Columns[2].Visible = false;
				dgvData.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				dgvData.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
				dgvData.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
				dgvData.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			}

			// The management command shows the documentation link; the space, aggregate and set
			// commands hide the link, the select button and the extend item; any other command
			// shows the select button and loads the IDS properties for the current object.
			if (cmd == CDBIMPQMAN)
			{
				if (ifcver == CdObjectsManager.IFC4)
				{
					linkIfc.Text = diz.TrMsg("Documentazione") + " IFC4 RV - 1.2";
				}
				else
				{
					linkIfc.Text = diz.TrMsg("Documentazione") + " IFC4X3_ADD2";
				}
				b_selent.Visible = false;
			}
			else if (cmd == CDBIMSPACES || cmd == CDBIMAGG || cmd == CDBIMSET)
			{
				linkIfc.Visible = false;
				b_selent.Visible = false;
				cms_Extend.Visible = false;
			}
			else
			{
				linkIfc.Visible = false;
				b_selent.Visible = true;
				b_selent.Click += B_selent_Click;
				LoadObjIdsProperties(CdObjectsManager.GetObjectIfcClass(pqManager.ObjType));
			}

			// Setting StartPosition to Manual is needed for the restored Location to take effect
			// instead of centring on the parent.
			if (W != 0 && H != 0)
			{
				this.Width = W;
				this.Height = H;
				splitContainer2.SplitterDistance = SPDIST;
				StartPosition = FormStartPosition.Manual;
				this.Location = LOC;
			}
		}

		#endregion Constructors

		/// <summary>
		/// Se la posizione passata non è valida viene ignorata
		/// </summary>
		/// <param name="location"></param>
		public void SetWindowLocation(Point location)
		{
			// Point.IsEmpty is true only when both X and Y are zero, so (0, 0) counts as no
			// position and the default centring stays.
			if(!location.IsEmpty)
			{
				this.StartPosition = FormStartPosition.Manual;
				this.Location = location;
			}
		}

		/// <summary>
		/// Rebuilds the tree for pqManager.ObjType; type 0 leaves the tree empty and clears the
		/// grid. Each set node uses the set name as both key and text, which the bsDD import relies
		/// on when it removes nodes with RemoveByKey.
		/// </summary>
		private void LoadTreeView()
        {
			tvPQset.Nodes.Clear();

			if (pqManager.ObjType == 0)
			{
				dgvData.Rows.Clear();
				return;
			}
			string objName = CdObjectsManager.GetObjectName(pqManager.ObjType);
			string objIfcClass = CdObjectsManager.GetObjectIfcClass(pqManager.ObjType);
			// The root label joins the object name and its IFC class, for example a name "Muro"
			// with class "IfcWall" gives "Muro (IfcWall)".
			string rootText = objName + " (" + objIfcClass + ")";
			rootNode = tvPQset.Nodes.Insert(0, rootText, rootText);
			customPsetNode = rootNode.Nodes.Insert(0, "custompset", diz.TrMsg("Property Sets"));
			customQsetNode = rootNode.Nodes.Insert(1, "customqset", diz.TrMsg("Quantity Sets"));

			if (ifcver == CdObjectsManager.IFC4)
			{
				psetNode = rootNode.Nodes.Insert(2, "pset4", "Property Sets IFC4 ISO");
				qsetNode = rootNode.Nodes.Insert(3, "qset4", "Quantity Sets IFC4 ISO");
			}
			else
			{
				// Outside IFC4 the standard groups get detached nodes so the colour settings below
				// and the parent comparisons elsewhere still work without showing them.
				psetNode = new TreeNode();
				qsetNode = new TreeNode();
			}
			rootNode.ForeColor = Color.DarkRed;
			psetNode.ForeColor = Color.Green;
			qsetNode.ForeColor = Color.Green;
			customPsetNode.ForeColor = Color.Blue;
			customQsetNode.ForeColor = Color.Blue;

			// Custom sets go under the blue groups; standard sets appear only under IFC4 and
			// otherwise stay in the list without a node.
			if (pqManager.Psets.ContainsKey(objIfcClass))
			{
				psList = pqManager.Psets[objIfcClass];
				psList.ForEach(t =>
				{
					if (t.IsCustom)
					{ customPsetNode.Nodes.Add(t.Name, t.Name).Tag = t; }
					else if (ifcver == CdObjectsManager.IFC4)
					{ psetNode.Nodes.Add(t.Name, t.Name).Tag = t; }
				});
			}

			if (pqManager.Qsets.ContainsKey(objIfcClass))
			{
				qsList = pqManager.Qsets[objIfcClass];
				qsList.ForEach(t =>
				{
					if (t.IsCustom)
					{ customQsetNode.Nodes.Add(t.Name, t.Name).Tag = t; }
					else if (ifcver == CdObjectsManager.IFC4)
					{ qsetNode.Nodes.Add(t.Name, t.Name).Tag = t; }
				});
			}

			// The first custom property set is opened when there is one, so the grid shows data
			// straight away; otherwise the root is selected and the grid stays empty.
			if (customPsetNode.Nodes.Count > 0)
			{
				tvPQset.SelectedNode = customPsetNode.Nodes[0];
			}
			else
			{
				tvPQset.SelectedNode = rootNode;
			}
			tvPQset.ExpandAll();
		}

		/// <summary>
		/// Fills the grid for the selected set. The root and the four group nodes have no set, so
		/// they only clear the grid.
		/// </summary>
		private void tvPQset_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node == rootNode || e.Node.Parent == rootNode)
			{
				dgvData.Rows.Clear();
				return;
			}

			dgvData.Rows.Clear();
			PropertySet p = null;
			QuantitySet q = null;

			// The parent group decides whether the Tag holds a PropertySet or a QuantitySet; any
			// node that is not under a property group is cast as a quantity set.
			if (e.Node.Parent == psetNode || e.Node.Parent == customPsetNode)
			{
				p = (PropertySet)e.Node.Tag;
			}
			else
			{
				q = (QuantitySet)e.Node.Tag;
			}

			if (p != null)
			{
				dgvData.RowCount = p.Properties.Count;
				dgvData.Columns[3].Visible = false;
				dgvData.Columns[4].Visible = true;

				for (int count = 0; count < p.Properties.Count; count++)
				{
					dgvData[0, count].Value = p.Properties.ElementAt(count).Key;
					dgvData[0, count].ReadOnly = true;
					dgvData[0, count].Style.BackColor = Color.LightGray;

					// Column 2's ValueType comes from PQ_Manager.GetPropertyType, and the grid
					// uses it to parse what the user types; DataError reports a failed parse.
					Type t = PQ_Manager.GetPropertyType(p.Properties.ElementAt(count).Value);

					// A stored type of "Double" is shown as "IfcReal"; BeforeSelect writes back
					// only values, so the stored type text is left unchanged.
					if (p.Properties.ElementAt(count).Value == "Double")
					{
						dgvData[1, count].Value = "IfcReal";
					}
					else
					{
						dgvData[1, count].Value = p.Properties.ElementAt(count).Value;
					}

					dgvData[1, count].ReadOnly = true;
					dgvData[1, count].Style.BackColor = Color.LightGray;
					dgvData[2, count].ValueType = t;

					// Boolean and logical values get a drop-down instead of a text cell; the blank
					// first item lets the value be left unset, and IfcLogical adds "Unknown" as
					// its third state.
					if (t == typeof(object) && (string)dgvData[1, count].Value == "IfcBoolean")
					{
						DataGridViewComboBoxCell cb = new DataGridViewComboBoxCell();
						cb.Items.Add("");
						cb.Items.Add("True");
						cb.Items.Add("False");

						dgvData[2, count] = cb;

						if (p.Values.ContainsKey((string)dgvData[0, count].Value))

						{
							object os = p.Values[(string)dgvData[0, count].Value]?.Value;
							if (os != null)
							{
								string ss = (string)os;
								dgvData[2, count].Value = ss;
							}
						}
					}
					else if (t == typeof(object) && (string)dgvData[1, count].Value == "IfcLogical")
					{
						DataGridViewComboBoxCell cb = new DataGridViewComboBoxCell();
						cb.Items.Add("");
						cb.Items.Add("True");
						cb.Items.Add("False");
						cb.Items.Add("Unknown");

						dgvData[2, count] = cb;

						if (p.Values.ContainsKey((string)dgvData[0, count].Value))
						{
							object os = p.Values[(string)dgvData[0, count].Value]?.Value;
							if (os != null)
							{
								string ss = (string)os;
								dgvData[2, count].Value = ss;
							}
						}
					}
					else
					{
						string ifcType = (string)dgvData[1, count].Value;
						// Date and time values are read-only here; they can still be set through
						// the info button in column 4.
						if (ifcType == "IfcDate" || ifcType == "IfcTime" || ifcType == "IfcDateTime")
						{
							dgvData[2, count].ReadOnly = true;
							dgvData[2, count].Style.BackColor = Color.LightGray;
						}

						if (p.Values.ContainsKey((string)dgvData[0, count].Value))
						{
							object os = p.Values[(string)dgvData[0, count].Value].Value;
							if (os != null)
							{
								dgvData[2, count].Value = os;
							}
						}
					}
					dgvData[4, count].Value = "...";

					// The Extend flag is read by position from Values while rows follow
					// Properties, so both dictionaries must enumerate their keys in the same
					// order. A red name cell is how the grid holds the flag until BeforeSelect
					// turns it back into Extend.
					if (p.Values.ElementAt(count).Value.Extend)
						dgvData[0, count].Style.BackColor = Color.Red;
					else
						dgvData[0, count].Style.BackColor = Color.LightGray;
				}
			}
			else
			{
				dgvData.Columns[3].Visible = true;
				dgvData.Columns[4].Visible = true;
				dgvData.RowCount = q.Quantities.Count;

				for (int count = 0; count < q.Quantities.Count; count++)
				{
					dgvData[0, count].Value = q.Quantities.ElementAt(count).Key;
					dgvData[0, count].ReadOnly = true;
					dgvData[0, count].Style.BackColor = Color.LightGray;

					Type t = pqManager.GetQuantityType(q.Quantities.ElementAt(count).Value);

					// The "Q_" prefix is removed for display; the remaining name picks the unit
					// through CDQuantityUnit.GetUnit and decides whether the value is computed.
					dgvData[1, count].Value = q.Quantities.ElementAt(count).Value.Replace("Q_", "");
					dgvData[1, count].ReadOnly = true;
					dgvData[1, count].Style.BackColor = Color.LightGray;
					dgvData[2, count].ValueType = t;

					// Types starting with "CD_" are computed from the object, so the user cannot
					// edit them.
					if (dgvData[1, count].Value.ToString().StartsWith("CD_"))
					{
						dgvData[2, count].ReadOnly = true;
						dgvData[2, count].Style.BackColor = Color.LightGray;
					}

					dgvData[3, count].ReadOnly = true;
					dgvData[3, count].Value = CDQuantityUnit.GetUnit((string)dgvData[1, count].Value);
					dgvData[3, count].Style.BackColor = Color.LightGray;
					dgvData[4, count].Value = "...";

					if (q.Values.ContainsKey((string)dgvData[0, count].Value))
					{
						object os = q.Values[(string)dgvData[0, count].Value].Value;
						if (os != null)
						{
							// For the computed types the stored value is replaced by
							// pqManager.Lung, Area or Volume; every double is rounded to three
							// decimals through "N3" and parsed back with the same culture, so an
							// area of 7.0004 is shown as 7.0.
							if (t == typeof(double) && os.ToString() != string.Empty)
							{
								string val = ((double)os).ToString("N3", ci);
								if ((string)dgvData[1, count].Value == "CD_LENGTH")
								{
									val = pqManager.Lung.ToString("N3", ci);
								}
								else if ((string)dgvData[1, count].Value == "CD_AREA")
								{
									val = pqManager.Area.ToString("N3", ci);
								}
								else if ((string)dgvData[1, count].Value == "CD_VOLUME")
								{
									val = pqManager.Volume.ToString("N3", ci);
								}

								dgvData[2, count].Value = Convert.ToDouble(val, ci);
							}
							else if (t == typeof(int) && os.ToString() != string.Empty)
							{
								// An integer value is converted through its string form and back,
								// which yields the same int.
								dgvData[2, count].Value = Convert.ToInt32(((int)os).ToString());
							}
							else
								dgvData[2, count].Value = os;
						}
						else
						{
							// With no stored value only the three computed types get a number;
							// every other quantity is left empty.
							string val = "";
							if ((string)dgvData[1, count].Value == "CD_LENGTH")
							{
								val = pqManager.Lung.ToString("N3", ci);
							}
							else if ((string)dgvData[1, count].Value == "CD_AREA")
							{
								val = pqManager.Area.ToString("N3", ci);
							}
							else if ((string)dgvData[1, count].Value == "CD_VOLUME")
							{
								val = pqManager.Volume.ToString("N3", ci);
							}

							if (val != "")
								dgvData[2, count].Value = Convert.ToDouble(val, ci);
							else
								dgvData[2, count].Value = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Tells whether any property value of the object's property sets is flagged for extension.
		/// The return inside the inner loop ends only the current lambda call, so ForEach goes on
		/// to the next set, but res stays true once set.
		/// </summary>
		internal bool IsMultiEntity()
		{
			bool res = false;

			psList.ForEach(t =>
			{
				foreach (string prop in t.Values.Keys)
				{
					if (t.Values[prop].Extend)
					{
						res = true;
						return;
					}
				}
			});

			return res;
		}

		/// <summary>
		/// Runs before the selection moves and copies the grid back into the set that is being
		/// left, which is the only place grid edits reach the set objects. The set is found by node
		/// text in psList or qsList, and nothing is written if its Values count differs from its
		/// definition count.
		/// </summary>
		private void tvPQset_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			TreeNode selNode = tvPQset.SelectedNode;
			if (selNode == null)
			{ return; }
			if (selNode == rootNode || selNode.Parent == rootNode)
			{ return; }

            if (selNode.Parent == psetNode || selNode.Parent == customPsetNode)
            {
                PropertySet p = psList.FirstOrDefault(t => t.Name == selNode.Text);

                if (p == null)
                { return; }
                Dictionary<string, PropertyValue> pValues = p.Values;

                if (pValues == null || pValues.Count != p.Properties.Count)
                { return; }

				for (int count = 0; count < dgvData.RowCount; count++)
				{
					// Each row is written under the key in its name column, taking the cell's
					// ValueType and value; a red name cell becomes Extend true and any other
					// colour false.
					pValues[dgvData[0, count].Value.ToString()].Type = dgvData[2, count].ValueType;
					pValues[dgvData[0, count].Value.ToString()].Value = dgvData[2, count].Value;
					if (dgvData[0, count].Style.BackColor == Color.Red)
						pValues[dgvData[0, count].Value.ToString()].Extend = true;
					else
						pValues[dgvData[0, count].Value.ToString()].Extend = false;
				}
            }
            else if (selNode.Parent == qsetNode || selNode.Parent == customQsetNode)
            {
                QuantitySet q = qsList.FirstOrDefault(t => t.Name == selNode.Text);

                if (q == null)
                { return; }
                Dictionary<string, QuantityValue> qValues = q.Values;

                if (qValues == null || qValues.Count != q.Quantities.Count)
                { return; }

                for (int count = 0; count < dgvData.RowCount; count++)
                {
                    // Quantity rows are matched to definitions by position, the order AfterSelect
                    // used to fill them; computed "CD_" quantities store PQ_Manager.CDQ instead of
                    // the number shown.
                    if (!q.Quantities.Values.ElementAt(count).Contains("CD_"))
                    { qValues[dgvData[0, count].Value.ToString()].Value = dgvData[2, count].Value; }
                    else
                    { qValues[dgvData[0, count].Value.ToString()].Value = PQ_Manager.CDQ; }
                }
            }
        }

		/// <summary>
		/// Replaces the grid's default error dialog with a message naming the type the cell
		/// expects; an object-typed cell is the boolean or logical drop-down.
		/// </summary>
		private void dgvData_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			Type type = dgvData[e.ColumnIndex, e.RowIndex].ValueType;
			string typeName = "";

			if (type == typeof(string))
			{
				typeName = diz.TrMsg("Stringa");
			}
			else if (type == typeof(int))
			{
				typeName = diz.TrMsg("Intero");
			}
			else if (type == typeof(double))
			{
				typeName = diz.TrMsg("Decimale");
			}
			else if (type == typeof(object))
			{
				typeName = diz.TrMsg("Booleano/Logico");
			}

			MessageBox.Show(this, diz.TrMsg("Valore non valido!\nIl valore deve essere di tipo ") + typeName, "CIVIL Design");
		}

		/// <summary>
		/// Geometry is saved whether the dialog ends with OK or not. On Cancel the last grid edits
		/// are not copied back, but sets left earlier in the session were already written into the
		/// shared lists.
		/// </summary>
		private void FormPQSet_FormClosing(object sender, FormClosingEventArgs e)
		{
			//Seleziono il Root Node per salvare l'ultima modifica nel pq e visualizzarla in caso di apertura successiva
			if (DialogResult == DialogResult.OK)
			{
				tvPQset.SelectedNode = rootNode;
			}
			W = this.Width;
			H = this.Height;
			SPDIST = splitContainer2.SplitterDistance;
			LOC = this.Location;
		}

		/// <summary>
		/// The menu offers this item only on the two custom group nodes; the property group opens
		/// the dialog for a property set, any other node the one for a quantity set. Selecting the
		/// new node writes back the previous set first and then fills the grid.
		/// </summary>
		private void cmsTV_Aggiungi_Click(object sender, EventArgs e)
		{
			AddPQSetForm form = null;
			if (tvPQset.SelectedNode == customPsetNode)
			{
				form = new AddPQSetForm(psList, null, diz, true);
				if (form.ShowDialog() == DialogResult.OK)
				{
					PropertySet newPs = form.GetPsAdded();
					TreeNode tn = customPsetNode.Nodes.Add(newPs.Name, newPs.Name);
					tn.Tag = newPs;
					tvPQset.ExpandAll();
					tvPQset.SelectedNode = tn;
				}
			}
			else
			{
				form = new AddPQSetForm(null, qsList, diz, true);
				if (form.ShowDialog() == DialogResult.OK)
				{
					QuantitySet newQs = form.GetQsAdded();
					TreeNode tn = customQsetNode.Nodes.Add(newQs.Name, newQs.Name);
					tn.Tag = newQs;
					tvPQset.ExpandAll();
					tvPQset.SelectedNode = tn;
				}
			}
		}

		/// <summary>
		/// After confirmation the set is removed by name from the shared list, so the manager loses
		/// it too, and the tree falls back to the root.
		/// </summary>
		private void cmsTV_Elimina_Click(object sender, EventArgs e)
		{
			string name = tvPQset.SelectedNode.Text;
			if (tvPQset.SelectedNode.Parent == customPsetNode)
			{
				if (MessageBox.Show(this, diz.TrMsg("Questa operazione comporta la cancellazione delle proprietà dagli oggetti del disegno!\nProcedere ugualmente?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{ return; }

				PropertySet ps = psList.FirstOrDefault(t => t.Name == name);
				if (ps != null)
				{ psList.Remove(ps); }

				tvPQset.SelectedNode.Remove();
				tvPQset.SelectedNode = rootNode;
			}
			else if (tvPQset.SelectedNode.Parent == customQsetNode)
			{
				if (MessageBox.Show(this, diz.TrMsg("Questa operazione comporta la cancellazione delle quantità dagli oggetti del disegno!\nProcedere ugualmente"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{ return; }

				QuantitySet qs = qsList.FirstOrDefault(t => t.Name == name);
				if (qs != null)
				{ qsList.Remove(qs); }

				tvPQset.SelectedNode.Remove();
				tvPQset.SelectedNode = rootNode;
			}
		}

		/// <summary>
		/// Opens the dialog on the selected custom set and then refills the name and type columns,
		/// and for quantities the unit column, from the edited definition without going through
		/// AfterSelect.
		/// </summary>
		private void cmsTV_Modifica_Click(object sender, EventArgs e)
		{
			AddPQSetForm form = null;
			if (tvPQset.SelectedNode.Parent == customPsetNode)
			{
				PropertySet selPs = (PropertySet)tvPQset.SelectedNode.Tag;
				form = new AddPQSetForm(psList, null, diz, false, selPs);
				if (form.ShowDialog() == DialogResult.OK)
				{
					//Clear dgvData
					dgvData.Rows.Clear();

					PropertySet newValuesPs = form.GetPsEdited();

					//Aggiorno il Nome
					tvPQset.SelectedNode.Text = newValuesPs.Name;

					int count = 0;
					//Aggiorno la DataGridView
					dgvData.RowCount = newValuesPs.Properties.Count;
					foreach (var item in newValuesPs.Properties)
					{
						dgvData[0, count].Value = item.Key;
						dgvData[0, count].ReadOnly = true;
						dgvData[0, count].Style.BackColor = Color.LightGray;

						Type t = PQ_Manager.GetPropertyType(item.Value);
						dgvData[1, count].Value = item.Value;
						dgvData[1, count].ValueType = t;
						dgvData[1, count].ReadOnly = true;
						dgvData[1, count].Style.BackColor = Color.LightGray;
						dgvData[4, count].Value = "...";

						count++;
					}
				}
			}
			else if (tvPQset.SelectedNode.Parent == customQsetNode)
			{
				QuantitySet selQs = (QuantitySet)tvPQset.SelectedNode.Tag;
				form = new AddPQSetForm(null, qsList, diz, false, null, selQs);
				if (form.ShowDialog() == DialogResult.OK)
				{
					//Clear dgvData
					dgvData.Rows.Clear();

					QuantitySet newValuesQs = form.GetQsEdited();

					//Aggiorno il nome
					tvPQset.SelectedNode.Text = newValuesQs.Name;

					int count = 0;
					//Aggiorno la DataGridView
					dgvData.RowCount = newValuesQs.Quantities.Count;
					foreach (var item in newValuesQs.Quantities)
					{
						dgvData[0, count].Value = item.Key;
						dgvData[0, count].ReadOnly = true;
						dgvData[0, count].Style.BackColor = Color.LightGray;

						// As in AfterSelect, the "Q_" prefix is removed before the type is shown
						// and used to look up the unit.
						dgvData[1, count].Value = item.Value.Replace("Q_", "");
						dgvData[1, count].ValueType = typeof(double);
						dgvData[1, count].ReadOnly = true;
						dgvData[1, count].Style.BackColor = Color.LightGray;

						dgvData[3, count].Value = CDQuantityUnit.GetUnit((string)dgvData[1, count].Value);
						dgvData[3, count].ReadOnly = true;
						dgvData[3, count].Style.BackColor = Color.LightGray;

						count++;
					}
				}
			}
		}

		/// <summary>
		/// Both items share this handler and the sender tells them apart; only removal asks for
		/// confirmation because it takes data off other object types.
		/// </summary>
		private void cmsTV_ExtendPQset(object sender, EventArgs e)
		{
			if (sender == cmsTV_ExtendOtherObj)
			{
				CopyDeletePQsetOtherObj(true);
			}
			else if (sender == cmsTV_DeleteOtherObj)
			{
				if (MessageBox.Show(this, diz.TrMsg("Questa operazione comporta la cancellazione delle proprietà dagli oggetti del disegno!\nProcedere ugualmente?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{ return; }

				CopyDeletePQsetOtherObj(false);
			}
		}

		/// <summary>
		/// Opens the bsDD wizard for the object's IFC class and turns the chosen sets into custom
		/// sets. Being async void, any exception that escapes would not reach a caller, so
		/// everything is caught here and shown in a message.
		/// </summary>
		private async void cmsTV_BSDD(object sender, EventArgs e)
		{
			try
			{
				string ifcClass = CdObjectsManager.GetObjectIfcClass(pqManager.ObjType);
				// The property group node is recognised by its key "custompset"; any other
				// selected node imports quantities.
				bool isQto = (tvPQset.SelectedNode.Name != customPsetNode.Name);
				QuataniaIng.bsDDEditorApplication.ViewModels.MainViewModel mvm = new QuataniaIng.bsDDEditorApplication.ViewModels.MainViewModel("");

				await mvm.NewEntityAsync(ifcClass);
				QuataniaIng.bsDDEditorApplication.ViewModels.WizardViewModel.Filter propFilter = isQto ? QuataniaIng.bsDDEditorApplication.ViewModels.WizardViewModel.Filter.Quantities : QuataniaIng.bsDDEditorApplication.ViewModels.WizardViewModel.Filter.Properties;
				QuataniaIng.bsDDEditorUI.Wizard.WizardDialogBox w = new QuataniaIng.bsDDEditorUI.Wizard.WizardDialogBox(QuataniaIng.bsDDEditorUI.Wizard.WizardDialogBox.Mode.ManualReferenceData, mvm.GetNewWizardViewModel(propFilter), "it-IT");

				if (w.Show())
				{
					QuataniaIng.bsDDEditorDomain.Entities.ClassData result = mvm.GetClassData(w.WizardViewModel);

					//Search duplicates
					List<string> bsDDPsqs = result.PropertySets.Select(x => x.Name).ToList();
					List<string> notAdd = new List<string>();
					// Collects imported set names that already exist; answering No leaves those
					// out, answering Yes replaces them.
					if (isQto)
					{
						foreach (string bsDDpsq in bsDDPsqs)
						{
							if (qsList.Any(t => t.Name == bsDDpsq))
							{ notAdd.Add(bsDDpsq); }
						}
					}
					else
					{
						foreach (string bsDDpsq in bsDDPsqs)
						{
							if (psList.Any(t => t.Name == bsDDpsq))
							{ notAdd.Add(bsDDpsq); }
						}
					}
					//Se nel file bsdd sono presenti delle proprietà con lo stesso nome chiedo se sovrascrivere o meno
					if (notAdd.Count > 0)
					{
						if (MessageBox.Show(diz.TrMsg("Sono presenti proprietà o quantità con lo stesso nome. Sovrascriverle?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							// The same-named sets and their nodes make way for the bsDD ones.
							if (isQto)
							{ qsList.RemoveAll(t => notAdd.Contains(t.Name)); notAdd.ForEach(t => customQsetNode.Nodes.RemoveByKey(t)); }
							else
							{ psList.RemoveAll(t => notAdd.Contains(t.Name)); notAdd.ForEach(t => customPsetNode.Nodes.RemoveByKey(t)); }
							notAdd.Clear();
						}
					}
					foreach (QuataniaIng.bsDDEditorDomain.Entities.PropertySet p in result.PropertySets)
					{
						if (notAdd.Count > 0 && notAdd.Contains(p.Name))
						{ continue; }

						if (isQto)
						{
							QuantitySet qs = new QuantitySet();
							qs.Name = p.Name;
							qs.IsCustom = true;

							p.Properties.ForEach(t =>
							{
								// Complex properties are skipped. A quantity whose type
								// bsDDAid.GetQtoType cannot map returns an empty string and is
								// reported and left out.
								if (t.PropertyValueKind != "Complex")
								{
									string qset = bsDDAid.GetQtoType(t.Name, t.DataType);
									if (qset != "")
									{ qs.Quantities.Add(t.Name, qset); }
									else
									{ MessageBox.Show(diz.TrMsg("Impossibile aggiungere la quantità di tipo ") + t.DataType, t.Name); }
								}

							});

							// One empty value per definition keeps the Values count equal to the
							// definition count, which tvPQset_BeforeSelect requires before it will
							// write anything back.
							foreach (KeyValuePair<string, string> kvp in qs.Quantities)
							{
								qs.Values.Add(kvp.Key, new QuantityValue());
							}

							qsList.Add(qs);
							//Aggiungo al TreeNode
							customQsetNode.Nodes.Add(qs.Name, qs.Name).Tag = qs;
						}
						else
						{
							PropertySet ps = new PropertySet();
							ps.Name = p.Name;
							ps.IsCustom = true;

							p.Properties.ForEach(t =>
							{
								if (t.PropertyValueKind != "Complex")
								{
									// The IFC type comes from bsDDAid.GetPsetIfcType, unless
									// DataTypeSpec names a type listed in
									// PQ_Manager.PropertyInfos, which then wins.
									string pset = bsDDAid.GetPsetIfcType(t.DataType);
									PropertyInfo pi = PQ_Manager.PropertyInfos.FirstOrDefault(u => u.TypeName == t.DataTypeSpec);
									if (!string.IsNullOrEmpty(t.DataTypeSpec) && pi != null)
									{
										pset = t.DataTypeSpec;
									}
									ps.Properties.Add(t.Name, pset);
								}
							});

							foreach (KeyValuePair<string, string> kvp in ps.Properties)
							{
								ps.Values.Add(kvp.Key, new PropertyValue());
							}

							psList.Add(ps);
							//Aggiungo al TreeNode
							customPsetNode.Nodes.Add(ps.Name, ps.Name).Tag = ps;
						}
					}

					if (isQto)
						customQsetNode.ExpandAll();
					else
						customPsetNode.ExpandAll();

				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Groups the IDS properties by their property set name, so a group key "Pset_X" with three
		/// properties gives a dictionary entry holding those three, and lets FormAddFromIds build
		/// sets from them.
		/// </summary>
		private void cmsTV_IDS_Click(object sender, EventArgs e)
		{
			if (objIdsProps != null && objIdsProps.Count > 0)
			{
				Dictionary<string, List<Property>> idsDictionary = new Dictionary<string, List<Property>>();

				var groups = objIdsProps.ToLookup(t => t.QPropertySet()).ToList();
				foreach (var group in groups)
				{
					List<Property> lp = new List<Property>();
					for (int i = 0; i < group.Count(); i++)
					{
						Property p = group.ElementAt(i);
						lp.Add(p);
					}
					// ToLookup already gives one group per key, so the check only guards against
					// two keys with the same string form.
					if (!idsDictionary.ContainsKey(group.Key.ToString()))
						idsDictionary.Add(group.Key.ToString(), lp);
				}

				// New sets are added both to the tree and to the shared lists, so they reach the
				// manager at once.
				FormAddFromIds form = new FormAddFromIds(diz, idsDictionary, idsName);
				if(form.ShowDialog() == DialogResult.OK)
                {
					// A name the object's lists already hold is left out, as AddPQSetForm refuses it.
					foreach(PropertySet ps in form.Pset.Where(t => !psList.Any(p => p.Name == t.Name)))
                    {
						customPsetNode.Nodes.Add(ps.Name, ps.Name).Tag = ps;
						psList.Add(ps);
                    }

					foreach (QuantitySet qs in form.Qset.Where(t => !qsList.Any(q => q.Name == t.Name)))
					{
						customQsetNode.Nodes.Add(qs.Name, qs.Name).Tag = qs;
						qsList.Add(qs);
					}

					customPsetNode.ExpandAll();
					customQsetNode.ExpandAll();
				}
			}
		}

		/// <summary>
		/// Offers every object type with a positive key whose IFC class differs from the current
		/// one, all unticked. After OK, only the entries whose Item1 is true are processed.
		/// </summary>
		private void CopyDeletePQsetOtherObj(bool copy)
		{
			TreeNode node = tvPQset.SelectedNode;
			string ifcClass = CdObjectsManager.GetObjectIfcClass(pqManager.ObjType);
			List<Tuple<bool, string>> addRemObjList = new List<Tuple<bool, string>>();
			foreach (var v in CdObjectsManager.GetObjectsNames())
			{
				if (CdObjectsManager.GetObjectIfcClass(v.Key) == ifcClass || v.Key <= 0)
					continue;

				addRemObjList.Add(new Tuple<bool, string>(false, v.Value));
			}

			FormSelectObjs form = new FormSelectObjs(addRemObjList, diz);
			if (form.ShowDialog() == DialogResult.OK)
			{
				// The set is found by node name. Copying adds this same set instance to each
				// chosen class that has no set of that name, so later edits to its values show in
				// every class holding it; removing deletes the same-named set. Classes with no
				// entry in pqManager.Psets or Qsets are skipped.
				if (node.Parent == customPsetNode)
				{
					PropertySet ps = psList.FirstOrDefault(t => t.Name == node.Text);
					if (ps != null)
					{
						foreach (Tuple<bool, string> tpl in addRemObjList)
						{
							if (tpl.Item1)
							{
								int objType = CdObjectsManager.GetObjectType(tpl.Item2);
								if (objType != pqManager.ObjType || copy)
								{
									string objIfcClass = CdObjectsManager.GetObjectIfcClass(objType);
									if (pqManager.Psets.ContainsKey(objIfcClass))
									{
										PropertySet pfind = pqManager.Psets[objIfcClass].FirstOrDefault(t => t.Name == ps.Name);
										if (pfind == null && copy)
										{
											pqManager.Psets[objIfcClass].Add(ps);
										}
										else if (pfind != null && !copy)
										{
											pqManager.Psets[objIfcClass].Remove(pfind);
										}
									}
								}
							}
						}
					}
				}
				else if (node.Parent == customQsetNode)
				{
					QuantitySet qs = qsList.FirstOrDefault(t => t.Name == node.Text);
					if (qs != null)
					{
						foreach (Tuple<bool, string> tpl in addRemObjList)
						{
							if (tpl.Item1)
							{
								int objType = CdObjectsManager.GetObjectType(tpl.Item2);
								if (objType != pqManager.ObjType || copy)
								{
									string objIfcClass = CdObjectsManager.GetObjectIfcClass(objType);
									if (pqManager.Qsets.ContainsKey(objIfcClass))
									{
										QuantitySet qfind = pqManager.Qsets[objIfcClass].FirstOrDefault(t => t.Name == qs.Name);
										if (qfind == null && copy)
										{
											pqManager.Qsets[objIfcClass].Add(qs);
										}
										else if (qfind != null && !copy)
										{
											pqManager.Qsets[objIfcClass].Remove(qfind);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Right-clicks work only in OnlyManage mode, and the menu items are chosen per node kind.
		/// Assigning ContextMenuStrip here, before WinForms opens it, decides whether a menu
		/// appears at all.
		/// </summary>
		private void tvPQset_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
            if (e.Button == MouseButtons.Right)
            {
				if (!pqManager.OnlyManage)
					return;

                // The root offers only the IDS import, and only when the current class has IDS
                // properties.
                if (e.Node == rootNode && objIdsProps != null && objIdsProps.Count > 0)
                {
                    //Menu Contestuale per l'aggiunta di pqset da ids
                    cmsTV_Aggiungi.Visible = false;
                    cmsTV_IDS.Visible = true;
                    cmsTV_Elimina.Visible = false;
                    cmsTV_Modifica.Visible = false;
                    cmsTV_bsDD.Visible = false;
                    cmsTV_sep1.Visible = false;
                    cmsTV_ExtendOtherObj.Visible = false;
                    cmsTV_DeleteOtherObj.Visible = false;
                    cmsTV_sep2.Visible = false;
                    tvPQset.ContextMenuStrip = cmsTV;
                }
				else if (e.Node == customPsetNode || e.Node == customQsetNode)
				{
					//Menu Contestuale per l'aggiunta di pset
					cmsTV_Aggiungi.Visible = true;
					cmsTV_IDS.Visible = false;
					cmsTV_Elimina.Visible = false;
					cmsTV_Modifica.Visible = false;
					// The bsDD import is offered only for IFC4X3.
					if (ifcver == CdObjectsManager.IFC4X3)
					{
						cmsTV_bsDD.Visible = true;
						cmsTV_sep1.Visible = true;
					}
					else
					{
						cmsTV_bsDD.Visible = false;
						cmsTV_sep1.Visible = true;
					}
					cmsTV_ExtendOtherObj.Visible = false;
					cmsTV_DeleteOtherObj.Visible = false;
					cmsTV_sep2.Visible = false;
					tvPQset.ContextMenuStrip = cmsTV;
				}
				else if (e.Node.Parent == customPsetNode || e.Node.Parent == customQsetNode)
				{
					//Menu Contestuale per le proprietà
					cmsTV_Aggiungi.Visible = false;
					cmsTV_Elimina.Visible = true;
					cmsTV_Modifica.Visible = true;
					cmsTV_bsDD.Visible = false;
					cmsTV_IDS.Visible = false;
					cmsTV_sep1.Visible = false;
					cmsTV_ExtendOtherObj.Visible = true;
					cmsTV_DeleteOtherObj.Visible = true;
					cmsTV_sep2.Visible = true;
					tvPQset.ContextMenuStrip = cmsTV;
				}
                else
                {
					tvPQset.ContextMenuStrip = null;
				}
			}
		}

		/// <summary>
		/// Lets the user choose another object type; the tree form gets 2 for IFC4 and 1 for any
		/// other version. On OK the manager's object type changes, then the IDS properties and the
		/// tree are reloaded for the new class.
		/// </summary>
		private void b_IfcObj_Click(object sender, EventArgs e)
		{
			if (!pqManager.OnlyManage)
				return;

			int ver = 2;
			if (ifcver != CdObjectsManager.IFC4)
			{
				ver = 1;
			}

			// The chooser opens right below the button, in screen coordinates.
			Point p = b_IfcObj.Location;
			p.Y += b_IfcObj.Height;
			FormTreeObj f = new FormTreeObj(b_IfcObj.Text, ver);
			f.Location = b_IfcObj.PointToScreen(p);

			if (f.ShowDialog() == DialogResult.OK)
			{
				string selectedObj = f.SelectedObject.Name;
				b_IfcObj.Text = selectedObj;
				pqManager.ObjType = CdObjectsManager.GetObjectType(selectedObj);
				string objIfcClass = CdObjectsManager.GetObjectIfcClass(pqManager.ObjType);
				LoadObjIdsProperties(objIfcClass);
				LoadTreeView();
			}
		}

		/// <summary>
		/// The grid menu appears only on a right-click in the value column of a property set row.
		/// Its check mark mirrors the clicked row, ticked when the name cell is red.
		/// </summary>
		private void dgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				dgvData.ContextMenuStrip = null;
				return;
			}

			if (e.ColumnIndex != 2)
			{
				dgvData.ContextMenuStrip = null;
				return;
			}

			if (tvPQset.SelectedNode.Parent == psetNode || tvPQset.SelectedNode.Parent == customPsetNode)
			{
				dgvData.ContextMenuStrip = cmsDGV;
				cms_Extend.Text = diz.TrMsg("Estendi valori in uscita ad altri oggetti");
				cms_Delete.Text = diz.TrMsg("Cancella valori proprietà");

				if (dgvData[0, e.RowIndex].Style.BackColor != Color.Red)
					cms_Extend.Checked = false;
				else
					cms_Extend.Checked = true;
			}
		}

		/// <summary>
		/// cms_Extend has CheckOnClick, so Checked already holds the new state here. The rows of
		/// all selected cells, in any column, are marked red or grey; the mark becomes the Extend
		/// flag when the set is left.
		/// </summary>
		private void cms_Extend_Click(object sender, EventArgs e)
		{
			if (cms_Extend.Checked)
			{
				for (int i = 0; i < dgvData.SelectedCells.Count; i++)
				{
					dgvData[0, dgvData.SelectedCells[i].RowIndex].Style.BackColor = Color.Red;
				}
			}
			else
            {
				for (int i = 0; i < dgvData.SelectedCells.Count; i++)
				{
					dgvData[0, dgvData.SelectedCells[i].RowIndex].Style.BackColor = Color.LightGray;
				}
			}
		}

		/// <summary>
		/// Clears the value of every row that has a selected cell; the empty values are written
		/// into the set when it is left.
		/// </summary>
		private void cms_DeleteCellsContent(object sender, EventArgs e)
		{
			for (int i = 0; i < dgvData.SelectedCells.Count; i++)
			{
				dgvData[2, dgvData.SelectedCells[i].RowIndex].Value = null;
			}
		}

		/// <summary>
		/// Outside OnlyManage mode the root is shown in bold. Assigning its text again makes the
		/// node lay out its label with the bold font.
		/// </summary>
		private void FormPQSet_Shown(object sender, EventArgs e)
		{
			if(!pqManager.OnlyManage)
            {
				System.Drawing.Font f = new Font(tvPQset.Font, FontStyle.Bold);
				rootNode.NodeFont = f;
				rootNode.Text += String.Empty;
			}
		}

		/// <summary>
		/// Checks only non-empty text in the value column; an empty value is always accepted.
		/// Setting e.Cancel keeps the user in the cell until the value passes.
		/// </summary>
		private void dgvData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (e.ColumnIndex != 2)
				return;

			if (e.FormattedValue == null || e.FormattedValue.ToString() == "")
				return;

			// In text cells the words "pset", "qset", "True" and "False" are refused as values.
			if (dgvData[e.ColumnIndex, e.RowIndex].ValueType == typeof(string))
			{
				if ((string)e.FormattedValue == "pset" || (string)e.FormattedValue == "qset")
				{
					MessageBox.Show(this, diz.TrMsg("La stringa non può essere usata come valore.\nCambiare stringa."), "CIVIL Design");
					e.Cancel = true;
					return;
				}
				else if ((string)e.FormattedValue == "True" || (string)e.FormattedValue == "False")
				{
					MessageBox.Show(this, diz.TrMsg("La stringa non può essere usata come valore!\nCambiare stringa o impostare il campo come Booleano"), "CIVIL Design");
					e.Cancel = true;
					return;
				}
			}

			// Custom property values are checked against their IFC type with
			// PQ_Manager.unmgdIsPropertyValid. The tooltip is centred over the cell two rows above
			// it: a cell with Right 300, Width 100, Top 50 and Height 20 gives the point (250,
			// 10).
			if (tvPQset.SelectedNode.Parent != null)
				if (tvPQset.SelectedNode.Parent == customPsetNode)
				{
					string type = dgvData[1, e.RowIndex].Value as string;
					string value = e.FormattedValue.ToString();

					if (!PQ_Manager.unmgdIsPropertyValid(type, value))
					{
						Rectangle cellRect = dgvData.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
						string msg = diz.TrMsg("Valore non valido per il tipo \"") + type + "\"!";
						e.Cancel = true;
						ttgv.Show(msg, splitContainer2.Panel2,
							new Point(cellRect.Right - cellRect.Width / 2, cellRect.Top - 2 * cellRect.Height), 5000);
						return;
					}
				}

			List<string> patterns = null;
			// The IDS patterns are checked only when the property has an IDS entry. Every pattern
			// must match the whole value (IDS patterns are XML Schema ones), ignoring case.
			if (GetObjPropertyRestrictionString(tvPQset.SelectedNode.Text, (string)dgvData[0, e.RowIndex].Value, out patterns) != "")
			{
				if (patterns != null && patterns.Count > 0)
				{
					foreach (string pattern in patterns)
					{
						// For example the pattern "[A-Z]{2}" becomes "^(?:[A-Z]{2})$", which
						// accepts "ab" and refuses "ABC".
						if (!Regex.Match(e.FormattedValue.ToString(), "^(?:" + pattern + ")$", RegexOptions.IgnoreCase).Success)
						{
							Rectangle cellRect = dgvData.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
							string msg = diz.TrMsg("Il valore non rispetta il pattern dell'IDS!");
							e.Cancel = true;
							ttgv.Show(msg, splitContainer2.Panel2, new Point(cellRect.Right - cellRect.Width / 2, cellRect.Top - 2 * cellRect.Height), 5000);
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// The info button opens FormInfoType just above the cell with the IDS description of the
		/// property; a non-null value it returns goes straight into the value column.
		/// </summary>
		private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 4)
			{
				List<string> patterns = null;
				Point location = dgvData.PointToScreen(dgvData.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location);

				string type = dgvData[1, e.RowIndex].Value as string;
				string description = GetObjPropertyRestrictionString(tvPQset.SelectedNode.Text, (string)dgvData[0, e.RowIndex].Value, out patterns);
                FormInfoType f = new FormInfoType(diz, type, pqManager.OnlyManage);
				f.StartPosition = FormStartPosition.Manual;
				f.SetDescription(description);
				location.Y -= f.Height;
				f.Location = location;

				if (f.ShowDialog() == DialogResult.OK)
				{
					string retVal = f.GetRetVal();
					if (retVal != null)
						dgvData[2, e.RowIndex].Value = retVal;
				}
			}
		}

		/// <summary>
		/// The management help topic is used for every command other than the assign, space and
		/// aggregate ones. The argument is the installation path and the topic joined by "|" in
		/// quotes; a failure to start the help program is ignored.
		/// </summary>
		private void b_help_Click(object sender, EventArgs e)
        {
			string url = "";
			if (cmd == CDBIMQSET || cmd == CDBIMSPACES || cmd == CDBIMAGG)
            {
				url = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|Comando_Assegna_Modifica_Propriet_e_Quantit_cdbimpqset_.htm\"";
            }
            else
            {
				url = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|Comando_Gestione_Propriet_e_Quantit_cdbimpqman_.htm\"";
			}

			try
			{
				Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", url);
			}
			catch
			{
            }
		}

		/// <summary>
		/// UseShellExecute is needed so the address opens in the default browser; a failure is
		/// shown to the user.
		/// </summary>
		private void linkIfc_Click(object sender, EventArgs e)
		{
			try
			{
				if (ifcver == CdObjectsManager.IFC4X3)
				{
					Process.Start(new ProcessStartInfo("https://ifc43-docs.standards.buildingsmart.org/IFC/RELEASE/IFC4x3/HTML/annex-b3.html") { UseShellExecute = true });
				}
				else
				{
					Process.Start(new ProcessStartInfo("https://standards.buildingsmart.org/MVD/RELEASE/IFC4/ADD2_TC1/RV1_2/HTML/") { UseShellExecute = true });
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "CIVIL Design");
			}
		}

		/// <summary>
		/// Selecting the root first writes the current grid back. When any value is flagged for
		/// extension, the user must confirm, because extension will not run. Closing with OK goes
		/// through FormClosing, and the caller sees the request through IsRequestSelEnt.
		/// </summary>
		private void B_selent_Click(object sender, EventArgs e)
		{
			tvPQset.SelectedNode = rootNode;
			if (IsMultiEntity())
			{
				if (MessageBox.Show(null, diz.TrMsg("Attenzione!\nL'estensione delle proprietà non verrà eseguita.\nContinuare con la selezione di un altro oggetto 3D?"),
						"CIVIL Design", MessageBoxButtons.YesNo) == DialogResult.No)
				{ return; }
			}

			requestSelEnt = true;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		internal bool IsRequestSelEnt()
		{
			return requestSelEnt;
		}

		/// <summary>
		/// Picks the first IDS specification whose applicability entity matches the class ignoring
		/// case, so "IFCWALL" matches "IfcWall", and joins its applicability and requirement
		/// properties. With no specification, or no match, the list stays null.
		/// </summary>
		private void LoadObjIdsProperties(string ifcClass)
		{
			objIdsProps = null;
			if (idsSpecs != null)
			{
                Specification s = idsSpecs.FirstOrDefault(t => t.Applicability.HasEntity() && t.Applicability.Entity.QName().ToLower() == ifcClass.ToLower());
				if (s != null)
				{
					objIdsProps = new List<Property>();
					objIdsProps.AddRange(s.Applicability.Properties);
					objIdsProps.AddRange(s.Requirements.Properties);
				}
			}
		}

		/// <summary>
		/// Returns an empty string and an empty pattern list when there is no IDS data or no IDS
		/// property with this set and name; callers read the empty string as no IDS entry.
		/// Otherwise it builds a description from the fixed value, each facet and the annotation,
		/// and collects every "pattern" facet for CellValidating.
		/// </summary>
		private string GetObjPropertyRestrictionString(string pset, string pname, out List<string> patterns)
		{
			patterns = new List<string>();

			if (idsSpecs == null || objIdsProps == null)
			{ return ""; }

			string desc = "";
            Property p = objIdsProps.FirstOrDefault(t => t.QPropertySet() == pset && t.QBaseName() == pname);
			if (p != null)
			{
				desc = diz.TrMsg("Specifiche IDS\n");
				if (!string.IsNullOrEmpty(p.QValue()))
				{
					desc += diz.TrMsg("Valore: ") + p.QValue();
				}
				if (p.QValueRestriction() != null)
				{
					if (p.QValueRestriction().Facets.Count > 0)
					{
						desc += diz.TrMsg("Restrizione valore:\n");
						foreach (Facet f in p.QValueRestriction().Facets)
						{
							desc += f.Name + " -> " + f.Value + "\t";
							if (f.Name == "pattern")
								patterns.Add(f.Value);
						}
					}
					if (p.QValueRestriction().HasAnnotation())
					{
						desc += "\n" + p.QValueRestriction().Annotation.Documentation;
					}
				}
			}
			return desc;
		}
	}
}
