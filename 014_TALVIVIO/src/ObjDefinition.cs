using System;
using System.Drawing;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace TALVIVIO
{
    /// <summary>
    /// The definition panel of a 3D object shared by the definition dialogs: object type, IFC
    /// predefined type, name and description, classification (classification, style, element) and,
    /// in the second panel of SC_1, the material. Its changes and clicks go to the owner through the
    /// callbacks; only one element and one material can be checked.
    /// </summary>
    public class ObjDefinition : UserControl
    {
        public delegate void GetClassNameDelegate(string className);
        public delegate void GetStyleNameDelegate(string styleName);
        public delegate void GetObjTypeDelegate(string enumType);
        public delegate void BObjDelegate();
        public delegate void BIdsDelegate();

        public GetClassNameDelegate GetClassNameDelegateCallback;
        public GetStyleNameDelegate GetStyleNameDelegateCallback;
        public GetObjTypeDelegate GetObjTypeDelegateCallback;
        public BObjDelegate ObjDelegateCallback;
        public BIdsDelegate IdsDelegateCallback;

        private IDizionarioMgd diz;

        public SplitContainer SC_1 = new SplitContainer();
        public GroupBox GB_class = new GroupBox();
        public GroupBox GB_materiali = new GroupBox();
        public Label L_obj = new Label();
        public Button B_Obj = new Button();
        public Button B_Ids = new Button();
        public Label L_Ifc_Class = new Label();
        public ComboBox CB_objEnum = new ComboBox();
        public TextBox TB_UserDef = new TextBox();
        public TextBox TB_Nome = new TextBox();
        public TextBox TB_Desc = new TextBox();
        public ComboBox CB_class = new ComboBox();
        public ComboBox CB_stili = new ComboBox();
        public ListView LV_class = new ListView();
        public ListView LV_materiali = new ListView();
        private Label l_nome = new Label();
        private Label l_desc = new Label();

        public ObjDefinition(IDizionarioMgd _diz)
        {
            diz = _diz;
            Size = new Size(500, 420);
            SC_1.Dock = DockStyle.Fill;
            SC_1.Orientation = Orientation.Horizontal;
            SC_1.SplitterDistance = 250;
            Controls.Add(SC_1);

            Panel top = new Panel { Dock = DockStyle.Top, Height = 110 };
            L_obj.SetBounds(6, 9, 60, 13);
            B_Obj.SetBounds(70, 4, 200, 23);
            B_Obj.Tag = 0;
            L_Ifc_Class.SetBounds(280, 9, 150, 13);
            B_Ids.SetBounds(440, 4, 40, 23);
            B_Ids.Text = "IDS";
            CB_objEnum.SetBounds(70, 32, 200, 21);
            TB_UserDef.SetBounds(280, 32, 150, 20);
            l_nome.SetBounds(6, 61, 60, 13);
            l_nome.Text = diz.TrMsg("Nome");
            TB_Nome.SetBounds(70, 58, 360, 20);
            l_desc.SetBounds(6, 87, 60, 13);
            l_desc.Text = diz.TrMsg("Descrizione");
            TB_Desc.SetBounds(70, 84, 360, 20);
            top.Controls.AddRange(new Control[] { L_obj, B_Obj, L_Ifc_Class, B_Ids, CB_objEnum, TB_UserDef, l_nome, TB_Nome, l_desc, TB_Desc });

            GB_class.Text = diz.TrMsg("Classificazione");
            GB_class.Dock = DockStyle.Fill;
            CB_class.SetBounds(6, 18, 200, 21);
            CB_stili.SetBounds(212, 18, 200, 21);
            CB_class.DropDownStyle = CB_stili.DropDownStyle = ComboBoxStyle.DropDownList;
            LV_class.SetBounds(6, 44, 470, 80);
            LV_class.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GB_class.Controls.AddRange(new Control[] { CB_class, CB_stili, LV_class });
            SC_1.Panel1.Controls.Add(GB_class);
            SC_1.Panel1.Controls.Add(top);

            GB_materiali.Text = diz.TrMsg("Materiale");
            GB_materiali.Dock = DockStyle.Fill;
            LV_materiali.Dock = DockStyle.Fill;
            GB_materiali.Controls.Add(LV_materiali);
            SC_1.Panel2.Controls.Add(GB_materiali);

            foreach (ListView lv in new[] { LV_class, LV_materiali })
            {
                lv.View = View.Details;
                lv.CheckBoxes = true;
                lv.FullRowSelect = true;
                lv.Columns.Add(diz.TrMsg(lv == LV_class ? "Codice" : "Nome"), 100);
                lv.Columns.Add(diz.TrMsg("Descrizione"), 120);
                if (lv == LV_class)
                    lv.Columns.Add(diz.TrMsg("Layer"), 100);
                lv.ItemChecked += Lv_ItemChecked;
            }

            CB_class.SelectedIndexChanged += (s, e) => GetClassNameDelegateCallback?.Invoke(CB_class.Text);
            CB_stili.SelectedIndexChanged += (s, e) => GetStyleNameDelegateCallback?.Invoke(CB_stili.Text);
            CB_objEnum.SelectedIndexChanged += (s, e) => GetObjTypeDelegateCallback?.Invoke(CB_objEnum.Text);
            B_Obj.Click += (s, e) => ObjDelegateCallback?.Invoke();
            B_Ids.Click += (s, e) => IdsDelegateCallback?.Invoke();
        }

        /// <summary>A checked item unchecks the others of its list.</summary>
        private void Lv_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!e.Item.Checked)
                return;
            foreach (ListViewItem item in e.Item.ListView.Items)
                if (item != e.Item && item.Checked)
                {
                    item.Checked = false;
                    item.BackColor = e.Item.ListView.BackColor;
                }
        }

        public void lv_class_ClearChecks() => ClearChecks(LV_class);

        public void lv_materiali_ClearChecks() => ClearChecks(LV_materiali);

        private static void ClearChecks(ListView lv)
        {
            foreach (ListViewItem item in lv.Items)
            {
                item.Checked = false;
                item.BackColor = lv.BackColor;
            }
        }
    }
}
