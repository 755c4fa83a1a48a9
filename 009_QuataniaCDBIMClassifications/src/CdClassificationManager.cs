using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDBIM_Classifications
{
	/// <summary>
	/// An element of a classification: its code and description and, in a user style, the object
	/// type and layer it is bound to.
	/// </summary>
	public class ClassificationElement
	{
		public string Code { get; set; } = "";
		public string Description { get; set; } = "";
		public int ObjectType { get; set; } = 0;
		public string ObjectLayer { get; set; } = "";
		public string CodeDesc => Code + " - " + Description;
	}

	/// <summary>
	/// A user style: the classification codes chosen, each bound to an object type and a layer.
	/// </summary>
	public class UserStyle
	{
		public string Name { get; set; } = "";
		public List<ClassificationElement> Elements { get; set; } = new List<ClassificationElement>();
	}

	/// <summary>
	/// A classification system, kept in the folder ObjClassifications\Name of the scenario:
	/// Name.clsu holds its codes ("level|code|description" a line) and each Style.clss a user
	/// style ("code|description|object type|layer" a line).
	/// </summary>
	public partial class Classification
	{
		public string Name { get; set; } = "";
		public string Folder { get; set; } = "";
		/// <summary>Elements by level (1 = the roots), levels in ascending order.</summary>
		public SortedDictionary<int, List<ClassificationElement>> Subdivision { get; } = new SortedDictionary<int, List<ClassificationElement>>();
		public List<UserStyle> UserStyles { get; } = new List<UserStyle>();

		internal void Load(bool withStyles)
		{
			Subdivision.Clear();
			foreach (string[] f in Lines(Path.Combine(Folder, Name + ".clsu"), 3))
			{
				int.TryParse(f[0], out int lev);
				if (!Subdivision.ContainsKey(lev))
					Subdivision[lev] = new List<ClassificationElement>();
				Subdivision[lev].Add(new ClassificationElement { Code = f[1], Description = f[2] });
			}
			UserStyles.Clear();
			if (withStyles)
				foreach (string fn in Directory.GetFiles(Folder, "*.clss").OrderBy(t => t))
				{
					UserStyle us = new UserStyle { Name = Path.GetFileNameWithoutExtension(fn) };
					foreach (string[] f in Lines(fn, 4))
					{
						int.TryParse(f[2], out int ot);
						us.Elements.Add(new ClassificationElement { Code = f[0], Description = f[1], ObjectType = ot, ObjectLayer = f[3] });
					}
					UserStyles.Add(us);
				}
		}

		internal int WriteCodes()
		{
			try
			{
				Directory.CreateDirectory(Folder);
				File.WriteAllLines(Path.Combine(Folder, Name + ".clsu"), Subdivision.SelectMany(l => l.Value.Select(e => l.Key + "|" + e.Code + "|" + e.Description)));
			}
			catch { return 0; }
			return 1;
		}

		public int WriteUserStyle(UserStyle us)
		{
			try
			{
				File.WriteAllLines(Path.Combine(Folder, us.Name + ".clss"), us.Elements.Select(e => e.Code + "|" + e.Description + "|" + e.ObjectType + "|" + e.ObjectLayer));
			}
			catch { return 0; }
			return 1;
		}

		public void AddUserStyle(string name)
		{
			UserStyle us = new UserStyle { Name = name };
			UserStyles.Add(us);
			WriteUserStyle(us);
		}

		public int DeleteUserStyle(string name)
		{
			try
			{
				File.Delete(Path.Combine(Folder, name + ".clss"));
			}
			catch { return 0; }
			UserStyles.RemoveAll(t => t.Name == name);
			return 1;
		}

		private static IEnumerable<string[]> Lines(string fn, int n) =>
			File.ReadAllLines(fn).Select(l => l.Split('|')).Where(f => f.Length >= n);
	}

	/// <summary>
	/// The classifications of a scenario (folder ObjClassifications) and the current choice of
	/// classification and user style (ObjClassifications\Current.set).
	/// </summary>
	public class CdClassificationManager
	{
		public List<Classification> Classifications { get; } = new List<Classification>();
		public string MsgErr { get; private set; } = "";
		private readonly string scenarioFolder;
		private readonly string folder;
		private readonly IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("Quatania.CDBIM_Classifications.dll");

		/// <param name="_scenarioFolder">scenario folder under the CD path ("CDBIM" or "CDBIM\Scenarios\name")</param>
		public CdClassificationManager(string _scenarioFolder)
		{
			scenarioFolder = _scenarioFolder;
			folder = Path.Combine(CADFactory.GetGeneralUtils().GetCDPath(), scenarioFolder.Replace('\\', Path.DirectorySeparatorChar), "ObjClassifications") + Path.DirectorySeparatorChar;
		}

		public string GetScenarioName()
		{
			int pos = scenarioFolder.LastIndexOf("\\Scenarios\\", StringComparison.OrdinalIgnoreCase);
			return pos < 0 ? "Default" : scenarioFolder.Substring(pos + 11);
		}

		public int LoadClassifications(bool withStyles)
		{
			Classifications.Clear();
			try
			{
				foreach (string d in Directory.GetDirectories(folder).OrderBy(t => t))
				{
					Classification c = new Classification { Name = Path.GetFileName(d), Folder = d };
					if (File.Exists(Path.Combine(d, c.Name + ".clsu")))
					{
						c.Load(withStyles);
						Classifications.Add(c);
					}
				}
			}
			catch (Exception e)
			{
				MsgErr = diz.TrMsg("Errore nella lettura delle classificazioni: ") + e.Message;
				return 0;
			}
			return 1;
		}

		/// <summary>Adds a classification with its codes (by level) and writes it.</summary>
		public int AddClassification(Classification c)
		{
			c.Folder = folder + c.Name;
			if (Classifications.Any(t => t.Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase)) || c.WriteCodes() == 0)
				return 0;
			Classifications.Add(c);
			return 1;
		}

		/// <summary>Rewrites the codes of an edited classification.</summary>
		public int UpdateClassification(Classification c) => c.WriteCodes();

		public int DeleteClassification(string name)
		{
			Classification c = Classifications.FirstOrDefault(t => t.Name == name);
			if (c == null)
				return 0;
			try
			{
				Directory.Delete(c.Folder, true);
			}
			catch { return 0; }
			Classifications.Remove(c);
			return 1;
		}

		/// <summary>The saved classification and style; 0 when none is saved.</summary>
		public int LoadCurrent(ref string cls, ref string style)
		{
			string fn = folder + "Current.set";
			if (!File.Exists(fn))
				return 0;
			string[] f = File.ReadAllText(fn).Trim().Split('|');
			if (f.Length < 2 || Classifications.All(t => t.Name != f[0]))
				return 0;
			cls = f[0];
			style = f[1];
			return 1;
		}

		public int SaveCurrent(string cls, string style)
		{
			try
			{
				File.WriteAllText(folder + "Current.set", cls + "|" + style);
			}
			catch (Exception e)
			{
				MsgErr = diz.TrMsg("Errore nella scrittura della classificazione corrente: ") + e.Message;
				return 0;
			}
			return 1;
		}

		/// <summary>The dialog "Gestione classificazioni oggetti"; 0 (MsgErr) when the classifications can't be read.</summary>
		public int ShowClassificationManagerDialog()
		{
			if (LoadClassifications(true) == 0)
				return 0;
			using (FormClassificationManager f = new FormClassificationManager(this, diz))
				f.ShowDialog();
			return 1;
		}
	}

	public static class TreeViewExtensions
	{
		/// <summary>The nodes at a depth (0 = roots), or all nodes with level -1.</summary>
		public static List<TreeNode> GetAllNodes(this TreeView tv, int level)
		{
			List<TreeNode> ls = new List<TreeNode>();
			void Add(TreeNodeCollection nodes)
			{
				foreach (TreeNode n in nodes)
				{
					if (level < 0 || n.Level == level)
						ls.Add(n);
					if (level < 0 || n.Level < level)
						Add(n.Nodes);
				}
			}
			Add(tv.Nodes);
			return ls;
		}
	}
}
