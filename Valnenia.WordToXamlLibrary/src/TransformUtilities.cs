using System;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Valnenia.WordToXamlLibrary
{
    /// <summary>
    /// Static utility functions called from the XSL transforms.
    /// </summary>
    public class TransformUtilities
    {
        /// <summary>
        /// Resolve formatting issues greedily, at least to get the document open.
        /// </summary>
        /// <param name="input">Generated XAML string.</param>
        /// <returns>XAML string with corrections.</returns>
        public string CleanXaml(string input)
        {
            // Every opening brace gets the "{}" escape so XAML reads it as literal text, not a
            // markup extension; closing braces need no escape.
            return input.Replace("{", "{}{");
        }

        /// <summary>
        /// Calculate the distance from the origin to a point.
        /// </summary>
        public double GetLength(string offset)
        {
            double[] points = GetPoint(offset);
            // Plain Euclidean length in pixels: "30pt,40pt" gives 40 and 53.33, so the length is
            // 66.67.
            return Math.Sqrt(Math.Pow(points[0], 2) + Math.Pow(points[1], 2));
        }

        /// <summary>
        /// Calculate the angle to a point.
        /// </summary>
        public double GetAngle(string offset)
        {
            double[] points = GetPoint(offset);
            // Y is negated because screen Y grows downward, so the angle counts counter-clockwise
            // as in maths.
            double angle = Math.Atan2(-points[1], points[0]);
            double degrees = angle * 180 / Math.PI;
            // Atan2 returns -180 to 180; shifting negatives by 360 keeps the result in 0 up to but
            // not including 360.
            if (degrees < 0)
            {
                degrees += 360;
            }

            return degrees;
        }

        /// <summary>
        /// Calculate the corner radius from the adjustment value.
        /// </summary>
        /// <param name="arcSize">Value to adjust corner radius.</param>
        /// <param name="widthValue">Width of the shape.</param>
        /// <param name="heightValue">Height of the shape</param>
        public string CornerRadius(string arcSize, string widthValue, string heightValue)
        {
            double width = 0;
            double height = 0;
            // A "pt" suffix means points (96/72 pixels each); a bare number is taken as twips,
            // twenty per point. For example, 1440 twips gives 96 pixels.
            if (widthValue.Contains("pt"))
            {
                width = double.Parse(widthValue.Substring(0, widthValue.Length - 2), CultureInfo.InvariantCulture) * 96 / 72;
            }            
            else
            {
                width = (double.Parse(widthValue, CultureInfo.InvariantCulture) * 96) / 72 / 20;
            }

            if (heightValue.Contains("pt"))
            {
                height = double.Parse(heightValue.Substring(0, heightValue.Length - 2), CultureInfo.InvariantCulture) * 96 / 72;
            }
            else
            {
                height = (double.Parse(heightValue, CultureInfo.InvariantCulture) * 96) / 72 / 20;
            }

            double arcSizeValue = 0;
            // An "f" suffix is a 16.16 fixed-point fraction, so "32768f" gives 0.5; a "%" value is a
            // percentage, so "20%" gives 0.2.
            if (arcSize.Contains('f'))
            {
                arcSizeValue = double.Parse(arcSize.Substring(0, arcSize.Length - 1), CultureInfo.InvariantCulture) / 65536.0;
            }
            else if (arcSize.Contains('%'))
            {
                arcSizeValue = double.Parse(arcSize.Substring(0, arcSize.Length - 1), CultureInfo.InvariantCulture) / 100;
            }
            else
            {
                arcSizeValue = double.Parse(arcSize, CultureInfo.InvariantCulture);
            }

            // The radius scales the shorter side, so a 100 by 50 pixel shape with 0.5 gives 25.
            return (Math.Min(width, height) * arcSizeValue).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Turns a vector-shape path string into path-markup data. Only m, l and x produce output,
        /// as the absolute M, L and z; e and every other operator are dropped.
        /// </summary>
        public string GetPathData(string vmlPath) {
            if (vmlPath == null) {
                return null;
            }
            string[] operators = { "nf", "ns", "ae", "al", "at", "ar", "wa", "wr", "qx", "qy", "qb", "m", "l", "c", "x", "e", "t", "r", "v" };
            // Each operator is set apart by spaces, the two-letter ones matched first, so a split on
            // spaces and commas isolates it from its numbers. "m0,0l10,10e" becomes tokens such as
            // "m", "0", "0", "l".
            string modifiedPath = Regex.Replace(vmlPath.Replace('@', ' '), string.Join("|", operators), " $0 ");

            string[] tokens = modifiedPath.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder output = new StringBuilder();
            for (int i = 0; i < tokens.Length; i++) {
                switch (tokens[i]) {
                    case "m":
                        // Assumes the two coordinates follow as separate tokens; a path cut short
                        // throws IndexOutOfRangeException.
                        output.AppendFormat("M {0},{1} ", tokens[i + 1], tokens[i + 2]);
                        i += 2;
                        break;
                    case "l":
                        output.Append("L ");
                        i++;
                        // Consumes coordinate pairs until the next operator token. The path must
                        // end with an operator, or the index runs off the end.
                        do {
                            output.AppendFormat("{0},{1} ", tokens[i], tokens[i + 1]);
                            i += 2;
                        } while (!operators.Contains(tokens[i]));
                        // Steps back so the loop's own increment lands on the operator that
                        // stopped the pair loop.
                        i--;
                        break;
                    case "x":
                        output.Append("z");
                        break;
                    case "e":
                    default:
                        break;
                }
            }

            return output.ToString();
        }

        /// <summary>
        /// Reads an "x,y" offset, in points or twips, as pixels.
        /// </summary>
        private static double[] GetPoint(string offset)
        {
            // Accepts "x,y" or a single value; an empty part stays 0 and adds nothing to that
            // axis.
            string[] offsets = offset.Split(',');

            double[] point = new double[2];
            if (offsets[0].Contains("pt"))
            {
                string val = offsets[0].Substring(0, offsets[0].Length - 2);
                point[0] = double.Parse(val, CultureInfo.InvariantCulture) * 96 / 72;
            }
            else if (!string.IsNullOrEmpty(offsets[0]))
            {
                point[0] = (double.Parse(offsets[0], CultureInfo.InvariantCulture) * 96 / 72) / 20;
            }

            // With one coordinate, the same offset is applied in both directions.
            if (offsets.Length == 1)
            {
                point[1] = point[0];
            }
            else if (offsets[1].Contains("pt"))
            {
                string val = offsets[1].Substring(0, offsets[1].Length - 2);
                point[1] = (double.Parse(val, CultureInfo.InvariantCulture) * 96 / 72);
            }
            else if (!string.IsNullOrEmpty(offsets[1]))
            {
                // Convert twips to pixels.
                point[1] = (double.Parse(offsets[1], CultureInfo.InvariantCulture) * 96 / 72) / 20;
            }

            return point;
        }
    }
}
