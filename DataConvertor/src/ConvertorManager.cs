/*
 * Keeps one shared registry that maps the integer ids 1, 2 and 3 to the weight, distance and
 * temperature converters. Callers read the ids and titles from GetTitles, then pass a chosen id to
 * ConvertValue, which forwards the value and direction flag to that converter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataConvertor.Convertors;

namespace DataConvertor {
    public class ConvertorManager {
        public static ConvertorManager Instance {
            get {
                if (_instance == null) {
                    _instance = new ConvertorManager();
                }
                return _instance;
            }
        }
        private static ConvertorManager _instance = new ConvertorManager();

        /// <summary>
        /// Keys are the ids that GetTitles hands out and ConvertValue expects.
        /// </summary>
        private Dictionary<int, IConvertor> convertors = new Dictionary<int, IConvertor>();

        private ConvertorManager() {
            convertors.Add(1, new WeightConvertor());
            convertors.Add(2, new DistanceConvertor());
            convertors.Add(3, new TemperatureConvertor());
        }

        public IDictionary<int, string> GetTitles() {
            Dictionary<int, string> dictionary = new Dictionary<int, string>();
            foreach (int k in convertors.Keys) {
                dictionary.Add(k, convertors[k].GetTitle());
            }
            return dictionary;
        }

        public double ConvertValue(int id, double value, bool direction) {
            // The Dictionary indexer throws KeyNotFoundException for any id other than 1, 2 or 3.
            IConvertor cv = convertors[id];
            if (cv != null) {
                return cv.Convert(value, direction);
            }
            return 0.0;
        }
    }
}
