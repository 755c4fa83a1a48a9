/*
 * Plain data holder for a GPS text format, with a name, field names, numeric field settings and a
 * header flag.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quatania.cdrilievo {
	public class GpsTextFormat {
		public string Nome { get; set; } = "";
		public List<string> Campi { get; set; } = new List<string>( );
		public List<int> SetCampi { get; set; } = new List<int>( );
		public bool HasIntestazione { get; set; }
	}

}
