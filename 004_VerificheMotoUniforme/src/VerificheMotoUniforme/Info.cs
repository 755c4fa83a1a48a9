/*
 * A fixed-size tool window that shows a picture, a title and a body text. Callers set Title and
 * InfoF, which read and write the two labels directly, and call setImage to choose one of the
 * bitmaps from Resources2. The constructor builds every control, so these members work only after
 * construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using VerificheMotoUniforme.Properties;

namespace VerificheMotoUniforme
{
	public class Info : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Info()
		{
			InitializeComponent();
		}

		public string Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return labelTitle.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				labelTitle.Text = value;
			}
		}

		public string InfoF
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return labelInfo.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				labelInfo.Text = value;
			}
		}

		/// <summary>
		/// Codes 0 to 3 pick the success, info, ok and notice images; any other value leaves the
		/// current picture unchanged, e.g. setImage(5) keeps it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setImage(int formula)
		{
			if (formula == 0)
			{
				pictureBoxImage.Image = Resources2.SuccessImage;
			}
			else if (formula == 1)
			{
				pictureBoxImage.Image = Resources2.InfoImage;
			}
			else if (formula == 2)
			{
				pictureBoxImage.Image = Resources2.OkImage;
			}
			else if (formula == 3)
			{
				pictureBoxImage.Image = Resources2.NoticeImage;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// InitializeComponent never assigns components, so it can still be null here.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Info));
			pictureBoxImage = new PictureBox();
			labelTitle = new Label();
			labelInfo = new Label();
			((ISupportInitialize)pictureBoxImage).BeginInit();
			SuspendLayout();
			pictureBoxImage.BorderStyle = BorderStyle.FixedSingle;
			pictureBoxImage.Location = new System.Drawing.Point(36, 31);
			pictureBoxImage.Name = "pictureBoxImage";
			pictureBoxImage.Size = new Size(200, 182);
			pictureBoxImage.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBoxImage.TabIndex = 1;
			pictureBoxImage.TabStop = false;
			labelTitle.AutoSize = true;
			labelTitle.Location = new System.Drawing.Point(65, 232);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new Size(178, 18);
			labelTitle.TabIndex = 23;
			labelTitle.Text = "VERIFICHE DI MOTO UNIFORME";
			labelTitle.TextAlign = ContentAlignment.TopCenter;
			labelInfo.AutoSize = true;
			labelInfo.Location = new System.Drawing.Point(-22, 278);
			labelInfo.Name = "labelInfo";
			labelInfo.Size = new Size(307, 181);
			labelInfo.TabIndex = 24;
			labelInfo.Text = "label1";
			base.ClientSize = new Size(265, 465);
			base.BackColor = Color.White;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(pictureBoxImage);
			base.Controls.Add(labelTitle);
			base.Controls.Add(labelInfo);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.StartPosition = FormStartPosition.CenterParent;
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "Info";
			Text = "Info";
			((ISupportInitialize)pictureBoxImage).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private readonly IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("00fc");

		private IContainer components;

		private PictureBox pictureBoxImage;

		private Label labelTitle;

		private Label labelInfo;
	}
}
