/*
 * A dialog that manages object classifications and their user styles. The left side shows a
 * classification combo and a tree built from that classification's subdivision levels. The right
 * side shows a style combo and a list that maps each element code to an object type and a BIM
 * layer. Tree nodes are added to the current style by dragging, through the context menu or by
 * duplicating rows, and each edit sets a dirty flag. Switching style, or closing with Salva ed
 * esci, first validates the list through UpdateFromListview and then writes the style back through
 * WriteUserStyle. Changing the classification clears the style selection first, so pending edits
 * are saved before the lists are rebuilt.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using Quatania.CDBIM_Objects;
using System.Collections.Specialized;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using WaitWnd;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;



namespace Quatania.CDBIM_Classifications
{
	public class FormClassificationManager : Form
	{
		
		
		/// <summary>
		/// Translator passed in by the caller; every user-visible string, including combo
		/// placeholders and messages, goes through its TrMsg.
		/// </summary>
		private IDizionarioMgd diz;
		private CdClassificationManager clsmgr;
		/// <summary>
		/// Classification whose tree is shown; assigned only by LoadTreeViewClassification for a
		/// valid index and not cleared when the placeholder is chosen.
		/// </summary>
		private Classification currentCls = null;
		/// <summary>
		/// Style shown in lv_stile, or null when none is selected; the add, duplicate and delete
		/// handlers change its Elements list directly.
		/// </summary>
		private UserStyle currentStyle = null;
		/// <summary>
		/// Choices offered by the layer combo cells: always the placeholder first, then the
		/// drawing's BIM_ layers, then layers used only by the current style. Rebuilt on every
		/// style switch.
		/// </summary>
		private StringCollection layersBIM = new StringCollection();
		/// <summary>
		/// Drawing layer names with the BIM_ prefix, read once in the constructor and reused for
		/// every style.
		/// </summary>
		private StringCollection layersBIMdwg = new StringCollection();
		/// <summary>
		/// Translated placeholder for rows with no layer; UpdateFromListview warns about it but
		/// never treats it as a clash.
		/// </summary>
		private string layerNonDefinito = "";
		/// <summary>
		/// Dirty flag for currentStyle; cb_stili_SelectedIndexChanged writes the style only when it
		/// is set.
		/// </summary>
		private bool isToSaveUserStyle = false;
		/// <summary>
		/// Search hits from tb_find_Validating and the position tsbc_find_Click will show next.
		/// </summary>
		List<TreeNode> foundNodes = new List<TreeNode>();
		int curFoundNode = 0;

		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer1;
		private ComboBox cb_class;
		private Label l_class;
		private SplitContainer splitContainer2;
		private TreeView tv_class;
		private SplitContainer splitContainer3;
		private ComboBox cb_stili;
		private Label l_stile;
		private ToolStrip tsbc;
		private ToolStripButton tsb_delete;
		private ToolStripButton tsb_exit;
		private ToolStripButton tsb_add;
		private ContextMenuStrip cms_tree;
		private ToolStripMenuItem cms_tree_aggiungi;
		private ContextMenuStrip cms_lv;
		private ToolStripMenuItem cms_lv_elimina;
		private CustomListView.ListViewEx lv_stile;
		private ToolStripButton tsb_addLayer;
		private ToolStrip tsb;
		private ToolStripLabel toolStripLabel1;
		private ToolStripButton tsbc_add;
		private ToolStripButton tsbc_edit;
		private ToolStripButton tsbc_delete;
		private ToolStripLabel toolStripLabel2;
		private ToolStripTextBox tb_find;
		private ToolStripButton tsbc_find;
		private ToolStripMenuItem cms_lv_duplica;
		private SplitContainer splitContainer4;
		private SplitContainer splitContainer5;

		/// <summary>
		/// InitializeComponent must run first because everything below uses its controls, and diz
		/// and clsmgr must be assigned before Translate, which reads both.
		/// </summary>
		public FormClassificationManager(CdClassificationManager _clsmgr, IDizionarioMgd _diz)
		{
			InitializeComponent();
			diz = _diz;
			clsmgr = _clsmgr;
			Translate();
			lv_stile.MouseUp += Lv_stile_MouseUp;

			lv_stile.Columns.Add(diz.TrMsg("Codice"), 110, HorizontalAlignment.Left);
			lv_stile.Columns.Add(diz.TrMsg("Descrizione"), 120, HorizontalAlignment.Left);
			lv_stile.Columns.Add(diz.TrMsg("Tipo oggetto"), 120, HorizontalAlignment.Left);
			lv_stile.Columns.Add(diz.TrMsg("Layer oggetto"), 140, HorizontalAlignment.Left);
			// The fourth column takes the width left after the three fixed columns plus 5; at the
			// designer width of 418 that is 418-355 = 63.
			lv_stile.Columns[3].Width = lv_stile.Width-110-120-120-5;

			CdObjectsManager.Init(false);

			layerNonDefinito = diz.TrMsg("--- Non definito ---");

			ITableUtilsMgd utab = CADFactory.GetTableUtils();
			CADDatoArrayMgd arr = new CADDatoArrayMgd();
			utab.FindLayerNamesByNamePrefix("BIM_", arr, null);
			
			// The placeholder goes in first so combo cells offer it even before any style has been
			// loaded.
			layersBIM.Add(layerNonDefinito);
			foreach (CADDatoArrayMgd.CADDato layername in arr)
				layersBIMdwg.Add(layername.GetStringa());

			tsb_add.Enabled = false;
			tsb_delete.Enabled = false;
			tsb_addLayer.Enabled = false;

			// Index 0 is the placeholder, so classification i sits at combo index i+1;
			// cb_class_SelectedIndexChanged subtracts 1.
			cb_class.Items.Add(diz.TrMsg("--- Nessuna ---"));
			clsmgr.Classifications.ForEach(t => cb_class.Items.Add(t.Name));

			string name_cls = "", name_stl = "";
			// Setting cb_class.SelectedIndex fires cb_class_SelectedIndexChanged, which fills
			// cb_stili and selects its first style. Only after that can the saved style name be
			// found; a return of 0 means there is no stored selection.
			if (clsmgr.LoadCurrent(ref name_cls, ref name_stl) == 0)
			{
				cb_class.SelectedIndex = 0;
				cb_stili.SelectedIndex = -1;
			}
			else
			{
				cb_class.SelectedIndex = cb_class.FindStringExact(name_cls);
				cb_stili.SelectedIndex = cb_stili.FindStringExact(name_stl);
			}
			
			tv_class.Focus();
		}
		
		
		/// <summary>
		/// A left click on the Tipo oggetto cell opens FormTreeObj at that cell. Only the displayed
		/// text changes; the element's ObjectType is set from that text later, in
		/// UpdateFromListview.
		/// </summary>
		private void Lv_stile_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			 // Get the item the mouse is hovering over
			ListViewItem item = lv_stile.GetItemAt(e.X, e.Y);

			if (item != null)
			{
				// Get the sub item from the position
				ListViewItem.ListViewSubItem subItem = item.GetSubItemAt(e.X, e.Y);

				// Find the column index of the sub item
				int columnIndex = -1;
				// The column is found by comparing sub-item references, so every row must carry
				// one sub-item per column; rows are always built with four.
				for (int i = 0; i < lv_stile.Columns.Count; i++)
				{
					if (item.SubItems[i] == subItem)
					{
						columnIndex = i;
						break;
					}
				}

				// Check if the second sub-item is clicked
				if (columnIndex == 2)
				{
					// Index 2 is the Tipo oggetto column; the cell's top-left corner is converted
					// to screen coordinates to place the dialog.
					Point pp = new Point(subItem.Bounds.X, subItem.Bounds.Y);

					FormTreeObj f = new FormTreeObj(subItem.Text);
					f.Location = lv_stile.PointToScreen(pp);
					if (f.ShowDialog() == DialogResult.OK)
					{
						subItem.Text = f.SelectedObject.Name;
						isToSaveUserStyle = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Designer Italian texts are used as TrMsg keys; the scenario name is appended to the
		/// title untranslated.
		/// </summary>
		void Translate()
		{
			Text = diz.TrMsg(Text)+ " - Scenario "+clsmgr.GetScenarioName();
			l_class.Text = diz.TrMsg(l_class.Text);
			l_stile.Text = diz.TrMsg(l_stile.Text);
			toolStripLabel1.Text = diz.TrMsg(toolStripLabel1.Text);
			toolStripLabel2.Text = diz.TrMsg(toolStripLabel2.Text);
			
			tsbc_add.Text = diz.TrMsg(tsbc_add.Text);
			tsbc_add.ToolTipText = diz.TrMsg(tsbc_add.ToolTipText);
			tsbc_delete.Text = diz.TrMsg(tsbc_delete.Text);
			tsbc_delete.ToolTipText = diz.TrMsg(tsbc_delete.ToolTipText);
			tsbc_edit.Text = diz.TrMsg(tsbc_edit.Text);
			tsbc_edit.ToolTipText = diz.TrMsg(tsbc_edit.ToolTipText);
			tsbc_find.Text = diz.TrMsg(tsbc_find.Text);
			tsbc_find.ToolTipText = diz.TrMsg(tsbc_find.ToolTipText);

			tsb_add.Text = diz.TrMsg(tsb_add.Text);
			tsb_add.ToolTipText = diz.TrMsg(tsb_add.ToolTipText);
			tsb_delete.Text = diz.TrMsg(tsb_delete.Text);
			tsb_delete.ToolTipText = diz.TrMsg(tsb_delete.ToolTipText);
			tsb_addLayer.Text = diz.TrMsg(tsb_addLayer.Text);
			tsb_addLayer.ToolTipText = diz.TrMsg(tsb_addLayer.ToolTipText);
			tsb_exit.Text = diz.TrMsg(tsb_exit.Text);
			tsb_exit.ToolTipText = diz.TrMsg(tsb_exit.ToolTipText);
		}

		/// <summary>
		/// Same formula as the constructor. The column is only resized while the result exceeds
		/// 140, e.g. width 600 gives 245; narrower windows keep the previous width.
		/// </summary>
		void FormClassificationManager_SizeChanged(object sender, EventArgs e)
		{
			if(lv_stile == null || lv_stile.Columns.Count == 0)
				return;
			
			int w = lv_stile.Width-110-120-120-5;
			
			if(w > 140)
				lv_stile.Columns[3].Width = w;
		}
		
		/// <summary>
		/// Index 0, the placeholder, becomes -1 and only clears the panels, so the wait window is
		/// shown only for real classifications.
		/// </summary>
		void cb_class_SelectedIndexChanged(object sender, EventArgs e)
		{
			int idx = cb_class.SelectedIndex;
			
			WaitWndFun frm = new WaitWndFun(diz.TrMsg("Caricamento..."), GIF_TYPE.ROTATING_BALL, Color.Empty, Color.Empty);
			if(idx > 0)
				frm.Show();
			
			LoadTreeViewClassification(idx-1);
			
			if(idx > 0)
			{
				// Blocks the UI thread for half a second so the wait window stays visible after a
				// fast load.
				System.Threading.Thread.Sleep(500);
				frm.Close();
			}
		}

		void LoadTreeViewClassification(int idx)
		{
			// Clearing the selection first fires cb_stili_SelectedIndexChanged while currentCls
			// and currentStyle still point at the old style, so its pending edits are written
			// before the lists are emptied. If they clash, that style stays selected and so does
			// its classification.
			cb_stili.SelectedIndex = -1;
			// A clash kept the old style selected, so cb_class is set back to currentCls (+1 for
			// the placeholder) with the handler detached to avoid reloading.
			if(cb_stili.SelectedIndex != -1)
			{
				cb_class.SelectedIndexChanged -= cb_class_SelectedIndexChanged;
				cb_class.SelectedIndex = clsmgr.Classifications.IndexOf(currentCls) + 1;
				cb_class.SelectedIndexChanged += cb_class_SelectedIndexChanged;
				return;
			}
			currentStyle = null;
			
			lv_stile.Items.Clear();
			tv_class.Nodes.Clear();
			cb_stili.Items.Clear();
			
			tsb_delete.Enabled = tsb_add.Enabled = tsb_addLayer.Enabled = false;
			tsbc_delete.Enabled = tsbc_edit.Enabled = false;
			
			if(idx < 0 || idx > clsmgr.Classifications.Count)
				return;
			
			currentCls = clsmgr.Classifications[idx];
			// Names are added in list order, so a cb_stili index equals a UserStyles index; the
			// style handler and tsb_add_Click rely on this.
			currentCls.UserStyles.ForEach(t => cb_stili.Items.Add(t.Name));
			
			// Subdivision keys are levels. Level 1 becomes the root nodes, and level n attaches
			// under nodes at tree depth n-2, so a level finds parents only if its parent level
			// came earlier in Keys.
			foreach(int index in currentCls.Subdivision.Keys)
			{
				if(index == 1)
				{
					int ii = 0;
					currentCls.Subdivision[1].ForEach(t =>
					                                  {
					                                  	tv_class.Nodes.Insert(ii, t.CodeDesc).Tag = t; ii++;
					                                  });
				}
				else if(index > 1)
				{
					List<ClassificationElement> subd = currentCls.Subdivision[index];
					// The Level test below keeps only nodes at depth index-2 from whatever
					// GetAllNodes returns.
					List<TreeNode> nds = tv_class.GetAllNodes(index-2);
					
					foreach(TreeNode n in nds)
					{
						// Parents match by prefix after removing ".00". For example, parent
						// "21.00" becomes "21", so child "21.10" is attached; every node whose
						// stripped code is a prefix gets the child.
						string code = (n.Tag as ClassificationElement).Code.Replace(".00", "");
						if(n.Level == index-2)
						{
							int ii = 0;
							foreach(ClassificationElement t in subd)
							{
								if(t.Code.Replace(".00", "").StartsWith(code))
								{
									n.Nodes.Insert(ii, t.CodeDesc).Tag = t; ii++;
								}
							}
						}
					}
				}
				
			}
			
			tsb_add.Enabled = true;
			tsbc_edit.Enabled = true;
			// Deletion stays disabled for the two names compared here, case-insensitively.
			if(cb_class.Text.ToLower() != "omniclass" && cb_class.Text.ToLower() != "uniclass")
				tsbc_delete.Enabled = true;
			
			// Selecting the first style fires cb_stili_SelectedIndexChanged, which fills lv_stile.
			if(cb_stili.Items.Count > 0)
				cb_stili.SelectedIndex = 0;
		}

		void cb_stili_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(currentCls == null)
				return;
			
			// Before switching, the previous style is written only if it was edited. The flag is
			// cleared even when the write fails. A type/layer clash writes nothing and keeps the
			// edited style selected, so it can be fixed.
			if(currentStyle != null)
			{
				if(isToSaveUserStyle)
				{
					// A return of 0 means two rows share type and layer. The selection goes back
					// to the edited style with the handler detached, so nothing reloads.
					if(UpdateFromListview() == 0)
					{
						cb_stili.SelectedIndexChanged -= cb_stili_SelectedIndexChanged;
						cb_stili.SelectedIndex = currentCls.UserStyles.IndexOf(currentStyle);
						cb_stili.SelectedIndexChanged += cb_stili_SelectedIndexChanged;
						return;
					}

					// WriteUserStyle returns 0 on failure; the switch still goes ahead after the
					// message.
					if(currentCls.WriteUserStyle(currentStyle) == 0)
						MessageBox.Show(this, diz.TrMsg("Problemi durante la scrittura dello stile \"")+currentStyle.Name+"\"", "CIVIL Design");
				}
			}

			isToSaveUserStyle = false;
			
			int idx = cb_stili.SelectedIndex;

			lv_stile.Items.Clear();

			if(idx == -1)
				return;
			
			currentStyle = currentCls.UserStyles[idx];
			
			// Example: if the drawing has BIM_A and the style uses BIM_A and BIM_X, the list
			// becomes placeholder, BIM_A, BIM_X, with each name appearing once.
			layersBIM.Clear();
			layersBIM.Add(layerNonDefinito);
			layersBIM.AddRange(layersBIMdwg.Cast<string>().ToArray());
			currentStyle.Elements.Select(t => t.ObjectLayer).ToList().ForEach(t => {if (!layersBIMdwg.Contains(t) && !layersBIM.Contains(t)) layersBIM.Add(t);});
	
			// Tag holds the style's element, so UpdateFromListview writes edits straight back into
			// currentStyle.Elements.
			currentStyle.Elements.ForEach(t =>	{
					ListViewItem l = new ListViewItem(t.Code);
					l.SubItems.Add(t.Description);
					l.SubItems.Add(CdObjectsManager.GetObjectName(t.ObjectType));
					l.SubItems.Add(t.ObjectLayer);
					l.Tag = t;
					ListViewItem li = lv_stile.Items.Add(l);
					lv_stile.AddComboBoxCell(li.Index, 3, layersBIM);
				}
			  );
			
			tsb_delete.Enabled = true;
			tsb_addLayer.Enabled = true;
			
			// Sorts once by code; setting None afterwards stops later rows from being sorted
			// automatically.
			lv_stile.Sorting = SortOrder.Ascending;
			lv_stile.Sort();
			lv_stile.Sorting = SortOrder.None;
		}
		
		void tsb_add_Click(object sender, EventArgs e)
		{
			FormNew f = new FormNew(FormNew.NEW_CONTEXT.NEWSTYLE, diz);
			
			if(f.ShowDialog() == DialogResult.OK)
			{
				string newtxt = f.NewText;
				// ComboBox.FindStringExact ignores case, so names differing only in case count as
				// existing.
				if(cb_stili.FindStringExact(newtxt) == -1)
				{
					// The combo item and the style are both appended, keeping their indexes
					// aligned before the selection change fires. A clash in the edited style keeps
					// that one selected.
					int index = cb_stili.Items.Add(newtxt);
					currentCls.AddUserStyle(newtxt);
					cb_stili.SelectedIndex = index;
					currentStyle = currentCls.UserStyles[cb_stili.SelectedIndex];
				}
				else
					MessageBox.Show(this, diz.TrMsg("Nome stile già esistente!"), diz.TrMsg("Attenzione"));
			}
		}
		
		void tsb_delete_Click(object sender, EventArgs e)
		{
			// DeleteUserStyle returns 0 on failure, in which case the combo and list stay
			// unchanged.
			if(MessageBox.Show(this, diz.TrMsg("Procedere con l'eliminazione dello stile \"")+currentStyle.Name+"\"?", "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				int stileselezionato = cb_stili.SelectedIndex;
				if(currentCls.DeleteUserStyle(currentStyle.Name) == 0)
				{
					MessageBox.Show(this, diz.TrMsg("Problemi durante l'eliminazione del file"), "CIVIL Design");
				}
				else
				{
					MessageBox.Show(this, diz.TrMsg("Stile \"")+currentStyle.Name+"\" eliminato!", "CIVIL Design");
					// Its pending edits go with it: the selection change below must not write it back.
					isToSaveUserStyle = false;
					cb_stili.Items.RemoveAt(stileselezionato);
					cb_stili.SelectedIndex = -1;
					currentStyle = null;
					tsb_delete.Enabled = false;
					tsb_addLayer.Enabled = false;
					lv_stile.Items.Clear();
				}
			}
		}
		
		void tsb_exit_Click(object sender, EventArgs e)
		{
			// Setting OK is what makes FormClosing save; closing the window any other way leaves
			// DialogResult not OK and saves nothing.
			DialogResult = DialogResult.OK;
			Close();
		}
		
		void tv_class_ItemDrag(object sender, ItemDragEventArgs e)
		{
			TreeNode item = (TreeNode)e.Item;
			
			// Dragging starts only with a style selected, because the drop adds to currentStyle.
			if(cb_stili.SelectedIndex != -1)
				DoDragDrop(e.Item, DragDropEffects.Copy);
		}
		
		void tv_class_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}			

		/// <summary>
		/// Only TreeNode data is accepted. A code already in the list is rejected, and the tree's
		/// own element object is changed and added to the style.
		/// </summary>
		void lv_stile_DragDrop(object sender, DragEventArgs e)
		{
			
			if(e.Data.GetDataPresent(typeof(TreeNode)))
			{
				TreeNode tn = (TreeNode)e.Data.GetData(typeof(TreeNode));
				ClassificationElement el = (ClassificationElement)tn.Tag;
				
				if(el != null && !lv_stile.Items.Cast<ListViewItem>().Any(i => i.Text == el.Code))
				{
					ListViewItem l = new ListViewItem(el.Code);
					l.SubItems.Add(el.Description);
					l.SubItems.Add(CdObjectsManager.GetObjectName(7));
					l.SubItems.Add(layerNonDefinito);
					l.Tag = el;

					ListViewItem li = lv_stile.Items.Add(l);
					lv_stile.AddComboBoxCell(li.Index, 3, layersBIM);

					isToSaveUserStyle = true;
					el.ObjectLayer = layerNonDefinito;
					// Type 7 matches the name shown in the row by GetObjectName(7).
					el.ObjectType = 7;
					currentStyle.Elements.Add(el);

					lv_stile.Sorting = SortOrder.Ascending;
					lv_stile.Sort();
					lv_stile.Sorting = SortOrder.None;
				}
			}
		}
		
		void lv_stile_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}
		
		/// <summary>
		/// Same as a drop, but unsorted. The row shows the name for -1 while the element gets 0;
		/// UpdateFromListview later replaces ObjectType with the type read from the row text.
		/// </summary>
		void cms_tree_aggiungi_Click(object sender, EventArgs e)
		{
			if(cb_stili.SelectedIndex == -1)
				return;
			
			TreeNode tn = tv_class.SelectedNode;
			if(tn != null)
			{
				ClassificationElement el = tn.Tag as ClassificationElement;					
				if(el != null && !lv_stile.Items.Cast<ListViewItem>().Any(i => i.Text == el.Code))
				{
					ListViewItem l = new ListViewItem(el.Code);
					l.SubItems.Add(el.Description);
					l.SubItems.Add(CdObjectsManager.GetObjectName(-1));
					l.SubItems.Add(layerNonDefinito);
					l.Tag = el;

					ListViewItem li = lv_stile.Items.Add(l);
					lv_stile.AddComboBoxCell(li.Index, 3, layersBIM);

					isToSaveUserStyle = true;
					el.ObjectLayer = layerNonDefinito;
					el.ObjectType = 0;
					currentStyle.Elements.Add(el);
				}
			}			
		}

		void cms_lv_elimina_Click(object sender, EventArgs e)
		{
			foreach(ListViewItem lvi in lv_stile.SelectedItems)
			{
				// The element removed is the one bound to the row, so rows with duplicated codes
				// are told apart.
				ClassificationElement el = lvi.Tag as ClassificationElement;
				if(el != null)
				{
					currentStyle.Elements.Remove(el);
				}
				lvi.Remove();
				isToSaveUserStyle = true;
			}
		}

		/// <summary>
		/// Copies the first selected row into a new element with type 7 and the placeholder layer.
		/// It skips the code check, so two rows can share a code and are valid if their type or
		/// layer differs.
		/// </summary>
		void cms_lv_duplica_Click(object sender, EventArgs e)
		{
			if(lv_stile.SelectedItems.Count > 0)
			{
				ClassificationElement el = lv_stile.SelectedItems[0].Tag as ClassificationElement;
				ClassificationElement el2 = new ClassificationElement();
				el2.Code = el.Code;
				el2.Description = el.Description;
				el2.ObjectLayer = layerNonDefinito;
				el2.ObjectType = 7;
				ListViewItem l = new ListViewItem(el2.Code);
				l.SubItems.Add(el2.Description);
				l.SubItems.Add(CdObjectsManager.GetObjectName(7));
				l.SubItems.Add(layerNonDefinito);
				l.Tag = el2;

				ListViewItem li = lv_stile.Items.Add(l);
				lv_stile.AddComboBoxCell(li.Index, 3, layersBIM);

				isToSaveUserStyle = true;
				currentStyle.Elements.Add(el2);

				lv_stile.Sorting = SortOrder.Ascending;
				lv_stile.Sort();
				lv_stile.Sorting = SortOrder.None;

			}
		}


		/// <summary>
		/// The tree menu is attached only when SelectedNode is a leaf; there is no hit test, and
		/// with no selection the menu setting is left as it was.
		/// </summary>
		void tv_class_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				TreeNode tn = tv_class.SelectedNode;

				if(tn != null)
				{
					if(tn.Nodes.Count == 0)
						tv_class.ContextMenuStrip = cms_tree;
					else
						tv_class.ContextMenuStrip = null;
				}
			}
		}
		
		
		/// <summary>
		/// A clash cancels the close so it can be fixed. A write failure still lets the form close,
		/// but skips SaveCurrent, which stores the combo texts that LoadCurrent reads back in the
		/// constructor.
		/// </summary>
		void FormClassificationManager_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(DialogResult == DialogResult.OK)
			{
				if(currentCls != null && currentStyle != null)
				{
					if(UpdateFromListview() == 0)
					{
						e.Cancel = true;
						return;
					}
					
					if(currentCls.WriteUserStyle(currentStyle) == 0)
					{
						MessageBox.Show(null, diz.TrMsg("Problemi durante la scrittura dello stile \"")+currentStyle.Name+"\"", "CIVIL Design");
						return;
					}
				}

				if(clsmgr.SaveCurrent(cb_class.Text, cb_stili.Text) == 0)
				{
					MessageBox.Show(null, clsmgr.MsgErr, "CIVIL Design");
				}
			}
		}
		
		
		/// <summary>
		/// Returns 0 on the first pair of rows with the same type and layer text, and 1 otherwise,
		/// including when currentCls is null. Rows with the placeholder layer never clash. For
		/// example, Muro/BIM_1 twice gives 0, while Muro/BIM_1 and Muro/BIM_2 pass. Only after the
		/// check are types and layers copied into the elements.
		/// </summary>
		int UpdateFromListview()
		{
			
			if(currentCls == null)
				return 1;
			
			int cont_val_def = 0;
			foreach(ListViewItem li in lv_stile.Items)
			{
				foreach(ListViewItem li2 in lv_stile.Items)
				{
					if(li != li2)
					{
						if(li.SubItems[3].Text == layerNonDefinito)
							cont_val_def++;
						else if(li.SubItems[2].Text == li2.SubItems[2].Text && li.SubItems[3].Text == li2.SubItems[3].Text)
						{
							MessageBox.Show(this, diz.TrMsg("Ci sono più righe con stesso tipo e stesso layer!"), diz.TrMsg("Attenzione"));
							return 0;
						}
					}
				}
			}
			
			foreach(ListViewItem l in lv_stile.Items)
			{
				ClassificationElement el = l.Tag as ClassificationElement;
				if(el != null)
				{
					el.ObjectType = CdObjectsManager.GetObjectType(l.SubItems[2].Text);
					el.ObjectLayer = l.SubItems[3].Text;
				}
			}
			
			if(cont_val_def > 0)
				MessageBox.Show(this, diz.TrMsg("Ci righe con layer non definito!"), diz.TrMsg("Attenzione"));

			return 1;
		}
		
		/// <summary>
		/// The BIM_ prefix is always prepended and the duplicate test is case-sensitive. The layer
		/// lives only in layersBIM, so it is dropped at the next style switch unless some row of
		/// the style uses it.
		/// </summary>
		void tsb_addLayer_Click(object sender, EventArgs e)
		{
			FormNew f = new FormNew(FormNew.NEW_CONTEXT.NEWLAYER, diz);
			
			if(f.ShowDialog() == DialogResult.OK)
			{
				string newtxt = "BIM_"+f.NewText;
				if(!layersBIM.Contains(newtxt))
				{
					layersBIM.Add(newtxt);
					lv_stile.AddComboBoxCell(-1, 3, layersBIM);
				}
				else
					MessageBox.Show(null, diz.TrMsg("Layer già esistente"), diz.TrMsg("Attenzione"));
			}
		}
		
		/// <summary>
		/// Items[0] is Elimina; Duplica stays enabled and checks the selection count itself.
		/// </summary>
		void cms_lv_Opening(object sender, CancelEventArgs e)
		{
			if(lv_stile.SelectedItems.Count == 0)
			{
				cms_lv.Items[0].Enabled = false;
			}
			else
				cms_lv.Items[0].Enabled = true;
		}
		
		/// <summary>
		/// Assumes the dialog appended the new classification last, so its combo entry lines up
		/// with the list; selecting it loads it.
		/// </summary>
		void tsbc_add_Click(object sender, EventArgs e)
		{
			FormAddCalssification f = new FormAddCalssification(clsmgr, diz, null);
			
			if(f.ShowDialog() == DialogResult.OK)
			{
				string s = clsmgr.Classifications.Last().Name;
				int i = cb_class.Items.Add(s);
				cb_class.SelectedIndex = i;
			}
		}

		void tsbc_edit_Click(object sender, EventArgs e)
		{
			FormAddCalssification f = new FormAddCalssification(clsmgr, diz, currentCls);
			f.ShowDialog();
		}

		/// <summary>
		/// The placeholder is selected first, which clears the panels and writes pending style
		/// edits, before the entry is removed.
		/// </summary>
		void tsbc_delete_Click(object sender, EventArgs e)
		{
			string name = cb_class.Text;
			int s = cb_class.SelectedIndex;
			
			if(MessageBox.Show(this, diz.TrMsg("Tutti i dati della classificazione \"")+name+diz.TrMsg("\" saranno eliminati! Procedere ugualmente?"), diz.TrMsg("Attenzione"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				if(clsmgr.DeleteClassification(name) == 0)
				{
					MessageBox.Show(null, diz.TrMsg("Problemi durante l'eliminazione della classificazione!"), diz.TrMsg("Attenzione"));
				}
				
				cb_class.SelectedIndex = 0;
				cb_class.Items.RemoveAt(s);
			}
		}

		/// <summary>
		/// With 2 hits, clicks select hit 1 and then hit 2; the third click only resets, and the
		/// fourth selects hit 1 again.
		/// </summary>
		void tsbc_find_Click(object sender, EventArgs e)
		{
			if(curFoundNode < foundNodes.Count)
			{
				foundNodes[curFoundNode].EnsureVisible();
				tv_class.SelectedNode = foundNodes[curFoundNode];
				tv_class.Focus();
				curFoundNode++;
			}
			else
			{
				curFoundNode = 0;
			}
		}

		/// <summary>
		/// Runs when the text box loses focus. It does a case-insensitive substring match over all
		/// node texts, and empty text keeps the previous hits.
		/// </summary>
		void tb_find_Validating(object sender, CancelEventArgs e)
		{
			if(tb_find.Text == "")
				return;

			foundNodes.Clear();

			string str = tb_find.Text.ToLower();
			List<TreeNode> nds = tv_class.GetAllNodes(-1);
			foreach(TreeNode tn in nds)
			{
				if(tn.Text.ToLower().Contains(str))
				{
					foundNodes.Add(tn);
				}
			}
			curFoundNode = 0;
		}

		void FormClassificationManager_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// The argument is the quoted help folder path joined by "|" to the topic page; any
			// failure to start cdhelp.exe is ignored.
			string articoloHelpString="\""+CADFactory.GetGeneralUtils().GetCDPath()+"|Comando_Gestione_classificazione_oggetti_cdbimclass_.htm\"";

			try {System.Diagnostics.Process.Start(CADFactory.GetGeneralUtils().GetCDPath()+"cdhelp.exe",articoloHelpString);}
			catch {};
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Loads an embedded image by its manifest resource name, or returns null for an empty
		/// path.
		/// </summary>
		private static Image GetImage(string path)
		{
			Assembly _assemblyInstance = System.Reflection.Assembly.GetExecutingAssembly();
			if (_assemblyInstance != null && !String.IsNullOrEmpty(path))
				return Image.FromStream(_assemblyInstance.GetManifestResourceStream(path));
			else
				return null;
		}

		/// <summary>
		/// Strip tsb holds the classification buttons tsbc_*, while strip tsbc holds the style
		/// buttons tsb_* and the exit button.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormClassificationManager));
			splitContainer1 = new System.Windows.Forms.SplitContainer();
			splitContainer2 = new System.Windows.Forms.SplitContainer();
			cb_class = new System.Windows.Forms.ComboBox();
			l_class = new System.Windows.Forms.Label();
			splitContainer4 = new System.Windows.Forms.SplitContainer();
			tv_class = new System.Windows.Forms.TreeView();
			cms_tree = new System.Windows.Forms.ContextMenuStrip(components);
			cms_tree_aggiungi = new System.Windows.Forms.ToolStripMenuItem();
			tsb = new System.Windows.Forms.ToolStrip();
			toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			tsbc_add = new System.Windows.Forms.ToolStripButton();
			tsbc_edit = new System.Windows.Forms.ToolStripButton();
			tsbc_delete = new System.Windows.Forms.ToolStripButton();
			tsbc_find = new System.Windows.Forms.ToolStripButton();
			tb_find = new System.Windows.Forms.ToolStripTextBox();
			splitContainer3 = new System.Windows.Forms.SplitContainer();
			cb_stili = new System.Windows.Forms.ComboBox();
			l_stile = new System.Windows.Forms.Label();
			splitContainer5 = new System.Windows.Forms.SplitContainer();
			lv_stile = new CustomListView.ListViewEx();
			cms_lv = new System.Windows.Forms.ContextMenuStrip(components);
			cms_lv_elimina = new System.Windows.Forms.ToolStripMenuItem();
			cms_lv_duplica = new System.Windows.Forms.ToolStripMenuItem();
			tsbc = new System.Windows.Forms.ToolStrip();
			tsb_exit = new System.Windows.Forms.ToolStripButton();
			toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			tsb_add = new System.Windows.Forms.ToolStripButton();
			tsb_delete = new System.Windows.Forms.ToolStripButton();
			tsb_addLayer = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer2)).BeginInit();
			splitContainer2.Panel1.SuspendLayout();
			splitContainer2.Panel2.SuspendLayout();
			splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer4)).BeginInit();
			splitContainer4.Panel1.SuspendLayout();
			splitContainer4.Panel2.SuspendLayout();
			splitContainer4.SuspendLayout();
			cms_tree.SuspendLayout();
			tsb.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer3)).BeginInit();
			splitContainer3.Panel1.SuspendLayout();
			splitContainer3.Panel2.SuspendLayout();
			splitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer5)).BeginInit();
			splitContainer5.Panel1.SuspendLayout();
			splitContainer5.Panel2.SuspendLayout();
			splitContainer5.SuspendLayout();
			cms_lv.SuspendLayout();
			tsbc.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
			this.splitContainer1.Size = new System.Drawing.Size(804, 481);
			this.splitContainer1.SplitterDistance = 382;
			this.splitContainer1.SplitterWidth = 2;
			this.splitContainer1.TabIndex = 0;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Margin = new System.Windows.Forms.Padding(2);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.cb_class);
			this.splitContainer2.Panel1.Controls.Add(this.l_class);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
			this.splitContainer2.Size = new System.Drawing.Size(380, 479);
			this.splitContainer2.SplitterDistance = 42;
			this.splitContainer2.SplitterWidth = 3;
			this.splitContainer2.TabIndex = 0;
			// 
			// cb_class
			// 
			this.cb_class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_class.FormattingEnabled = true;
			this.cb_class.Location = new System.Drawing.Point(180, 10);
			this.cb_class.Margin = new System.Windows.Forms.Padding(2);
			this.cb_class.Name = "cb_class";
			this.cb_class.Size = new System.Drawing.Size(187, 25);
			this.cb_class.TabIndex = 1;
			this.cb_class.SelectedIndexChanged += new System.EventHandler(this.cb_class_SelectedIndexChanged);
			// 
			// l_class
			// 
			this.l_class.AutoSize = true;
			this.l_class.Location = new System.Drawing.Point(11, 13);
			this.l_class.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.l_class.Name = "l_class";
			this.l_class.Size = new System.Drawing.Size(158, 17);
			this.l_class.TabIndex = 0;
			this.l_class.Text = "Classificazione corrente";
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer4.IsSplitterFixed = true;
			this.splitContainer4.Location = new System.Drawing.Point(0, 0);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer4.Panel1
			// 
			this.splitContainer4.Panel1.Controls.Add(this.tv_class);
			// 
			// splitContainer4.Panel2
			// 
			this.splitContainer4.Panel2.Controls.Add(this.tsb);
			this.splitContainer4.Size = new System.Drawing.Size(380, 434);
			this.splitContainer4.SplitterDistance = 389;
			this.splitContainer4.TabIndex = 2;
			// 
			// tv_class
			// 
			this.tv_class.AllowDrop = true;
			this.tv_class.ContextMenuStrip = this.cms_tree;
			this.tv_class.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tv_class.Location = new System.Drawing.Point(0, 0);
			this.tv_class.Margin = new System.Windows.Forms.Padding(2);
			this.tv_class.Name = "tv_class";
			this.tv_class.Size = new System.Drawing.Size(380, 389);
			this.tv_class.TabIndex = 0;
			this.tv_class.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tv_class_ItemDrag);
			this.tv_class.DragEnter += new System.Windows.Forms.DragEventHandler(this.tv_class_DragEnter);
			this.tv_class.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_class_MouseDown);
			// 
			// cms_tree
			// 
			this.cms_tree.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.cms_tree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.cms_tree_aggiungi});
			this.cms_tree.Name = "cms_tree";
			this.cms_tree.Size = new System.Drawing.Size(200, 28);
			// 
			// cms_tree_aggiungi
			// 
			this.cms_tree_aggiungi.Name = "cms_tree_aggiungi";
			this.cms_tree_aggiungi.Size = new System.Drawing.Size(199, 24);
			this.cms_tree_aggiungi.Text = "Aggiungi allo stile";
			this.cms_tree_aggiungi.Click += new System.EventHandler(this.cms_tree_aggiungi_Click);
			// 
			// tsb
			// 
			this.tsb.AutoSize = false;
			this.tsb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tsb.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsb.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripLabel1,
									this.tsbc_add,
									this.tsbc_edit,
									this.tsbc_delete,
									this.tsbc_find,
									this.tb_find});
			this.tsb.Location = new System.Drawing.Point(0, 0);
			this.tsb.Name = "tsb";
			this.tsb.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.tsb.Size = new System.Drawing.Size(380, 41);
			this.tsb.TabIndex = 1;
			this.tsb.Text = "toolStrip2";
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(109, 38);
			this.toolStripLabel1.Text = "Classificazione:";
			// 
			// tsbc_add
			// 
			this.tsbc_add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbc_add.Image = GetImage("Quatania.CDBIM_Classifications.Images.add.png");
			this.tsbc_add.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbc_add.Name = "tsbc_add";
			this.tsbc_add.Size = new System.Drawing.Size(29, 38);
			this.tsbc_add.Text = "Aggiungi nuova classificazione";
			this.tsbc_add.Click += new System.EventHandler(this.tsbc_add_Click);
			// 
			// tsbc_edit
			// 
			this.tsbc_edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbc_edit.Image = GetImage("Quatania.CDBIM_Classifications.Images.edit.png");
			this.tsbc_edit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbc_edit.Name = "tsbc_edit";
			this.tsbc_edit.Size = new System.Drawing.Size(29, 38);
			this.tsbc_edit.Text = "Edita classificazione";
			this.tsbc_edit.Click += new System.EventHandler(this.tsbc_edit_Click);
			// 
			// tsbc_delete
			// 
			this.tsbc_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbc_delete.Image = GetImage("Quatania.CDBIM_Classifications.Images.delete.png");
			this.tsbc_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbc_delete.Name = "tsbc_delete";
			this.tsbc_delete.Size = new System.Drawing.Size(29, 38);
			this.tsbc_delete.Text = "Elimina classificazione";
			this.tsbc_delete.Click += new System.EventHandler(this.tsbc_delete_Click);
			// 
			// tsbc_find
			// 
			this.tsbc_find.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbc_find.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbc_find.Image = GetImage("Quatania.CDBIM_Classifications.Images.find.png");
			this.tsbc_find.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbc_find.Name = "tsbc_find";
			this.tsbc_find.Size = new System.Drawing.Size(29, 38);
			this.tsbc_find.Text = "Trova";
			this.tsbc_find.Click += new System.EventHandler(this.tsbc_find_Click);
			// 
			// tb_find
			// 
			this.tb_find.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tb_find.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.tb_find.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.tb_find.Name = "tb_find";
			this.tb_find.Size = new System.Drawing.Size(100, 41);
			this.tb_find.Validating += new System.ComponentModel.CancelEventHandler(this.tb_find_Validating);
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer3.Location = new System.Drawing.Point(0, 0);
			this.splitContainer3.Margin = new System.Windows.Forms.Padding(2);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.cb_stili);
			this.splitContainer3.Panel1.Controls.Add(this.l_stile);
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.splitContainer5);
			this.splitContainer3.Size = new System.Drawing.Size(418, 479);
			this.splitContainer3.SplitterDistance = 42;
			this.splitContainer3.SplitterWidth = 3;
			this.splitContainer3.TabIndex = 0;
			// 
			// cb_stili
			// 
			this.cb_stili.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_stili.FormattingEnabled = true;
			this.cb_stili.Location = new System.Drawing.Point(221, 10);
			this.cb_stili.Margin = new System.Windows.Forms.Padding(2);
			this.cb_stili.Name = "cb_stili";
			this.cb_stili.Size = new System.Drawing.Size(187, 25);
			this.cb_stili.TabIndex = 1;
			this.cb_stili.SelectedIndexChanged += new System.EventHandler(this.cb_stili_SelectedIndexChanged);
			// 
			// l_stile
			// 
			this.l_stile.AutoSize = true;
			this.l_stile.Location = new System.Drawing.Point(14, 13);
			this.l_stile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.l_stile.Name = "l_stile";
			this.l_stile.Size = new System.Drawing.Size(136, 17);
			this.l_stile.TabIndex = 0;
			this.l_stile.Text = "Stile utente corrente";
			// 
			// splitContainer5
			// 
			this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer5.IsSplitterFixed = true;
			this.splitContainer5.Location = new System.Drawing.Point(0, 0);
			this.splitContainer5.Name = "splitContainer5";
			this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer5.Panel1
			// 
			this.splitContainer5.Panel1.Controls.Add(this.lv_stile);
			// 
			// splitContainer5.Panel2
			// 
			this.splitContainer5.Panel2.Controls.Add(this.tsbc);
			this.splitContainer5.Size = new System.Drawing.Size(418, 434);
			this.splitContainer5.SplitterDistance = 389;
			this.splitContainer5.TabIndex = 2;
			// 
			// lv_stile
			// 
			this.lv_stile.AllowDrop = true;
			this.lv_stile.BackColor = System.Drawing.SystemColors.Info;
			this.lv_stile.ContextMenuStrip = this.cms_lv;
			this.lv_stile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lv_stile.FullRowSelect = true;
			this.lv_stile.GridLines = true;
			this.lv_stile.HideSelection = false;
			this.lv_stile.Location = new System.Drawing.Point(0, 0);
			this.lv_stile.Margin = new System.Windows.Forms.Padding(2);
			this.lv_stile.Name = "lv_stile";
			this.lv_stile.ShowItemToolTips = true;
			this.lv_stile.Size = new System.Drawing.Size(418, 389);
			this.lv_stile.TabIndex = 0;
			this.lv_stile.UseCompatibleStateImageBehavior = false;
			this.lv_stile.View = System.Windows.Forms.View.Details;
			this.lv_stile.DragDrop += new System.Windows.Forms.DragEventHandler(this.lv_stile_DragDrop);
			this.lv_stile.DragEnter += new System.Windows.Forms.DragEventHandler(this.lv_stile_DragEnter);
			// 
			// cms_lv
			// 
			this.cms_lv.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.cms_lv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.cms_lv_elimina,
									this.cms_lv_duplica});
			this.cms_lv.Name = "cms_lv";
			this.cms_lv.Size = new System.Drawing.Size(130, 52);
			this.cms_lv.Opening += new System.ComponentModel.CancelEventHandler(this.cms_lv_Opening);
			// 
			// cms_lv_elimina
			// 
			this.cms_lv_elimina.Name = "cms_lv_elimina";
			this.cms_lv_elimina.Size = new System.Drawing.Size(129, 24);
			this.cms_lv_elimina.Text = "Elimina";
			this.cms_lv_elimina.Click += new System.EventHandler(this.cms_lv_elimina_Click);
			// 
			// cms_lv_duplica
			// 
			this.cms_lv_duplica.Name = "cms_lv_duplica";
			this.cms_lv_duplica.Size = new System.Drawing.Size(129, 24);
			this.cms_lv_duplica.Text = "Duplica";
			this.cms_lv_duplica.Click += new System.EventHandler(this.cms_lv_duplica_Click);
			// 
			// tsbc
			// 
			this.tsbc.AutoSize = false;
			this.tsbc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tsbc.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsbc.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsbc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tsb_exit,
									this.toolStripLabel2,
									this.tsb_add,
									this.tsb_delete,
									this.tsb_addLayer});
			this.tsbc.Location = new System.Drawing.Point(0, 0);
			this.tsbc.Name = "tsbc";
			this.tsbc.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.tsbc.Size = new System.Drawing.Size(418, 41);
			this.tsbc.TabIndex = 1;
			this.tsbc.Text = "toolStrip1";
			// 
			// tsb_exit
			// 
			this.tsb_exit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsb_exit.BackColor = System.Drawing.SystemColors.Control;
			this.tsb_exit.Image = GetImage("Quatania.CDBIM_Classifications.Images.exit.png");
			this.tsb_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsb_exit.Name = "tsb_exit";
			this.tsb_exit.Size = new System.Drawing.Size(118, 38);
			this.tsb_exit.Text = "Salva ed esci";
			this.tsb_exit.Click += new System.EventHandler(this.tsb_exit_Click);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(41, 38);
			this.toolStripLabel2.Text = "Stile:";
			// 
			// tsb_add
			// 
			this.tsb_add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_add.Image = GetImage("Quatania.CDBIM_Classifications.Images.add.png");
			this.tsb_add.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsb_add.Name = "tsb_add";
			this.tsb_add.Size = new System.Drawing.Size(29, 38);
			this.tsb_add.Text = "Aggiungi nuovo stile";
			this.tsb_add.Click += new System.EventHandler(this.tsb_add_Click);
			// 
			// tsb_delete
			// 
			this.tsb_delete.BackColor = System.Drawing.SystemColors.Control;
			this.tsb_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_delete.Image = GetImage("Quatania.CDBIM_Classifications.Images.delete.png");
			this.tsb_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsb_delete.Name = "tsb_delete";
			this.tsb_delete.Size = new System.Drawing.Size(29, 38);
			this.tsb_delete.Text = "Elimina stile";
			this.tsb_delete.Click += new System.EventHandler(this.tsb_delete_Click);
			// 
			// tsb_addLayer
			// 
			this.tsb_addLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_addLayer.Image = GetImage("Quatania.CDBIM_Classifications.Images.layer.png");
			this.tsb_addLayer.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsb_addLayer.Name = "tsb_addLayer";
			this.tsb_addLayer.Size = new System.Drawing.Size(29, 38);
			this.tsb_addLayer.Text = "Aggiungi layer allo stile";
			this.tsb_addLayer.Click += new System.EventHandler(this.tsb_addLayer_Click);
			// 
			// FormClassificationManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(804, 481);
			this.Controls.Add(this.splitContainer1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton = true;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(457, 296);
			this.Name = "FormClassificationManager";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Gestione classificazioni oggetti";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormClassificationManager_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClassificationManager_FormClosing);
			this.SizeChanged += new System.EventHandler(this.FormClassificationManager_SizeChanged);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
			this.splitContainer4.ResumeLayout(false);
			this.cms_tree.ResumeLayout(false);
			this.tsb.ResumeLayout(false);
			this.tsb.PerformLayout();
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel1.PerformLayout();
			this.splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			this.splitContainer5.Panel1.ResumeLayout(false);
			this.splitContainer5.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
			this.splitContainer5.ResumeLayout(false);
			this.cms_lv.ResumeLayout(false);
			this.tsbc.ResumeLayout(false);
			this.tsbc.PerformLayout();
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Opens the add dialog for a new classification and ignores its result, without adding
		/// anything to cb_class, unlike tsbc_add_Click.
		/// </summary>
		private void b_addClass_Click(object sender, EventArgs e)
		{
			FormAddCalssification f = new FormAddCalssification(clsmgr, diz, null);
			f.ShowDialog();
		}
	}
}
