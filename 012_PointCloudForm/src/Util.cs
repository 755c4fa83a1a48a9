/*
 * Helpers for a point-cloud form. Three small holders carry data: a colored 2D drawing point, a 3D
 * point with a plane distance and RGB color, and a list of points at one chainage. The static Util
 * class reads format lists from an ini file beside the executing assembly, maps file extensions to
 * FormatType values and back, and parses a three-row points file. It also converts between
 * scan-table and image coordinates and runs external executables on GeoTIFF files. The format
 * lookups reread the ini on every call through ReadInifile, so their results follow whatever the
 * "<format>" section holds at that moment.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Windows.Forms;

using Quatania.CADFactoryMgd;
using PointCloudSetter;
using Dizfs_namespaceMgd;
using System.Reflection;
using System.IO;

namespace PointCloudForm
{
	
	/// <summary>
	/// A 2D point paired with the color it is drawn in; the parameterless constructor leaves the
	/// point at (0,0) and the color black.
	/// </summary>
	public class DrawPt{
		private System.Drawing.PointF _pt = new System.Drawing.PointF();
		public System.Drawing.PointF Pt{
			get{return _pt;}
			set{_pt = value;}
		}
		 System.Drawing.Color _col = System.Drawing.Color.Black;
		public System.Drawing.Color Col{
			get{return _col;}
			set{_col = value;}
		}
		public DrawPt(){}
		public DrawPt(float x,float y, System.Drawing.Color col){
			_pt = new System.Drawing.PointF(x,y);
			_col = col;
		}
	}
	
	/// <summary>
	/// _pt holds x, y and z, with the distance from a plane in index 3, and _color holds red, green
	/// and blue. The four-argument constructor leaves the color at 0,0,0. Both arrays are public
	/// and have fixed lengths, so callers index them directly.
	/// </summary>
	public class PtData {
		
		public double[] _pt = new double[4];
		public int[] _color = new int[3];
		public PtData(){}
		public PtData(double x,double y,double z,double distPtFromPlane){
			_pt[0]=x;
			_pt[1]=y;
			_pt[2]=z;
			_pt[3]=distPtFromPlane;
			}
		public PtData(double x,double y,double z,double distPtFromPlane,int red, int green, int blu ){
			_pt[0]=x;
			_pt[1]=y;
			_pt[2]=z;
			_pt[3]=distPtFromPlane;
			_color[0]=red;
			_color[1]=green;
			_color[2]=blu;
		}
	}
	/// <summary>
	/// Groups points at one chainage value. The ArrayList accepts elements of any type, and the
	/// constructor stores the caller's list reference, so later changes the caller makes to that
	/// list show up here.
	/// </summary>
	public class PtDataGroup{
		double chainage;
		public double Chainage{
			get{return chainage;}
			set{chainage = value;}
		}
		ArrayList ptList = new ArrayList();
		public ArrayList PtList{
			get{return ptList;}
			set{ptList = value;}
		}
		public PtDataGroup(){}
        public PtDataGroup(double chai,ArrayList list)
        {
            chainage = chai;
            ptList = list;
        }
	}
	
	/// <summary>
	/// A finalizer runs only for an instance, and only code inside Util can create one through the
	/// private constructor; the finalizer clears the shared setter's selection, refreshes and
	/// disposes it. The static methods otherwise create the setter lazily.
	/// </summary>
	internal class Util
	{
        private static CSetter _entitySetter = null;
		public static string Pczfini{
			get{return _pczfini;}
			set{_pczfini=value;}
		}
        /// <summary>
        /// A bare file name that ReadInifile combines with the directory of the executing assembly.
        /// </summary>
        private static string _pczfini = "pcloud.ini";
		public static double Prysmelev{
			get{return _prysmelev;}
			set{_prysmelev=value;}
		}
		 private static double _prysmelev = 0.16;
		public static string Formatfilter{
			get{return _formatfilter;}
			set{_formatfilter = value;}
		}
		
		public static string Formattag{
			get{return _formattag;}
			set{_formattag = value;}
		}
		 
		public static string Format_desc{
			get{return _format_desc;}
			set{_format_desc = value; }
		}
		 
		/// <summary>
		/// Uses the file dialog filter layout, where each description and its pattern are joined by
		/// "|", and the pairs are also joined by "|".
		/// </summary>
		private static string _formatfilter="ZFS Files (*.zfs)|*.ZFS|FLS Files(*.fls)|*.FLS|E57 Files(*.e57)|*.E57";
		/// <summary>
		/// ReadInifile starts a section only on a line exactly equal to this tag, with no
		/// surrounding spaces.
		/// </summary>
		private static string _formattag="<format>";
		private static string _format_desc = "<format_desc>";
		private Util (){
			_entitySetter = new CSetter();
		}
		
		~Util (){
			_entitySetter.ResetSelectionMgd();
			_entitySetter.RefreshMgd();
			_entitySetter.Dispose();
		}
		
		/// <summary>
		/// Appends to the caller's list, without clearing it, every line between the tag line and
		/// the next line starting with "&lt;". For the lines "&lt;format&gt;", "zfs", "e57",
		/// "&lt;format_desc&gt;", "ZFS" and the tag "&lt;format&gt;", it adds "zfs" and "e57". It
		/// returns false only when the file is missing; an exception also yields true, so true does
		/// not mean any entry was read. Lines are kept untrimmed.
		/// </summary>
		public static bool ReadInifile(string tag,ref ArrayList list){
			if(_entitySetter == null){
				_entitySetter = new CSetter();
			}
			
			try{
				string filename = _pczfini;
				 
				string path1 = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), filename);
				if (!System.IO.File.Exists(path1)) {
					return false;
				}

				using (System.IO.StreamReader sr = new System.IO.StreamReader(path1)) {
					String line;
					bool frmtype = false;
					while ((line = sr.ReadLine()) != null) {
						
						// Empty lines must be skipped here, because Substring(0,1) below throws on
						// an empty string.
						if(line.Length == 0)continue;
						if(line == tag) {
							frmtype = true;
							continue;
						} else {
								
							// A line starting with "<" closes the section, but a later line equal
							// to the tag goes through the branch above and reopens it.
							if(line.Substring(0,1).Equals("<")) frmtype = false;
							if( frmtype == true) {
								list.Add(line);
							}
						}
					}
				}
		}
			catch(Exception){return true;}
		return true;

	}
		
		/// <summary>
		/// Builds candidate paths by appending "." plus each listed extension to the model path
		/// from the setter. The loop does not stop at a match, so the last listed extension with an
		/// existing file wins: with the list zfs, e57 and both site.zfs and site.e57 present,
		/// fullpath ends in .e57. With no match, fullpath and format keep their incoming values.
		/// </summary>
		public static bool SelectFormat(ref string fullpath, ref string format,ref FormatType formattype){
		  	 if(_entitySetter == null){
					_entitySetter = new CSetter();
				}
		  	formattype = FormatType.none;
		  	bool found=false;
		  	string filename = _entitySetter.GetModelPathMgd();
            if (filename != null)
            {
                ArrayList list = new ArrayList();
                ReadInifile(_formattag, ref list);
                for (int i = 0; i < list.Count; i++)
                {
                    string pathNExt = filename;
                    pathNExt += "." + (String)list[i];
                    if (System.IO.File.Exists(pathNExt))
                    {
                        fullpath = pathNExt;
                        format = (String)list[i];
                        GetFormatType(format, ref formattype);
                        found = true;
                    }
                }
            }
            return found;
	    }
 
		/// <summary>
		/// For "scan.E57", the extension ".E57" becomes "e57" and counts only if the ini lists it.
		/// A path with no extension returns false, and format keeps its incoming value.
		/// </summary>
		public static bool SelectFormat2(string fullpath, ref string format,ref FormatType formattype){
		  	formattype = FormatType.none;
		  	bool found=false;
            
            string extn = System.IO.Path.GetExtension(fullpath);
            
		  	if(extn.Length>0){
		  		extn= extn.Substring(1);
		  		extn= extn.ToLower();
		  		if(GetFormatType(extn,ref formattype)) {
		  			format = extn;
		  			found = true;
		  		}
		  	}
             
		  	return found;
	    }

        /// <summary>
        /// Only the argument is lowercased; ini entries are compared exactly as read, so an entry
        /// written as "ZFS" never matches.
        /// </summary>
        public static bool GetFormatType(string extension, ref FormatType formattype)
        {
            formattype = FormatType.none;
            bool found = false;
            ArrayList list = new ArrayList();
            ReadInifile(_formattag, ref list);
            // An empty extension skips the loop and returns false with none.
            if (extension.Length > 0)
            {
                extension = extension.ToLower();
                for (int i = 0; i < list.Count; i++)
                {
                    String a = (String)list[i];
                    // found becomes true only when the extension matches a listed entry;
                    // formattype stays none otherwise. An unreadable ini
                    // leaves the list empty, so this returns false.
                    if (a == extension && extension == "xyz")
                    {
                        formattype = FormatType.xyz;
                    }
                    else if (a == extension && extension == "ply")
                    {
                        formattype = FormatType.ply;
                    }
                    else if (a == extension && extension == "zfs")
                    {
                        formattype = FormatType.zfs;
                    }
                    else if (a == extension && extension == "fls")
                    {
                        formattype = FormatType.fls;
                    }
                    else if (a == extension && extension == "las")
                    {
                        formattype = FormatType.las;
                    }
                    else if (a == extension && extension == "laz")
                    {
                        formattype = FormatType.laz;
                    }
                    else if (a == extension && extension == "e57")
                    {
                        formattype = FormatType.e57;
                    }
                    else if (a == extension && extension == "asc")
                    {
                        formattype = FormatType.asc;
                    }
                    else if (a == extension && extension == "tif")
                    {
                        formattype = FormatType.tif;
                    }
                    // formattype is not reset inside the loop, so once a match is made found stays
                    // true for the remaining entries.
                    if (formattype != FormatType.none) found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Returns the extension with a leading dot only if it is listed in the ini. With no
        /// match, "" is returned, as it is when the list is empty or the type is none.
        /// </summary>
        public static string GetFormatTypeStr(FormatType formattype)
        {
            string format = "";
            ArrayList list = new ArrayList();
            // The ini is read even for none, and that case then falls straight through to the
            // empty result.
            ReadInifile(_formattag, ref list);
            if (formattype != FormatType.none)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    format = (String)list[i];
                    if (formattype == FormatType.xyz && format == "xyz")
                    {
                        format = "." + format;
                        return format;
                    }
                    if (formattype == FormatType.ply && format == "ply")
                    {
                        format = "." + format;
                        return format;
                    }
                    if (formattype == FormatType.zfs && format == "zfs")
                    {
                        format = "." + format;
                        return format;
                    }
                    if (formattype == FormatType.fls && format == "fls")
                    {
                        format = "." + format;
                        return format;
                    }
                    if (formattype == FormatType.las && format == "las")
                    {
                        format = "." + format;
                        return format;
                    }
                    if (formattype == FormatType.laz && format == "laz")
                    {
                        format = "." + format;
                        return format;
                    }
                    if (formattype == FormatType.e57 && format == "e57")
                    {
                        format = "." + format;
                        return format;
                    }
                    if (formattype == FormatType.asc && format == "asc")
                    {
                        format = "." + format;
                        return format;
                    }
                    if (formattype == FormatType.tif && format == "tif")
                    {
                        format = "." + format;
                        return format;
                    }

                }
            }
            return "";
        }

		/// <summary>
		/// The first line is a header and is skipped. Rows 1 to 3 fill laser1, laser2 and targetPt,
		/// each of which needs at least three slots. In each row the first field is read but not
		/// stored, and the next three fields go to indexes 0 to 2: "P1;10.5;20.0;3.2" gives laser1
		/// = {"10.5","20.0","3.2"}. Later rows are parsed but stored nowhere. Once the file opens,
		/// the result is true even after a format error message.
		/// </summary>
		public static bool ReadPointsFile(string fullPath, ref string[] laser1, ref string[] laser2, ref string[] targetPt)
		{
			
			bool found=false;
			//Read the file
  
  
			if(!System.IO.File.Exists(fullPath))
			{
				// This path is not valid so report it
				// and return out of this function.

								
				System.Console.WriteLine("{0} does not exist.",fullPath);
				return found;
			}
  
			string line; 
			// Adjacent separators yield empty fields, so "P1  10" gives an empty second field.
			char[] separator = {'\t',';',',','*','|',' '};

			using (System.IO.StreamReader sr = System.IO.File.OpenText(fullPath))
			{
				
				int line_num = 0;
				found = true;
				while ((line = sr.ReadLine()) != null)
				{
					if(line_num == 0){
						line_num++;
						continue;
					}
					// Blank lines do not advance line_num, so they do not shift which array a row
					// fills.
					if(line.Length == 0)continue;

					
					
					int i = 0;
					i = line.IndexOfAny(separator,i);
					// A line with no separator at all ends the whole read, and arrays for later
					// rows keep their incoming values.
					if(i == -1)break;
					int start = i;
					string yVal = line.Substring(0,i); //number
					
					// If only one separator follows the first field, i is -1 here and the read
					// stops.
					i = line.IndexOfAny(separator,i+1);
					if(i<0){
						MessageBox.Show("Error in file format: not enough fields");
						return found;
					}
					 
					string xVal = line.Substring(start+1,i-(start+1));
		

					switch(line_num){
						case 1 :
							laser1[0]=xVal;
							break;
						case 2 :
							laser2[0]=xVal;
							break;
						case 3 :
							targetPt[0]=xVal;
							break;
					}
					
					start = i;	
					i = line.IndexOfAny(separator,i+1);
					if(i<0){
						MessageBox.Show("Error in file format: not found x coord");
						return found;
					}
					xVal = line.Substring(start+1,i-(start+1));
					switch(line_num){
						case 1 :
							laser1[1]=xVal;
							break;
						case 2 :
							laser2[1]=xVal;
							break;
						case 3 :
							targetPt[1]=xVal;
							break;
					}
					start = i;	
					i = line.IndexOfAny(separator,i+1);
					
					// The third stored field runs to the next separator or to the end of the line,
					// so "P1 1 2 3 extra" stores "3".
					string str = "";
					if(i== -1){
						str = line.Substring(start+1,line.Length-(start+1));
					}
					else{
						str = line.Substring(start+1,i-(start+1));
					}
		
					switch(line_num){
						case 1 :
							laser1[2]=str;
							break;
						case 2 :
							laser2[2]=str;
							break;
						case 3 :
							targetPt[2]=str;
							break;
					}
					line_num++;
		
			
				}
				
			}
			return found;
		
		}
		
		/// <summary>
		/// In the zfs layout, table columns below half the pixel count go to the first image half
		/// and the others are shifted right by the line count. With pixnum 1000 and linenum 500,
		/// column 100 and row 20 give imgX 20 and imgY 400; column 700 and row 20 give imgX 520 and
		/// imgY 199. fls is an identity map, and other types leave the outputs untouched.
		/// </summary>
		public static void FromFileTbl2Img(FormatType formattype, int tbl_col_x, int tbl_row_y,int img_width,
		                                   ref int imgX, ref int imgY,IDizf idizf){
            
            if (formattype==FormatType.zfs){
                int number_data = idizf.Getlinenum();
                int picWidth = idizf.Getpixnum();
                if (tbl_col_x < idizf.Getpixnum() / 2)
                {
                    imgX = tbl_row_y;
                    imgY = idizf.Getpixnum() / 2 - tbl_col_x;
                }
                else
                {
                    imgX = tbl_row_y + idizf.Getlinenum();
                    imgY = tbl_col_x - idizf.Getpixnum() / 2 - 1;
                }
			}
			else if(formattype == FormatType.fls){
				imgX = tbl_row_y;
				imgY = tbl_col_x;
			}
		}
		
		/// <summary>
		/// Splits on imgX against the line count. With pixnum 1000 and linenum 500, imgX 20 and
		/// imgY 400 give row 20 and column 500-400+6 = 106, while imgX 520 and imgY 199 give row 20
		/// and column 199+500+7 = 706. fls keeps x and y, e57 swaps them, and any other type leaves
		/// the outputs unchanged.
		/// </summary>
		public static void FromImg2FileTbl (FormatType formattype, int imgX, int imgY,int img_width,
		                                    ref int tbl_Col, ref int tbl_Row,IDizf idizf){
            if (formattype == FormatType.zfs)
            {
                int number_data = idizf.Getlinenum();
                int picWidth = idizf.Getpixnum();
                if (imgX < idizf.Getlinenum())
                {
                    tbl_Row = imgX;
                    tbl_Col = idizf.Getpixnum() / 2 - imgY + 6;
                }
                else
                {
                    tbl_Row = imgX - (idizf.Getlinenum() );
                    tbl_Col = imgY + (idizf.Getpixnum() / 2) + 7;
                }
			}
			else if (formattype == FormatType.fls){
				tbl_Row = imgX;
				tbl_Col = imgY;
			}
			else if (formattype == FormatType.e57){
				tbl_Row = imgY;
				tbl_Col = imgX;
			}
		}
		
		/// <summary>
		/// Mirrors x into the row and keeps y as the column: with img_width 100, imgX 0 becomes row
		/// 99.
		/// </summary>
		public static void GetImg2FaroTbl (int imgX, int imgY,int img_width,
			ref int faroCol, ref int faroRow) {
			 
			 int row = img_width - imgX - 1;
			 int col = imgY;
			 faroRow = row;
			 faroCol = col;
		}
		
		/// <summary>
		/// Undoes GetImg2FaroTbl: with img_width 100, row 99 becomes imgX 0, so applying both
		/// methods returns the starting point.
		/// </summary>
		public static void GetFaroTbl2Img(int tbl_col_x, int tbl_row_y,int img_width,
			ref int imgX, ref int imgY){

			imgX = tbl_row_y;
			imgY = tbl_col_x;
			 imgX =  img_width - imgX - 1;

		}
		
		/// <summary>
		/// Uses the same mapping as the zfs branch of FromFileTbl2Img, with zfPixel as the column
		/// and zfLine as the row.
		/// </summary>
		public static void GetZf2ImgMap(int zfPixel, int zfLine,IDizf idizf, ref int imgX, ref int imgY){
			
			int number_data = idizf.Getlinenum();
			int picWidth = idizf.Getpixnum();
			if(zfPixel < idizf.Getpixnum()/2){
				imgX = zfLine;
				imgY = idizf.Getpixnum()/2 - zfPixel;
			}
			else{
				imgX = zfLine + idizf.Getlinenum();
				imgY = zfPixel - idizf.Getpixnum()/2 - 1;
			}
			
			
		}
        #region Geo_TIFF_Manager
		/// <summary>
		/// Has three modes. With convert and tri, wbt.exe writes an .asc file beside the input, and
		/// any text on standard error is shown in a message box. With convert but not tri, the
		/// import manager writes an .xyz file. Otherwise it returns the non-nodata cell count from
		/// wbt.exe's summary statistics. The conversion modes return 1 on success and 0 on failure.
		/// All modes return -1 when wbt.exe is missing, including the import-manager mode.
		/// </summary>
		public static int GeoTIF_Manager(string tifFile, bool convert, bool tri = true)
        {
        
				int numRows = 0;
				// The executable paths are concatenated directly onto this base path, so it has to
				// end with a directory separator.
				string basepath = CADFactory.GetGeneralUtils().GetCDPath();
				string wbtExe = basepath + "wbt.exe";
				string convertExe = basepath + "cdspatial\\cdimportmanager.exe";

				string file = "\"" + tifFile + "\"";
				// Works on the quoted name: dropping 5 characters removes the closing quote and a
				// four-character extension, so "a.tif" in quotes becomes "a.asc" in quotes.
				string ascTmp = file.Substring(0, file.Length - 5) + ".asc\"";
				string xyzTmp = file.Substring(0, file.Length - 5) + ".xyz\"";


				if (!File.Exists(wbtExe)) return -1;






				System.Diagnostics.Process process = new System.Diagnostics.Process();

				process.StartInfo.FileName = wbtExe;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardOutput = true;
                string argus;
                if (convert & tri)
                {
                    argus = "-r=ConvertRasterFormat -i=" + file + " -o=" + ascTmp;
                    process.StartInfo.Arguments = argus;
                    Cursor.Current = Cursors.WaitCursor;
                    process.Start();
                    // Standard output is drained asynchronously while the loop below reads
                    // standard error to its end, since both pipes are redirected.
                    process.BeginOutputReadLine();
                    string cls = "";
                    while (!process.StandardError.EndOfStream)
                        cls = cls + process.StandardError.ReadLine() + "\n";
                    process.WaitForExit();
                    Cursor.Current = Cursors.Default;
                    if (cls != "")
                    {
                        System.Windows.Forms.MessageBox.Show(cls, "CIVIL Design", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        numRows = 0;
                    }
                    else
                    {
                        // The quotes added for the command line are stripped so that the existence
                        // check sees the real path.
                        if (!File.Exists(ascTmp.Replace("\"","")))
                            numRows = 0;
                        else
                            numRows = 1;
                    }
                    return numRows;
                }
                else if (convert & !tri)
                {
                    // This branch reuses the Process object set up for wbt, so the redirects stay
                    // on. Standard output is discarded; any text on standard error, or a missing
                    // output file, counts as failure.
                    process.StartInfo.FileName = convertExe;
                    process.StartInfo.Arguments = "-RCONVERT " + file + " " + xyzTmp;
                    Cursor.Current = Cursors.WaitCursor;
                    process.Start();
                    process.BeginOutputReadLine();
                    string err = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    Cursor.Current = Cursors.Default;
                    if (err != "" || !File.Exists(xyzTmp.Replace("\"", "")))
                        return 0;
                    return 1;

                }
                string argum = "-r=RasterSummaryStats -i=" + file;
                process.StartInfo.Arguments = argum;
                process.Start();
                // Only standard output is read in this mode. For "Number of non-nodata cells:
                // 1500" the count becomes 1500, and a value that fails to parse sets it to 0,
                // because TryParse writes 0 on failure.
                while (!process.StandardOutput.EndOfStream)
                {
                    string line = process.StandardOutput.ReadLine();
                    if (line.ToLower().Contains("number of non-nodata"))
                    {
                        int delimIndex = line.IndexOf(":");
                        if (delimIndex >= 0)
                        {
                            int.TryParse(line.Substring(delimIndex + 1).Trim(), out numRows);
                        }
                    }
                    else if (line.ToLower().Contains("image range"))
                    {
                        int delimIndex = line.IndexOf(":");
                        if (delimIndex >= 0)
                        {
                            string str = line.Substring(delimIndex + 1).Trim();
                            double imgRange = 0;
                            double.TryParse(str, out imgRange);
                            // An image range above 20000 zeroes the count, but only for lines read
                            // so far; a count line that comes later sets it again.
                            if (imgRange > 20000)
                                numRows = 0;
                        }
                    }
                }
                process.WaitForExit();
                return numRows;
			
			
			
		}
        #endregion Geo_TIFF_Manager
       	

	}//End of Util Class
}
