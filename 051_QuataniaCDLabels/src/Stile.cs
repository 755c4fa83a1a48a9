using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;

namespace Quatania.CDLabels
{
	/// <summary>A label style: its name, its reference (301: 303 one point, 304 two points) and its variables (blocks, formats).</summary>
	public interface ICDStileEtichetta : ICDObjectMgd
	{
		/// <summary>0 when usable, else the bits of the problems (Etype and the slot codes).</summary>
		int convalida();
		/// <summary>A new style like this one, not saved yet.</summary>
		ICDStileEtichetta getShallowCopy();
	}

	/// <summary>A style's variables: the drawing files of its block slots, the text style, the formats of station and elevation (1001, 1002).</summary>
	public interface ICD_DatiStileEtichetta : ICDObjectMgd, Quatania.GenericForms.IDatiDictionary
	{
		/// <summary>1 when the drawing file holds a block fit for the slot (its select button's code), else 0.</summary>
		int verificaFileBlocco(string filePath, int tipo);
	}

	/// <summary>How a value is written: decimals, prefix, suffix.</summary>
	public class FormatoDato : OggettoCDLabels
	{
		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[1] = new Campo(ITipo.TIPO_INTERO, "Decimali"),
			[2] = new Campo(ITipo.TIPO_STRINGA, "Prefisso"),
			[3] = new Campo(ITipo.TIPO_STRINGA, "Suffisso"),
		};
		internal override Dictionary<int, Campo> Campi => campi;
		internal override IEnumerable<int> Codici(int richiedente) => campi.Keys;
		public override int getCDIstanceType() => CdInterfaceTypesCDLABELS.CDIT_FORMATO_DATO;

		public FormatoDato() { valori[1] = 2; }

		public override int setDato(DatoMgd dato) => dato.tipo == 1 && (dato.intero < 0 || dato.intero > 8) ? 0 : base.setDato(dato) * 3;

		public string Formatta(double v) => Stringa(2) + v.ToString("F" + Intero(1), CultureInfo.CurrentCulture) + Stringa(3);

		internal XElement Xml(int codice) => new XElement("Formato", new XAttribute("codice", codice), new XAttribute("decimali", Intero(1)), new XAttribute("prefisso", Stringa(2)), new XAttribute("suffisso", Stringa(3)));

