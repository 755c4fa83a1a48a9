using Quatania.CDTranslatorMgd;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZedGraph;

namespace Lamina
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Values run 1, 5, 10, 15, 20, 30 rather than consecutively, so casts from integers must
		/// use these exact numbers.
		/// </summary>
		enum LaminaStep
		{
			Level1 = 1,
			Level2 = 5,
			Level3 = 10,
			Level4 = 15,
			Level5 = 20,
			Level6 = 30
		};

		enum PhaseKind
		{
			Idle = 0,
			Starting = 1,
			Running = 2,
			Paused = 3,
			Closing = 4,
			Finished = 5
		};
	}
}
