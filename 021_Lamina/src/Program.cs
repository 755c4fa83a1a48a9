using Quatania.CDTranslatorMgd;
using System.Windows.Forms;

namespace Lamina
{
	static public class Program
	{
		public static void Start()
		{
			// The form is created only when the environment check passes; otherwise Start returns
			// without running a message loop.
			if (App.Singletons.EnvironmentCheck.Test.Invoke(App.Singletons.EnvironmentSource.Get.Invoke()))
			{
				Application.Run(new MainForm((IDizionarioMgd)IDizionarioFactoryMgd.getFactory().getDizionario(Module1.op<string>(-210889893)), Module1.oq<int>(431177704) != 0));
			}
		}
	}
}