		internal static FormatoDato DaXml(XElement x)
		{
			FormatoDato f = new FormatoDato();
			f.valori[1] = (int?)x?.Attribute("decimali") ?? 2;
			f.valori[2] = (string)x?.Attribute("prefisso") ?? "";
			f.valori[3] = (string)x?.Attribute("suffisso") ?? "";
			return f;
		}
	}

	public class DatiStileEtichetta : OggettoCDLabels, ICD_DatiStileEtichetta
	{
		/// <summary>Each slot: its select button (file path), its block name, the slot's error bit and the attributes its block must hold.</summary>
		internal static readonly (int file, int nome, int errore, string[] attributi)[] Slot =
		{
			((int)datitipo.STILE_SELEZIONA_QUOTA, (int)csdatitipo.STILE_QUOTA, (int)Etype.ErrQuotaPATH, new[] { "PROGRESSIVA", "QUOTA" }),
			((int)datitipo.STILE_SELEZIONA_MTEXT, (int)csdatitipo.STILE_MTEXT, (int)Etype.ErrTestoPATH, new[] { "TESTO" }),
			((int)datitipo.STILE_SELEZIONA_SIMBOLO, (int)csdatitipo.STILE_SIMBOLO, (int)Etype.ErrSimboloPATH, new string[0]),
			((int)datitipo.STILE_SELEZIONA_FAMILY, (int)csdatitipo.STILE_FAMILY, (int)Etype.ErrFamilyPATH, new string[0]),
		};

		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[320] = new Campo(ITipo.TIPO_STRINGA, "Blocco etichetta", "", false, true),
			[340] = new Campo(ITipo.TIPO_STRINGA, "Nome blocco etichetta", "", true),
			[321] = new Campo(ITipo.TIPO_STRINGA, "Blocco testo", "", false, true),
			[341] = new Campo(ITipo.TIPO_STRINGA, "Nome blocco testo", "", true),
			[322] = new Campo(ITipo.TIPO_STRINGA, "Blocco simbolo", "", false, true),
			[342] = new Campo(ITipo.TIPO_STRINGA, "Nome blocco simbolo", "", true),
			[323] = new Campo(ITipo.TIPO_STRINGA, "Blocco famiglia", "", false, true),
			[343] = new Campo(ITipo.TIPO_STRINGA, "Nome blocco famiglia", "", true),
			[330] = new Campo(ITipo.TIPO_STRINGA, "Stile di testo"),
			[1001] = new Campo(ITipo.TIPO_STRINGA, "Formato progressiva", "", true, true),
			[1002] = new Campo(ITipo.TIPO_STRINGA, "Formato quota", "", true, true),
		};
		internal override Dictionary<int, Campo> Campi => campi;
		internal override IEnumerable<int> Codici(int richiedente) => campi.Keys;
		public override int getCDIstanceType() => CdInterfaceTypesCDLABELS.CDIT_DATI_STILE_ETICHETTA;

		internal FormatoDato[] Formati = { new FormatoDato(), new FormatoDato() };

		public DatiStileEtichetta() { valori[330] = "Standard"; }

		internal override string Testo(int codice) => codice == 1001 || codice == 1002 ? Formati[codice - 1001].Formatta(0) : base.Testo(codice);

		public override int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			int res = base.getDato(tipo_dato, datoMgd);
			if (tipo_dato == 1001 || tipo_dato == 1002)
				datoMgd.cdObj = Formati[tipo_dato - 1001];
			return res;
		}

		/// <summary>Takes a value; a format (1001, 1002) as an object. The sheet counts a value as taken by its bit 2.</summary>
		public override int setDato(DatoMgd dato)
		{
			if (dato.tipo == 1001 || dato.tipo == 1002)
			{
				if (!(dato.cdObj is FormatoDato f))
					return 0;
				Formati[dato.tipo - 1001] = f;
				Cambiato(dato);
				return 3;
			}
			return base.setDato(dato) * 3;
		}

		public override ICDObjectMgd getCopia()
		{
			DatiStileEtichetta copia = (DatiStileEtichetta)base.getCopia();
			copia.Formati = Formati.Select(f => (FormatoDato)f.getCopia()).ToArray();
			return copia;
		}

		public int verificaFileBlocco(string filePath, int tipo) => Verifica(filePath, Slot.First(s => s.file == tipo).attributi) > 0 ? 1 : 0;

		/// <summary>
		/// The block of a drawing file inserted and read: 1 when it holds the attributes, 0 when not,
		/// -1 when it cannot be read. The block definition stays in the drawing.
		/// </summary>
		internal static int Verifica(string filePath, string[] attributi)
		{
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			dati.Add(10, new Point3DMgd());
			if (CADFactory.GetEntityUtils().DrawBlockRef(out IBlockRefIDMgd id, CDLabelsUtils.Risolvi(filePath), dati) == 0 || id == null)
				return -1;
			CADDatoArrayMgd tag = new CADDatoArrayMgd(2);
			id.GetAttributes(tag);
			CADFactory.GetEntityUtils().EraseEntity(id);
			HashSet<string> presenti = new HashSet<string>((tag[0].GetArray() ?? new CADDatoArrayMgd()).Select(d => d.GetStringa()), StringComparer.OrdinalIgnoreCase);
			return attributi.All(presenti.Contains) ? 1 : 0;
		}

		/// <summary>0 when usable; for a slot whose file is missing 4|16, unreadable 4|128, without its attributes 32, with the slot's bit; 512 without a main block.</summary>
		internal int convalida()
		{
			int err = 0;
			foreach (var s in Slot)
			{
				string file = Stringa(s.file);
				if (file == "")
				{
					if (s.file == (int)datitipo.STILE_SELEZIONA_QUOTA)
						err |= 512;
					continue;
				}
				if (!File.Exists(CDLabelsUtils.Risolvi(file)))
					err |= 4 | 16 | s.errore;
				else
				{
					int v = Verifica(file, s.attributi);
					if (v < 0)
						err |= 4 | 128 | s.errore;
					else if (v == 0)
						err |= 32 | s.errore;
				}
			}
			return err;
		}

		internal IEnumerable<XElement> Xml()
		{
			foreach (var s in Slot.Where(s => Stringa(s.file) != ""))
				yield return new XElement("Blocco", new XAttribute("codice", s.file), new XAttribute("file", Stringa(s.file)), new XAttribute("nome", Stringa(s.nome)));
			yield return new XElement("StileTesto", new XAttribute("nome", Stringa(330)));
			yield return Formati[0].Xml(1001);
			yield return Formati[1].Xml(1002);
		}

		internal static DatiStileEtichetta DaXml(XElement x)
		{
			DatiStileEtichetta d = new DatiStileEtichetta();
			foreach (XElement b in x.Elements("Blocco"))
			{
				var s = Slot.FirstOrDefault(c => c.file == (int?)b.Attribute("codice"));
				if (s.attributi == null)
					continue;
				d.valori[s.file] = (string)b.Attribute("file") ?? "";
				d.valori[s.nome] = (string)b.Attribute("nome") ?? Path.GetFileNameWithoutExtension(d.Stringa(s.file));
			}
			d.valori[330] = (string)x.Element("StileTesto")?.Attribute("nome") ?? "Standard";
			for (int i = 0; i < 2; i++)
				d.Formati[i] = FormatoDato.DaXml(x.Elements("Formato").FirstOrDefault(f => (int?)f.Attribute("codice") == 1001 + i));
			return d;
		}
	}

	public class StileEtichetta : OggettoCDLabels, ICDStileEtichetta
	{
		public const int UN_PUNTO = 303, DUE_PUNTI = 304;
		private static readonly string[] riferimenti = { "Un punto", "Due punti" };

		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[(int)datitipo.STILE_NOME] = new Campo(ITipo.TIPO_STRINGA, "Nome"),
			[301] = new Campo(ITipo.TIPO_STRINGA, "Riferimento", "", false, false, new Lista(() => riferimenti)),
			[(int)datitipo.STILE_PATH] = new Campo(ITipo.TIPO_STRINGA, "File", "", true),
			[309] = new Campo(ITipo.TIPO_INTERO, "Salvataggio", "", true),
			[(int)csdatitipo.STILE_ALTEZZA_RIGA_DATI] = new Campo(ITipo.TIPO_INTERO, "Altezza riga", "", true),
			[(int)csdatitipo.STILE_VARIABILI] = new Campo(ITipo.TIPO_STRINGA, "Variabili", "", true),
		};
		internal override Dictionary<int, Campo> Campi => campi;
		internal override IEnumerable<int> Codici(int richiedente) => new[] { (int)datitipo.STILE_NOME, 301 };
		public override int getCDIstanceType() => CdInterfaceTypesCDLABELS.CDIT_STILE_ETICHETTA;

		internal DatiStileEtichetta Dati = new DatiStileEtichetta();
		/// <summary>The group holding the style (its names are unique there).</summary>
		internal IGroup Gruppo;

		public StileEtichetta()
		{
			valori[301] = UN_PUNTO;
		}

		internal string Nome => Stringa((int)datitipo.STILE_NOME);
		internal int Riferimento => Intero(301);

		internal override string Testo(int codice) => codice == 301 ? riferimenti[Riferimento == DUE_PUNTI ? 1 : 0] : base.Testo(codice);

		public override int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			int res = base.getDato(tipo_dato, datoMgd);
			if (tipo_dato == (int)csdatitipo.STILE_VARIABILI)
				datoMgd.cdObj = Dati;
			return res;
		}

		/// <summary>A name is refused when empty or when another style of the group has it; the reference is taken as its text or code.</summary>
		public override int setDato(DatoMgd dato)
		{
			switch (dato.tipo)
			{
				case (int)datitipo.STILE_NOME:
					string nome = (dato.stringa ?? "").Trim();
					if (nome == "" || (Gruppo != null && Gruppo.Cast<IGroupMember>().Any(m => m.getContenuto() != this && m.getContenuto() is StileEtichetta s && s.Nome.Equals(nome, StringComparison.OrdinalIgnoreCase))))
						return 0;
					valori[dato.tipo] = nome;
					break;
				case 301:
					int i = Array.IndexOf(riferimenti, dato.stringa);
					if (i < 0 && dato.intero != UN_PUNTO && dato.intero != DUE_PUNTI)
						return 0;
					valori[301] = i == 1 || (i < 0 && dato.intero == DUE_PUNTI) ? DUE_PUNTI : UN_PUNTO;
					break;
				case (int)csdatitipo.STILE_VARIABILI:
					return 0;
				default:
					return base.setDato(dato);
			}
			Cambiato(dato);
			return 1;
		}

		public int convalida() => Dati.convalida();

		public ICDStileEtichetta getShallowCopy()
		{
			StileEtichetta copia = (StileEtichetta)getCopia();
			copia.valori[(int)datitipo.STILE_PATH] = "";
			copia.Gruppo = null;
			return copia;
		}

		public override ICDObjectMgd getCopia()
		{
			StileEtichetta copia = (StileEtichetta)base.getCopia();
			copia.Dati = (DatiStileEtichetta)Dati.getCopia();
			return copia;
		}

		internal XElement Xml() => new XElement("Stile", new XAttribute("nome", Nome), new XAttribute("riferimento", Riferimento), Dati.Xml());

		internal static StileEtichetta DaXml(XElement x, string path)
		{
			StileEtichetta s = new StileEtichetta { Dati = DatiStileEtichetta.DaXml(x) };
			s.valori[(int)datitipo.STILE_NOME] = (string)x.Attribute("nome") ?? Path.GetFileNameWithoutExtension(path);
			s.valori[301] = (int?)x.Attribute("riferimento") == DUE_PUNTI ? DUE_PUNTI : UN_PUNTO;
			s.valori[(int)datitipo.STILE_PATH] = path;
			return s;
		}
	}
}
