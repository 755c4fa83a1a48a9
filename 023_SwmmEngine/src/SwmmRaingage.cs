/*
 * Wraps a rain gage and its map position, and fills a property grid with rows describing the gage.
 * GetPropertyCollection adds rows bound to the gage and one value row. It then stores the caller's
 * callback as a row's tag and adds OnGridButtonClick to a row's click handler. When a row is
 * clicked, that handler reads the row's name and value, picks an event id and passes both to the
 * callback taken from the tag. GetCDPropertyCollection builds a different set of rows and gives
 * two of them choice lists. Both methods find the rows they just added by counting back from the
 * end of the collection, so the order of the add, tag and choice calls matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SwmmEngine
{
    public class SwmmRaingage
    {
        public enum GRID_BUTTON_EVENTS
        {
            TIMESERIE = 300
        }

        /// <summary>
        /// Tags are set by casting Module1 int results to this enum, so a tag may hold a value that
        /// is not one of these members.
        /// </summary>
        public enum PROPERTY_TAGS
        {
            NONE = 0,
            RAIN_INTERRVAL = 1,
            TIMESERIE = 2
        }

        public SwmmRaingage()
        {
        }

        public void GetPropertyCollection(PropertyGridEx.CustomPropertyCollection items, UdmStrings udm, Func<int, string, int> clickEvent)
        {
            // One object variable is passed by ref to every bound row, so if an adder reassigns
            // it, later rows receive the new object.
            object source = GAGE;
            Services.BoundPropertyAdder.Add.Invoke(items, Module1.aaf<string>(-1644112054), ref source, Module1.aac<string>(385320917), Module1.aac<int>(1437590068) != 0, Module1.aad<string>(819329159), Module1.aae<string>(1209536179), Module1.aad<int>(86341554) != 0);
            Services.BoundPropertyAdder.Add.Invoke(items, Module1.aab<string>(-272181149), ref source, Module1.aac<string>(1359032440), Module1.aaf<int>(-958808601) != 0, Module1.aaf<string>(-713266012), Module1.aad<string>(812682158), Module1.aae<int>(20252753) != 0);
            Services.BoundPropertyAdder.Add.Invoke(items, Module1.aaf<string>(-2037233611), ref source, Module1.aad<string>(-960281204), Module1.aaf<int>(-958808601) != 0, Module1.aaf<string>(-713266012), Module1.aad<string>(812682158), Module1.aac<int>(1437590068) != 0);
            Services.BoundPropertyAdder.Add.Invoke(items, Module1.aab<string>(1782517528), ref source, Module1.aac<string>(-311996523), Module1.aab<int>(-1437548473) != 0, Module1.aae<string>(-1105930220), Module1.aaf<string>(32484249), Module1.aab<int>(-1437548473) != 0);
            Services.BoundPropertyAdder.Add.Invoke(items, Module1.aaf<string>(-677359158), ref source, Module1.aac<string>(-1347879056), Module1.aac<int>(1437590068) != 0, Module1.aad<string>(819329159), Module1.aad<string>(761764292), Module1.aab<int>(-1437548473) != 0);
            Services.BoundPropertyAdder.Add.Invoke(items, Module1.aac<string>(725037325), ref source, Module1.aae<string>(110733760), Module1.aad<int>(86341554) != 0, Module1.aab<string>(-1614155050), Module1.aac<string>(-1939811932), Module1.aaf<int>(-958808601) != 0);
            // DataSource is read at this point and passed as a value, unlike the earlier rows,
            // which receive the ref source.
            Services.ValuePropertyAdder.Add.Invoke(items, Module1.aaf<string>(-383664490), GAGE.DataSource, Module1.aaf<int>(1679857412) != 0, Module1.aad<string>(819329159), Module1.aad<string>(-1488338743), Module1.aad<int>(86341554) != 0);
            // The row is found by subtracting an offset from the current count. Adding or removing
            // rows above changes which row receives the callback that OnGridButtonClick later
            // reads.
            Services.PropertyTagSetter.Set.Invoke(Services.PropertyAtReader.Get.Invoke(items, Services.PropertyCountReader.Get.Invoke(items) - Module1.aac<int>(1437590068)), clickEvent);
            PropertyGridEx.CustomProperty buttonProperty = Services.PropertyAtReader.Get.Invoke(items, Services.PropertyCountReader.Get.Invoke(items) - Module1.aaf<int>(-958808601));
            // The row's current click handler is read and combined with OnGridButtonClick before
            // being written back, so the existing handler is passed along rather than overwritten.
            Services.PropertyOnClickAccess.Set(buttonProperty, (PropertyGridEx.UICustomEventEditor.OnClick)Services.DelegateCombiner.Combine(Services.PropertyOnClickAccess.Get(buttonProperty), new PropertyGridEx.UICustomEventEditor.OnClick(OnGridButtonClick)));
        }

        public void GetCDPropertyCollection(PropertyGridEx.CustomPropertyCollection items, UdmStrings udm, List<TimeSerie> timeSeries)
        {
            List<string> timeSerieIds;
            object source = GAGE;
            Services.BoundPropertyAdder.Add.Invoke(items, Module1.aae<string>(1183283033), ref source, Module1.aac<string>(385320917), Module1.aae<int>(20252753) != 0, Module1.aac<string>(-2090097781), Module1.aaf<string>(-1423109419), Module1.aae<int>(20252753) != 0);
            Services.BoundPropertyAdder.Add.Invoke(items, Module1.aac<string>(2059188926), ref source, Module1.aae<string>(1781576054), Module1.aac<int>(-1080427285) != 0, Module1.aae<string>(-1105930220), Module1.aab<string>(1333370169), Module1.aad<int>(86341554) != 0);
            PropertyGridEx.CustomProperty listProperty = Services.PropertyAtReader.Get.Invoke(items, Services.PropertyCountReader.Get.Invoke(items) - Module1.aac<int>(1437590068));
            // The array length and all three indexes come from Module1 calls. An index outside the
            // length throws IndexOutOfRangeException.
            string[] options = new string[Module1.aac<int>(-783309532)];
            options[Module1.aaf<int>(1679857412)] = Module1.aad<string>(1024567933);
            options[Module1.aaf<int>(-958808601)] = Module1.aab<string>(687716516);
            options[Module1.aac<int>(-1672360161)] = Module1.aae<string>(-261523857);
            Services.PropertyChoicesSetter.Set(listProperty, Services.ChoicesFactory.Create(options));
            Services.BoundPropertyAdder.Add.Invoke(items, Module1.aad<string>(1474588540), ref source, Module1.aaf<string>(-1165321605), Module1.aad<int>(-2145739673) != 0, Module1.aaf<string>(-713266012), Module1.aae<string>(-125340613), Module1.aaf<int>(-958808601) != 0);
            // The row is located after the add above, with the same offset from the end used for
            // the tag and choice calls further down.
            Services.PropertyTagSetter.Set.Invoke(Services.PropertyAtReader.Get.Invoke(items, Services.PropertyCountReader.Get.Invoke(items) - Module1.aab<int>(-1437548473)), (PROPERTY_TAGS)Module1.aab<int>(-1437548473));
            Services.BoundPropertyAdder.Add.Invoke(items, Module1.aac<string>(-1345576426), ref source, Module1.aab<string>(-1412042198), Module1.aab<int>(1010301174) != 0, Module1.aac<string>(-2090097781), Module1.aab<string>(1934102167), Module1.aaf<int>(-958808601) != 0);
            Services.BoundPropertyAdder.Add.Invoke(items, Module1.aaf<string>(-1540099166), ref source, Module1.aae<string>(918848008), Module1.aaf<int>(1679857412) != 0, Module1.aae<string>(-1105930220), Module1.aaf<string>(-1330122366), Module1.aac<int>(1437590068) != 0);
            Services.PropertyTagSetter.Set.Invoke(Services.PropertyAtReader.Get.Invoke(items, Services.PropertyCountReader.Get.Invoke(items) - Module1.aab<int>(-1437548473)), (PROPERTY_TAGS)Module1.aab<int>(-1785639406));
            timeSerieIds = new List<string>();
            timeSerieIds.Add(Module1.aae<string>(960057637));
            // A fixed entry comes first, followed by each id in the input order, with duplicates
            // kept. For example, series TS1 and TS2 give three choices: the fixed entry, TS1 and
            // TS2. A null timeSeries makes Select throw ArgumentNullException.
            timeSerieIds.AddRange(timeSeries.Select(timeSerie => timeSerie.Id));
            // The same offset is used with no row added since the tag at 314, so the choices go to
            // the row just tagged.
            Services.PropertyChoicesSetter.Set.Invoke(Services.PropertyAtReader.Get.Invoke(items, Services.PropertyCountReader.Get.Invoke(items) - Module1.aab<int>(-1437548473)), Services.ChoicesFactory.Create.Invoke(timeSerieIds.ToArray()));
        }

        private object OnGridButtonClick(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if sender is not a CustomPropertyDescriptor.
            PropertyGridEx.CustomProperty property = (PropertyGridEx.CustomProperty)Services.DescriptorPropertyReader.Get((PropertyGridEx.CustomProperty.CustomPropertyDescriptor)sender);
            // This is the default event id, replaced only when the row name matches the compared
            // string.
            int eventId = Module1.aae<int>(1663788148);
            string value = Services.ObjectToText.From(Services.PropertyReader.GetValue(property));
            if (Services.StringTests.AreEqual(Services.PropertyReader.GetName(property), Module1.aad<string>(-1844750867)))
            {
                eventId = Module1.aaf<int>(-931195420);
            }
            ((Func<int, string, int>)Services.PropertyReader.GetTag(property))?.Invoke(eventId, value);
            return value;
        }

        private RainGage gage = new RainGage();
        private SymbolsPoint position = new SymbolsPoint();

        /// <summary>
        /// Both grid methods read this once at their start, so replacing the gage afterwards does
        /// not change the object those calls passed to the adders.
        /// </summary>
        public RainGage GAGE
        {
            get
            {
                return gage;
            }
            set
            {
                gage = value;
            }
        }

        public SymbolsPoint Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
            }
        }
    }
}
