/*
 * Saves the motion-check report for the selected tab to an XML file and records it as a node in
 * the navigation tree. SaveReport builds a fresh reportData, fills its SaveData through
 * LoadMotoCheckRows, and then picks a branch by the name of one table in that data set. Each
 * branch first calls SelectExistingResult, which looks for an existing result node under a
 * root/group pair (located the same way as in GetResultNodes) and, on a match, rewrites that
 * node's file. Only when that returns 0 does it ask the user for a file name through a save
 * dialog. AddResultNode then places a new node under that same kind of root/group pair.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Core;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : Form
	{
		/// <summary>
		/// Event handler that saves the current report; it shows a save dialog only when no result
		/// node with the same name already exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveReport(object sender, EventArgs e)
		{
			string fileName;
			SaveFileDialog saveFileDialog;
			TreeNode newNode;
			DataSet saveData;
			DataTable dataTable;
			DataRow dataRow;
			int found;

			// A new reportData is made on every call, so nothing from an earlier save carries into
			// this one; the selected tab index decides how its save data set is set up.
			this.currentReport = new reportData();
			int selectedTab = Calls.GetSelectedIndex.Invoke(this.mainTabs);
			this.currentReport.InitializeDataSetSave(selectedTab);
			// fileName is passed by ref, so LoadMotoCheckRows may replace this starting value
			// before it becomes the dialog's suggested file name.
			fileName = Module1.qj<string>(-1380835633);
			this.LoadMotoCheckRows(sender, e, this.currentReport.SaveData, ref fileName);

			saveFileDialog = Calls.NewSaveFileDialog.Invoke();
			// The int is cast to Environment.SpecialFolder, and ToString on that enum yields the
			// member's name, which is what InitialDirectory receives.
			Environment.SpecialFolder initialFolder = (Environment.SpecialFolder)Module1.qg<int>(-168958463);
			Calls.SetInitialDirectory.Invoke(saveFileDialog, initialFolder.ToString());
			Calls.SetFileName.Invoke(saveFileDialog, fileName);
			Calls.SetTitle.Invoke(saveFileDialog, this.translator.TrMsg(Module1.qi<string>(402447345)));

			saveData = this.currentReport.SaveData;
			// The table and row picked here drive every branch below: the table name chooses the
			// branch, and the row supplies both the name to match and the file path.
			dataTable = this.currentReport.SaveData.Tables[Module1.qh<int>(-1500551687)];
			dataRow = dataTable.Rows[Module1.qf<int>(2128048178)];

			// The branches share one pattern and differ only in the tree keys, the row columns and
			// the values they pass and compare.
			if (Calls.StringsEqual.Invoke(dataTable.TableName, Module1.qi<string>(-2092119642)))
			{
				found = Module1.qj<int>(-469330733);
				// found is seeded and then replaced by SelectExistingResult's result: it returns
				// its last argument on a name match, otherwise the seed unchanged.
				found = this.SelectExistingResult(this.GetResultNodes(Module1.qg<string>(-801765478), Module1.qj<string>(162803322)), saveData, dataRow, Module1.qh<string>(1430011083), Module1.qf<string>(-1856513772), found, Module1.qh<int>(188276390));
				// The && short-circuits, so when an existing node was matched and rewritten the
				// dialog is never opened; a new file is written only if the dialog result equals
				// the given value.
				if (found == 0 && (int)Calls.ShowCommonDialog.Invoke(saveFileDialog) == Module1.qh<int>(188276390))
				{
					// The new node goes under the same root/group pair that was searched, and its
					// text comes from a row column, so a later save of a row with the same name
					// can find it.
					newNode = this.AddResultNode(Module1.qf<string>(-184521999), Module1.qj<string>(162803322), Calls.ConvertToString.Invoke(dataRow[Module1.qj<string>(-141175351)]));
					Calls.SetSelectedNode.Invoke(this.navigationTree, newNode);
					// Tagging the node with the data set links the tree entry to this report's
					// data.
					Calls.SetTag.Invoke(newNode, saveData);
					try
					{
						// The chosen path is stored in the row before WriteXml, so the written XML
						// contains its own file path; SelectExistingResult reads a path from a row
						// column when it rewrites a matched result.
						dataRow[Module1.qi<string>(2065492003)] = Calls.GetFileName.Invoke(saveFileDialog);
						this.currentReport.SaveData.WriteXml(Calls.GetFileName.Invoke(saveFileDialog));
						// Sets the text of aie to the chosen path only after the write succeeded;
						// a failed write skips this line.
						Calls.SetText.Invoke(aie, Calls.GetFileName.Invoke(saveFileDialog));
					}
					catch (Exception ex)
					{
						// The node was added and tagged before the try block, so it stays in the
						// tree even when writing the file fails.
						Calls.ShowMessageBox(Calls.GetMessage(ex));
					}
				}
			}
			else if (Calls.StringsEqual.Invoke(dataTable.TableName, Module1.qh<string>(1478609152)))
			{
				found = Module1.qh<int>(-1500551687);
				found = this.SelectExistingResult(this.GetResultNodes(Module1.qh<string>(-2093439278), Module1.qj<string>(1643430813)), saveData, dataRow, Module1.qh<string>(1430011083), Module1.qj<string>(448011296), found, Module1.qh<int>(188276390));
				if (found == 0 && (int)Calls.ShowCommonDialog.Invoke(saveFileDialog) == Module1.qh<int>(188276390))
				{
					newNode = this.AddResultNode(Module1.qg<string>(-801765478), Module1.qh<string>(-1030333929), Calls.ConvertToString.Invoke(dataRow[Module1.qf<string>(-1476120272)]));
					Calls.SetSelectedNode.Invoke(this.navigationTree, newNode);
					Calls.SetTag.Invoke(newNode, saveData);
					try
					{
						dataRow[Module1.qg<string>(1450221204)] = Calls.GetFileName.Invoke(saveFileDialog);
						this.currentReport.SaveData.WriteXml(Calls.GetFileName.Invoke(saveFileDialog));
						Calls.SetText.Invoke(aie, Calls.GetFileName.Invoke(saveFileDialog));
					}
					catch (Exception ex)
					{
						Calls.ShowMessageBox(Calls.GetMessage(ex));
					}
				}
			}
			else if (Calls.StringsEqual.Invoke(dataTable.TableName, Module1.qh<string>(-113022787)))
			{
				found = Module1.qh<int>(-1500551687);
				// This branch matches on a different name column and passes a different value as
				// the match result.
				found = this.SelectExistingResult(this.GetResultNodes(Module1.qh<string>(-2093439278), Module1.qi<string>(1935524775)), saveData, dataRow, Module1.qj<string>(-141175351), Module1.qj<string>(-1901837388), found, Module1.qf<int>(-1065517595));
				if (found == 0 && (int)Calls.ShowCommonDialog.Invoke(saveFileDialog) == Module1.qi<int>(677072376))
				{
					newNode = this.AddResultNode(Module1.qh<string>(-2093439278), Module1.qj<string>(22786049), Calls.ConvertToString.Invoke(dataRow[Module1.qf<string>(-1476120272)]));
					Calls.SetSelectedNode.Invoke(this.navigationTree, newNode);
					Calls.SetTag.Invoke(newNode, saveData);
					try
					{
						dataRow[Module1.qg<string>(-1157912848)] = Calls.GetFileName.Invoke(saveFileDialog);
						this.currentReport.SaveData.WriteXml(Calls.GetFileName.Invoke(saveFileDialog));
						Calls.SetText.Invoke(aie, Calls.GetFileName.Invoke(saveFileDialog));
					}
					catch (Exception ex)
					{
						Calls.ShowMessageBox(Calls.GetMessage(ex));
					}
				}
			}
			else if (Calls.StringsEqual.Invoke(dataTable.TableName, Module1.qj<string>(2089151235)))
			{
				found = Module1.qi<int>(-1031757499);
				found = this.SelectExistingResult(this.GetResultNodes(Module1.qf<string>(-184521999), Module1.qg<string>(911686614)), saveData, dataRow, Module1.qi<string>(310876911), Module1.qi<string>(-192760476), found, Module1.qg<int>(-1813522258));
				if (found == 0 && (int)Calls.ShowCommonDialog.Invoke(saveFileDialog) == Module1.qg<int>(-1813522258))
				{
					newNode = this.AddResultNode(Module1.qg<string>(-801765478), Module1.qf<string>(-2134966611), Calls.ConvertToString.Invoke(dataRow[Module1.qf<string>(-1476120272)]));
					Calls.SetSelectedNode.Invoke(this.navigationTree, newNode);
					Calls.SetTag.Invoke(newNode, saveData);
					try
					{
						dataRow[Module1.qj<string>(-159946050)] = Calls.GetFileName.Invoke(saveFileDialog);
						this.currentReport.SaveData.WriteXml(Calls.GetFileName.Invoke(saveFileDialog));
						Calls.SetText.Invoke(aie, Calls.GetFileName.Invoke(saveFileDialog));
					}
					catch (Exception ex)
					{
						Calls.ShowMessageBox(Calls.GetMessage(ex));
					}
				}
			}
			else if (Calls.StringsEqual.Invoke(dataTable.TableName, Module1.qg<string>(-9614194)))
			{
				found = Module1.qf<int>(2128048178);
				found = this.SelectExistingResult(this.GetResultNodes(Module1.qj<string>(-728637522), Module1.qi<string>(-1810019917)), saveData, dataRow, Module1.qi<string>(310876911), Module1.qi<string>(501406202), found, Module1.qj<int>(280368362));
				if (found == 0 && (int)Calls.ShowCommonDialog.Invoke(saveFileDialog) == Module1.qj<int>(280368362))
				{
					newNode = this.AddResultNode(Module1.qj<string>(-728637522), Module1.qi<string>(-1810019917), Calls.ConvertToString.Invoke(dataRow[Module1.qf<string>(-1476120272)]));
					Calls.SetSelectedNode.Invoke(this.navigationTree, newNode);
					Calls.SetTag.Invoke(newNode, saveData);
					try
					{
						dataRow[Module1.qj<string>(-1334870392)] = Calls.GetFileName.Invoke(saveFileDialog);
						this.currentReport.SaveData.WriteXml(Calls.GetFileName.Invoke(saveFileDialog));
						Calls.SetText.Invoke(aie, Calls.GetFileName.Invoke(saveFileDialog));
					}
					catch (Exception ex)
					{
						Calls.ShowMessageBox(Calls.GetMessage(ex));
					}
				}
			}
			else if (Calls.StringsEqual.Invoke(dataTable.TableName, Module1.qh<string>(275761765)))
			{
				found = Module1.qi<int>(-1031757499);
				found = this.SelectExistingResult(this.GetResultNodes(Module1.qj<string>(-728637522), Module1.qi<string>(-1115853239)), saveData, dataRow, Module1.qj<string>(-141175351), Module1.qi<string>(-1947375568), found, Module1.qi<int>(677072376));
				if (found == 0 && (int)Calls.ShowCommonDialog.Invoke(saveFileDialog) == Module1.qi<int>(677072376))
				{
					newNode = this.AddResultNode(Module1.qf<string>(-184521999), Module1.qf<string>(1169237958), Calls.ConvertToString.Invoke(dataRow[Module1.qi<string>(310876911)]));
					Calls.SetSelectedNode.Invoke(this.navigationTree, newNode);
					Calls.SetTag.Invoke(newNode, saveData);
					try
					{
						dataRow[Module1.qj<string>(-1780590814)] = Calls.GetFileName.Invoke(saveFileDialog);
						this.currentReport.SaveData.WriteXml(Calls.GetFileName.Invoke(saveFileDialog));
						Calls.SetText.Invoke(aie, Calls.GetFileName.Invoke(saveFileDialog));
					}
					catch (Exception ex)
					{
						Calls.ShowMessageBox(Calls.GetMessage(ex));
					}
				}
			}
			else if (Calls.StringsEqual.Invoke(dataTable.TableName, Module1.qg<string>(1634949601)))
			{
				found = Module1.qh<int>(-1500551687);
				// The name column passed here is also the column that receives the chosen path.
				found = this.SelectExistingResult(this.GetResultNodes(Module1.qh<string>(-2093439278), Module1.qh<string>(-2135985178)), saveData, dataRow, Module1.qg<string>(1919867497), Module1.qf<string>(-494055680), found, Module1.qh<int>(188276390));
				if (found == 0 && (int)Calls.ShowCommonDialog.Invoke(saveFileDialog) == Module1.qh<int>(188276390))
				{
					newNode = this.AddResultNode(Module1.qg<string>(-801765478), Module1.qh<string>(-2135985178), Calls.ConvertToString.Invoke(dataRow[Module1.qi<string>(310876911)]));
					Calls.SetSelectedNode.Invoke(this.navigationTree, newNode);
					Calls.SetTag.Invoke(newNode, saveData);
					try
					{
						dataRow[Module1.qf<string>(-494055680)] = Calls.GetFileName.Invoke(saveFileDialog);
						this.currentReport.SaveData.WriteXml(Calls.GetFileName.Invoke(saveFileDialog));
						Calls.SetText.Invoke(aie, Calls.GetFileName.Invoke(saveFileDialog));
					}
					catch (Exception ex)
					{
						Calls.ShowMessageBox(Calls.GetMessage(ex));
					}
				}
			}
			else if (Calls.StringsEqual.Invoke(dataTable.TableName, Module1.qh<string>(-1218674036)))
			{
				found = Module1.qh<int>(-1500551687);
				found = this.SelectExistingResult(this.GetResultNodes(Module1.qj<string>(-728637522), Module1.qi<string>(-368512921)), saveData, dataRow, Module1.qg<string>(1919867497), Module1.qh<string>(1436063252), found, Module1.qi<int>(677072376));
				if (found == 0 && (int)Calls.ShowCommonDialog.Invoke(saveFileDialog) == Module1.qf<int>(-1065517595))
				{
					newNode = this.AddResultNode(Module1.qh<string>(-2093439278), Module1.qf<string>(1518550616), Calls.ConvertToString.Invoke(dataRow[Module1.qg<string>(1919867497)]));
					Calls.SetSelectedNode.Invoke(this.navigationTree, newNode);
					Calls.SetTag.Invoke(newNode, saveData);
					try
					{
						dataRow[Module1.qg<string>(61615280)] = Calls.GetFileName.Invoke(saveFileDialog);
						this.currentReport.SaveData.WriteXml(Calls.GetFileName.Invoke(saveFileDialog));
						Calls.SetText.Invoke(ajb, Calls.GetFileName.Invoke(saveFileDialog));
					}
					catch (Exception ex)
					{
						Calls.ShowMessageBox(Calls.GetMessage(ex));
					}
				}
			}
		}

		/// <summary>
		/// Walks from the tree's top-level nodes to the node keyed rootKey, then to its child keyed
		/// groupKey, and returns an enumerator over that group's children; SelectExistingResult
		/// disposes it.
		/// </summary>
		private IEnumerator GetResultNodes(string rootKey, string groupKey)
		{
			return Calls.GetNodesEnumerator.Invoke(Calls.GetChildNodes.Invoke(Calls.GetNodeByKey.Invoke(Calls.GetChildNodes.Invoke(Calls.GetNodeByKey.Invoke(Calls.GetTreeNodes.Invoke(this.navigationTree), rootKey)), groupKey)));
		}

		/// <summary>
		/// Follows the same rootKey/groupKey path as GetResultNodes and adds a child with the given
		/// text there, returning the new node.
		/// </summary>
		private TreeNode AddResultNode(string rootKey, string groupKey, string text)
		{
			return Calls.AddNode.Invoke(Calls.GetChildNodes.Invoke(Calls.GetNodeByKey.Invoke(Calls.GetChildNodes.Invoke(Calls.GetNodeByKey.Invoke(Calls.GetTreeNodes.Invoke(this.navigationTree), rootKey)), groupKey)), text);
		}

		/// <summary>
		/// Returns foundValue for the first child whose text equals dataRow[nameColumn], after
		/// tagging and selecting that node and rewriting the report to the path in
		/// dataRow[fileColumn]; returns found when nothing matches, including when the group is
		/// empty.
		/// </summary>
		private int SelectExistingResult(IEnumerator nodes, DataSet saveData, DataRow dataRow, string nameColumn, string fileColumn, int found, int foundValue)
		{
			try
			{
				while (Calls.MoveNext.Invoke(nodes))
				{
					TreeNode node = (TreeNode)Calls.GetCurrent.Invoke(nodes);
					// The first match ends the search, so with duplicate node texts only the
					// earliest one is updated.
					if (Calls.StringsEqual.Invoke(Calls.GetNodeText.Invoke(node), Calls.ConvertToString.Invoke(dataRow[nameColumn])))
					{
						Calls.SetTag.Invoke(node, saveData);
						Calls.SetSelectedNode.Invoke(this.navigationTree, node);
						string resultFile = Calls.ConvertToString.Invoke(dataRow[fileColumn]);
						try
						{
							// The path comes from the freshly loaded row, not from the node, so
							// the row must already hold a file path for the rewrite to reach the
							// earlier file.
							this.currentReport.SaveData.WriteXml(resultFile);
						}
						catch (Exception ex)
						{
							Calls.ShowMessageBox(Calls.GetMessage(ex));
						}
						// foundValue is returned even if the write failed, so the caller still
						// skips the save dialog in that case.
						return foundValue;
					}
				}
			}
			finally
			{
				// The finally block also runs on the early return above, so the enumerator is
				// disposed whether or not a match was found.
				IDisposable disposable = nodes as IDisposable;
				if (disposable != null)
				{
					App.Core.Calls.Dispose.Invoke(disposable);
				}
			}
			// With no match, the caller's seed passes through unchanged; a seed of 0 is what lets
			// SaveReport go on to the dialog.
			return found;
		}
	}
}
