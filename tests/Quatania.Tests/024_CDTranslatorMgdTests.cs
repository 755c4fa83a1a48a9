using System;
using System.IO;
using Quatania.CDTranslatorMgd;
using Xunit;

namespace Quatania.Tests
{
    [Collection("CDPath")]
    public class CDTranslatorMgdTests
    {
        [Fact]
        public void TrMsg_TranslatesFromTheModuleDictionaryInTheSetLanguage_ElseGivesTheText()
        {
            string cd = Path.Combine(Path.GetTempPath(), "qtr" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(cd, "Dizionari"));
            File.WriteAllText(Path.Combine(cd, "Language.set"), "ENG\n");
            File.WriteAllText(Path.Combine(cd, "Dizionari", "prova.txt"), "ITA#ENG\nSezione#Section\nVuoto#\n");
            using (new CDPathSetting(cd))
            {
                IDizionarioMgd diz = new IDizionarioFactoryMgd().getDizionario("prova.dll");
                Assert.Equal("Section", diz.TrMsg("Sezione"));
                Assert.Equal("Vuoto", diz.TrMsg("Vuoto"));
                Assert.Equal("Altro", diz.TrMsg("Altro"));
                File.WriteAllText(Path.Combine(cd, "Language.set"), "ITA\n");
                diz.scarica();
                Assert.Equal("Sezione", diz.TrMsg("Sezione"));
            }
        }
    }
}
