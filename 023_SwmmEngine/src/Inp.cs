/*
 * Plain data holders for curves, transects, link losses, tags, node coordinates, link vertices,
 * subcatchment polygons and symbol points, with no shared state between instances. String fields
 * start as empty strings and coordinate lists start as new empty lists, so a fresh object returns
 * neither as null until a setter assigns null. Two classes expose static factories that build
 * empty DataTable schemas. LinkLoss goes the other way, turning a DataRow into an instance or
 * null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

namespace SwmmEngine
{
	public class Curve
	{
		
		public string Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		
		public string Desc
		{
			get
			{
				return this.desc;
			}
			set
			{
				this.desc = value;
			}
		}

		
		public string Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}

		
		/// <summary>
		/// The getter hands out the live list rather than a copy, so adding points through it
		/// changes this curve directly; the setter swaps in the caller's list reference.
		/// </summary>
		public List<Coord> Coords
		{
			get
			{
				return this.coords;
			}
			set
			{
				this.coords = value;
			}
		}

		
		/// <summary>
		/// Builds a new, row-free table on each call with five string-typed columns, each added
		/// with an empty name, so callers fill or read it positionally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataTable GetDataTable()
		{
			return new DataTable
			{
				Columns = 
				{
					{
						string.Empty,
						typeof(string)
					},
					{
						string.Empty,
						typeof(string)
					},
					{
						string.Empty,
						typeof(string)
					},
					{
						string.Empty,
						typeof(string)
					},
					{
						string.Empty,
						typeof(string)
					}
				}
			};
		}

		
		private string id = string.Empty;

		
		private string desc = string.Empty;

		
		private string type = string.Empty;

		
		/// <summary>
		/// Starts as an empty list so callers can append points without a null check.
		/// </summary>
		private List<Coord> coords = new List<Coord>();
	}
	/// <summary>
	/// Unlike Curve, this class keeps its numeric values in double fields that default to zero
	/// rather than in strings.
	/// </summary>
	public class CurveTransects
	{
		public string Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		
		public string Desc
		{
			get
			{
				return this.desc;
			}
			set
			{
				this.desc = value;
			}
		}

		
		public double nLeft
		{
			get
			{
				return this.nleft;
			}
			set
			{
				this.nleft = value;
			}
		}

		
		public double nRight
		{
			get
			{
				return this.nright;
			}
			set
			{
				this.nright = value;
			}
		}

		
		public double nChannel
		{
			get
			{
				return this.nchannel;
			}
			set
			{
				this.nchannel = value;
			}
		}

		
		public double sLeft
		{
			get
			{
				return this.sleft;
			}
			set
			{
				this.sleft = value;
			}
		}

		
		public double sRight
		{
			get
			{
				return this.sright;
			}
			set
			{
				this.sright = value;
			}
		}

		
		public List<Coord> Coords
		{
			get
			{
				return this.coords;
			}
			set
			{
				this.coords = value;
			}
		}

		
		/// <summary>
		/// Builds a new, empty table on each call with eight columns in a fixed order: one string,
		/// five doubles, then two strings. Code that reads rows by index depends on this order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataTable GetDataTable()
		{
			return new DataTable
			{
				Columns = 
				{
					{
						string.Empty,
						typeof(string)
					},
					{
						string.Empty,
						typeof(double)
					},
					{
						string.Empty,
						typeof(double)
					},
					{
						string.Empty,
						typeof(double)
					},
					{
						string.Empty,
						typeof(double)
					},
					{
						string.Empty,
						typeof(double)
					},
					{
						string.Empty,
						typeof(string)
					},
					{
						string.Empty,
						typeof(string)
					}
				}
			};
		}

		
		private string id = string.Empty;

		
		private string desc = string.Empty;

		
		private double nleft;

		
		private double nright;

		
		private double nchannel;

		
		private double sleft;

		
		private double sright;

		
		/// <summary>
		/// Starts empty so points can be appended straight away.
		/// </summary>
		private List<Coord> coords = new List<Coord>();
	}
	
	public class LinkLoss
	{
		
		public string LinkId
		{
			get
			{
				return this.linkId;
			}
			set
			{
				this.linkId = value;
			}
		}

		
		public double Entry
		{
			get
			{
				return this.entry;
			}
			set
			{
				this.entry = value;
			}
		}

		
		public double Exit
		{
			get
			{
				return this.exit;
			}
			set
			{
				this.exit = value;
			}
		}

		
		public double Avg
		{
			get
			{
				return this.avg;
			}
			set
			{
				this.avg = value;
			}
		}

		
		public double Seepage
		{
			get
			{
				return this.seepage;
			}
			set
			{
				this.seepage = value;
			}
		}

		
		public string Flap
		{
			get
			{
				return this.flap;
			}
			set
			{
				this.flap = value;
			}
		}

		/// <summary>
		/// Reads five values from the row by column key and casts them, returning a new instance,
		/// or null if anything fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static LinkLoss FromDataRow(DataRow dr)
		{
			LinkLoss result;
			// A missing column, a DBNull value or a value of another type makes a lookup or cast
			// throw; the bare catch swallows it and the method returns null instead of a partly
			// filled object.
			try
			{
				// LinkId is never assigned here, so the result keeps the empty-string default and
				// the caller must set it.
				LinkLoss linkLoss = new LinkLoss();
				linkLoss.Entry = (double)dr[string.Empty];
				linkLoss.Seepage = (double)dr[string.Empty];
				linkLoss.Avg = (double)dr[string.Empty];
				linkLoss.Exit = (double)dr[string.Empty];
				linkLoss.Flap = (string)dr[string.Empty];
				result = linkLoss;
			}
			catch
			{
				result = null;
			}
			return result;
		}

		
		private double entry;

		
		private double exit;

		
		private double avg;

		
		private double seepage;

		
		private string linkId = string.Empty;

		
		private string flap = string.Empty;
	}
	/// <summary>
	/// Three independent strings with empty defaults; nothing here checks that ElementType names a
	/// known kind of element.
	/// </summary>
	public class Tag
	{
		
		public string Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		
		public string ElementType
		{
			get
			{
				return this.elementtype;
			}
			set
			{
				this.elementtype = value;
			}
		}

		
		public string Text
		{
			get
			{
				return this.text;
			}
			set
			{
				this.text = value;
			}
		}

		
		private string id = string.Empty;

		
		private string elementtype = string.Empty;

		
		private string text = string.Empty;
	}
	
	public class NodeCoordinate
	{
		/// <summary>
		/// Leaves Id as an empty string and both coordinates at zero.
		/// </summary>
		public NodeCoordinate()
		{
		}

		
		/// <summary>
		/// Assigns through the properties, which write straight to the fields with no checks, so
		/// any id, including null, is stored as given.
		/// </summary>
		public NodeCoordinate(string id, double xcoord, double ycoord)
		{
			this.Id = id;
			this.Xcoord = xcoord;
			this.Ycoord = ycoord;
		}

		
		public string Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		
		public double Xcoord
		{
			get
			{
				return this.xcoord;
			}
			set
			{
				this.xcoord = value;
			}
		}

		
		public double Ycoord
		{
			get
			{
				return this.ycoord;
			}
			set
			{
				this.ycoord = value;
			}
		}

		
		private string id = string.Empty;

		
		private double xcoord;

		
		private double ycoord;
	}
	public class LinkVertices
	{
		
		public string Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		
		private string id = string.Empty;

		
		/// <summary>
		/// A public field rather than a property, so callers can both mutate the list and replace
		/// it outright; it starts empty for each instance.
		/// </summary>
		public List<Coord> Coordinates = new List<Coord>();
	}

	
	public class SubcPolygon
	{
		
		public string Subc
		{
			get
			{
				return this.subc;
			}
			set
			{
				this.subc = value;
			}
		}

		
		private string subc = string.Empty;

		
		/// <summary>
		/// Public, starting empty for each instance; the vertex order is kept exactly as callers
		/// add points.
		/// </summary>
		public List<Coord> Coordinates = new List<Coord>();
	}

	
	/// <summary>
	/// Pairs a gage string with one X/Y position; both coordinates default to zero when not set.
	/// </summary>
	public class SymbolsPoint
	{
		
		public string Gage
		{
			get
			{
				return this.gage;
			}
			set
			{
				this.gage = value;
			}
		}

		
		public double Xcoord
		{
			get
			{
				return this.xcoord;
			}
			set
			{
				this.xcoord = value;
			}
		}

		
		public double Ycoord
		{
			get
			{
				return this.ycoord;
			}
			set
			{
				this.ycoord = value;
			}
		}

		
		private string gage = string.Empty;

		
		private double xcoord;

		
		private double ycoord;
	}
}
