// The point-cloud engine's managed wrappers, as PointCloudForm calls them, over the engine of
// Engine.cs. The binary scan formats (las, laz, e57, fls, zfs) are refused: their loaders answer
// 0, which the import dialog reports as an import ended with an error.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.GenericDatoMgd;
using PointCloudManager;

namespace PointCloudModel
{
	/// <summary>A cloud in memory as the model list shows it.</summary>
	public class CManagedModel
	{
		private readonly Cloud c;
		internal CManagedModel(Cloud c) { this.c = c; }

		public string Name => c.Name;
		public string Path => c.Path;
		public int PointsNum => c.Points.Count;
		/// <summary>1 when the model has its .bpc file.</summary>
		public int AutomaticSavedBPC => c.Saved ? 1 : 0;
		public double MinElev => c.Points.Min(p => p.z);
		public double MaxElev => c.Points.Max(p => p.z);
	}
}

namespace PointCloudLoader
{
	public class CLOUDFILE_ENUM_CODES_MGD
	{
		public enum FILE_TYPES { PLY_ASCII, PLY_BINARY, LAS_NON_COMPRESSED }
		public enum FILE_MODE { CANONICAL, PIXYCOMPLIANT }
	}

	/// <summary>The model manager: clouds in memory, their files, merge and drawing.</summary>
	public class CLoader
	{
		/// <summary>The models in memory (CManagedModel), or null when there is none.</summary>
		public ArrayList GetModelsInMemoryMgd() =>
			Engine.Models.Count == 0 ? null : new ArrayList(Engine.Models.Select(m => new PointCloudModel.CManagedModel(m)).ToList());

		public int GetIsEntityMgd(string name) => Engine.Find(name)?.Drawn == true ? 1 : 0;

		public void SetDialogSaveBPC(bool save) { Engine.SaveBpcOnLoad = save; }

		public int InsertModelFromBinaryMgd(string fileName, string path, bool saveBpc) => Engine.Insert(Path.Combine(path, fileName), "bpc", saveBpc);

		public int DestroyModelByNameMgd(string name) => Engine.Models.RemoveAll(m => m.Name == name);

		/// <summary>Writes the model to its own .bpc (folder and name it was loaded with).</summary>
		public int WriteBinaryMgd(string name)
		{
			Cloud c = Engine.Find(name);
			if (c == null || !Engine.WriteBpc(c, Path.Combine(c.Path, c.Name + ".bpc")))
				return 0;
			c.Saved = true;
			return 1;
		}

		public int WriteBinaryAsMgd(string name, string file) => Engine.Find(name) is Cloud c && Engine.WriteBpc(c, file) ? 1 : 0;

		public bool WriteASCIIMgd(string name, string file) => Engine.Find(name) is Cloud c && Engine.WriteXyz(c, file, 4);

		/// <summary>Only ASCII PLY is written; binary PLY and LAS are refused (false).</summary>
		public bool WriteFileCloudMgd(int mode, int type, int precision, string name, string file) =>
			type == (int)CLOUDFILE_ENUM_CODES_MGD.FILE_TYPES.PLY_ASCII && Engine.Find(name) is Cloud c && Engine.WritePly(c, file, precision);

		/// <summary>Draws the model into the drawing: a point entity a point, on a layer of the model's name.</summary>
		public int CreateCustomEntityMgd(string name)
		{
			Cloud c = Engine.Find(name);
			if (c == null)
				return 0;
			foreach (Point3DMgd p in c.Points)
				Engine.DrawPoint(p, c.Name);
			c.Drawn = true;
			return 1;
		}

		/// <summary>Writes the points of the models into path\fileName; without keepOverlaps a point
		/// falling in plan on one already taken is left out.</summary>
		public int MergeBinaryMgd(List<string> names, string path, string fileName, int keepOverlaps)
		{
			var m = new Cloud();
			var seen = new HashSet<(double, double)>();
			foreach (Cloud c in names.Select(Engine.Find).Where(c => c != null))
				m.Points.AddRange(c.Points.Where(p => keepOverlaps == 1 || seen.Add((p.x, p.y))));
			return Engine.WriteBpc(m, Path.Combine(path, fileName)) ? 1 : 0;
		}
	}
}

