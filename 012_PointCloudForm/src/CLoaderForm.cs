namespace PointCloudForm {
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using dizfscloud;
    using Quatania.CADFactoryMgd;

    public partial class CLoaderForm {
        /// <summary>The command CD_PCL: the model manager, once the product's licence is accepted.</summary>
        public static void Start() {
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
                return;
            new CLoaderForm().ShowDialog();
        }

        /// <summary>
        /// Imports a cloud file (a format listed in pcloud.ini) through the import dialog; a
        /// GeoTIFF goes through its ESRI ASCII grid, which ReloadList deletes afterwards.
        /// </summary>
        private void button_LoadAsciiFile_Click(object sender, System.EventArgs e) {
            ArrayList filters = new ArrayList();
            Util.ReadInifile(Util.Format_desc, ref filters);
            using (OpenFileDialog openFileDialog = new OpenFileDialog {
                Filter = filters.Count > 0 ? string.Join("|", filters.ToArray()) : Util.Formatfilter,
                CheckFileExists = true,
                InitialDirectory = Properties.Settings.Default.last_folder
            }) {
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;
                string path = openFileDialog.FileName;
                string format = "";
                FormatType formatType = FormatType.none;
                if (!Util.SelectFormat2(path, ref format, ref formatType))
                    return;
                if (formatType == FormatType.tif) {
                    if (Util.GeoTIF_Manager(path, true) != 1)
                        return;
                    path = ascFileFromTif = System.IO.Path.ChangeExtension(path, ".asc");
                    formatType = FormatType.asc;
                }
                lastOpenFilePath = System.IO.Path.GetDirectoryName(path);
                Properties.Settings.Default.last_folder = lastOpenFilePath;
                Properties.Settings.Default.Save();

                CLoaderThreadForm loaderThreadForm = new CLoaderThreadForm(lastOpenFilePath, System.IO.Path.GetFileName(path), save_bpcOnLoad, formatType);
                // An E57 file is imported scan by scan: the whole file counts as one scan here.
                if (formatType == FormatType.e57)
                    loaderThreadForm.SetDataFormatE57(new List<PCDataFormatMgd> { new PCDataFormatMgd { _inImport = 1 } });
                else if (formatType == FormatType.fls)
                    loaderThreadForm.SetDataFormat(new PCDataFormatMgd());
                loaderThreadForm.ShowDialog(this);
            }
        }
    }
}
