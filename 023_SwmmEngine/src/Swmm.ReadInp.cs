/*
 * Reads a sectioned text input file in one forward pass and fills the Swmm object's collections
 * and fields. A bracketed header line sets the current section. Each later data line is split into
 * whitespace tokens and passed to that section's reader. Two pieces of state live across lines:
 * the current section, and the currentDescription and transect fields. After the whole file is
 * read, the result comes from parsing the report file that sits next to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace SwmmEngine
{
    public partial class Swmm
    {
        /// <summary>
        /// Reads the input file in one pass, line by line, and returns what ParseReport returns for
        /// the matching ".rpt" file. On any exception while reading it stores the message and stack
        /// trace in Error and returns -1 without reading the report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadInp(string path)
        {
            // Lines that come before the first recognised header, and lines under an unrecognised
            // header, are read while this is NONE. The switch then sends them to the default
            // branch, where they are ignored.
            SWMM_INP_SECTION section = SWMM_INP_SECTION.NONE;
            string line = "";
            // Space and tab are the only field separators. With RemoveEmptyEntries, runs of them
            // collapse, so "J1   10.5\t0" gives the tokens ["J1","10.5","0"].
            string[] tokensRaw = new string[] { " ", "\t" };
            // The file is opened before the try block. A missing or unreadable path therefore
            // throws to the caller, and Error is not set.
            StreamReader sr = File.OpenText(path);
            if (sr == null)
                return 0;
            try
            {
                // There is a single pass and no look-ahead. Each line either switches the section
                // or is handled under the section already in force, so the order of lines in the
                // file decides which reader sees them.
                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine();
                    // Headers are found with Contains, not by an exact match, so a header can have
                    // other text around it on the same line. The checks run in this order, and the
                    // first match wins.
                    if (line.Contains("[TITLE]"))
                    {
                        section = SWMM_INP_SECTION.TITLE;
                        continue;
                    }
                    if (line.Contains("[OPTIONS]"))
                    {
                        section = SWMM_INP_SECTION.OPTIONS;
                        continue;
                    }
                    if (line.Contains("[EVAPORATION]"))
                    {
                        section = SWMM_INP_SECTION.EVAPORATION;
                        continue;
                    }
                    // For the element sections (rain gages, subcatchments, nodes and links), the
                    // header clears currentDescription. Because of this, a ";" description line
                    // left over from an earlier section does not carry into the first element of a
                    // new one.
                    if (line.Contains("[RAINGAGES]"))
                    {
                        section = SWMM_INP_SECTION.RAINGAGE;
                        currentDescription = "";
                        continue;
                    }
                    if (line.Contains("[SUBCATCHMENTS]"))
                    {
                        section = SWMM_INP_SECTION.SUBCATCH;
                        currentDescription = "";
                        continue;
                    }
                    if (line.Contains("[SUBAREAS]"))
                    {
                        section = SWMM_INP_SECTION.SUBAREAS;
                        continue;
                    }
                    if (line.Contains("[INFILTRATION]"))
                    {
                        section = SWMM_INP_SECTION.INFILTRATION;
                        continue;
                    }
                    if (line.Contains("[JUNCTIONS]"))
                    {
                        section = SWMM_INP_SECTION.JUNCTIONS;
                        currentDescription = "";
                        continue;
                    }
                    if (line.Contains("[OUTFALLS]"))
                    {
                        section = SWMM_INP_SECTION.OUTFALLS;
                        currentDescription = "";
                        continue;
                    }
                    if (line.Contains("[DIVIDERS]"))
                    {
                        section = SWMM_INP_SECTION.DIVIDERS;
                        currentDescription = "";
                        continue;
                    }
                    if (line.Contains("[STORAGE]"))
                    {
                        section = SWMM_INP_SECTION.STORAGE;
                        currentDescription = "";
                        continue;
                    }
                    if (line.Contains("[CONDUITS]"))
                    {
                        section = SWMM_INP_SECTION.CONDUITS;
                        currentDescription = "";
                        continue;
                    }
                    if (line.Contains("[PUMPS]"))
                    {
                        section = SWMM_INP_SECTION.PUMPS;
                        currentDescription = "";
                        continue;
                    }
                    if (line.Contains("[ORIFICES]"))
                    {
                        section = SWMM_INP_SECTION.ORIFICES;
                        currentDescription = "";
                        continue;
                    }
                    if (line.Contains("[WEIRS]"))
                    {
                        section = SWMM_INP_SECTION.WEIRS;
                        currentDescription = "";
                        continue;
                    }
                    if (line.Contains("[OUTLETS]"))
                    {
                        section = SWMM_INP_SECTION.OUTLETS;
                        currentDescription = "";
                        continue;
                    }
                    if (line.Contains("[XSECTIONS]"))
                    {
                        section = SWMM_INP_SECTION.XSECTIONS;
                        continue;
                    }
                    if (line.Contains("[INFLOWS]"))
                    {
                        section = SWMM_INP_SECTION.INFLOWS;
                        continue;
                    }
                    if (line.Contains("[DWF]"))
                    {
                        section = SWMM_INP_SECTION.DWF;
                        continue;
                    }
                    if (line.Contains("[TRANSECTS]"))
                    {
                        section = SWMM_INP_SECTION.TRANSECTS;
                        continue;
                    }
                    if (line.Contains("[LOSSES]"))
                    {
                        section = SWMM_INP_SECTION.LOSSES;
                        continue;
                    }
                    if (line.Contains("[CURVES]"))
                    {
                        section = SWMM_INP_SECTION.CURVES;
                        continue;
                    }
                    if (line.Contains("[TIMESERIES]"))
                    {
                        section = SWMM_INP_SECTION.TIMESERIES;
                        continue;
                    }
                    if (line.Contains("[REPORT]"))
                    {
                        section = SWMM_INP_SECTION.REPORT;
                        continue;
                    }
                    if (line.Contains("[TAGS]"))
                    {
                        section = SWMM_INP_SECTION.TAGS;
                        continue;
                    }
                    if (line.Contains("[MAP]"))
                    {
                        section = SWMM_INP_SECTION.MAPS;
                        continue;
                    }
                    if (line.Contains("[COORDINATES]"))
                    {
                        section = SWMM_INP_SECTION.COORDS;
                        continue;
                    }
                    if (line.Contains("[VERTICES]"))
                    {
                        section = SWMM_INP_SECTION.VERTICES;
                        continue;
                    }
                    // This is the only header that is also accepted in mixed case; the others must
                    // be upper case.
                    if (line.Contains("[Polygons]") || line.Contains("[POLYGONS]"))
                    {
                        section = SWMM_INP_SECTION.POLYGONS;
                        continue;
                    }
                    if (line.Contains("[SYMBOLS]"))
                    {
                        section = SWMM_INP_SECTION.SYMBOLS;
                        continue;
                    }
                    if (line.Contains("[PROFILES]"))
                    {
                        section = SWMM_INP_SECTION.PROFILE;
                        continue;
                    }
                    // This is the catch-all for any other bracketed header. It has to come after
                    // the specific checks. It sets NONE so that lines under the unknown section
                    // are skipped, instead of being passed to the previous section's reader.
                    if (line.Contains("[") && line.EndsWith("]"))
                    {
                        section = SWMM_INP_SECTION.NONE;
                        continue;
                    }
                    // Only an empty line, or a line that is exactly one space or one tab, counts
                    // as blank. A blank line ends any transect that is being built, whatever the
                    // current section is, and adds it to Transects. Every line that gets past this
                    // point is non-empty, so the line[0] checks below do not go out of range.
                    if (line == " " || line == "\t" || line == "")
                    {
                        if (transect != null)
                        {
                            Transects.Add(transect);
                            transect = null;
                        }
                        continue;
                    }

                    // The line is tokenised once, before the switch. Every section reader gets the
                    // same tokens, except PROFILE, which splits the raw line in its own way.
                    var tokens = line.Split(tokensRaw, StringSplitOptions.RemoveEmptyEntries);
                    switch (section)
                    {
                        // Throughout the switch, any line that contains ";;" anywhere is skipped
                        // as a column-heading comment.
                        case SWMM_INP_SECTION.TITLE:
                            if (!line.Contains(";;"))
                            {
                                // Title lines are joined with a single space. Two lines "Storm A"
                                // and "Run 2" give the Title "Storm A Run 2".
                                if (Title == "")
                                    Title = line;
                                else
                                    Title = Title + " " + line;
                            }
                            break;
                        // Options lines are passed on whole as tokens, and no ";" check is made
                        // here. A single-";" comment line would therefore reach ReadOptions.
                        case SWMM_INP_SECTION.OPTIONS:
                            if (!line.Contains(";;"))
                                ReadOptions(tokens);
                            break;
                        case SWMM_INP_SECTION.RAINGAGE:
                            if (!line.Contains(";;"))
                            {
                                // A line that starts with a single ";" is a description, not data.
                                // It is kept in the shared currentDescription field instead of
                                // being parsed.
                                if (line[0] != ';')
                                    ReadRainGage(tokens);
                                else
                                    currentDescription = currentDescription + line.Substring(1) + " ";
                            }
                            break;
                        // The element sections that follow all use the same branching. A leading
                        // ";" stores the description, and any other line goes to that section's
                        // reader. Some cases test == and others !=, but each one picks the same
                        // outcome.
                        case SWMM_INP_SECTION.SUBCATCH:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] != ';')
                                    ReadSubcatchment(tokens);
                                else
                                    currentDescription = line.Substring(1) + " ";
                            }
                            break;
                        case SWMM_INP_SECTION.SUBAREAS:
                            if (!line.Contains(";;"))
                                ReadSubArea(tokens);
                            break;
                        case SWMM_INP_SECTION.INFILTRATION:
                            if (!line.Contains(";;"))
                                ReadInfiltration(tokens);
                            break;
                        case SWMM_INP_SECTION.JUNCTIONS:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] != ';')
                                    ReadJunction(tokens);
                                else
                                    currentDescription = line.Substring(1) + " ";
                            }
                            break;
                        case SWMM_INP_SECTION.OUTFALLS:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] != ';')
                                    ReadOutfall(tokens);
                                else
                                    currentDescription = line.Substring(1) + " ";
                            }
                            break;
                        case SWMM_INP_SECTION.DIVIDERS:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] != ';')
                                    ReadDivider(tokens);
                                else
                                    currentDescription = line.Substring(1) + " ";
                            }
                            break;
                        // Storage, conduits, pumps, weirs and orifices check the ";" case first.
                        // The result is the same as in the sections above.
                        case SWMM_INP_SECTION.STORAGE:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] == ';')
                                    currentDescription = line.Substring(1) + " ";
                                else
                                    ReadStorage(tokens);
                            }
                            break;
                        case SWMM_INP_SECTION.CONDUITS:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] == ';')
                                    currentDescription = line.Substring(1) + " ";
                                else
                                    ReadConduit(tokens);
                            }
                            break;
                        case SWMM_INP_SECTION.PUMPS:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] == ';')
                                    currentDescription = line.Substring(1) + " ";
                                else
                                    ReadPump(tokens);
                            }
                            break;
                        case SWMM_INP_SECTION.WEIRS:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] == ';')
                                    currentDescription = line.Substring(1) + " ";
                                else
                                    ReadWeir(tokens);
                            }
                            break;
                        case SWMM_INP_SECTION.ORIFICES:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] == ';')
                                    currentDescription = line.Substring(1) + " ";
                                else
                                    ReadOrifice(tokens);
                            }
                            break;
                        case SWMM_INP_SECTION.OUTLETS:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] != ';')
                                    ReadOutlet(tokens);
                                else
                                    currentDescription = line.Substring(1) + " ";
                            }
                            break;
                        case SWMM_INP_SECTION.XSECTIONS:
                            if (!line.Contains(";;"))
                                ReadXsection(tokens);
                            break;
                        case SWMM_INP_SECTION.INFLOWS:
                            if (!line.Contains(";;"))
                                ParseInflow(tokens);
                            break;
                        case SWMM_INP_SECTION.DWF:
                            if (!line.Contains(";;"))
                                ParseDryWeather(tokens);
                            break;
                        // Transects are grouped into CurveTransects objects through the transect
                        // field, which lasts across lines. A group ends either on a ";" line here
                        // or on any blank line, and when it ends the group being built is added to
                        // Transects.
                        case SWMM_INP_SECTION.TRANSECTS:
                            if (!line.Contains(";;"))
                            {
                                // A line that is exactly ";" closes the transect in progress and
                                // creates a fresh CurveTransects object. Any other transect line,
                                // including one that starts with ";" followed by text, goes to
                                // ReadTransect.
                                if (line == ";" || line == "")
                                {
                                    if (transect != null && transect.Id.StartsWith(""))
                                        Transects.Add(transect);
                                    transect = new CurveTransects();
                                }
                                else
                                    ReadTransect(tokens);
                            }
                            break;
                        case SWMM_INP_SECTION.LOSSES:
                            if (!line.Contains(";;"))
                                ParseLinkLoss(tokens);
                            break;
                        case SWMM_INP_SECTION.CURVES:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] == ';')
                                    currentDescription = line.Substring(1) + " ";
                                else
                                    ParseCurve(tokens);
                            }
                            break;
                        case SWMM_INP_SECTION.TAGS:
                            if (!line.Contains(";;"))
                                ParseTag(tokens);
                            break;
                        case SWMM_INP_SECTION.TIMESERIES:
                            if (!line.Contains(";;"))
                            {
                                if (line[0] != ';')
                                    ParseTimeSeries(tokens);
                                else
                                    currentDescription = line.Substring(1) + " ";
                            }
                            break;
                        case SWMM_INP_SECTION.COORDS:
                            if (!line.Contains(";;"))
                                ParseNodeCoordinate(tokens);
                            break;
                        case SWMM_INP_SECTION.VERTICES:
                            if (!line.Contains(";;"))
                                ParseLinkVertices(tokens);
                            break;
                        case SWMM_INP_SECTION.POLYGONS:
                            if (!line.Contains(";;"))
                                ParseSubcPolygon(tokens);
                            break;
                        case SWMM_INP_SECTION.SYMBOLS:
                            if (!line.Contains(";;"))
                                ParseSymbolsPoint(tokens);
                            break;
                        // Only the DIMENSIONS line of the map section is parsed. Every other line
                        // there is ignored, and there is no ";;" filter.
                        case SWMM_INP_SECTION.MAPS:
                            if (line.Contains("DIMENSIONS"))
                                ParseBounds(tokens);
                            break;
                        case SWMM_INP_SECTION.PROFILE:
                            if (!line.Contains(";;"))
                            {
                                // Quote characters are treated as separators, so a profile name in
                                // quotes becomes one token as long as it has no spaces in it. A
                                // quoted name at the start of the line is taken whole, spaces
                                // included, as the key.
                                var userRaw = line.Split(new string[] { "\"", "\t", " " }, StringSplitOptions.RemoveEmptyEntries);
                                // In the unquoted form, for example "P1 C1 C2", the first token is
                                // the profile name and the rest are link ids.
                                var profileName = userRaw[0].Trim('"');
                                // open and close are the first two quote positions. When there are
                                // fewer than two quotes, close stays at -1 or below open, and the
                                // unquoted split above is used.
                                int open = line.IndexOf('"');
                                int close = open >= 0 ? line.IndexOf('"', open + 1) : -1;
                                // The quoted form is used only when nothing but whitespace comes
                                // before the first quote. For the line "\"Main Trunk\" C1 C2",
                                // open is 0 and close is 11, so profileName becomes "Main Trunk"
                                // and userRaw becomes ["Main Trunk","C1","C2"].
                                if (open >= 0 && close > open && line.Substring(0, open).Trim() == "")
                                {
                                    profileName = line.Substring(open + 1, close - open - 1);
                                    // Only the text after the closing quote is split to get the
                                    // link ids. This keeps the name's inner spaces from creating
                                    // extra tokens.
                                    var links = line.Substring(close + 1).Split(new string[] { "\"", "\t", " " }, StringSplitOptions.RemoveEmptyEntries);
                                    userRaw = new string[links.Length + 1];
                                    userRaw[0] = profileName;
                                    Array.Copy(links, 0, userRaw, 1, links.Length);
                                }
                                // A profile can span several lines with the same name. The first
                                // line creates the list, and later lines add their links to it in
                                // the order they appear in the file.
                                if (!Profiles.ContainsKey(profileName))
                                    Profiles.Add(profileName, new List<string>());
                                // Index 0 is the name, so the links start at 1. A line that has
                                // only a name still registers an empty profile.
                                for (int i = 1; i < userRaw.Length; i++)
                                    Profiles[profileName].Add(userRaw[i]);
                            }
                            break;
                        // EVAPORATION, the unknown sections and NONE all come here. Setting NONE
                        // keeps the lines that follow on this path until the next recognised
                        // header.
                        default:
                            section = SWMM_INP_SECTION.NONE;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Anything read before the failing line stays in the collections, because nothing
                // is rolled back. Only the report step is skipped.
                sr.Close();
                Error = ex.Message + "\r\n" + ex.StackTrace;
                return -1;
            }
            sr.Close();
            // The report path comes from replacing the last four characters of the input path, so
            // "model.inp" becomes "model.rpt". This assumes a three-letter extension with a dot.
            string reportPath = path.Substring(0, path.Length - 4) + ".rpt";
            // This is reached only after the whole input file has been read and closed. Its return
            // value becomes ReadInp's result on success.
            return ParseReport(reportPath);
        }
    }
}
