using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using PropertyGridEx;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.ProjectManager;

namespace Quatania.PaletteHyd
{
    public class EpanetSettings
    {
        /// <summary>Head-loss formula: "H-W", "D-W" or "C-M".</summary>
        public string FormulaLoss { get; set; } = "H-W";
    }

    /// <summary>
    /// The current water network: its settings, the materials (support file EpaMateriali.set, one
    /// "name;roughness [mm]" a line), its patterns and curves (CAD symbols CDEPAPAT and
    /// CDEPACURVE, one name each) and the property rows of its elements.
    /// </summary>
    public class AcqManager
    {
        public class Materiale
        {
            public string Nome { get; set; }
            public double Scab_mm { get; set; }
        }

        public EpanetSettings Settings { get; } = new EpanetSettings();
        public string NomeRete { get; set; } = "";
        public List<Materiale> Materiali { get; } = new List<Materiale>();
        public List<string> Patterns { get; } = new List<string>();
        public List<string> Curves { get; } = new List<string>();

        public void LeggiMateriali()
        {
            Materiali.Clear();
            string file = CDProjectManager.Utils().GetCDPath() + "EpaMateriali.set";
            if (!File.Exists(file))
                return;
            foreach (string riga in File.ReadAllLines(file))
            {
                string[] campi = riga.Split(';');
                if (campi.Length >= 2 && double.TryParse(campi[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double scab))
                    Materiali.Add(new Materiale { Nome = campi[0].Trim(), Scab_mm = scab });
            }
        }

        public void LoadPatternsAndCurves()
        {
            Leggi("CDEPAPAT", Patterns);
            Leggi("CDEPACURVE", Curves);
        }

        static void Leggi(string sym, List<string> nomi)
        {
            nomi.Clear();
            var dati = new CADDatoArrayMgd();
            CADFactory.GetGeneralUtils().GetSym(sym, dati);
            nomi.AddRange(dati.Select(d => d.GetStringa()).Where(s => !string.IsNullOrEmpty(s)));
        }

        public bool FindNode(string nome) => CadManager.GetNomi(NomeRete, true).Contains(nome);

        public bool FindLink(string nome) => CadManager.GetNomi(NomeRete, false).Contains(nome);

        public void GetEpanetNodePropertyCollection(CustomPropertyCollection items, EpanetNode node, TranslationManager diz) =>
            AddProperties(items, node, typeof(EpanetNode.PROPERTY_TAG), diz);

        public void GetEpanetLinkPropertyCollection(CustomPropertyCollection items, EpanetLink link, TranslationManager diz) =>
            AddProperties(items, link, typeof(EpanetLink.PROPERTY_TAG), diz);

        /// <summary>One row bound to each property of the element, the common ones first; its tag
        /// is the property's PROPERTY_TAG.</summary>
        void AddProperties(CustomPropertyCollection items, object el, Type tags, TranslationManager diz)
        {
            string categoria = diz.TrMsg(el.GetType().Name.Substring(3).ToUpper());
            foreach (PropertyInfo p in el.GetType().GetProperties().OrderBy(p => p.DeclaringType == el.GetType()))
            {
                object o = el;
                string nome = p.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? p.Name;
                bool readOnly = p.GetCustomAttribute<ReadOnlyAttribute>()?.IsReadOnly ?? false;
                items.Add(diz.TrMsg(nome), ref o, p.Name, readOnly, categoria, "", true);
                CustomProperty item = items[items.Count - 1];
                item.Tag = Enum.Parse(tags, p.Name.ToUpper());
                List<string> scelte = p.Name == "Pattern" ? Patterns : p.Name.StartsWith("Curva") ? Curves
                    : p.Name == "Materiale" ? Materiali.Select(m => m.Nome).ToList() : null;
                if (scelte != null)
                    item.Choices = new CustomChoices(new object[] { "" }.Concat(scelte).ToArray());
                else if (p.Name == "Stato")
                    item.Choices = new CustomChoices(new object[] { "OPEN", "CLOSED", "CV" });
                else if (p.Name == "Tipo")
                    item.Choices = new CustomChoices(new object[] { "PRV", "PSV", "PBV", "FCV", "TCV", "GPV" });
            }
        }
    }
}