namespace PointCloudLoaderThread
{
	/// <summary>The import of a file into memory, run by the import dialog's worker: 1 done, 0 error.</summary>
	public class CLoaderThread
	{
		public int InsertModelFromASCIIMgd(string path, string name, bool saveBpc) => Engine.Insert(Path.Combine(path, name), "xyz", saveBpc);
		public int InsertModelFromASCMgd(string path, string name, bool saveBpc) => Engine.Insert(Path.Combine(path, name), "asc", saveBpc);
		public int InsertModelFromPLYMgd(string path, string name, bool saveBpc) => Engine.Insert(Path.Combine(path, name), "ply", saveBpc);
		public int InsertModelFromLASMgd(string path, string name, bool saveBpc) => 0;
		public int InsertModelFromLAZMgd(string path, string name, bool saveBpc) => 0;
		public int InsertModelFromZFSMgd(string path, string name, bool saveBpc, Dizfs_namespaceMgd.IDizf idizf) => 0;
		public int InsertModelFromFLSMgd(string path, string name, bool saveBpc, dizfscloud.PCDataFormatMgd format) => 0;
		public int InsertModelFromE57Mgd(string path, string name, bool saveBpc, dizfscloud.PCDataFormatMgd format) => 0;

		/// <summary>Unloads the model of an imported file (named as the file, without extension).</summary>
		public int DestroyModelByNameMgd(string fileName) => Engine.Models.RemoveAll(m => m.Name == Path.GetFileNameWithoutExtension(fileName));

		/// <summary>Deletes the .bpc written on import of the file.</summary>
		public int DestroyModelBinaryFileMgd(string file)
		{
			string bpc = Path.ChangeExtension(file, ".bpc");
			if (!File.Exists(bpc))
				return 0;
			File.Delete(bpc);
			return 1;
		}
	}
}

namespace PointCloudTriangulatorThread
{
	/// <summary>Triangulates selections of a model into 3DFACEs; a selection is "" (the whole
	/// model) or the handle of the polyline bounding it.</summary>
	public class CTriangulatorThread
	{
		static IEnumerable<string> Names(ArrayList l) => l == null || l.Count == 0 ? new[] { "" } : l.Cast<object>().Select(o => o.ToString());

		public int TriangulateSelectionMgd(string model, ArrayList selections)
		{
			Cloud c = Engine.Find(model);
			if (c == null)
				return 0;
			foreach (string s in Names(selections))
			{
				List<int> idx = Engine.Selection(c, s);
				// A new triangulation of the selection erases the faces of the one it replaces.
				if (c.Faces.TryGetValue(s, out List<IEntityIDMgd> old))
					old.ForEach(id => CADFactory.GetEntityUtils().EraseEntity(id));
				c.Tins[s] = Engine.Triangulate(idx.Select(i => c.Points[i]).ToList()).Select(t => t.Select(k => idx[k]).ToArray()).ToList();
				c.Faces[s] = c.Tins[s].Select(t => Engine.DrawFace(c.Points, t, null)).ToList();
			}
			return 1;
		}

		/// <summary>Discards the triangulations of the selections and erases their 3DFACEs.</summary>
		public int DestroyTriangulateSelectionMgd(string model, ArrayList selections)
		{
			Cloud c = Engine.Find(model);
			if (c == null)
				return 0;
			foreach (string s in Names(selections))
			{
				if (c.Faces.TryGetValue(s, out List<IEntityIDMgd> f))
					f.ForEach(id => CADFactory.GetEntityUtils().EraseEntity(id));
				c.Faces.Remove(s);
				c.Tins.Remove(s);
			}
			return 1;
		}
	}
}

