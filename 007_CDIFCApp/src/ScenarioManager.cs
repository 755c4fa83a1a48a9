/*
 * Resolves the CDBIM folder under the CAD product path and manages scenarios stored as subfolders
 * of its Scenarios folder. LoadDefaults must run before CreateScenario, because it fills the
 * default library paths and the classification and definition-style lists that CreateScenario
 * copies from. LoadScenari rebuilds the scenario list from the folder names and reads the current
 * name from CurrentScenario.set, which SaveCurrentScenario rewrites. Paths are joined by plain
 * string concatenation, so folder arguments must already end with a backslash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CDIFCApp
{
	/// <summary>
	/// gestisce i scenari di CDBIM, e restituisce all'applicativo l'insieme di directory da utilizzare per esportazione IFC
	/// </summary>
	public class ScenarioManager
	{

		/// <summary>
		/// Base folder ending in a backslash; every other path in the class is appended to it.
		/// </summary>
		string cdbimpath = "";
		/// <summary>
		/// Source of the factory copies used when a new scenario does not inherit the active
		/// libraries.
		/// </summary>
		string cdbimdefaults = "";
		string currentScenarioPath = "";
		string currentScenario = "";
		string scenarioFolder = "";

		public ScenarioManager()
		{
			cdbimpath = Quatania.CADFactoryMgd.CADFactory.GetGeneralUtils().GetCDPath() + "CDBIM\\";
			cdbimdefaults = cdbimpath + "ifcobjdefault\\";
			currentScenarioPath = cdbimpath + "CurrentScenario.set";
			ScenarioFolder = cdbimpath + "Scenarios\\";

			if(!Directory.Exists(ScenarioFolder))
			{
				Directory.CreateDirectory(ScenarioFolder);
			}
		}

		string mat_dft = "", matpset_dft = "", pset_dft = "", qset_dft = "";
		/// <summary>
		/// Maps each classification folder name to its .clsu files. The "None" entry has an empty
		/// list and is skipped when copying.
		/// </summary>
		Dictionary<string, List<string>> clas_dft = new Dictionary<string, List<string>>();
		List<string> objdef_dft = new List<string>();

		public Dictionary<string, List<string>> Clas_dft
		{
			get
			{
				return clas_dft;
			}
			set
			{
				clas_dft = value;
			}
		}

		public List<string> Objdef_dft
		{
			get
			{
				return objdef_dft;
			}
			set
			{
				objdef_dft = value;
			}
		}

		public string ScenarioFolder { get => scenarioFolder; set => scenarioFolder = value; }

		List<Scenario> scenari = new List<Scenario>();
		public List<Scenario> Scenari
		{
			get => scenari;
			set => scenari = value;
		}

		/// <summary>
		/// Distionario dei valori di default utilizzabili per creazione nuovi scenari
		/// </summary>
		public void LoadDefaults()
		{
			mat_dft = cdbimpath + "Materials.xml";
			matpset_dft = cdbimpath + "Materials.pset";
			pset_dft = cdbimpath + "PropertySet\\";
			qset_dft = cdbimpath + "QuantitySet\\";
			
			string clpath = cdbimpath + "ObjClassifications\\";

			// Add throws on a duplicate key, so a second LoadDefaults call on the same instance
			// fails here.
			clas_dft.Add("None", new List<string>());
			foreach (string fl in Directory.GetDirectories(clpath))
			{
				List<string> classi = Directory.GetFiles(fl, "*.clsu").ToList();
				// The key is the last path segment, e.g. ...\ObjClassifications\Omniclass gives
				// "Omniclass".
				int pos = fl.LastIndexOf("\\");
				clas_dft.Add(fl.Substring(pos + 1), classi);
			}

			string objdef = cdbimpath + "ObjDefinitionStyles\\";
			if (Directory.Exists(objdef))
				objdef_dft = Directory.GetFiles(objdef).ToList();
			else
				Directory.CreateDirectory(objdef);

		}

		/// <summary>
		/// Carica gli scenari esistenti
		/// </summary>
		public void LoadScenari()
		{
			scenari.Clear();

			if (File.Exists(currentScenarioPath))
			{
				StreamReader sr = new StreamReader(currentScenarioPath);
				// Only the first line is used; an empty file yields null.
				CurrentScenario = sr.ReadLine();
				sr.Close();
			}
			else
				CurrentScenario = "Default";

			foreach (string dir in Directory.GetDirectories(scenarioFolder))
            {
				Scenario s = new Scenario();
				// Only the name is filled; the folder's contents are not read.
				s.Name = dir.Substring(dir.LastIndexOf("\\")+1);

				scenari.Add(s);
            }
		}

		public string CurrentScenario { get => currentScenario; set => currentScenario = value; }

		/// <summary>
		/// Crea un nuovo scenario con il nome indicato. Se i flag è in inherits = true allora vengono utilizzati i materiali e le classificazioni attive, 
		/// altrimenti vengono utilizzati le librerie di default 
		/// </summary>
		/// <param name="name">Nome dello scenario</param>
		/// <param name="destDir">Path dove lo scenario verrà copiato</param>
		/// <param name="inerithMat">flag eredità materiali</param>
		/// <param name="inerithClas">flag eredità classificazioni</param>
		/// <param name="inerithDef">flag eredità definizioni di default</param>
		public Scenario CreateScenario(string name, string destDir, bool inerithMat, string inerithClas, string inerithDef, bool inerithPQ)
		{
			Scenario newScenario = new Scenario();
			newScenario.Name = name;

			// Any exception in these steps makes the method return null, and files copied before
			// the failure stay in destDir.
			try
			{
				// File.Copy does not overwrite, so creating into a folder that already holds these
				// files throws and returns null.
				File.Copy(cdbimdefaults + "cdifcobj40.set", destDir + "cdifcobj40.set");
				File.Copy(cdbimdefaults + "cdifcobj43.set", destDir + "cdifcobj43.set");

				if (inerithMat)
				{
					// mat_dft stays empty until LoadDefaults runs, and then this copy throws.
					File.Copy(mat_dft, destDir + "Materials.xml");
					if (File.Exists(matpset_dft))
						File.Copy(matpset_dft, destDir + "Materials.pset");
				}
				else
				{
					File.Copy(cdbimdefaults + "Materials.xml", destDir + "Materials.xml");
				}

				DirectoryInfo clas_dir = Directory.CreateDirectory(destDir + "ObjClassifications");

				foreach (string key in clas_dft.Keys)
				{
					if (key != "None")
					{
						DirectoryInfo clas = Directory.CreateDirectory(clas_dir.FullName + "\\" + key);

						// Non-.clsu files are always copied; a .clsu file is copied only if its
						// path ends with inerithClas plus the extension. For "Omniclass\default",
						// only ...\Omniclass\default.clsu passes.
						foreach (string file in Directory.GetFiles(cdbimpath + "ObjClassifications\\" + key))
						{
							if (file.EndsWith(".clsu") && inerithClas == null)
								continue;
							if (file.EndsWith(".clsu") && !file.EndsWith(inerithClas + ".clsu"))
								continue;
							File.Copy(file, clas.FullName + "\\" + Path.GetFileName(file));
						}
					}
				}
				string classi_default_path = clas_dir.FullName + "\\" + "classification.set";
				if (inerithClas!=null)
                {
					// inerithClas must contain a backslash. Its two parts become the two lines of
					// classification.set; without a backslash, sp[1] throws and the method returns
					// null.
					string[] sp = inerithClas.Split('\\');
					StreamWriter sw= new StreamWriter(classi_default_path);
					sw.Write(sp[0] + "\n" + sp[1]);
					sw.Close();
				}
				else
                {
					StreamWriter sw = new StreamWriter(classi_default_path);
					sw.Write("Omniclass" + "\n" + "default");
					sw.Close();
				}

				DirectoryInfo objdef = Directory.CreateDirectory(destDir + "ObjDefinitionStyles\\");
				if (inerithDef != null)
				{
					// Only the first matching style file is copied; if none matches, the folder
					// stays empty.
					string file = objdef_dft.FirstOrDefault(t => t.EndsWith(inerithDef + ".defo3d"));
					if (file != null)
						File.Copy(file, objdef.FullName + "\\" + Path.GetFileName(file));
				}

				List<string> psets = new List<string>();
				List<string> qsets = new List<string>();

				if (inerithPQ)
                {
					psets = Directory.GetFiles(pset_dft).ToList();
					qsets = Directory.GetFiles(qset_dft).ToList();
                }
                else
                {
					psets = Directory.GetFiles(cdbimdefaults + "PropertySet").ToList();
					qsets = Directory.GetFiles(cdbimdefaults + "QuantitySet").ToList();
                }
				DirectoryInfo destpset = Directory.CreateDirectory(destDir + "PropertySet");
				DirectoryInfo destqset = Directory.CreateDirectory(destDir + "QuantitySet");
				psets.ForEach(t => File.Copy(t, destpset.FullName + "\\" + Path.GetFileName(t)));
				qsets.ForEach(t => File.Copy(t, destqset.FullName + "\\" + Path.GetFileName(t)));
			}
			catch
			{ return null; }


			// The result carries only the name and is not added to Scenari.
			return newScenario;

		}

		/// <summary>
		/// Salva lo scenario corrente
		/// </summary>
		public void SaveCurrentScenario()
		{
			// Overwrites the file with the name and a line break, which LoadScenari reads back as
			// the first line.
			StreamWriter sw = new StreamWriter(currentScenarioPath);
			sw.WriteLine(currentScenario);
			sw.Close();
		}

		/// <summary>
		/// Deletes the folder and everything in it. Returns 1 on success and 0 on any exception,
		/// such as a missing folder.
		/// </summary>
		public int DeleteScenario(string scenario)
		{
			string path = scenarioFolder + scenario;

			try
			{
				Directory.Delete(path, true);
				return 1;
			}
			catch
			{ return 0; }
        }
	}

	public class Scenario
    {
		public string Name
        {
			get;
			set;
        }
    }
}
