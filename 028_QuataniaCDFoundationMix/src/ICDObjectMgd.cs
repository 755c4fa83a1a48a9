using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Quatania.GenericDatoMgd;

namespace Quatania.CDFoundationMix
{
	public delegate void DatoEventHandler(object sender, DatoEventArgs e);

	/// <summary>A value of an object has changed (Dato.tipo is its code).</summary>
	public class DatoEventArgs : EventArgs
	{
		public DatoMgd Dato;

		public DatoEventArgs(DatoMgd dato)
		{
			Dato = dato;
		}
	}

	/// <summary>An object of the engines: values by code (getDato/setDato), kind, copy, release.</summary>
	public interface ICDObjectMgd : IDatiComplex
	{
		/// <summary>Kinds of instance (getCDIstanceType) the forms ask for by name.</summary>
		public enum CdIstanceTypes
		{
			CD_SEZIONE_TIPO = 2600
		}

		/// <summary>Interfaces an engine factory is asked to wrap an entity in.</summary>
		public enum CdInterfaceTypes
		{
			CDENTITY = 5000,
			Polilinea = 5001,
			CD_CLPOLINEA = 5002,
			CDIT_CARTIGLIO = 5023
		}

		event DatoEventHandler DatoChanged;
		int setDato(DatoMgd dato, int ricalcola_tutto);
		bool isValido();
		int isA(int tipo);
		int getCDIstanceType();
		ICDObjectMgd getCopia();
		void liberaPtr();
	}

	/// <summary>An engine's object factory.</summary>
	public interface ICDFactory
	{
		ICDObjectMgd AllocaICDObject(int tipo);
	}

	public enum WFoundationFactoryID
	{
		Group_CDFactory_NET = 1700
	}

	/// <summary>Makes this library's objects: a group (1700).</summary>
	public class CDFoundationFactory : ICDFactory
	{
		public static ICDObjectMgd allocaICDObject(int tipo)
		{
			return tipo == (int)WFoundationFactoryID.Group_CDFactory_NET ? new Group.CDGroup() : null;
		}

		public ICDObjectMgd AllocaICDObject(int tipo) => allocaICDObject(tipo);
	}

	/// <summary>A colour for the values from Min to Max.</summary>
	public class CDColorRangeMgd
	{
		public Color Color = Color.Black;
		public double Min;
		public double Max;
	}

	public static class CDUtilsMgd
	{
		/// <summary>
		/// A default setting (layer names, paths) from &lt;cdPath&gt;DefaultSettings.set, an ini file:
		/// "[SECTION]" lines, then "KEY=value". "" when missing.
		/// </summary>
		public static string getDefaultSettings(string sezione, string chiave, string cdPath)
		{
			string file = Path.Combine(cdPath ?? "", "DefaultSettings.set");
			if (!File.Exists(file))
				return "";
			string corrente = "";
			foreach (string riga in File.ReadAllLines(file))
			{
				string r = riga.Trim();
				if (r.StartsWith("[") && r.EndsWith("]"))
					corrente = r.Substring(1, r.Length - 2).Trim();
				else if (string.Equals(corrente, sezione, StringComparison.OrdinalIgnoreCase) && r.Contains("="))
				{
					int i = r.IndexOf('=');
					if (string.Equals(r.Substring(0, i).Trim(), chiave, StringComparison.OrdinalIgnoreCase))
						return r.Substring(i + 1).Trim();
				}
			}
			return "";
		}
	}
}

namespace Quatania
{
	/// <summary>Answers of IGroup.isEmpty().</summary>
	public static class IsEmptyRet
	{
		public const int False = 0;
		public const int True = 1;
	}
}
