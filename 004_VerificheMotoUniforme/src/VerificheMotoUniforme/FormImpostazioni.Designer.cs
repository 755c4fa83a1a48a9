using System;
using System.Resources;
using App.Core;
using Quatania.CDTranslatorMgd;

namespace VerificheMotoUniforme
{
	public class FormImpostazioni : System.Windows.Forms.Form
	{
		private IDizionarioMgd dictionary;

		private ParameterSet settings;

		internal ParameterSet Settings
		{
			get
			{
				return settings;
			}
			set
			{
				settings = value;
			}
		}

		private string settingsFilePath;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.TextBox textBoxTolerance;

		private System.Windows.Forms.TextBox textBoxSeed;

		private System.Windows.Forms.Button buttonSave;

		private System.Windows.Forms.Button buttonCancel;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.TextBox textBoxSteps;

		private System.Windows.Forms.ToolTip toolTip;

		private System.Windows.Forms.TextBox textBoxBias;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.TextBox textBoxRatio;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FormImpostazioni()
		{
			this.dictionary = (IDizionarioMgd)IDizionarioFactoryMgd.getFactory().getDizionario(Module1.ValueI<string>(-1148431317));
			this.InitializeComponent();
			this.TranslateControls();
			this.settingsFilePath = Calls.GetDirectoryName(Calls.GetAssemblyLocation());
			this.settingsFilePath = Calls.Concat(this.settingsFilePath, Module1.ValueG<string>(1092470295));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TranslateControls()
		{
			Calls.SetText(this, this.dictionary.TrMsg(Module1.ValueG<string>(-1784931052)));
			Calls.SetText(this.buttonCancel, this.dictionary.TrMsg(Calls.GetText(this.buttonCancel)));
			Calls.SetText(this.buttonSave, this.dictionary.TrMsg(Calls.GetText(this.buttonSave)));
			Calls.SetText(this.label1, this.dictionary.TrMsg(Calls.GetText(this.label1)));
			Calls.SetText(this.label2, this.dictionary.TrMsg(Calls.GetText(this.label2)));
			Calls.SetText(this.label3, this.dictionary.TrMsg(Calls.GetText(this.label3)));
			Calls.SetText(this.label4, this.dictionary.TrMsg(Calls.GetText(this.label4)));
			Calls.SetText(this.label5, this.dictionary.TrMsg(Calls.GetText(this.label5)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ImpostaForm()
		{
			if (Calls.FileExists(this.settingsFilePath))
			{
				dataImpostazioni dataImpostazioni = new dataImpostazioni();
				dataImpostazioni.initDataImpostazioni();
				try
				{
					dataImpostazioni.SaveData.ReadXml(this.settingsFilePath);
					this.fillFormFromDataSetImp(dataImpostazioni.SaveData);
				}
				catch (System.Security.SecurityException ex)
				{
					Calls.ShowMessageBox(Calls.GetMessage(ex));
				}
			}
			else
			{
				try
				{
					Calls.SetText(this.textBoxSeed, this.settings.Seed.ToString());
					Calls.SetText(this.textBoxTolerance, (this.settings.Tolerance * Module1.ValueJ<double>(-409569684)).ToString());
					Calls.SetText(this.textBoxBias, this.settings.Bias.ToString());
					Calls.SetText(this.textBoxSteps, this.settings.Steps.ToString());
					Calls.SetText(this.textBoxRatio, this.settings.Ratio.ToString());
				}
				catch (Exception ex2)
				{
					Calls.ShowMessageBox(Calls.GetMessage(ex2));
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.settings.Seed = Calls.ConvertToInt32(Calls.GetText(this.textBoxSeed), Module1.ValueI<int>(2072794155));
				this.settings.Tolerance = Calls.ParseDouble(Calls.GetText(this.textBoxTolerance)) / Module1.ValueF<double>(-1207237233);
				this.settings.Bias = Calls.ParseDouble(Calls.GetText(this.textBoxBias));
				this.settings.Steps = Calls.ConvertToInt32(Calls.GetText(this.textBoxSteps), Module1.ValueI<int>(2072794155));
				this.settings.Ratio = Calls.ParseDouble(Calls.GetText(this.textBoxRatio));
				dataImpostazioni dataImpostazioni = new dataImpostazioni();
				dataImpostazioni.initDataImpostazioni();
				this.FillDataSetFromForm(dataImpostazioni.SaveData);
				dataImpostazioni.SaveData.WriteXml(this.settingsFilePath);
			}
			catch (Exception ex)
			{
				Calls.ShowMessageBox(Calls.GetMessage(ex));
				return;
			}
			Calls.Close(this);
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Calls.Close(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void label1_ShowHint(object sender, System.EventArgs e)
		{
			Calls.SetToolTip(this.toolTip, this.label1, this.dictionary.TrMsg(Module1.ValueF<string>(56701341)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void label4_ShowHint(object sender, System.EventArgs e)
		{
			Calls.SetToolTip(this.toolTip, this.label4, Calls.Concat(this.dictionary.TrMsg(Module1.ValueF<string>(777709364)), this.dictionary.TrMsg(Module1.ValueJ<string>(1474494522))));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void label2_ShowHint(object sender, System.EventArgs e)
		{
			Calls.SetToolTip(this.toolTip, this.label2, this.dictionary.TrMsg(Module1.ValueG<string>(1773463833)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void label5_ShowHint(object sender, System.EventArgs e)
		{
			Calls.SetToolTip(this.toolTip, this.label5, this.dictionary.TrMsg(Module1.ValueJ<string>(-511614440)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FillDataSetFromForm(System.Data.DataSet dataSet)
		{
			System.Data.DataRow dataRow = dataSet.Tables[Module1.ValueI<string>(1715326764)].NewRow();
			dataRow[Module1.ValueF<string>(-634500579)] = Calls.GetText(this.textBoxSeed);
			dataRow[Module1.ValueG<string>(1871312155)] = Calls.GetText(this.textBoxSteps);
			dataRow[Module1.ValueG<string>(1488545937)] = Calls.GetText(this.textBoxTolerance);
			dataRow[Module1.ValueJ<string>(673656758)] = Calls.GetText(this.textBoxRatio);
			dataRow[Module1.ValueI<string>(654878350)] = Calls.GetText(this.textBoxBias);
			dataSet.Tables[Module1.ValueJ<string>(1402860678)].Rows.Add(dataRow);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void fillFormFromDataSetImp(System.Data.DataSet saveData)
		{
			System.Data.DataRow dataRow = saveData.Tables[Module1.ValueI<string>(1715326764)].Rows[Module1.ValueJ<int>(-469330733)];
			Calls.SetText(this.textBoxSeed, Calls.ConvertToString(dataRow[Module1.ValueI<string>(-825025440)]));
			Calls.SetText(this.textBoxRatio, Calls.ConvertToString(dataRow[Module1.ValueJ<string>(673656758)]));
			Calls.SetText(this.textBoxBias, Calls.ConvertToString(dataRow[Module1.ValueG<string>(1757813232)]));
			Calls.SetText(this.textBoxTolerance, Calls.ConvertToString(dataRow[Module1.ValueH<string>(1248084579)]));
			Calls.SetText(this.textBoxSteps, Calls.ConvertToString(dataRow[Module1.ValueI<string>(-176643979)]));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				App.Core.Calls.Dispose(this.components);
			}
			base.Dispose(disposing);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = Calls.NewContainer();
			System.ComponentModel.ComponentResourceManager resources = Calls.NewComponentResourceManager(Calls.GetTypeFromHandle(typeof(FormImpostazioni).TypeHandle));
			this.label1 = Calls.NewLabel();
			this.label2 = Calls.NewLabel();
			this.textBoxTolerance = Calls.NewTextBox();
			this.textBoxSeed = Calls.NewTextBox();
			this.buttonSave = Calls.NewButton();
			this.buttonCancel = Calls.NewButton();
			this.label3 = Calls.NewLabel();
			this.textBoxSteps = Calls.NewTextBox();
			this.toolTip = Calls.NewToolTip(this.components);
			this.textBoxBias = Calls.NewTextBox();
			this.label4 = Calls.NewLabel();
			this.label5 = Calls.NewLabel();
			this.textBoxRatio = Calls.NewTextBox();
			Calls.SuspendLayout(this);

			Calls.SetAutoSize(this.label1, Module1.ValueF<int>(-1065517595) != 0);
			Calls.SetLocation(this.label1, new System.Drawing.Point(Module1.ValueG<int>(-1264019421), Module1.ValueJ<int>(-472779685)));
			Calls.SetName(this.label1, Module1.ValueF<string>(-448015527));
			Calls.SetSize(this.label1, new System.Drawing.Size(Module1.ValueF<int>(-800749328), Module1.ValueJ<int>(1255514382)));
			Calls.SetTabIndex(this.label1, Module1.ValueF<int>(2128048178));
			Calls.SetText(this.label1, Module1.ValueF<string>(86507444));
			Calls.AddMouseHover(this.label1, new System.EventHandler(this.label1_ShowHint));

			Calls.SetAutoSize(this.label2, Module1.ValueF<int>(-1065517595) != 0);
			Calls.SetLocation(this.label2, new System.Drawing.Point(Module1.ValueH<int>(-978257983), Module1.ValueH<int>(-705006793)));
			Calls.SetName(this.label2, Module1.ValueI<string>(2034368604));
			Calls.SetSize(this.label2, new System.Drawing.Size(Module1.ValueJ<int>(-1980601718), Module1.ValueF<int>(1721560273)));
			Calls.SetTabIndex(this.label2, Module1.ValueJ<int>(280368362));
			Calls.SetText(this.label2, Module1.ValueF<string>(-1244869806));
			Calls.AddMouseHover(this.label2, new System.EventHandler(this.label2_ShowHint));

			Calls.SetLocation(this.textBoxTolerance, new System.Drawing.Point(Module1.ValueI<int>(962081459), Module1.ValueF<int>(1370972876)));
			Calls.SetName(this.textBoxTolerance, Module1.ValueI<string>(326993408));
			Calls.SetSize(this.textBoxTolerance, new System.Drawing.Size(Module1.ValueJ<int>(-1704016124), Module1.ValueJ<int>(1901013126)));
			Calls.SetTabIndex(this.textBoxTolerance, Module1.ValueG<int>(638843422));

			Calls.SetLocation(this.textBoxSeed, new System.Drawing.Point(Module1.ValueJ<int>(-1393139547), Module1.ValueF<int>(-344509572)));
			Calls.SetName(this.textBoxSeed, Module1.ValueI<string>(-779240223));
			Calls.SetSize(this.textBoxSeed, new System.Drawing.Size(Module1.ValueH<int>(-2023026108), Module1.ValueH<int>(-631838614)));
			Calls.SetTabIndex(this.textBoxSeed, Module1.ValueF<int>(2088269201));

			Calls.SetLocation(this.buttonSave, new System.Drawing.Point(Module1.ValueJ<int>(-831345979), Module1.ValueJ<int>(835462563)));
			Calls.SetName(this.buttonSave, Module1.ValueG<string>(-1161857564));
			Calls.SetSize(this.buttonSave, new System.Drawing.Size(Module1.ValueG<int>(-1353240673), Module1.ValueG<int>(-701207160)));
			Calls.SetTabIndex(this.buttonSave, Module1.ValueJ<int>(-1077288079));
			Calls.SetText(this.buttonSave, Module1.ValueG<string>(-1257364709));
			Calls.SetUseVisualStyleBackColor(this.buttonSave, Module1.ValueI<int>(677072376) != 0);
			Calls.AddClick(this.buttonSave, new System.EventHandler(this.buttonSave_Click));

			Calls.SetLocation(this.buttonCancel, new System.Drawing.Point(Module1.ValueG<int>(1637659597), Module1.ValueG<int>(333592571)));
			Calls.SetName(this.buttonCancel, Module1.ValueF<string>(-904255283));
			Calls.SetSize(this.buttonCancel, new System.Drawing.Size(Module1.ValueF<int>(74388166), Module1.ValueG<int>(-701207160)));
			Calls.SetTabIndex(this.buttonCancel, Module1.ValueG<int>(-934490899));
			Calls.SetText(this.buttonCancel, Module1.ValueJ<string>(1807590750));
			Calls.SetUseVisualStyleBackColor(this.buttonCancel, Module1.ValueJ<int>(280368362) != 0);
			Calls.AddClick(this.buttonCancel, new System.EventHandler(this.buttonCancel_Click));

			Calls.SetAutoSize(this.label3, Module1.ValueI<int>(677072376) != 0);
			Calls.SetLocation(this.label3, new System.Drawing.Point(Module1.ValueJ<int>(1065884379), Module1.ValueG<int>(716358789)));
			Calls.SetName(this.label3, Module1.ValueF<string>(1493730950));
			Calls.SetSize(this.label3, new System.Drawing.Size(Module1.ValueG<int>(758628238), Module1.ValueH<int>(364331442)));
			Calls.SetTabIndex(this.label3, Module1.ValueJ<int>(1617529628));
			Calls.SetText(this.label3, Module1.ValueG<string>(-779091346));

			Calls.SetLocation(this.textBoxSteps, new System.Drawing.Point(Module1.ValueF<int>(1786158916), Module1.ValueF<int>(-1969298972)));
			Calls.SetName(this.textBoxSteps, Module1.ValueG<string>(-1700392154));
			Calls.SetSize(this.textBoxSteps, new System.Drawing.Size(Module1.ValueG<int>(1346455808), Module1.ValueJ<int>(1901013126)));
			Calls.SetTabIndex(this.textBoxSteps, Module1.ValueH<int>(-486044407));

			Calls.SetAutoPopDelay(this.toolTip, Module1.ValueJ<int>(673225639));
			Calls.SetReshowDelay(this.toolTip, Module1.ValueG<int>(1346455808));
			Calls.SetInitialDelay(this.toolTip, Module1.ValueI<int>(-513343266));
			Calls.SetShowAlways(this.toolTip, Module1.ValueF<int>(-1065517595) != 0);

			Calls.SetLocation(this.textBoxBias, new System.Drawing.Point(Module1.ValueI<int>(962081459), Module1.ValueI<int>(1572066126)));
			Calls.SetName(this.textBoxBias, Module1.ValueI<string>(936978075));
			Calls.SetSize(this.textBoxBias, new System.Drawing.Size(Module1.ValueH<int>(-2023026108), Module1.ValueF<int>(75662905)));
			Calls.SetTabIndex(this.textBoxBias, Module1.ValueJ<int>(1112048157));

			Calls.SetAutoSize(this.label4, Module1.ValueH<int>(188276390) != 0);
			Calls.SetLocation(this.label4, new System.Drawing.Point(Module1.ValueG<int>(-1264019421), Module1.ValueF<int>(-1058094199)));
			Calls.SetName(this.label4, Module1.ValueJ<string>(1288313471));
			Calls.SetSize(this.label4, new System.Drawing.Size(Module1.ValueF<int>(613897574), Module1.ValueH<int>(364331442)));
			Calls.SetTabIndex(this.label4, Module1.ValueI<int>(1050742535));
			Calls.SetText(this.label4, Module1.ValueH<string>(239629468));
			Calls.AddMouseHover(this.label4, new System.EventHandler(this.label4_ShowHint));

			Calls.SetAutoSize(this.label5, Module1.ValueI<int>(677072376) != 0);
			Calls.SetLocation(this.label5, new System.Drawing.Point(Module1.ValueH<int>(-978257983), Module1.ValueH<int>(-1810658042)));
			Calls.SetName(this.label5, Module1.ValueH<string>(-1856139668));
			Calls.SetSize(this.label5, new System.Drawing.Size(Module1.ValueI<int>(321088421), Module1.ValueG<int>(523003322)));
			Calls.SetTabIndex(this.label5, Module1.ValueG<int>(1021609640));
			Calls.SetText(this.label5, Module1.ValueF<string>(-1696123125));
			Calls.AddMouseHover(this.label5, new System.EventHandler(this.label5_ShowHint));

			Calls.SetLocation(this.textBoxRatio, new System.Drawing.Point(Module1.ValueG<int>(-814706083), Module1.ValueH<int>(-1713461904)));
			Calls.SetName(this.textBoxRatio, Module1.ValueI<string>(334381831));
			Calls.SetSize(this.textBoxRatio, new System.Drawing.Size(Module1.ValueF<int>(-543404457), Module1.ValueJ<int>(1901013126)));
			Calls.SetTabIndex(this.textBoxRatio, Module1.ValueF<int>(606474178));

			Calls.SetAutoScaleDimensions(this, new System.Drawing.SizeF(Module1.ValueG<float>(-1960663560), Module1.ValueF<float>(-1990406940)));
			Calls.SetAutoScaleMode(this, (System.Windows.Forms.AutoScaleMode)Module1.ValueG<int>(-1813522258));
			Calls.SetClientSize(this, new System.Drawing.Size(Module1.ValueJ<int>(-1717613395), Module1.ValueG<int>(135554750)));
			Calls.AddControl(Calls.GetControls(this), this.textBoxRatio);
			Calls.AddControl(Calls.GetControls(this), this.label5);
			Calls.AddControl(Calls.GetControls(this), this.textBoxBias);
			Calls.AddControl(Calls.GetControls(this), this.label4);
			Calls.AddControl(Calls.GetControls(this), this.textBoxSteps);
			Calls.AddControl(Calls.GetControls(this), this.label3);
			Calls.AddControl(Calls.GetControls(this), this.buttonCancel);
			Calls.AddControl(Calls.GetControls(this), this.buttonSave);
			Calls.AddControl(Calls.GetControls(this), this.textBoxSeed);
			Calls.AddControl(Calls.GetControls(this), this.textBoxTolerance);
			Calls.AddControl(Calls.GetControls(this), this.label2);
			Calls.AddControl(Calls.GetControls(this), this.label1);
			Calls.SetIcon(this, (System.Drawing.Icon)Calls.GetObject(resources, Module1.ValueJ<string>(-1160562136)));
			Calls.SetMaximumSize(this, new System.Drawing.Size(Module1.ValueG<int>(1553120699), Module1.ValueH<int>(-644123669)));
			Calls.SetMinimumSize(this, new System.Drawing.Size(Module1.ValueH<int>(1809988457), Module1.ValueF<int>(-2052568624)));
			Calls.SetName(this, Module1.ValueG<string>(57670564));
			Calls.SetStartPosition(this, (System.Windows.Forms.FormStartPosition)Module1.ValueI<int>(-2046420696));
			Calls.SetText(this, Module1.ValueH<string>(756051720));
			Calls.SetMaximizeBox(this, Module1.ValueH<int>(-1500551687) != 0);
			Calls.ResumeLayout(this);
		}
	}
}
