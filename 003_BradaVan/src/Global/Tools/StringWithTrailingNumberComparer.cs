using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaVan.Global.Tools{
    /// <summary>
    /// Comparer for strings of the form "XXXXX999..." where the XXX is a textual string and the 999... is an integral number
    /// </summary>
    public class StringWithTrailingNumberComparer : IComparer<string>, IComparer{
        private readonly Func<object, string> _objToStringFunc;

        /// <summary>
        /// Default constructor: Conversion of common object to the compared string using <see cref="Object.ToString"/>
        /// </summary>
        public StringWithTrailingNumberComparer(){
            _objToStringFunc = x => x.ToString();
        }

        /// <summary>
        /// Constructor: Use this, if comparing lots of objects (faster)
        /// </summary>
        /// <param name="objToStringFunc">Delegate for Conversion of compared objects to strings</param>
        public StringWithTrailingNumberComparer(Func<object, string> objToStringFunc){
            _objToStringFunc = objToStringFunc;
        }

        /// <summary>
        /// Sorts by trailing number when the text before it matches, so "Item2" comes before
        /// "Item10"; otherwise it uses plain culture order.
        /// </summary>
        public int Compare(string x, string y){
            if (x == null || y == null){
                return StringComparer.CurrentCulture.Compare(x, y);
            }

            var xStart = GetPreStringSize(x);
            if (xStart != GetPreStringSize(y) || x.Substring(0, xStart) != y.Substring(0, xStart)){
                return string.Compare(x, y, StringComparison.CurrentCulture);
            }

            return GetNumber(x, xStart).CompareTo(GetNumber(y, xStart));
        }

        /// <summary>
        /// Returns the index where the trailing digit run starts; an all-digit string gives 0 and
        /// one with no trailing digits gives its length.
        /// </summary>
        private int GetPreStringSize(string str){
            for (var i = str.Length - 1; i >= 0; i--){
                if (!char.IsDigit(str[i])){
                    return i + 1;
                }
            }

            return 0;
        }

        private int GetNumber(string str, int numberOffset){
            // A digit run too large for int parses as 0, so such names sort as if numbered 0.
            return int.TryParse(str.Substring(numberOffset), out var num) ? num : 0;
        }

        /// <summary>
        /// Needs the conversion function; the one-argument constructor passing null throws here.
        /// </summary>
        public int Compare(object x, object y){
            if (x == null || y == null){
                return StringComparer.CurrentCulture.Compare(x, y);
            }

            if (_objToStringFunc == null){
                throw new InvalidOperationException("object comparison requires conversion function to be initialized!");
            }

            return Compare(_objToStringFunc(x), _objToStringFunc(y));
        }
    }
}
