/*
 * Converts temperatures between Celsius and Fahrenheit, with the flag choosing the direction.
 */
using System;

namespace DataConvertor.Convertors {
    class TemperatureConvertor : IConvertor {
        public double Convert(double source, bool direction) {
            if (direction) {
                // Celsius to Fahrenheit: 100 gives 100 * 1.8 + 32 = 212.
                return source * 1.8 + 32;
            } else {
                // Inverse formula: 212 gives (212 - 32) * 5 / 9 = 100.
                return (source - 32) * 5.0 / 9.0;
            }
        }

        public string GetName() {
            return "TemperatureConvertor";
        }

        public string GetTitle() {
            return "Celsius                                                Farenheit";
        }
    }
}
