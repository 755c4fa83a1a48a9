using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.cdrilievo
{
	/// <summary>A GPS point for Google Earth: position (lon, lat, h), name, note, code, station or reading of its station, known point.</summary>
	public class KMLPunto
	{
		public Point3DMgd Punto;
		public string Nome, Note, Codice, Stazione;
		public bool IsStazione, IsPuntoNoto;
		public KMLPunto(Point3DMgd punto, string nome, string note, string codice, bool isStazione, string stazione, bool isPuntoNoto)
		{
			Punto = punto; Nome = nome; Note = note; Codice = codice; IsStazione = isStazione; Stazione = stazione; IsPuntoNoto = isPuntoNoto;
		}
	}

	/// <summary>A line or contour through points named; contours colour each vertex.</summary>
	public class KMLLinea
	{
		public enum CONT_COLOR { NERO, ROSSO, VERDE }
		public string Nome = "", Descrizione = "";
		public List<string> Vertici = new List<string>();
		public List<CONT_COLOR> Colori = new List<CONT_COLOR>();
	}

	/// <summary>Writes the GPS points, lines and contours of a survey as a KML file.</summary>
	public class KMLUtility
	{
		static readonly XNamespace K = "http://www.opengis.net/kml/2.2";
		readonly string path;
		readonly IDizionarioMgd diz;
		public List<KMLPunto> Punti = new List<KMLPunto>();
		public List<KMLLinea> Linee = new List<KMLLinea>();
		public List<KMLLinea> Contorni = new List<KMLLinea>();

		public KMLUtility(string path, IDizionarioMgd diz) { this.path = path; this.diz = diz; }

		static string Coord(Point3DMgd p) => string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", p.x, p.y, p.z);

		XElement Stile(string id, string colore) => new XElement(K + "Style", new XAttribute("id", id),
			new XElement(K + "IconStyle", new XElement(K + "color", colore)), new XElement(K + "LineStyle", new XElement(K + "color", colore), new XElement(K + "width", 2)));

		XElement Polilinea(KMLLinea l, string stile)
		{
			var pts = l.Vertici.Select(v => Punti.FirstOrDefault(p => p.Nome == v)).Where(p => p != null).Select(p => Coord(p.Punto)).ToList();
			return new XElement(K + "Placemark", new XElement(K + "name", l.Nome), new XElement(K + "description", l.Descrizione), new XElement(K + "styleUrl", "#" + stile),
				new XElement(K + "LineString", new XElement(K + "coordinates", string.Join(" ", pts))));
		}

		public void ExportKML()
		{
			var doc = new XElement(K + "Document", new XElement(K + "name", System.IO.Path.GetFileNameWithoutExtension(path)),
				Stile("stazione", "ff0000ff"), Stile("punto", "ffffffff"), Stile("noto", "ff00ffff"),
				Stile("NERO", "ff000000"), Stile("ROSSO", "ff0000ff"), Stile("VERDE", "ff00ff00"), Stile("linea", "ffffff00"));
			foreach (var stazione in Punti.Where(p => p.IsStazione))
			{
				var cartella = new XElement(K + "Folder", new XElement(K + "name", diz.TrMsg("Stazione ") + stazione.Nome));
				foreach (KMLPunto p in new[] { stazione }.Concat(Punti.Where(x => !x.IsStazione && x.Stazione == stazione.Nome)))
					cartella.Add(new XElement(K + "Placemark", new XElement(K + "name", p.Nome),
						new XElement(K + "description", (p.Codice + " " + p.Note).Trim()),
						new XElement(K + "styleUrl", p.IsStazione ? "#stazione" : p.IsPuntoNoto ? "#noto" : "#punto"),
						new XElement(K + "Point", new XElement(K + "coordinates", Coord(p.Punto)))));
				doc.Add(cartella);
			}
			foreach (KMLLinea l in Linee)
				doc.Add(Polilinea(l, "linea"));
			foreach (KMLLinea c in Contorni)
			{
				var chiusa = new KMLLinea { Nome = c.Nome, Descrizione = c.Descrizione, Vertici = c.Vertici.Concat(c.Vertici.Take(1)).ToList() };
				doc.Add(Polilinea(chiusa, (c.Colori.FirstOrDefault()).ToString()));
			}
			new XDocument(new XElement(K + "kml", doc)).Save(path);
		}
	}
}