namespace PointCloudIsocurveThread
{
	public class CIsocurveThread
	{
		/// <summary>
		/// Over the triangulation of the selection, on layer layname: the contour levels from
		/// minelev to maxelev every equidist; level k is drawn when isocurve is 1 (colour by layer),
		/// or in red when curveA is 1 and k is a multiple of stepA, in blue when curveB is 1 and k a
		/// multiple of stepB. With isocolorPts 1 each point of the triangulation is drawn in the
		/// colour of the range holding its elevation, with a legend of the ranges at legend (when
		/// given). False when the selection has no triangulation.
		/// </summary>
		public bool CreateIsoCurves(string model, string selection, string layname, double minelev, double maxelev, double equidist,
			int isocurve, int curveA, int stepA, int curveB, int stepB, int isocolorPts, List<CDColorRangeMgd> colors, Point3DMgd legend)
		{
			Cloud c = Engine.Find(model);
			if (c == null || !c.Tins.TryGetValue(selection ?? "", out List<int[]> tin) || tin.Count == 0)
				return false;
			for (int k = 0; equidist > 0 && minelev + k * equidist <= maxelev + 1e-9; k++)
			{
				int color = curveA == 1 && stepA > 0 && k % stepA == 0 ? 1 : curveB == 1 && stepB > 0 && k % stepB == 0 ? 5 : isocurve == 1 ? 256 : -1;
				if (color >= 0)
					foreach (List<Point3DMgd> l in Engine.Contour(c.Points, tin, minelev + k * equidist))
						Engine.DrawPolyline(l, layname, color);
			}
			if (isocolorPts != 1)
				return true;
			foreach (Point3DMgd p in tin.SelectMany(t => t).Distinct().Select(i => c.Points[i]))
			{
				CDColorRangeMgd r = colors.FirstOrDefault(x => p.z >= x.Min && p.z <= x.Max);
				if (r != null)
					Engine.Draw(10029, Colour(new CADDatoArrayMgd(10, p), r.Color), layname);
			}
			for (int i = 0; legend != null && i < colors.Count; i++)
			{
				var d = new CADDatoArrayMgd(10, new Point3DMgd(legend.x, legend.y - i * 1.5, legend.z));
				d.Add(1, colors[i].Min.ToString("F2") + " - " + colors[i].Max.ToString("F2"));
				d.Add(40, 1.0);
				Engine.Draw(10026, Colour(d, colors[i].Color), layname);
			}
			return true;
		}

		static CADDatoArrayMgd Colour(CADDatoArrayMgd d, Color col)
		{
			d.Add(420, col.ToArgb() & 0xFFFFFF);
			return d;
		}
	}
}

namespace PointCloudSelector
{
	/// <summary>Conversions between .bpc models and the drawing (DTM 3DFACEs, points), bounded by a polyline the user picks.</summary>
	public class CSelector
	{
		/// <summary>
		/// Drawing to cloud (mode 0: the 3DFACEs picked, with their triangles; -1: the points
		/// picked) written to file; or cloud to drawing, inside the polyline picked, from the .bpc
		/// name in folder path (mode 1: its triangles as 3DFACEs, 0 when it has none; 2: its points;
		/// 3: its points through the grid filter of side x). 1 done, 0 not read (or no triangles),
		/// -1 nothing picked. The memory options (checkSaveRam, saveRam) change nothing here: the
		/// file is read for the conversion only.
		/// </summary>
		public int DTM_to_PointCloud_Model(string file, string path, bool checkSaveRam, int mode, double x, double y, double z, double v, bool saveRam)
		{
			if (mode <= 0)
			{
				var sel = new CADDatoArrayMgd();
				var filtro = new CADDatoArrayMgd();
				filtro.Add(0, mode == 0 ? "3DFACE" : "POINT");
				if (CADFactory.GetEntityUtils().SSGetEntity(sel, null, null, null, filtro) == 0)
					return -1;
				var m = new Cloud();
				var index = new Dictionary<(double, double, double), int>();
				var tin = new List<int[]>();
				foreach (CADDatoArrayMgd.CADDato e in sel)
				{
					var d = new CADDatoArrayMgd();
					for (int k = 0; k < (mode == 0 ? 4 : 1); k++)
						d.Add(10 + k);
					e.GetEntityID().GetDato(d);
					int[] t = d.Select(p => p.GetPunto()).Where(p => p != null).Select(p =>
					{
						if (!index.TryGetValue((p.x, p.y, p.z), out int i))
						{
							index[(p.x, p.y, p.z)] = i = m.Points.Count;
							m.Points.Add(p);
						}
						return i;
					}).ToArray();
					for (int j = 2; mode == 0 && j < t.Length; j++)
						if (t[j] != t[j - 1] && t[j] != t[0])
							tin.Add(new[] { t[0], t[j - 1], t[j] });
				}
				if (tin.Count > 0)
					m.Tins[""] = tin;
				return Engine.WriteBpc(m, file) ? 1 : 0;
			}
			Cloud c = Engine.Read(Path.Combine(path, file + ".bpc"), "bpc");
			if (c == null || mode == 1 && c.Tins.Count == 0)
				return 0;
			List<Point3DMgd> poly = Engine.PickPolyline();
			if (poly == null)
				return -1;
			if (mode == 1)
			{
				foreach (int[] t in c.Tins.Values.SelectMany(t => t).Where(t => t.All(i => Engine.Inside(poly, c.Points[i]))))
					Engine.DrawFace(c.Points, t, null);
				return 1;
			}
			foreach (Point3DMgd p in (mode == 3 ? Engine.Grid(c.Points, x) : c.Points).Where(p => Engine.Inside(poly, p)))
				Engine.DrawPoint(p, null);
			return 1;
		}

