/*
 * Resets the manager's base and comparison model state and keeps temporary copies of the model's
 * input, report and output files in the system temp folder. Reset clears collections and path
 * fields according to its three flags. For a scenario reset that does not keep files, it first
 * deletes the temporary copies through ManageTemporaryFiles. ManageTemporaryFiles copies files
 * under names with "_scn_" before the extension, stores the copy paths in fields, and later
 * deletes them through those same fields. A CREATE call must therefore come before the matching
 * DELETE, with the path fields left intact in between.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SwmmEngine
{
	public partial class SwmmManager
	{
		//  Rutinas públicas
		[MethodImpl(MethodImplOptions.NoInlining)] public void ExternGraphElement(int elType, string name)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)] public void Reset(bool all, bool scenario, bool mantainFiles)
		{
			// A base-run reload clears the base collections as a comparison reload clears its own.
			if (all || !scenario)
			{
				Raingages.Clear();
				Subcs.Clear();
				Nodes.Clear();
				Links.Clear();
				Timeseries.Clear();
				Curves.Clear();
				Transects.Clear();
				MapLayGages = 1;
				MapLaySubcs = MapLayBks = 1;
				MapLayNodes = MapLayLinks = 1;
				activeModel = new Swmm();
			}

			// Deletion must run before the path fields are cleared below, because
			// ManageTemporaryFiles returns at once when inpFilePath no longer names an existing
			// file.
			if (scenario && !mantainFiles)
			{
				ManageTemporaryFiles(FILE_ACTION.DELETE);
				ManageTemporaryFiles(FILE_ACTION.DELETE_COMPARE);
			}

			// With all set but scenario false, the paths are cleared without deleting any
			// temporary copies.
			if (all || (scenario && !mantainFiles))
			{
				inpFilePath = reportFilePath = resultFilePath = "";
				outFilePath = outputFilePath = "";
				LoadedScenarioPath = GwFilePath = commandText = "";
				RptFilePath = compareBackupPath = "";
				inpTextContent = compareLabel = "";
			}

			if (all || scenario)
			{
				CompSubcs.Clear();
				CompNodes.Clear();
				CompLinks.Clear();
				inpSimulated = false;
				hasCompareFiles = false;
				compModel = new Swmm();
			}
		}
		/// <summary>
		/// The int value of simulationStartTime is the array index, so a value outside the array's
		/// bounds throws.
		/// </summary>
		public UdmStrings GetUnits()
		{
			return udmStringsById[(int)simulationStartTime];
		}
		public string GetProject(bool onlyName)
		{
			// With onlyName, both directory and extension are dropped, e.g. a path ending in
			// model.inp gives "model".
			if (onlyName) return Path.GetFileNameWithoutExtension(InpFile);
			return InpFile;
		}
		public string GetCompareProject(bool onlyName)
		{
			if (onlyName) return Path.GetFileNameWithoutExtension(InpCompFile);
			return InpCompFile;
		}
		/// <summary>
		/// With file set, the stored runStatus is formatted instead of the value the engine
		/// reports.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public string GetSwmmVersionString(bool file = false)
		{
			int bin = file ? runStatus : swmm_getVersion();
			// A dot goes after the first digit and a zero after the next, e.g. 52004 gives
			// "5.2004" and then "5.20004". A number with fewer than two digits makes the second
			// Insert throw.
			return bin.ToString().Insert(1, ".").Insert(3, "0");
		}
		[MethodImpl(MethodImplOptions.NoInlining)] public void ManageTemporaryFiles(FILE_ACTION action)
		{
			int i;
			int error;
			string tempPath;

			// Only DELETE_ALL can run without an existing input file, since it relies on file-name
			// patterns rather than stored paths.
			if (!File.Exists(inpFilePath) && action != FILE_ACTION.DELETE_ALL) return;

			error = 0;
			tempPath = Path.GetTempPath();

			if (action == FILE_ACTION.CREATE)
			{
				i = inpFilePath.LastIndexOf(".");
				// Inserting before the last dot turns a file named model.inp into model_scn_.inp,
				// which is then placed in the temp folder.
				auxiliaryText = inpFilePath.Insert(i, "_scn_");
				auxiliaryText = tempPath + Path.GetFileName(auxiliaryText);
				File.Copy(inpFilePath, auxiliaryText, true);

				if (File.Exists(reportFilePath))
				{
					i = reportFilePath.LastIndexOf(".");
					resultFilePath = reportFilePath.Insert(i, "_scn_");
					resultFilePath = tempPath + Path.GetFileName(resultFilePath);
					File.Copy(reportFilePath, resultFilePath, true);
				}
				else
				{
					// Without a report, the result path still gets a name: the last three
					// characters of the input copy are replaced, so model_scn_.inp becomes
					// model_scn_.RPT.
					resultFilePath = auxiliaryText.Remove(auxiliaryText.Length - 3) + "RPT";
				}

				IsInpSimulated = false;

				if (File.Exists(outFilePath))
				{
					i = outFilePath.LastIndexOf(".");
					outputFilePath = outFilePath.Insert(i, "_scn_");
					outputFilePath = tempPath + Path.GetFileName(outputFilePath);
					// Only this copy is guarded. A failure here is reported after all steps finish
					// and also marks the input as not simulated. Failures in the other copies
					// propagate to the caller.
					try
					{
						File.Copy(outFilePath, outputFilePath, true);
					}
					catch
					{
						error = 1;
						inpSimulated = false;
					}
				}
				else
				{
					inpSimulated = false;
				}
			}
			else if (action == FILE_ACTION.CREATE_COMPARE)
			{
				if (File.Exists(LoadedScenarioPath))
				{
					i = LoadedScenarioPath.LastIndexOf(".");
					compareTempPath = LoadedScenarioPath.Insert(i, "_scn_");
					compareTempPath = tempPath + Path.GetFileName(compareTempPath);
					File.Copy(LoadedScenarioPath, compareTempPath, true);
				}

				if (File.Exists(GwFilePath))
				{
					i = GwFilePath.LastIndexOf(".");
					commandText = GwFilePath.Insert(i, "_scn_");
					commandText = tempPath + Path.GetFileName(commandText);
					File.Copy(GwFilePath, commandText, true);
				}
				else
				{
					// Builds on compareTempPath, which is set by the step above or left over from
					// an earlier call.
					commandText = compareTempPath.Remove(compareTempPath.Length - 3) + "RPT";
					IsInpCompSimulated = false;
				}

				if (File.Exists(RptFilePath))
				{
					i = RptFilePath.LastIndexOf(".");
					compareBackupPath = RptFilePath.Insert(i, "_scn_");
					compareBackupPath = tempPath + Path.GetFileName(compareBackupPath);
					try
					{
						File.Copy(RptFilePath, compareBackupPath, true);
					}
					catch
					{
						error = 2;
					}
				}
			}
			else if (action == FILE_ACTION.DELETE)
			{
				if (File.Exists(auxiliaryText)) File.Delete(auxiliaryText);
				if (File.Exists(resultFilePath)) File.Delete(resultFilePath);
				if (File.Exists(outputFilePath))
				{
					// Simulated results are copied back over the original output file only when
					// keepTempFiles is set; the copy is deleted either way.
					if (inpSimulated && keepTempFiles)
					{
						File.Copy(outputFilePath, outFilePath, true);
					}
					File.Delete(outputFilePath);
				}
			}
			else if (action == FILE_ACTION.DELETE_COMPARE)
			{
				if (File.Exists(compareTempPath)) File.Delete(compareTempPath);
				if (File.Exists(commandText)) File.Delete(commandText);
				if (File.Exists(compareBackupPath))
				{
					if (hasCompareFiles && keepTempFiles)
					{
						File.Copy(compareBackupPath, RptFilePath, true);
					}
					File.Delete(compareBackupPath);
				}
			}
			else if (action == FILE_ACTION.DELETE_ALL)
			{
				// The pattern sweep removes every matching copy in the temp folder, including
				// copies this instance never made.
				string[] inpFiles = Directory.GetFiles(tempPath, "*_scn_*.inp");
				string[] rptFiles = Directory.GetFiles(tempPath, "*_scn_*.rpt");
				string[] outFiles = Directory.GetFiles(tempPath, "*_scn_*.out");

				for (i = 0; i < inpFiles.Length; i++) File.Delete(inpFiles[i]);
				for (i = 0; i < rptFiles.Length; i++) File.Delete(rptFiles[i]);
				for (i = 0; i < outFiles.Length; i++) File.Delete(outFiles[i]);
			}

			if (error == 1)
			{
				MessageBox.Show(null, "The results file could not be copied to the temporary folder.", "SWMM");
			}
			else if (error == 2)
			{
				MessageBox.Show(null, "The comparison results file could not be copied to the temporary folder.", "SWMM");
			}
		}
	}
}
