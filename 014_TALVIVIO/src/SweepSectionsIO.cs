using OxyPlot;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TALVIVIO
{
    #region SweepSectionsIO
    public class SweepSectionsIO
    {
        //Cada tipo de objeto IFC devera ter a sua forma geometrica bem caracterizada em terms de seccao e a sua
        //localizacao ao longo da aresta inicial da linear responsavel por gerar a solida by sweep
        //As seccoes dos objetos serao gravadas em ficheiros que serao guardados numa diretoria da configuracao corrente
        // Esta diretoria descendera da raiz SweptSections que sera criada dentreo da diretoria com o nome da configuracao de COnfigs
        // ex ..\Configs\PS_PjEspacoRes\SweptSections



        // Palavras chave usadas por este componente de IO
        private const string openKey = "Open";

        private const string closedKey = "Closed";
        private const string holeKey = "Hole";
        private const string refptKey = "RefPtIndex";
        private const string refCoordsKey = "RefPtCoords";
        private const string objTypeKey = "ObjType";
        private const string objClassificationKey = "ObjClassification";
        private const string objMaterialKey = "ObjMaterial";

        public enum STATE
        {
            NONE,
            OPEN,
            CLOSED,
            HOLE
        }

        public DataPoint RefPoint { get; set; }
        public bool HasRefPoint { get; set; }

        public bool Opt_DrawSweptData { get; set; }

        //retorna a primeira seccao valida
        public SubSection GetCurrentFirstValidSection()
        {
            // Closed sections are preferred over open ones. Holes are never returned, so a file
            // containing only holes yields null.
            if (CurrentMainClosedSections.Count > 0) return CurrentMainClosedSections[0];
            if (CurrentMainOpenSections.Count > 0) return CurrentMainOpenSections[0];
            return null;
        }

        #region Manage List of Types
        // Colecao de Strings denotando a presenca de tipos
        // STRING - DIRETORIA DO TIPO
        // LIST => ficheiros do tipo1
        public string Folder { get; set; } = "";

        public Dictionary<string, List<string>> SwepFolderStructure { get; set; } = new Dictionary<string, List<string>>();

        public int ReadSwepFolderStructure(string pathCD)
        {
            // A diretoria Conf deve de estar a cima deste watch vigilante
            Folder = pathCD + "CDBIM\\SweptSections\\";
            int ret = 0;
            SwepFolderStructure.Clear();
            try
            {
                // A missing SweptSections folder throws here and the method returns 0. Directories
                // added before a failure stay in the dictionary.
                var dirs = Directory.GetDirectories(Folder).ToList();
                dirs.ForEach(t =>
                {
                    var files = Directory.GetFiles(t).ToList();
                    SwepFolderStructure.Add(t, files);
                });
                ret = 1;
            }
            catch (System.Exception)
            {
                ret = 0;
            }

            // carregar as opcoes do utilizador tambem
            ReadOptions();


            return ret;
        }

        // ler as opcoes dos varrimentos existentes
        public void ReadOptions()
        {
            // ficheiro SweptOptions.set
            // 1 para desenhar as seccoes varridas
            string fileOptions = Folder +"SweptOptions.set";
            if (File.Exists(fileOptions))
            {
                try
                {
                    // If ReadLine throws, the reader is not closed, because Close sits inside the
                    // try block.
                    var reader = new StreamReader(fileOptions);

                    string line = reader.ReadLine();

                    // Anything other than a first line of exactly "1", including an empty file,
                    // turns the option off.
                    if (line != null && line == "1")
                        Opt_DrawSweptData = true;
                    else
                        Opt_DrawSweptData = false;

                    reader.Close();
                }
                catch
                {
                }
            }
        }

        // guardar as opcoes dos varrimentos existentes
        public void WriteOptions()
        {
            // ficheiro SweptOptions.set
            // 1 para desenhar as seccoes varridas
            string fileOptions = Folder +"SweptOptions.set";
            try
            {
                // The write fails silently if the folder does not exist, because the exception is
                // swallowed and the option is not persisted.
                var dwriter = new StreamWriter(fileOptions);

                dwriter.WriteLine(Opt_DrawSweptData?"1":"0");

                dwriter.Close();
            }
            catch
            {
            }
        }

        // seccoes da diretoria corrente
        // a diretoria da configuracao corrente nao pode ser alterada
        // para ler tem de ser dado um novo caminho
        public List<SubSection> CurrentMainOpenSections { get; set; } = new List<SubSection>();
        public List<SubSection> CurrentMainClosedSections { get; set; } = new List<SubSection>();
        public List<SubSection> CurrentHoleSections { get; set; } = new List<SubSection>();

        // Le um ficheiro, cria uma seccao correspondente e adiciona 'a lista de seccoes cossporanes
        public int LoadSection(string file)
        {
            int ret = 0;
            if (!File.Exists(file))
                return ret;

            // Limpar as seccoes ja carregadas
            CurrentMainOpenSections.Clear();
            CurrentHoleSections.Clear();
            CurrentMainClosedSections.Clear();
            // dados da classificacao
            int tipo = 0;
            string clsname = "";
            string clsstyle = "";
            string clscode = "";
            string material = "";
            HasRefPoint = false;
            RefPoint = new DataPoint();

            // The reader is opened outside the try block, so an I/O failure here propagates to the
            // caller. File.Exists above only guards against a missing file. The check on the next
            // line is always true, because a constructor never returns null.
            var sreader = new StreamReader(file);

            if (sreader != null)
            {
                try
                {
                    STATE state = STATE.NONE;

                    SubSection currentSection = null;

                    string[] separator = new string[] { ";" };
                    while (!sreader.EndOfStream)
                    {
                        // leitura de um ponto com x e y separados por ";"
                        string line = sreader.ReadLine();
                        // Referencia para gravar e ler do ficheiro
                        if (line == refCoordsKey)
                        {
                            // This consumes the next line as the coordinate pair. At end of file,
                            // ReadLine returns null and Split throws, and the load then returns 0.
                            line = sreader.ReadLine();
                            var data = line.Split(separator, StringSplitOptions.RemoveEmptyEntries).ToList();

                            if (data.Count == 2)
                            {
                                double dvalue = 0;
                                double dvalue2 = 0;
                                double.TryParse(data[0], out dvalue);
                                double.TryParse(data[1], out dvalue2);

                                RefPoint = new DataPoint(dvalue, dvalue2);
                                HasRefPoint = true;

                            }
                            else
                            {
                                HasRefPoint = false;
                            }
                        }
                        //Inicio de uma nova seccao, guarda a anterior se fechada
                        else if (line == openKey)
                        {
                            // guardar a anterior
                            if (state == STATE.OPEN)
                                CurrentMainOpenSections.Add(currentSection);
                            else if (state == STATE.CLOSED)
                                CurrentMainClosedSections.Add(currentSection);
                            else if (state == STATE.HOLE)
                                CurrentHoleSections.Add(currentSection);

                            currentSection = new SubSection();
                            state = STATE.OPEN;
                        }
                        else if (line == closedKey)
                        {
                            // guardar a anterior
                            if (state == STATE.OPEN)
                                CurrentMainOpenSections.Add(currentSection);
                            else if (state == STATE.CLOSED)
                                CurrentMainClosedSections.Add(currentSection);
                            else if (state == STATE.HOLE)
                                CurrentHoleSections.Add(currentSection);

                            currentSection = new SubSection();
                            state = STATE.CLOSED;
                        }
                        else if (line == holeKey)
                        {
                            // guardar a anterior
                            if (state == STATE.OPEN)
                                CurrentMainOpenSections.Add(currentSection);
                            else if (state == STATE.CLOSED)
                                CurrentMainClosedSections.Add(currentSection);
                            else if (state == STATE.HOLE)
                                CurrentHoleSections.Add(currentSection);

                            currentSection = new SubSection();
                            state = STATE.HOLE;
                        }
                        else if (line == refptKey)
                        {
                            // When TryParse fails, isvalue is reset to 0 rather than kept at -1,
                            // so an unreadable index still marks the section as having reference
                            // point 0.
                            string index = sreader.ReadLine();

                            // A referencia posicional geometrica tem a prioridade
                            if (!HasRefPoint)
                            {
                                int isvalue = -1;
                                int.TryParse(index, out isvalue);

                                // If RefPtIndex appears before any Open, Closed or Hole line,
                                // currentSection is still null. The resulting exception is caught
                                // below and the whole load returns 0 with the lists partly filled.
                                currentSection.HasRefPoint = true;
                                currentSection.RefPointIndex = isvalue;
                            }
                            else
                            {
                                currentSection.HasRefPoint = false;
                                currentSection.RefPointIndex = -1;
                            }

                        }
                        else if (line == objTypeKey)
                        {
                            var index = sreader.ReadLine();
                            int.TryParse(index, out tipo);
                        }
                        else if (line == objClassificationKey)
                        {
                            clsname = sreader.ReadLine();
                            clsstyle = sreader.ReadLine();
                            clscode = sreader.ReadLine();
                        }
                        else if (line == objMaterialKey)
                        {
                            material = sreader.ReadLine();
                        }
                        else
                        {
                            // add a point to the subsection
                            var data = line.Split(separator, StringSplitOptions.RemoveEmptyEntries).ToList();
                            // Lines that do not split into exactly two fields, including empty
                            // lines and unknown keywords, are ignored. A field that fails to parse
                            // becomes 0.
                            if (data.Count == 2)
                            {
                                double dvalue = 0;
                                double dvalue2 = 0;
                                double.TryParse(data[0], out dvalue);
                                double.TryParse(data[1], out dvalue2);

                                currentSection.Points.Add(new DataPoint(dvalue, dvalue2));
                            }
                        }
                    }
                    // guardar a mais recente
                    if (state == STATE.OPEN)
                        CurrentMainOpenSections.Add(currentSection);
                    else if (state == STATE.CLOSED)
                        CurrentMainClosedSections.Add(currentSection);
                    else if (state == STATE.HOLE)
                        CurrentHoleSections.Add(currentSection);

                    // configurar os dados da classificacao
                    CurrentMainOpenSections.ForEach(t => t.DefineObj(tipo, clsname, clsstyle, clscode, material));
                    CurrentMainClosedSections.ForEach(t => t.DefineObj(tipo, clsname, clsstyle, clscode, material));

                    sreader.Close();
                    ret = 1;
                }
                catch
                {
                    sreader.Close();
                    ret = 0;
                }

            }

            return ret;
        }

        // GRava tdas as seccoes para o ficheiro dado
        // com primazia given que as seccoes ja foram todas calculadas
        // e estao no(s) subsections
        public int SaveSection(string file)
        {
            int ret = 0;

            // overwrite

            var sw = new StreamWriter(file);

            if (sw != null)
            {
                try
                {

                    // escrever ref coordinates
                    sw.WriteLine(refCoordsKey);
                    if (HasRefPoint)
                        sw.WriteLine(RefPoint.X.ToString() + ";" + RefPoint.Y.ToString());
                    else
                        sw.WriteLine("");

                    // escrever as coordenadas
                    CurrentMainOpenSections.ForEach(e =>
                    {
                        //indicar  se é seccao main open ou closed, ou hole
                        sw.WriteLine(openKey);
                        // Escrever os pontos
                        e.Points.ForEach(p =>
                        {
                            sw.WriteLine(p.X.ToString() + ";" + p.Y.ToString());
                        });
                        if (e.HasRefPoint)
                        {
                            sw.WriteLine(refptKey);
                            sw.WriteLine(e.RefPointIndex.ToString());
                        }
                    });
                    CurrentMainClosedSections.ForEach(e =>
                    {
                        //indicar  se é seccao main open ou closed, ou hole
                        sw.WriteLine(closedKey);
                        // Escrever os pontos
                        e.Points.ForEach(p =>
                        {
                            sw.WriteLine(p.X.ToString() + ";" + p.Y.ToString());
                        });
                        if (e.HasRefPoint)
                        {
                            sw.WriteLine(refptKey);
                            sw.WriteLine(e.RefPointIndex.ToString());
                        }
                    });
                    CurrentHoleSections.ForEach(e =>
                    {
                        //indicar  se é seccao main open ou closed, ou hole
                        sw.WriteLine(holeKey);
                        // Escrever os pontos
                        e.Points.ForEach(p =>
                        {
                            sw.WriteLine(p.X.ToString() + ";" + p.Y.ToString());
                        });
                        if (e.HasRefPoint)
                        {
                            sw.WriteLine(refptKey);
                            sw.WriteLine(e.RefPointIndex.ToString());
                        }
                    });

                    // Passar os caracteristicas do objeto escolhido
                    var any = GetCurrentFirstValidSection() ?? new SubSection();
                    sw.WriteLine(objTypeKey);
                    sw.WriteLine(any.ObjType);

                    sw.WriteLine(objClassificationKey);
                    sw.WriteLine(any.ClsName);
                    sw.WriteLine(any.ClsStyle);
                    sw.WriteLine(any.ClsCode);

                    sw.WriteLine(objMaterialKey);
                    sw.WriteLine(any.Material);

                    sw.Close();
                    ret = 1;
                }
                catch
                {
                    sw.Close();
                    ret = 0;
                }
            }

            return ret;
        }
        public int AddSubFolder(string category)
        {
            int ret = 0;
            string fullpath = Folder + category;

            // An existing folder returns 0, the same value as a creation failure, so callers
            // cannot tell the two cases apart.
            if (Directory.Exists(fullpath))
            {
                return ret;
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(fullpath);
                    ret = 1;
                }
                catch
                {
                    ret = 0;
                }
            }
            return ret;
        }

        public void ReferenceCoordsToRefPoint()
        {
            // Preparar as cordenadas em relacao ao seu ponto de referencia local (ou geometrico)
            DataPoint aux = new DataPoint();
            // a prioridade eh da referencia geometrica
            if (HasRefPoint)
                aux = RefPoint;
            else
            {
                // Procurar o primeiro ponto com referencia geometrica declarada
                var sign = CurrentMainOpenSections.FirstOrDefault(t => t.HasRefPoint);

                if (sign != null)
                {
                    aux = sign.GetRefPoint();
                }
                else
                {
                    // intersper closed
                    var sign1 = CurrentMainClosedSections.FirstOrDefault(t => t.HasRefPoint);
                    if (sign1 != null)
                    {
                        aux = sign1.GetRefPoint();
                    }
                    else
                    {
                        // A hole's reference is used only when no open or closed section has one.
                        var sign2 = CurrentHoleSections.FirstOrDefault(t => t.HasRefPoint);
                        if (sign2 != null)
                        {
                            aux = sign2.GetRefPoint();
                        }
                    }
                }
            }

            foreach (var item in CurrentMainOpenSections)
            {
                for (int i = 0; i < item.Points.Count; i++)
                {
                    double x = item.Points[i].X - aux.X;
                    double y = item.Points[i].Y - aux.Y;
                    item.Points[i] = new DataPoint(x, y);
                }
            }

            foreach (var item in CurrentMainClosedSections)
            {
                for (int i = 0; i < item.Points.Count; i++)
                {
                    double x = item.Points[i].X - aux.X;
                    double y = item.Points[i].Y - aux.Y;
                    item.Points[i] = new DataPoint(x, y);
                }
            }

            foreach (var item in CurrentHoleSections)
            {
                for (int i = 0; i < item.Points.Count; i++)
                {
                    double x = item.Points[i].X - aux.X;
                    double y = item.Points[i].Y - aux.Y;
                    item.Points[i] = new DataPoint(x, y);
                }
            }
        }

        public void DefineSubsections(int tipo, string clasName, string clasStyle, string clasCode, string mat)
        {
            CurrentMainOpenSections.ForEach(t=> t.DefineObj(tipo, clasName, clasStyle, clasCode, mat));
            CurrentMainClosedSections.ForEach(t => t.DefineObj(tipo, clasName, clasStyle, clasCode, mat));
        }
        #endregion


    }
    #endregion


    /// <summary>
    /// Holds one outline as a list of points plus an optional index of its reference point, along
    /// with the classification data shared by the element.
    /// </summary>
    public class SubSection
    {
        #region Campos

        private List<DataPoint> points = new List<DataPoint>();

        private bool hasRefPoint = false;
        //indice do Ponto de referencia
        private int refPointIndex = -1;

        // Metodos de entrada e saida dos pontos
        public List<DataPoint> Points
        {
            get { return points; }
            set { points = value; }
        }

        // Metodos de entrada e saida do booleano indicando a existencia do Ponto references
        public bool HasRefPoint
        {
            get { return hasRefPoint; }
            set { hasRefPoint = value; }
        }

        // Metodos de entrada e saida do indice do Ponto de referencia
        public int RefPointIndex
        {
            get { return refPointIndex; }
            set { refPointIndex = value; }
        }

        // DADOS DA CLASSIFICACAO
        private int objType = 0;
        private string clsName = "";
        private string clsStyle = "";
        private string clsCode = "";
        private string material = "";

        public int ObjType
        {
            get { return objType; }
            set { objType = value; }
        }
        public string ClsName
        {
            get { return clsName; }
            set { clsName = value; }
        }
        public string ClsStyle
        {
            get { return clsStyle; }
            set { clsStyle = value; }
        }
        public string ClsCode
        {
            get { return clsCode; }
            set { clsCode = value; }
        }
        public string Material
        {
            get { return material; }
            set { material = value; }
        }

        // HANDLE TEMPORARIO

        public String TempHandle { get; set; }

        #endregion





        #region Metodos GETICS/SETICS
        /// <summary>
        /// Returns (0,0) for an empty outline and points[0] whenever the stored index is absent or
        /// out of range.
        /// </summary>
        public DataPoint GetRefPoint()
        {
            // Devolver o ponto de referencia no varrimento de referencia
            // Caso nao seja valido devolver caso particular
            //      caso apenas exista 1 ponto, devolver esse ponto

            // Caso nao seja valida nenhuma retornar (0,0)
            //      caso i valido devolve esse ponto

            if (points.Count == 0)
                return new DataPoint(0, 0);

            // Index must be strictly below Count - 1, so a reference index pointing at the last
            // point is not used and the first point is returned instead. With 4 points, indices 0,
            // 1 and 2 are honoured and index 3 falls back to points[0].
            if (hasRefPoint && refPointIndex >= 0 && refPointIndex < points.Count - 1)
                return points[refPointIndex];

            return points[0];
        }



        #endregion

        // Definicao do objeto
        public void DefineObj(int tipo, string clasName, string clasStyle, string clasCode, string mat)
        {
            objType = tipo;
            ClsName = clasName;
            ClsStyle = clasStyle;
            ClsCode = clasCode;
            material = mat;
        }
    }
}
