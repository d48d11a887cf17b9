// Stand-in for the netDxf library (no package registry serves it): reads the LINE entities, the LAYER table and the drawing units of an ASCII DXF file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;

namespace netDxf
{
    /// <summary>
    /// An ASCII DXF file is a list of group code / value pairs, one line each. Load reads the
    /// HEADER variable $INSUNITS, the layers of the TABLES section and the LINE entities of the
    /// ENTITIES section; other sections, tables and entities are passed over.
    /// </summary>
    public class DxfDocument
    {
        private readonly Dictionary<string, Layer> layers = new Dictionary<string, Layer>();

        public DefaultDrawingUnits DefaultDrawingUnits = DefaultDrawingUnits.Unitless;

        public List<Line> Lines { get; private set; }

        public DxfDocument()
        {
            Lines = new List<Line>();
        }

        /// <summary>
        /// Throws a FormatException naming the line when a group code is not an integer, a value
        /// is missing, or a coordinate is not a number.
        /// </summary>
        public void Load(string file)
        {
            // This stub reads a file of any DXF version, while netDxf loads no file older than
            // AutoCAD 2000.
            List<KeyValuePair<int, string>> pairs = ReadPairs(file);
            string section = null;
            string table = null;
            for (int i = 0; i < pairs.Count; i++)
            {
                int code = pairs[i].Key;
                string value = pairs[i].Value;
                if (code == 0 && value == "SECTION" && i + 1 < pairs.Count && pairs[i + 1].Key == 2)
                {
                    section = pairs[++i].Value;
                }
                else if (code == 0 && value == "ENDSEC")
                {
                    section = null;
                }
                else if (section == "HEADER" && code == 9 && value == "$INSUNITS" && i + 1 < pairs.Count)
                {
                    DefaultDrawingUnits = (DefaultDrawingUnits)int.Parse(pairs[++i].Value, CultureInfo.InvariantCulture);
                }
                else if (section == "TABLES" && code == 0 && value == "TABLE" && i + 1 < pairs.Count && pairs[i + 1].Key == 2)
                {
                    table = pairs[++i].Value;
                }
                else if (section == "TABLES" && code == 0 && value == "LAYER" && table == "LAYER")
                {
                    for (i++; i < pairs.Count && pairs[i].Key != 0; i++)
                    {
                        if (pairs[i].Key == 2)
                            GetLayer(pairs[i].Value);
                    }
                    i--;
                }
                else if (section == "ENTITIES" && code == 0 && value == "LINE")
                {
                    Line line = new Line();
                    line.Layer = GetLayer("0");
                    for (i++; i < pairs.Count && pairs[i].Key != 0; i++)
                    {
                        SetLine(line, pairs[i].Key, pairs[i].Value);
                    }
                    i--;
                    Lines.Add(line);
                }
            }
        }

        private Layer GetLayer(string name)
        {
            Layer layer;
            if (!layers.TryGetValue(name, out layer))
            {
                layer = new Layer(name);
                layers.Add(name, layer);
            }
            return layer;
        }

        private void SetLine(Line line, int code, string value)
        {
            switch (code)
            {
                case 8: line.Layer = GetLayer(value); break;
                case 10: line.StartPoint.X = ToDouble(value); break;
                case 20: line.StartPoint.Y = ToDouble(value); break;
                case 30: line.StartPoint.Z = ToDouble(value); break;
                case 11: line.EndPoint.X = ToDouble(value); break;
                case 21: line.EndPoint.Y = ToDouble(value); break;
                case 31: line.EndPoint.Z = ToDouble(value); break;
                case 210: line.Normal.X = ToDouble(value); break;
                case 220: line.Normal.Y = ToDouble(value); break;
                case 230: line.Normal.Z = ToDouble(value); break;
            }
        }

        private static double ToDouble(string value)
        {
            double d;
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                throw new FormatException("Not a number in the DXF file: '" + value + "'.");
            return d;
        }

        private static List<KeyValuePair<int, string>> ReadPairs(string file)
        {
            List<KeyValuePair<int, string>> pairs = new List<KeyValuePair<int, string>>();
            string[] lines = File.ReadAllLines(file);
            for (int i = 0; i < lines.Length; i += 2)
            {
                int code;
                if (!int.TryParse(lines[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out code))
                {
                    if (lines[i].Trim().Length == 0 && i == lines.Length - 1)
                        break;
                    throw new FormatException("Line " + (i + 1) + " of the DXF file is not a group code: '" + lines[i] + "'.");
                }
                if (i + 1 >= lines.Length)
                    throw new FormatException("The DXF file ends without the value of group code " + code + ".");
                string value = lines[i + 1].Trim();
                pairs.Add(new KeyValuePair<int, string>(code, value));
                if (code == 0 && value == "EOF")
                    break;
            }
            return pairs;
        }
    }
}