		/// <summary>
		/// The part of the .bpc inFile (in folder inPath) inside the polyline picked, written to
		/// outFile: mode 4 points and the triangles wholly inside, 6 points only, 5 points through
		/// the grid filter of side grid. 1 done, -1 nothing picked or read, 0 not written.
		/// </summary>
		public int PointCloudBounded_2_PointCloudModel(string inFile, string inPath, string outFile, string outPath, int mode, double grid, double a, double b, double c)
		{
			Cloud m = Engine.Read(Path.Combine(inPath, inFile + ".bpc"), "bpc");
			List<Point3DMgd> poly = m == null ? null : Engine.PickPolyline();
			if (poly == null)
				return -1;
			var cut = new Cloud();
			var index = new Dictionary<int, int>();
			IEnumerable<Point3DMgd> pts = mode == 5 ? Engine.Grid(m.Points, grid) : m.Points;
			foreach (Point3DMgd p in pts.Where(p => Engine.Inside(poly, p)))
			{
				index[m.Points.IndexOf(p)] = cut.Points.Count;
				cut.Points.Add(p);
			}
			List<int[]> tin = m.Tins.Values.SelectMany(t => t).Where(t => t.All(index.ContainsKey)).Select(t => t.Select(i => index[i]).ToArray()).ToList();
			if (mode == 4 && tin.Count > 0)
				cut.Tins[""] = tin;
			return Engine.WriteBpc(cut, outFile) ? 1 : 0;
		}
	}
}

namespace PointCloudSetter
{
	/// <summary>Acts on the cloud drawn last (the cloud entity in the drawing).</summary>
	public class CSetter : IDisposable
	{
		/// <summary>The folder and name (no extension) of the model drawn last, or null.</summary>
		public string GetModelPathMgd() => Engine.Models.LastOrDefault(m => m.Drawn) is Cloud c ? Path.Combine(c.Path, c.Name) : null;
		public int ResetSelectionMgd() => 1;
		public int RefreshMgd() => CADFactory.GetGeneralUtils().UpdateDisplay();
		public void Dispose() { }
	}
}

namespace Dizfs_namespaceMgd
{
	/// <summary>A Z+F scan (.zfs) opened for reading: its lines and pixels a line. No reader is here (the format is refused).</summary>
	public interface IDizf
	{
		int Getlinenum();
		int Getpixnum();
	}
}

namespace dizfscloud
{
	/// <summary>One scan of a FLS/E57 file, marked 1 in _inImport when it is to be imported.</summary>
	public class PCDataFormatMgd
	{
		public int _inImport;
	}
}
