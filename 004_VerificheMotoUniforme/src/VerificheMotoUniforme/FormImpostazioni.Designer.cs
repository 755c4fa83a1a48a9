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
			this.settingsFilePath = SchemaReader.Instance(ItemHolderER.DefaultItemER());
			this.settingsFilePath = ItemHolderDV.DefaultItemDV(this.settingsFilePath, Module1.ValueG<string>(1092470295));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TranslateControls()
		{
			ItemHolderBT.DefaultItemBTA(this, this.dictionary.TrMsg(Module1.ValueG<string>(-1784931052)));
			ItemHolderBT.DefaultItemBTA(this.buttonCancel, this.dictionary.TrMsg(ItemHolderBZ.DefaultItemBZ(this.buttonCancel)));
			ItemHolderBT.DefaultItemBTA(this.buttonSave, this.dictionary.TrMsg(ItemHolderBZ.DefaultItemBZ(this.buttonSave)));
			ItemHolderBT.DefaultItemBTA(this.label1, this.dictionary.TrMsg(ItemHolderBZ.DefaultItemBZ(this.label1)));
			ItemHolderBT.DefaultItemBTA(this.label2, this.dictionary.TrMsg(ItemHolderBZ.DefaultItemBZ(this.label2)));
			ItemHolderBT.DefaultItemBTA(this.label3, this.dictionary.TrMsg(ItemHolderBZ.DefaultItemBZ(this.label3)));
			ItemHolderBT.DefaultItemBTA(this.label4, this.dictionary.TrMsg(ItemHolderBZ.DefaultItemBZ(this.label4)));
			ItemHolderBT.DefaultItemBTA(this.label5, this.dictionary.TrMsg(ItemHolderBZ.DefaultItemBZ(this.label5)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ImpostaForm()
		{
			if (ItemHolderET.DefaultItemET(this.settingsFilePath))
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
					ItemHolderBX.ReportError(ItemHolderBW.DescribeError(ex));
				}
			}
			else
			{
				try
				{
					ItemHolderBT.DefaultItemBTA(this.textBoxSeed, this.settings.Seed.ToString());
					ItemHolderBT.DefaultItemBTA(this.textBoxTolerance, (this.settings.Tolerance * Module1.ValueJ<double>(-409569684)).ToString());
					ItemHolderBT.DefaultItemBTA(this.textBoxBias, this.settings.Bias.ToString());
					ItemHolderBT.DefaultItemBTA(this.textBoxSteps, this.settings.Steps.ToString());
					ItemHolderBT.DefaultItemBTA(this.textBoxRatio, this.settings.Ratio.ToString());
				}
				catch (Exception ex2)
				{
					ItemHolderBX.ReportError(ItemHolderBW.DescribeError(ex2));
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.settings.Seed = ItemHolderEU.DefaultItemEU(ItemHolderBZ.DefaultItemBZ(this.textBoxSeed), Module1.ValueI<int>(2072794155));
				this.settings.Tolerance = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(this.textBoxTolerance)) / Module1.ValueF<double>(-1207237233);
				this.settings.Bias = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(this.textBoxBias));
				this.settings.Steps = ItemHolderEU.DefaultItemEU(ItemHolderBZ.DefaultItemBZ(this.textBoxSteps), Module1.ValueI<int>(2072794155));
				this.settings.Ratio = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(this.textBoxRatio));
				dataImpostazioni dataImpostazioni = new dataImpostazioni();
				dataImpostazioni.initDataImpostazioni();
				this.FillDataSetFromForm(dataImpostazioni.SaveData);
				dataImpostazioni.SaveData.WriteXml(this.settingsFilePath);
			}
			catch (Exception ex)
			{
				ItemHolderBX.ReportError(ItemHolderBW.DescribeError(ex));
				return;
			}
			ConfigLoader.Instance(this);
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			ConfigLoader.Instance(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void label1_ShowHint(object sender, System.EventArgs e)
		{
			ItemHolderCE.DefaultItemCE(this.toolTip, this.label1, this.dictionary.TrMsg(Module1.ValueF<string>(56701341)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void label4_ShowHint(object sender, System.EventArgs e)
		{
			ItemHolderCE.DefaultItemCE(this.toolTip, this.label4, ItemHolderDV.DefaultItemDV(this.dictionary.TrMsg(Module1.ValueF<string>(777709364)), this.dictionary.TrMsg(Module1.ValueJ<string>(1474494522))));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void label2_ShowHint(object sender, System.EventArgs e)
		{
			ItemHolderCE.DefaultItemCE(this.toolTip, this.label2, this.dictionary.TrMsg(Module1.ValueG<string>(1773463833)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void label5_ShowHint(object sender, System.EventArgs e)
		{
			ItemHolderCE.DefaultItemCE(this.toolTip, this.label5, this.dictionary.TrMsg(Module1.ValueJ<string>(-511614440)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FillDataSetFromForm(System.Data.DataSet dataSet)
		{
			System.Data.DataRow dataRow = dataSet.Tables[Module1.ValueI<string>(1715326764)].NewRow();
			dataRow[Module1.ValueF<string>(-634500579)] = ItemHolderBZ.DefaultItemBZ(this.textBoxSeed);
			dataRow[Module1.ValueG<string>(1871312155)] = ItemHolderBZ.DefaultItemBZ(this.textBoxSteps);
			dataRow[Module1.ValueG<string>(1488545937)] = ItemHolderBZ.DefaultItemBZ(this.textBoxTolerance);
			dataRow[Module1.ValueJ<string>(673656758)] = ItemHolderBZ.DefaultItemBZ(this.textBoxRatio);
			dataRow[Module1.ValueI<string>(654878350)] = ItemHolderBZ.DefaultItemBZ(this.textBoxBias);
			dataSet.Tables[Module1.ValueJ<string>(1402860678)].Rows.Add(dataRow);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void fillFormFromDataSetImp(System.Data.DataSet saveData)
		{
			System.Data.DataRow dataRow = saveData.Tables[Module1.ValueI<string>(1715326764)].Rows[Module1.ValueJ<int>(-469330733)];
			ItemHolderBT.DefaultItemBTA(this.textBoxSeed, ImageLoader.Instance(dataRow[Module1.ValueI<string>(-825025440)]));
			ItemHolderBT.DefaultItemBTA(this.textBoxRatio, ImageLoader.Instance(dataRow[Module1.ValueJ<string>(673656758)]));
			ItemHolderBT.DefaultItemBTA(this.textBoxBias, ImageLoader.Instance(dataRow[Module1.ValueG<string>(1757813232)]));
			ItemHolderBT.DefaultItemBTA(this.textBoxTolerance, ImageLoader.Instance(dataRow[Module1.ValueH<string>(1248084579)]));
			ItemHolderBT.DefaultItemBTA(this.textBoxSteps, ImageLoader.Instance(dataRow[Module1.ValueI<string>(-176643979)]));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				App.Core.LayoutEngine.Instance(this.components);
			}
			base.Dispose(disposing);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = ItemHolderCK.DefaultItemCK();
			System.ComponentModel.ComponentResourceManager resources = ImageCropper.Instance(ItemHolderAF.DefaultItemAF(typeof(FormImpostazioni).TypeHandle));
			this.label1 = ItemHolderCN.DefaultItemCN();
			this.label2 = ItemHolderCN.DefaultItemCN();
			this.textBoxTolerance = ExportWriter.Instance();
			this.textBoxSeed = ExportWriter.Instance();
			this.buttonSave = QueueWorker.Instance();
			this.buttonCancel = QueueWorker.Instance();
			this.label3 = ItemHolderCN.DefaultItemCN();
			this.textBoxSteps = ExportWriter.Instance();
			this.toolTip = SocketClient.Instance(this.components);
			this.textBoxBias = ExportWriter.Instance();
			this.label4 = ItemHolderCN.DefaultItemCN();
			this.label5 = ItemHolderCN.DefaultItemCN();
			this.textBoxRatio = ExportWriter.Instance();
			ItemHolderCS.DefaultItemCSB(this);

			ItemHolderBR.DefaultItemBRB(this.label1, Module1.ValueF<int>(-1065517595) != 0);
			ItemHolderCW.DefaultItemCW(this.label1, new System.Drawing.Point(Module1.ValueG<int>(-1264019421), Module1.ValueJ<int>(-472779685)));
			ItemHolderBT.DefaultItemBTB(this.label1, Module1.ValueF<string>(-448015527));
			ItemHolderCX.DefaultItemCXA(this.label1, new System.Drawing.Size(Module1.ValueF<int>(-800749328), Module1.ValueJ<int>(1255514382)));
			ItemHolderCY.DefaultItemCYA(this.label1, Module1.ValueF<int>(2128048178));
			ItemHolderBT.DefaultItemBTA(this.label1, Module1.ValueF<string>(86507444));
			ItemHolderDE.DefaultItemDEC(this.label1, new System.EventHandler(this.label1_ShowHint));

			ItemHolderBR.DefaultItemBRB(this.label2, Module1.ValueF<int>(-1065517595) != 0);
			ItemHolderCW.DefaultItemCW(this.label2, new System.Drawing.Point(Module1.ValueH<int>(-978257983), Module1.ValueH<int>(-705006793)));
			ItemHolderBT.DefaultItemBTB(this.label2, Module1.ValueI<string>(2034368604));
			ItemHolderCX.DefaultItemCXA(this.label2, new System.Drawing.Size(Module1.ValueJ<int>(-1980601718), Module1.ValueF<int>(1721560273)));
			ItemHolderCY.DefaultItemCYA(this.label2, Module1.ValueJ<int>(280368362));
			ItemHolderBT.DefaultItemBTA(this.label2, Module1.ValueF<string>(-1244869806));
			ItemHolderDE.DefaultItemDEC(this.label2, new System.EventHandler(this.label2_ShowHint));

			ItemHolderCW.DefaultItemCW(this.textBoxTolerance, new System.Drawing.Point(Module1.ValueI<int>(962081459), Module1.ValueF<int>(1370972876)));
			ItemHolderBT.DefaultItemBTB(this.textBoxTolerance, Module1.ValueI<string>(326993408));
			ItemHolderCX.DefaultItemCXA(this.textBoxTolerance, new System.Drawing.Size(Module1.ValueJ<int>(-1704016124), Module1.ValueJ<int>(1901013126)));
			ItemHolderCY.DefaultItemCYA(this.textBoxTolerance, Module1.ValueG<int>(638843422));

			ItemHolderCW.DefaultItemCW(this.textBoxSeed, new System.Drawing.Point(Module1.ValueJ<int>(-1393139547), Module1.ValueF<int>(-344509572)));
			ItemHolderBT.DefaultItemBTB(this.textBoxSeed, Module1.ValueI<string>(-779240223));
			ItemHolderCX.DefaultItemCXA(this.textBoxSeed, new System.Drawing.Size(Module1.ValueH<int>(-2023026108), Module1.ValueH<int>(-631838614)));
			ItemHolderCY.DefaultItemCYA(this.textBoxSeed, Module1.ValueF<int>(2088269201));

			ItemHolderCW.DefaultItemCW(this.buttonSave, new System.Drawing.Point(Module1.ValueJ<int>(-831345979), Module1.ValueJ<int>(835462563)));
			ItemHolderBT.DefaultItemBTB(this.buttonSave, Module1.ValueG<string>(-1161857564));
			ItemHolderCX.DefaultItemCXA(this.buttonSave, new System.Drawing.Size(Module1.ValueG<int>(-1353240673), Module1.ValueG<int>(-701207160)));
			ItemHolderCY.DefaultItemCYA(this.buttonSave, Module1.ValueJ<int>(-1077288079));
			ItemHolderBT.DefaultItemBTA(this.buttonSave, Module1.ValueG<string>(-1257364709));
			ItemHolderDD.DefaultItemDD(this.buttonSave, Module1.ValueI<int>(677072376) != 0);
			ItemHolderDE.DefaultItemDEA(this.buttonSave, new System.EventHandler(this.buttonSave_Click));

			ItemHolderCW.DefaultItemCW(this.buttonCancel, new System.Drawing.Point(Module1.ValueG<int>(1637659597), Module1.ValueG<int>(333592571)));
			ItemHolderBT.DefaultItemBTB(this.buttonCancel, Module1.ValueF<string>(-904255283));
			ItemHolderCX.DefaultItemCXA(this.buttonCancel, new System.Drawing.Size(Module1.ValueF<int>(74388166), Module1.ValueG<int>(-701207160)));
			ItemHolderCY.DefaultItemCYA(this.buttonCancel, Module1.ValueG<int>(-934490899));
			ItemHolderBT.DefaultItemBTA(this.buttonCancel, Module1.ValueJ<string>(1807590750));
			ItemHolderDD.DefaultItemDD(this.buttonCancel, Module1.ValueJ<int>(280368362) != 0);
			ItemHolderDE.DefaultItemDEA(this.buttonCancel, new System.EventHandler(this.buttonCancel_Click));

			ItemHolderBR.DefaultItemBRB(this.label3, Module1.ValueI<int>(677072376) != 0);
			ItemHolderCW.DefaultItemCW(this.label3, new System.Drawing.Point(Module1.ValueJ<int>(1065884379), Module1.ValueG<int>(716358789)));
			ItemHolderBT.DefaultItemBTB(this.label3, Module1.ValueF<string>(1493730950));
			ItemHolderCX.DefaultItemCXA(this.label3, new System.Drawing.Size(Module1.ValueG<int>(758628238), Module1.ValueH<int>(364331442)));
			ItemHolderCY.DefaultItemCYA(this.label3, Module1.ValueJ<int>(1617529628));
			ItemHolderBT.DefaultItemBTA(this.label3, Module1.ValueG<string>(-779091346));

			ItemHolderCW.DefaultItemCW(this.textBoxSteps, new System.Drawing.Point(Module1.ValueF<int>(1786158916), Module1.ValueF<int>(-1969298972)));
			ItemHolderBT.DefaultItemBTB(this.textBoxSteps, Module1.ValueG<string>(-1700392154));
			ItemHolderCX.DefaultItemCXA(this.textBoxSteps, new System.Drawing.Size(Module1.ValueG<int>(1346455808), Module1.ValueJ<int>(1901013126)));
			ItemHolderCY.DefaultItemCYA(this.textBoxSteps, Module1.ValueH<int>(-486044407));

			ItemHolderEW.DefaultItemEWA(this.toolTip, Module1.ValueJ<int>(673225639));
			ItemHolderEW.DefaultItemEWC(this.toolTip, Module1.ValueG<int>(1346455808));
			ItemHolderEW.DefaultItemEWB(this.toolTip, Module1.ValueI<int>(-513343266));
			ItemHolderEX.DefaultItemEX(this.toolTip, Module1.ValueF<int>(-1065517595) != 0);

			ItemHolderCW.DefaultItemCW(this.textBoxBias, new System.Drawing.Point(Module1.ValueI<int>(962081459), Module1.ValueI<int>(1572066126)));
			ItemHolderBT.DefaultItemBTB(this.textBoxBias, Module1.ValueI<string>(936978075));
			ItemHolderCX.DefaultItemCXA(this.textBoxBias, new System.Drawing.Size(Module1.ValueH<int>(-2023026108), Module1.ValueF<int>(75662905)));
			ItemHolderCY.DefaultItemCYA(this.textBoxBias, Module1.ValueJ<int>(1112048157));

			ItemHolderBR.DefaultItemBRB(this.label4, Module1.ValueH<int>(188276390) != 0);
			ItemHolderCW.DefaultItemCW(this.label4, new System.Drawing.Point(Module1.ValueG<int>(-1264019421), Module1.ValueF<int>(-1058094199)));
			ItemHolderBT.DefaultItemBTB(this.label4, Module1.ValueJ<string>(1288313471));
			ItemHolderCX.DefaultItemCXA(this.label4, new System.Drawing.Size(Module1.ValueF<int>(613897574), Module1.ValueH<int>(364331442)));
			ItemHolderCY.DefaultItemCYA(this.label4, Module1.ValueI<int>(1050742535));
			ItemHolderBT.DefaultItemBTA(this.label4, Module1.ValueH<string>(239629468));
			ItemHolderDE.DefaultItemDEC(this.label4, new System.EventHandler(this.label4_ShowHint));

			ItemHolderBR.DefaultItemBRB(this.label5, Module1.ValueI<int>(677072376) != 0);
			ItemHolderCW.DefaultItemCW(this.label5, new System.Drawing.Point(Module1.ValueH<int>(-978257983), Module1.ValueH<int>(-1810658042)));
			ItemHolderBT.DefaultItemBTB(this.label5, Module1.ValueH<string>(-1856139668));
			ItemHolderCX.DefaultItemCXA(this.label5, new System.Drawing.Size(Module1.ValueI<int>(321088421), Module1.ValueG<int>(523003322)));
			ItemHolderCY.DefaultItemCYA(this.label5, Module1.ValueG<int>(1021609640));
			ItemHolderBT.DefaultItemBTA(this.label5, Module1.ValueF<string>(-1696123125));
			ItemHolderDE.DefaultItemDEC(this.label5, new System.EventHandler(this.label5_ShowHint));

			ItemHolderCW.DefaultItemCW(this.textBoxRatio, new System.Drawing.Point(Module1.ValueG<int>(-814706083), Module1.ValueH<int>(-1713461904)));
			ItemHolderBT.DefaultItemBTB(this.textBoxRatio, Module1.ValueI<string>(334381831));
			ItemHolderCX.DefaultItemCXA(this.textBoxRatio, new System.Drawing.Size(Module1.ValueF<int>(-543404457), Module1.ValueJ<int>(1901013126)));
			ItemHolderCY.DefaultItemCYA(this.textBoxRatio, Module1.ValueF<int>(606474178));

			DeviceMonitor.Instance(this, new System.Drawing.SizeF(Module1.ValueG<float>(-1960663560), Module1.ValueF<float>(-1990406940)));
			ItemHolderDK.DefaultItemDK(this, (System.Windows.Forms.AutoScaleMode)Module1.ValueG<int>(-1813522258));
			AccountService.Instance(this, new System.Drawing.Size(Module1.ValueJ<int>(-1717613395), Module1.ValueG<int>(135554750)));
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.textBoxRatio);
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.label5);
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.textBoxBias);
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.label4);
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.textBoxSteps);
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.label3);
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.buttonCancel);
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.buttonSave);
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.textBoxSeed);
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.textBoxTolerance);
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.label2);
			InputReader.Instance(ItemHolderCU.DefaultItemCUB(this), this.label1);
			ItemHolderDQ.DefaultItemDQ(this, (System.Drawing.Icon)DocumentTree.Instance(resources, Module1.ValueJ<string>(-1160562136)));
			ItemHolderCX.DefaultItemCXB(this, new System.Drawing.Size(Module1.ValueG<int>(1553120699), Module1.ValueH<int>(-644123669)));
			ItemHolderCX.DefaultItemCXC(this, new System.Drawing.Size(Module1.ValueH<int>(1809988457), Module1.ValueF<int>(-2052568624)));
			ItemHolderBT.DefaultItemBTC(this, Module1.ValueG<string>(57670564));
			ItemHolderDR.DefaultItemDR(this, (System.Windows.Forms.FormStartPosition)Module1.ValueI<int>(-2046420696));
			ItemHolderBT.DefaultItemBTA(this, Module1.ValueH<string>(756051720));
			ItemHolderBR.DefaultItemBRD(this, Module1.ValueH<int>(-1500551687) != 0);
			ItemHolderCS.DefaultItemCSD(this);
		}
	}
}
