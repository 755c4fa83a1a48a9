/*
 * Loads a SWMM network into the manager, either as the active model or as the comparison scenario,
 * and then reads its simulation results. The input is parsed by a Swmm object, and each gage,
 * node, link and subcatchment is wrapped and stored by id in dictionaries picked by the scenario
 * flag. The active model also gets its time series, curves, transects and report-period count; the
 * scenario gets only its period count. If the hot file exists, the engine and output file are
 * opened and per-period results are read for each node, link and subcatchment. Both are then
 * closed and a status flag is set from the engine version. Returns 0 on a parse error, 1 when the
 * hot file is missing, and otherwise the engine version.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using static SwmmEngine.SwmmManager;
using System.Linq;
using System.Text;

namespace SwmmEngine
{
    public partial class SwmmManager
    {

        /// <summary>
        /// NoInlining keeps the JIT from inlining this method into its callers, so it always
        /// appears as its own frame. The result is 0, 1 or the engine version read below, and
        /// callers can tell the three outcomes apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LoadSwmmStructure(bool scenario = false)
        {
            // These three codes are the first argument to GetSwmmResult and say which object class
            // a result belongs to.
            const int subcResultType = 0;
            const int nodeResultType = 1;
            const int linkResultType = 2;
            // Pollutant variables come after each class's fixed result variables. The variable
            // index is this start plus the pollutant's position, so the second pollutant (pollut =
            // 1) at a node reads variable 7.
            const int subcPollutStart = 8;
            const int nodePollutStart = 6;
            const int linkPollutStart = 5;
            // An engine below this value still has its objects named and link geometry read, but
            // every per-period result loop is skipped.
            const int minEngineVersion = 50013;
            // Used both as the StringBuilder capacity and as the buffer size passed to
            // swmm_getName.
            const int nameSize = 64;

            string inputFile;
            string outputFile;
            string hotFile;

            Swmm tempswmm;

            Reset(false, scenario, true);

            if (!scenario)
            {
                // The raw input text and the optional report text are read only for the active
                // model; a scenario load leaves both untouched.
                inpTextContent = File.ReadAllText(inpFilePath);

                if (File.Exists(reportFilePath))
                    compareLabel = File.ReadAllText(reportFilePath);
            }

            if (scenario)
                tempswmm = compModel;
            else
                tempswmm = activeModel;

            Dictionary<string, SwmmNode> nodes;
            Dictionary<string, SwmmLink> links;
            Dictionary<string, SwmmSubc> subcs;

            // Scenario mode fills the Comp* dictionaries and uses the compare paths; otherwise the
            // main dictionaries and paths are used. Dictionary.Add below throws ArgumentException
            // on an id that is already present, so the chosen dictionaries must be empty when
            // filling starts.
            if (scenario)
            {
                nodes = CompNodes;
                links = CompLinks;
                subcs = CompSubcs;

                inputFile = compareTempPath;
                outputFile = commandText;
                hotFile = compareBackupPath;
            }
            else
            {
                nodes = Nodes;
                links = Links;
                subcs = Subcs;

                inputFile = auxiliaryText;
                outputFile = resultFilePath;
                hotFile = outputFilePath;
            }


            // A nonzero ReadInp result shows the parser's error text and returns 0 before any
            // object is added.
            if (tempswmm.ReadInp(inputFile) != 0)
            {
                MessageBox.Show(tempswmm.Error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }

            // Profiles and Opt are replaced in both modes, so a scenario load overwrites the
            // values taken from the active model.
            Profiles = tempswmm.Profiles;
            Opt = tempswmm.RunOptions;

            if (!scenario)
            {
                // Gages are wrapped only for the active model. Position stays null when no symbol
                // names the gage.
                foreach (RainGage Gage in tempswmm.RainGages)
                {
                    SwmmRaingage swmmRaingage = new SwmmRaingage();
                    swmmRaingage.GAGE = Gage;
                    swmmRaingage.Position = tempswmm.Symbols.FirstOrDefault(x => x.Gage == Gage.Id);
                    Raingages.Add(Gage.Id, swmmRaingage);
                }
            }

            // All four node kinds share one dictionary, so an id repeated across junctions,
            // dividers, outfalls or storages makes Add throw. Here, unlike the other node kinds,
            // Position is left null when no coordinate matches.
            foreach (Junction Node in tempswmm.Junctions)
            {
                SwmmNode tmpNode = new SwmmNode();
                tmpNode.NODE = Node;
                tmpNode.Position = tempswmm.NodeCoordinates.FirstOrDefault(x => x.Id == Node.Id);
                tmpNode.SetNodeType((int)errors.Junction);
                // INFLOW and DryWeather stay null when no entry names this node.
                tmpNode.INFLOW = tempswmm.Inflows.FirstOrDefault(x => x.Node == Node.Id) ?? null;
                tmpNode.DryWeather = tempswmm.DryWfs.FirstOrDefault(x => x.Node == Node.Id) ?? null;

                nodes.Add(Node.Id, tmpNode);
            }

            // Dividers, outfalls and storages get an empty NodeCoordinate when no coordinate
            // matches, so their Position is never null.
            foreach (Divider Node in tempswmm.Dividers)
            {
                SwmmNode tmpNode = new SwmmNode();
                tmpNode.NODE = Node;
                tmpNode.Position = tempswmm.NodeCoordinates.FirstOrDefault(x => x.Id == Node.Id) ?? new NodeCoordinate();
                tmpNode.SetNodeType((int)errors.Divider);
                tmpNode.INFLOW = tempswmm.Inflows.FirstOrDefault(x => x.Node == Node.Id) ?? null;
                tmpNode.DryWeather = tempswmm.DryWfs.FirstOrDefault(x => x.Node == Node.Id) ?? null;
                nodes.Add(Node.Id, tmpNode);
            }

            foreach (Outfall Node in tempswmm.Outfalls)
            {
                SwmmNode tmpNode = new SwmmNode();
                tmpNode.NODE = Node;
                tmpNode.Position = tempswmm.NodeCoordinates.FirstOrDefault(x => x.Id == Node.Id) ?? new NodeCoordinate();
                tmpNode.SetNodeType((int)errors.Outfall);
                tmpNode.INFLOW = tempswmm.Inflows.FirstOrDefault(x => x.Node == Node.Id) ?? null;
                tmpNode.DryWeather = tempswmm.DryWfs.FirstOrDefault(x => x.Node == Node.Id) ?? null;
                nodes.Add(Node.Id, tmpNode);
            }

            foreach (Storage Node in tempswmm.Storages)
            {
                SwmmNode tmpNode = new SwmmNode
                {
                    NODE = Node,
                    Position = tempswmm.NodeCoordinates.FirstOrDefault(x => x.Id == Node.Id) ?? new NodeCoordinate()
                };
                tmpNode.SetNodeType((int)errors.Storage);
                tmpNode.INFLOW = tempswmm.Inflows.FirstOrDefault(x => x.Node == Node.Id) ?? null;
                tmpNode.DryWeather = tempswmm.DryWfs.FirstOrDefault(x => x.Node == Node.Id) ?? null;
                nodes.Add(Node.Id, tmpNode);
            }

            // Conduits, pumps, weirs, orifices and outlets go into one dictionary keyed by link
            // id.
            foreach (Conduit Line in tempswmm.Conduits)
            {
                SwmmLink tmpLine = new SwmmLink
                {
                    LINK = Line
                };
                // LinkVerts holds key/value pairs. When no key matches, FirstOrDefault returns the
                // default pair whose Value is null, and the ?? then supplies an empty
                // LinkVertices.
                tmpLine.Vertices = tempswmm.LinkVerts.FirstOrDefault(x => x.Key == Line.Id).Value ?? new LinkVertices();
                tmpLine.SetLinkType((int)errors.Conduit);
                tmpLine.XSECTION = tempswmm.Xsections.FirstOrDefault(x => x.Id == Line.Id) ?? null;
                links.Add(Line.Id, tmpLine);
            }

            // Pumps get no XSECTION, so it keeps the SwmmLink default.
            foreach (Pump Line in tempswmm.Pumps)
            {
                SwmmLink tmpLine = new SwmmLink
                {
                    LINK = Line
                };
                tmpLine.Vertices = tempswmm.LinkVerts.FirstOrDefault(x => x.Key == Line.Id).Value ?? new LinkVertices();
                tmpLine.SetLinkType((int)errors.Pump);
                links.Add(Line.Id, tmpLine);
            }

            foreach (Weir Line in tempswmm.Weirs)
            {
                SwmmLink tmpLine = new SwmmLink
                {
                    LINK = Line
                };
                tmpLine.Vertices = tempswmm.LinkVerts.FirstOrDefault(x => x.Key == Line.Id).Value ?? new LinkVertices();
                tmpLine.SetLinkType((int)errors.Weir);
                // Weirs, orifices and outlets look up a cross-section by link id the same way
                // conduits do, and it stays null when none matches.
                tmpLine.XSECTION = tempswmm.Xsections.FirstOrDefault(x => x.Id == Line.Id) ?? null;
                links.Add(Line.Id, tmpLine);
            }

            foreach (Orifice Line in tempswmm.Orifices)
            {
                SwmmLink tmpLine = new SwmmLink
                {
                    LINK = Line
                };
                tmpLine.Vertices = tempswmm.LinkVerts.FirstOrDefault(x => x.Key == Line.Id).Value ?? new LinkVertices();
                tmpLine.SetLinkType((int)errors.Orifice);
                tmpLine.XSECTION = tempswmm.Xsections.FirstOrDefault(x => x.Id == Line.Id) ?? null;
                links.Add(Line.Id, tmpLine);
            }

            foreach (Outlet Line in tempswmm.Outlets)
            {
                SwmmLink tmpLine = new SwmmLink
                {
                    LINK = Line
                };
                tmpLine.Vertices = tempswmm.LinkVerts.FirstOrDefault(x => x.Key == Line.Id).Value ?? new LinkVertices();
                tmpLine.SetLinkType((int)errors.Outlet);
                tmpLine.XSECTION = tempswmm.Xsections.FirstOrDefault(x => x.Id == Line.Id) ?? null;
                links.Add(Line.Id, tmpLine);
            }

            // Polygons use the same default-pair fallback as link vertices. The curve number,
            // subarea, Horton and Green-Ampt entries each stay null when none names the
            // subcatchment.
            foreach (Subcatchment subc in tempswmm.Subcatchments)
            {
                SwmmSubc tmpsubc = new SwmmSubc();

                tmpsubc.SUBC = subc;

                tmpsubc.Vertices = tempswmm.SubcPolygons.FirstOrDefault(x => x.Key == subc.Id).Value ?? new SubcPolygon();
                tmpsubc.CurveNumberValue = tempswmm.CurveNumbers.FirstOrDefault(x => x.Subc == subc.Id) ?? null;
                tmpsubc.SUBAREA = tempswmm.SubAreas.FirstOrDefault(x => x.Subc == subc.Id) ?? null;
                tmpsubc.HORTON = tempswmm.Hortons.FirstOrDefault(x => x.Subc == subc.Id) ?? null;
                tmpsubc.GAMPT = tempswmm.GreenAmpts.FirstOrDefault(x => x.Subc == subc.Id) ?? null;
                // Every subcatchment takes the single infiltration method from the run options.
                tmpsubc.InfilMethod = tempswmm.RunOptions.INFILTRATION;

                subcs.Add(subc.Id, tmpsubc);
            }

            if (scenario == false)
            {
                // START/END date and time are joined into DateTimes. REPORT_STEP is parsed the
                // same way with an empty time part, and only its Hour, Minute and Second are used.
                DateTime temporalAux1 = (UsefulFunc.Date.ChangeToDateTime(tempswmm.RunOptions.START_DATE, " ", tempswmm.RunOptions.START_TIME, "/"));
                DateTime temporalAux2 = (UsefulFunc.Date.ChangeToDateTime(tempswmm.RunOptions.END_DATE, " ", tempswmm.RunOptions.END_TIME, "/"));
                DateTime temporalAux3 = (UsefulFunc.Date.ChangeToDateTime(tempswmm.RunOptions.REPORT_STEP, " ", "", "/"));

                // The step is turned into hours and then days. For example, a 00:15:00 step gives
                // 0.25 h, which is 0.0104167 days, so a one-day run gives 96 periods. The values
                // are doubles, so a zero step yields Infinity rather than an exception.
                double reportStepDays = temporalAux3.Hour + temporalAux3.Minute / 60d + temporalAux3.Second / 3600d;
                reportStepDays = reportStepDays / 24;

                inpPeriodCount = (temporalAux2 - temporalAux1).TotalDays / reportStepDays;


                // Time series, curves and transects are copied only for the active model.
                // Transects are keyed by the wrapper's Name, not by a dictionary key from the
                // parser.
                foreach (KeyValuePair<string, TimeSerie> serie in tempswmm.TimeSeries)
                {
                    SwmmTimeSerie auxSerie = new SwmmTimeSerie(serie.Value);
                    Timeseries.Add(serie.Key, auxSerie);
                }

                foreach (KeyValuePair<string, Curve> curve in tempswmm.Curves)
                {
                    SwmmCurve auxcurve = new SwmmCurve(curve.Value);
                    Curves.Add(curve.Key, auxcurve);
                }

                foreach (CurveTransects curveTrans in tempswmm.Transects)
                {
                    SwmmTransect auxurveTrans = new SwmmTransect(curveTrans);
                    Transects.Add(auxurveTrans.Name, auxurveTrans);
                }
            }
            else
            {
                // The scenario computes only its own period count, using the same formula as the
                // active model.
                DateTime UICStartDate = UsefulFunc.Date.ChangeToDateTime(tempswmm.RunOptions.START_DATE, " ", tempswmm.RunOptions.START_TIME, "/");
                DateTime UICFinalDate = UsefulFunc.Date.ChangeToDateTime(tempswmm.RunOptions.END_DATE, " ", tempswmm.RunOptions.END_TIME, "/");
                DateTime UICRepotDate = UsefulFunc.Date.ChangeToDateTime(tempswmm.RunOptions.REPORT_STEP, " ", "", "/"); ;

                double scenarioStepDays = (UICRepotDate.Hour + UICRepotDate.Minute / 60d + UICRepotDate.Second / 3600d) / 24;

                scenarioPeriodCount = (UICFinalDate - UICStartDate).TotalDays / scenarioStepDays;
            }

            // A missing hot file ends the load with the structure filled but no results read and
            // neither status flag changed.
            if (!File.Exists(hotFile))
                return 1;

            // The engine must be opened before any count, name or value query, and the output file
            // must be open before GetSwmmResult is called. Both are closed after the three result
            // loops, in reverse order.
            swmm_open(inputFile, outputFile, hotFile);


            OpenSwmmOutFile(hotFile);

            // The version number becomes both the return value and the gate for reading results.
            runStatus = swmm_getVersion();

            // The period time below is StartDateNumber + i * reportStepTime / 86400, so
            // reportStepTime is treated as seconds. For example, 900 s and i = 4 give 3600 /
            // 86400, which is 0.0417 day after the start number.
            simulationStartTime = swmm_getValue(6, 0);
            StartDateNumber = swmm_getValue(0, 0);
            reportStepTime = swmm_getValue(5, 0);

            // endTime is the inclusive upper bound of the period loops, which start at 1.
            // currentTime, cast to int, is the number of pollutant values read per period.
            GetOutParameter(0, out endTime);
            GetOutParameter(5, out currentTime);

            StringBuilder nameBuilder;

            int nObjects;

            int i;

            int ordObj;

            string ID;

            float tempFloat;

            DateTime Date = new DateTime();

            SwmmNodeResult result;

            SwmmSubcResult subcResult;

            SwmmLinkResult linkResult;

            int pollut;

            // Objects are walked by engine index. Because ordObj indexes results, it must be the
            // engine's ordinal, not a position in the dictionary. Engine names with no matching
            // parsed node are skipped.
            nObjects = swmm_getCount((int)swmm_Object.swmm_NODE);
            for (ordObj = 0; ordObj < nObjects; ordObj++)
            {
                // A fresh builder is made for each object so that no earlier name is left in the
                // buffer.
                nameBuilder = new StringBuilder(nameSize);
                swmm_getName((int)swmm_Object.swmm_NODE, ordObj, nameBuilder, nameSize);

                ID = nameBuilder.ToString();

                if (!nodes.ContainsKey(ID))
                    continue;

                SwmmNode node = nodes[ID];

                if (runStatus < minEngineVersion)
                    continue;

                for (i = 1; i <= endTime; i++)
                {
                    result = new SwmmNodeResult();

                    // Each result is stamped with its period time computed from the engine's start
                    // number and step.
                    GetFormattedDateTime(StartDateNumber + i * reportStepTime / 86400d, out Date);
                    result.Time = Date;

                    GetSwmmResult(nodeResultType, ordObj, (int)swmm_NODE_RESUL.DEPTH, i, out tempFloat);
                    result.Depth = tempFloat;



                    GetSwmmResult(nodeResultType, ordObj, (int)swmm_NODE_RESUL.HEAD, i, out tempFloat);
                    result.Head = tempFloat;


                    GetSwmmResult(nodeResultType, ordObj, (int)swmm_NODE_RESUL.VOLUME, i, out tempFloat);
                    result.Volume = tempFloat;


                    GetSwmmResult(nodeResultType, ordObj, (int)swmm_NODE_RESUL.LATFLOW, i, out tempFloat);
                    result.LatFlow = tempFloat;



                    GetSwmmResult(nodeResultType, ordObj, (int)swmm_NODE_RESUL.TOTALFLOW, i, out tempFloat);
                    result.TotFlow = tempFloat;


                    GetSwmmResult(nodeResultType, ordObj, (int)swmm_NODE_RESUL.OVERFLOW, i, out tempFloat);
                    result.OverFlow = tempFloat;

                    // Pollutant values are appended in pollutant order, so C_Poll[k] holds
                    // pollutant k. tempFloat is reset to 0 before each read.
                    for (pollut = 0; pollut < (int)currentTime; pollut++)
                    {
                        tempFloat = 0f;
                        GetSwmmResult(nodeResultType, ordObj, nodePollutStart + pollut, i, out tempFloat);
                        result.C_Poll.Add(tempFloat);
                    }
                    // Results are appended, so a node that already holds results keeps them and
                    // gets the new periods after them.
                    node.Results.Add(result);
                }
            }

            // Link results follow the same index, name and version rules as nodes.
            nObjects = swmm_getCount((int)swmm_Object.swmm_LINK);
            for (ordObj = 0; ordObj < nObjects; ordObj++)
            {
                nameBuilder = new StringBuilder(nameSize);
                swmm_getName((int)swmm_Object.swmm_LINK, ordObj, nameBuilder, nameSize);

                ID = nameBuilder.ToString();

                if (!links.ContainsKey(ID))
                    continue;

                SwmmLink link = links[ID];

                // Slope and full depth are read before the version check, so links get them even
                // when results are skipped. They are rounded to 5 and 3 decimals.
                link.Slope = Math.Round(swmm_getValue(404, ordObj), 5);
                link.FullDepth = Math.Round(swmm_getValue(405, ordObj), 3);

                if (runStatus < minEngineVersion)
                    continue;

                for (i = 1; i <= endTime; i++)
                {
                    linkResult = new SwmmLinkResult();

                    GetFormattedDateTime(StartDateNumber + i * reportStepTime / 86400d, out Date);
                    linkResult.Time = Date;

                    GetSwmmResult(linkResultType, ordObj, (int)swmm_LINK_RESULT.DEPTH, i, out tempFloat);

                    linkResult.Depth = tempFloat;


                    GetSwmmResult(linkResultType, ordObj, (int)swmm_LINK_RESULT.FLOW, i, out tempFloat);
                    linkResult.Flow = tempFloat;


                    GetSwmmResult(linkResultType, ordObj, (int)swmm_LINK_RESULT.VELOCITY, i, out tempFloat);
                    linkResult.Velocity = tempFloat;


                    GetSwmmResult(linkResultType, ordObj, (int)swmm_LINK_RESULT.VOLUME, i, out tempFloat);
                    linkResult.Volume = tempFloat;


                    GetSwmmResult(linkResultType, ordObj, (int)swmm_LINK_RESULT.CAPACITY, i, out tempFloat);

                    linkResult.Capacity = tempFloat;

                    // Link pollutant variables start at linkPollutStart. With two pollutants,
                    // variables 5 and 6 are read for each period.
                    for (pollut = 0; pollut < (int)currentTime; pollut++)
                    {
                        tempFloat = 0f;
                        GetSwmmResult(linkResultType, ordObj, linkPollutStart + pollut, i, out tempFloat);
                        linkResult.C_Poll.Add(tempFloat);
                    }

                    link.Results.Add(linkResult);

                }
            }

            // Subcatchments are read the same way, with seven fixed variables and pollutants
            // starting at subcPollutStart.
            nObjects = swmm_getCount((int)swmm_Object.swmm_SUBCATCH);
            for (ordObj = 0; ordObj < nObjects; ordObj++)
            {
                nameBuilder = new StringBuilder(nameSize);
                swmm_getName((int)swmm_Object.swmm_SUBCATCH, ordObj, nameBuilder, nameSize);

                ID = nameBuilder.ToString();

                if (!subcs.ContainsKey(ID))
                    continue;

                SwmmSubc subcatchment = subcs[ID];

                if (runStatus < minEngineVersion)
                    continue;

                for (i = 1; i <= endTime; i++)
                {
                    subcResult = new SwmmSubcResult();

                    GetFormattedDateTime(StartDateNumber + i * reportStepTime / 86400d, out Date);
                    subcResult.Time = Date;

                    GetSwmmResult(subcResultType, ordObj, (int)swmm_SUBC_RESULT.RAINFALL, i, out tempFloat);
                    subcResult.Rainfall = tempFloat;

                    GetSwmmResult(subcResultType, ordObj, (int)swmm_SUBC_RESULT.RUNOFF, i, out tempFloat);
                    subcResult.Runoff = tempFloat;


                    GetSwmmResult(subcResultType, ordObj, (int)swmm_SUBC_RESULT.GW_FLOW, i, out tempFloat);
                    subcResult.GWOutflow = tempFloat;


                    GetSwmmResult(subcResultType, ordObj, (int)swmm_SUBC_RESULT.GW_ELEV, i, out tempFloat);
                    subcResult.GWTableElev = tempFloat;

                    GetSwmmResult(subcResultType, ordObj, (int)swmm_SUBC_RESULT.EVAP, i, out tempFloat);

                    subcResult.EvapLoss = tempFloat;

                    GetSwmmResult(subcResultType, ordObj, (int)swmm_SUBC_RESULT.INFIL, i, out tempFloat);
                    subcResult.InfilLoss = tempFloat;


                    GetSwmmResult(subcResultType, ordObj, (int)swmm_SUBC_RESULT.SNOW_DEPTH, i, out tempFloat);
                    subcResult.SnowDepth = tempFloat;

                    // Pollutant k of a subcatchment is read from variable 8 + k.
                    for (pollut = 0; pollut < (int)currentTime; pollut++)
                    {
                        tempFloat = 0f;
                        GetSwmmResult(subcResultType, ordObj, subcPollutStart + pollut, i, out tempFloat);
                        subcResult.C_Poll.Add(tempFloat);

                    }

                    subcatchment.Results.Add(subcResult);

                }
            }

            // The output file is closed before the engine, the reverse of the opening order.
            CloseSwmmOutFile();

            swmm_close();

            // The flag for the loaded side is set true only when results could be read. An older
            // engine gets a warning and the flag is cleared.
            if (runStatus >= minEngineVersion)
            {
                if (scenario)
                    hasCompareFiles = true;
                else
                    inpSimulated = true;
            }
            else
            {
                MessageBox.Show(null, "The installed SWMM engine version cannot provide the simulation results.", "SWMM", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                if (scenario)
                    hasCompareFiles = false;
                else
                    inpSimulated = false;
            }

            // The version is returned even when it is below the minimum, so callers can compare it
            // with that minimum.
            return runStatus;

        }

    }

}
