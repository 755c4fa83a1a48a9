/*
 * Loads saved report files picked in an open-file dialog and hangs each one on the navigation
 * tree. Each file is read as XML into its own reportData DataSet. The name of one of its tables
 * decides which group and category node gets a new child node. ShowReportNode then selects that
 * node and keeps the DataSet in its Tag, and FillFieldsFromDataSet copies the data into the form.
 * A failure on one file is shown in a message box, and the loop goes on to the next file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using App.Core;
namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : Form
	{
		private void OpenReportFile(object sender, EventArgs e)
		{
			// The current report is replaced before the dialog opens, so it is reset even when the
			// user cancels.
			currentReport = new reportData();
			OpenFileDialog dialog = Calls.NewOpenFileDialog.Invoke();
			Calls.SetMultiselect.Invoke(dialog, Module1.qj<int>(280368362) != 0);
			Environment.SpecialFolder startFolder = (Environment.SpecialFolder)Module1.qj<int>(-1077288079);
			Calls.SetInitialDirectory.Invoke(dialog, startFolder.ToString());
			Calls.SetTitle.Invoke(dialog, translator.TrMsg(Module1.qf<string>(2089140866)));
			// Any dialog result other than the expected one ends the method without loading
			// anything.
			if ((int)Calls.ShowCommonDialog.Invoke(dialog) != Module1.qh<int>(188276390))
			{
				return;
			}
			string[] fileNames = Calls.GetFileNames.Invoke(dialog);
			for (int index = Module1.qj<int>(-469330733); index < fileNames.Length; index += Module1.qi<int>(677072376))
			{
				string fileName = fileNames[index];
				try
				{
					// A new reportData for each file keeps the files apart, because each tree
					// node's Tag holds its own DataSet.
					reportData report = new reportData();
					report.SaveData.ReadXml(fileName);
					// The table and row are picked by fixed indexes, so files whose layout differs
					// fail here and go to the catch.
					DataTable table = report.SaveData.Tables[Module1.qh<int>(-1500551687)];
					DataRow row = table.Rows[Module1.qf<int>(2128048178)];
					DataSet saveData = report.SaveData;
					TreeNode node;
					// Each branch writes the file path into the row before adding the node. The
					// DataSet stored in the Tag therefore also records where it was loaded from.
					if (Calls.StringsEqual.Invoke(table.TableName, Module1.qi<string>(-2092119642)))
					{
						row[Module1.qj<string>(750265493)] = fileName;
						node = AddReportNode(Module1.qh<string>(-2093439278), Module1.qi<string>(1142399240), row[Module1.qg<string>(1919867497)]);
						ShowReportNode(node, saveData);
					}
					else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qg<string>(-1923445284)))
					{
						row[Module1.qf<string>(-423195861)] = fileName;
						node = AddReportNode(Module1.qf<string>(-184521999), Module1.qh<string>(-1030333929), row[Module1.qh<string>(1430011083)]);
						ShowReportNode(node, saveData);
					}
					else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qh<string>(-113022787)))
					{
						row[Module1.qg<string>(-1157912848)] = fileName;
						node = AddReportNode(Module1.qi<string>(-612215852), Module1.qj<string>(22786049), row[Module1.qf<string>(-1476120272)]);
						ShowReportNode(node, saveData);
					}
					else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qh<string>(1721599497)))
					{
						row[Module1.qi<string>(-192760476)] = fileName;
						node = AddReportNode(Module1.qi<string>(-612215852), Module1.qj<string>(1055968642), row[Module1.qj<string>(-141175351)]);
						ShowReportNode(node, saveData);
					}
					else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qg<string>(-9614194)))
					{
						row[Module1.qh<string>(227163696)] = fileName;
						node = AddReportNode(Module1.qh<string>(-2093439278), Module1.qg<string>(-1582948515), row[Module1.qf<string>(-1476120272)]);
						ShowReportNode(node, saveData);
					}
					else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qf<string>(408450958)))
					{
						row[Module1.qi<string>(-1947375568)] = fileName;
						node = AddReportNode(Module1.qi<string>(-612215852), Module1.qi<string>(-1115853239), row[Module1.qg<string>(1919867497)]);
						ShowReportNode(node, saveData);
					}
					else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qg<string>(1634949601)))
					{
						row[Module1.qj<string>(1885923961)] = fileName;
						node = AddReportNode(Module1.qj<string>(-728637522), Module1.qf<string>(417149093), row[Module1.qg<string>(1919867497)]);
						ShowReportNode(node, saveData);
					}
					else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qg<string>(982916088)))
					{
						row[Module1.qh<string>(1436063252)] = fileName;
						node = AddReportNode(Module1.qh<string>(-2093439278), Module1.qf<string>(1518550616), row[Module1.qh<string>(1430011083)]);
						ShowReportNode(node, saveData);
					}
					// This runs even when no table name matched, so the fields are filled while no
					// tree node is added.
					FillFieldsFromDataSet(sender, e, report.SaveData);
				}
				catch (Exception ex)
				{
					Calls.ShowMessageBox(Calls.GetMessage(ex));
				}
			}
		}

		/// <summary>
		/// Finds the group node by key among the tree's root nodes, then the category node by key
		/// among that group's children. It adds a child under the category, with the text value
		/// turned into a string, and returns it.
		/// </summary>
		private TreeNode AddReportNode(string groupKey, string categoryKey, object text)
		{
			TreeNodeCollection rootNodes = Calls.GetTreeNodes.Invoke(navigationTree);
			TreeNode group = Calls.GetNodeByKey.Invoke(rootNodes, groupKey);
			TreeNode category = Calls.GetNodeByKey.Invoke(Calls.GetChildNodes.Invoke(group), categoryKey);
			return Calls.AddNode.Invoke(Calls.GetChildNodes.Invoke(category), Calls.ConvertToString.Invoke(text));
		}

		/// <summary>
		/// Storing the DataSet in the Tag lets code that handles later tree selections reach the
		/// loaded report data.
		/// </summary>
		private void ShowReportNode(TreeNode node, DataSet data)
		{
			Calls.SetSelectedNode.Invoke(navigationTree, node);
			Calls.SetTag.Invoke(node, data);
		}
	}
}
