using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using QuataniaIng.IDSDomain.Entities;
using QuataniaIng.IDSDomain.Extensions;

namespace Quatania.CDBIM_PQ_Set
{
    /// <summary>
    /// Lists the property sets the IDS asks of the object type; the ticked ones become custom sets
    /// (Qto_ sets quantity sets), each property typed from its IDS data type.
    /// </summary>
    public class FormAddFromIds : Form
    {
        private readonly Dictionary<string, List<Property>> ids;
        private readonly CheckedListBox clb = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public List<PropertySet> Pset { get; } = new List<PropertySet>();
        public List<QuantitySet> Qset { get; } = new List<QuantitySet>();

        public FormAddFromIds(IDizionarioMgd diz, Dictionary<string, List<Property>> _ids, string idsName)
        {
            ids = _ids;
            Text = diz.TrMsg("Aggiungi da IDS") + " - " + idsName;
            Size = new Size(360, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            foreach (string name in ids.Keys.Where(t => t != ""))
                clb.Items.Add(name);
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            ok.Click += (s, e) => clb.CheckedItems.Cast<string>().ToList().ForEach(Add);
            Controls.Add(clb);
            Controls.Add(ok);
        }

        private void Add(string name)
        {
            List<Property> props = ids[name].Where(t => t.QBaseName() != "").ToList();
            if (name.StartsWith("Qto_"))
            {
                QuantitySet qs = new QuantitySet { Name = name };
                foreach (Property p in props)
                {
                    string type = bsDDAid.GetQtoType(p.QBaseName(), p.DataType);
                    if (type != "" && !qs.Quantities.ContainsKey(p.QBaseName()))
                    {
                        qs.Quantities.Add(p.QBaseName(), type);
                        qs.Values.Add(p.QBaseName(), new QuantityValue());
                    }
                }
                Qset.Add(qs);
            }
            else
            {
                PropertySet ps = new PropertySet { Name = name };
                foreach (Property p in props.Where(t => !ps.Properties.ContainsKey(t.QBaseName())))
                {
                    string type = PQ_Manager.PropertyInfos.FirstOrDefault(t => t.TypeName.ToUpper() == p.DataType.ToUpper())?.TypeName ?? "IfcLabel";
                    ps.Properties.Add(p.QBaseName(), type);
                    ps.Values.Add(p.QBaseName(), new PropertyValue { Type = PQ_Manager.GetPropertyType(type) });
                }
                Pset.Add(ps);
            }
        }
    }
}
