using System;
using Quatania.CDTranslatorMgd;
using System.Runtime.CompilerServices;
using System.IO;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using Quatania.CADFactoryMgd;
using Quatania.DocxManager;
namespace ReportVolumiViewer
{
	/// <summary>
	/// Copies a Word template, fills it with the lines of a text report from the CD path, and opens
	/// the result in the default viewer.
	/// </summary>
	public class ReportWord
	{
		IDizionarioMgd diz;

		
		public ReportWord()
		{
			diz = IDizionarioFactoryMgd.getFactory().getDizionario("ReportVolumiViewer.dll");
			
		}
		
		/// <summary>
		/// 1 selects the volume report and 3 the section report. Any other value leaves the paths
		/// empty, so the check on cdPath alone fails and only a message is shown.
		/// </summary>
		public void Write(int command)
		{
			WriteDOCX_NET8(command);
		}

		
		
		private void WriteDOCX_NET8(int command)
		{
			string pathname = "", pathname_template = "", pathname_docx = "";

            if (command == 1)
			{
				
				pathname = "\\CalcVolReport.txt";
			
				pathname_template = "calcvolTemplate.docx";
				pathname_docx = "calcvol.docx";
				
			}
			else if (command == 3)
			{
				
				pathname = "\\SRModReport.txt";
			
				pathname_template = "srmodTemplate.docx";
				pathname_docx = "srmod.docx";
				
			}

            var genutils = CADFactory.GetGeneralUtils();
            string cdPath = genutils.GetCDPath();
						
			string txtpath = cdPath + pathname;
			
			if (!File.Exists(txtpath)) {
				MessageBox.Show( "Impossibile creare il report!", "CIVIL Design");
				return;
			}
			
			string pathname_template_fullpath = cdPath + pathname_template;
			string pathname_docx_fullpath = cdPath + pathname_docx;
			
			InstalledFontCollection fonts = new InstalledFontCollection();
		    // If Consolas is not installed, the export stops before any file is copied or written.
		    FontFamily ff = fonts.Families.FirstOrDefault(t => t.Name == "Consolas");
		    
		    if (ff == null || ff.Name == null)
				{
					MessageBox.Show( "Font mancante! Installare il  font \"Consolas\"",
					                "CIVIL Design");
					return;
				}
	
			try
			{
			// open input file (report)
			StreamReader file = new StreamReader(txtpath, Encoding.ASCII );
			if (file == null) { return; }
			
			// open model (docx)
			System.IO.File.Copy(pathname_template_fullpath, pathname_docx_fullpath, true);

			CDDocxManager DManager = new CDDocxManager();
			
			DManager.OpenDocx(pathname_docx_fullpath, true);
			
			// prepare paragraph and run
			DManager.AppendParagraph();
			DManager.AddRun("", true);
			DManager.AddRun("", true);
	
			// write all the lines of the file
			string text = "";
            // A line holding only a form feed (ASCII 12) becomes a page break followed by a fresh
            // paragraph.
            char form_feed = (char)0x0c;

            while (!file.EndOfStream)
			{

                // read a line from file
                text = file.ReadLine();

                // if the line is only an ASCII 12 (PAGE BREAK)
                if (text.Length == 1 && text == form_feed.ToString())
                {
                    DManager.AddPageBreak();

                    // prepare paragraph and run
                    DManager.AppendParagraph();
                    DManager.AddRun("", true);
                    DManager.AddRun("", true);
                }
                else
                {
                    // Empty lines add no run for either report.
                    if (text != "" && command == 1)
                    {
                        // report to text: vertical bar has a special meaning within lisp string => avoid it
                        string temp = text.Replace("?", "|");

                        // Example: "A?B" is written as "A|B".
                        DManager.AddRun(temp, true);
                    }
                    else if (text != "" && command == 3)
                    {
                        // the vertical bar has a special meaning within lisp => avoid it
                        string temp = text.Replace("|", "│");

                        // Consolas 11 does not have - so there's no joint with <- and |
                        // use double line
                        //
                        // This way old texts are left unchanged
                        //
                        // new texts with - instead of ─ are modified and displayed correctly
                        if (temp.Contains("----"))
                        {
                            // Only lines containing "----" are converted, and then every dash in
                            // the line changes. For example, "-1.5 ----" becomes "─1.5 ────".
                            temp = temp.Replace("-", "─");
                        }

                        // remove PAG. => replace with space
                        if (temp.Contains("Pag."))
                        {
                            // Blanking keeps the line length: "Pag. 3" becomes six spaces.
                            temp = new string(' ', temp.Length);
                        }

                        DManager.AddRun(temp, true);
                    }
                }
			}
				
			// close files
			file.Close();
			// Closing writes the document, so it must happen before the shell opens the file.
			DManager.CloseDocx(true);

			// open with MS Word
			ProcessStartInfo ps = new ProcessStartInfo(pathname_docx_fullpath);
			// Shell execution opens the .docx with whatever application is registered for it.
			ps.UseShellExecute = true;
			System.Diagnostics.Process.Start(ps);

			}
			catch (Exception ex) { MessageBox.Show(ex.Message, "CIVIL Design"); return; }
		}

	}
}
