/*
 * Keeps a string-to-string dictionary that is read from and written to simple key=value text
 * files. Two paths are fixed at construction: a working file used by load and save, and a factory
 * file that only loadDefaults reads. Both loaders replace the whole dictionary with what
 * decodeFile returns, and save writes the current dictionary over the working file. bringUpUI
 * hands this instance to a form that calls these methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ReportVolumiViewer
{
	public class ManagerIntestazioni
	{
		protected Dictionary<string, string> props = new Dictionary<string, string>();
		public Dictionary<string, string> Properties {
			get {return props;}
			// A null assignment is ignored, and decodeFile always returns a new dictionary, so
			// props is never null.
			set {if (value != null) {props = value;}}
		}
		
		protected string factoryPath = "";
		protected string workingPath = "";
		
		public ManagerIntestazioni()
		{
			string s = getCDPath();
			
			// The folder and the file name are joined by plain concatenation, so the folder path
			// must already end with a separator; a null folder leaves the names relative to the
			// current directory.
			if (s == null) {s = "";}
			factoryPath = s + @"CalcVolReport.factory.properties";
			workingPath = s + @"CalcVolReport.properties";
			
		}
		
		public ManagerIntestazioni(string workingRelPath, string defaultRelPath)
		{
			string cdpath = getCDPath();
			
			if (cdpath == null) {cdpath = "";}
			
			this.factoryPath = cdpath + defaultRelPath;
			this.workingPath = cdpath + workingRelPath;
		}
		
		/// <summary>
		/// The synchronized attribute locks on this instance, so load, save and loadDefaults never
		/// overlap on one manager. Because decodeFile catches its own errors, a missing file gives
		/// an empty dictionary rather than the message below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		/// <summary>Applica le impostazioni da file alla lista di associazioni</summary>
		/// <returns><c>void</c></returns>
		public void load()
		{
			try {
				props = decodeFile(workingPath);
				
				foreach (string key in props.Keys) {
					Console.WriteLine(key + "=" + props[key]);
				}
			} catch (Exception e) {
				MessageBox.Show("Si sono verificati degli errori nel caricamento delle impostazioni.",
				                "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}
		/// <summary>Salva le impostazioni dalla lista di associazioni a file</summary>
		/// <returns><c>void</c></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void save()
		{
			try {
				List<string> temp = new List<string>();
				
				foreach(string key in props.Keys) {
					// A null value is written as an empty one, giving a line such as key=.
					temp.Add(key + "=" + (props[key] != null ? props[key] : ""));
				}
				
				StreamWriter sw = new StreamWriter(workingPath);
				
				
				foreach (string stemp in temp) {
					sw.WriteLine(stemp);
				}
				
				sw.Close();
				
			} catch (Exception e) {
				MessageBox.Show("Errore nel salvataggio del file.\nImpossibile modificare le impostazioni.",
				                "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		/// <summary>Applica le impostazioni di default alla lista di associazioni</summary>
		/// <returns><c>void</c></returns>
		public void loadDefaults()
		{
			try {
				props = decodeFile(factoryPath);
				
				foreach (string key in props.Keys) {
					Console.WriteLine(key + "=" + props[key]);
				}
			} catch (Exception e) {
				MessageBox.Show("Si sono verificati degli errori nel caricamento delle impostazioni.",
				                "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}
		
		/// <summary>
		/// Apri il form delle intestazioni
		/// </summary>
		public void bringUpUI()
		{
			// Manager has to be set before init, since init reads its Properties; Show returns at
			// once and leaves the form open alongside the caller.
			FormIntestazioni fi = new FormIntestazioni();
			
			fi.Manager = this;
			
			fi.init();
			fi.Show();
		}
		
		protected string getCDPath()
		{
			return Quatania.CADFactoryMgd.CADFactory.GetGeneralUtils().GetCDPath();
		}

		protected Dictionary<string, string> decodeFile(string fileName)
		{
			Dictionary<string, string> tempProps = new Dictionary<string, string>();
			StreamReader sr = null;
			
			try {
				sr = new StreamReader(fileName);
				
				while (!(sr.EndOfStream)) {
					try {
						string line = sr.ReadLine();
						
						// The split yields at most two parts and drops empty ones. For example,
						// a=b=c gives a and b=c. A line such as a= or =b, a line with no = or a
						// blank line gives fewer than two parts, so the indexing below throws and
						// the inner catch skips that line.
						string[] lineSplit = line.Split(new string[] {"="}, 2, StringSplitOptions.RemoveEmptyEntries);
						
						// A repeated key keeps the value from its last line.
						tempProps[lineSplit[0]] = lineSplit[1];
						
					} catch (Exception e) {
						
					}
				}
			} catch (Exception e) {
			} finally {
				if (sr != null)
					sr.Close();
			}
			
			return tempProps;
		}
	}
}
