/*
 * Defines two data holders. UdmStrings keeps unit labels that are fixed once a constructor runs
 * and exposes them through read-only properties. Scenario is a mutable record of a name, a path, a
 * Windows Forms menu item and a use flag. The partial SwmmManager part adds no members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class SwmmManager
    {

    }


    public class UdmStrings
    {
        private readonly string _length;
        private readonly string _flow;
        private readonly string _volume;
        private readonly string _area;
        private readonly string _areaSubc;
        private readonly string _rain;
        private readonly string _intensity;
        private readonly string _evap;
        private readonly string _velocity;

        /// <summary>The report gives storage volumes in thousands of volume units.</summary>
        public double volume_factor => 1000;

        public string u_length
        {
            get { return _length; }
        }

        public string u_flow
        {
            get { return _flow; }
        }

        public string u_volume
        {
            get { return _volume; }
        }

        public string u_area
        {
            get { return _area; }
        }

        public string u_area_subc
        {
            get { return _areaSubc; }
        }

        public string u_rain
        {
            get { return _rain; }
        }

        public string u_intensity
        {
            get { return _intensity; }
        }

        public string u_evap
        {
            get { return _evap; }
        }

        public string u_velocity
        {
            get { return _velocity; }
        }

        /// <summary>
        /// With this constructor every label stays null, so all the u_ getters return null.
        /// </summary>
        public UdmStrings()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdmStrings(string u_length, string u_flow, string u_volume, string u_area, string u_area_subc, string u_rain, string u_velocity, string u_intensity)
        {
            _length = u_length;
            _flow = u_flow;
            _volume = u_volume;
            _area = u_area;
            _areaSubc = u_area_subc;
            _rain = u_rain;
            _velocity = u_velocity;
            _intensity = u_intensity;
            // The evaporation label has no parameter of its own. It is taken from the intensity
            // label through Services.TextOps.Replace, so it is set only by this constructor.
            _evap = Services.TextOps.Replace(u_intensity, "/", "/");
        }

    }

    /// <summary>
    /// Every field starts at its default (null strings, null menu item, false) until a setter
    /// assigns it. The setters accept any value, including null.
    /// </summary>
    public class Scenario
    {
        private string _name;
        private string _path;
        private ToolStripMenuItem _menuItem;
        private bool _use;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public ToolStripMenuItem MenuItem
        {
            get { return _menuItem; }
            set { _menuItem = value; }
        }

        /// <summary>
        /// Use is false unless a caller sets it.
        /// </summary>
        public bool Use
        {
            get { return _use; }
            set { _use = value; }
        }

    }
}
