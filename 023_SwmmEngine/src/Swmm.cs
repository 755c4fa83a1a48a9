/*
 * Exposes a model's sections (run options, rain gages, subcatchments and their infiltration
 * records, nodes, links, cross sections, inflows, curves, time series, map geometry and tags) as
 * read-write properties over private fields. Every accessor is a pass-through: a getter returns
 * the field's own reference and a setter stores whatever it is given, with no copying, validation
 * or null check. Callers that add to a returned list or dictionary therefore change the model
 * itself. Assigning a new collection replaces the old one for all later readers. The title and the
 * four map-extent values are stored as plain fields.
 */
using System.Collections.Generic;

namespace SwmmEngine
{
    public partial class Swmm
    {
        /// <summary>
        /// Initialized so Title does not read null before its first assignment; a later null
        /// assignment is still stored as given.
        /// </summary>
        private string title = "";

        /// <summary>
        /// The four extent fields default to 0.0 until set through their properties.
        /// </summary>
        private double xmin;

        private double ymin;

        private double xmax;

        private double ymax;

        private CurveTransects transect;

        /// <summary>
        /// The setter replaces the stored options as a whole; it does not merge with the previous
        /// values.
        /// </summary>
        public Options RunOptions
        {
            get
            {
                return options;
            }
            set
            {
                options = value;
            }
        }

        /// <summary>
        /// The getter returns the model's own list, so Add or Remove on the result edits the model.
        /// The setter binds to the caller's list, so later changes the caller makes to that list
        /// show up here too. Null is stored as given.
        /// </summary>
        public List<RainGage> RainGages
        {
            get
            {
                return rainGages;
            }
            set
            {
                rainGages = value;
            }
        }

        public List<Subcatchment> Subcatchments
        {
            get
            {
                return subcatchments;
            }
            set
            {
                subcatchments = value;
            }
        }

        public List<SubArea> SubAreas
        {
            get
            {
                return subAreas;
            }
            set
            {
                subAreas = value;
            }
        }

        /// <summary>
        /// The property name differs from its field, hortonInfiltrations. The same pass-through
        /// rule applies here, as it does for GreenAmpts and CurveNumbers below.
        /// </summary>
        public List<Horton> Hortons
        {
            get
            {
                return hortonInfiltrations;
            }
            set
            {
                hortonInfiltrations = value;
            }
        }

        public List<GreenAmpt> GreenAmpts
        {
            get
            {
                return greenAmptInfiltrations;
            }
            set
            {
                greenAmptInfiltrations = value;
            }
        }

        public List<CurveNumber> CurveNumbers
        {
            get
            {
                return curveNumbers;
            }
            set
            {
                curveNumbers = value;
            }
        }

        /// <summary>
        /// Nodes are split by kind into Junctions, Outfalls, Dividers and Storages, each a separate
        /// list. These accessors do not tie them together or check names across them.
        /// </summary>
        public List<Junction> Junctions
        {
            get
            {
                return junctions;
            }
            set
            {
                junctions = value;
            }
        }

        public List<Outfall> Outfalls
        {
            get
            {
                return outfalls;
            }
            set
            {
                outfalls = value;
            }
        }

        public List<Divider> Dividers
        {
            get
            {
                return dividers;
            }
            set
            {
                dividers = value;
            }
        }

        public List<Storage> Storages
        {
            get
            {
                return storages;
            }
            set
            {
                storages = value;
            }
        }

        /// <summary>
        /// Links are split the same way into Conduits, Pumps, Weirs, Orifices and Outlets, each
        /// replaced or edited independently of the others.
        /// </summary>
        public List<Conduit> Conduits
        {
            get
            {
                return conduits;
            }
            set
            {
                conduits = value;
            }
        }

        public List<Pump> Pumps
        {
            get
            {
                return pumps;
            }
            set
            {
                pumps = value;
            }
        }

        public List<Weir> Weirs
        {
            get
            {
                return weirs;
            }
            set
            {
                weirs = value;
            }
        }

        public List<Orifice> Orifices
        {
            get
            {
                return orifices;
            }
            set
            {
                orifices = value;
            }
        }

