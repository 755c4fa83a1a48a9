/*
 * Restores per-model map and session settings from a companion file, looks up saved favorites, and
 * traces a chain of links between two nodes for a profile. LoadSWA reads the companion file line
 * by line. Bracketed headers switch the current section, and each section fills shared manager
 * state: backdrop, map extents, layer flags, scenarios, favorites and profiles. GetFavoriteElement
 * searches the Favorites list that this load fills. FindProfilePath walks Links from the first
 * link leaving the start node, each time moving to a link that leaves the previous link's outlet
 * node.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace SwmmEngine
{
    public partial class SwmmManager
    {
        public void LoadSWA()
        {
            // Cuts the last four characters and appends ".swa", so "model.inp" becomes
            // "model.swa"; this assumes a dot plus three-letter extension.
            string swaPath = inpFilePath.Substring(0, inpFilePath.Length - 4) + ".swa";
            if (!File.Exists(swaPath))
                return;

            // Only these two lists are emptied before reading; Profiles and AddedProfiles are not
            // cleared here.
            Favorites.Clear();
            Scenarios.Clear();

            // Either ": " or ";" separates fields, so both may appear in one file.
            string[] split = { ": ", ";" };
            // Holds the current section number; it stays 0 until the first known header, so
            // earlier lines fall to the default case and are ignored.
            int item = 0;
            StreamReader swaReader = new StreamReader(swaPath);

            string tmp;
            while (!swaReader.EndOfStream)
            {
                tmp = swaReader.ReadLine();
                if (String.IsNullOrEmpty(tmp))
                    continue;

                if (tmp == "[BACKDROP]")
                {
                    item = 1;
                    continue;
                }
                if (tmp == "[MAP]")
                {
                    item = 2;
                    continue;
                }
                if (tmp == "[LAYERS]")
                {
                    item = 3;
                    continue;
                }
                if (tmp == "[SCENARIOS]")
                {
                    item = 4;
                    continue;
                }
                if (tmp == "[FAVORITES]")
                {
                    item = 5;
                    continue;
                }
                if (tmp == "[PROFILES]")
                {
                    item = 6;
                    continue;
                }

                switch (item)
                {
                    case 1:
                        MapBackdropPath = tmp;
                        break;
                    case 2:
                        // Empty fields are kept here, so the line must yield exactly four parts or
                        // it is skipped; "0;0;100;200" gives bottom-left (0,0) and upper-right
                        // (100,200).
                        string[] four = tmp.Split(split, StringSplitOptions.None);
                        if (four.Length == 4)
                        {
                            MapBottomLeft = new Coord(Utility.ToDouble(four[0]), Utility.ToDouble(four[1]));
                            MapUpperRight = new Coord(Utility.ToDouble(four[2]), Utility.ToDouble(four[3]));
                        }
                        break;
                    case 3:
                        // Empty fields are dropped, so a trailing separator is tolerated; exactly
                        // five values are needed, taken in the order assigned below.
                        string[] five = tmp.Split(split, StringSplitOptions.RemoveEmptyEntries);
                        if (five.Length == 5)
                        {
                            MapLayGages = Utility.ToInt(five[0]);
                            MapLayNodes = Utility.ToInt(five[1]);
                            MapLayLinks = Utility.ToInt(five[2]);
                            MapLaySubcs = Utility.ToInt(five[3]);
                            MapLayBks = Utility.ToInt(five[4]);
                        }
                        break;
                    case 4:
                        Scenario scen = new Scenario();
                        // A scenario line is "path;flag"; lines that don't split into exactly two
                        // parts add nothing.
                        string[] arr = tmp.Split(split, StringSplitOptions.None);
                        if (arr.Length == 2)
                        {
                            scen.Path = arr[0];
                            scen.Name = System.IO.Path.GetFileNameWithoutExtension(scen.Path);
                            // Only a flag that converts to 1 marks the scenario as used.
                            scen.Use = Utility.ToInt(arr[1]) == 1;
                            Scenarios.Add(scen);
                        }
                        break;
                    case 5:
                        Favorites.Add(tmp);
                        break;
                    case 6:
                        // The first field is the key and every remaining field, in order, becomes
                        // the profile list; at least two fields are needed.
                        string[] arr2 = tmp.Split(split, StringSplitOptions.RemoveEmptyEntries);
                        if (arr2.Length > 1)
                        {
                            string roadName = arr2[0];
                            List<string> profile = new List<string>();
                            for (int i = 1; i < arr2.Length; i++)
                                profile.Add(arr2[i]);
                            Profiles.Add(roadName, profile);
                            AddedProfiles.Add(roadName);
                        }
                        break;
                    default:
                        break;
                }
            }
            swaReader.Close();
        }



        /// <summary>
        /// Returns the first favorite that contains the name anywhere and starts with the key for
        /// the object type; containment means "J1" also matches "J10". Returns null when nothing
        /// matches or the type is not a node, link or subcatchment.
        /// </summary>
        public string GetFavoriteElement(string name, swmm_Object objType)
        {
            foreach (string favorite in Favorites)
            {
                if (!favorite.Contains(name))
                    continue;
                switch (objType)
                {
                    case swmm_Object.swmm_NODE:
                        if (favorite.StartsWith(FavoriteNodeKey))
                            return favorite;
                        break;
                    case swmm_Object.swmm_LINK:
                        if (favorite.StartsWith(FavoriteLinkKey))
                            return favorite;
                        break;
                    case swmm_Object.swmm_SUBCATCH:
                        if (favorite.StartsWith(FavoriteSubcKey))
                            return favorite;
                        break;
                    default:
                        break;
                }
            }
            return null;
        }



        public void FindProfilePath(string node1, string node2, out List<string> path)
        {
            path = new List<string>();
            // Only the first link entering from node1 and the first leaving into node2 are
            // considered; other branches are ignored.
            SwmmLink startLink = Links.FirstOrDefault(h => h.Value.NodeIN == node1).Value;
            SwmmLink endLink = Links.FirstOrDefault(h => h.Value.NodeOUT == node2).Value;
            if (startLink == null || endLink == null)
            {
                // A null path means no link leaves node1 or none enters node2.
                path = null;
                return;
            }

            if (ReferenceEquals(startLink, endLink))
            {
                path.Add(startLink.Name);
                return;
            }

            string inletNode = startLink.NodeOUT;
            path.Add(startLink.Name);
            // At most Links.Count steps are taken, which ends the walk on a loop. With links L1
            // A→B and L2 B→C, going from A to C gives [L1, L2]. If no link leaves the current
            // node, the partial path is returned, not null.
            for (int i = 0; i < Links.Count; i++)
            {
                if (inletNode == node2)
                    return;

                SwmmLink link = Links.FirstOrDefault(h => h.Value.NodeIN == inletNode).Value;
                if (link == null)
                    return;

                path.Add(link.Name);
                inletNode = link.NodeOUT;
            }
        }
    }
}