        public List<Outlet> Outlets
        {
            get
            {
                return outlets;
            }
            set
            {
                outlets = value;
            }
        }

        /// <summary>
        /// Cross sections are held in their own list, apart from the links. These accessors do not
        /// enforce any pairing between an entry here and a link.
        /// </summary>
        public List<Xsection> Xsections
        {
            get
            {
                return xsections;
            }
            set
            {
                xsections = value;
            }
        }

        public List<Inflow> Inflows
        {
            get
            {
                return inflows;
            }
            set
            {
                inflows = value;
            }
        }

        public List<DryWeatherInflow> DryWfs
        {
            get
            {
                return dryWeatherFlows;
            }
            set
            {
                dryWeatherFlows = value;
            }
        }

        /// <summary>
        /// Curves are looked up by string key. Assigning a new dictionary keeps whatever key
        /// comparer that dictionary was built with, so key matching can change with the assignment.
        /// </summary>
        public Dictionary<string, Curve> Curves
        {
            get
            {
                return curveLookup;
            }
            set
            {
                curveLookup = value;
            }
        }

        public List<CurveTransects> Transects
        {
            get
            {
                return curveTransects;
            }
            set
            {
                curveTransects = value;
            }
        }

        public List<LinkLoss> Losses
        {
            get
            {
                return linkLosses;
            }
            set
            {
                linkLosses = value;
            }
        }

        public List<Tag> Tags
        {
            get
            {
                return tagRecords;
            }
            set
            {
                tagRecords = value;
            }
        }

        /// <summary>
        /// Like Curves, this is keyed by string and exposed as the live dictionary. Removing an
        /// entry through the getter removes it from the model.
        /// </summary>
        public Dictionary<string, TimeSerie> TimeSeries
        {
            get
            {
                return timeSerieLookup;
            }
            set
            {
                timeSerieLookup = value;
            }
        }

        public List<NodeCoordinate> NodeCoordinates
        {
            get
            {
                return nodeCoordinates;
            }
            set
            {
                nodeCoordinates = value;
            }
        }

        /// <summary>
        /// Link vertices and subcatchment polygons are keyed by string, whereas NodeCoordinates is
        /// a list. A node's coordinates are therefore found by scanning rather than by key lookup
        /// through these properties.
        /// </summary>
        public Dictionary<string, LinkVertices> LinkVerts
        {
            get
            {
                return linkVertices;
            }
            set
            {
                linkVertices = value;
            }
        }

        public Dictionary<string, SubcPolygon> SubcPolygons
        {
            get
            {
                return subcPolygons;
            }
            set
            {
                subcPolygons = value;
            }
        }

        public List<SymbolsPoint> Symbols
        {
            get
            {
                return symbolPoints;
            }
            set
            {
                symbolPoints = value;
            }
        }

        /// <summary>
        /// Exposes the dataTables field, a map from a string key to a list of strings, under this
        /// property name.
        /// </summary>
        public Dictionary<string, List<string>> Profiles
        {
            get
            {
                return dataTables;
            }
            set
            {
                dataTables = value;
            }
        }

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        /// <summary>
        /// Error is a plain stored string. Reading or setting it runs no other logic.
        /// </summary>
        public string Error
        {
            get
            {
                return error;
            }
            set
            {
                error = value;
            }
        }

        /// <summary>
        /// The extent setters accept any double, including NaN or a minimum above its maximum. For
        /// example, setting Xmin = 10 and then Xmax = 5 leaves the stored range inverted, so a
        /// width computed as Xmax - Xmin would be -5.
        /// </summary>
        public double Xmin
        {
            get
            {
                return xmin;
            }
            set
            {
                xmin = value;
            }
        }

        public double Ymin
        {
            get
            {
                return ymin;
            }
            set
            {
                ymin = value;
            }
        }

        public double Xmax
        {
            get
            {
                return xmax;
            }
            set
            {
                xmax = value;
            }
        }

        public double Ymax
        {
            get
            {
                return ymax;
            }
            set
            {
                ymax = value;
            }
        }
    }
}
